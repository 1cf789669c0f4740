/*
 * Default variant for classifier values that have no dedicated subclass: it carries only the
 * classifier byte, so it packs to one byte and reads nothing after it.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Utilities;

    public class WifiManagementIndicationLeafAttributeDefault : WifiManagementIndicationLeafAttribute, IEquatable<WifiManagementIndicationLeafAttributeDefault>, IHasByteLength
    {

        /// <summary>
        /// The base constructor already stored WifiOn, so this assignment changes nothing and
        /// raises no event; StaticUnpack later overwrites Leaf with the byte it read.
        /// </summary>
        public WifiManagementIndicationLeafAttributeDefault()
        {
            this.Leaf = WifiManagementLeaf.WifiOn;
        }
    
        public virtual bool Equals(WifiManagementIndicationLeafAttributeDefault other)
        {
            return (object)other != null &&
                base.Equals(other);
        }

        public override bool Equals(WifiManagementIndicationLeafAttribute other)
        {
            // IsAssignableFrom admits only Default or a type derived from it, so another variant
            // holding the same classifier never compares equal.
            if ((object)other != null && typeof(WifiManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementIndicationLeafAttributeDefault)other);
            }
            else
            {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public WifiManagementIndicationLeafAttributeDefault CloneSpecific()
        {
            WifiManagementIndicationLeafAttributeDefault newValue = new WifiManagementIndicationLeafAttributeDefault();
            // Leaf is the only state this class holds, so copying it fully populates the clone.
            newValue.Leaf = this.Leaf;
            return newValue;
        }

        protected override Int32 GetSpecificByteLength()
        {
            // Nothing follows the classifier, so GetByteLength returns 1 in total.
            Int32 count = 0;
            return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Consumes no bytes and returns the fresh unpacker's result, leaving the reader just
            // past the classifier.
            PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

    }

    /// <summary>
    /// The field list is empty because Leaf, the only field, comes from the base descriptor's
    /// common fields.
    /// </summary>
    class _WifiManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<WifiManagementIndicationLeafAttributeDefault>
    {
        public _WifiManagementIndicationLeafAttributeDefault_Descriptor()
            : base("WifiManagementIndicationLeafAttributeDefault", "Wifi Management Indication Leaf Attribute Default", "", (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            };
        }
    }
}
