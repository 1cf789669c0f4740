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
  /// Request leaf that reads one option of a socket.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeGetSocketOptions : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeGetSocketOptions>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeGetSocketOptions()
        : base()
    {
      // The fields are set directly, not through the properties, so construction raises no
      // PropertyChanged. OptionId starts as the enum value 0.
      this.socketId = 0;
      this.optionId = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.GetSocketOptions;
    }

    public NetworkManagementRequestLeafAttributeGetSocketOptions(byte socketId, AcmSocketOptionId optionId)
      : this()
    {
      // These go through the setters after this(), so a value equal to the 0 default raises no
      // PropertyChanged.
      this.SocketId = socketId;
      this.OptionId = optionId;
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
        if (value == this.SocketId)
          return;
        this.socketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketId"));
      }
    }

    private AcmSocketOptionId optionId;
    public AcmSocketOptionId OptionId
    {
      get { return this.optionId; }
      set
      {
        // The early return makes PropertyChanged fire only on an actual change.
        if (value == this.OptionId)
          return;
        this.optionId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("OptionId"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.GetSocketOptions)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSocketOptions");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeGetSocketOptions other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // SocketId and OptionId both count, so requests for different options on the same socket are
      // not equal.
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.OptionId.Equals(other.OptionId);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // Subclasses pass the type test, and null or any other leaf type gives false.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeGetSocketOptions).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeGetSocketOptions)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // The cast keeps only the low 8 bits of the enum value. OptionId values must fit in one byte
      // to round-trip.
      writer.Write((byte)this.OptionId);
    }

    public NetworkManagementRequestLeafAttributeGetSocketOptions CloneSpecific()
    {
      // Leaf is not copied because the constructor already sets the only value the setter allows.
      var clone = new NetworkManagementRequestLeafAttributeGetSocketOptions();
      clone.SocketId = this.SocketId;
      clone.OptionId = this.OptionId;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for SocketId plus one for OptionId. This must stay equal to what Pack writes.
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
      PrintableBase.PrintField("Option Id", OptionId, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // Each field is read in its own try, so a failed SocketId read is reported by name and
      // OptionId is still attempted. A field whose read fails keeps its previous value.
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
        // Any byte from 0 to 255 is accepted by the cast, even one that names no AcmSocketOptionId
        // member.
        this.OptionId = (AcmSocketOptionId)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "OptionId", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeGetSocketOptions_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeGetSocketOptions>
  {
    public _NetworkManagementRequestLeafAttributeGetSocketOptions_Descriptor() : base("NetworkManagementRequestLeafAttributeGetSocketOptions", "Network Management Request Leaf Attribute Get Socket Options", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeGetSocketOptions_SocketIdFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeGetSocketOptions_OptionIdFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeGetSocketOptions_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeGetSocketOptions>
  {
    public NetworkManagementRequestLeafAttributeGetSocketOptions_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeGetSocketOptions parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeGetSocketOptions parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeGetSocketOptions_OptionIdFieldDescriptor : FieldDescriptor<AcmSocketOptionId, NetworkManagementRequestLeafAttributeGetSocketOptions>
  {
    public NetworkManagementRequestLeafAttributeGetSocketOptions_OptionIdFieldDescriptor() : base("OptionId", "Option Id", "") { }

    public override AcmSocketOptionId GetValue(NetworkManagementRequestLeafAttributeGetSocketOptions parent)
    {
      return parent.OptionId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeGetSocketOptions parent, AcmSocketOptionId value)
    {
      parent.OptionId = value;
    }
  }
}
