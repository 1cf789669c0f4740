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
  /// Request leaf that sends data through a UDP socket to an IP and port.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>, IHasByteLength
  {
    /// <summary>
    /// Starts with socket 0, port 0, an empty payload and a new IpAddress, so IP and DataValue are
    /// non-null before any setter, Pack or unpack runs.
    /// </summary>
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket()
        : base()
    {
      this.socketId = 0;
      this.iP = new global::Utilities.IpAddress();
      this.port = 0;
      this.dataValue = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.SendPacketThroughUdpSocket;
    }

    /// <summary>
    /// Each value goes through its property, so every change raises PropertyChanged. The payload
    /// bytes are appended to the list the parameterless constructor created rather than replacing
    /// that list.
    /// </summary>
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket(byte socketId, global::Utilities.IpAddress iP, UInt16 port, IEnumerable<byte> dataValue)
      : this()
    {
      this.SocketId = socketId;
      this.IP = iP;
      this.Port = port;
      ListOps.AddRange(this.DataValue, dataValue);
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
        // Assigning the current value raises no PropertyChanged.
        if (value == this.SocketId)
          return;
        this.socketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketId"));
      }
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP
    {
      get { return this.iP; }
      set
      {
        // Passing the same instance does nothing, even before the null check. Null is rejected, so
        // IP can be packed and compared without a null test.
        if (object.ReferenceEquals(value, this.IP))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.iP = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("IP"));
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

    private IList<byte> dataValue;
    public IList<byte> DataValue
    {
      get { return this.dataValue; }
      set
      {
        // Only replacing the list raises PropertyChanged. Adding or removing bytes in the existing
        // list does not pass through this setter.
        if (object.ReferenceEquals(value, this.DataValue))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.dataValue = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DataValue"));
      }
    }

    /// <summary>
    /// Derived from the list on every read; change it by changing DataValue.
    /// </summary>
    public UInt16 DataLength
    {
      get { return (UInt16)this.DataValue.Count; }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.SendPacketThroughUdpSocket)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendPacketThroughUdpSocket");
      }
    }

    /// <summary>
    /// The payload is compared by content, byte by byte, not by list reference. The IP comparison
    /// relies on IpAddress.Equals.
    /// </summary>
    public virtual bool Equals(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.IP.Equals(other.IP)
        && this.Port.Equals(other.Port)
        && this.DataValue.SequenceEqual(other.DataValue);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom lets an instance of a subclass compare as this type. Any other leaf type
      // is unequal, as is null.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // GetSpecificByteLength counts the IP as 4 bytes, so IpAddress.Pack has to write exactly
      // that many.
      this.IP.Pack(writer);
      writer.Write(this.Port);
      // The two-byte length prefix is taken from the list count at write time, just before the
      // bytes it counts.
      writer.Write(this.DataLength);
      for (int i = 0; i < this.DataValue.Count; ++i)
        writer.Write(this.DataValue[i]);
    }

    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket CloneSpecific()
    {
      // Only the fields of this type are assigned here. The Leaf comes from the parameterless
      // constructor.
      var clone = new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket();
      clone.SocketId = this.SocketId;
      clone.IP = this.IP.Clone();
      clone.Port = this.Port;
      clone.DataValue = ListOps.Clone(this.DataValue);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // Socket id 1, IP 4, port 2 and length prefix 2, then one byte per payload entry. For
      // example, a 3-byte payload gives 12.
      return 1 + 4 + 2 + 2 + this.DataValue.Count;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Socket Id", SocketId, builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
      PrintableBase.PrintField("Port", Port, builder, indent);
      PrintableBase.PrintField("Data Length", DataLength, builder, indent);
      PrintableBase.PrintField("Data Value", DataValue, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Each field is read in its own try, so a failure is reported through the unpacker under
      // that field's name.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        this.SocketId = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SocketId", reader.BaseStream);
      }
      try
      {
        this.IP.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "IP", reader.BaseStream);
      }
      try
      {
        this.Port = reader.ReadUInt16();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Port", reader.BaseStream);
      }
      // Stays 0 if reading the length fails, so the payload below is cleared and left empty.
      UInt16 DataValueCount = 0;
      try
      {
        DataValueCount = reader.ReadUInt16();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DataLength", reader.BaseStream);
      }
      try
      {
        // The old payload is cleared first, so bytes from an earlier assignment or unpack are not
        // kept. If the stream ends midway, the list holds the bytes read before the failure.
        this.DataValue.Clear();
        while (this.DataValue.Count < DataValueCount)
          this.DataValue.Add(reader.ReadByte());
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DataValue", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>
  {
    public _NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_Descriptor() : base("NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket", "Network Management Request Leaf Attribute Send Packet Through Udp Socket", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_SocketIdFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_IPFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_PortFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataLengthFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataValueFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent, UInt16 value)
    {
      parent.Port = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataLengthFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataLengthFieldDescriptor() : base("DataLength", "Data Length", "") { }

    /// <summary>
    /// DataLength is derived from DataValue, so this descriptor offers no setter.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent)
    {
      return parent.DataLength;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataValueFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataValueFieldDescriptor() : base("DataValue", "Data Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // No fixed bounds are given; the element count is tied to the DataLength field descriptor.
      return new ListFieldInfo<byte>(null, null, new NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket_DataLengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent)
    {
      return parent.DataValue;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSendPacketThroughUdpSocket parent, IList<byte> value)
    {
      parent.DataValue = value;
    }
  }
}
