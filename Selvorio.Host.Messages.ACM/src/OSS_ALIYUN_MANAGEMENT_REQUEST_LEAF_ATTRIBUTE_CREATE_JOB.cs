/*
 * Models the create-job request attribute and converts it to and from a fixed 322-byte payload
 * placed after the base attribute's bytes. The payload is a head length byte, a 64-byte head
 * buffer, a body length byte and a 256-byte body buffer, in that order. Pack,
 * UnpackClassifiedFields and GetSpecificByteLength all follow this layout and must change
 * together. Property setters raise change notifications only on real changes. The descriptor
 * classes expose the four fields to the framework through those setters, so the fixed buffer sizes
 * are enforced there too.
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
    public class OssAliyunManagementRequestLeafAttributeCreateJob: OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeCreateJob>, IHasByteLength
    {
        /// <summary>
        /// Sent as its own byte. Nothing here links it to the contents of head, and Pack writes all
        /// 64 head bytes regardless of its value.
        /// </summary>
        private byte headLength;
        private IList<byte> head;
        /// <summary>
        /// Sent as its own byte. Pack writes all 256 body bytes whatever this holds, and a byte
        /// cannot itself express 256.
        /// </summary>
        private byte bodyLength;
        private IList<byte> body;

        public OssAliyunManagementRequestLeafAttributeCreateJob()
        {
            headLength = 0;
            // Fixed at 64 entries, the count the Head setter checks and the wire layout assumes.
            head = new BoundedList<byte>(typeof(byte), 64, 64);
            bodyLength = 0;
            // Fixed at 256 entries, the count the Body setter checks and the wire layout assumes.
            body = new BoundedList<byte>(typeof(byte), 256, 256);
            // Set on base.Leaf because the Leaf override below never stores a value, so the
            // classifier can only be recorded this way.
            base.Leaf = OssAliyunManagementLeaf.CreateJob;
        }

        /// <summary>
        /// Runs the default constructor first so both bounded buffers exist. The given sequences
        /// are then passed to ListOps.SetEntries with those buffers instead of replacing the lists.
        /// </summary>
        public OssAliyunManagementRequestLeafAttributeCreateJob(byte headLength, IEnumerable<byte> head, byte bodyLength, IEnumerable<byte> body): this()
        {
            HeadLength = headLength;
            ListOps.SetEntries(Head, head);
            BodyLength = bodyLength;
            ListOps.SetEntries(Body, body);
        }
        public byte HeadLength
        {
            get
            {
                return headLength;
            }
            
            set
            {
                if(value == HeadLength) {
                    return;
                }
                headLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeadLength"));
            }
        }

        public IList<byte> Head
        {
            get
            {
                return head;
            }
            
            set
            {
                // Reference comparison only: the same instance is a no-op, while an equal-content
                // copy still replaces the list and raises the event.
                if (ReferenceEquals(value, Head)) {
                    return;
                }
                if(null == value) {
                    throw new ArgumentNullException();
                }
                // Enforces the 64-entry invariant. For example, a 63-element list throws and the
                // current head is kept.
                if (!(value.Count == 64)) {
                    throw new ArgumentException("List count must be fixed size of 64");
                }
                head = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Head"));
            }
        }

        public byte BodyLength
        {
            get
            {
                return bodyLength;
            }
            
            set
            {
                if(value == BodyLength) {
                    return;
                }
                bodyLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BodyLength"));
            }
        }

        public IList<byte> Body
        {
            get
            {
                return body;
            }
            
            set
            {
                // Reference comparison only, as for Head.
                if (ReferenceEquals(value, Body)) {
                    return;
                }
                if(null == value) {
                    throw new ArgumentNullException();
                }
                // Enforces the 256-entry invariant that the 322-byte length relies on.
                if (!(value.Count == 256)) {
                    throw new ArgumentException("List count must be fixed size of 256");
                }
                body = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Body"));
            }
        }
        public override OssAliyunManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Never stores anything. Assigning CreateJob passes silently, and any other value
            // throws, which keeps the constructor's classifier fixed.
            set
            {
                if(value != OssAliyunManagementLeaf.CreateJob) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateJob");
                }
            }
        }
        
        public virtual bool Equals(OssAliyunManagementRequestLeafAttributeCreateJob other)
        {
            if (other == null) {
                return false;
            }
            // Both buffers are compared element by element with SequenceEqual. The length bytes
            // are compared separately, since they are independent of the buffers.
            return base.Equals(other) && HeadLength.Equals(other.HeadLength) && Head.SequenceEqual(other.Head) && BodyLength.Equals(other.BodyLength) && Body.SequenceEqual(other.Body);
        }

        public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
        {
        	// Accepts this type or a subclass; null or any other leaf attribute type is unequal.
        	if (other != null && typeof(OssAliyunManagementRequestLeafAttributeCreateJob).IsAssignableFrom(other.GetType())) {
                return Equals((OssAliyunManagementRequestLeafAttributeCreateJob) other);
            } else {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Order after the base part is head length, 64 head bytes, body length, then 256 body
            // bytes, which is exactly what UnpackClassifiedFields expects.
            base.Pack(writer);
            writer.Write(HeadLength);
            for (int i = 0; i < Head.Count; i++) {
                writer.Write(Head[i]);
            }
            writer.Write(BodyLength);
            for (int i = 0; i < Body.Count; i++) {
                writer.Write(Body[i]);
            }
        }
        public OssAliyunManagementRequestLeafAttributeCreateJob CloneSpecific()
        {
            // Leaf needs no copying because the fresh instance is already CreateJob and cannot be
            // changed.
            OssAliyunManagementRequestLeafAttributeCreateJob result = new OssAliyunManagementRequestLeafAttributeCreateJob();
            result.HeadLength = HeadLength;
            // The Head and Body setters run on the cloned lists, so each clone must keep its 64 or
            // 256 entries or the assignment throws.
            result.Head = ListOps.Clone(Head);
            result.BodyLength = BodyLength;
            result.Body = ListOps.Clone(Body);
            return result;
        }
        protected override int GetSpecificByteLength()
        {
            // 322 = 1 (head length) + 64 (head) + 1 (body length) + 256 (body).
            return 322;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            // Forwards to the inherited GetByteLength so the interface reports the same total as
            // the class.
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Head Length", HeadLength, builder, indent);
            // Head and Body use the default print mode here, and their field descriptors do not
            // override DisplayMode either.
            PrintField("Head", Head, builder, indent);
            PrintField("Body Length", BodyLength, builder, indent);
            PrintField("Body", Body, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // One try block per field, so a failure is handed to the unpacker tagged with that
            // field's name and the stream, and the unpacker's Result is returned.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try {
                HeadLength = reader.ReadByte();
            } catch(Exception e) {
                unpacker.HandleException(e, "HeadLength", reader.BaseStream);
            }
            try {
                // Writes into the existing 64-entry buffer in place. If a read throws midway, the
                // bytes already read are kept and the remaining entries hold their previous
                // values.
                for (int i = 0; i < Head.Count; i++) {
                    Head[i] = reader.ReadByte();
                }
            } catch(Exception e) {
                unpacker.HandleException(e, "Head", reader.BaseStream);
            }
            try {
                BodyLength = reader.ReadByte();
            } catch(Exception e) {
                unpacker.HandleException(e, "BodyLength", reader.BaseStream);
            }
            try {
                // Same in-place fill for the 256-entry body, so its size does not change during
                // unpacking.
                for (int i = 0; i < Body.Count; i++) {
                    Body[i] = reader.ReadByte();
                }
            } catch(Exception e) {
                unpacker.HandleException(e, "Body", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the structure's name and display name and returns its four field descriptors in
    /// wire order.
    /// </summary>
    internal class _OssAliyunManagementRequestLeafAttributeCreateJob_Descriptor: StructureDescriptor<OssAliyunManagementRequestLeafAttributeCreateJob>
    {
        public _OssAliyunManagementRequestLeafAttributeCreateJob_Descriptor(): base("OssAliyunManagementRequestLeafAttributeCreateJob", "OSS Aliyun Management Request Leaf Attribute Create Job", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OssAliyunManagementRequestLeafAttributeCreateJob_HeadLengthFieldDescriptor(), new OssAliyunManagementRequestLeafAttributeCreateJob_HeadFieldDescriptor(), new OssAliyunManagementRequestLeafAttributeCreateJob_BodyLengthFieldDescriptor(), new OssAliyunManagementRequestLeafAttributeCreateJob_BodyFieldDescriptor()
            };
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeCreateJob_HeadLengthFieldDescriptor: FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeCreateJob>
    {
        public OssAliyunManagementRequestLeafAttributeCreateJob_HeadLengthFieldDescriptor(): base("HeadLength", "Head Length", "")
        {
        }

        public override byte GetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent)
        {
            return parent.HeadLength;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent, byte value)
        {
            parent.HeadLength = value;
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeCreateJob_HeadFieldDescriptor: FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeCreateJob>
    {
        public OssAliyunManagementRequestLeafAttributeCreateJob_HeadFieldDescriptor(): base("Head", "Head", "")
        {
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are 64, matching the BoundedList and the Head setter.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }
        
        public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent)
        {
            return parent.Head;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent, IList<byte> value)
        {
            // Goes through the Head setter, so a list not holding exactly 64 entries throws.
            parent.Head = value;
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeCreateJob_BodyLengthFieldDescriptor: FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeCreateJob>
    {
        public OssAliyunManagementRequestLeafAttributeCreateJob_BodyLengthFieldDescriptor(): base("BodyLength", "Body Length", "")
        {
        }

        public override byte GetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent)
        {
            return parent.BodyLength;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent, byte value)
        {
            parent.BodyLength = value;
        }
    }
    
    internal class OssAliyunManagementRequestLeafAttributeCreateJob_BodyFieldDescriptor: FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeCreateJob>
    {
        public OssAliyunManagementRequestLeafAttributeCreateJob_BodyFieldDescriptor(): base("Body", "Body", "")
        {
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are 256, matching the BoundedList and the Body setter.
            return new ListFieldInfo<byte>(256, 256, null, null);
        }
        
        public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent)
        {
            return parent.Body;
        }

        public override void SetValue(OssAliyunManagementRequestLeafAttributeCreateJob parent, IList<byte> value)
        {
            // Goes through the Body setter, so a list not holding exactly 256 entries throws.
            parent.Body = value;
        }
    }
}
