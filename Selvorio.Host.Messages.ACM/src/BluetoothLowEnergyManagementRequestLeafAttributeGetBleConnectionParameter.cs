/*
 * Models the GetBleConnectionParameter request leaf attribute, which holds nothing beyond its leaf
 * classifier. The leaf is set in the constructor, and the Leaf override throws if a different
 * value is assigned. Pack, WriteDescription and the byte length defer to the base class with zero
 * specific bytes, and unpacking consumes nothing after the leaf.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter>, IHasByteLength
    {
        /// <summary>
        /// Writing base.Leaf is required because this class's own setter validates the value
        /// without storing it.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Any leaf but GetBleConnectionParameter throws. The matching leaf passes as a no-op.
            set { if (value != BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleConnectionParameter"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Only this type or a subclass can compare equal. The cast hands the object to the typed
        /// Equals, which rejects null and defers to the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter CloneSpecific()
        {
            // Nothing is copied, because the constructor already sets the single fixed leaf and no
            // other fields exist.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter();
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
            // This variant has no classified fields, so nothing is read and a new Unpacker's
            // default result is returned.
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
