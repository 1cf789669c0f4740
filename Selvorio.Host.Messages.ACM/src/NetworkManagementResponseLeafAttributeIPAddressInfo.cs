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
  /// Response to IPAddressInfo: the IP configuration of the interface.
  /// </summary>
  public class NetworkManagementResponseLeafAttributeIPAddressInfo : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeIPAddressInfo>, IHasByteLength
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo()
        : base()
    {
      // Fields are set directly, so construction raises no PropertyChanged events. Each address
      // gets its own instance, so the four fields never start out sharing one object.
      this.returnCode = 0;
      this.dhcpStatus = 0;
      this.iP = new global::Utilities.IpAddress();
      this.subnetMask = new global::Utilities.IpAddress();
      this.gateway = new global::Utilities.IpAddress();
      this.dns = new global::Utilities.IpAddress();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.IPAddressInfo;
    }

    public NetworkManagementResponseLeafAttributeIPAddressInfo(AcmReturnCode returnCode, AcmDhcpStatus dhcpStatus, global::Utilities.IpAddress iP, global::Utilities.IpAddress subnetMask, global::Utilities.IpAddress gateway, global::Utilities.IpAddress dns)
      : this()
    {
      this.ReturnCode = returnCode;
      this.DhcpStatus = dhcpStatus;
      // The given addresses are kept by reference through the setters. A null address throws
      // ArgumentNullException.
      this.IP = iP;
      this.SubnetMask = subnetMask;
      this.Gateway = gateway;
      this.Dns = dns;
    }

    private AcmReturnCode returnCode;
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        // An unchanged value returns early, so PropertyChanged fires only on a real change.
        if (value == this.ReturnCode)
          return;
        this.returnCode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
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
        // Only reference identity is checked, so a different object holding the same address still
        // replaces the field and raises PropertyChanged. Null throws, so IP is never null.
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
        if (value != NetworkManagementLeaf.IPAddressInfo)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from IPAddressInfo");
      }
    }

    public virtual bool Equals(NetworkManagementResponseLeafAttributeIPAddressInfo other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Addresses are compared with IpAddress.Equals. None of them can be null, because the
      // setters reject null.
      return base.Equals(other)
        && this.ReturnCode.Equals(other.ReturnCode)
        && this.DhcpStatus.Equals(other.DhcpStatus)
        && this.IP.Equals(other.IP)
        && this.SubnetMask.Equals(other.SubnetMask)
        && this.Gateway.Equals(other.Gateway)
        && this.Dns.Equals(other.Dns);
    }

    public override bool Equals(NetworkManagementResponseLeafAttribute other)
    {
      // Subclasses pass the type check. A response of any other leaf type is unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeIPAddressInfo).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementResponseLeafAttributeIPAddressInfo)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write((byte)this.ReturnCode);
      writer.Write((byte)this.DhcpStatus);
      // Each address writes its own bytes. GetSpecificByteLength counts 4 bytes per address, so
      // the two must agree.
      this.IP.Pack(writer);
      this.SubnetMask.Pack(writer);
      this.Gateway.Pack(writer);
      this.Dns.Pack(writer);
    }

    public NetworkManagementResponseLeafAttributeIPAddressInfo CloneSpecific()
    {
      // The default constructor already sets Leaf to IPAddressInfo, so Leaf is not copied here.
      var clone = new NetworkManagementResponseLeafAttributeIPAddressInfo();
      clone.ReturnCode = this.ReturnCode;
      clone.DhcpStatus = this.DhcpStatus;
      // Each address goes through Clone rather than handing this instance's reference to the copy.
      clone.IP = this.IP.Clone();
      clone.SubnetMask = this.SubnetMask.Clone();
      clone.Gateway = this.Gateway.Clone();
      clone.Dns = this.Dns.Clone();
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for the return code and one for the DHCP status, plus 4 addresses of 4 bytes
      // each, gives 18 whatever the content.
      return 1 + 1 + 4 + 4 + 4 + 4;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
      PrintableBase.PrintField("Dhcp Status", DhcpStatus, builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
      PrintableBase.PrintField("Subnet Mask", SubnetMask, builder, indent);
      PrintableBase.PrintField("Gateway", Gateway, builder, indent);
      PrintableBase.PrintField("Dns", Dns, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // Each field has its own try, so a failure is recorded under that field's name. Reading then
      // goes on with the next field from wherever the reader stopped.
      try
      {
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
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
        // Unpack is called on the IpAddress already held, and IP is not reassigned. An address
        // object passed to the constructor or a setter therefore changes with each unpack, and so
        // does any other holder of that object.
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
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementResponseLeafAttributeIPAddressInfo_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public _NetworkManagementResponseLeafAttributeIPAddressInfo_Descriptor() : base("NetworkManagementResponseLeafAttributeIPAddressInfo", "Network Management Response Leaf Attribute IPAddress Info", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementResponseLeafAttributeIPAddressInfo_ReturnCodeFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeIPAddressInfo_DhcpStatusFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeIPAddressInfo_IPFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeIPAddressInfo_SubnetMaskFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeIPAddressInfo_GatewayFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeIPAddressInfo_DnsFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPAddressInfo_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

    public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPAddressInfo_DhcpStatusFieldDescriptor : FieldDescriptor<AcmDhcpStatus, NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo_DhcpStatusFieldDescriptor() : base("DhcpStatus", "Dhcp Status", "") { }

    public override AcmDhcpStatus GetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent)
    {
      return parent.DhcpStatus;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent, AcmDhcpStatus value)
    {
      parent.DhcpStatus = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPAddressInfo_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPAddressInfo_SubnetMaskFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo_SubnetMaskFieldDescriptor() : base("SubnetMask", "Subnet Mask", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent)
    {
      return parent.SubnetMask;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent, global::Utilities.IpAddress value)
    {
      parent.SubnetMask = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPAddressInfo_GatewayFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo_GatewayFieldDescriptor() : base("Gateway", "Gateway", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent)
    {
      return parent.Gateway;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent, global::Utilities.IpAddress value)
    {
      parent.Gateway = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPAddressInfo_DnsFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementResponseLeafAttributeIPAddressInfo>
  {
    public NetworkManagementResponseLeafAttributeIPAddressInfo_DnsFieldDescriptor() : base("Dns", "Dns", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent)
    {
      return parent.Dns;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPAddressInfo parent, global::Utilities.IpAddress value)
    {
      parent.Dns = value;
    }
  }
}
