/*
 * Lets the metadata framework read and write four fields of a
 * BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch by name: two
 * single-byte ids and two byte lists. Each descriptor keeps no reference to a parent. The
 * framework hands it the parent object on every call, and GetValue and SetValue go straight
 * through the matching property on that object, so whatever those properties do still applies. The
 * two list descriptors also answer GetListInfo.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// Descriptor for the single-byte Ble3Id, passing the base the field name and a spaced label.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble3IdFieldDescriptor
    : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble3IdFieldDescriptor()
      : base("Ble3Id", "Ble3 Id", "")
    { }

    public override System.Byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
    {
      return parent.Ble3Id;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, System.Byte value)
    {
      parent.Ble3Id = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble3SsidFieldDescriptor
    : FieldDescriptor<IList<System.Byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble3SsidFieldDescriptor()
      : base("Ble3Ssid", "Ble3 Ssid", "")
    { }

    public override IListFieldInfo GetListInfo()
    {
      // Builds a new ListFieldInfo on each call rather than caching one, giving 32 for both of its
      // first two arguments and null for the other two; the Ble4Ssid descriptor below repeats
      // exactly the same values.
      return new ListFieldInfo<System.Byte>((32), (32), null, null);
    }

    public override IList<System.Byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
    {
      return parent.Ble3Ssid;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, IList<System.Byte> value)
    {
      // Stores the given list through the parent's property; this method checks neither null nor
      // length, so any such handling rests with that property.
      parent.Ble3Ssid = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble4IdFieldDescriptor
    : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble4IdFieldDescriptor()
      : base("Ble4Id", "Ble4 Id", "")
    { }

    public override System.Byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
    {
      return parent.Ble4Id;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, System.Byte value)
    {
      parent.Ble4Id = value;
    }
  }

  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble4SsidFieldDescriptor
    : FieldDescriptor<IList<System.Byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble4SsidFieldDescriptor()
      : base("Ble4Ssid", "Ble4 Ssid", "")
    { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<System.Byte>((32), (32), null, null);
    }

    public override IList<System.Byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
    {
      return parent.Ble4Ssid;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, IList<System.Byte> value)
    {
      parent.Ble4Ssid = value;
    }
  }
}
