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
  /// Request leaf that sets one option of a socket.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeSetSocketOptions : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeSetSocketOptions>, IHasByteLength
  {
    /// <summary>
    /// Starts with socket 0, option id (AcmSocketOptionId)0 and an empty value list, so OptionValue
    /// is non-null before any setter, Pack or unpack runs.
    /// </summary>
    public NetworkManagementRequestLeafAttributeSetSocketOptions()
        : base()
    {
      this.socketId = 0;
      this.optionId = 0;
      this.optionValue = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.SetSocketOptions;
    }

    /// <summary>
    /// The option bytes are appended to the empty list from the parameterless constructor rather
    /// than replacing it.
    /// </summary>
    public NetworkManagementRequestLeafAttributeSetSocketOptions(byte socketId, AcmSocketOptionId optionId, IEnumerable<byte> optionValue)
      : this()
    {
      this.SocketId = socketId;
      this.OptionId = optionId;
      ListOps.AddRange(this.OptionValue, optionValue);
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
        if (value == this.OptionId)
          return;
        this.optionId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("OptionId"));
      }
    }

    private IList<byte> optionValue;
    public IList<byte> OptionValue
    {
      get { return this.optionValue; }
      set
      {
        // Only replacing the list raises PropertyChanged. Adding or removing bytes in the existing
        // list does not pass through this setter.
        if (object.ReferenceEquals(value, this.OptionValue))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.optionValue = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("OptionValue"));
      }
    }

    /// <summary>
    /// Derived from the list on every read; change it by changing OptionValue.
    /// </summary>
    public byte OptionLength
    {
      // This is written by Pack as a single byte, just before the value bytes it counts.
      get { return (byte)this.OptionValue.Count; }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.SetSocketOptions)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetSocketOptions");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeSetSocketOptions other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // The option value is compared by content, byte by byte, not by list reference.
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.OptionId.Equals(other.OptionId)
        && this.OptionValue.SequenceEqual(other.OptionValue);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom lets an instance of a subclass compare as this type. Any other leaf type
      // is unequal, as is null.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeSetSocketOptions).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeSetSocketOptions)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // The option id goes out as its underlying byte, and unpack casts the byte back the same
      // way.
      writer.Write((byte)this.OptionId);
      writer.Write(this.OptionLength);
      for (int i = 0; i < this.OptionValue.Count; ++i)
        writer.Write(this.OptionValue[i]);
    }

    public NetworkManagementRequestLeafAttributeSetSocketOptions CloneSpecific()
    {
      // Only the fields of this type are assigned here. The Leaf comes from the parameterless
      // constructor.
      var clone = new NetworkManagementRequestLeafAttributeSetSocketOptions();
      clone.SocketId = this.SocketId;
      clone.OptionId = this.OptionId;
      clone.OptionValue = ListOps.Clone(this.OptionValue);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // Socket id, option id and length prefix take one byte each, then the value bytes follow.
      // For example, a 4-byte value gives 7.
      return 1 + 1 + 1 + this.OptionValue.Count;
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
      PrintableBase.PrintField("Option Length", OptionLength, builder, indent);
      PrintableBase.PrintField("Option Value", OptionValue, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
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
        // Any byte is accepted, because a C# enum cast keeps values that name no member of
        // AcmSocketOptionId.
        this.OptionId = (AcmSocketOptionId)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "OptionId", reader.BaseStream);
      }
      // Stays 0 if reading the length fails, so OptionValue is cleared and left empty.
      byte OptionValueCount = 0;
      try
      {
        OptionValueCount = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "OptionLength", reader.BaseStream);
      }
      try
      {
        // The old value is cleared first, so bytes from an earlier assignment or unpack are not
        // kept. If the stream ends midway, the list holds the bytes read before the failure.
        this.OptionValue.Clear();
        while (this.OptionValue.Count < OptionValueCount)
          this.OptionValue.Add(reader.ReadByte());
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "OptionValue", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeSetSocketOptions_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeSetSocketOptions>
  {
    public _NetworkManagementRequestLeafAttributeSetSocketOptions_Descriptor() : base("NetworkManagementRequestLeafAttributeSetSocketOptions", "Network Management Request Leaf Attribute Set Socket Options", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeSetSocketOptions_SocketIdFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetSocketOptions_OptionIdFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetSocketOptions_OptionLengthFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeSetSocketOptions_OptionValueFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetSocketOptions_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeSetSocketOptions>
  {
    public NetworkManagementRequestLeafAttributeSetSocketOptions_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetSocketOptions_OptionIdFieldDescriptor : FieldDescriptor<AcmSocketOptionId, NetworkManagementRequestLeafAttributeSetSocketOptions>
  {
    public NetworkManagementRequestLeafAttributeSetSocketOptions_OptionIdFieldDescriptor() : base("OptionId", "Option Id", "") { }

    public override AcmSocketOptionId GetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent)
    {
      return parent.OptionId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent, AcmSocketOptionId value)
    {
      parent.OptionId = value;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetSocketOptions_OptionLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeSetSocketOptions>
  {
    public NetworkManagementRequestLeafAttributeSetSocketOptions_OptionLengthFieldDescriptor() : base("OptionLength", "Option Length", "") { }

    /// <summary>
    /// OptionLength is derived from OptionValue, so this descriptor offers no setter.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent)
    {
      return parent.OptionLength;
    }
  }

  internal class NetworkManagementRequestLeafAttributeSetSocketOptions_OptionValueFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeSetSocketOptions>
  {
    public NetworkManagementRequestLeafAttributeSetSocketOptions_OptionValueFieldDescriptor() : base("OptionValue", "Option Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // No fixed bounds are given; the element count is tied to the OptionLength field descriptor.
      return new ListFieldInfo<byte>(null, null, new NetworkManagementRequestLeafAttributeSetSocketOptions_OptionLengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent)
    {
      return parent.OptionValue;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeSetSocketOptions parent, IList<byte> value)
    {
      parent.OptionValue = value;
    }
  }
}
