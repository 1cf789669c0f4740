/*
 * Byte leaf codes 0 to 18, contiguous, for the SystemManagement branch. Configuration items come
 * as adjacent Set/Get pairs: checksum type at 3 and 4, flow control at 5 and 6, log level at 7 and
 * 8, power save at 9 and 10, and UART baud rate at 11 and 12.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum SystemManagementLeaf : byte
    {
        
        PowerUp = 0,
        
        SoftwareReset = 1,
        
        GetSystemInformation = 2,
        
        SetChecksumType = 3,
        
        GetChecksumType = 4,
        
        SetFlowControl = 5,
        
        GetFlowControl = 6,
        
        SetLogLevel = 7,
        
        GetLogLevel = 8,
        
        SetPowerSaveConfiguration = 9,
        
        GetPowerSaveConfiguration = 10,
        
        SetUartBaudRate = 11,
        
        GetUartBaudRate = 12,
        
        EnterUpgradeMode = 13,
        
        EnterFlashLinkMode = 14,
        
        GetFlashLinkInfo = 15,
        
        GetMacAndSIM = 16,
        
        GetBroadcastDevice = 17,
        
        SetN25DeviceName = 18,
    }
}
