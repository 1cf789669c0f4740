/*
 * Represents the set-EAP-certification request leaf as a mutable object that serializes to and
 * from a byte stream, with descriptor classes that expose its fields by name. After the base
 * content, Pack writes the certification type, file type, file length, packet number, packet
 * index, a 16-bit payload count and then the payload bytes. UnpackClassifiedFields reads the same
 * sequence back, and GetSpecificByteLength counts it. Field setters raise change notifications
 * only when the value actually changes, and the leaf classifier is fixed at construction. The
 * descriptor types list the fields in wire order, with PayloadLength read-only because it is
 * derived from the payload.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Equality, cloning, printing and serialization all cover the same stored values. A new field
    /// therefore has to be added to Pack, UnpackClassifiedFields, GetSpecificByteLength, Equals,
    /// CloneSpecific, WriteDescription and the descriptor list together to keep them consistent.
    /// </summary>
    public class WifiManagementRequestLeafAttributeSetEapCertification : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetEapCertification>, IHasByteLength
    {

        // Attribute Properties
        #region CertificationType

        private AcmEapCertificationType certificationType;
        #endregion
        #region FileType

        private AcmCertificationFileType fileType;
        #endregion
        #region FileLength

        /// <summary>
        /// Carried independently of the payload: nothing in this class compares it with the payload
        /// count, so a value that differs from Payload.Count is packed and unpacked as it stands.
        /// </summary>
        private ushort fileLength;
        #endregion
        #region PacketNumber

        /// <summary>
        /// Stored and sent as a single byte, so it ranges from 0 to 255; the class applies no
        /// relation between it and packetIndex.
        /// </summary>
        private byte packetNumber;
        #endregion
        #region PacketIndex

        private byte packetIndex;
        #endregion
        #region Payload

        /// <summary>
        /// Never null after construction, because the default constructor creates an empty list and
        /// the setter rejects null. Its count, not FileLength, is what Pack writes as the length
        /// prefix.
        /// </summary>
        private IList<byte> payload;

        #endregion

        #region Default Constructor
        /// <summary>
        /// Sets the classifier through base.Leaf, which calls the base setter and bypasses this
        /// class's Leaf override. Every other constructor chains here first, so the leaf is fixed
        /// before any field is assigned.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetEapCertification()
            : base()
        {
            this.certificationType = AcmEapCertificationType.CA;
            this.fileType = AcmCertificationFileType.Crt;
            this.fileLength = (ushort)(0);
            this.packetNumber = (byte)(0);
            this.packetIndex = (byte)(0);
            this.payload = (IList<byte>)(new BoundedList<byte>());
            base.Leaf = WifiManagementLeaf.SetEapCertification;
        }
        #endregion
        #region Full Constructor
        /// <summary>
        /// Creates a new instance of a <see cref="WifiManagementRequestLeafAttributeSetEapCertification" />.
        /// </summary>
        /// <param name="certificationType">New value for CertificationType.</param>
        /// <param name="fileType">New value for FileType.</param>
        /// <param name="fileLength">New value for FileLength.</param>
        /// <param name="packetNumber">New value for PacketNumber.</param>
        /// <param name="packetIndex">New value for PacketIndex.</param>
        /// <param name="payload">Origin of the collection that the new collection will contain.</param>
        public WifiManagementRequestLeafAttributeSetEapCertification(AcmEapCertificationType certificationType, AcmCertificationFileType fileType, ushort fileLength, byte packetNumber, byte packetIndex, IEnumerable<byte> payload)
        : this()
        {
            // Assigning through the properties rather than the fields raises PropertyChanged for
            // each value that differs from the defaults set by this().
            this.CertificationType = (AcmEapCertificationType)(certificationType);
            this.FileType = (AcmCertificationFileType)(fileType);
            this.FileLength = (ushort)(fileLength);
            this.PacketNumber = (byte)(packetNumber);
            this.PacketIndex = (byte)(packetIndex);
            // The existing list created by this() is passed to ListOps.AddRange, so Payload keeps
            // that same list instance instead of being replaced.
            Utilities.ListOps.AddRange<byte>(this.Payload, payload);
        }
        /// <summary>
        /// Creates a new instance of a <see cref="WifiManagementRequestLeafAttributeSetEapCertification" />.
        /// </summary>
        /// <param name="certificationType">New value for CertificationType.</param>
        /// <param name="fileType">New value for FileType.</param>
        /// <param name="fileLength">New value for FileLength.</param>
        /// <param name="packetNumber">New value for PacketNumber.</param>
        /// <param name="packetIndex">New value for PacketIndex.</param>
        /// <param name="payload">The elements that compose the new collection.</param>
        public WifiManagementRequestLeafAttributeSetEapCertification(AcmEapCertificationType certificationType, AcmCertificationFileType fileType, ushort fileLength, byte packetNumber, byte packetIndex, params byte[] payload)
        : this()
        {
            this.CertificationType = (AcmEapCertificationType)(certificationType);
            this.FileType = (AcmCertificationFileType)(fileType);
            this.FileLength = (ushort)(fileLength);
            this.PacketNumber = (byte)(packetNumber);
            this.PacketIndex = (byte)(packetIndex);
            // Behaves like the sequence overload; when no trailing bytes are given, payload is an
            // empty array.
            Utilities.ListOps.AddRange<byte>(this.Payload, payload);
        }
        #endregion
        #region Property CertificationType

        public AcmEapCertificationType CertificationType
        {
            get
            {
                return certificationType;
            }
            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing when nothing
                // changed. Every field setter in this class follows the same pattern.
                if (value == CertificationType)
                {
                    return;
                }
                certificationType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CertificationType"));
            }
        }
        #endregion

        public AcmCertificationFileType FileType
        {
            get
            {
                return fileType;
            }
            set
            {
                if (value == FileType)
                {
                    return;
                }
                fileType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileType"));
            }
        }
        #region Property FileLength

        public ushort FileLength
        {
            get
            {
                return fileLength;
            }
            set
            {
                if (value == FileLength)
                {
                    return;
                }
                fileLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileLength"));
            }
        }
        #endregion

        public byte PacketNumber
        {
            get
            {
                return packetNumber;
            }
            set
            {
                if (value == PacketNumber)
                {
                    return;
                }
                packetNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PacketNumber"));
            }
        }
        #region Property PacketIndex

        public byte PacketIndex
        {
            get
            {
                return packetIndex;
            }
            set
            {
                if (value == PacketIndex)
                {
                    return;
                }
                packetIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PacketIndex"));
            }
        }
        #endregion

        /// <summary>
        /// Derived from Payload.Count on each read, so it has neither a setter nor a backing field.
        /// Pack writes the same count as the 16-bit prefix.
        /// </summary>
        public ushort PayloadLength
        {
            get
            {
                return (ushort)(this.Payload.Count);
            }
        }
        #region Property Payload

        public IList<byte> Payload
        {
            get
            {
                return payload;
            }
            set
            {
                // This is a reference comparison, so assigning a different list with equal
                // contents still replaces the list and raises PropertyChanged. It runs before the
                // null check, but because the current list is never null, a null value still
                // reaches the throw.
                if (value == Payload)
                {
                    return;
                }
                if (value == null)
                {
                    throw (new ArgumentNullException());
                }
                payload = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Payload"));
            }
        }
        #endregion
        #region Property Leaf

        /// <summary>
        /// Gets or sets the leaf value for this attribute.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning the same classifier is a silent no-op and any other value throws, so
                // an instance of this class keeps the SetEapCertification leaf for its whole life.
                if (value == WifiManagementLeaf.SetEapCertification)
                {
                    return;
                }
                throw (new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetEapCertification"));
            }
        }
        #endregion

        #region IEquatable Members

        public virtual bool Equals(WifiManagementRequestLeafAttributeSetEapCertification other)
        {
            if (other == null)
            {
                return false;
            }
            // Payload is compared element by element, so two instances holding separate lists of
            // the same bytes are equal; base.Equals covers whatever the base class compares.
            return (base.Equals(other) && this.CertificationType.Equals(other.CertificationType) && this.FileType.Equals(other.FileType) && this.FileLength.Equals(other.FileLength) && this.PacketNumber.Equals(other.PacketNumber) && this.PacketIndex.Equals(other.PacketIndex) && Enumerable.SequenceEqual(this.Payload, other.Payload));
        }

        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom lets an instance of a derived type be compared on this type's
            // fields; any other attribute type, or null, yields false.
            if ((other != null) && (typeof(WifiManagementRequestLeafAttributeSetEapCertification).IsAssignableFrom(other.GetType())))
            {
                return Equals((WifiManagementRequestLeafAttributeSetEapCertification)(other));
            }
            return false;
        }
        #endregion

        /// <summary>
        /// The field order here must match UnpackClassifiedFields and the byte counts in
        /// GetSpecificByteLength. For example, a file length of 300, packet number 2, index 1 and a
        /// 3-byte payload write 1+1+2+1+1+2+3 = 11 bytes after the base content.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)(this.certificationType));
            writer.Write((byte)(this.fileType));
            writer.Write((ushort)(this.fileLength));
            writer.Write((byte)(this.packetNumber));
            writer.Write((byte)(this.packetIndex));
            writer.Write((ushort)(this.payload.Count));
            for (int i = 0; i < this.Payload.Count; i++)
            {
                writer.Write(this.Payload[i]);
            }
        }

        #region Clone
        public WifiManagementRequestLeafAttributeSetEapCertification CloneSpecific()
        {
            // Starts from a default instance so the leaf classifier is set by the constructor,
            // then copies values through the setters. Payload receives whatever ListOps.Clone
            // returns, and that result must not be null because the setter throws on null.
            WifiManagementRequestLeafAttributeSetEapCertification clone = new WifiManagementRequestLeafAttributeSetEapCertification();
            clone.CertificationType = this.CertificationType;
            clone.FileType = this.FileType;
            clone.FileLength = this.FileLength;
            clone.PacketNumber = this.PacketNumber;
            clone.PacketIndex = this.PacketIndex;
            clone.Payload = Utilities.ListOps.Clone<byte>(this.Payload);
            return clone;
        }

        #endregion

        protected override int GetSpecificByteLength()
        {
            // Counts the bytes Pack writes after the base. The two enum bytes, the 2-byte file
            // length, the two packet bytes and the 2-byte payload prefix make a fixed 8, plus one
            // per payload byte: an empty payload gives 8 and a 100-byte payload gives 108.
            int count = 0;
            count += (int)(1);
            count += (int)(1);
            count += (int)(2);
            count += (int)(1);
            count += (int)(1);
            count += (int)(2);
            count += (int)(Payload.Count);
            return count;
        }

        /// <summary>
        /// Exposes the inherited GetByteLength through the explicit IHasByteLength member.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Certification Type", this.CertificationType, builder, indent);
            PrintableBase.PrintField("File Type", this.FileType, builder, indent);
            PrintableBase.PrintField("File Length", this.FileLength, builder, indent);
            PrintableBase.PrintField("Packet Number", this.PacketNumber, builder, indent);
            PrintableBase.PrintField("Packet Index", this.PacketIndex, builder, indent);
            // PayloadLength is printed even though it is derived, so the text mirrors the wire
            // layout, including the count prefix.
            PrintableBase.PrintField("Payload Length", this.PayloadLength, builder, indent);
            PrintableBase.PrintField("Payload", this.Payload, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field is read in its own try block, and any failure is handed to the unpacker
            // along with the field name. Reading then continues with the next field, and
            // unpacker.Result carries the outcome. Values assigned before a failure stay in place.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // The byte is cast straight to the enum, and a C# cast does not check that the
                // value names a defined member.
                this.CertificationType = (AcmEapCertificationType)(reader.ReadByte());
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "CertificationType", reader.BaseStream);
            }
            try
            {
                this.FileType = (AcmCertificationFileType)(reader.ReadByte());
            }
            catch (Exception exception1)
            {
                unpacker.HandleException(exception1, "FileType", reader.BaseStream);
            }
            try
            {
                this.FileLength = (ushort)(reader.ReadUInt16());
            }
            catch (Exception exception2)
            {
                unpacker.HandleException(exception2, "FileLength", reader.BaseStream);
            }
            try
            {
                this.PacketNumber = (byte)(reader.ReadByte());
            }
            catch (Exception exception3)
            {
                unpacker.HandleException(exception3, "PacketNumber", reader.BaseStream);
            }
            try
            {
                this.PacketIndex = (byte)(reader.ReadByte());
            }
            catch (Exception exception4)
            {
                unpacker.HandleException(exception4, "PacketIndex", reader.BaseStream);
            }
            // Stays 0 if the prefix cannot be read, so the loop below then reads no payload bytes
            // and leaves Payload empty.
            ushort dynamicLength_Payload = (ushort)(0);
            try
            {
                dynamicLength_Payload = (ushort)(reader.ReadUInt16());
            }
            catch (Exception exception5)
            {
                unpacker.HandleException(exception5, "PayloadLength", reader.BaseStream);
            }
            try
            {
                // Clearing first means that unpacking onto a reused instance replaces the old
                // payload instead of appending to it. The loop stops once Count reaches the
                // prefix, so a prefix of 3 reads exactly 3 bytes. If the stream ends early, the
                // bytes read so far remain in Payload.
                this.Payload.Clear();
                for (; this.Payload.Count < dynamicLength_Payload; )
                {
                    byte val = (byte)(reader.ReadByte());
                    this.Payload.Add(val);
                }
            }
            catch (Exception exception6)
            {
                unpacker.HandleException(exception6, "Payload", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Satisfies the object-typed Clone by returning the typed copy from CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return ((object)this.CloneSpecific());
        }
    }

    /// <summary>
    /// The field order matches the wire order in Pack, with PayloadLength placed just before
    /// Payload, where its count prefix sits.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetEapCertification_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public _WifiManagementRequestLeafAttributeSetEapCertification_Descriptor() : base("WifiManagementRequestLeafAttributeSetEapCertification", "Wifi Management Request Leaf Attribute Set Eap Certification", "", (ILengthFieldInfo)null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_CertificationTypeFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_FileTypeFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_FileLengthFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_PacketNumberFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_PacketIndexFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_PayloadLengthFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapCertification_PayloadFieldDescriptor())};
        }
    }

    /// <summary>
    /// Reads and writes through the CertificationType property, so descriptor-driven edits get the
    /// same early return and change notification as direct assignment; the sibling descriptors work
    /// the same way.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetEapCertification_CertificationTypeFieldDescriptor : FieldDescriptor<AcmEapCertificationType, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_CertificationTypeFieldDescriptor() : base("CertificationType", "Certification Type", "") { }

        public override AcmEapCertificationType GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.CertificationType;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapCertification parent, AcmEapCertificationType value)
        {
            parent.CertificationType = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapCertification_FileTypeFieldDescriptor : FieldDescriptor<AcmCertificationFileType, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_FileTypeFieldDescriptor() : base("FileType", "File Type", "") { }

        public override AcmCertificationFileType GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.FileType;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapCertification parent, AcmCertificationFileType value)
        {
            parent.FileType = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapCertification_FileLengthFieldDescriptor : FieldDescriptor<ushort, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_FileLengthFieldDescriptor() : base("FileLength", "File Length", "") { }

        public override ushort GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.FileLength;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapCertification parent, ushort value)
        {
            parent.FileLength = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapCertification_PacketNumberFieldDescriptor : FieldDescriptor<byte, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_PacketNumberFieldDescriptor() : base("PacketNumber", "Packet Number", "") { }

        public override byte GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.PacketNumber;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapCertification parent, byte value)
        {
            parent.PacketNumber = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapCertification_PacketIndexFieldDescriptor : FieldDescriptor<byte, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_PacketIndexFieldDescriptor() : base("PacketIndex", "Packet Index", "") { }

        public override byte GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.PacketIndex;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapCertification parent, byte value)
        {
            parent.PacketIndex = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapCertification_PayloadLengthFieldDescriptor : FieldDescriptor<ushort, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_PayloadLengthFieldDescriptor() : base("PayloadLength", "Payload Length", "") { }

        /// <summary>
        /// Reports the field as not settable because PayloadLength has no setter; the value changes
        /// only when the payload changes.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override ushort GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.PayloadLength;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapCertification_PayloadFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeSetEapCertification>
    {
        public WifiManagementRequestLeafAttributeSetEapCertification_PayloadFieldDescriptor() : base("Payload", "Payload", "") { }

        /// <summary>
        /// Passes no sizes and pairs the list with the PayloadLength descriptor, matching the
        /// variable-length, count-prefixed layout that Pack writes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(default(int?), default(int?), new WifiManagementRequestLeafAttributeSetEapCertification_PayloadLengthFieldDescriptor(), default(object));
        }

        public override IList<byte> GetValue(WifiManagementRequestLeafAttributeSetEapCertification parent)
        {
            return parent.Payload;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapCertification parent, IList<byte> value)
        {
            parent.Payload = value;
        }
    }
}
