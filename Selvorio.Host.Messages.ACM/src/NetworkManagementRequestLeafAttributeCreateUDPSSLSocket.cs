/*
 * Holds the parameters of a CreateUDPSSLSocket network-management request leaf: a bind option, an
 * IP address, a 16-bit port and a one-byte socket type, with conversion to and from binary form.
 * Pack writes the inherited part, then BindOption as one byte, IP, Port and SocketType.
 * UnpackClassifiedFields reads those four back in the same order, so both methods and the 8 in
 * GetSpecificByteLength must change as one. Setters raise PropertyChanged only when a value
 * differs, and only IP refuses null. The internal descriptors list the four fields in wire order
 * for framework code and read and write them through the properties.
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
  public class NetworkManagementRequestLeafAttributeCreateUDPSSLSocket : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCreateUDPSSLSocket>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket()
        : base()
    {
      // Defaults are stored straight into the fields, bypassing the setters, so construction
      // raises no PropertyChanged. BindOption starts at AcmBindOption.Default and IP at a new,
      // non-null IpAddress.
      this.bindOption = global::Selvorio.Host.Messages.ACM.AcmBindOption.Default;

      this.iP = new global::Utilities.IpAddress();

      this.port = 0;

      this.socketType = 0;

      // Recorded through the base setter because the overriding Leaf setter below never stores a
      // value.
      base.Leaf = global::Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateUDPSSLSocket;
    }

    /// <summary>
    /// Each argument is applied through its setter after the default constructor. A null iP throws
    /// ArgumentNullException, and arguments equal to the defaults raise no event.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket(global::Selvorio.Host.Messages.ACM.AcmBindOption bindOption, global::Utilities.IpAddress iP, UInt16 port, byte socketType)
      : this()
      {
      this.BindOption = bindOption;
      this.IP = iP;
      this.Port = port;
      this.SocketType = socketType;
    }

    private global::Selvorio.Host.Messages.ACM.AcmBindOption bindOption;
    public global::Selvorio.Host.Messages.ACM.AcmBindOption BindOption { get { return this.bindOption; }

      set
      {
        // Object.Equals boxes both enum values and compares them, so reassigning the current
        // option returns before any notification.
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

        // A null value reaches this line because Object.Equals returns false when only one side is
        // null. IP therefore can never be set to null.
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
      // The classifier stays CreateUDPSSLSocket: assigning it again is ignored, and any other
      // value throws.
      if(value != NetworkManagementLeaf.CreateUDPSSLSocket)
        {
          throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateUDPSSLSocket");
        }
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // All four fields and the inherited part must match; the && chain stops at the first
      // mismatch.
      return base.Equals(other ) && this.BindOption.Equals(other.BindOption) && this.IP.Equals(other.IP) && this.Port.Equals(other.Port) && this.SocketType.Equals(other.SocketType);
    }

    public override bool Equals( NetworkManagementRequestLeafAttribute other )
    {
      // The runtime-type check accepts only this class and its subclasses; null and other leaf
      // attribute types compare unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket).IsAssignableFrom(other.GetType()))
      {
        return this.Equals((NetworkManagementRequestLeafAttributeCreateUDPSSLSocket)other);
      }
      else{
      return false;
      }
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      // BindOption is narrowed to a single byte on the wire, and UnpackClassifiedFields widens it
      // back with a cast from ReadByte.
      writer.Write((byte)(this.BindOption));
      this.IP.Pack(writer);
      writer.Write(this.Port);
      writer.Write(this.SocketType);
    }

    /// <summary>
    /// Starts from a default instance so its Leaf is set by the constructor, then copies every
    /// field through the setters, giving IP its own Clone.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket CloneSpecific()
    {
      return new NetworkManagementRequestLeafAttributeCreateUDPSSLSocket()
      {
        BindOption = this.BindOption,
        IP = this.IP.Clone(),
        Port = this.Port,
        SocketType = this.SocketType
      };
    }

    /// <summary>
    /// Eight bytes of own fields: BindOption 1, Port 2 and SocketType 1 add up to 4, so the
    /// constant leaves 4 for the packed IP. Changing any field's packed size means changing this
    /// value too.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      return 8;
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
  PrintableBase.PrintField( "Socket Type"  , SocketType  , builder , indent , FieldDisplayMode.Decimal);
}

/// <summary>
/// Reads BindOption, IP, Port and SocketType in Pack's order, each inside its own try/catch. A
/// failure is handed to the Unpacker with the field name and stream. Unless HandleException throws,
/// the remaining fields are still read from wherever the stream now stands.
/// </summary>
protected override  ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader){

  var Unpacker = new PackableBase.Unpacker();
  
         try
         {
         // The cast from byte is not checked, so a byte with no matching AcmBindOption member is
         // still stored as that numeric enum value.
         this.BindOption = (global::Selvorio.Host.Messages.ACM.AcmBindOption)reader.ReadByte();
         }
         catch (Exception ex)
         {
           Unpacker.HandleException(ex, "BindOption", reader.BaseStream);
         }


        try
          {
          // Fills the existing IpAddress in place, bypassing the IP setter, so no PropertyChanged
          // is raised for IP.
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
          // Any byte is accepted here; the 0 to 1 limit is declared only by the SocketType field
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

  internal class _NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCreateUDPSSLSocket>
  {
    public _NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_Descriptor() : base("NetworkManagementRequestLeafAttributeCreateUDPSSLSocket", "Network Management Request Leaf Attribute Create UDP SSL Socket", @"", null) { }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields(){
      // Returned in wire order, as a new array on every call.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_BindOptionFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_IPFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_PortFieldDescriptor()        ,
        new NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_SocketTypeFieldDescriptor()        

      };
    }
  }
internal class NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_BindOptionFieldDescriptor : FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmBindOption, NetworkManagementRequestLeafAttributeCreateUDPSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_BindOptionFieldDescriptor() : base("BindOption", "Bind Option", @"") { }

    public override global::Selvorio.Host.Messages.ACM.AcmBindOption GetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent)
    {
      return parent.BindOption;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent, global::Selvorio.Host.Messages.ACM.AcmBindOption value)
    {
      parent.BindOption = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_IPFieldDescriptor : FieldDescriptor<global::Utilities.IpAddress, NetworkManagementRequestLeafAttributeCreateUDPSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_IPFieldDescriptor() : base("IP", "IP", @"") { }

    public override global::Utilities.IpAddress GetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent)
    {
      return parent.IP;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent, global::Utilities.IpAddress value)
    {
      parent.IP = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_PortFieldDescriptor : FieldDescriptor<UInt16, NetworkManagementRequestLeafAttributeCreateUDPSSLSocket>
  {
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_PortFieldDescriptor() : base("Port", "Port", @"") { }

    public override UInt16 GetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent)
    {
      return parent.Port;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent, UInt16 value)
    {
      parent.Port = value;
    }


  }
internal class NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_SocketTypeFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeCreateUDPSSLSocket>
  {
    /// <summary>
    /// The description text gives the codes: 0 for a non-SSL socket, 1 for an SSL socket.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCreateUDPSSLSocket_SocketTypeFieldDescriptor() : base("SocketType", "Socket Type", "0 :  Non SSL Socket\n1 :  SSL Socket") { }

    public override bool HasMinimumValue
    {
      get { return true; }
    }
    public override byte MinimumValue { get { return 0; } }

    public override bool HasMaximumValue
    {
      get { return true; }
    }
    /// <summary>
    /// With MinimumValue, this publishes 0..1 as the valid SocketType range to framework code; the
    /// property setter itself takes any byte.
    /// </summary>
    public override byte MaximumValue { get { return 1; } }

    public override byte GetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent)
    {
      return parent.SocketType;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCreateUDPSSLSocket parent, byte value)
    {
      parent.SocketType = value;
    }


  }
}
