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
  /// Request leaf that asks for the BLE role.
  /// </summary>
  public class BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet>, IHasByteLength
  {
    /// <summary>
    /// No payload beyond the base fields, and Leaf is fixed to BleRoleGet.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet()
        : base()
    {
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = BluetoothLowEnergyManagementLeaf.BleRoleGet;
    }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != BluetoothLowEnergyManagementLeaf.BleRoleGet)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleRoleGet");
      }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet other)
    {
      // ReferenceEquals tests for null without going through any == operator overload.
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other);
    }

    public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
    {
      // Null and other leaf types compare unequal. Derived types pass the IsAssignableFrom test,
      // and the cast after it cannot fail.
      if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet).IsAssignableFrom(other.GetType()))
        return this.Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
    }

    public BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet CloneSpecific()
    {
      var clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet();
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // No bytes of its own, because Pack writes only the base fields and UnpackClassifiedFields
      // reads nothing.
      return 0;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Nothing is read, so no exception ever reaches this unpacker.
      var unpacker = new PackableBase.Unpacker();
      return unpacker.Result;
    }

    public override object Clone()
    {
      // A new instance is a full copy, since there are no fields to carry over.
      return this.CloneSpecific();
    }
  }

  internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet>
  {
    public _BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet", "Bluetooth Low Energy Management Request Leaf Attribute Ble Role Get", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
      };
    }
  }
}
