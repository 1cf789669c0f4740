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
  /// Request leaf that binds or unbinds a BLE slave device by name and MAC address.
  /// </summary>
  public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind>, IHasByteLength
  {
    /// <summary>
    /// Fields are assigned directly here, so a new instance raises no PropertyChanged while it is
    /// built.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind()
        : base()
    {
      // GetSpecificByteLength counts 32 bytes for Name, while Pack and unpack walk Name.Count
      // entries. The three agree only while Name holds 32 bytes.
      this.name = new BoundedList<byte>(typeof(byte), 32, 32);
      this.bleMacAddress = new global::Utilities.MacAddress();
      this.bindState = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind;
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind(IEnumerable<byte> name, global::Utilities.MacAddress bleMacAddress, BleBindMode bindState)
      : this()
    {
      // Name is filled through ListOps.SetEntries rather than assigned, so the list created by
      // this() stays the instance in use.
      ListOps.SetEntries(this.Name, name);
      this.BleMacAddress = bleMacAddress;
      this.BindState = bindState;
    }

    private IList<byte> name;
    public IList<byte> Name
    {
      get { return this.name; }
      set
      {
        if (object.ReferenceEquals(value, this.Name))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.name = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Name"));
      }
    }

    private global::Utilities.MacAddress bleMacAddress;
    public global::Utilities.MacAddress BleMacAddress
    {
      get { return this.bleMacAddress; }
      set
      {
        if (object.ReferenceEquals(value, this.BleMacAddress))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.bleMacAddress = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("BleMacAddress"));
      }
    }

    private BleBindMode bindState;
    public BleBindMode BindState
    {
      get { return this.bindState; }
      set
      {
        if (value == this.BindState)
          return;
        this.bindState = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("BindState"));
      }
    }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleIDBindAndUnBind");
      }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Name is compared entry by entry, so two instances with separate lists of equal bytes are
      // equal.
      return base.Equals(other)
        && this.Name.SequenceEqual(other.Name)
        && this.BleMacAddress.Equals(other.BleMacAddress)
        && this.BindState.Equals(other.BindState);
    }

    public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom also admits subclasses, which are then compared on the fields of this
      // type.
      if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind).IsAssignableFrom(other.GetType()))
        return this.Equals((BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      for (int i = 0; i < this.Name.Count; ++i)
        writer.Write(this.Name[i]);
      this.BleMacAddress.Pack(writer);
      // BindState is one byte on the wire, the 1 in GetSpecificByteLength.
      writer.Write((byte)this.BindState);
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind CloneSpecific()
    {
      var clone = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind();
      clone.Name = ListOps.Clone(this.Name);
      clone.BleMacAddress = this.BleMacAddress.Clone();
      clone.BindState = this.BindState;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 32 bytes of Name, 6 of BleMacAddress and 1 of BindState make 39. Change this together with
      // Pack.
      return 32 + 6 + 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Name", Name, builder, indent);
      PrintableBase.PrintField("Ble Mac Address", BleMacAddress, builder, indent);
      PrintableBase.PrintField("Bind State", BindState, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Each field has its own try block, so a failure on one is recorded by the unpacker and the
      // following fields are still read.
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Bytes go into the existing list by index, so the Name setter is not used and raises no
        // PropertyChanged.
        for (int i = 0; i < this.Name.Count; ++i)
          this.Name[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Name", reader.BaseStream);
      }
      try
      {
        this.BleMacAddress.Unpack(reader);
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "BleMacAddress", reader.BaseStream);
      }
      try
      {
        // The byte is cast without a range check, so values outside BleBindMode are kept.
        this.BindState = (BleBindMode)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "BindState", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind>
  {
    public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind", "Bluetooth Low Energy Management Request Leaf Attribute Set Ble IDBind And Un Bind", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_NameFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_BleMacAddressFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_BindStateFieldDescriptor()
      };
    }
  }
}
