/*
 * Models the CreateJob response leaf of the OSS Aliyun management messages. Its payload is a
 * one-byte return code, a one-byte message length and a fixed block of 64 message bytes,
 * serialized in that order after whatever the base attribute writes. Pack and
 * UnpackClassifiedFields walk the fields in the same sequence, and GetSpecificByteLength counts
 * the same 66 bytes, so the three must change together. Property setters raise PropertyChanged
 * only on a real change, and the Leaf classifier is pinned to CreateJob. The descriptor classes at
 * the end expose each field by name to the meta-structure framework for generic get and set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class OssAliyunManagementResponseLeafAttributeCreateJob
    :OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeCreateJob>, IHasByteLength
    {
        private AcmReturnCode returnCode;
        /// <summary>
        /// Carried as its own byte on the wire; nothing in this class derives it from, or checks it
        /// against, the entries of message.
        /// </summary>
        private byte messageLength;
        /// <summary>
        /// The Message setter rejects any list whose Count is not 64, and the constructor starts it
        /// as a BoundedList with both bounds set to 64.
        /// </summary>
        private IList<byte> message;

        public OssAliyunManagementResponseLeafAttributeCreateJob()
        {
            this.returnCode = AcmReturnCode.Success;
            this.messageLength = 0;
            this.message = new BoundedList<byte>(typeof(byte), 64, 64);

            // Writes base.Leaf directly, bypassing the override below, whose setter only validates
            // and never stores a value.
            base.Leaf = OssAliyunManagementLeaf.CreateJob;
        }

        /// <summary>
        /// Runs the default constructor first, so the 64-entry list already exists.
        /// ListOps.SetEntries receives that list as its target and fills it from message, so the
        /// Message setter and its count check are not involved here.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeCreateJob(
            AcmReturnCode returnCode,
            byte messageLength,
            IEnumerable<byte> message
        )
            :this()
        {
            this.ReturnCode = returnCode;
            this.MessageLength = messageLength;
            ListOps.SetEntries<byte>(this.Message, message);
        }

        public AcmReturnCode ReturnCode
        {
            get { return this.returnCode; }
            set
            {
                // Skips the assignment and the PropertyChanged event when the value is unchanged.
                // For example, passing AcmReturnCode.Success to the constructor raises no event,
                // because Success is already the default.
                if (value == this.ReturnCode)
                    return;

                this.returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public byte MessageLength
        {
            get { return this.messageLength; }
            set
            {
                if (value == this.MessageLength)
                    return;

                this.messageLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MessageLength"));
            }
        }

        public IList<byte> Message
        {
            get { return this.message; }
            set
            {
                // Assigning the same list instance is a no-op. A different instance must be
                // non-null and hold exactly 64 entries; a 63-byte list, for example, throws
                // ArgumentException and leaves the current list in place.
                if (object.ReferenceEquals(value, this.Message))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.Count != 64)
                    throw new ArgumentException("List count must be fixed size of 64");

                this.message = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Message"));
            }
        }

        public override OssAliyunManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // This setter only checks the value: CreateJob is accepted and ignored, and anything
            // else throws. The classifier set in the constructor therefore cannot be changed
            // through this property.
            set
            {
                if (value != OssAliyunManagementLeaf.CreateJob)
                    throw new MetaStructureFrameworkOperationException(
                        "Classifier value cannot be changed from CreateJob"
                    );
            }
        }

        /// <summary>
        /// Compares the base state, then ReturnCode and MessageLength, then the message bytes
        /// element by element with SequenceEqual. Two instances holding distinct lists with the
        /// same contents are therefore equal.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeCreateJob other)
        {
            if (other == null)
                return false;

            return base.Equals(other) &&
                this.ReturnCode.Equals(other.ReturnCode) &&
                this.MessageLength.Equals(other.MessageLength) &&
                Message.SequenceEqual(other.Message);
        }

        /// <summary>
        /// Routes the base-typed overload to the typed one when other is this class or derives from
        /// it; null or any other leaf type compares unequal.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other)
        {
            if (other != null && typeof(OssAliyunManagementResponseLeafAttributeCreateJob).IsAssignableFrom(other.GetType()))
                return Equals((OssAliyunManagementResponseLeafAttributeCreateJob)other);
            else
                return false;
        }

        /// <summary>
        /// Writes the fields in the order UnpackClassifiedFields reads them: the return code cast
        /// to one byte, the length byte, then every entry of Message one byte at a time.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)this.ReturnCode);
            writer.Write(this.MessageLength);
            for (int i = 0; i < Message.Count; ++i)
                writer.Write(Message[i]);
        }

        /// <summary>
        /// Builds a fresh instance, whose constructor already fixes Leaf to CreateJob, then copies
        /// the fields. The copied list goes through the Message setter, so the result of
        /// ListOps.Clone must have 64 entries or the setter throws.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeCreateJob CloneSpecific()
        {
            OssAliyunManagementResponseLeafAttributeCreateJob clone =
                new OssAliyunManagementResponseLeafAttributeCreateJob();

            clone.ReturnCode = this.ReturnCode;
            clone.MessageLength = this.MessageLength;
            clone.Message = ListOps.Clone(this.Message);

            return clone;
        }

        /// <summary>
        /// Counts only this class's own fields: 1 + 1 + 64 = 66 bytes, matching what Pack writes
        /// after the base part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return sizeof(byte) + // ReturnCode
                sizeof(byte) + // MessageLength
                sizeof(byte) * 64; // Message
        }

        /// <summary>
        /// Explicit IHasByteLength implementation that defers to the inherited GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Message length", this.MessageLength, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Message", this.Message, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Reads the fields in Pack order. Each read has its own try block, so a failure is handed
        /// to the unpacker with that field's name and the stream, and the unpacker's collected
        /// result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            try { this.ReturnCode = (AcmReturnCode)reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }
            try { this.MessageLength = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "MessageLength", reader.BaseStream); }
            try
            {
                // Overwrites the existing entries in place instead of assigning a new list, so the
                // 64-entry count is kept. The loop reads Message.Count bytes whatever
                // MessageLength byte was just read.
                for (int i = 0; i < Message.Count; ++i)
                    this.Message[i] = reader.ReadByte();
            }
            catch (Exception e) { unpacker.HandleException(e, "Message", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the class with the meta-structure framework under its type name and display name,
    /// with an empty description.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeCreateJob_Descriptor
    : StructureDescriptor<OssAliyunManagementResponseLeafAttributeCreateJob>
    {
        public _OssAliyunManagementResponseLeafAttributeCreateJob_Descriptor()
        : base(
            "OssAliyunManagementResponseLeafAttributeCreateJob",
            "OSS Aliyun Management Response Leaf Attribute Create Job",
            "",
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists the fields in the same order Pack writes them.
            return new IFieldDescriptor[]
            {
                new OssAliyunManagementResponseLeafAttributeCreateJob_ReturnCodeFieldDescriptor(),
                new OssAliyunManagementResponseLeafAttributeCreateJob_MessageLengthFieldDescriptor(),
                new OssAliyunManagementResponseLeafAttributeCreateJob_MessageFieldDescriptor()
            };
        }
    }

    internal class OssAliyunManagementResponseLeafAttributeCreateJob_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeCreateJob>
    {
        public OssAliyunManagementResponseLeafAttributeCreateJob_ReturnCodeFieldDescriptor()
        : base(
            "ReturnCode",
            "Return Code"
            ,""
        )
        {
        }

        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeCreateJob parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeCreateJob parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    internal class OssAliyunManagementResponseLeafAttributeCreateJob_MessageLengthFieldDescriptor
    : FieldDescriptor<byte, OssAliyunManagementResponseLeafAttributeCreateJob>
    {
        public OssAliyunManagementResponseLeafAttributeCreateJob_MessageLengthFieldDescriptor()
        : base(
            "MessageLength",
            "Message length"
            ,""
        )
        {
        }

        public override byte GetValue(OssAliyunManagementResponseLeafAttributeCreateJob parent)
        {
            return parent.MessageLength;
        }

        public override void SetValue(OssAliyunManagementResponseLeafAttributeCreateJob parent, byte value)
        {
            parent.MessageLength = value;
        }
    }

    internal class OssAliyunManagementResponseLeafAttributeCreateJob_MessageFieldDescriptor
    : FieldDescriptor<IList<byte>, OssAliyunManagementResponseLeafAttributeCreateJob>
    {
        public OssAliyunManagementResponseLeafAttributeCreateJob_MessageFieldDescriptor()
        : base(
            "Message",
            "Message"
            ,""
        )
        {
        }

        /// <summary>
        /// Reports the same pair of 64s that the constructor gives the BoundedList backing Message.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(
                64,
                64,
                null,
                null
            );
        }

        public override IList<byte> GetValue(OssAliyunManagementResponseLeafAttributeCreateJob parent)
        {
            return parent.Message;
        }

        /// <summary>
        /// Goes through the Message property, so the null and 64-entry checks apply to values set
        /// by the framework too.
        /// </summary>
        public override void SetValue(OssAliyunManagementResponseLeafAttributeCreateJob parent, IList<byte> value)
        {
            parent.Message = value;
        }
    }
}
