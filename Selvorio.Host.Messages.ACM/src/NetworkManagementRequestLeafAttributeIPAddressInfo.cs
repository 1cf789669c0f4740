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
  /// Request leaf that asks for the IP configuration of an interface.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeIPAddressInfo : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeIPAddressInfo>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeIPAddressInfo()
        : base()
    {
      // The field is set directly, not through the property, so construction raises no
      // PropertyChanged. Interface starts as the enum value 0.
      this.@interface = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.IPAddressInfo;
    }

    public NetworkManagementRequestLeafAttributeIPAddressInfo(AcmWifiInterface @interface)
      : this()
    {
      // This goes through the setter after this(), so an interface equal to the 0 default raises
      // no PropertyChanged.
      this.Interface = @interface;
    }

    private AcmWifiInterface @interface;
    public AcmWifiInterface Interface
    {
      get { return this.@interface; }
      set
      {
        // The early return makes PropertyChanged fire only on an actual change.
        if (value == this.Interface)
          return;
        this.@interface = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Interface"));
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

    public virtual bool Equals(NetworkManagementRequestLeafAttributeIPAddressInfo other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Requests that differ only in Interface are not equal.
      return base.Equals(other)
        && this.Interface.Equals(other.Interface);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // Subclasses pass the type test, and null or any other leaf type gives false.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeIPAddressInfo).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeIPAddressInfo)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // The cast keeps only the low 8 bits of the enum value. Interface values must fit in one
      // byte to round-trip.
      writer.Write((byte)this.Interface);
    }

    public NetworkManagementRequestLeafAttributeIPAddressInfo CloneSpecific()
    {
      // Leaf is not copied because the constructor already sets the only value the setter allows.
      var clone = new NetworkManagementRequestLeafAttributeIPAddressInfo();
      clone.Interface = this.Interface;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for Interface. This must stay equal to what Pack writes.
      return 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Interface", Interface, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Any byte from 0 to 255 is accepted by the cast, even one that names no AcmWifiInterface
        // member. If the read fails, the error goes to the unpacker and Interface keeps its
        // previous value.
        this.Interface = (AcmWifiInterface)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Interface", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeIPAddressInfo_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeIPAddressInfo>
  {
    public _NetworkManagementRequestLeafAttributeIPAddressInfo_Descriptor() : base("NetworkManagementRequestLeafAttributeIPAddressInfo", "Network Management Request Leaf Attribute IPAddress Info", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeIPAddressInfo_InterfaceFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeIPAddressInfo_InterfaceFieldDescriptor : FieldDescriptor<AcmWifiInterface, NetworkManagementRequestLeafAttributeIPAddressInfo>
  {
    public NetworkManagementRequestLeafAttributeIPAddressInfo_InterfaceFieldDescriptor() : base("Interface", "Interface", "") { }

    public override AcmWifiInterface GetValue(NetworkManagementRequestLeafAttributeIPAddressInfo parent)
    {
      return parent.Interface;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeIPAddressInfo parent, AcmWifiInterface value)
    {
      parent.Interface = value;
    }
  }
}
