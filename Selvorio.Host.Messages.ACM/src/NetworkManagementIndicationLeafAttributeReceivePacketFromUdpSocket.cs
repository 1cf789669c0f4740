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
  /// Indication of data received on a UDP socket from an IP and port.
  /// </summary>
  public class NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket : NetworkManagementIndicationLeafAttribute, IEquatable<NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>, IHasByteLength
  {
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket()
        : base()
    {
      this.socketId = 0;
      this.iP = new global::Utilities.IpAddress();
      this.port = 0;
      this.dataValue = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.ReceivePacketFromUdpSocket;
    }

    /// <summary>
    /// DataValue is filled by appending to the list made in the parameterless constructor, not
    /// replaced. A null iP throws through the IP setter.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket(byte socketId, global::Utilities.IpAddress iP, UInt16 port, IEnumerable<byte> dataValue)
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
        // The event fires only on an actual change; setting the current value is silent.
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
        // Any IList<byte> is accepted, not only the BoundedList the constructor creates. An equal
        // but distinct list still counts as a change.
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
      // The cast keeps the low 16 bits, so this matches Count only up to 65535 items; 65536 items
      // would read as 0.
      get { return (UInt16)this.DataValue.Count; }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.ReceivePacketFromUdpSocket)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ReceivePacketFromUdpSocket");
      }
    }

    public virtual bool Equals(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.IP.Equals(other.IP)
        && this.Port.Equals(other.Port)
        && this.DataValue.SequenceEqual(other.DataValue);
    }

    public override bool Equals(NetworkManagementIndicationLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      this.IP.Pack(writer);
      writer.Write(this.Port);
      // The length goes out before the bytes so the reader knows how many to take.
      writer.Write(this.DataLength);
      for (int i = 0; i < this.DataValue.Count; ++i)
        writer.Write(this.DataValue[i]);
    }

    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket CloneSpecific()
    {
      var clone = new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket();
      clone.SocketId = this.SocketId;
      clone.IP = this.IP.Clone();
      clone.Port = this.Port;
      clone.DataValue = ListOps.Clone(this.DataValue);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 1 SocketId + 4 IP + 2 Port + 2 DataLength + the data. For example, 3 data bytes give 12
      // bytes after the base part.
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

    /// <summary>
    /// Each field has its own try, so a failure is recorded and the next field is read from
    /// wherever the stream was left.
    /// </summary>
    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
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
        // IP is unpacked in place, so no PropertyChanged is raised for it.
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
      // Starts at 0, so if the length cannot be read the list is only cleared and no data bytes
      // are taken.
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
        // Cleared first so unpacking into a used instance replaces old data instead of appending
        // to it. If a read fails part way, the bytes already read stay in the list.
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

  internal class _NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_Descriptor : StructureDescriptor<NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>
  {
    public _NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_Descriptor() : base("NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket", "Network Management Indication Leaf Attribute Receive Packet From Udp Socket", "", null) { }

    /// <summary>
    /// DataLength is listed in its wire position even though it is derived from DataValue, not
    /// stored.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_SocketIdFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_IPFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_PortFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataLengthFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataValueFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent, UInt16 value)
    {
      parent.Port = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataLengthFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataLengthFieldDescriptor() : base("DataLength", "Data Length", "") { }

    /// <summary>
    /// The value is derived from DataValue, so there is nothing to set.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override UInt16 GetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent)
    {
      return parent.DataLength;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataValueFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataValueFieldDescriptor() : base("DataValue", "Data Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // The DataLength descriptor is passed as the list's count field, tying the length on the
      // wire to DataValue.
      return new ListFieldInfo<byte>(null, null, new NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket_DataLengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent)
    {
      return parent.DataValue;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeReceivePacketFromUdpSocket parent, IList<byte> value)
    {
      parent.DataValue = value;
    }
  }
}
