namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Each value is sent to the device as one byte; keep the numbers fixed, since they must match
    /// the device's security codes.
    /// </summary>
    public enum WifiSecurityCode : byte
    {
        Open = 0,

        Wep_Psk = 1,

        Wep_Shared = 2,

        Wpa_Tkip_Psk = 3,

        Wpa_Aes_Psk = 4,

        Wpa2_Aes_Psk = 5,

        Wpa2_Tkip_Psk = 6,

        Wpa2_Mixed_Psk = 7,

        Wps_Open = 8,

        Wps_Secure = 9,

        Wpa2_Mixed_Eap = 10,

        Wpa2_Tkip_Eap = 11,

        Wpa2_Aes_Eap = 12,

        Wpa_Tkip_Eap = 13,

        Wpa_Aes_Eap = 14,

        Wpa_Mixed_Eap = 15,

        Wpa_Mixed_Psk = 16
    }

}
