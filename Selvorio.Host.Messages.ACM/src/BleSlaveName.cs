/*
 * Holds a device advertisement name as a byte list serialized little-endian with a one-byte count
 * prefix. Length is derived from the list, so Pack, GetByteLength and WriteDescription take it
 * from the current Count, while ValidatedUnpack reads the prefix to decide how many bytes to take.
 * The descriptor classes expose Length as read-only and the byte list as an editable array field
 * tied to Length.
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
    public class BleSlaveName : PackableNotifyBase, ICloneable, IHasByteLength, IEquatable<BleSlaveName>
    {
        /// <summary>
        /// Starts as an empty BoundedList; the setter rejects null, and ValidatedUnpack clears and
        /// refills the held list in place rather than replacing it.
        /// </summary>
        private IList<byte> deviceAdvertisementName;

        public BleSlaveName()
        {
            this.deviceAdvertisementName = new BoundedList<byte>();
        }

        /// <summary>
        /// Both constructors append the given bytes to the fresh list made by the parameterless
        /// constructor.
        /// </summary>
        public BleSlaveName(IEnumerable<byte> deviceAdvertisementName)
            : this()
        {
            ListOps.AddRange<byte>(this.DeviceAdvertisementName, deviceAdvertisementName);
        }

        public BleSlaveName(params byte[] deviceAdvertisementName)
            : this()
        {
            ListOps.AddRange<byte>(this.DeviceAdvertisementName, deviceAdvertisementName);
        }

        public byte Length
        {
            get
            {
                // Count is cast to a byte, which in an unchecked context keeps only the low 8
                // bits: 300 entries would report 44.
                return (byte)this.DeviceAdvertisementName.Count;
            }
        }

        public IList<byte> DeviceAdvertisementName
        {
            get { return this.deviceAdvertisementName; }

            set
            {
                if (value == this.DeviceAdvertisementName)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.deviceAdvertisementName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceAdvertisementName"));
            }
        }

        public virtual bool Equals(BleSlaveName other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Compares the bytes element by element, so two separate lists with the same
                // content are equal.
                return this.DeviceAdvertisementName.SequenceEqual(other.DeviceAdvertisementName);
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The prefix comes from Length and every byte of the list follows it; for the bytes
            // 0x41 0x42 the output is 0x02 0x41 0x42.
            writer.Write(this.Length);

            for (int index = 0; index < this.DeviceAdvertisementName.Count; index++)
            {
                writer.Write(this.DeviceAdvertisementName[index]);
            }
        }

        public BleSlaveName Clone()
        {
            var bleSlaveNameClone = new BleSlaveName();
            // Assigns the ListOps.Clone result through the setter, which raises PropertyChanged on
            // the new object because the list reference differs.
            bleSlaveNameClone.DeviceAdvertisementName = ListOps.Clone<byte>(this.DeviceAdvertisementName);

            return bleSlaveNameClone;
        }

        public int GetByteLength()
        {
            // One byte for the count prefix plus one per name byte: a 5-byte name gives 6.
            int count = 0;
            count++;
            count += this.DeviceAdvertisementName.Count;

            return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Length", this.Length, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Device Advertisement Name", this.DeviceAdvertisementName, builder, indent, FieldDisplayMode.Array);
        }

        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // Stays 0 if the prefix read fails, so the list is then cleared and no name bytes are
            // read.
            byte lengthLocal = 0;
            try
            {
                lengthLocal = reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Length", reader.BaseStream);
            }

            try
            {
                // Clearing first drops the old content; if the stream ends mid-loop, the bytes
                // read so far stay in the list and the error is recorded under
                // DeviceAdvertisementName.
                this.DeviceAdvertisementName.Clear();
                while (this.DeviceAdvertisementName.Count < lengthLocal)
                {
                    byte elem = reader.ReadByte();
                    this.DeviceAdvertisementName.Add(elem);
                }
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "DeviceAdvertisementName", reader.BaseStream);
            }

            return unpacker.Result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    internal class _BleSlaveName_Descriptor : StructureDescriptor<BleSlaveName>
    {
        public _BleSlaveName_Descriptor()
            : base( "BleSlaveName", "Ble Slave Name", "", null ) {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new BleSlaveName_LengthFieldDescriptor(), 
                new BleSlaveName_DeviceAdvertisementNameFieldDescriptor() };
        }
    }
    
    internal class BleSlaveName_LengthFieldDescriptor : FieldDescriptor<System.Byte, BleSlaveName>
    {
        public BleSlaveName_LengthFieldDescriptor() : base("Length", "Length", "") {
        }
        /// <summary>
        /// Length cannot be set because it is computed from the list.
        /// </summary>
        public override bool CanSetValue {
            get {
                return false;
            }
        }
        public override System.Byte GetValue(BleSlaveName parent)
        {
            return parent.Length;
        }
    }
    
    internal class BleSlaveName_DeviceAdvertisementNameFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<System.Byte>, BleSlaveName>
    {
        public BleSlaveName_DeviceAdvertisementNameFieldDescriptor() : base("DeviceAdvertisementName", "Device Advertisement Name", "") {
        }
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Array;
            }
        }
        /// <summary>
        /// Hands a Length field descriptor to the list info, linking the array to the field that
        /// carries its count on the wire.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<System.Byte>(null, null, new BleSlaveName_LengthFieldDescriptor(), null);
        }
        public override System.Collections.Generic.IList<System.Byte> GetValue(BleSlaveName parent)
        {
            return parent.DeviceAdvertisementName;
        }
        public override void SetValue(BleSlaveName parent, System.Collections.Generic.IList<System.Byte> value)
        {
            parent.DeviceAdvertisementName = value;
        }
    }
}
