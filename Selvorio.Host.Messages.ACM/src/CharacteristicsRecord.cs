/*
 * Holds one fixed-size 20-byte record made of a handle, a properties byte, a length byte and a
 * 16-byte UUID, and converts it to and from a little-endian byte stream. Pack and ValidatedUnpack
 * walk the fields in the same order, and GetByteLength reports the fixed total that this order
 * produces. Each property setter raises a change notification only when the value actually
 * changes. The field descriptor classes at the end read and write through those same setters, so
 * generic tooling gets the same notifications and the same Uuid size check. The structure
 * descriptor lists the four fields in wire order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{

    // Types


    // Characteristics Record
    public class CharacteristicsRecord : PackableNotifyBase, ICloneable, IEquatable<CharacteristicsRecord>, IHasByteLength
    {
        /// <summary>
        /// Written first on the wire as two bytes, in the little-endian order that GetEndianness
        /// selects.
        /// </summary>
        private UInt16 handle;
        /// <summary>
        /// Stored as the enum but packed and unpacked as a single byte, so its values must fit in 0
        /// to 255.
        /// </summary>
        private CharacteristicsProperties properties;
        /// <summary>
        /// Carried as its own byte on the wire. Nothing in this class uses it to size or check the
        /// Uuid list, which holds 16 bytes whatever this value is.
        /// </summary>
        private byte uuidLength;
        /// <summary>
        /// Must hold exactly 16 entries. The constructor creates a bounded list of 16 to 16, the
        /// setter rejects any other count, and Pack, ValidatedUnpack and GetByteLength all rely on
        /// that size.
        /// </summary>
        private IList<byte> uuid;

        public CharacteristicsRecord()
        {
            this.handle = 0;
            this.properties = CharacteristicsProperties.None;
            this.uuidLength = 0;
            // The bounds of 16 and 16 match the Uuid setter check and the field descriptor's list
            // info, so ValidatedUnpack can fill the list in place by index.
            this.uuid = new BoundedList<byte>(typeof(byte), 16, 16);
        }

        public CharacteristicsRecord(
            UInt16 handle,
            CharacteristicsProperties properties,
            byte uuidLength,
            IEnumerable<byte> uuid)
            : this()
        {
            // The chained parameterless constructor runs first, so the 16-entry list exists before
            // SetEntries writes the supplied bytes into it. The values go through the setters, so
            // a change notification fires for each one that differs from the defaults.
            Handle = handle;
            Properties = properties;
            UuidLength = uuidLength;
            ListOps.SetEntries(Uuid, uuid);
        }


        public UInt16 Handle
        {
            get { return this.handle; }
            set
            {
                // Skipping an equal value keeps PropertyChanged from firing for writes that change
                // nothing, for example when ValidatedUnpack reads the same handle again.
                if (value == this.handle)
                {
                    return;
                }
                this.handle = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Handle"));
            }
        }

        public CharacteristicsProperties Properties
        {
            get { return this.properties; }
            set
            {
                if (value == this.properties)
                {
                    return;
                }
                this.properties = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Properties"));
            }
        }

        public byte UuidLength
        {
            get { return this.uuidLength; }
            set
            {
                if (value == this.uuidLength)
                {
                    return;
                }
                this.uuidLength = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UuidLength"));
            }
        }

        public IList<byte> Uuid
        {
            get { return this.uuid; }
            set
            {
                // This is a reference comparison. Assigning the list the record already holds is a
                // no-op with no notification, while a different list holding the same bytes still
                // replaces it.
                if (value == this.uuid)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A list of, say, 8 or 20 entries is refused here, because the wire format and
                // GetByteLength assume exactly 16 UUID bytes.
                if (value.Count != 16)
                {
                    throw new ArgumentException("List count must be fixed size of 16");
                }
                this.uuid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Uuid"));
            }
        }

        public virtual bool Equals(CharacteristicsRecord other)
        {
            if (other == null)
            {
                return false;
            }
            // Uuid is compared element by element with SequenceEqual, so two records built on
            // separate lists holding the same 16 bytes are equal.
            return (this.Handle.Equals(other.Handle)
                 && this.Properties.Equals(other.Properties)
                 && this.UuidLength.Equals(other.UuidLength)
                 && this.Uuid.SequenceEqual(other.Uuid));
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The write order is handle (2 bytes), properties (1), length (1), then the UUID
            // bytes. ValidatedUnpack reads them back in the same order.
            writer.Write(Handle);
            writer.Write((byte)Properties);
            writer.Write(UuidLength);
            // The loop runs to Uuid.Count, which the setter pins at 16, so the number of UUID
            // bytes written does not depend on UuidLength.
            for (var itemIndex0 = 0; itemIndex0 < Uuid.Count; itemIndex0++)
            {
                writer.Write(Uuid[itemIndex0]);
            }
        }

        public CharacteristicsRecord Clone()
        {
            var result = new CharacteristicsRecord();
            result.Handle = Handle;
            result.Properties = Properties;
            result.UuidLength = UuidLength;
            // The cloned list goes through the Uuid setter, so it must come back with 16 entries
            // or the setter throws.
            result.Uuid = ListOps.Clone(Uuid);
            return result;
        }

        public int GetByteLength()
        {
            var result = 0;
            // 20 is the fixed wire size: 2 bytes of handle plus 1 of properties plus 1 of length
            // plus 16 of UUID.
            result = 20;
            return result;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Handle", Handle, builder, indent);
            PrintableBase.PrintField("Properties", Properties, builder, indent);
            PrintableBase.PrintField("Uuid Length", UuidLength, builder, indent);
            PrintableBase.PrintField("UUID", Uuid, builder, indent);
        }

        protected override Endianness GetEndianness()
        {
            return Endianness.Little;
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Each field is read in its own try block. A failure on one field is passed to
            // HandleException with that field's name and the stream, and reading goes on with the
            // next field. The collected outcome is returned rather than thrown here.
            var tempUnpacker = new PackableBase.Unpacker();
            try
            {
                Handle = reader.ReadUInt16();
            }
            catch( Exception ex )
            {
                tempUnpacker.HandleException(ex, "Handle", reader.BaseStream);
            }
            try
            {
                // Any byte value is cast to the enum without a range check.
                Properties = (CharacteristicsProperties)reader.ReadByte();
            }
            catch( Exception ex )
            {
                tempUnpacker.HandleException(ex, "Properties", reader.BaseStream);
            }
            try
            {
                UuidLength = reader.ReadByte();
            }
            catch( Exception ex )
            {
                tempUnpacker.HandleException(ex, "UuidLength", reader.BaseStream);
            }
            try
            {
                // Bytes are written into the existing list by index. Exactly Uuid.Count (16) bytes
                // are consumed, and the list object itself is not replaced.
                for (var itemIndex0 = 0; itemIndex0 < Uuid.Count; itemIndex0++)
                {
                    Uuid[itemIndex0] = reader.ReadByte();
                }
            }
            catch( Exception ex )
            {
                tempUnpacker.HandleException(ex, "Uuid", reader.BaseStream);
            }
            return tempUnpacker.Result;
        }

        #region ICloneable members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // ICloneable members
    }

    // Characteristics Record Descriptor
    internal class _CharacteristicsRecord_Descriptor : StructureDescriptor<CharacteristicsRecord>
    {
        #region Construction

        public _CharacteristicsRecord_Descriptor()
            : base(
                "CharacteristicsRecord", "Characteristics Record", "",
                null)
        {
        }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // These descriptors are in the same order in which Pack writes the fields.
            return new IFieldDescriptor[]{
                new CharacteristicsRecord_HandleFieldDescriptor(),
                new CharacteristicsRecord_PropertiesFieldDescriptor(),
                new CharacteristicsRecord_UuidLengthFieldDescriptor(),
                new CharacteristicsRecord_UuidFieldDescriptor()
            };
        }

        #endregion // Accessors
    }

    // Characteristics Record Handle Field
    internal class CharacteristicsRecord_HandleFieldDescriptor : FieldDescriptor<UInt16, CharacteristicsRecord>
    {
        #region Construction

        public CharacteristicsRecord_HandleFieldDescriptor()
            : base("Handle", "Handle", "")
        {
        }

        #endregion // Construction

        #region Methods

        public override UInt16 GetValue(CharacteristicsRecord parent)
        {
            return parent.Handle;
        }

        public override void SetValue(CharacteristicsRecord parent, UInt16 value)
        {
            // Going through the property setter keeps the equality check and change notification
            // for edits made through the descriptor.
            parent.Handle = value;
        }

        #endregion // Methods
    }

    // Characteristics Record Properties Field
    internal class CharacteristicsRecord_PropertiesFieldDescriptor : FieldDescriptor<CharacteristicsProperties, CharacteristicsRecord>
    {
        #region Construction

        public CharacteristicsRecord_PropertiesFieldDescriptor()
            : base("Properties", "Properties", "")
        {
        }

        #endregion // Construction

        #region Methods

        public override CharacteristicsProperties GetValue(CharacteristicsRecord parent)
        {
            return parent.Properties;
        }

        public override void SetValue(CharacteristicsRecord parent, CharacteristicsProperties value)
        {
            parent.Properties = value;
        }

        #endregion // Methods
    }

    // Characteristics Record UuidLength Field
    internal class CharacteristicsRecord_UuidLengthFieldDescriptor : FieldDescriptor<byte, CharacteristicsRecord>
    {
        #region Construction

        public CharacteristicsRecord_UuidLengthFieldDescriptor()
            : base("UuidLength", "Uuid Length", "")
        {
        }

        #endregion // Construction

        #region Methods

        public override byte GetValue(CharacteristicsRecord parent)
        {
            return parent.UuidLength;
        }

        public override void SetValue(CharacteristicsRecord parent, byte value)
        {
            parent.UuidLength = value;
        }

        #endregion // Methods
    }

    // Characteristics Record Uuid Field
    internal class CharacteristicsRecord_UuidFieldDescriptor : FieldDescriptor<IList<byte>, CharacteristicsRecord>
    {
        #region Construction

        public CharacteristicsRecord_UuidFieldDescriptor()
            : base("Uuid", "UUID", "")
        {
        }

        #endregion // Construction

        #region Methods

        public override IListFieldInfo GetListInfo()
        {
            // The minimum and maximum of 16 match the bounded list the record creates and the
            // count its Uuid setter enforces.
            return new ListFieldInfo<byte>(16, 16);
        }

        public override IList<byte> GetValue(CharacteristicsRecord parent)
        {
            return parent.Uuid;
        }

        public override void SetValue(CharacteristicsRecord parent, IList<byte> value)
        {
            // The record's setter throws for a null list or for one whose count is not 16.
            parent.Uuid = value;
        }

        #endregion // Methods
    }

}
