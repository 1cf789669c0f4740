/*
 * Models the default response leaf, which carries no fields of its own. The constructor sets the
 * classifier to OssInitialization, Pack writes only the base part, GetSpecificByteLength is zero
 * and UnpackClassifiedFields reads nothing. Equality, cloning and description all defer to the
 * base attribute, and the descriptor lists no fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class OssAliyunManagementResponseLeafAttributeDefault
    :OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeDefault>, IHasByteLength
    {
        public OssAliyunManagementResponseLeafAttributeDefault()
        {

            // Leaf is not overridden in this class, so this assignment goes through the inherited
            // setter, where the other leaf types write base.Leaf directly.
            this.Leaf = OssAliyunManagementLeaf.OssInitialization;
        }




        /// <summary>
        /// With no fields of its own, equality is exactly the base comparison.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeDefault other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        public override bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            if (other != null && typeof(OssAliyunManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType()))
                return Equals((OssAliyunManagementResponseLeafAttributeDefault)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public OssAliyunManagementResponseLeafAttributeDefault CloneSpecific()
        {
            OssAliyunManagementResponseLeafAttributeDefault clone =
                new OssAliyunManagementResponseLeafAttributeDefault();
            // Copies Leaf from the source, since this class has no override fixing the classifier
            // and so does not rely on the constructor's OssInitialization.
            clone.Leaf = this.Leaf;

            return clone;
        }

        /// <summary>
        /// Zero, because this leaf adds no bytes beyond the base part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 0
            ;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// There is nothing to read, so the result comes from an unpacker on which no field
        /// exception was recorded.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();



            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class _OssAliyunManagementResponseLeafAttributeDefault_Descriptor
    : StructureDescriptor<OssAliyunManagementResponseLeafAttributeDefault>
    {
        public _OssAliyunManagementResponseLeafAttributeDefault_Descriptor()
        : base(
            "OssAliyunManagementResponseLeafAttributeDefault",
            "OSS Aliyun Management Response Leaf Attribute Default",
            "",
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
