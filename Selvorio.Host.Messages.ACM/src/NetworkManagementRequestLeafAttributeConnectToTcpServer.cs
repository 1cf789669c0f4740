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
  /// Request leaf that connects a TCP client socket to a server.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeConnectToTcpServer : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeConnectToTcpServer>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeConnectToTcpServer()
        : base()
    {
      this.socketId = 0;
      // IP starts non-null. Equals, Pack, CloneSpecific and unpacking all dereference it without a
      // null check.
      this.iP = new global::Utilities.IpAddress();
      this.port = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.ConnectToTcpServer;
    }

    public NetworkManagementRequestLeafAttributeConnectToTcpServer(byte socketId, global::Utilities.IpAddress iP, UInt16 port)
      : this()
    {
      // The default constructor runs first, so Leaf is already set and IP is non-null. A null iP
      // throws ArgumentNullException and leaves the default IpAddress in place.
      this.SocketId = socketId;
      this.IP = iP;
      this.Port = port;
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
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
        // The reference check comes first, so the same instance returns early. Null never matches
        // the current non-null IP, so it reaches the throw.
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

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.ConnectToTcpServer)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ConnectToTcpServer");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeConnectToTcpServer other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // IP cannot be null here. The constructor sets it and the setter rejects null.
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.IP.Equals(other.IP)
        && this.Port.Equals(other.Port);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeConnectToTcpServer).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeConnectToTcpServer)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // IP packs itself, and GetSpecificByteLength counts it as 4 bytes. The two must stay in
      // step.
      this.IP.Pack(writer);
      writer.Write(this.Port);
    }

    public NetworkManagementRequestLeafAttributeConnectToTcpServer CloneSpecific()
    {
      var clone = new NetworkManagementRequestLeafAttributeConnectToTcpServer();
      clone.SocketId = this.SocketId;
      // IP is cloned because unpacking writes into the existing IpAddress. A shared reference
      // would let unpacking one message change the copy.
      clone.IP = this.IP.Clone();
      clone.Port = this.Port;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 1 byte SocketId + 4 bytes IP + 2 bytes Port = 7. This must match what Pack writes.
      return 1 + 4 + 2;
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
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Each field has its own try block, so a failure is reported under that field's name and
        // the later fields are still attempted.
        this.SocketId = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SocketId", reader.BaseStream);
      }
      try
      {
        // This unpacks into the existing IpAddress and bypasses the IP setter, so no IP
        // PropertyChanged is raised.
        this.IP.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "IP", reader.BaseStream);
      }
      try
      {
        // The byte order of the two Port bytes is set by the reader's endianness, the same as the
        // writer's in Pack.
        this.Port = reader.ReadUInt16();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Port", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeConnectToTcpServer_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeConnectToTcpServer>
  {
    public _NetworkManagementRequestLeafAttributeConnectToTcpServer_Descriptor() : base("NetworkManagementRequestLeafAttributeConnectToTcpServer", "Network Management Request Leaf Attribute Connect To Tcp Server", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeConnectToTcpServer_SocketIdFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeConnectToTcpServer_IPFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeConnectToTcpServer_PortFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeConnectToTcpServer_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeConnectToTcpServer>
  {
    public NetworkManagementRequestLeafAttributeConnectToTcpServer_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeConnectToTcpServer parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeConnectToTcpServer parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeConnectToTcpServer_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeConnectToTcpServer>
  {
    public NetworkManagementRequestLeafAttributeConnectToTcpServer_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeConnectToTcpServer parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeConnectToTcpServer parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeConnectToTcpServer_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeConnectToTcpServer>
  {
    public NetworkManagementRequestLeafAttributeConnectToTcpServer_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeConnectToTcpServer parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeConnectToTcpServer parent, UInt16 value)
    {
      parent.Port = value;
    }
  }
}
