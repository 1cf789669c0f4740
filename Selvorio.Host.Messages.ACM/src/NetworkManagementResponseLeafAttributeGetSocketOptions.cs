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
  /// Response to GetSocketOptions: the value of the option.
  /// </summary>
  public class NetworkManagementResponseLeafAttributeGetSocketOptions : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeGetSocketOptions>, IHasByteLength
  {
    public NetworkManagementResponseLeafAttributeGetSocketOptions()
        : base()
    {
      // Fields are set directly rather than through the setters, so construction raises no
      // PropertyChanged events.
      this.returnCode = 0;
      this.optionId = 0;
      this.optionValue = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.GetSocketOptions;
    }

    public NetworkManagementResponseLeafAttributeGetSocketOptions(AcmReturnCode returnCode, AcmSocketOptionId optionId, IEnumerable<byte> optionValue)
      : this()
    {
      this.ReturnCode = returnCode;
      this.OptionId = optionId;
      // The values are added to the empty list made by this(); the caller's sequence itself is not
      // kept.
      ListOps.AddRange(this.OptionValue, optionValue);
    }

    private AcmReturnCode returnCode;
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        // An unchanged value returns early, so PropertyChanged fires only on a real change.
        if (value == this.ReturnCode)
          return;
        this.returnCode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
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
        // Assigning the list already held does nothing. A null list throws, so OptionValue is
        // never null after construction.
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
      // The cast keeps only the low 8 bits: 300 values give a length of 44. The wire length byte
      // can hold at most 255.
      get { return (byte)this.OptionValue.Count; }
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

    public virtual bool Equals(NetworkManagementResponseLeafAttributeGetSocketOptions other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Values are compared element by element in order. OptionLength needs no separate check
      // because it follows from the list.
      return base.Equals(other)
        && this.ReturnCode.Equals(other.ReturnCode)
        && this.OptionId.Equals(other.OptionId)
        && this.OptionValue.SequenceEqual(other.OptionValue);
    }

    public override bool Equals(NetworkManagementResponseLeafAttribute other)
    {
      // Subclasses pass the type check. A response of any other leaf type is unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeGetSocketOptions).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementResponseLeafAttributeGetSocketOptions)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write((byte)this.ReturnCode);
      writer.Write((byte)this.OptionId);
      // The length goes before the values; UnpackClassifiedFields reads this byte to know how many
      // values follow.
      writer.Write(this.OptionLength);
      for (int i = 0; i < this.OptionValue.Count; ++i)
        writer.Write(this.OptionValue[i]);
    }

    public NetworkManagementResponseLeafAttributeGetSocketOptions CloneSpecific()
    {
      // The default constructor already sets Leaf to GetSocketOptions, so Leaf is not copied here.
      var clone = new NetworkManagementResponseLeafAttributeGetSocketOptions();
      clone.ReturnCode = this.ReturnCode;
      clone.OptionId = this.OptionId;
      clone.OptionValue = ListOps.Clone(this.OptionValue);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // Return code, option ID and length are one byte each, plus one byte per value: 4 values
      // give 7.
      return 1 + 1 + 1 + this.OptionValue.Count;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
      PrintableBase.PrintField("Option Id", OptionId, builder, indent);
      PrintableBase.PrintField("Option Length", OptionLength, builder, indent);
      PrintableBase.PrintField("Option Value", OptionValue, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // Each field has its own try, so a failure is recorded under that field's name. Reading then
      // goes on with the next field from wherever the reader stopped.
      try
      {
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
      }
      try
      {
        this.OptionId = (AcmSocketOptionId)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "OptionId", reader.BaseStream);
      }
      // This stays 0 if the length byte cannot be read, so no values are read after it.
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
        // The existing list is cleared and refilled rather than replaced, so earlier contents
        // never survive an unpack.
        this.OptionValue.Clear();
        // This reads exactly the announced count. If the input ends early, the values read so far
        // stay in the list.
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

  internal class _NetworkManagementResponseLeafAttributeGetSocketOptions_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeGetSocketOptions>
  {
    public _NetworkManagementResponseLeafAttributeGetSocketOptions_Descriptor() : base("NetworkManagementResponseLeafAttributeGetSocketOptions", "Network Management Response Leaf Attribute Get Socket Options", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementResponseLeafAttributeGetSocketOptions_ReturnCodeFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeGetSocketOptions_OptionIdFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeGetSocketOptions_OptionLengthFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeGetSocketOptions_OptionValueFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketOptions_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeGetSocketOptions>
  {
    public NetworkManagementResponseLeafAttributeGetSocketOptions_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

    public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketOptions_OptionIdFieldDescriptor : FieldDescriptor<AcmSocketOptionId, NetworkManagementResponseLeafAttributeGetSocketOptions>
  {
    public NetworkManagementResponseLeafAttributeGetSocketOptions_OptionIdFieldDescriptor() : base("OptionId", "Option Id", "") { }

    public override AcmSocketOptionId GetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent)
    {
      return parent.OptionId;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent, AcmSocketOptionId value)
    {
      parent.OptionId = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketOptions_OptionLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementResponseLeafAttributeGetSocketOptions>
  {
    public NetworkManagementResponseLeafAttributeGetSocketOptions_OptionLengthFieldDescriptor() : base("OptionLength", "Option Length", "") { }

    /// <summary>
    /// This is read-only because OptionLength is derived from OptionValue.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent)
    {
      return parent.OptionLength;
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketOptions_OptionValueFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementResponseLeafAttributeGetSocketOptions>
  {
    public NetworkManagementResponseLeafAttributeGetSocketOptions_OptionValueFieldDescriptor() : base("OptionValue", "Option Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(null, null, new NetworkManagementResponseLeafAttributeGetSocketOptions_OptionLengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent)
    {
      return parent.OptionValue;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketOptions parent, IList<byte> value)
    {
      parent.OptionValue = value;
    }
  }
}
