/*
 * Byte leaf codes for the BluetoothManagement branch. The values are not contiguous: 4 to 7, 10
 * and 11 have no member, and 26 to 31 are declared after 35, so declaration order is not numeric
 * order.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BluetoothManagementLeaf : byte
    {
        
        BtOn = 0,
        
        BtOff = 1,
        
        SetBtAddress = 2,
        
        GetBtAddress = 3,
        
        SetDeviceName = 8,
        
        GetDeviceName = 9,
        
        SetBtMode = 12,
        
        GetBtMode = 13,
        
        SetBtSlaveEnablePin = 14,
        
        GetBtSlavePinStatus = 15,
        
        SetBtSlavePinValue = 16,
        
        GetBtSlavePinValue = 17,
        
        SetBtAdvInterval = 18,
        
        GetBtAdvInterval = 19,
        
        BtSendData = 20,
        
        BtReceiveIndicate = 21,
        
        BtDisconnect = 22,
        
        BtMasterScan = 23,
        
        BtMasterConnect = 24,
        
        GetBTConnectionStatus = 25,
        
        /// <summary>
        /// Numbered 32 rather than 26, because 26 to 31 belong to the discoverability,
        /// connectability and MfiEap name pairs declared below.
        /// </summary>
        BTConnectionStatusIndication = 32,
        
        AcmTmSwitchGpioSet = 33,
        
        AcmTmSwitchGpioGet = 34,
        
        BtScanResultIndication = 35,
        
        /// <summary>
        /// Values 26 to 31 fill the gap between GetBTConnectionStatus at 25 and the indication at
        /// 32, as three adjacent Set/Get pairs.
        /// </summary>
        SetBtDiscoverability = 26,
        
        GetBtDiscoverability = 27,
        
        SetBtConnectability = 28,
        
        GetBtConnectability = 29,
        
        SetBtMfiEapName = 30,
        
        GetBtMfiEapName = 31,
    }
}
