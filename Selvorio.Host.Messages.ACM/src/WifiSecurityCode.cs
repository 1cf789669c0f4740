/*
 * Byte codes 0 to 16 for Wi-Fi security modes, together with an internal EnumDescriptor that lists
 * each member with an upper-case display name and its numeric value. The descriptor repeats names
 * and values by hand rather than reading them from the enum, so adding, renaming or renumbering a
 * member needs the matching entry updated, or the two disagree.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System.Collections.Generic;
    
    /// <summary>
    /// Open is 0, so a zero-initialized field reads as Open.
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
        
        /// <summary>
        /// Wpa_Mixed_Psk is 16, placed after the EAP modes rather than beside Wpa2_Mixed_Psk at 7.
        /// </summary>
        Wpa_Mixed_Psk = 16,
    }
    internal class _WifiSecurityCode_Descriptor : EnumDescriptor<WifiSecurityCode, byte>, IGetEntries
    {
        
        public _WifiSecurityCode_Descriptor() : 
                base("WifiSecurityCode", "Wifi Security Code", "", false)
        {
        }
        
        /// <summary>
        /// Builds a new array on every call. Each entry holds the member name, an upper-case label
        /// such as WPA2_AES_PSK for Wpa2_Aes_Psk, an empty description, the byte value and default
        /// options.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
                        new EnumEntryDescriptor<byte>("Open", "Open", "", 0, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wep_Psk", "WEP_PSK", "", 1, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wep_Shared", "WEP_SHARED", "", 2, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa_Tkip_Psk", "WPA_TKIP_PSK", "", 3, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa_Aes_Psk", "WPA_AES_PSK", "", 4, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa2_Aes_Psk", "WPA2_AES_PSK", "", 5, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa2_Tkip_Psk", "WPA2_TKIP_PSK", "", 6, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa2_Mixed_Psk", "WPA2_MIXED_PSK", "", 7, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wps_Open", "WPS_OPEN", "", 8, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wps_Secure", "WPS_SECURE", "", 9, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa2_Mixed_Eap", "WPA2_MIXED_EAP", "", 10, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa2_Tkip_Eap", "WPA2_TKIP_EAP", "", 11, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa2_Aes_Eap", "WPA2_AES_EAP", "", 12, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa_Tkip_Eap", "WPA_TKIP_EAP", "", 13, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa_Aes_Eap", "WPA_AES_EAP", "", 14, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa_Mixed_Eap", "WPA_MIXED_EAP", "", 15, EnumEntryOptions.Default),
                        new EnumEntryDescriptor<byte>("Wpa_Mixed_Psk", "WPA_MIXED_PSK", "", 16, EnumEntryOptions.Default)};
        }
        
        /// <summary>
        /// Returns the same entries typed as IEnumEntryDescriptor, which relies on the covariance
        /// of IEnumerable.
        /// </summary>
        System.Collections.Generic.IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    }
}
