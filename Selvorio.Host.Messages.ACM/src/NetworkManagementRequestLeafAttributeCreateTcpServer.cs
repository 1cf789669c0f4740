/*
 * Holds the IP address and 16-bit port of a CreateTcpServer network-management request leaf and
 * converts them to and from binary form. Pack emits the inherited part, then IP, then Port, and
 * UnpackClassifiedFields reads IP and Port back in that order. These two methods and
 * GetSpecificByteLength must therefore stay in step. The descriptor classes at the end give
 * framework code get and set access to both fields through the properties, which notify only on
 * real changes.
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
  public class NetworkManagementRequestLeafAttributeCreateTcpServer : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCreateTcpServer>, IHasByteLength
  {
    /// <summary>
    /// The classifier goes through base.Leaf because the Leaf override here discards assignments.
    /// The two fields are set directly, so no change events fire during construction.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTcpServer()
        : base()
    {
      this.iP = new global::Utilities.IpAddress();

      this.port = 0;

      base.Leaf = global::Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateTcpServer;
    }

    /// <summary>
    /// After the default constructor runs, the arguments pass through the setters. A null iP
    /// therefore throws, and a port of 0 raises no event since 0 is already stored.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTcpServer(global::Utilities.IpAddress iP, UInt16 port)
      : this()
      {
      this.IP = iP;
      this.Port = port;
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP { get { return this.iP; }

      set
      {
        if (Object.Equals(value, this.IP))
           return;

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
      // The classifier is fixed: CreateTcpServer is accepted and ignored, and anything else throws
      // a MetaStructureFrameworkOperationException.
      if(value != NetworkManagementLeaf.CreateTcpServer)
        {
          throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateTcpServer");
        }
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCreateTcpServer other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Evaluates left to right and short-circuits, so IP and Port are only compared when the
      // inherited part already matches.
      return base.Equals(other ) && this.IP.Equals(other.IP) && this.Port.Equals(other.Port);
    }

    public override bool Equals( NetworkManagementRequestLeafAttribute other )
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCreateTcpServer).IsAssignableFrom(other.GetType()))
      {
        return this.Equals((NetworkManagementRequestLeafAttributeCreateTcpServer)other);
      }
      else{
      return false;
      }
    }

    /// <summary>
    /// After the base fields come IP and then Port as a UInt16; reading must follow the same order.
    /// </summary>
    public override void Pack(IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      this.IP.Pack(writer);
      writer.Write(this.Port);
    }

    public NetworkManagementRequestLeafAttributeCreateTcpServer CloneSpecific()
    {
      return new NetworkManagementRequestLeafAttributeCreateTcpServer()
      {
        IP = this.IP.Clone(),
        Port = this.Port
      };
    }

    /// <summary>
    /// Six bytes for this class's own fields: 2 for Port plus 4 that this constant allots to
    /// whatever IP.Pack writes. Any new field must be added here and in Pack.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      return 6;
    }

 int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

public override void WriteDescription(StringBuilder builder, string indent){
 base.WriteDescription(builder,indent);
  PrintableBase.PrintField( "IP"  , IP  , builder , indent , FieldDisplayMode.Decimal);
  PrintableBase.PrintField( "Port"  , Port  , builder , indent , FieldDisplayMode.Decimal);
}

/// <summary>
/// Only the fields after the classifier are read here. A failure on IP is recorded by the Unpacker
/// under "IP", and Port is still tried unless HandleException throws. The caller gets
/// Unpacker.Result rather than an exception from these reads.
/// </summary>
protected override  ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader){

  var Unpacker = new PackableBase.Unpacker();
  
        try
          {
          // Unpack mutates the existing IpAddress, so listeners get no PropertyChanged for IP even
          // when the address changes.
          this.IP.Unpack(reader);
          }
          catch (Exception ex)
          {
            Unpacker.HandleException(ex, "IP", reader.BaseStream);
          }


        try
          {
          // Assigned through the setter, so an unchanged port raises nothing and a new one raises
          // PropertyChanged.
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

  internal class _NetworkManagementRequestLeafAttributeCreateTcpServer_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCreateTcpServer>
  {
    public _NetworkManagementRequestLeafAttributeCreateTcpServer_Descriptor() : base("NetworkManagementRequestLeafAttributeCreateTcpServer", "Network Management Request Leaf Attribute Create TCP Server", @"", null) { }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields(){
      // Field order here matches the wire order, and a fresh array is returned on each call.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCreateTcpServer_IPFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateTcpServer_PortFieldDescriptor()        

      };
    }
  }
internal class NetworkManagementRequestLeafAttributeCreateTcpServer_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeCreateTcpServer>
  {
    public NetworkManagementRequestLeafAttributeCreateTcpServer_IPFieldDescriptor() : base("IP", "IP", @"") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeCreateTcpServer parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTcpServer parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateTcpServer_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeCreateTcpServer>
  {
    public NetworkManagementRequestLeafAttributeCreateTcpServer_PortFieldDescriptor() : base("Port", "Port", @"") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeCreateTcpServer parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTcpServer parent, UInt16 value)
    {
      parent.Port = value;
    }


  }
}
