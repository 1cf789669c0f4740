/*
 * Holds the bind option, IP address and 16-bit port of a CreateUdpSocket network-management
 * request leaf and converts them to and from binary form. Pack writes the inherited part, then
 * BindOption as a byte, IP and Port. UnpackClassifiedFields reads the three back in the same
 * order, so those methods and the 7 in GetSpecificByteLength must be kept in agreement. Properties
 * notify only on real changes, and IP alone refuses null. The descriptor classes present the
 * fields to framework code in wire order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
  public class NetworkManagementRequestLeafAttributeCreateUdpSocket : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCreateUdpSocket>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeCreateUdpSocket()
        : base()
    {
      // Fields are set without the setters, so a fresh instance raises no PropertyChanged;
      // BindOption defaults to AcmBindOption.Default.
      this.bindOption = global::Selvorio.Host.Messages.ACM.AcmBindOption.Default;

      this.iP = new global::Utilities.IpAddress();

      this.port = 0;

      // Only this base-setter call stores the classifier, since the overriding Leaf setter just
      // validates.
      base.Leaf = global::Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateUdpSocket;
    }

    /// <summary>
    /// The default constructor runs first, then the setters apply the arguments, throwing
    /// ArgumentNullException for a null iP.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateUdpSocket(global::Selvorio.Host.Messages.ACM.AcmBindOption bindOption, global::Utilities.IpAddress iP, UInt16 port)
      : this()
      {
      this.BindOption = bindOption;
      this.IP = iP;
      this.Port = port;
    }

    private global::Selvorio.Host.Messages.ACM.AcmBindOption bindOption;
    public global::Selvorio.Host.Messages.ACM.AcmBindOption BindOption { get { return this.bindOption; }

      set
      {
        if (Object.Equals(value, this.BindOption))
           return;
        this.bindOption = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("BindOption"));
      }
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP { get { return this.iP; }

      set
      {
        if (Object.Equals(value, this.IP))
           return;

        // A null value fails the equality check as unequal and throws here. This keeps IP non-null
        // for Pack, Clone and Equals, which all dereference it.
        if (object.ReferenceEquals(value, null))
           throw new System.ArgumentNullException();

        this.iP = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("IP"));
      }
    }

    private UInt16 port;
    public UInt16 Port { get { return this.port; }

      set
      {
        if (Object.Equals(value, this.Port))
           return;
        this.port = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
      }
    }

    public override global::Selvorio.Host.Messages.ACM.NetworkManagementLeaf Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
      // Anything other than CreateUdpSocket throws; assigning CreateUdpSocket does nothing because
      // it is already stored.
      if(value != NetworkManagementLeaf.CreateUdpSocket)
        {
          throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateUdpSocket");
        }
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCreateUdpSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Compares the inherited part first, then BindOption, IP and Port, returning false at the
      // first difference.
      return base.Equals(other ) && this.BindOption.Equals(other.BindOption) && this.IP.Equals(other.IP) && this.Port.Equals(other.Port);
    }

    public override bool Equals( NetworkManagementRequestLeafAttribute other )
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCreateUdpSocket).IsAssignableFrom(other.GetType()))
      {
        return this.Equals((NetworkManagementRequestLeafAttributeCreateUdpSocket)other);
      }
      else{
      return false;
      }
    }

    /// <summary>
    /// The order is base fields, BindOption, IP, Port, and the reader side depends on it exactly.
    /// </summary>
    public override void Pack(IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      // The enum travels as one byte, matching the ReadByte and cast in UnpackClassifiedFields.
      writer.Write((byte)(this.BindOption));
      this.IP.Pack(writer);
      writer.Write(this.Port);
    }

    /// <summary>
    /// The copy goes through a default instance, so the clone's Leaf comes from the constructor. IP
    /// is duplicated via its own Clone, and the rest by value.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateUdpSocket CloneSpecific()
    {
      return new NetworkManagementRequestLeafAttributeCreateUdpSocket()
      {
        BindOption = this.BindOption,
        IP = this.IP.Clone(),
        Port = this.Port
      };
    }

    /// <summary>
    /// Seven bytes of own fields: 1 for BindOption and 2 for Port leave 4 that this constant allots
    /// to the packed IP.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      return 7;
    }

 int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

public override void WriteDescription(StringBuilder builder, string indent){
 base.WriteDescription(builder,indent);
  PrintableBase.PrintField( "Bind Option"  , BindOption  , builder , indent , FieldDisplayMode.Decimal);
  PrintableBase.PrintField( "IP"  , IP  , builder , indent , FieldDisplayMode.Decimal);
  PrintableBase.PrintField( "Port"  , Port  , builder , indent , FieldDisplayMode.Decimal);
}

/// <summary>
/// Only the fields after the classifier are read here, in Pack's order. Each read has its own
/// try/catch, so a failure is passed to the Unpacker under the field's name. Unless HandleException
/// throws, the next field is still tried, and the combined outcome is returned.
/// </summary>
protected override  ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader){

  var Unpacker = new PackableBase.Unpacker();
  
         try
         {
         // Enum casts are unchecked, so an unknown byte is kept as its raw numeric value rather
         // than rejected.
         this.BindOption = (global::Selvorio.Host.Messages.ACM.AcmBindOption)reader.ReadByte();
         }
         catch (Exception ex)
         {
           Unpacker.HandleException(ex, "BindOption", reader.BaseStream);
         }


        try
          {
          // Refills the current IpAddress object in place; the IP setter is not involved, so
          // nothing is notified for IP.
          this.IP.Unpack(reader);
          }
          catch (Exception ex)
          {
            Unpacker.HandleException(ex, "IP", reader.BaseStream);
          }


        try
          {
          // The setter raises PropertyChanged only if the read port differs from the current one.
          this.Port = reader.ReadUInt16();
          }
          catch (Exception ex)
          {
            Unpacker.HandleException(ex, "Port", reader.BaseStream);
          }

return Unpacker.Result;
}

      public override object Clone()
      {
        return this.CloneSpecific();
      }

  }

  internal class _NetworkManagementRequestLeafAttributeCreateUdpSocket_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCreateUdpSocket>
  {
    public _NetworkManagementRequestLeafAttributeCreateUdpSocket_Descriptor() : base("NetworkManagementRequestLeafAttributeCreateUdpSocket", "Network Management Request Leaf Attribute Create UDP Socket", @"", null) { }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields(){
      // Wire order again: BindOption, IP, Port, in a new array per call.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCreateUdpSocket_BindOptionFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateUdpSocket_IPFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateUdpSocket_PortFieldDescriptor()        

      };
    }
  }
/// <summary>
/// Reads and writes go through BindOption, so a descriptor-driven change notifies listeners the
/// same as a direct assignment.
/// </summary>
internal class NetworkManagementRequestLeafAttributeCreateUdpSocket_BindOptionFieldDescriptor : FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmBindOption, NetworkManagementRequestLeafAttributeCreateUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateUdpSocket_BindOptionFieldDescriptor() : base("BindOption", "Bind Option", @"") { }

    public override global::Selvorio.Host.Messages.ACM.AcmBindOption GetValue(NetworkManagementRequestLeafAttributeCreateUdpSocket parent)
    {
      return parent.BindOption;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUdpSocket parent, global::Selvorio.Host.Messages.ACM.AcmBindOption value)
    {
      parent.BindOption = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateUdpSocket_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeCreateUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateUdpSocket_IPFieldDescriptor() : base("IP", "IP", @"") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeCreateUdpSocket parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUdpSocket parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateUdpSocket_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeCreateUdpSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateUdpSocket_PortFieldDescriptor() : base("Port", "Port", @"") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeCreateUdpSocket parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUdpSocket parent, UInt16 value)
    {
      parent.Port = value;
    }


  }
}
