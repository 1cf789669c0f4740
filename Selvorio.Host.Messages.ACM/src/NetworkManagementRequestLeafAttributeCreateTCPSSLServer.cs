/*
 * Holds the parameters of a CreateTCPSSLServer network-management request leaf, namely an IP
 * address, a 16-bit port and a one-byte socket type, and converts them to and from binary form.
 * Pack writes the inherited part and then IP, Port and SocketType. UnpackClassifiedFields reads
 * those three back in the same order, so both methods and the byte count in GetSpecificByteLength
 * must change together. Setters raise PropertyChanged only when a value differs from the stored
 * one. The internal descriptor classes expose the fields to generic framework code through the
 * same properties.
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
  public class NetworkManagementRequestLeafAttributeCreateTCPSSLServer : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCreateTCPSSLServer>, IHasByteLength
  {
    /// <summary>
    /// Fields are assigned directly, not through the setters, so a default instance raises no
    /// PropertyChanged. IP starts as a fresh IpAddress and so is never null.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTCPSSLServer()
        : base()
    {
      this.iP = new global::Utilities.IpAddress();

      this.port = 0;

      this.socketType = 0;

      // base.Leaf calls the base setter. The override below stores nothing, so this line is what
      // records the classifier.
      base.Leaf = global::Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateTCPSSLServer;
    }

    /// <summary>
    /// Runs the default constructor first, then applies each argument through its setter, so a null
    /// iP throws ArgumentNullException.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTCPSSLServer(global::Utilities.IpAddress iP, UInt16 port, byte socketType)
      : this()
      {
      this.IP = iP;
      this.Port = port;
      this.SocketType = socketType;
    }

    private global::Utilities.IpAddress iP;
    public global::Utilities.IpAddress IP { get { return this.iP; }

      set
      {
        if (Object.Equals(value, this.IP))
           return;

        // A null value fails the equality check against the current non-null address and lands
        // here, so IP cannot be cleared.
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

    private byte socketType;
    public byte SocketType { get { return this.socketType; }

      set
      {
        if (Object.Equals(value, this.SocketType))
           return;
        this.socketType = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketType"));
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
      // Assigning CreateTCPSSLServer is a silent no-op because that value is already stored; any
      // other classifier throws.
      if(value != NetworkManagementLeaf.CreateTCPSSLServer)
        {
          throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateTCPSSLServer");
        }
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCreateTCPSSLServer other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other ) && this.IP.Equals(other.IP) && this.Port.Equals(other.Port) && this.SocketType.Equals(other.SocketType);
    }

    public override bool Equals( NetworkManagementRequestLeafAttribute other )
    {
      // Matches this class or any subclass by runtime type and defers to the typed Equals; null or
      // another leaf type gives false.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCreateTCPSSLServer).IsAssignableFrom(other.GetType()))
      {
        return this.Equals((NetworkManagementRequestLeafAttributeCreateTCPSSLServer)other);
      }
      else{
      return false;
      }
    }

    /// <summary>
    /// Base fields come first, then IP, then Port as a UInt16 and SocketType as one byte.
    /// UnpackClassifiedFields must read in this exact order.
    /// </summary>
    public override void Pack(IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      this.IP.Pack(writer);
      writer.Write(this.Port);
      writer.Write(this.SocketType);
    }

    /// <summary>
    /// The copy starts from the default constructor, which sets its Leaf. IP is duplicated with its
    /// own Clone, while Port and SocketType are value copies.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTCPSSLServer CloneSpecific()
    {
      return new NetworkManagementRequestLeafAttributeCreateTCPSSLServer()
      {
        IP = this.IP.Clone(),
        Port = this.Port,
        SocketType = this.SocketType
      };
    }

    /// <summary>
    /// Bytes for this class's fields only: Port takes 2 and SocketType 1, leaving 4 of the 7 for
    /// the packed IP. Keep this equal to what Pack writes after base.Pack.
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
  PrintableBase.PrintField( "IP"  , IP  , builder , indent , FieldDisplayMode.Decimal);
  PrintableBase.PrintField( "Port"  , Port  , builder , indent , FieldDisplayMode.Decimal);
  PrintableBase.PrintField( "Socket Type"  , SocketType  , builder , indent , FieldDisplayMode.Decimal);
}

/// <summary>
/// Each field has its own try/catch, so a failed read is reported to the shared Unpacker with the
/// field name and stream. Unless HandleException throws, later fields are still attempted, and the
/// collected outcome is returned.
/// </summary>
protected override  ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader){

  var Unpacker = new PackableBase.Unpacker();
  
        try
          {
          // IP is refilled in place instead of assigned, so no PropertyChanged is raised for it.
          this.IP.Unpack(reader);
          }
          catch (Exception ex)
          {
            Unpacker.HandleException(ex, "IP", reader.BaseStream);
          }


        try
          {
          this.Port = reader.ReadUInt16();
          }
          catch (Exception ex)
          {
            Unpacker.HandleException(ex, "Port", reader.BaseStream);
          }


        try
          {
          // Any byte is stored here; the 0 to 1 bounds are declared only on the SocketType field
          // descriptor.
          this.SocketType = reader.ReadByte();
          }
          catch (Exception ex)
          {
            Unpacker.HandleException(ex, "SocketType", reader.BaseStream);
          }

return Unpacker.Result;
}

      public override object Clone()
      {
        return this.CloneSpecific();
      }

  }

  internal class _NetworkManagementRequestLeafAttributeCreateTCPSSLServer_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCreateTCPSSLServer>
  {
    public _NetworkManagementRequestLeafAttributeCreateTCPSSLServer_Descriptor() : base("NetworkManagementRequestLeafAttributeCreateTCPSSLServer", "Network Management Request Leaf Attribute Create TCP SSL Server", @"", null) { }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields(){
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCreateTCPSSLServer_IPFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateTCPSSLServer_PortFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateTCPSSLServer_SocketTypeFieldDescriptor()        

      };
    }
  }
/// <summary>
/// GetValue and SetValue go through the IP property, so setting via the descriptor also rejects
/// null and raises PropertyChanged.
/// </summary>
internal class NetworkManagementRequestLeafAttributeCreateTCPSSLServer_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeCreateTCPSSLServer>
  {
    public NetworkManagementRequestLeafAttributeCreateTCPSSLServer_IPFieldDescriptor() : base("IP", "IP", @"") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeCreateTCPSSLServer parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPSSLServer parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateTCPSSLServer_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeCreateTCPSSLServer>
  {
    public NetworkManagementRequestLeafAttributeCreateTCPSSLServer_PortFieldDescriptor() : base("Port", "Port", @"") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeCreateTCPSSLServer parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPSSLServer parent, UInt16 value)
    {
      parent.Port = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateTCPSSLServer_SocketTypeFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeCreateTCPSSLServer>
  {
    /// <summary>
    /// Per the description text, SocketType 0 means a non-SSL socket and 1 an SSL socket. The
    /// overrides below declare that 0 to 1 range.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateTCPSSLServer_SocketTypeFieldDescriptor() : base("SocketType", "Socket Type", "0 :  Non SSL Socket\n1 :  SSL Socket") { }

    public override bool HasMinimumValue
    {
      get { return true; }
    }
    public override byte MinimumValue { get { return 0; } }

    public override bool HasMaximumValue
    {
      get { return true; }
    }
    public override byte MaximumValue { get { return 1; } }

    public override byte GetValue(NetworkManagementRequestLeafAttributeCreateTCPSSLServer parent)
    {
      return parent.SocketType;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateTCPSSLServer parent, byte value)
    {
      parent.SocketType = value;
    }


  }
}
