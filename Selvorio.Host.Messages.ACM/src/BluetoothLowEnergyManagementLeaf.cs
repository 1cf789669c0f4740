/*
 * Byte leaf codes for the BluetoothLowEnergyManagement branch, numbered 0 to 41 with no gaps. Most
 * Set/Get pairs sit on adjacent values, such as address 2 and 3, advertising name 8 and 9, and
 * connection parameter 31 and 32. Several Indication leaves follow directly after the request they
 * relate to: scan result 17 after master scan 16, connection status 19 after 18, and service
 * discovery result 26 after discover 25.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BluetoothLowEnergyManagementLeaf : byte
    {
        
        BleOn = 0,
        
        BleOff = 1,
        
        SetBleAddress = 2,
        
        GetBleAddress = 3,
        
        SetBleAdvertisementTxPower = 4,
        
        GetBleAdvertisementTxPower = 5,
        
        SetBleConnectionTxPower = 6,
        
        GetBleConnectionTxPower = 7,
        
        SetAdvertisementName = 8,
        
        GetAdvertisementName = 9,
        
        EnableAdvertise = 10,
        
        DisableAdvertise = 11,
        
        BleSendData = 12,
        
        BleReceiveIndicate = 13,
        
        BleConnect = 14,
        
        BleDisconnect = 15,
        
        BleMasterScan = 16,
        
        BleScanResultIndication = 17,
        
        GetBleConnectionStatus = 18,
        
        BleConnectionStatusIndication = 19,
        
        BleRoleSet = 20,
        
        BleRoleGet = 21,
        
        BleOta = 22,
        
        BleDefaultSetting = 23,
        
        BleGetSlaveDeviceName = 24,
        
        BleDiscover = 25,
        
        DiscoverServiceResultIndication = 26,
        
        DiscoverCharacteristicsResultIndication = 27,
        
        BleSetDataByHandle = 28,
        
        BleReceiveDataByHandle = 29,
        
        BleReadValueOfHandle = 30,
        
        SetBleConnectionParameter = 31,
        
        GetBleConnectionParameter = 32,
        
        /// <summary>
        /// The Set and Get codes for the handle and for broadcast name search are interleaved:
        /// SetBleHandle 33 pairs with GetBleHandle 35, not 34.
        /// </summary>
        SetBleHandle = 33,
        
        SetBleBroadcastNameSearch = 34,
        
        GetBleHandle = 35,
        
        GetBleBroadcastNameSearch = 36,
        
        SetBleTeminalParameter = 37,
        
        GetBleTeminalParameter = 38,
        
        SetBleIDScan = 39,
        
        SetBleIDBindAndUnBind = 40,
        
        /// <summary>
        /// This is the highest value. Existing numbers are packed as raw bytes, so new leaves go
        /// after 41 rather than renumbering.
        /// </summary>
        GetBleBindConnectDeviceInfo = 41,
    }
}
