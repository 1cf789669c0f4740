/*
 * Describes the byte-backed BluetoothManagementLeaf enumeration as metadata. The constructor
 * supplies the enum's name and display name, and GetEntries supplies one entry per named value
 * with its display text and raw byte. A forwarding member hands the same list to callers that only
 * know the non-generic IGetEntries interface, so both paths see identical entries. These byte
 * values are the ones BluetoothManagementRequestLeafAttribute reads and writes as its single-byte
 * Leaf classifier.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    ///内部类，反映BluetoothManagementLeaf的元数据。
    /// 注意：这个类的作用是用来在原有的BluetoothManagementLeaf类上挂载
    /// 元数据的信息，而不引入特别的属性语法，这是保证向下兼容的重要手段。
    /// 另外，模块可以参考这里的写法去为其它类型挂载元数据。
    /// </summary>
    internal class _BluetoothManagementLeaf_Descriptor : EnumDescriptor<BluetoothManagementLeaf, byte>, IGetEntries
    {
        /// <summary>
        /// Passes the enum's internal name, a spaced display name, an empty description and a false
        /// flag to the EnumDescriptor base; the entries themselves come only from GetEntries.
        /// </summary>
        public _BluetoothManagementLeaf_Descriptor()
            : base("BluetoothManagementLeaf", "Bluetooth Management Leaf", "", false)
        {
        }

        /// <summary>
        /// Builds a fresh array of 30 entries on every call, so each caller gets its own array
        /// rather than a shared one.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries are not in byte order: 0x1A to 0x1F come after 0x23, and values such as 0x04
            // to 0x07, 0x0A and 0x0B are absent. Several listed values, for example
            // BtReceiveIndicate 0x15 and BtScanResultIndication 0x23, have no request subtype in
            // StaticUnpack, so reading byte 0x15 there yields
            // BluetoothManagementRequestLeafAttributeDefault. The hex values match the decimal
            // casts in the request descriptor; for example, AcmTmSwitchGpioGet 0x22 is (byte)34
            // there.
            return new[]
                       {
                           new EnumEntryDescriptor<byte>("BtOn", "BT On", "", 0x00, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtOff", "BT Off", "", 0x01, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtAddress", "Set Bt Address", "", 0x02, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtAddress", "Get Bt Address", "", 0x03, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetDeviceName", "Set Device Name", "", 0x08, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetDeviceName", "Get Device Name", "", 0x09, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtMode", "Set Bt Mode", "", 0x0C, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtMode", "Get Bt Mode", "", 0x0D, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtSlaveEnablePin", "Set Bt Slave Enable Pin", "", 0x0E, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtSlavePinStatus", "Get Bt Slave Pin Status", "", 0x0F, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtSlavePinValue", "Set Bt Slave Pin Value", "", 0x10, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtSlavePinValue", "Get Bt Slave Pin Value", "", 0x11, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtAdvInterval", "Set Bt Adv Interval", "", 0x12, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtAdvInterval", "Get Bt Adv Interval", "", 0x13, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtSendData", "Bt Send Data", "", 0x14, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtReceiveIndicate", "Bt Receive Indicate", "", 0x15, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtDisconnect", "Bt Disconnect", "", 0x16, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtMasterScan", "Bt Master Scan", "", 0x17, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtMasterConnect", "Bt Master Connect", "", 0x18, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBTConnectionStatus", "Get BT Connection Status", "", 0x19, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BTConnectionStatusIndication", "BT Connection Status Indication", "", 0x20, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("AcmTmSwitchGpioSet", "Acm Tm Switch Gpio Set", "", 0x21, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("AcmTmSwitchGpioGet", "Acm Tm Switch Gpio Get", "", 0x22, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("BtScanResultIndication", "Bt Scan Result Indication", "", 0x23, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtDiscoverability", "Set Bt Discoverability", "", 0x1A, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtDiscoverability", "Get Bt Discoverability", "", 0x1B, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtConnectability", "Set Bt Connectability", "", 0x1C, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtConnectability", "Get Bt Connectability", "", 0x1D, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("SetBtMfiEapName", "Set Bt Mfi Eap Name", "", 0x1E, EnumEntryOptions.None),
                           new EnumEntryDescriptor<byte>("GetBtMfiEapName", "Get Bt Mfi EAP Name", "", 0x1F, EnumEntryOptions.None),

                       };
        }

        /// <summary>
        /// Exposes the same entries through the non-generic interface; the typed sequence converts
        /// by IEnumerable covariance, so no projection is made beyond the new array GetEntries
        /// builds.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    }
}
