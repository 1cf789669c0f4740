/*
 * Describes the Device Name Length field of the Set Device Name request for the metadata
 * framework. CanSetValue is false and only GetValue is given, because the value is computed from
 * the name list's count.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, BluetoothManagementRequestLeafAttributeSetDeviceName>
    {
        public BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameLengthFieldDescriptor()
            : base(@"DeviceNameLength", @"Device Name Length", @"")
        { }

        
        /// <summary>
        /// Read-only because the parent has no setter; the length changes only by changing the name
        /// list.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        
        public override byte GetValue(BluetoothManagementRequestLeafAttributeSetDeviceName parent)
        {
            return parent.DeviceNameLength;
        }

    }
}
