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
  /// Request leaf that creates a TCP client SSL socket bound to a local IP and port.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket()
        : base()
    {
      // This is the zero value of AcmBindOption, and Pack writes it as one zero byte.
      this.bindOption = 0;
      this.iP = new global::Utilities.IpAddress();
      this.port = 0;
      this.socketType = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.CreateTCPClientSSLSocket;
    }

    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket(AcmBindOption bindOption, global::Utilities.IpAddress iP, UInt16 port, byte socketType)
      : this()
    {
      // The default constructor runs first, so Leaf is set and IP is non-null. A null iP throws
      // ArgumentNullException.
      this.BindOption = bindOption;
      this.IP = iP;
      this.Port = port;
      this.SocketType = socketType;
    }

    private AcmBindOption bindOption;
    public AcmBindOption BindOption
    {
      get { return this.bindOption; }
      set
      {
        if (value == this.BindOption)
          return;
        this.bindOption = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("BindOption"));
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

    private byte socketType;
    public byte SocketType
    {
      get { return this.socketType; }
      set
      {
        if (value == this.SocketType)
          return;
        this.socketType = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketType"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.CreateTCPClientSSLSocket)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateTCPClientSSLSocket");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // IP cannot be null here. The constructor sets it and the setter rejects null.
      return base.Equals(other)
        && this.BindOption.Equals(other.BindOption)
        && this.IP.Equals(other.IP)
        && this.Port.Equals(other.Port)
        && this.SocketType.Equals(other.SocketType);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // Subclass instances also pass the type test. A different leaf kind, or null, compares
      // unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // The cast puts only the low byte of the enum value on the wire. BindOption must fit in one
      // byte to survive a round trip.
      writer.Write((byte)this.BindOption);
      this.IP.Pack(writer);
      writer.Write(this.Port);
      writer.Write(this.SocketType);
    }

    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket CloneSpecific()
    {
      var clone = new NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket();
      clone.BindOption = this.BindOption;
      // IP is cloned because unpacking writes into the existing IpAddress. A shared reference
      // would let unpacking one message change the copy.
      clone.IP = this.IP.Clone();
      clone.Port = this.Port;
      clone.SocketType = this.SocketType;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 1 byte BindOption + 4 bytes IP + 2 bytes Port + 1 byte SocketType = 8. This must match
      // what Pack writes.
      return 1 + 4 + 2 + 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Bind Option", BindOption, builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
      PrintableBase.PrintField("Port", Port, builder, indent);
      PrintableBase.PrintField("Socket Type", SocketType, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // Each field has its own try block, so a failure is reported under that field's name and the
      // later fields are still attempted.
      try
      {
        // Any byte is cast to AcmBindOption, including values the enum does not name. Nothing
        // rejects them here.
        this.BindOption = (AcmBindOption)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "BindOption", reader.BaseStream);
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
        this.Port = reader.ReadUInt16();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Port", reader.BaseStream);
      }
      try
      {
        // SocketType is stored as read. In this type neither the property nor its descriptor sets
        // a range.
        this.SocketType = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SocketType", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket>
  {
    public _NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_Descriptor() : base("NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket", "Network Management Request Leaf Attribute Create TCPClient SSLSocket", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_BindOptionFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_IPFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_PortFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_SocketTypeFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_BindOptionFieldDescriptor : FieldDescriptor<AcmBindOption, NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_BindOptionFieldDescriptor() : base("BindOption", "Bind Option", "") { }

    public override AcmBindOption GetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent)
    {
      return parent.BindOption;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent, AcmBindOption value)
    {
      parent.BindOption = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent, UInt16 value)
    {
      parent.Port = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_SocketTypeFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket_SocketTypeFieldDescriptor() : base("SocketType", "Socket Type", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent)
    {
      return parent.SocketType;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPClientSSLSocket parent, byte value)
    {
      parent.SocketType = value;
    }
  }
}
