using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// <para> Description: The System Management Request Leaf Attribute Set N25 Device Name message.
    /// </para>
    /// </summary>
    public class SystemManagementRequestLeafAttributeSetN25DeviceName
        : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSetN25DeviceName>,
          IHasByteLength
    {
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetN25DeviceName() : base()
        {
            // Fields are set directly so construction raises no notifications; IP starts as a new
            // instance and is never null.
            this.iP = new IpAddress();
            this.deviceNameLength = 0;
            // The name is a fixed 32-byte buffer; the DeviceName setter and the descriptor both
            // insist on 32 entries.
            this.deviceName = new BoundedList<byte>(typeof(byte), 32, 32);
            base.Leaf = SystemManagementLeaf.SetN25DeviceName;
        }

        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetN25DeviceName(IpAddress iP,
            byte deviceNameLength,
            IEnumerable<byte> deviceName) : this()
        {
            this.IP = iP;
            // DeviceNameLength is stored as given; nothing ties it to the 32-byte buffer.
            this.DeviceNameLength = deviceNameLength;
            (DeviceName).SetEntries(deviceName);
        }

        //----------------------------------------------------------------------
        IpAddress iP;
        /// <summary>
        /// An equal value returns before the null check; otherwise null throws, so IP stays
        /// non-null after construction.
        /// </summary>
        public IpAddress IP { get { return iP; } set { if (value == this.IP) return; if (value == null) throw new ArgumentNullException(); iP = value; OnPropertyChanged(new PropertyChangedEventArgs("IP")); } }
        byte deviceNameLength;
        public byte DeviceNameLength { get { return deviceNameLength; } set { if (value == this.DeviceNameLength) return; deviceNameLength = value; OnPropertyChanged(new PropertyChangedEventArgs("DeviceNameLength")); } }
        IList<byte> deviceName;
        /// <summary>
        /// Only a list of exactly 32 entries is accepted. Null throws ArgumentNullException and any
        /// other count throws ArgumentException.
        /// </summary>
        public IList<byte> DeviceName { get { return deviceName; } set { if (value == this.DeviceName) return; if (value == null) throw new ArgumentNullException(); if (!(value.Count == 32)) throw new ArgumentException("List count must be fixed size of 32"); deviceName = value; OnPropertyChanged(new PropertyChangedEventArgs("DeviceName")); } }
        //----------------------------------------------------------------------
        public override SystemManagementLeaf Leaf
        {
            get { return base.Leaf; }

            set
            {
                if (value != SystemManagementLeaf.SetN25DeviceName)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetN25DeviceName");
            }
        }//end property Leaf
        //----------------------------------------------------------------------
        public virtual bool Equals(SystemManagementRequestLeafAttributeSetN25DeviceName other)
        {
            if (other == null) return false;

            // SequenceEqual compares DeviceName element by element, so two distinct lists holding
            // the same 32 bytes are equal, including any bytes past DeviceNameLength.
            return  base.Equals(other)
                    && this.IP.Equals(other.IP)
                    && this.DeviceNameLength.Equals(other.DeviceNameLength)
                    && this.DeviceName.SequenceEqual(other.DeviceName);
        }

        //----------------------------------------------------------------------
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            if (other != null &&
                typeof(SystemManagementRequestLeafAttributeSetN25DeviceName).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SystemManagementRequestLeafAttributeSetN25DeviceName)other);
            }
            else
            {
                return false;
            }
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Packs this instance
        /// and all of its members into the given <see cref="System.IO.Stream"/>
        /// using the given <see cref="System.IO.BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer to use to write into
        /// the given stream.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Wire order is base fields, IP, one length byte, then all 32 name bytes;
            // UnpackClassifiedFields reads in the same order.
            base.Pack(writer);
            this.IP.Pack(writer);
            writer.Write(this.DeviceNameLength);
            // Always writes the whole list, whatever DeviceNameLength says, so the message stays a
            // fixed length.
            for (Int32 i = 0; i < this.DeviceName.Count; i++)
                writer.Write(this.DeviceName[i]);
        }//end Pack
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetN25DeviceName CloneSpecific()
        {
            SystemManagementRequestLeafAttributeSetN25DeviceName clone = new SystemManagementRequestLeafAttributeSetN25DeviceName();
            // IP and DeviceName are cloned so the copy does not share those objects with this
            // instance.
            clone.IP = this.IP.Clone();
            clone.DeviceNameLength = this.DeviceNameLength;
            clone.DeviceName = this.DeviceName.Clone<Byte>();
            return clone;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Gets BL length of the class.
        /// </summary>
        /// <returns>length</returns>
        protected override int GetSpecificByteLength()
        {
            // 37 = 1 length byte + 32 name bytes, which leaves 4 bytes for the packed IP.
            return 37;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Interface explicit implementation to get the dynamic byte length of this type.
        /// </summary>
        /// <returns>The byte length value packed 
        /// as big-endian in network byte order in BL field</returns>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Writes the description into the given <see cref="StringBuilder"/>
        /// </summary>
        /// <param name="builder">The <see cref="StringBuilder"/> to write into</param>
        /// <param name="indent">This indent string must be applied at the begining of 
        /// each line of the description.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("IP", this.IP, builder, indent);
            PrintField("Device Name length", this.DeviceNameLength, builder, indent);
            PrintField("Device Name", this.DeviceName, builder, indent);
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// <para>Description: 
        /// This method unpacks the fields of this instance
        /// from the given binary array starting at the givem
        /// starting position, assuming this instance is of
        /// the given version.
        /// </para>
        /// <para>Context: Called directly by base class.</para>
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // IP unpacks into its existing instance and the name bytes go into the existing list,
            // so neither raises PropertyChanged.
            try { this.IP.Unpack(reader); }
            catch (Exception x) { unpacker.HandleException(x, "IP", reader.BaseStream); }
            try { this.DeviceNameLength = reader.ReadByte(); }
            catch (Exception x) { unpacker.HandleException(x, "DeviceNameLength", reader.BaseStream); }
            try
            {
                // Reads exactly 32 bytes; the DeviceNameLength read just before does not change
                // how many.
                for (Int32 i = 0; i < this.DeviceName.Count; i++)
                    this.DeviceName[i] = reader.ReadByte();
            }
            catch (Exception x) { unpacker.HandleException(x, "DeviceName", reader.BaseStream); }

            return unpacker.Result;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// This method creates a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance identical to this, not null.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }//end class
}//end namespace
