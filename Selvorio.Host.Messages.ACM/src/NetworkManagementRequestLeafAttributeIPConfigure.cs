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
  /// Request leaf that sets the IP configuration of an interface: DHCP on, or a static IP, subnet
  /// mask, gateway and DNS server (ignored while DHCP is on).
  /// </summary>
  public class NetworkManagementRequestLeafAttributeIPConfigure : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeIPConfigure>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeIPConfigure()
        : base()
    {
      // These defaults give a packable instance: zero for both enums and fresh address objects.
      // Every later write goes through a setter that rejects null, so the address fields are never
      // null.
      this.@interface = 0;
      this.dhcpStatus = 0;
      this.iP = new global::Utilities.IpAddress();
      this.subnetMask = new global::Utilities.IpAddress();
      this.gateway = new global::Utilities.IpAddress();
      this.dns = new global::Utilities.IpAddress();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.IPConfigure;
    }

    public NetworkManagementRequestLeafAttributeIPConfigure(AcmWifiInterface @interface, AcmDhcpStatus dhcpStatus, global::Utilities.IpAddress iP, global::Utilities.IpAddress subnetMask, global::Utilities.IpAddress gateway, global::Utilities.IpAddress dns)
      : this()
    {
      // Each value goes through its setter, so a value that differs from the default raises
      // PropertyChanged. A null address throws ArgumentNullException, and the values assigned
      // before it stay set.
      this.Interface = @interface;
      this.DhcpStatus = dhcpStatus;
      this.IP = iP;
      this.SubnetMask = subnetMask;
      this.Gateway = gateway;
      this.Dns = dns;
    }

    private AcmWifiInterface @interface;
    public AcmWifiInterface Interface
    {
      get { return this.@interface; }
      set
      {
        if (value == this.Interface)
          return;
        this.@interface = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Interface"));
      }
    }

    private AcmDhcpStatus dhcpStatus;
    public AcmDhcpStatus DhcpStatus
    {
      get { return this.dhcpStatus; }
      set
      {
        if (value == this.DhcpStatus)
          return;
        this.dhcpStatus = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DhcpStatus"));
      }
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP
    {
      get { return this.iP; }
      set
      {
        // This is a reference comparison. A different IpAddress object holding the same address
        // still replaces the field and raises PropertyChanged.
        if (object.ReferenceEquals(value, this.IP))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.iP = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("IP"));
      }
    }

    private global::Utilities.IpAddress subnetMask;
    public global::Utilities.IpAddress SubnetMask
    {
      get { return this.subnetMask; }
      set
      {
        if (object.ReferenceEquals(value, this.SubnetMask))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.subnetMask = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SubnetMask"));
      }
    }

    private global::Utilities.IpAddress gateway;
    public global::Utilities.IpAddress Gateway
    {
      get { return this.gateway; }
      set
      {
        if (object.ReferenceEquals(value, this.Gateway))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.gateway = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Gateway"));
      }
    }

    private global::Utilities.IpAddress dns;
    public global::Utilities.IpAddress Dns
    {
      get { return this.dns; }
      set
      {
        if (object.ReferenceEquals(value, this.Dns))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.dns = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Dns"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.IPConfigure)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from IPConfigure");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeIPConfigure other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // The base fields are compared first. Only the fields declared here and in the base take
      // part, even when other is a derived instance.
      return base.Equals(other)
        && this.Interface.Equals(other.Interface)
        && this.DhcpStatus.Equals(other.DhcpStatus)
        && this.IP.Equals(other.IP)
        && this.SubnetMask.Equals(other.SubnetMask)
        && this.Gateway.Equals(other.Gateway)
        && this.Dns.Equals(other.Dns);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom lets a subclass instance through, and it is compared on this type's
      // fields. Null or any other leaf type is unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeIPConfigure).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeIPConfigure)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // Each enum goes out as a single byte, and the cast keeps only the low 8 bits of its
      // underlying value.
      writer.Write((byte)this.Interface);
      writer.Write((byte)this.DhcpStatus);
      // Each address packs itself, and GetSpecificByteLength counts 4 bytes for each one.
      this.IP.Pack(writer);
      this.SubnetMask.Pack(writer);
      this.Gateway.Pack(writer);
      this.Dns.Pack(writer);
    }

    public NetworkManagementRequestLeafAttributeIPConfigure CloneSpecific()
    {
      // The clone is built from the default constructor, so it carries the IPConfigure classifier.
      // The addresses go through IpAddress.Clone instead of being assigned by reference.
      var clone = new NetworkManagementRequestLeafAttributeIPConfigure();
      clone.Interface = this.Interface;
      clone.DhcpStatus = this.DhcpStatus;
      clone.IP = this.IP.Clone();
      clone.SubnetMask = this.SubnetMask.Clone();
      clone.Gateway = this.Gateway.Clone();
      clone.Dns = this.Dns.Clone();
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // Interface and DhcpStatus take one byte each, followed by four 4-byte addresses: 1 + 1 + 16
      // = 18 bytes.
      return 1 + 1 + 4 + 4 + 4 + 4;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Interface", Interface, builder, indent);
      PrintableBase.PrintField("Dhcp Status", DhcpStatus, builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
      PrintableBase.PrintField("Subnet Mask", SubnetMask, builder, indent);
      PrintableBase.PrintField("Gateway", Gateway, builder, indent);
      PrintableBase.PrintField("Dns", Dns, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // The cast accepts any byte, including values with no named enum member.
        this.Interface = (AcmWifiInterface)reader.ReadByte();
      }
      catch (Exception ex)
      {
        // Each field has its own try. A failed read is handed to the unpacker with the field name,
        // and unless HandleException throws, the later fields are still read from the same stream.
        unpacker.HandleException(ex, "Interface", reader.BaseStream);
      }
      try
      {
        this.DhcpStatus = (AcmDhcpStatus)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DhcpStatus", reader.BaseStream);
      }
      try
      {
        // This fills the existing IpAddress in place without going through the setter, so no
        // PropertyChanged is raised for any address field.
        this.IP.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "IP", reader.BaseStream);
      }
      try
      {
        this.SubnetMask.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SubnetMask", reader.BaseStream);
      }
      try
      {
        this.Gateway.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Gateway", reader.BaseStream);
      }
      try
      {
        this.Dns.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Dns", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      // Returns the typed clone as object to meet the base contract.
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeIPConfigure_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public _NetworkManagementRequestLeafAttributeIPConfigure_Descriptor() : base("NetworkManagementRequestLeafAttributeIPConfigure", "Network Management Request Leaf Attribute IPConfigure", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeIPConfigure_InterfaceFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeIPConfigure_DhcpStatusFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeIPConfigure_IPFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeIPConfigure_SubnetMaskFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeIPConfigure_GatewayFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeIPConfigure_DnsFieldDescriptor()
      };
    }
  }

  /// <summary>
  /// Each field descriptor reads and writes through the public property, so that property's change
  /// check and null rejection still apply.
  /// </summary>
  internal class NetworkManagementRequestLeafAttributeIPConfigure_InterfaceFieldDescriptor : FieldDescriptor<AcmWifiInterface, NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public NetworkManagementRequestLeafAttributeIPConfigure_InterfaceFieldDescriptor() : base("Interface", "Interface", "") { }

    public override AcmWifiInterface GetValue(NetworkManagementRequestLeafAttributeIPConfigure parent)
    {
      return parent.Interface;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPConfigure parent, AcmWifiInterface value)
    {
      parent.Interface = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeIPConfigure_DhcpStatusFieldDescriptor : FieldDescriptor<AcmDhcpStatus, NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public NetworkManagementRequestLeafAttributeIPConfigure_DhcpStatusFieldDescriptor() : base("DhcpStatus", "Dhcp Status", "") { }

    public override AcmDhcpStatus GetValue(NetworkManagementRequestLeafAttributeIPConfigure parent)
    {
      return parent.DhcpStatus;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPConfigure parent, AcmDhcpStatus value)
    {
      parent.DhcpStatus = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeIPConfigure_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public NetworkManagementRequestLeafAttributeIPConfigure_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeIPConfigure parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPConfigure parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeIPConfigure_SubnetMaskFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public NetworkManagementRequestLeafAttributeIPConfigure_SubnetMaskFieldDescriptor() : base("SubnetMask", "Subnet Mask", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeIPConfigure parent)
    {
      return parent.SubnetMask;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPConfigure parent, global::Utilities.IpAddress value)
    {
      parent.SubnetMask = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeIPConfigure_GatewayFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public NetworkManagementRequestLeafAttributeIPConfigure_GatewayFieldDescriptor() : base("Gateway", "Gateway", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeIPConfigure parent)
    {
      return parent.Gateway;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPConfigure parent, global::Utilities.IpAddress value)
    {
      parent.Gateway = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeIPConfigure_DnsFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeIPConfigure>
  {
    public NetworkManagementRequestLeafAttributeIPConfigure_DnsFieldDescriptor() : base("Dns", "Dns", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeIPConfigure parent)
    {
      return parent.Dns;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPConfigure parent, global::Utilities.IpAddress value)
    {
      parent.Dns = value;
    }
  }
}
