/*
 * Models the response body for the BLE connection-parameter query: a one-byte return code followed
 * by four 16-bit values for minimum interval, maximum interval, latency and supervision timeout.
 * The constructor fixes the leaf classifier to GetBleConnectionParameter, and the Leaf override
 * refuses any other value afterwards. Property setters raise PropertyChanged only when a value
 * actually changes. Pack, GetSpecificByteLength, UnpackClassifiedFields and WriteDescription all
 * follow one field order after the base part. The descriptor classes at the end expose the same
 * five fields to the metadata framework by name.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM
{
  public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter
    : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>, Utilities.IHasByteLength
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter()
      : base()
    {
      // Defaults go to the backing fields rather than the properties, so construction raises no
      // PropertyChanged; a new instance reads as a successful response with all four values zero.
      returnCode = AcmReturnCode.Success;
      minInterval = 0;
      maxInterval = 0;
      latency = 0;
      supervisionTimeout = 0;
      // The Leaf override's setter never stores anything, so the classifier must be written
      // through base.Leaf here; the other constructor chains to this one to get it.
      base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter;
    }

    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter(AcmReturnCode returnCode, UInt16 minInterval, UInt16 maxInterval, UInt16 latency, UInt16 supervisionTimeout)
      : this()
    {
      // Runs after this() has set the defaults and goes through the properties, so only arguments
      // that differ from those defaults raise PropertyChanged: passing latency 0 raises nothing
      // for Latency, while passing 6 raises it once.
      this.ReturnCode = returnCode;
      this.MinInterval = minInterval;
      this.MaxInterval = maxInterval;
      this.Latency = latency;
      this.SupervisionTimeout = supervisionTimeout;
    }

    private AcmReturnCode returnCode;

    private UInt16 minInterval;

    private UInt16 maxInterval;

    private UInt16 latency;

    private UInt16 supervisionTimeout;

    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        // Comparing with the current value skips both the store and the notification when nothing
        // changes, so setting Success on a fresh instance raises nothing.
        if (value == ReturnCode)
          return;
        this.returnCode = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
      }
    }

    public UInt16 MinInterval
    {
      get { return this.minInterval; }
      set
      {
        if (value == MinInterval)
          return;
        this.minInterval = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MinInterval"));
      }
    }

    public UInt16 MaxInterval
    {
      get { return this.maxInterval; }
      set
      {
        if (value == MaxInterval)
          return;
        this.maxInterval = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MaxInterval"));
      }
    }

    public UInt16 Latency
    {
      get { return this.latency; }
      set
      {
        if (value == Latency)
          return;
        this.latency = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Latency"));
      }
    }

    public UInt16 SupervisionTimeout
    {
      get { return this.supervisionTimeout; }
      set
      {
        if (value == SupervisionTimeout)
          return;
        this.supervisionTimeout = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SupervisionTimeout"));
      }
    }

    /// <summary>
    /// The setter only guards and never stores: assigning GetBleConnectionParameter does nothing,
    /// and any other value throws MetaStructureFrameworkOperationException, so generic code that
    /// sets Leaf cannot retag this object.
    /// </summary>
    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
        if (value != BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleConnectionParameter");
      }
    }

    /// <summary>
    /// True only when the base comparison holds and all five fields match; a null argument gives
    /// false instead of throwing.
    /// </summary>
    public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter other)
    {
      if (other == null)
        return false;
      return
          base.Equals(other) &&
          this.ReturnCode.Equals(other.ReturnCode) &&
          this.MinInterval.Equals(other.MinInterval) &&
          this.MaxInterval.Equals(other.MaxInterval) &&
          this.Latency.Equals(other.Latency) &&
          this.SupervisionTimeout.Equals(other.SupervisionTimeout);
    }

    /// <summary>
    /// Used when the comparison is typed as the base leaf attribute: an object of this type or a
    /// subclass is cast and compared field by field, and anything else, including null, is unequal.
    /// </summary>
    public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
    {
      if (other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter).IsAssignableFrom(other.GetType()))
      {
        return Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter)other);
      }
      return false;
    }

    /// <summary>
    /// Writes the base part first, then this type's fields in the order UnpackClassifiedFields
    /// reads them; changing one order without the other would shift every later field.
    /// </summary>
    public override void Pack(Utilities.IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      // The return code is narrowed to one byte, matching the 1 counted in GetSpecificByteLength
      // and the ReadByte in UnpackClassifiedFields.
      writer.Write((Byte)this.ReturnCode);
      writer.Write(this.MinInterval);
      writer.Write(this.MaxInterval);
      writer.Write(this.Latency);
      writer.Write(this.SupervisionTimeout);
    }

    /// <summary>
    /// Builds a fresh instance, whose constructor supplies the leaf, then copies the five values
    /// through its properties.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter CloneSpecific()
    {
      var clone = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter();
      clone.ReturnCode = this.ReturnCode;
      clone.MinInterval = this.MinInterval;
      clone.MaxInterval = this.MaxInterval;
      clone.Latency = this.Latency;
      clone.SupervisionTimeout = this.SupervisionTimeout;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // Counts this type's own bytes: 1 for the return code plus 2 for each of the four 16-bit
      // values, 9 in all; this must change together with Pack and UnpackClassifiedFields.
      return 1 +
          2 +
          2 +
          2 +
          2;
    }

    /// <summary>
    /// Explicit IHasByteLength implementation that forwards to GetByteLength from the base.
    /// </summary>
    int Utilities.IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

    /// <summary>
    /// Appends the base description first, then each field under its label in the same order the
    /// fields are packed.
    /// </summary>
    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Full);
      PrintableBase.PrintField("Min Interval", this.MinInterval, builder, indent, FieldDisplayMode.Full);
      PrintableBase.PrintField("Max Interval", this.MaxInterval, builder, indent, FieldDisplayMode.Full);
      PrintableBase.PrintField("Latency", this.Latency, builder, indent, FieldDisplayMode.Full);
      PrintableBase.PrintField("Supervision Timeout", this.SupervisionTimeout, builder, indent, FieldDisplayMode.Full);
    }

    /// <summary>
    /// Reads this type's fields with the same order and widths Pack uses, assigning through the
    /// properties so any changed value raises PropertyChanged.
    /// </summary>
    protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
    {
      // Each field is read in its own try block. A failure goes to the unpacker with the field
      // name and the stream, and if HandleException returns, reading carries on with the next
      // field. The combined outcome comes back from unpacker.Result.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // The cast accepts any byte, so a code that matches no named AcmReturnCode member still
        // lands in ReturnCode.
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
      }

      try
      {
        this.MinInterval = reader.ReadUInt16();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "MinInterval", reader.BaseStream);
      }

      try
      {
        this.MaxInterval = reader.ReadUInt16();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "MaxInterval", reader.BaseStream);
      }

      try
      {
        this.Latency = reader.ReadUInt16();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "Latency", reader.BaseStream);
      }

      try
      {
        this.SupervisionTimeout = reader.ReadUInt16();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "SupervisionTimeout", reader.BaseStream);
      }

      return unpacker.Result;
    }

    /// <summary>
    /// Object-typed clone for the base; it returns the copy that CloneSpecific builds.
    /// </summary>
    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_Descriptor
    : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>
  {
    public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_Descriptor()
      : base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter", "Bluetooth Low Energy Management Response Leaf Attribute Get BLE Connection Parameter", "", null)
    { }

    /// <summary>
    /// Returns a new array of the five field descriptors on each call, listed in packing order.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return
          new IFieldDescriptor[]
{
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_ReturnCodeFieldDescriptor(),
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_MinIntervalFieldDescriptor(),
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_MaxIntervalFieldDescriptor(),
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_LatencyFieldDescriptor(),
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_SupervisionTimeoutFieldDescriptor()};
    }
  }

  /// <summary>
  /// Each field descriptor maps a field name onto its property, so SetValue goes through that
  /// property's change check and raises PropertyChanged only for a new value.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_ReturnCodeFieldDescriptor()
      : base("ReturnCode", "Return Code", "")
    { }

    public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_MinIntervalFieldDescriptor
    : FieldDescriptor<UInt16, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_MinIntervalFieldDescriptor()
      : base("MinInterval", "Min Interval", "")
    { }

    public override UInt16 GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent)
    {
      return parent.MinInterval;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent, UInt16 value)
    {
      parent.MinInterval = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_MaxIntervalFieldDescriptor
    : FieldDescriptor<UInt16, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_MaxIntervalFieldDescriptor()
      : base("MaxInterval", "Max Interval", "")
    { }

    public override UInt16 GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent)
    {
      return parent.MaxInterval;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent, UInt16 value)
    {
      parent.MaxInterval = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_LatencyFieldDescriptor
    : FieldDescriptor<UInt16, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_LatencyFieldDescriptor()
      : base("Latency", "Latency", "")
    { }

    public override UInt16 GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent)
    {
      return parent.Latency;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent, UInt16 value)
    {
      parent.Latency = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_SupervisionTimeoutFieldDescriptor
    : FieldDescriptor<UInt16, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter_SupervisionTimeoutFieldDescriptor()
      : base("SupervisionTimeout", "Supervision Timeout", "")
    { }

    public override UInt16 GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent)
    {
      return parent.SupervisionTimeout;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter parent, UInt16 value)
    {
      parent.SupervisionTimeout = value;
    }
  }
}
