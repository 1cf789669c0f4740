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
  /// Request leaf that sets the BLE role.
  /// </summary>
  public class BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet>, IHasByteLength
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet()
        : base()
    {
      // The default Role is the enum value 0. It is written to the field directly, so no change
      // event fires.
      this.role = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = BluetoothLowEnergyManagementLeaf.BleRoleSet;
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet(BleRole role)
      : this()
    {
      // Assigned through the property, so a non-zero role raises PropertyChanged during
      // construction.
      this.Role = role;
    }

    private BleRole role;
    public BleRole Role
    {
      get { return this.role; }
      set
      {
        // An equal role returns early, so PropertyChanged fires only on a real change.
        if (value == this.Role)
          return;
        this.role = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Role"));
      }
    }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != BluetoothLowEnergyManagementLeaf.BleRoleSet)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleRoleSet");
      }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.Role.Equals(other.Role);
    }

    public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet).IsAssignableFrom(other.GetType()))
        return this.Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // One byte, the 1 counted by GetSpecificByteLength. The cast keeps only the low 8 bits of
      // Role's value.
      writer.Write((byte)this.Role);
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet CloneSpecific()
    {
      var clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet();
      // Copied through the setter. The clone starts at 0, so a different role raises its change
      // event.
      clone.Role = this.Role;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for Role, matching the single byte Pack writes and UnpackClassifiedFields reads.
      return 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Role", Role, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Any byte is accepted, because the cast does not check that the value names a BleRole
        // member.
        this.Role = (BleRole)reader.ReadByte();
      }
      catch (Exception ex)
      {
        // On a failed read, Role keeps its previous value and the failure is recorded under the
        // name Role.
        unpacker.HandleException(ex, "Role", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet>
  {
    public _BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet", "Bluetooth Low Energy Management Request Leaf Attribute Ble Role Set", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet_RoleFieldDescriptor()
      };
    }
  }

  /// <summary>
  /// Exposes Role to the framework. SetValue goes through the property, so an equal value raises no
  /// change event.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet_RoleFieldDescriptor : FieldDescriptor<BleRole, BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet_RoleFieldDescriptor() : base("Role", "Role", "") { }

    public override BleRole GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet parent)
    {
      return parent.Role;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet parent, BleRole value)
    {
      parent.Role = value;
    }
  }
}
