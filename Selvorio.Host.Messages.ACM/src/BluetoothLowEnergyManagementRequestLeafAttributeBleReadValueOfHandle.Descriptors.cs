using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
  // Descriptors of the BleReadValueOfHandle request.
  internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle>
  {
    public _BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle", "Bluetooth Low Energy Management Request Leaf Attribute Ble Read Value Of Handle", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_BdAddressFieldDescriptor(),
        new BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_HandleFieldDescriptor()
      };
    }
  }
  /// <summary>
  /// Exposes BdAddress to the framework. SetValue goes through the property, so a null value throws
  /// ArgumentNullException and an equal value raises no change event.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_BdAddressFieldDescriptor : FieldDescriptor<global::Utilities.MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_BdAddressFieldDescriptor() : base("BdAddress", "Bd Address", "") { }

    public override global::Utilities.MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle parent)
    {
      return parent.BdAddress;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle parent, global::Utilities.MacAddress value)
    {
      parent.BdAddress = value;
    }
  }

  /// <summary>
  /// Exposes Handle to the framework. SetValue goes through the property, so PropertyChanged fires
  /// only when the value differs.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_HandleFieldDescriptor : FieldDescriptor<UInt16, BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle_HandleFieldDescriptor() : base("Handle", "Handle", "") { }

    public override UInt16 GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle parent)
    {
      return parent.Handle;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle parent, UInt16 value)
    {
      parent.Handle = value;
    }
  }
}
