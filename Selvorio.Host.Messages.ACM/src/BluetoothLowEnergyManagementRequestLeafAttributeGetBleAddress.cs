/*
 * Models the GetBleAddress request leaf attribute, which has no fields beyond its leaf classifier.
 * The leaf is set at construction, and the Leaf override blocks any different value. Packing,
 * description and total byte length come from the base class, with this variant contributing zero
 * bytes. Unpacking consumes nothing.
 */
using System;
using System.Text;
using System.Linq;
using System.Reflection;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress>, IHasByteLength
    {
        /// <summary>
        /// Writing base.Leaf bypasses the override below, whose setter never assigns.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleAddress; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Only GetBleAddress is allowed, and setting it does nothing. Any other leaf throws.
            set { if (value != BluetoothLowEnergyManagementLeaf.GetBleAddress) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleAddress"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// A match requires this type or a subclass, and the typed Equals then handles null and
        /// defers to the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress CloneSpecific()
        {
            // The fixed leaf and the absence of other fields make a new instance an exact clone.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress();
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            return 0;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // No bytes follow the leaf for this variant, so nothing is read and an empty
            // Unpacker's result is returned.
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
