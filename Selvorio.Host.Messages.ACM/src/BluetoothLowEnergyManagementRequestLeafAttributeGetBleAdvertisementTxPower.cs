/*
 * Models the GetBleAdvertisementTxPower request leaf attribute, a variant with no data after its
 * leaf classifier. The constructor sets the leaf, and the Leaf override throws on any attempt to
 * change it. Pack, WriteDescription and GetByteLength defer to the base class, which sees zero
 * specific bytes here, and unpacking reads nothing more.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower>, IHasByteLength
    {
        /// <summary>
        /// base.Leaf is assigned directly because the overridden setter below validates but never
        /// stores the value.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Any leaf other than GetBleAdvertisementTxPower throws. The matching value is
            // accepted and ignored.
            set { if (value != BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleAdvertisementTxPower"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Only this type or a subclass can match. The cast then goes to the typed Equals, which
        /// rejects null and uses the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower CloneSpecific()
        {
            // A new instance is enough, since the constructor already sets the one fixed leaf and
            // there is no other state.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower();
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
            // This variant defines no classified fields, so the reader is left where it is and a
            // new Unpacker's result is returned.
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
