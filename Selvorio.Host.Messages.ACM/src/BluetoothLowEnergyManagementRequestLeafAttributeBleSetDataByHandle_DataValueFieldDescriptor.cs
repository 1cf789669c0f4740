/*
 * Gives the meta-structure framework typed access to the DataValue byte list of a
 * BleSetDataByHandle request leaf attribute. GetValue reads the parent's DataValue property and
 * SetValue assigns it directly. DisplayMode marks the field for stream display, and GetListInfo
 * links the list to the DataLength field descriptor.
 */
using Selvorio.MetaStructure.Framework;
using System.IO;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataValueFieldDescriptor() : base("DataValue", "Data Value", @"") { }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Stream; }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Each call builds a new DataLength field descriptor for the third slot and leaves the
            // other three slots null.
            return new ListFieldInfo<byte>(null, null, new BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle_DataLengthFieldDescriptor(), null);
        }

        public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent)
        {
            return parent.DataValue;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle parent, IList<byte> value)
        {
            parent.DataValue = value;
        }
    }
}
