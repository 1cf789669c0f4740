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
  /// Indication that a TCP server socket accepted a client: the new socket and the client address.
  /// </summary>
  public class NetworkManagementIndicationLeafAttributeAcceptTcpClient : NetworkManagementIndicationLeafAttribute, IEquatable<NetworkManagementIndicationLeafAttributeAcceptTcpClient>, IHasByteLength
  {
    /// <summary>
    /// Numeric fields start at zero and IP at a new address object, so IP is non-null from
    /// construction on.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeAcceptTcpClient()
        : base()
    {
      this.socketId = 0;
      this.clientSocketId = 0;
      this.iP = new global::Utilities.IpAddress();
      this.port = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.AcceptTcpClient;
    }

    /// <summary>
    /// A null iP throws ArgumentNullException from the IP setter.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeAcceptTcpClient(byte socketId, byte clientSocketId, global::Utilities.IpAddress iP, UInt16 port)
      : this()
    {
      this.SocketId = socketId;
      this.ClientSocketId = clientSocketId;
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

    private byte clientSocketId;
    public byte ClientSocketId
    {
      get { return this.clientSocketId; }
      set
      {
        if (value == this.ClientSocketId)
          return;
        this.clientSocketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ClientSocketId"));
      }
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP
    {
      get { return this.iP; }
      set
      {
        // Only reference identity skips the update. An equal but separate IpAddress is stored and
        // raises PropertyChanged.
        if (object.ReferenceEquals(value, this.IP))
          return;
        // This keeps IP non-null. Pack, Equals, CloneSpecific and UnpackClassifiedFields all call
        // into IP without a null check.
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
        if (value != NetworkManagementLeaf.AcceptTcpClient)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from AcceptTcpClient");
      }
    }

    /// <summary>
    /// Null is never equal. The leaf is compared by base.Equals, then every body field must match,
    /// with IP compared through IpAddress.Equals.
    /// </summary>
    public virtual bool Equals(NetworkManagementIndicationLeafAttributeAcceptTcpClient other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.ClientSocketId.Equals(other.ClientSocketId)
        && this.IP.Equals(other.IP)
        && this.Port.Equals(other.Port);
    }

    /// <summary>
    /// This type or a derived one is compared field by field. Null or any other indication type
    /// gives false.
    /// </summary>
    public override bool Equals(NetworkManagementIndicationLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementIndicationLeafAttributeAcceptTcpClient).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementIndicationLeafAttributeAcceptTcpClient)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      writer.Write(this.ClientSocketId);
      // IP writes its own bytes, and GetSpecificByteLength counts them as 4.
      this.IP.Pack(writer);
      // Two bytes. If the writer follows the little-endian order the base declares, port 8080
      // (0x1F90) goes out as 0x90 then 0x1F.
      writer.Write(this.Port);
    }

    public NetworkManagementIndicationLeafAttributeAcceptTcpClient CloneSpecific()
    {
      var clone = new NetworkManagementIndicationLeafAttributeAcceptTcpClient();
      clone.SocketId = this.SocketId;
      clone.ClientSocketId = this.ClientSocketId;
      // The copy gets IP from IpAddress.Clone instead of this instance's reference.
      clone.IP = this.IP.Clone();
      clone.Port = this.Port;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // SocketId 1 + ClientSocketId 1 + IP 4 + Port 2 = 8. With the leaf byte, GetByteLength gives
      // 9.
      return 1 + 1 + 4 + 2;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    /// <summary>
    /// Fields print after the leaf, in wire order.
    /// </summary>
    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Socket Id", SocketId, builder, indent);
      PrintableBase.PrintField("Client Socket Id", ClientSocketId, builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
      PrintableBase.PrintField("Port", Port, builder, indent);
    }

    /// <summary>
    /// Reads in the order Pack writes. Each field has its own try, so a failure is recorded under
    /// that field's name and the following fields are still attempted.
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
        this.ClientSocketId = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "ClientSocketId", reader.BaseStream);
      }
      try
      {
        // Unpacks into the existing IpAddress in place. This bypasses the IP setter, so no
        // PropertyChanged for IP is raised.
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
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementIndicationLeafAttributeAcceptTcpClient_Descriptor : StructureDescriptor<NetworkManagementIndicationLeafAttributeAcceptTcpClient>
  {
    public _NetworkManagementIndicationLeafAttributeAcceptTcpClient_Descriptor() : base("NetworkManagementIndicationLeafAttributeAcceptTcpClient", "Network Management Indication Leaf Attribute Accept Tcp Client", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementIndicationLeafAttributeAcceptTcpClient_SocketIdFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeAcceptTcpClient_ClientSocketIdFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeAcceptTcpClient_IPFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeAcceptTcpClient_PortFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementIndicationLeafAttributeAcceptTcpClient_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementIndicationLeafAttributeAcceptTcpClient>
  {
    public NetworkManagementIndicationLeafAttributeAcceptTcpClient_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeAcceptTcpClient_ClientSocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementIndicationLeafAttributeAcceptTcpClient>
  {
    public NetworkManagementIndicationLeafAttributeAcceptTcpClient_ClientSocketIdFieldDescriptor() : base("ClientSocketId", "Client Socket Id", "") { }

    public override byte GetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent)
    {
      return parent.ClientSocketId;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent, byte value)
    {
      parent.ClientSocketId = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeAcceptTcpClient_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementIndicationLeafAttributeAcceptTcpClient>
  {
    public NetworkManagementIndicationLeafAttributeAcceptTcpClient_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent)
    {
      return parent.IP;
    }

    /// <summary>
    /// A null value throws ArgumentNullException from the property.
    /// </summary>
    public override void SetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeAcceptTcpClient_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementIndicationLeafAttributeAcceptTcpClient>
  {
    public NetworkManagementIndicationLeafAttributeAcceptTcpClient_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeAcceptTcpClient parent, UInt16 value)
    {
      parent.Port = value;
    }
  }
}
