/*
 * Exposes the BtMode property of the Set Bt Mode request leaf to the metadata framework by name
 * and display label. Reads and writes go straight to the parent's BtMode property, so any
 * notification or checks come from that property.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothManagementRequestLeafAttributeSetBtMode_BtModeFieldDescriptor : FieldDescriptor<AcmBtMode, BluetoothManagementRequestLeafAttributeSetBtMode>
    {
        public BluetoothManagementRequestLeafAttributeSetBtMode_BtModeFieldDescriptor()
            : base(@"BtMode", @"Bt Mode", @"")
        { }

        public override AcmBtMode GetValue(BluetoothManagementRequestLeafAttributeSetBtMode parent)
        {
            return parent.BtMode;
        }

        public override void SetValue(BluetoothManagementRequestLeafAttributeSetBtMode parent, AcmBtMode value)
        {
            parent.BtMode = value;
        }
    }
}
