/*
 * Describes the Device Name String field of the Set Device Name request as a byte list for the
 * metadata framework. Get and set go to the parent's DeviceNameString property, so a null value
 * makes that setter throw.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameStringFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothManagementRequestLeafAttributeSetDeviceName>
    {
        public BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameStringFieldDescriptor()
            : base(@"DeviceNameString", @"Device Name String", @"")
        { }

        /// <summary>
        /// Builds a new ListFieldInfo on each call. It links the list to the Device Name Length
        /// descriptor, the field written in front of it when packing.
        /// </summary>
        public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(
                null,
				null,
                new BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameLengthFieldDescriptor()
                ,null
                );
		}
        
        public override IList<byte> GetValue(BluetoothManagementRequestLeafAttributeSetDeviceName parent)
        {
            return parent.DeviceNameString;
        }

        public override void SetValue(BluetoothManagementRequestLeafAttributeSetDeviceName parent, IList<byte> value)
        {
            parent.DeviceNameString = value;
        }
    }
}
