/*
 * Leaf attribute with no fields of its own: its payload is only the base attribute's bytes, and it
 * adds nothing to pack, unpack, describe or compare. The constructor starts it at
 * OssInitialization. CloneSpecific carries the current Leaf across to the copy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class OssAliyunManagementRequestLeafAttributeDefault: OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeDefault>, IHasByteLength
    {
        public OssAliyunManagementRequestLeafAttributeDefault()
        {
            // Assigned through the Leaf property, since this class adds no override or check on
            // Leaf.
            Leaf = OssAliyunManagementLeaf.OssInitialization;
        }

        

        
        public virtual bool Equals(OssAliyunManagementRequestLeafAttributeDefault other)
        {
            if (other == null) {
                return false;
            }
            // There are no fields of its own, so equality rests entirely on base.Equals.
            return base.Equals(other);
        }

        public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
        {
        	// Null and leaf attribute types other than this one or its subclasses compare unequal.
        	if (other != null && typeof(OssAliyunManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType())) {
                return Equals((OssAliyunManagementRequestLeafAttributeDefault) other);
            } else {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Only the base part is written, consistent with a specific byte length of 0.
            base.Pack(writer);
        }
        public OssAliyunManagementRequestLeafAttributeDefault CloneSpecific()
        {
            // Leaf may differ from the value the constructor sets, so copy it across.
            OssAliyunManagementRequestLeafAttributeDefault result = new OssAliyunManagementRequestLeafAttributeDefault();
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

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Reads nothing from the stream; a fresh unpacker's Result is returned as it is.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class _OssAliyunManagementRequestLeafAttributeDefault_Descriptor: StructureDescriptor<OssAliyunManagementRequestLeafAttributeDefault>
    {
        public _OssAliyunManagementRequestLeafAttributeDefault_Descriptor(): base("OssAliyunManagementRequestLeafAttributeDefault", "OSS Aliyun Management Request Leaf Attribute Default", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because the type has no fields beyond the base class.
            return new IFieldDescriptor[] {
                
            };
        }
    }
}
