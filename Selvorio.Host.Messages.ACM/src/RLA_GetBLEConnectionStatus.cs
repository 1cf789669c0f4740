/*
 * Models the response body for the BLE connection-status query: a one-byte return code followed by
 * a one-byte connection status. The constructor pins the leaf classifier to
 * GetBleConnectionStatus, and properties raise PropertyChanged only on a real change. Pack,
 * GetSpecificByteLength, UnpackClassifiedFields and WriteDescription all keep the same two-field
 * order after the base part. The descriptor classes expose both fields to the metadata framework
 * by name.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM
{
  public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus
    : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus>, Utilities.IHasByteLength
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus()
      : base()
    {
      returnCode = AcmReturnCode.Success;
      // A fresh instance reads as a successful response for a disconnected link; because the
      // fields are set directly, no PropertyChanged is raised.
      connectionStatus = BleConnectionStatus.Disconnected;
      // The Leaf override never stores a value, so this base.Leaf write is the only thing that
      // tags the object.
      base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus;
    }

    /// <summary>
    /// Chains to the default constructor first, so passing Success and Disconnected raises no
    /// notifications, while any other value raises one for its property.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus(AcmReturnCode returnCode, BleConnectionStatus connectionStatus)
      : this()
    {
      this.ReturnCode = returnCode;
      this.ConnectionStatus = connectionStatus;
    }

    private AcmReturnCode returnCode;

    private BleConnectionStatus connectionStatus;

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

    public BleConnectionStatus ConnectionStatus
    {
      get { return this.connectionStatus; }
      set
      {
        if (value == ConnectionStatus)
          return;
        this.connectionStatus = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ConnectionStatus"));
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
        // Setting the same leaf is accepted and ignored; any other leaf throws, which keeps the
        // object's type and its classifier in agreement.
        if (value != BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleConnectionStatus");
      }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus other)
    {
      if (other == null)
        return false;
      return
          base.Equals(other) &&
          this.ReturnCode.Equals(other.ReturnCode) &&
          this.ConnectionStatus.Equals(other.ConnectionStatus);
    }

    public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
    {
      // Accepts this type or a subclass and defers to the typed Equals; other leaf types and null
      // compare unequal.
      if (other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus).IsAssignableFrom(other.GetType()))
      {
        return Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus)other);
      }
      return false;
    }

    public override void Pack(Utilities.IEndianBinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write((Byte)this.ReturnCode);
      // Each enum is cast to a byte; together with the return code these are the two bytes that
      // GetSpecificByteLength counts.
      writer.Write((Byte)this.ConnectionStatus);
    }

    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus CloneSpecific()
    {
      var clone = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus();
      clone.ReturnCode = this.ReturnCode;
      clone.ConnectionStatus = this.ConnectionStatus;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for ReturnCode plus one for ConnectionStatus; keep this in step with Pack and the
      // unpacker.
      return 1 +
          1;
    }

    int Utilities.IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Full);
      PrintableBase.PrintField("Connection Status", this.ConnectionStatus, builder, indent, FieldDisplayMode.Full);
    }

    protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
    {
      // Reads the two bytes in Pack's order, each in its own try block. A failed ReturnCode read
      // is reported under its name, and if HandleException returns, ConnectionStatus is still
      // read.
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
        // The cast takes any byte, including values that match no BleConnectionStatus member.
        this.ConnectionStatus = (BleConnectionStatus)reader.ReadByte();
      }
      catch (Exception exception)
      {
        unpacker.HandleException(exception, "ConnectionStatus", reader.BaseStream);
      }

      return unpacker.Result;
    }

    /// <summary>
    /// Returns CloneSpecific's copy, which gets its leaf from the constructor and copies both
    /// fields.
    /// </summary>
    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_Descriptor
    : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus>
  {
    public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_Descriptor()
      : base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus", "Bluetooth Low Energy Management Response Leaf Attribute Get Ble Connection Status", "", null)
    { }

    /// <summary>
    /// Builds a new two-element array on each call, in packing order.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return
          new IFieldDescriptor[]
{
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_ReturnCodeFieldDescriptor(),
          new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_ConnectionStatusFieldDescriptor()};
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_ReturnCodeFieldDescriptor
    : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_ReturnCodeFieldDescriptor()
      : base("ReturnCode", "Return Code", "")
    { }

    public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_ConnectionStatusFieldDescriptor
    : FieldDescriptor<BleConnectionStatus, BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus_ConnectionStatusFieldDescriptor()
      : base("ConnectionStatus", "Connection Status", "")
    { }

    public override BleConnectionStatus GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus parent)
    {
      return parent.ConnectionStatus;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus parent, BleConnectionStatus value)
    {
      parent.ConnectionStatus = value;
    }
  }
}
