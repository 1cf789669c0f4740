/*
 * Models the response body for the BLE connection transmit-power query: a one-byte return code
 * followed by a signed one-byte power value. The constructor pins the leaf to
 * GetBleConnectionTxPower, and property setters raise PropertyChanged only on change. Packing,
 * length, unpacking and description all follow the same two-field order after the base part.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM
{
  public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower
    : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower>, Utilities.IHasByteLength
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower()
      : base()
    {
      returnCode = AcmReturnCode.Success;
      // Defaults go straight to the fields, Success and a power of 0, so no notification is
      // raised.
      connTxPower = 0;
      // Needed because the Leaf override's setter discards valid values instead of storing them.
      base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleConnectionTxPower;
    }

    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower(AcmReturnCode returnCode, SByte connTxPower)
      : this()
    {
      this.ReturnCode = returnCode;
      this.ConnTxPower = connTxPower;
    }

    private AcmReturnCode returnCode;

    /// <summary>
    /// Signed, so the value ranges from -128 to 127.
    /// </summary>
    private SByte connTxPower;

    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        if (value == ReturnCode)
          return;
        this.returnCode = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
      }
    }

    public SByte ConnTxPower
    {
      get { return this.connTxPower; }
      set
      {
        if (value == ConnTxPower)
          return;
        this.connTxPower = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ConnTxPower"));
      }
    }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
        // Only GetBleConnectionTxPower is accepted, and even then nothing changes; any other value
        // throws.
        if (value != BluetoothLowEnergyManagementLeaf.GetBleConnectionTxPower)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleConnectionTxPower");
      }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower other)
    {
      if (other == null)
        return false;
      // Null is unequal; otherwise the base comparison must hold and both fields must match.
      return
          base.Equals(other) &&
          this.ReturnCode.Equals(other.ReturnCode) &&
          this.ConnTxPower.Equals(other.ConnTxPower);
    }

    public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
    {
      if (other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower).IsAssignableFrom(other.GetType()))
      {
        return Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower)other);
      }
      return false;
    }

    public override void Pack(Utilities.IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write((Byte)this.ReturnCode);
      // Written as a signed byte, so -4 goes out as the single byte 0xFC, and ReadSByte turns it
      // back into -4.
      writer.Write(this.ConnTxPower);
    }

    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower CloneSpecific()
    {
      var clone = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower();
      clone.ReturnCode = this.ReturnCode;
      clone.ConnTxPower = this.ConnTxPower;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for the return code and one for the signed power, 2 in all.
      return 1 +
          1;
    }

    int Utilities.IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Full);
      PrintableBase.PrintField("Conn Tx Power", this.ConnTxPower, builder, indent, FieldDisplayMode.Full);
    }

    protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
    {
      // Mirrors Pack: the return code is read first, then the power. Each read has its own try
      // block, so a bad read is reported by name, and if HandleException returns, the next read
      // still happens.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
      }

      try
      {
        this.ConnTxPower = reader.ReadSByte();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "ConnTxPower", reader.BaseStream);
      }

      return unpacker.Result;
    }

    public override object Clone()
    {
      // Object-typed clone; CloneSpecific gives a new instance with the leaf set by its
      // constructor and both fields copied.
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_Descriptor
    : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower>
  {
    public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_Descriptor()
      : base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower", "Bluetooth Low Energy Management Response Leaf Attribute Get Ble Connection Tx Power", "", null)
    { }

    /// <summary>
    /// Builds a new array on each call, listing the return-code descriptor before the power
    /// descriptor, in packing order.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return
          new IFieldDescriptor[]
{
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_ReturnCodeFieldDescriptor(),
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_ConnTxPowerFieldDescriptor()};
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower_ReturnCodeFieldDescriptor()
      : base("ReturnCode", "Return Code", "")
    { }

    public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower parent)
    {
      return parent.ReturnCode;
    }

    /// <summary>
    /// Goes through the ReturnCode setter, so writing the current value raises no PropertyChanged.
    /// </summary>
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }
}
