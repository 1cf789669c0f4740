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
  /// Request leaf that asks the device to ping an IP address.
  /// </summary>
  public class NetworkManagementRequestLeafAttributePingIP : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributePingIP>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributePingIP()
        : base()
    {
      // This fresh address keeps IP non-null from the start, and the setter rejects null
      // afterwards.
      this.iP = new global::Utilities.IpAddress();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.PingIP;
    }

    public NetworkManagementRequestLeafAttributePingIP(global::Utilities.IpAddress iP)
      : this()
    {
      // The value goes through the setter, so a null address throws ArgumentNullException.
      this.IP = iP;
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP
    {
      get { return this.iP; }
      set
      {
        // This is a reference comparison. A distinct IpAddress holding the same address still
        // replaces the field and raises PropertyChanged.
        if (object.ReferenceEquals(value, this.IP))
          return;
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
        if (value != NetworkManagementLeaf.PingIP)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from PingIP");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributePingIP other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.IP.Equals(other.IP);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // A subclass instance is compared on this type's fields. Null and other leaf types are
      // unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributePingIP).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributePingIP)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      this.IP.Pack(writer);
    }

    public NetworkManagementRequestLeafAttributePingIP CloneSpecific()
    {
      var clone = new NetworkManagementRequestLeafAttributePingIP();
      // Uses IpAddress.Clone instead of sharing the original's reference.
      clone.IP = this.IP.Clone();
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // This is one address of 4 bytes, and it must stay equal to what IP.Pack writes.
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
        // This fills the existing address object in place, so no PropertyChanged is raised. A
        // failure is handed to the unpacker with the field name.
        this.IP.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "IP", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributePingIP_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributePingIP>
  {
    public _NetworkManagementRequestLeafAttributePingIP_Descriptor() : base("NetworkManagementRequestLeafAttributePingIP", "Network Management Request Leaf Attribute Ping IP", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributePingIP_IPFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributePingIP_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributePingIP>
  {
    public NetworkManagementRequestLeafAttributePingIP_IPFieldDescriptor() : base("IP", "IP", "") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributePingIP parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributePingIP parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }
  }
}
