using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// Request leaf that sets the device server parameters; the layout mirrors the GetDeviceServerParameter
  /// response without its return code.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeSetDeviceServerParameter : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeSetDeviceServerParameter>, IHasByteLength
  {
    /// <summary>
    /// Each list is built with fixed bounds: 100 URL bytes, 32 name bytes, 32 secret bytes and 16
    /// product key bytes. These are the sizes GetSpecificByteLength counts as constants.
    /// </summary>
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter()
        : base()
    {
      this.uRLLength = 0;
      this.uRLData = new BoundedList<byte>(typeof(byte), 100, 100);
      this.port = 0;
      this.deviceNameLength = 0;
      this.deviceName = new BoundedList<byte>(typeof(byte), 32, 32);
      this.deviceSecretLength = 0;
      this.deviceSecret = new BoundedList<byte>(typeof(byte), 32, 32);
      this.productKey = new BoundedList<byte>(typeof(byte), 16, 16);
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.SetDeviceServerParameter;
    }

    /// <summary>
    /// The list instances from the parameterless constructor stay in place, and SetEntries is
    /// handed those lists to fill. The three length bytes are stored as given and are not derived
    /// from or checked against the list contents.
    /// </summary>
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter(byte uRLLength, IEnumerable<byte> uRLData, UInt16 port, byte deviceNameLength, IEnumerable<byte> deviceName, byte deviceSecretLength, IEnumerable<byte> deviceSecret, IEnumerable<byte> productKey)
      : this()
    {
      this.URLLength = uRLLength;
      ListOps.SetEntries(this.URLData, uRLData);
      this.Port = port;
      this.DeviceNameLength = deviceNameLength;
      ListOps.SetEntries(this.DeviceName, deviceName);
      this.DeviceSecretLength = deviceSecretLength;
      ListOps.SetEntries(this.DeviceSecret, deviceSecret);
      ListOps.SetEntries(this.ProductKey, productKey);
    }

    private byte uRLLength;
    /// <summary>
    /// This is a separate byte that nothing in this type links to URLData. Pack writes it as
    /// stored.
    /// </summary>
    public byte URLLength
    {
      get { return this.uRLLength; }
      set
      {
        if (value == this.URLLength)
          return;
        this.uRLLength = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("URLLength"));
      }
    }

    private IList<byte> uRLData;
    public IList<byte> URLData
    {
      get { return this.uRLData; }
      set
      {
        // A replacement list is taken without a size check. Pack writes as many bytes as the list
        // holds, so it has to keep 100 entries to match GetSpecificByteLength. The same holds for
        // DeviceName, DeviceSecret and ProductKey with their sizes.
        if (object.ReferenceEquals(value, this.URLData))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.uRLData = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("URLData"));
      }
    }

    private UInt16 port;
    public UInt16 Port
    {
      get { return this.port; }
      set
      {
        if (value == this.Port)
          return;
        this.port = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
      }
    }

    private byte deviceNameLength;
    public byte DeviceNameLength
    {
      get { return this.deviceNameLength; }
      set
      {
        // Like URLLength, this is stored as given and never recomputed from DeviceName.
        if (value == this.DeviceNameLength)
          return;
        this.deviceNameLength = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceNameLength"));
      }
    }

    private IList<byte> deviceName;
    public IList<byte> DeviceName
    {
      get { return this.deviceName; }
      set
      {
        if (object.ReferenceEquals(value, this.DeviceName))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.deviceName = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceName"));
      }
    }

    private byte deviceSecretLength;
    public byte DeviceSecretLength
    {
      get { return this.deviceSecretLength; }
      set
      {
        if (value == this.DeviceSecretLength)
          return;
        this.deviceSecretLength = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceSecretLength"));
      }
    }

    private IList<byte> deviceSecret;
    public IList<byte> DeviceSecret
    {
      get { return this.deviceSecret; }
      set
      {
        if (object.ReferenceEquals(value, this.DeviceSecret))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.deviceSecret = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceSecret"));
      }
    }

    private IList<byte> productKey;
    public IList<byte> ProductKey
    {
      get { return this.productKey; }
      set
      {
        if (object.ReferenceEquals(value, this.ProductKey))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.productKey = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ProductKey"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.SetDeviceServerParameter)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetDeviceServerParameter");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeSetDeviceServerParameter other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // List fields compare by content, and each length byte compares on its own, apart from its
      // list.
      return base.Equals(other)
        && this.URLLength.Equals(other.URLLength)
        && this.URLData.SequenceEqual(other.URLData)
        && this.Port.Equals(other.Port)
        && this.DeviceNameLength.Equals(other.DeviceNameLength)
        && this.DeviceName.SequenceEqual(other.DeviceName)
        && this.DeviceSecretLength.Equals(other.DeviceSecretLength)
        && this.DeviceSecret.SequenceEqual(other.DeviceSecret)
        && this.ProductKey.SequenceEqual(other.ProductKey);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom lets an instance of a subclass compare as this type. Any other leaf type
      // is unequal, as is null.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeSetDeviceServerParameter).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeSetDeviceServerParameter)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // Each length byte goes out just before its data, and each data field is written as the
      // whole list. ProductKey has no length byte.
      writer.Write(this.URLLength);
      for (int i = 0; i < this.URLData.Count; ++i)
        writer.Write(this.URLData[i]);
      writer.Write(this.Port);
      writer.Write(this.DeviceNameLength);
      for (int i = 0; i < this.DeviceName.Count; ++i)
        writer.Write(this.DeviceName[i]);
      writer.Write(this.DeviceSecretLength);
      for (int i = 0; i < this.DeviceSecret.Count; ++i)
        writer.Write(this.DeviceSecret[i]);
      for (int i = 0; i < this.ProductKey.Count; ++i)
        writer.Write(this.ProductKey[i]);
    }

    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter CloneSpecific()
    {
      // Only the fields of this type are assigned here. The Leaf comes from the parameterless
      // constructor.
      var clone = new NetworkManagementRequestLeafAttributeSetDeviceServerParameter();
      clone.URLLength = this.URLLength;
      clone.URLData = ListOps.Clone(this.URLData);
      clone.Port = this.Port;
      clone.DeviceNameLength = this.DeviceNameLength;
      clone.DeviceName = ListOps.Clone(this.DeviceName);
      clone.DeviceSecretLength = this.DeviceSecretLength;
      clone.DeviceSecret = ListOps.Clone(this.DeviceSecret);
      clone.ProductKey = ListOps.Clone(this.ProductKey);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // The total is fixed at 1 + 100 + 2 + 1 + 32 + 1 + 32 + 16 = 185 bytes, whatever the length
      // bytes say. It matches Pack only while the four lists hold 100, 32, 32 and 16 entries.
      return 1 + 100 + 2 + 1 + 32 + 1 + 32 + 16;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("URLLength", URLLength, builder, indent);
      PrintableBase.PrintField("URLData", URLData, builder, indent);
      PrintableBase.PrintField("Port", Port, builder, indent);
      PrintableBase.PrintField("Device Name Length", DeviceNameLength, builder, indent);
      PrintableBase.PrintField("Device Name", DeviceName, builder, indent);
      PrintableBase.PrintField("Device Secret Length", DeviceSecretLength, builder, indent);
      PrintableBase.PrintField("Device Secret", DeviceSecret, builder, indent);
      PrintableBase.PrintField("Product Key", ProductKey, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // The data fields are not counted by their length bytes. Each is read into the existing
      // entries in place, as many bytes as that list already holds.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        this.URLLength = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "URLLength", reader.BaseStream);
      }
      try
      {
        // Reads URLData.Count bytes, which is 100 for the list the constructor built, regardless
        // of the URLLength just read.
        for (int i = 0; i < this.URLData.Count; ++i)
          this.URLData[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "URLData", reader.BaseStream);
      }
      try
      {
        this.Port = reader.ReadUInt16();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Port", reader.BaseStream);
      }
      try
      {
        this.DeviceNameLength = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DeviceNameLength", reader.BaseStream);
      }
      try
      {
        // If the stream ends partway, the entries read so far are overwritten and the rest keep
        // their earlier values. The same applies to DeviceSecret and ProductKey.
        for (int i = 0; i < this.DeviceName.Count; ++i)
          this.DeviceName[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DeviceName", reader.BaseStream);
      }
      try
      {
        this.DeviceSecretLength = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DeviceSecretLength", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.DeviceSecret.Count; ++i)
          this.DeviceSecret[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DeviceSecret", reader.BaseStream);
      }
      try
      {
        // ProductKey follows DeviceSecret directly, with no length byte before it.
        for (int i = 0; i < this.ProductKey.Count; ++i)
          this.ProductKey[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "ProductKey", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeSetDeviceServerParameter_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public _NetworkManagementRequestLeafAttributeSetDeviceServerParameter_Descriptor() : base("NetworkManagementRequestLeafAttributeSetDeviceServerParameter", "Network Management Request Leaf Attribute Set Device Server Parameter", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_URLLengthFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_URLDataFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_PortFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceNameLengthFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceNameFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceSecretLengthFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceSecretFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetDeviceServerParameter_ProductKeyFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_URLLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_URLLengthFieldDescriptor() : base("URLLength", "URLLength", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.URLLength;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, byte value)
    {
      parent.URLLength = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_URLDataFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_URLDataFieldDescriptor() : base("URLData", "URLData", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // These bounds match the 100-entry list built in the constructor.
      return new ListFieldInfo<byte>(100, 100, null, null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.URLData;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, IList<byte> value)
    {
      parent.URLData = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, UInt16 value)
    {
      parent.Port = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceNameLengthFieldDescriptor() : base("DeviceNameLength", "Device Name Length", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.DeviceNameLength;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, byte value)
    {
      parent.DeviceNameLength = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceNameFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceNameFieldDescriptor() : base("DeviceName", "Device Name", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // These bounds match the 32-entry list built in the constructor.
      return new ListFieldInfo<byte>(32, 32, null, null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.DeviceName;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, IList<byte> value)
    {
      parent.DeviceName = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceSecretLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceSecretLengthFieldDescriptor() : base("DeviceSecretLength", "Device Secret Length", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.DeviceSecretLength;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, byte value)
    {
      parent.DeviceSecretLength = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceSecretFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_DeviceSecretFieldDescriptor() : base("DeviceSecret", "Device Secret", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // These bounds match the 32-entry list built in the constructor.
      return new ListFieldInfo<byte>(32, 32, null, null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.DeviceSecret;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, IList<byte> value)
    {
      parent.DeviceSecret = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetDeviceServerParameter_ProductKeyFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeSetDeviceServerParameter>
  {
    public NetworkManagementRequestLeafAttributeSetDeviceServerParameter_ProductKeyFieldDescriptor() : base("ProductKey", "Product Key", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // These bounds match the 16-entry list built in the constructor.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent)
    {
      return parent.ProductKey;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetDeviceServerParameter parent, IList<byte> value)
    {
      parent.ProductKey = value;
    }
  }
}
