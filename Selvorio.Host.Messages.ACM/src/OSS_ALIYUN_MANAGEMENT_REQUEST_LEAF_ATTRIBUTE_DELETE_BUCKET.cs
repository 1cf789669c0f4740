/*
 * Models the delete-bucket request attribute and converts it to and from a fixed 64-byte payload
 * that follows the base attribute's bytes. The payload is a one-byte name length followed by a
 * 63-byte name buffer. Pack, UnpackClassifiedFields and GetSpecificByteLength share that layout
 * and must be changed together. Setters raise change notifications and enforce the 63-entry buffer
 * size. The descriptor classes let the framework reach both fields through those setters.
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
    public class OssAliyunManagementRequestLeafAttributeDeleteBucket: OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeDeleteBucket>, IHasByteLength
    {
        /// <summary>
        /// Sent as its own byte and not tied to the buffer's contents; Pack writes all 63 name
        /// bytes whatever this holds.
        /// </summary>
        private byte bucketNameLength;
        private IList<byte> bucketName;

        public OssAliyunManagementRequestLeafAttributeDeleteBucket()
        {
            bucketNameLength = 0;
            // Fixed at 63 entries, the count the BucketName setter checks and the 64-byte layout
            // assumes.
            bucketName = new BoundedList<byte>(typeof(byte), 63, 63);
            // Set through base.Leaf because the Leaf override below only validates and never
            // stores a value.
            base.Leaf = OssAliyunManagementLeaf.DeleteBucket;
        }

        /// <summary>
        /// The default constructor runs first so the buffer exists. The given bytes are then passed
        /// to ListOps.SetEntries with that buffer rather than replacing it.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeDeleteBucket(byte bucketNameLength, IEnumerable<byte> bucketName): this()
        {
            BucketNameLength = bucketNameLength;
            ListOps.SetEntries(BucketName, bucketName);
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
                // Reference check only: the same list is a no-op, while a different list with
                // equal bytes still replaces it and raises the event.
                if (ReferenceEquals(value, BucketName)) {
                    return;
                }
                if(null == value) {
                    throw new ArgumentNullException();
                }
                // Keeps the 63-entry invariant. A shorter or longer list throws and leaves the
                // current buffer in place.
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
            set
            {
                // Nothing is stored. DeleteBucket passes silently and any other value throws, so
                // the classifier cannot change after construction.
                if(value != OssAliyunManagementLeaf.DeleteBucket) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DeleteBucket");
                }
            }
        }
        
        public virtual bool Equals(OssAliyunManagementRequestLeafAttributeDeleteBucket other)
        {
            if (other == null) {
                return false;
            }
            // The name is compared byte by byte with SequenceEqual, and the length byte is
            // compared on its own.
            return base.Equals(other) && BucketNameLength.Equals(other.BucketNameLength) && BucketName.SequenceEqual(other.BucketName);
        }

        public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
        {
        	// Accepts this type or a subclass; null and other leaf attribute types compare
        	// unequal.
        	if (other != null && typeof(OssAliyunManagementRequestLeafAttributeDeleteBucket).IsAssignableFrom(other.GetType())) {
                return Equals((OssAliyunManagementRequestLeafAttributeDeleteBucket) other);
            } else {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // After the base part come the length byte and all 63 name bytes, the order
            // UnpackClassifiedFields reads back.
            base.Pack(writer);
            writer.Write(BucketNameLength);
            for (int i = 0; i < BucketName.Count; i++) {
                writer.Write(BucketName[i]);
            }
        }
        public OssAliyunManagementRequestLeafAttributeDeleteBucket CloneSpecific()
        {
            // Leaf is not copied because the new instance is already DeleteBucket and cannot be
            // changed.
            OssAliyunManagementRequestLeafAttributeDeleteBucket result = new OssAliyunManagementRequestLeafAttributeDeleteBucket();
            result.BucketNameLength = BucketNameLength;
            // Assigned through the setter, so the list returned by ListOps.Clone must have exactly
            // 63 entries or this throws.
            result.BucketName = ListOps.Clone(BucketName);
            return result;
        }
        protected override int GetSpecificByteLength()
        {
            // 64 = 1 byte name length + 63 name bytes.
            return 64;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            // Forwards to the inherited GetByteLength so the interface and the class report the
            // same total.
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Bucket name length", BucketNameLength, builder, indent);
            PrintField("Bucket name", BucketName, builder, indent, FieldDisplayMode.PrintNewLine);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field is read in its own try block, and a failure is passed to the unpacker
            // with the field name and the stream. The unpacker's Result is returned.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try {
                BucketNameLength = reader.ReadByte();
            } catch(Exception e) {
                unpacker.HandleException(e, "BucketNameLength", reader.BaseStream);
            }
            try {
                // Fills the existing 63-entry buffer in place. A read that throws partway leaves
                // earlier entries updated and later ones unchanged.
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
    /// Registers the structure's name and display name and lists its two field descriptors in wire
    /// order.
    /// </summary>
    internal class _OssAliyunManagementRequestLeafAttributeDeleteBucket_Descriptor: StructureDescriptor<OssAliyunManagementRequestLeafAttributeDeleteBucket>
    {
        public _OssAliyunManagementRequestLeafAttributeDeleteBucket_Descriptor(): base("OssAliyunManagementRequestLeafAttributeDeleteBucket", "OSS Aliyun Management Request Leaf Attribute Delete bucket", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OssAliyunManagementRequestLeafAttributeDeleteBucket_BucketNameLengthFieldDescriptor(), new OssAliyunManagementRequestLeafAttributeDeleteBucket_BucketNameFieldDescriptor()
            };
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeDeleteBucket_BucketNameLengthFieldDescriptor: FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeDeleteBucket>
    {
        public OssAliyunManagementRequestLeafAttributeDeleteBucket_BucketNameLengthFieldDescriptor(): base("BucketNameLength", "Bucket name length", "")
        {
        }

        public override byte GetValue(OssAliyunManagementRequestLeafAttributeDeleteBucket parent)
        {
            return parent.BucketNameLength;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeDeleteBucket parent, byte value)
        {
            parent.BucketNameLength = value;
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeDeleteBucket_BucketNameFieldDescriptor: FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeDeleteBucket>
    {
        public OssAliyunManagementRequestLeafAttributeDeleteBucket_BucketNameFieldDescriptor(): base("BucketName", "Bucket name", "")
        {
        }
        /// <summary>
        /// Matches the PrintNewLine mode WriteDescription uses for the name.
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
            // Both bounds are 63, matching the BoundedList and the BucketName setter.
            return new ListFieldInfo<byte>(63, 63, null, null);
        }
        
        public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeDeleteBucket parent)
        {
            return parent.BucketName;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeDeleteBucket parent, IList<byte> value)
        {
            // Goes through the BucketName setter, so a list not holding exactly 63 entries throws.
            parent.BucketName = value;
        }
    }
}
