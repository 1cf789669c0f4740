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
  /// Request leaf that creates a TCP client socket bound to a local IP and port.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeCreateTcpClientSocket : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCreateTcpClientSocket>, IHasByteLength
  {
    /// <summary>
    /// Fields are written directly, so construction raises no PropertyChanged. BindOption starts at
    /// its zero value, and IP starts non-null, which Equals, Pack and CloneSpecific rely on.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTcpClientSocket()
        : base()
    {
      this.bindOption = 0;
      this.iP = new global::Utilities.IpAddress();
      this.port = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.CreateTcpClientSocket;
    }

    /// <summary>
    /// this() runs first, so IP is already non-null and the leaf is set. A null iP then fails the
    /// IP setter with ArgumentNullException.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTcpClientSocket(AcmBindOption bindOption, global::Utilities.IpAddress iP, UInt16 port)
      : this()
    {
      this.BindOption = bindOption;
      this.IP = iP;
      this.Port = port;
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
        // This compares references only, so a distinct IpAddress that is equal in value still
        // replaces the field and raises PropertyChanged. Null gets past this check because the
        // current IP is never null, and is rejected next.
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
        if (value != NetworkManagementLeaf.CreateTcpClientSocket)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateTcpClientSocket");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCreateTcpClientSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // IP is never null here, so calling its Equals needs no guard.
      return base.Equals(other)
        && this.BindOption.Equals(other.BindOption)
        && this.IP.Equals(other.IP)
        && this.Port.Equals(other.Port);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom lets subclasses compare as well. Any other leaf type is unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCreateTcpClientSocket).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeCreateTcpClientSocket)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // One byte, matching the single ReadByte in UnpackClassifiedFields.
      writer.Write((byte)this.BindOption);
      this.IP.Pack(writer);
      writer.Write(this.Port);
    }

    public NetworkManagementRequestLeafAttributeCreateTcpClientSocket CloneSpecific()
    {
      var clone = new NetworkManagementRequestLeafAttributeCreateTcpClientSocket();
      clone.BindOption = this.BindOption;
      // IP gets its own copy because UnpackClassifiedFields overwrites the IpAddress in place, so
      // a shared instance would change both objects.
      clone.IP = this.IP.Clone();
      clone.Port = this.Port;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 1 byte of BindOption, 4 of IP and 2 of Port make 7. Keep this in step with Pack.
      return 1 + 4 + 2;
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
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Each field has its own try, so a failure is handed to the unpacker under that field's
      // name, together with the stream.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // The cast keeps any byte, including values not defined in AcmBindOption.
        this.BindOption = (AcmBindOption)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "BindOption", reader.BaseStream);
      }
      try
      {
        // Fills the existing IpAddress in place without going through the setter, so no IP
        // PropertyChanged is raised. Port below goes through its setter.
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

  internal class _NetworkManagementRequestLeafAttributeCreateTcpClientSocket_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCreateTcpClientSocket>
  {
    public _NetworkManagementRequestLeafAttributeCreateTcpClientSocket_Descriptor() : base("NetworkManagementRequestLeafAttributeCreateTcpClientSocket", "Network Management Request Leaf Attribute Create Tcp Client Socket", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCreateTcpClientSocket_BindOptionFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeCreateTcpClientSocket_IPFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeCreateTcpClientSocket_PortFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTcpClientSocket_BindOptionFieldDescriptor : FieldDescriptor<AcmBindOption, NetworkManagementRequestLeafAttributeCreateTcpClientSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTcpClientSocket_BindOptionFieldDescriptor() : base("BindOption", "Bind Option", "") { }

    public override AcmBindOption GetValue(NetworkManagementRequestLeafAttributeCreateTcpClientSocket parent)
    {
      return parent.BindOption;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTcpClientSocket parent, AcmBindOption value)
    {
      parent.BindOption = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTcpClientSocket_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeCreateTcpClientSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTcpClientSocket_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeCreateTcpClientSocket parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTcpClientSocket parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeCreateTcpClientSocket_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeCreateTcpClientSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateTcpClientSocket_PortFieldDescriptor() : base("Port", "Port", "") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeCreateTcpClientSocket parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTcpClientSocket parent, UInt16 value)
    {
      parent.Port = value;
    }
  }
}
