namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Leaf for Wifi Management
    /// </summary>
    public enum WifiManagementLeaf : byte
    {
        /// <summary>
        /// Turn on Wifi radio
        /// </summary>
        WifiOn = 0,

        /// <summary>
        /// Turn off Wifi radio
        /// </summary>
        WifiOff = 1,

        /// <summary>
        /// Join to a Wifi network
        /// </summary>
        WifiJoin = 2,

        /// <summary>
        /// Leave a Wifi network
        /// </summary>
        WifiLeave = 3,      

        /// <summary>
        /// Set country code
        /// </summary>
        SetCountryCode = 4,

        /// <summary>
        /// Get country code
        /// </summary>
        GetCountryCode = 5,

        /// <summary>
        /// Scan Wifi network
        /// </summary>
        ScanWifiNetwork = 6,

        /// <summary>
        /// Scan result
        /// </summary>
        ScanResult = 7,

        /// <summary>
        /// Get AP info
        /// </summary>
        GetApInfo = 8,

        /// <summary>
        /// Get Sta status
        /// </summary>
        GetStaStatus = 9,

        /// <summary>
        /// Sta status
        /// </summary>
        StaStatus = 10,

        /// <summary>
        /// Set roaming control
        /// </summary>
        SetRoamingControl = 11,

        /// <summary>
        /// Get roaming control
        /// </summary>
        GetRoamingControl = 12,

        /// <summary>
        /// Set Sta band
        /// </summary>
        SetWifiBand = 13,

        /// <summary>
        /// Get Sta band
        /// </summary>
        GetWifiBand = 14,

        /// <summary>
        /// Set Wifi sleep parameter
        /// </summary>
        SetWifiSleepParam = 15,

        /// <summary>
        /// Get Wifi sleep parameter
        /// </summary>
        GetWifiSleepParam = 16,

        /// <summary>
        /// Get Wifi MAC address
        /// </summary>
        GetWifiMacAddress = 17,

        /// <summary>
        /// Setup AP mode
        /// </summary>
        SetupApMode = 18,

        /// <summary>
        /// Soft AP client up notification
        /// </summary>
        SoftApClientUp = 19,

        /// <summary>
        /// Get Soft AP clients
        /// </summary>
        GetSoftApClients = 20,

        /// <summary>
        /// Notify AP mode is down
        /// </summary>
        WifiDown = 21,

        /// <summary>
        /// Get network interface information used in softAP
        /// </summary>
        GetInterface = 22,

        /// <summary>
        /// Get supported EAP method list
        /// </summary>
        GetEapMethodList = 23,

        /// <summary>
        /// Set EAP general configuration
        /// </summary>
        SetEapGeneralConfig = 24,

        /// <summary>
        /// Set EAP certification
        /// </summary>
        SetEapCertification = 25,

        /// <summary>
        /// Ask the mod and exp for EAP method
        /// </summary>
        EapModAndExpIndication = 26,

        /// <summary>
        /// Give the mod and exp calculation result to SLM
        /// </summary>
        EapModAndExpCalculateResult = 27,

        /// <summary>
        /// Indicate the EAP status
        /// </summary>
        EapStatusIndication = 28,

        /// <summary>
        /// hide soft ap
        /// </summary>
        HideSoftAp = 29,

        /// <summary>
        /// join mesh
        /// </summary>
        WifiJoinMesh = 30,

        /// <summary>
        /// enable AMPDU
        /// </summary>
        EnableAMPDU = 31,

        /// <summary>
        /// disable AMPDU
        /// </summary>
        DisableAMPDU = 32,

        /// <summary>
        /// Set soft AP switch
        /// </summary>
        SetSoftApSwitch = 81,

        /// <summary>
        /// Get soft AP switch
        /// </summary>
        GetSoftApSwitch = 82,

        /// <summary>
        /// 设置ssl认证证书路径
        /// </summary>
        Setsslcertification = 33,

        /// <summary>
        /// 后台scan指定ssid
        /// </summary>
        SetScanSpecifiedSsid = 34
	}
}
