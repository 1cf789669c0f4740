/*
 * Models the request leaf attribute variant that carries no fields of its own and starts with Leaf
 * set to BleOn. Packing, description and byte length all defer to the base class, adding zero
 * bytes of their own, and unpacking reads nothing. Unlike the fixed-leaf variants, this class does
 * not override Leaf, so a caller can change it.
 */
using System;
using System.Text;
using System.Reflection;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementRequestLeafAttributeDefault :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeDefault>, IHasByteLength
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeDefault() : base() { Leaf = BluetoothLowEnergyManagementLeaf.BleOn; }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeDefault other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Another leaf attribute can match only if it is this type or derives from it. The match
        /// then goes to the typed Equals, which rejects null and defers to the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeDefault)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeDefault CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeDefault();
            // Leaf is copied because it may have been changed after construction, and a fresh
            // instance would reset it to BleOn.
            result.Leaf = Leaf;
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

        /// <summary>
        /// No classified fields follow the leaf, so the reader is left untouched and a new
        /// Unpacker's default result is returned.
        /// </summary>
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
