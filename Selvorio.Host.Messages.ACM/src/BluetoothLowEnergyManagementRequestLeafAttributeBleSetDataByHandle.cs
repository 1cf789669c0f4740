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
  /// Request leaf that writes data to a handle of a BLE peer; the layout mirrors the
  /// BleReceiveDataByHandle indication without its type.
  /// </summary>
  public class BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle>, IHasByteLength
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle()
        : base()
    {
      // All reference fields start non-null because their setters reject null. Pack and Equals
      // read them without checks.
      this.bdAddress = new global::Utilities.MacAddress();
      this.handle = 0;
      this.dataValue = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = BluetoothLowEnergyManagementLeaf.BleSetDataByHandle;
    }

    /// <summary>
    /// BdAddress goes through its setter, so null throws. The bytes are appended to the list the
    /// default constructor created.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle(global::Utilities.MacAddress bdAddress, UInt16 handle, IEnumerable<byte> dataValue)
      : this()
    {
      this.BdAddress = bdAddress;
      this.Handle = handle;
      ListOps.AddRange(this.DataValue, dataValue);
    }

    private global::Utilities.MacAddress bdAddress;
    public global::Utilities.MacAddress BdAddress
    {
      get { return this.bdAddress; }
      set
      {
        if (object.ReferenceEquals(value, this.BdAddress))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.bdAddress = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("BdAddress"));
      }
    }

    private UInt16 handle;
    public UInt16 Handle
    {
      get { return this.handle; }
      set
      {
        // An unchanged value returns early, so no PropertyChanged is raised.
        if (value == this.Handle)
          return;
        this.handle = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Handle"));
      }
    }

    private IList<byte> dataValue;
    public IList<byte> DataValue
    {
      get { return this.dataValue; }
      set
      {
        if (object.ReferenceEquals(value, this.DataValue))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.dataValue = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("DataValue"));
      }
    }

    /// <summary>
    /// Derived from the list on every read; change it by changing DataValue.
    /// </summary>
    public byte DataLength
    {
      // Cast to byte, so only the low eight bits of the count remain: 300 items read as 44.
      get { return (byte)this.DataValue.Count; }
    }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != BluetoothLowEnergyManagementLeaf.BleSetDataByHandle)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleSetDataByHandle");
      }
    }

    /// <summary>
    /// The fields are compared in wire order. DataValue is compared item by item, so the list type
    /// does not matter.
    /// </summary>
    public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.BdAddress.Equals(other.BdAddress)
        && this.Handle.Equals(other.Handle)
        && this.DataValue.SequenceEqual(other.DataValue);
    }

    public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
    {
      // Subclass instances pass the type check. Null or any other leaf type gives false.
      if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle).IsAssignableFrom(other.GetType()))
        return this.Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      this.BdAddress.Pack(writer);
      // Handle is written between the address and the length byte, which matches the order
      // UnpackClassifiedFields reads.
      writer.Write(this.Handle);
      writer.Write(this.DataLength);
      for (int i = 0; i < this.DataValue.Count; ++i)
        writer.Write(this.DataValue[i]);
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle CloneSpecific()
    {
      // The constructor supplies the fixed classifier. The other three fields are copied over.
      var clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle();
      clone.BdAddress = this.BdAddress.Clone();
      clone.Handle = this.Handle;
      clone.DataValue = ListOps.Clone(this.DataValue);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 6 bytes for the address, 2 for the UInt16 handle, 1 for the length, then the data. For
      // example, 20 data bytes give 29.
      return 6 + 2 + 1 + this.DataValue.Count;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Bd Address", BdAddress, builder, indent);
      PrintableBase.PrintField("Handle", Handle, builder, indent);
      PrintableBase.PrintField("Data Length", DataLength, builder, indent);
      PrintableBase.PrintField("Data Value", DataValue, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Each field has its own try block, so a failure is reported under its own field name.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Filled in place, so no BdAddress PropertyChanged is raised while unpacking.
        this.BdAddress.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "BdAddress", reader.BaseStream);
      }
      try
      {
        // Assigned through the setter, so unpacking raises a Handle PropertyChanged only when the
        // value differs.
        this.Handle = reader.ReadUInt16();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Handle", reader.BaseStream);
      }
      // Stays 0 if the length byte cannot be read, so the loop below then reads no data bytes.
      byte DataValueCount = 0;
      try
      {
        DataValueCount = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DataLength", reader.BaseStream);
      }
      try
      {
        // Cleared first so that reusing an instance does not append to the old bytes. If a read
        // fails, the bytes read before it are kept.
        this.DataValue.Clear();
        while (this.DataValue.Count < DataValueCount)
          this.DataValue.Add(reader.ReadByte());
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "DataValue", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle>
  {
    public _BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle", "Bluetooth Low Energy Management Request Leaf Attribute Ble Set Data By Handle", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_BdAddressFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_HandleFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataLengthFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataValueFieldDescriptor()
      };
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_BdAddressFieldDescriptor : FieldDescriptor<global::Utilities.MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_BdAddressFieldDescriptor() : base("BdAddress", "Bd Address", "") { }

    public override global::Utilities.MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent)
    {
      return parent.BdAddress;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent, global::Utilities.MacAddress value)
    {
      parent.BdAddress = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_HandleFieldDescriptor : FieldDescriptor<UInt16, BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_HandleFieldDescriptor() : base("Handle", "Handle", "") { }

    public override UInt16 GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent)
    {
      return parent.Handle;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent, UInt16 value)
    {
      parent.Handle = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataLengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataLengthFieldDescriptor() : base("DataLength", "Data Length", "") { }

    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent)
    {
      return parent.DataLength;
    }
  }
}
