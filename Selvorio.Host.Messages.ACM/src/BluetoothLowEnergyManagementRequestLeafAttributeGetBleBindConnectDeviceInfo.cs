/*
 * Models the GetBleBindConnectDeviceInfo request leaf attribute, which carries nothing beyond its
 * leaf classifier. The leaf is set in the constructor, and the Leaf override rejects any other
 * value. Packing, description and byte length all come from the base class with zero specific
 * bytes, and unpacking consumes nothing past the leaf.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo>, IHasByteLength
    {
        /// <summary>
        /// The leaf goes through base.Leaf because this class's setter only checks the value and
        /// never saves it.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // A different leaf throws the framework's operation exception. The same leaf is
            // accepted with no effect.
            set { if (value != BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleBindConnectDeviceInfo"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Objects of this type or a subclass can match. The typed Equals then rejects null and
        /// defers to the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo CloneSpecific()
        {
            // The clone copies nothing because the leaf is fixed by the constructor and the class
            // has no other fields.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo();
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
            // There are no classified fields to read, so the reader is untouched and a fresh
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
