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
  /// Indication of an ARP result: the IP address and the MAC address that answered.
  /// </summary>
  public class NetworkManagementIndicationLeafAttributeArpResultIndication : NetworkManagementIndicationLeafAttribute, IEquatable<NetworkManagementIndicationLeafAttributeArpResultIndication>, IHasByteLength
  {
    public NetworkManagementIndicationLeafAttributeArpResultIndication()
        : base()
    {
      this.iP = new global::Utilities.IpAddress();
      this.mac = new global::Utilities.MacAddress();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.ArpResultIndication;
    }

    /// <summary>
    /// Goes through the property setters, so a null iP or mac throws ArgumentNullException and each
    /// assignment raises PropertyChanged.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeArpResultIndication(global::Utilities.IpAddress iP, global::Utilities.MacAddress mac)
      : this()
    {
      this.IP = iP;
      this.Mac = mac;
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP
    {
      get { return this.iP; }
      set
      {
        // Assigning the instance already held returns before the null check and raises no event.
        // An equal but distinct address still replaces it and raises one.
        if (object.ReferenceEquals(value, this.IP))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.iP = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("IP"));
      }
    }

    private global::Utilities.MacAddress mac;
    public global::Utilities.MacAddress Mac
    {
      get { return this.mac; }
      set
      {
        if (object.ReferenceEquals(value, this.Mac))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.mac = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.ArpResultIndication)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ArpResultIndication");
      }
    }

    /// <summary>
    /// The base part is compared first, then IP and Mac by their own Equals. Two distinct address
    /// objects holding the same value therefore count as equal.
    /// </summary>
    public virtual bool Equals(NetworkManagementIndicationLeafAttributeArpResultIndication other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.IP.Equals(other.IP)
        && this.Mac.Equals(other.Mac);
    }

    public override bool Equals(NetworkManagementIndicationLeafAttribute other)
    {
      // IsAssignableFrom also admits subclasses of this type, and they are compared only on the
      // fields declared here and in the base.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementIndicationLeafAttributeArpResultIndication).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementIndicationLeafAttributeArpResultIndication)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      this.IP.Pack(writer);
      this.Mac.Pack(writer);
    }

    /// <summary>
    /// IP and Mac are cloned so the copy shares no address object with this instance. Leaf comes
    /// from the parameterless constructor.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeArpResultIndication CloneSpecific()
    {
      var clone = new NetworkManagementIndicationLeafAttributeArpResultIndication();
      clone.IP = this.IP.Clone();
      clone.Mac = this.Mac.Clone();
      return clone;
    }

    /// <summary>
    /// 4 bytes for IP and 6 for Mac, 10 in all after the base part. This relies on IpAddress.Pack
    /// and MacAddress.Pack writing exactly those widths.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      return 4 + 6;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    /// <summary>
    /// Base lines come first, then the fields in wire order.
    /// </summary>
    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("IP", IP, builder, indent);
      PrintableBase.PrintField("Mac", Mac, builder, indent);
    }

    /// <summary>
    /// Each field is read in its own try, so a failure is recorded under the field name and reading
    /// goes on to the next field. Errors come back in the result rather than being thrown.
    /// </summary>
    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Unpacks into the existing address object, so anyone holding the reference sees the new
        // value, and no PropertyChanged is raised for IP or Mac.
        this.IP.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "IP", reader.BaseStream);
      }
      try
      {
        this.Mac.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Mac", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementIndicationLeafAttributeArpResultIndication_Descriptor : StructureDescriptor<NetworkManagementIndicationLeafAttributeArpResultIndication>
  {
    public _NetworkManagementIndicationLeafAttributeArpResultIndication_Descriptor() : base("NetworkManagementIndicationLeafAttributeArpResultIndication", "Network Management Indication Leaf Attribute Arp Result Indication", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementIndicationLeafAttributeArpResultIndication_IPFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeArpResultIndication_MacFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementIndicationLeafAttributeArpResultIndication_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementIndicationLeafAttributeArpResultIndication>
  {
    public NetworkManagementIndicationLeafAttributeArpResultIndication_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementIndicationLeafAttributeArpResultIndication parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeArpResultIndication parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeArpResultIndication_MacFieldDescriptor : FieldDescriptor<global::Utilities.MacAddress, NetworkManagementIndicationLeafAttributeArpResultIndication>
  {
    public NetworkManagementIndicationLeafAttributeArpResultIndication_MacFieldDescriptor() : base("Mac", "Mac", "") { }

    public override global::Utilities.MacAddress GetValue(NetworkManagementIndicationLeafAttributeArpResultIndication parent)
    {
      return parent.Mac;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeArpResultIndication parent, global::Utilities.MacAddress value)
    {
      parent.Mac = value;
    }
  }
}
