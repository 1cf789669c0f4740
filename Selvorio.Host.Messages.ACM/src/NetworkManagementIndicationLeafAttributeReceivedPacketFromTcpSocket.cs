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
  /// Indication of data received on a TCP socket.
  /// </summary>
  public class NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket : NetworkManagementIndicationLeafAttribute, IEquatable<NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket>, IHasByteLength
  {
    public NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket()
        : base()
    {
      this.socketId = 0;
      this.dataValue = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.ReceivedPacketFromTcpSocket;
    }

    /// <summary>
    /// Data is appended to the list from the parameterless constructor rather than replacing it.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket(byte socketId, IEnumerable<byte> dataValue)
      : this()
    {
      this.SocketId = socketId;
      ListOps.AddRange(this.DataValue, dataValue);
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
        // PropertyChanged is raised only when the value differs.
        if (value == this.SocketId)
          return;
        this.socketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketId"));
      }
    }

    private IList<byte> dataValue;
    public IList<byte> DataValue
    {
      get { return this.dataValue; }
      set
      {
        // Any IList<byte> is accepted. Assigning the list already held is silent, but an equal
        // distinct list raises the event.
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
      // Exact only up to 65535 items; the cast keeps the low 16 bits, so 65536 items read as 0.
      get { return (UInt16)this.DataValue.Count; }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.ReceivedPacketFromTcpSocket)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ReceivedPacketFromTcpSocket");
      }
    }

    public virtual bool Equals(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.DataValue.SequenceEqual(other.DataValue);
    }

    public override bool Equals(NetworkManagementIndicationLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // The count precedes the bytes so the reader knows how many to take.
      writer.Write(this.DataLength);
      for (int i = 0; i < this.DataValue.Count; ++i)
        writer.Write(this.DataValue[i]);
    }

    public NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket CloneSpecific()
    {
      var clone = new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket();
      clone.SocketId = this.SocketId;
      clone.DataValue = ListOps.Clone(this.DataValue);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 1 SocketId + 2 DataLength + the data. For example, 5 data bytes give 8 bytes after the
      // base part.
      return 1 + 2 + this.DataValue.Count;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Socket Id", SocketId, builder, indent);
      PrintableBase.PrintField("Data Length", DataLength, builder, indent);
      PrintableBase.PrintField("Data Value", DataValue, builder, indent);
    }

    /// <summary>
    /// Fields are read in their own try blocks, so one failure is recorded and reading continues
    /// from the current stream position.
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
      // Stays 0 if the length read fails, so the data loop then reads nothing.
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
        // Clearing first keeps old data from a reused instance out of the result. Bytes read
        // before a failure remain.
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

  internal class _NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_Descriptor : StructureDescriptor<NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket>
  {
    public _NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_Descriptor() : base("NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket", "Network Management Indication Leaf Attribute Received Packet From Tcp Socket", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_SocketIdFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataLengthFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataValueFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataLengthFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataLengthFieldDescriptor() : base("DataLength", "Data Length", "") { }

    /// <summary>
    /// Derived from DataValue, so it has no setter.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override UInt16 GetValue(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket parent)
    {
      return parent.DataLength;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataValueFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket>
  {
    public NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataValueFieldDescriptor() : base("DataValue", "Data Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // The DataLength descriptor serves as the count field for this list.
      return new ListFieldInfo<byte>(null, null, new NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket_DataLengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket parent)
    {
      return parent.DataValue;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeReceivedPacketFromTcpSocket parent, IList<byte> value)
    {
      parent.DataValue = value;
    }
  }
}
