/*
 * Represents the GetApInfo leaf of a Wi-Fi management response: a return code, an SSID length
 * byte, a fixed 32-byte SSID buffer, a BSSID, security code, band type, signed RSSI and channel.
 * The default constructor sets every field, including a bounded 32-entry SSID list, and pins the
 * leaf classifier. Pack and UnpackClassifiedFields walk the fields in the same order, and
 * GetSpecificByteLength returns a constant 44 for them. Unpack reads each field in its own try
 * block, so a failed field is reported to the unpacker and the remaining fields are still read.
 * The descriptor lists the fields in the same order as Pack.
 */
using System;

using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;
using Utilities;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
  public class WifiManagementResponseLeafAttributeGetApInfo : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetApInfo>, IHasByteLength
  {
    #region fields

    private AcmReturnCode returnCode;

    /// <summary>
    /// Stored and serialized separately from Ssid; nothing here ties it to the Ssid list or limits
    /// how many SSID bytes are written.
    /// </summary>
    private Byte ssidLength;

    /// <summary>
    /// Expected to hold exactly 32 bytes: the constructor creates a bounded list of 32, and the
    /// setter rejects any other count.
    /// </summary>
    private IList<Byte> ssid;

    private MacAddress bssid;

    private WifiSecurityCode securityCode;

    private WifiBandType bandType;

    private SByte rssi;

    private Byte channel;

    #endregion

    #region Constructors

    public WifiManagementResponseLeafAttributeGetApInfo()
        : base()
    {
      this.returnCode = AcmReturnCode.Success;

      this.ssidLength = 0;

      // Pack writes and Unpack reads all Ssid.Count entries, so this list sets the SSID's size in
      // the output.
      this.ssid = new BoundedList<Byte>(typeof(Byte), 32, 32);

      this.bssid = new MacAddress();

      this.securityCode = WifiSecurityCode.Open;

      this.bandType = WifiBandType.Default;

      this.rssi = 0;

      this.channel = 0;

      

      // Written through base.Leaf because the overriding setter never stores a value.
      base.Leaf = WifiManagementLeaf.GetApInfo;
    }

    /// <summary>
    /// Each argument goes through its property setter after the defaults are in place, so a null
    /// bssid throws ArgumentNullException.
    /// </summary>
    public WifiManagementResponseLeafAttributeGetApInfo(AcmReturnCode returnCode, Byte ssidLength, IEnumerable<Byte> ssid, MacAddress bssid, WifiSecurityCode securityCode, WifiBandType bandType, SByte rssi, Byte channel)
       : this()
    {
      this.ReturnCode = returnCode;
      this.SsidLength = ssidLength;
      // Copies the entries into the existing 32-entry list instead of replacing the list through
      // the Ssid setter.
      ListOps.SetEntries(this.Ssid, ssid);
      this.Bssid = bssid;
      this.SecurityCode = securityCode;
      this.BandType = bandType;
      this.Rssi = rssi;
      this.Channel = channel;
    }

    #endregion



    #region fields property handlers
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }

      set
      {
        if (value == this.ReturnCode)
          return;
        this.returnCode = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
      }
    }

    public Byte SsidLength
    {
      get { return this.ssidLength; }

      set
      {
        if (value == this.SsidLength)
          return;
        this.ssidLength = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SsidLength"));
      }
    }

    public IList<Byte> Ssid
    {
      get { return this.ssid; }

      set
      {
        // This is a reference comparison: assigning the same list object returns early, while a
        // different list with equal contents passes on to the checks.
        if (value == this.Ssid)
          return;
        if (value == null)
          throw new ArgumentNullException();
        // The 32-entry rule keeps Pack, Unpack and the constant byte length consistent.
        if (value.Count != 32)
          throw new ArgumentException("List count must be fixed size of 32");
        this.ssid = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ssid"));
      }
    }

    public MacAddress Bssid
    {
      get { return this.bssid; }

      set
      {
        // An equal value returns early using MacAddress's == operator, before the null check runs.
        if (value == this.Bssid)
          return;
        if (value == null)
          throw new ArgumentNullException();
        this.bssid = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Bssid"));
      }
    }

    public WifiSecurityCode SecurityCode
    {
      get { return this.securityCode; }

      set
      {
        if (value == this.SecurityCode)
          return;
        this.securityCode = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecurityCode"));
      }
    }

    public WifiBandType BandType
    {
      get { return this.bandType; }

      set
      {
        if (value == this.BandType)
          return;
        this.bandType = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BandType"));
      }
    }

    /// <summary>
    /// Signed, so it is written as an SByte and read back with ReadSByte.
    /// </summary>
    public SByte Rssi
    {
      get { return this.rssi; }

      set
      {
        if (value == this.Rssi)
          return;
        this.rssi = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rssi"));
      }
    }

    public Byte Channel
    {
      get { return this.channel; }

      set
      {
        if (value == this.Channel)
          return;
        this.channel = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Channel"));
      }
    }



    public override WifiManagementLeaf Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
        if (value != WifiManagementLeaf.GetApInfo)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetApInfo");
      }
    }

    #endregion

    #region IEquatable Implementation

    public virtual Boolean Equals(WifiManagementResponseLeafAttributeGetApInfo other)
    {
      if (other == null)
        return false;

      if (!(base.Equals(other)))
        return false;

      if (!(this.ReturnCode.Equals(other.ReturnCode)))
        return false;

      // Ssid is compared element by element with SequenceEqual, not by list reference, and Bssid
      // through MacAddress.Equals.
      if (!(this.SsidLength.Equals(other.SsidLength)) || !(this.Ssid.SequenceEqual(other.Ssid)) || !(this.Bssid.Equals(other.Bssid)))
        return false;

      if (!(this.SecurityCode.Equals(other.SecurityCode)) || !(this.BandType.Equals(other.BandType)) || !(this.Rssi.Equals(other.Rssi)) || !(this.Channel.Equals(other.Channel)))
        return false;

      return true;
    }
    public override bool Equals(WifiManagementResponseLeafAttribute other)
    {
      if ((other != null) && typeof(WifiManagementResponseLeafAttributeGetApInfo).IsAssignableFrom(other.GetType()))
        return Equals((WifiManagementResponseLeafAttributeGetApInfo)other);
      return false;
    }

    #endregion



    #region Pack

    public override void Pack(IEndianBinaryWriter writer)
    {
      base.Pack(writer);

      writer.Write((Byte)this.ReturnCode);

      writer.Write(this.SsidLength);
      // Loops over the whole list, not SsidLength bytes; with the 32-entry rule this always writes
      // 32 bytes.
      for (int i05 = 0; i05 < this.Ssid.Count; i05++)
        writer.Write(this.Ssid[i05]);

      // Bssid packs itself between the SSID bytes and the security code.
      this.Bssid.Pack(writer);

      writer.Write((Byte)this.SecurityCode);

      writer.Write((Byte)this.BandType);

      writer.Write(this.Rssi);

      writer.Write(this.Channel);
    }

    public WifiManagementResponseLeafAttributeGetApInfo CloneSpecific()
    {
      WifiManagementResponseLeafAttributeGetApInfo retVal = new WifiManagementResponseLeafAttributeGetApInfo();
      retVal.ReturnCode = this.ReturnCode;

      retVal.SsidLength = this.SsidLength;
      // Ssid and Bssid go through ListOps.Clone and Bssid.Clone instead of being assigned directly
      // like the value fields; the cloned list must still have 32 entries to pass the Ssid setter.
      retVal.Ssid = ListOps.Clone(this.Ssid);

      retVal.Bssid = this.Bssid.Clone();

      retVal.SecurityCode = this.SecurityCode;

      retVal.BandType = this.BandType;

      retVal.Rssi = this.Rssi;

      retVal.Channel = this.Channel;




      return retVal;
    }

    protected override int GetSpecificByteLength()
    {
      // The directly written fields total 38 bytes (six single bytes plus 32 SSID bytes), so 6 of
      // the 44 are left for what Bssid.Pack writes.
      int retVal = 44;

      return retVal;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    #endregion

    #region Print

    public override void WriteDescription(System.Text.StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);

      PrintField("Return Code", ReturnCode, builder, indent);

      PrintField("Ssid Length", SsidLength, builder, indent);

      // Ssid is printed with FieldDisplayMode.NotNull, unlike the other fields.
      PrintField("Ssid", Ssid, builder, indent, FieldDisplayMode.NotNull);

      PrintField("Bssid", Bssid, builder, indent);

      PrintField("Security Code", SecurityCode, builder, indent);

      PrintField("Band Type", BandType, builder, indent);

      PrintField("Rssi", Rssi, builder, indent);

      PrintField("Channel", Channel, builder, indent);

    }

    #endregion

    #region UnPack

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      PackableBase.Unpacker unpacker = new PackableBase.Unpacker();


      try
      {
        ReturnCode = ((AcmReturnCode)reader.ReadByte());
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "ReturnCode", reader.BaseStream);
      }

      try
      {
        SsidLength = (reader.ReadByte());
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "SsidLength", reader.BaseStream);
      }

      try
      {
        // Fills the existing list in place through its indexer, so no PropertyChanged("Ssid") is
        // raised while unpacking.
        for (int i05 = 0; i05 < Ssid.Count; i05++)
          Ssid[i05] = (reader.ReadByte());
      }
      catch (Exception error)
      {
        // A failure partway through leaves the earlier SSID entries overwritten and the later ones
        // unchanged, and reading continues with Bssid.
        unpacker.HandleException(error, "Ssid", reader.BaseStream);
      }

      try
      {
        // The existing MacAddress unpacks itself in place; the Bssid setter is never called here.
        Bssid.Unpack(reader);
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "Bssid", reader.BaseStream);
      }

      try
      {
        SecurityCode = ((WifiSecurityCode)reader.ReadByte());
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "SecurityCode", reader.BaseStream);
      }

      try
      {
        BandType = ((WifiBandType)reader.ReadByte());
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "BandType", reader.BaseStream);
      }

      try
      {
        // Read as signed to match the SByte that Pack writes for Rssi.
        Rssi = (reader.ReadSByte());
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "Rssi", reader.BaseStream);
      }

      try
      {
        Channel = (reader.ReadByte());
      }
      catch (Exception error)
      {
        unpacker.HandleException(error, "Channel", reader.BaseStream);
      }

      // Accumulates any field failures recorded above and is returned even after errors.
      return unpacker.Result;

    }

    #endregion




    #region Creation Support
    public override object Clone()
    {
      // Returns the deep-copied instance from CloneSpecific, with the classifier set by that
      // instance's own constructor.
      return this.CloneSpecific();
    }
    #endregion

  }

  #region Descriptor

  class _WifiManagementResponseLeafAttributeGetApInfo_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetApInfo>
  {
    public _WifiManagementResponseLeafAttributeGetApInfo_Descriptor()
       : base("WifiManagementResponseLeafAttributeGetApInfo", "Wifi Management Response Leaf Attribute Get Ap Info", "", null)
    {

    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in the same order in which Pack writes the fields.
      return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeGetApInfo_ReturnCodeFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_SsidLengthFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_SsidFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_BssidFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_SecurityCodeFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_BandTypeFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_RssiFieldDescriptor(),
				new WifiManagementResponseLeafAttributeGetApInfo_ChannelFieldDescriptor()
			};
    }
  }

  #endregion
}
