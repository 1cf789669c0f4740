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
  /// Request leaf that asks for the local or remote address and port of a socket.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeGetSocketName : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeGetSocketName>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeGetSocketName()
        : base()
    {
      // The fields are set directly, not through the properties, so construction raises no
      // PropertyChanged. Side starts as the enum value 0.
      this.socketId = 0;
      this.side = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.GetSocketName;
    }

    public NetworkManagementRequestLeafAttributeGetSocketName(byte socketId, AcmSocketSide side)
      : this()
    {
      // These go through the setters after this(), so a value equal to the 0 default raises no
      // PropertyChanged.
      this.SocketId = socketId;
      this.Side = side;
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
        // The early return makes PropertyChanged fire only on an actual change.
        if (value == this.SocketId)
          return;
        this.socketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketId"));
      }
    }

    private AcmSocketSide side;
    public AcmSocketSide Side
    {
      get { return this.side; }
      set
      {
        if (value == this.Side)
          return;
        this.side = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Side"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.GetSocketName)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSocketName");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeGetSocketName other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Both fields take part, so two requests with the same Leaf but a different socket or side
      // are not equal.
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.Side.Equals(other.Side);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeGetSocketName).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeGetSocketName)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // The cast keeps only the low 8 bits of the enum value. Side values must fit in one byte to
      // round-trip.
      writer.Write((byte)this.Side);
    }

    public NetworkManagementRequestLeafAttributeGetSocketName CloneSpecific()
    {
      // Leaf is not copied because the constructor already sets the only value the setter allows.
      var clone = new NetworkManagementRequestLeafAttributeGetSocketName();
      clone.SocketId = this.SocketId;
      clone.Side = this.Side;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for SocketId plus one for Side. This must stay equal to what Pack writes, or the
      // total length is wrong.
      return 1 + 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Socket Id", SocketId, builder, indent);
      PrintableBase.PrintField("Side", Side, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // Each field is read in its own try, so a failed SocketId read is reported by name and Side
      // is still attempted. A field whose read fails keeps its previous value.
      try
      {
        this.SocketId = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SocketId", reader.BaseStream);
      }
      try
      {
        // Any byte from 0 to 255 is accepted by the cast, even one that names no AcmSocketSide
        // member.
        this.Side = (AcmSocketSide)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Side", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeGetSocketName_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeGetSocketName>
  {
    public _NetworkManagementRequestLeafAttributeGetSocketName_Descriptor() : base("NetworkManagementRequestLeafAttributeGetSocketName", "Network Management Request Leaf Attribute Get Socket Name", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeGetSocketName_SocketIdFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeGetSocketName_SideFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeGetSocketName_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeGetSocketName>
  {
    public NetworkManagementRequestLeafAttributeGetSocketName_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeGetSocketName parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeGetSocketName parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeGetSocketName_SideFieldDescriptor : FieldDescriptor<AcmSocketSide, NetworkManagementRequestLeafAttributeGetSocketName>
  {
    public NetworkManagementRequestLeafAttributeGetSocketName_SideFieldDescriptor() : base("Side", "Side", "") { }

    public override AcmSocketSide GetValue(NetworkManagementRequestLeafAttributeGetSocketName parent)
    {
      return parent.Side;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeGetSocketName parent, AcmSocketSide value)
    {
      parent.Side = value;
    }
  }
}
