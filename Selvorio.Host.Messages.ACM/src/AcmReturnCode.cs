/*
 * Byte-sized result codes, grouped in numeric bands: 0 to 6 are general outcomes, 96 to 101 are
 * Wi-Fi states, 128 to 132 are network and socket errors, 160 and 161 are Bluetooth, and 176 to
 * 182 are bucket and object errors. Success is 0, and it is the value ReturnCode starts with in
 * the WifiOn and WifiOff response types shown here.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum AcmReturnCode : byte
    {
        
        Success = 0,
        
        Failed = 1,
        
        Pending = 2,
        
        TimeOut = 3,
        
        BadParameter = 4,
        
        Busy = 5,
        
        Unsupported = 6,
        
        WifiNotOn = 96,
        
        WifiNotJoin = 97,
        
        WifiAlreadyJoin = 98,
        
        WifiAlreadyOn = 99,
        
        WifiAlreadySetAp = 100,
        
        WifiBadChannel = 101,
        
        NetworkNoIP = 128,
        
        InvalidSocketId = 129,
        
        SocketNotConnected = 130,
        
        NoSocketResource = 131,
        
        BindFailed = 132,
        
        BtNotOn = 160,
        
        BtNotConnect = 161,
        
        InvalidBucketName = 176,
        
        AccessDenied = 177,
        
        TooManyBuckets = 178,
        
        BucketNotFound = 179,
        
        ObjectNotFound = 180,
        
        BucketNotEmpty = 181,
        
        BadRequest = 182,
    }
}
