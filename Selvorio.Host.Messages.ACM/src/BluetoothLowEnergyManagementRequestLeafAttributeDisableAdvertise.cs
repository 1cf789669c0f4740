/*
 * Models the DisableAdvertise request leaf attribute, a variant with nothing beyond its leaf
 * classifier. The constructor sets the leaf, and the Leaf override rejects any attempt to set
 * another value. Packing, description and byte length defer to the base class with zero extra
 * bytes, and unpacking consumes nothing.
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
    public class BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise :
       BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise>, IHasByteLength
    {
        /// <summary>
        /// The leaf is written through base.Leaf because the overriding setter below never stores a
        /// value.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise() : base() { base.Leaf = BluetoothLowEnergyManagementLeaf.DisableAdvertise; }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Setting any other leaf throws. Setting DisableAdvertise itself is accepted and
            // changes nothing.
            set { if (value != BluetoothLowEnergyManagementLeaf.DisableAdvertise) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DisableAdvertise"); } }
        }

        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Only this type or a subclass can match. The cast then routes to the typed Equals, which
        /// rejects null and defers to the base comparison.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other) { return (other != null) && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise).IsAssignableFrom(other.GetType())) ? Equals((BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise)other) : false; }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise CloneSpecific()
        {
            // Nothing needs copying, because the constructor sets the leaf and the class holds no
            // other state.
            var result = new BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise();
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
            // This variant has no classified fields, so the reader is not touched and an empty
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
