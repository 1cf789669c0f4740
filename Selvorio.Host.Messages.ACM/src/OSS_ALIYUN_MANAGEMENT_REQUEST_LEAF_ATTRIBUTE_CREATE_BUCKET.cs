/*
 * Models the create-bucket request attribute and turns it into a fixed 65-byte payload that
 * follows the base attribute's bytes, and reads it back from that payload. The payload holds an
 * access-control value, a one-byte name length and a 63-byte name buffer. Pack,
 * UnpackClassifiedFields and GetSpecificByteLength all assume this same order and size, so a
 * change to one needs the same change in the others. The descriptor classes at the end let the
 * framework get and set each field through the public properties. That way the setters' change
 * notifications and the 63-entry check also apply to framework writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class OssAliyunManagementRequestLeafAttributeCreateBucket: OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeCreateBucket>, IHasByteLength
    {
        private OssAccessControlList accessControl;
        /// <summary>
        /// Stored and sent as its own byte. Nothing here ties it to the contents of bucketName, and
        /// Pack sends all 63 name bytes whatever this holds.
        /// </summary>
        private byte bucketNameLength;
        private IList<byte> bucketName;

        public OssAliyunManagementRequestLeafAttributeCreateBucket()
        {
            accessControl = OssAccessControlList.Acl_Private;
            bucketNameLength = 0;
            // Fixed at exactly 63 entries. The BucketName setter rejects any other count, and
            // Pack, UnpackClassifiedFields and the specific length of 65 all rely on this size.
            bucketName = new BoundedList<byte>(typeof(byte), 63, 63);
            // Written to base.Leaf directly because the overriding Leaf setter below only
            // validates and never stores, so assigning through this.Leaf would not record
            // CreateBucket.
            base.Leaf = OssAliyunManagementLeaf.CreateBucket;
        }

        /// <summary>
        /// Chains to the default constructor first so the 63-entry buffer and the classifier exist.
        /// The given bytes are then handed to ListOps.SetEntries together with that existing
        /// buffer, and the list reference is not replaced.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeCreateBucket(OssAccessControlList accessControl, byte bucketNameLength, IEnumerable<byte> bucketName): this()
        {
            AccessControl = accessControl;
            BucketNameLength = bucketNameLength;
            ListOps.SetEntries(BucketName, bucketName);
        }
        public OssAccessControlList AccessControl
        {
            get
            {
                return accessControl;
            }
            
            set
            {
                // Returning early on an equal value means PropertyChanged is raised only for a
                // real change.
                if(value == AccessControl) {
                    return;
                }
                accessControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccessControl"));
            }
        }

        public byte BucketNameLength
        {
            get
            {
                return bucketNameLength;
            }
            
            set
            {
                if(value == BucketNameLength) {
                    return;
                }
                bucketNameLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BucketNameLength"));
            }
        }

        public IList<byte> BucketName
        {
            get
            {
                return bucketName;
            }
            
            set
            {
                // Compares references, not contents. Assigning the same list instance does
                // nothing, while a different list with identical bytes still replaces it and
                // raises the event.
                if (ReferenceEquals(value, BucketName)) {
                    return;
                }
                if(null == value) {
                    throw new ArgumentNullException();
                }
                // Keeps the 63-entry invariant the wire format depends on. For example, a
                // 10-element list throws here and the old buffer stays in place.
                if (!(value.Count == 63)) {
                    throw new ArgumentException("List count must be fixed size of 63");
                }
                bucketName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BucketName"));
            }
        }
        public override OssAliyunManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Stores nothing. Assigning CreateBucket is accepted silently and any other value
            // throws, so the classifier set in the constructor cannot be changed.
            set
            {
                if(value != OssAliyunManagementLeaf.CreateBucket) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateBucket");
                }
            }
        }
        
        public virtual bool Equals(OssAliyunManagementRequestLeafAttributeCreateBucket other)
        {
            if (other == null) {
                return false;
            }
            // SequenceEqual compares the name buffers byte by byte rather than by reference, and
            // base.Equals covers whatever the base class holds.
            return base.Equals(other) && AccessControl.Equals(other.AccessControl) && BucketNameLength.Equals(other.BucketNameLength) && BucketName.SequenceEqual(other.BucketName);
        }

        public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
        {
        	// IsAssignableFrom accepts this type and any subclass of it. Null and other leaf
        	// attribute types compare unequal.
        	if (other != null && typeof(OssAliyunManagementRequestLeafAttributeCreateBucket).IsAssignableFrom(other.GetType())) {
                return Equals((OssAliyunManagementRequestLeafAttributeCreateBucket) other);
            } else {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base fields go first, then access control, the length byte and all 63 name bytes.
            // UnpackClassifiedFields reads them back in exactly this order.
            base.Pack(writer);
            // The enum goes on the wire as a single byte.
            writer.Write((byte) AccessControl);
            writer.Write(BucketNameLength);
            for (int i = 0; i < BucketName.Count; i++) {
                writer.Write(BucketName[i]);
            }
        }
        public OssAliyunManagementRequestLeafAttributeCreateBucket CloneSpecific()
        {
            // Leaf is not copied because the new instance's constructor already sets CreateBucket
            // and the override makes it unchangeable.
            OssAliyunManagementRequestLeafAttributeCreateBucket result = new OssAliyunManagementRequestLeafAttributeCreateBucket();
            result.AccessControl = AccessControl;
            result.BucketNameLength = BucketNameLength;
            // Goes through the BucketName setter, so whatever ListOps.Clone returns must hold
            // exactly 63 entries or this throws.
            result.BucketName = ListOps.Clone(BucketName);
            return result;
        }
        protected override int GetSpecificByteLength()
        {
            // 65 = 1 byte access control + 1 byte name length + 63 name bytes, matching what Pack
            // writes after the base part.
            return 65;
        }
        
        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength, so callers
        /// holding only IHasByteLength get the same total.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Access control", AccessControl, builder, indent);
            PrintField("Bucket name length", BucketNameLength, builder, indent);
            // The name buffer is printed in PrintNewLine mode, matching the DisplayMode its field
            // descriptor reports.
            PrintField("Bucket name", BucketName, builder, indent, FieldDisplayMode.PrintNewLine);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field is read inside its own try block. A failure is passed to the unpacker
            // with that field's name and the stream, and the unpacker's Result is what the method
            // returns.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try {
                // The byte is cast to OssAccessControlList without being checked against the
                // enum's defined members.
                AccessControl = (OssAccessControlList)reader.ReadByte();
            } catch(Exception e) {
                unpacker.HandleException(e, "AccessControl", reader.BaseStream);
            }
            try {
                BucketNameLength = reader.ReadByte();
            } catch(Exception e) {
                unpacker.HandleException(e, "BucketNameLength", reader.BaseStream);
            }
            try {
                // Fills the existing 63-entry buffer in place, so its size never changes. If a
                // read throws partway, earlier entries hold new bytes and later ones keep their
                // previous values.
                for (int i = 0; i < BucketName.Count; i++) {
                    BucketName[i] = reader.ReadByte();
                }
            } catch(Exception e) {
                unpacker.HandleException(e, "BucketName", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Describes the structure to the framework by name and display name, and lists its three field
    /// descriptors in wire order.
    /// </summary>
    internal class _OssAliyunManagementRequestLeafAttributeCreateBucket_Descriptor: StructureDescriptor<OssAliyunManagementRequestLeafAttributeCreateBucket>
    {
        public _OssAliyunManagementRequestLeafAttributeCreateBucket_Descriptor(): base("OssAliyunManagementRequestLeafAttributeCreateBucket", "OSS Aliyun Management Request Leaf Attribute Create bucket", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OssAliyunManagementRequestLeafAttributeCreateBucket_AccessControlFieldDescriptor(), new OssAliyunManagementRequestLeafAttributeCreateBucket_BucketNameLengthFieldDescriptor(), new OssAliyunManagementRequestLeafAttributeCreateBucket_BucketNameFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Reads and writes AccessControl through the property, so change notification still happens
    /// for framework edits.
    /// </summary>
    internal class OssAliyunManagementRequestLeafAttributeCreateBucket_AccessControlFieldDescriptor: FieldDescriptor<OssAccessControlList, OssAliyunManagementRequestLeafAttributeCreateBucket>
    {
        public OssAliyunManagementRequestLeafAttributeCreateBucket_AccessControlFieldDescriptor(): base("AccessControl", "Access control", "")
        {
        }

        public override OssAccessControlList GetValue(OssAliyunManagementRequestLeafAttributeCreateBucket parent)
        {
            return parent.AccessControl;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateBucket parent, OssAccessControlList value)
        {
            parent.AccessControl = value;
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeCreateBucket_BucketNameLengthFieldDescriptor: FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeCreateBucket>
    {
        public OssAliyunManagementRequestLeafAttributeCreateBucket_BucketNameLengthFieldDescriptor(): base("BucketNameLength", "Bucket name length", "")
        {
        }

        public override byte GetValue(OssAliyunManagementRequestLeafAttributeCreateBucket parent)
        {
            return parent.BucketNameLength;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateBucket parent, byte value)
        {
            parent.BucketNameLength = value;
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeCreateBucket_BucketNameFieldDescriptor: FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeCreateBucket>
    {
        public OssAliyunManagementRequestLeafAttributeCreateBucket_BucketNameFieldDescriptor(): base("BucketName", "Bucket name", "")
        {
        }
        /// <summary>
        /// PrintNewLine is the same mode WriteDescription uses for the name buffer.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.PrintNewLine;
            }
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Reports 63 as both size bounds, the same fixed count the BoundedList and the
            // BucketName setter enforce.
            return new ListFieldInfo<byte>(63, 63, null, null);
        }
        
        public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeCreateBucket parent)
        {
            return parent.BucketName;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateBucket parent, IList<byte> value)
        {
            // Goes through the BucketName setter, so a list that does not hold exactly 63 entries
            // throws here.
            parent.BucketName = value;
        }
    }
}
