/*
 * Models the WifiJoin leaf of a Wi-Fi management request. It holds SSID and password bytes as
 * fixed 32- and 64-entry lists, each with a separate length byte, plus security mode, band,
 * channel, BSS type and a BSSID MacAddress. Pack writes the base attribute and then every field in
 * declaration order, UnpackClassifiedFields reads the same sequence back, and
 * GetSpecificByteLength hard-codes the total, so the three must change in step. Setters raise
 * PropertyChanged only on real changes, and the list setters enforce the fixed counts. Descriptor
 * classes expose each field through those setters, with list sizes that match the setters' checks.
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
    public class WifiManagementRequestLeafAttributeWifiJoin : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeWifiJoin>, IHasByteLength
    {
        /// <summary>
        /// Length of the SSID in Bytes.
        /// </summary>
        private Byte ssidLength;

        /// <summary>
        /// 32-byte ASCII coded SSID
        /// </summary>
        private IList<Byte> ssid;

        /// <summary>
        /// Security mode to join a Wi-Fi network.
        /// </summary>
        private WifiSecurityCode securityMode;

        /// <summary>
        /// Length of the password in Bytes.
        /// </summary>
        private Byte passwordLength;

        /// <summary>
        /// 64-byte ASCII coded password.
        /// </summary>
        private IList<Byte> password;

        /// <summary>
        /// Radio band for the Wi-FI network.
        /// </summary>
        private WifiBandType band;

        /// <summary>
        /// Indicates the channel number within the band to scan for the Wi-Fi network.
        /// </summary>
        private Byte channel;

        /// <summary>
        /// Network interface control (NIC) Basic Service/Basic Independent Basic Service
        /// </summary>
        private WifiBssType bssType;

        /// <summary>
        /// Basic Service Set Identification.  If BSSTYPE is set to BSS or IBSS, then this must be set.  
        /// Set to all '0' in other cases.
        /// </summary>
        private MacAddress bssId;

        /// <summary>
        /// Builds the SSID and password lists with the bounds 32 and 64, the counts that Pack and
        /// UnpackClassifiedFields iterate over. The leaf code goes onto the base directly because
        /// the Leaf setter only validates.
        /// </summary>
        public WifiManagementRequestLeafAttributeWifiJoin()
        {
            ssidLength = 0;
            ssid = new BoundedList<Byte>(typeof(Byte), 32, 32);
            securityMode = WifiSecurityCode.Open;
            passwordLength = 0;
            password = new BoundedList<Byte>(typeof(Byte), 64, 64);
            band = WifiBandType.Default;
            channel = 0;
            bssType = WifiBssType.Default;
            bssId = new MacAddress();
            base.Leaf = WifiManagementLeaf.WifiJoin;
        }

        /// <summary>
        /// Calls this() first so the lists and leaf exist. It then hands the new SSID and password
        /// bytes to ListOps.SetEntries on those existing lists instead of using the setters, so the
        /// setters' count checks do not apply on this path. The length bytes are taken as given and
        /// are not compared with the list contents. A null bssId throws ArgumentNullException from
        /// the BssId setter.
        /// </summary>
        public WifiManagementRequestLeafAttributeWifiJoin(
            Byte ssidLength,
            IEnumerable<Byte> ssid,
            WifiSecurityCode securityMode,
            Byte passwordLength,
            IEnumerable<Byte> password,
            WifiBandType band,
            Byte channel,
            WifiBssType bssType,
            MacAddress bssId)
            : this()
        {
            SsidLength = ssidLength;
            ListOps.SetEntries<Byte>(Ssid, ssid);
            SecurityMode = securityMode;
            PasswordLength = passwordLength;
            ListOps.SetEntries<Byte>(Password, password);
            Band = band;
            Channel = channel;
            BssType = bssType;
            BssId = bssId;
        }

        /// <summary>
        /// Length of the SSID in Bytes.
        /// </summary>
        public Byte SsidLength
        {
            get { return ssidLength; }
            set
            {
                // An equal value returns before the event, so repeated assignments of the same
                // length stay silent.
                if (value == SsidLength) return;
                ssidLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SsidLength"));
            }
        }

        /// <summary>
        /// 32-byte ASCII coded SSID
        /// </summary>
        public IList<Byte> Ssid
        {
            get { return ssid; }
            set
            {
                // The reference check comes first, so assigning the current list again returns
                // before the null and count checks. The list is stored by reference, so the caller
                // and the in-place writes of UnpackClassifiedFields share the same object
                // afterwards.
                if (value == Ssid) return;
                if (value == null) throw new ArgumentNullException();
                // Exactly 32 entries are required, because Pack and UnpackClassifiedFields always
                // move Ssid.Count bytes and the fixed length of 108 counts 32.
                if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");
                ssid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ssid"));
            }
        }

        /// <summary>
        /// Security mode to join a Wi-Fi network.
        /// </summary>
        public WifiSecurityCode SecurityMode
        {
            get { return securityMode; }
            set
            {
                if (value == SecurityMode) return;
                securityMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecurityMode"));
            }
        }

        /// <summary>
        /// Length of the password in Bytes.
        /// </summary>
        public Byte PasswordLength
        {
            get { return passwordLength; }
            set
            {
                if (value == PasswordLength) return;
                passwordLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PasswordLength"));
            }
        }

        /// <summary>
        /// 64-byte ASCII coded password.
        /// </summary>
        public IList<Byte> Password
        {
            get { return password; }
            set
            {
                // Same rules as Ssid, with a count of 64: the same reference returns early, null
                // throws, and any other count throws ArgumentException.
                if (value == Password) return;
                if (value == null) throw new ArgumentNullException();
                if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");
                password = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Password"));
            }
        }

        /// <summary>
        /// Radio band for the Wi-FI network.
        /// </summary>
        public WifiBandType Band
        {
            get { return band; }
            set
            {
                if (value == Band) return;
                band = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Band"));
            }
        }

        /// <summary>
        /// Indicates the channel number within the band to scan for the Wi-Fi network.
        /// </summary>
        public Byte Channel
        {
            get { return channel; }
            set
            {
                if (value == Channel) return;
                channel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Channel"));
            }
        }

        /// <summary>
        /// Network interface control (NIC) Basic Service/Basic Independent Basic Service
        /// </summary>
        public WifiBssType BssType
        {
            get { return bssType; }
            set
            {
                if (value == BssType) return;
                bssType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BssType"));
            }
        }

        /// <summary>
        /// Basic Service Set Identification.  If BSSTYPE is set to BSS or IBSS, then this must be set.  
        /// Set to all '0' in other cases.
        /// </summary>
        public MacAddress BssId
        {
            get { return bssId; }
            set
            {
                if (value == BssId) return;
                // Null is rejected because Pack, UnpackClassifiedFields, Equals and CloneSpecific
                // all call members on BssId without checking it.
                if (value == null) throw new ArgumentNullException();
                bssId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BssId"));
            }
        }

        /// <summary>
        /// Specific Leaf Code of this Attribute.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }

            // Passing WifiJoin is a no-op and any other leaf throws, so the code set in the
            // constructor cannot be changed through this property.
            set
            {
                // Allow only same value since Classifier must be Fixed Value in this class.
                if (value != WifiManagementLeaf.WifiJoin)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiJoin");
            }
        }

        /// <summary>
        /// Lists compare by content with SequenceEqual, so two instances holding different list
        /// objects with the same bytes are equal. The length bytes are compared on their own and
        /// are not derived from the lists.
        /// </summary>
        public virtual bool Equals(WifiManagementRequestLeafAttributeWifiJoin other)
        {
            if (ReferenceEquals(other, null)) return false;
            return
                base.Equals(other) &&
                SsidLength.Equals(other.SsidLength) &&
                Ssid.SequenceEqual(other.Ssid) &&
                SecurityMode.Equals(other.SecurityMode) &&
                PasswordLength.Equals(other.PasswordLength) &&
                Password.SequenceEqual(other.Password) &&
                Band.Equals(other.Band) &&
                Channel.Equals(other.Channel) &&
                BssType.Equals(other.BssType) &&
                BssId.Equals(other.BssId);
        }

        /// <summary>
        /// Only this type or a subclass can match; anything else, including null, gives false
        /// without reaching the field comparison.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other)
        {
            if ((other != null) &&
                (typeof(WifiManagementRequestLeafAttributeWifiJoin)).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementRequestLeafAttributeWifiJoin)other);
            return false;
        }

        /// <summary>
        /// All 32 SSID and 64 password bytes are written whatever SsidLength and PasswordLength
        /// say, so a 5-byte SSID goes out as the byte 5 followed by 32 bytes. Each enum goes out as
        /// one byte via the Byte casts, and BssId packs itself last.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(SsidLength);
            for (int i = 0; i < Ssid.Count; i++)
                writer.Write(Ssid[i]);
            writer.Write((Byte)SecurityMode);
            writer.Write(PasswordLength);
            for (int i = 0; i < Password.Count; i++)
                writer.Write(Password[i]);
            writer.Write((Byte)Band);
            writer.Write(Channel);
            writer.Write((Byte)BssType);
            BssId.Pack(writer);
        }

        /// <summary>
        /// Starts from a default instance so the leaf is set, then assigns each field through the
        /// setters. The lists pass through ListOps.Clone and BssId through its Clone instead of
        /// being assigned directly. A cloned list must still hold 32 or 64 entries, or the setter
        /// throws.
        /// </summary>
        public WifiManagementRequestLeafAttributeWifiJoin CloneSpecific()
        {
            WifiManagementRequestLeafAttributeWifiJoin newObj = new WifiManagementRequestLeafAttributeWifiJoin();
            newObj.SsidLength = SsidLength;
            newObj.Ssid = ListOps.Clone<Byte>(Ssid);
            newObj.SecurityMode = SecurityMode;
            newObj.PasswordLength = PasswordLength;
            newObj.Password = ListOps.Clone<Byte>(Password);
            newObj.Band = Band;
            newObj.Channel = Channel;
            newObj.BssType = BssType;
            newObj.BssId = BssId.Clone();
            return newObj;
        }

        /// <summary>
        /// 1 SsidLength + 32 Ssid + 1 SecurityMode + 1 PasswordLength + 64 Password + 1 Band + 1
        /// Channel + 1 BssType gives 102. The remaining 6 bytes are BssId, the size of a MAC
        /// address.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 108;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// The two list fields print with FieldDisplayMode.Length, the same mode their field
        /// descriptors report, while the other fields use the default mode.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Ssid Length", SsidLength, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Ssid", Ssid, builder, indent, FieldDisplayMode.Length);
            PrintableBase.PrintField("Security Mode", SecurityMode, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Password Length", PasswordLength, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Password", Password, builder, indent, FieldDisplayMode.Length);
            PrintableBase.PrintField("Band", Band, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Channel", Channel, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Bss Type", BssType, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Bss Id", BssId, builder, indent, FieldDisplayMode.Default);
        }

        /// <summary>
        /// Reads in exactly the order Pack writes. Each field has its own try, so a failure is
        /// passed to the unpacker under that field's name and stream.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // order of read must match order of fields above

            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try { SsidLength = reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "SsidLength", reader.BaseStream); }
            // SSID bytes go into the existing list one element at a time, reading exactly
            // Ssid.Count bytes. This bypasses the Ssid setter, so no PropertyChanged is raised for
            // Ssid, and any list a caller gave to the setter is changed in place.
            try
            {
                for (int i = 0; i < Ssid.Count; i++)
                    Ssid[i] = reader.ReadByte();
            }
            catch (Exception ex) { unpacker.HandleException(ex, "Ssid", reader.BaseStream); }
            // The byte is cast to the enum without a range check, so a value with no named member
            // is kept as it is.
            try { SecurityMode = (WifiSecurityCode)reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "SecurityMode", reader.BaseStream); }
            try { PasswordLength = reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "PasswordLength", reader.BaseStream); }
            // Same in-place pattern as the SSID, reading Password.Count bytes, normally 64, with
            // no change event for Password.
            try
            {
                for (int i = 0; i < Password.Count; i++)
                    Password[i] = reader.ReadByte();
            }
            catch (Exception ex) { unpacker.HandleException(ex, "Password", reader.BaseStream); }
            try { Band = (WifiBandType)reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "Band", reader.BaseStream); }
            try { Channel = reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "Channel", reader.BaseStream); }
            try { BssType = (WifiBssType)reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "BssType", reader.BaseStream); }
            // BssId unpacks into the existing object rather than being replaced through the
            // setter, so the null check there never runs on this path.
            try { BssId.Unpack(reader); }
            catch (Exception ex) { unpacker.HandleException(ex, "BssId", reader.BaseStream); }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Lists the nine field descriptors in the same order that Pack writes and
    /// UnpackClassifiedFields reads the fields.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeWifiJoin_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeWifiJoin>
    {
        public _WifiManagementRequestLeafAttributeWifiJoin_Descriptor()
            : base("WifiManagementRequestLeafAttributeWifiJoin", "Wifi Management Request Leaf Attribute Wifi Join", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
       new WifiManagementRequestLeafAttributeWifiJoin_SsidLengthFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_SsidFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_SecurityModeFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_PasswordLengthFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_PasswordFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_BandFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_ChannelFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_BssTypeFieldDescriptor(),
       new WifiManagementRequestLeafAttributeWifiJoin_BssIdFieldDescriptor()
      };
        }
    }

    /// <summary>
    /// Like every descriptor here, it reads and writes through the public property, so the
    /// equal-value short-circuit and PropertyChanged apply.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeWifiJoin_SsidLengthFieldDescriptor : FieldDescriptor<Byte, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_SsidLengthFieldDescriptor()
            : base("SsidLength", "Ssid Length", "")
        {
        }

        public override Byte GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.SsidLength;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, Byte value)
        {
            parent.SsidLength = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_SsidFieldDescriptor : FieldDescriptor<IList<Byte>, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_SsidFieldDescriptor()
            : base("Ssid", "Ssid", "")
        {
        }

        /// <summary>
        /// Length mode matches how WriteDescription prints Ssid.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Length; }
        }

        /// <summary>
        /// Both sizes are 32, matching the fixed count the Ssid setter demands, so a list built
        /// from this info has a count the setter accepts.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(32, 32, null, null);
        }

        public override IList<Byte> GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.Ssid;
        }

        /// <summary>
        /// Goes through the Ssid setter, so null or any count other than 32 throws here.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, IList<Byte> value)
        {
            parent.Ssid = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_SecurityModeFieldDescriptor : FieldDescriptor<WifiSecurityCode, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_SecurityModeFieldDescriptor()
            : base("SecurityMode", "Security Mode", "")
        {
        }

        public override WifiSecurityCode GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.SecurityMode;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, WifiSecurityCode value)
        {
            // Any enum value is accepted; the setter only skips the event when the value is
            // unchanged.
            parent.SecurityMode = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_PasswordLengthFieldDescriptor : FieldDescriptor<Byte, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_PasswordLengthFieldDescriptor()
            : base("PasswordLength", "Password Length", "")
        {
        }

        public override Byte GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.PasswordLength;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, Byte value)
        {
            parent.PasswordLength = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_PasswordFieldDescriptor : FieldDescriptor<IList<Byte>, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_PasswordFieldDescriptor()
            : base("Password", "Password", "")
        {
        }

        /// <summary>
        /// Length mode matches how WriteDescription prints Password.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Length; }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both sizes are 64, mirroring the count check in the Password setter.
            return new ListFieldInfo<Byte>(64, 64, null, null);
        }

        public override IList<Byte> GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.Password;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, IList<Byte> value)
        {
            // Null or any count other than 64 throws from the Password setter.
            parent.Password = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_BandFieldDescriptor : FieldDescriptor<WifiBandType, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_BandFieldDescriptor()
            : base("Band", "Band", "")
        {
        }

        public override WifiBandType GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.Band;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, WifiBandType value)
        {
            // No range check is made on the band; an equal value raises no event.
            parent.Band = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_ChannelFieldDescriptor : FieldDescriptor<Byte, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_ChannelFieldDescriptor()
            : base("Channel", "Channel", "")
        {
        }

        public override Byte GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.Channel;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, Byte value)
        {
            // Any byte from 0 to 255 is accepted as the channel.
            parent.Channel = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_BssTypeFieldDescriptor : FieldDescriptor<WifiBssType, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_BssTypeFieldDescriptor()
            : base("BssType", "Bss Type", "")
        {
        }

        public override WifiBssType GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.BssType;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, WifiBssType value)
        {
            // No check ties BssType to the BssId value; each is set independently.
            parent.BssType = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeWifiJoin_BssIdFieldDescriptor : FieldDescriptor<MacAddress, WifiManagementRequestLeafAttributeWifiJoin>
    {
        public WifiManagementRequestLeafAttributeWifiJoin_BssIdFieldDescriptor()
            : base("BssId", "Bss Id", "")
        {
        }

        public override MacAddress GetValue(WifiManagementRequestLeafAttributeWifiJoin parent)
        {
            return parent.BssId;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeWifiJoin parent, MacAddress value)
        {
            // Routed through the BssId setter, so a null value throws ArgumentNullException.
            parent.BssId = value;
        }
    }
}
