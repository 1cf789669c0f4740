/*
 * Models the GetAdvertisementName request leaf attribute, a variant with no payload after its leaf
 * classifier. The constructor sets the leaf, and the overriding Leaf property keeps it from being
 * set to anything else. Byte length, packing and description come from the base class plus zero
 * specific bytes. Unpacking reads nothing further.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName>, IHasByteLength
    {
        /// <summary>
        /// The constructor assigns base.Leaf because this class's own Leaf setter discards every
        /// value it accepts.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.GetAdvertisementName; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // A mismatched value raises the framework's operation exception. GetAdvertisementName
            // itself passes but stores nothing.
            set { if (value != BluetoothLowEnergyManagementLeaf.GetAdvertisementName) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetAdvertisementName"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Only this type or a derived type can compare equal. The cast then hands off to the typed
        /// Equals, which rejects null and calls the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName CloneSpecific()
        {
            // No state is copied, since a new instance already holds the same fixed leaf.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName();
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
            // No classified fields exist here, so the reader is not advanced and an empty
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
