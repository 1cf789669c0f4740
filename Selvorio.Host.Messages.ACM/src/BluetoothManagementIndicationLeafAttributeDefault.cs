using Selvorio.MetaStructure.Framework;
using System.Text;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{    /// <summary>
    /// An implementation of BluetoothManagementIndicationLeafAttribute for Default.
    /// </summary>
    public class BluetoothManagementIndicationLeafAttributeDefault : BluetoothManagementIndicationLeafAttribute, System.IEquatable<BluetoothManagementIndicationLeafAttributeDefault>, IHasByteLength
    {
        /// <summary>
        /// Create a new default instance of the BluetoothManagementIndicationLeafAttributeDefault class.
        /// </summary>
        public BluetoothManagementIndicationLeafAttributeDefault()
        {
            // Starts as BtOn. Unlike the other leaf classes, this one does not override Leaf, so
            // the classifier can take whatever the base setter allows.
            base.Leaf = BluetoothManagementLeaf.BtOn;
        }

        /// <summary>
        /// Check for equality with other BluetoothManagementIndicationLeafAttributeDefault instance.
        /// </summary>
        /// <param name="other">Instance to compare this to.</param>
        /// <returns>True if this is equal to other, false otherwise.</returns>
        public virtual bool Equals(BluetoothManagementIndicationLeafAttributeDefault other)
        {
            if (other == null) return false;

            // Equality rests entirely on the base comparison, since this leaf adds no fields.
            bool result = true
                && base.Equals(other)
            ;

            return result;
        }

        /// <summary>
        /// Check for equality with some other object value.
        /// </summary>
        /// <param name="other">BluetoothManagementIndicationLeafAttribute - null values are never equal.</param>
        /// <returns>True if this is equal to other.</returns>
        public override bool Equals(BluetoothManagementIndicationLeafAttribute other)
        {
            // IsAssignableFrom also accepts subclasses of this type. Every other leaf type
            // compares unequal.
            if (other != null && typeof(BluetoothManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BluetoothManagementIndicationLeafAttributeDefault)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Only the base part is written, since this leaf has no fields of its own.
            base.Pack(writer);
        }

        /// <summary>
        /// Create a new instance that is a copy of this one (including any nested values).
        /// </summary>
        /// <returns>A copy of this BluetoothManagementIndicationLeafAttributeDefault (no shared references).</returns>
        public BluetoothManagementIndicationLeafAttributeDefault CloneSpecific()
        {
            BluetoothManagementIndicationLeafAttributeDefault clone = new BluetoothManagementIndicationLeafAttributeDefault();
            clone.Leaf = this.Leaf;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Adds nothing, so the byte length is that of the base part alone.
            int byteCount = 0;
            return byteCount;
        }

        int IHasByteLength.IGetByteLength() { return GetByteLength(); }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Reads nothing beyond the base part and returns the unpacker's initial result.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        /// <summary>
        /// Create a new instance that is a copy of this one (including any nested values).
        /// </summary>
        /// <returns>A copy of this BluetoothManagementIndicationLeafAttributeDefault (no shared references).</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class _BluetoothManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<BluetoothManagementIndicationLeafAttributeDefault>
    {
        public _BluetoothManagementIndicationLeafAttributeDefault_Descriptor()
            : base("BluetoothManagementIndicationLeafAttributeDefault", "Bluetooth Management Indication Leaf Attribute Default", "", null)
        { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty, because there are no fields to describe.
            return new IFieldDescriptor[]
            {
            };
        }
    }

}
