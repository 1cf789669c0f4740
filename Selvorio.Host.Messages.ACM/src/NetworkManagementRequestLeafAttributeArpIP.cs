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
  /// Request leaf that asks the device for the MAC address of an IP address.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeArpIP : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeArpIP>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeArpIP()
        : base()
    {
      // IP starts as a fresh instance, so it is never null. The setter rejects null from then on.
      this.iP = new global::Utilities.IpAddress();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.ArpIP;
    }

    public NetworkManagementRequestLeafAttributeArpIP(global::Utilities.IpAddress iP)
      : this()
    {
      // This goes through the setter, so passing null throws ArgumentNullException.
      this.IP = iP;
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP
    {
      get { return this.iP; }
      set
      {
        // Only the same reference short-circuits. An equal but distinct instance is still stored
        // and raises the change event.
        if (object.ReferenceEquals(value, this.IP))
          return;
        // This only fires on a different reference, so a null IP is always rejected.
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.iP = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("IP"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.ArpIP)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ArpIP");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeArpIP other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // base.Equals compares the leaf, which is always ArpIP here, so in practice only IP decides
      // equality.
      return base.Equals(other)
        && this.IP.Equals(other.IP);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // Instances of types derived from ArpIP are also accepted.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeArpIP).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeArpIP)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      this.IP.Pack(writer);
    }

    public NetworkManagementRequestLeafAttributeArpIP CloneSpecific()
    {
      var clone = new NetworkManagementRequestLeafAttributeArpIP();
      // The leaf is not copied because the constructor already fixed it to ArpIP.
      clone.IP = this.IP.Clone();
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // This must equal the number of bytes IP.Pack writes. The full message is then 1 + 4 = 5
      // bytes.
      return 4;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // This reads into the existing IpAddress instance without using the IP setter, so no "IP"
        // change event is raised.
        this.IP.Unpack(reader);
      }
      catch (Exception ex)
      {
        // Failures are recorded under "IP" and returned in the result, not thrown.
        unpacker.HandleException(ex, "IP", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeArpIP_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeArpIP>
  {
    public _NetworkManagementRequestLeafAttributeArpIP_Descriptor() : base("NetworkManagementRequestLeafAttributeArpIP", "Network Management Request Leaf Attribute Arp IP", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeArpIP_IPFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeArpIP_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeArpIP>
  {
    public NetworkManagementRequestLeafAttributeArpIP_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeArpIP parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeArpIP parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }
}
