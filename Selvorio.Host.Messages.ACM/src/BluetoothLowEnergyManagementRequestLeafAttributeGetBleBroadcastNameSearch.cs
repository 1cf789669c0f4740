/*
 * Models the GetBleBroadcastNameSearch request leaf attribute, a variant with no fields after its
 * leaf classifier. The constructor sets the leaf, and the Leaf override prevents it from being
 * changed to another value. Byte length, packing and description defer to the base class, with
 * zero bytes added here, and unpacking reads nothing further.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch>, IHasByteLength
    {
        /// <summary>
        /// base.Leaf is used because the overriding setter below never writes to the stored leaf.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Values other than GetBleBroadcastNameSearch throw. Assigning that same value is
            // allowed and leaves the leaf unchanged.
            set { if (value != BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleBroadcastNameSearch"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// A match requires this exact type or a derived one, and the typed Equals then rejects
        /// null before calling the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch CloneSpecific()
        {
            // A new instance already equals this one in content, since the leaf is fixed and there
            // is no other state to copy.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch();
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
            // No fields follow the leaf for this variant, so the reader does not advance and an
            // empty Unpacker's result comes back.
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
