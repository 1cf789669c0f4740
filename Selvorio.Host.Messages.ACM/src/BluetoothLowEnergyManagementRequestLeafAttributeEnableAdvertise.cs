/*
 * Models the EnableAdvertise request leaf attribute, which carries no data beyond its leaf
 * classifier. The leaf is set once in the constructor, and the Leaf override refuses to change it.
 * Pack, WriteDescription and the byte length all defer to the base class, adding zero bytes, and
 * unpacking reads nothing.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise>, IHasByteLength
    {
        /// <summary>
        /// The leaf must go to base.Leaf directly, since the overriding setter only validates and
        /// never assigns.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.EnableAdvertise; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Any value except EnableAdvertise throws. Passing EnableAdvertise is a silent no-op.
            set { if (value != BluetoothLowEnergyManagementLeaf.EnableAdvertise) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnableAdvertise"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// The match requires this type or a subclass. The typed Equals then handles null and
        /// leaves the rest to the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise CloneSpecific()
        {
            // A bare new instance is a full copy, because the leaf is fixed and there are no other
            // fields.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise();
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
            // Nothing follows the leaf for this variant, so the reader is not touched and a fresh
            // Unpacker's result comes back.
            var unpacker = new Unpacker();

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
