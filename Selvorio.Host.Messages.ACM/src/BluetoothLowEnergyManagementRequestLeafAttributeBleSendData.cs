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
  /// Request leaf that sends data to a connected BLE peer; the layout mirrors the BleReceiveIndicate
  /// indication.
  /// </summary>
  public class BluetoothLowEnergyManagementRequestLeafAttributeBleSendData : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleSendData>, IHasByteLength
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSendData()
        : base()
    {
      // Both fields start non-null because their setters reject null, and Pack, Equals and Length
      // read them without null checks.
      this.address = new global::Utilities.MacAddress();
      this.data = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = BluetoothLowEnergyManagementLeaf.BleSendData;
    }

    /// <summary>
    /// Address goes through its setter, so a null address throws ArgumentNullException. The bytes
    /// are appended to the list the default constructor created.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSendData(global::Utilities.MacAddress address, IEnumerable<byte> data)
      : this()
    {
      this.Address = address;
      ListOps.AddRange(this.Data, data);
    }

    private global::Utilities.MacAddress address;
    public global::Utilities.MacAddress Address
    {
      get { return this.address; }
      set
      {
        // Assigning the instance already held returns before the null check and raises no
        // PropertyChanged.
        if (object.ReferenceEquals(value, this.Address))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.address = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Address"));
      }
    }

    private IList<byte> data;
    public IList<byte> Data
    {
      get { return this.data; }
      set
      {
        if (object.ReferenceEquals(value, this.Data))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.data = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Data"));
      }
    }

    /// <summary>
    /// Derived from the list on every read; change it by changing Data.
    /// </summary>
    public byte Length
    {
      // The count is cast to byte, so only its low eight bits remain: 300 items read as 44.
      get { return (byte)this.Data.Count; }
    }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != BluetoothLowEnergyManagementLeaf.BleSendData)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleSendData");
      }
    }

    /// <summary>
    /// Data is compared item by item with SequenceEqual, so two lists of different types with the
    /// same bytes count as equal.
    /// </summary>
    public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.Address.Equals(other.Address)
        && this.Data.SequenceEqual(other.Data);
    }

    /// <summary>
    /// An instance of this type or of any subclass passes the type check. Null or any other leaf
    /// type gives false.
    /// </summary>
    public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData).IsAssignableFrom(other.GetType()))
        return this.Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleSendData)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      this.Address.Pack(writer);
      // This count byte comes before the data, and UnpackClassifiedFields reads it to learn how
      // many data bytes follow.
      writer.Write(this.Length);
      for (int i = 0; i < this.Data.Count; ++i)
        writer.Write(this.Data[i]);
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeBleSendData CloneSpecific()
    {
      // The constructor already sets the fixed classifier, so only Address and Data are carried
      // over.
      var clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleSendData();
      clone.Address = this.Address.Clone();
      clone.Data = ListOps.Clone(this.Data);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 6 bytes for the address, 1 for the length, then one per data byte. For example, 10 data
      // bytes give 17.
      return 6 + 1 + this.Data.Count;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Address", Address, builder, indent);
      PrintableBase.PrintField("Length", Length, builder, indent);
      PrintableBase.PrintField("Data", Data, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Each field is read in its own try block, so a failure is reported to the unpacker under
      // that field's name.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // The address is filled in place, so its setter and its PropertyChanged are not used here.
        this.Address.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Address", reader.BaseStream);
      }
      // Starts at 0, so if the length byte cannot be read, the data loop below reads no bytes.
      byte DataCount = 0;
      try
      {
        DataCount = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Length", reader.BaseStream);
      }
      try
      {
        // Cleared first so that unpacking into a used instance replaces the old bytes instead of
        // appending to them.
        this.Data.Clear();
        // Reads exactly DataCount bytes. If a read fails, Data keeps the bytes read before it.
        while (this.Data.Count < DataCount)
          this.Data.Add(reader.ReadByte());
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Data", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleSendData>
  {
    public _BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeBleSendData", "Bluetooth Low Energy Management Request Leaf Attribute Ble Send Data", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_AddressFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_LengthFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_DataFieldDescriptor()
      };
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_AddressFieldDescriptor : FieldDescriptor<global::Utilities.MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeBleSendData>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_AddressFieldDescriptor() : base("Address", "Address", "") { }

    public override global::Utilities.MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData parent)
    {
      return parent.Address;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData parent, global::Utilities.MacAddress value)
    {
      parent.Address = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_LengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeBleSendData>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_LengthFieldDescriptor() : base("Length", "Length", "") { }

    /// <summary>
    /// Length is derived from Data, so it is shown but cannot be written.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData parent)
    {
      return parent.Length;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_DataFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeBleSendData>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_DataFieldDescriptor() : base("Data", "Data", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // The item count of Data comes from the Length field.
      return new ListFieldInfo<byte>(null, null, new BluetoothLowEnergyManagementRequestLeafAttributeBleSendData_LengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData parent)
    {
      return parent.Data;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData parent, IList<byte> value)
    {
      parent.Data = value;
    }
  }
}
