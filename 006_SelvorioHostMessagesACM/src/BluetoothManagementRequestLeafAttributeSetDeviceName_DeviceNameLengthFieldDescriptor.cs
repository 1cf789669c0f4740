using Selvorio.MetaStructure.Framework;
using Utilities;
using ComponentFeaturesStandardNet;
using ComponentFeaturesStandardNet.Messages.HostResidentLibraryStatus;
using MessageSenderResultCodes;
using ACM;
using HL.AcmAAP;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, BluetoothManagementRequestLeafAttributeSetDeviceName>
    {
        public BluetoothManagementRequestLeafAttributeSetDeviceName_DeviceNameLengthFieldDescriptor()
            : base(@"DeviceNameLength", @"Device Name Length", @"")
        { }

        
        /// <summary>
        /// Read-only because the value is always the byte count of DeviceNameString. Tooling
        /// changes the length by editing the list.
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
