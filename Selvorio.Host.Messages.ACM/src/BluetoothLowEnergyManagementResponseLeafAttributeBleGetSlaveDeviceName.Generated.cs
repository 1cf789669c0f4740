/*
 * Describes the SlaveDeviceName list field of the BleGetSlaveDeviceName response to the
 * meta-structure framework. Reads and writes go straight through the parent's SlaveDeviceName
 * property, and the list's length is linked to the SlaveCount field.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveDeviceNameFieldDescriptor
        : FieldDescriptor<IList<BleSlaveName>, BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveDeviceNameFieldDescriptor()
            : base("SlaveDeviceName", "Slave Device Name", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // A new list info is built on every call, tying this list to a fresh SlaveCount field
            // descriptor; the other three constructor arguments are left null.
            var listInfo = new ListFieldInfo<BleSlaveName>(null, null, new BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName_SlaveCountFieldDescriptor(), null);

            return listInfo;
        }

        public override IList<BleSlaveName> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName parent)
        {
            return parent.SlaveDeviceName;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName parent, IList<BleSlaveName> value)
        {
            parent.SlaveDeviceName = value;
        }
    }
}
