/*
 * Handles Windows network-adapter and Wi-Fi tasks. WMI queries on Win32_NetworkAdapter find, list,
 * enable and disable adapters by name, while the NativeWifi WlanClient scans networks and BSS
 * entries and connects to open networks. ScanSSID records the interface each network was seen on,
 * which ConnectToOpenSsid needs to store a profile and connect. Several calls block on fixed
 * Thread.Sleep waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NativeWifi;
using System.Threading;
using System.Management;

namespace Utilities 
{
    /// <summary>
    /// One network from ScanSSID; ScanSSID never sets networkConnectable or
    /// wlanNotConnectableReason, so those keep their defaults.
    /// </summary>
    public class WIFISSID
    {
        public string SSID = "";
        public string dot11DefaultAuthAlgorithm = "";
        public string dot11DefaultCipherAlgorithm = "";
        public bool networkConnectable = true;
        public string wlanNotConnectableReason = "";
        public int wlanSignalQuality = 0;
        /// <summary>
        /// Interface the network was seen on; ConnectToOpenSsid calls SetProfile and Connect on it,
        /// so it must not be null.
        /// </summary>
        public WlanClient.WlanInterface wlanInterface = null;
    }

    public class WIFIBSSID
    {
        public string ssid = "";
        public string bssid = "";
        public int rssi = 0;
        public UInt32 linkQuality = 0;
    }

    public class myWlan
    {
        /// <summary>
        /// Converts a channel number and bandwidth to a centre frequency in MHz, treating the
        /// bandwidth's integer value as MHz. The branches are tested in order, so 20 MHz at channel
        /// 36 or above always takes the simple 5 GHz formula.
        /// </summary>
        public static int GetCenterFrequency(IeeeChannelIndex channel, IeeeChannelBandwidth bw)
        {
            int nChannel = (int)channel;
            int nBW = (int)bw;

            if (nChannel < 14)         // 2.4Ghz; 20Mhz: channel	 1 ~ 13; 40Mhz: channel 1 ~ 9
            {
                if (nBW > 40)
                {
                    throw new InvalidOperationException("2.4G bandwdith doesn't support 80M or 160M bandwidth");
                }
                // Example: channel 6 gives 2407 + 6 × 5 = 2437.
                return 2407 + (nChannel * 5);
            }
            else if (nChannel == 14)   // 2.4Ghz; 20,40Mhz: channel 14
            {
                if (nBW > 40)
                {
                    throw new InvalidOperationException("2.4G bandwdith doesn't support 80M or 160M bandwidth");
                }
                return 2484;
            }
            else if (nChannel >= 36 && bw == IeeeChannelBandwidth.Twenty)   // 5Ghz; 20Mhz
            {
                // Example: channel 36 gives 5000 + 36 × 5 = 5180; at 20 MHz every channel from 36
                // up lands here, including channels above 165.
                return 5000 + (nChannel * 5);
            }
            else if (nChannel >= 36 && nChannel <= 64)  // 5Ghz; 20,40,80Mhz: channel 36-64
            {
                // Channels form blocks of nBW/5 channel numbers, and the centre is the block's
                // start plus half the bandwidth. Example: channel 44 at 80 MHz gives (8 / 16) × 80
                // + 40 = 40, so 5170 + 40 = 5210.
                return 5170 + ((nChannel - 36) / (nBW / 5)) * nBW + nBW / 2;
            }
            else if (nChannel >= 100 && nChannel <= 140)   // 5Ghz; 20,40,80Mhz: channel 100-140
            {
                // Same block rule starting at 5490; channel 100 at 40 MHz gives 5490 + 0 + 20 =
                // 5510.
                return 5490 + ((nChannel - 100) / (nBW / 5)) * nBW + nBW / 2;
            }
            else if (nChannel >= 149 && nChannel <= 165)   // 5Ghz; 20,40Mhz: channel 149-161
            {
                // Same block rule starting at 5735; channel 149 at 80 MHz gives 5735 + 0 + 40 =
                // 5775.
                return 5735 + ((nChannel - 149) / (nBW / 5)) * nBW + nBW / 2;
            }
            else
            {
                // Reached for channels 15 to 35 at any bandwidth, and for 65 to 99, 141 to 148 or
                // above 165 at bandwidths other than 20 MHz.
                throw new InvalidOperationException("Unkown channel");
            }
        }

        /// <summary>
        /// Writes each UTF-8 byte of the name in base 16 and upper-cases the result, for the
        /// profile's hex SSID element.
        /// </summary>
        private static string StringToHex(string str)
        {
            StringBuilder sb = new StringBuilder();
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < bytes.Length; i++)
            {
                sb.Append(Convert.ToString(bytes[i], 16));
            }
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Replaces the list's contents with the Name of each Win32_NetworkAdapter WMI object and
        /// returns true when at least one was found; the list must be non-null.
        /// </summary>
        public static bool GetNetcardList(ref List<string> netWorkList)
        {
            netWorkList.Clear();
            string WmiQuery = "SELECT * From Win32_NetworkAdapter";
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(WmiQuery);
            ManagementObjectCollection moCollection = moSearcher.Get();
            foreach (ManagementObject obj in moCollection)
            {
                netWorkList.Add(obj["Name"].ToString());
            }
            return netWorkList.Count > 0;
        }

        /// <summary>
        /// Matches on adapter Name, ignoring case, and acts only on the first match. Returns false
        /// when no name matches or the Enable call throws or returns an error code.
        /// </summary>
        public static bool EnableNetCard(string NetCardName)
        {
            string WmiQuery = "SELECT * From Win32_NetworkAdapter";
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(WmiQuery);
            ManagementObjectCollection moCollection = moSearcher.Get();
            foreach (ManagementObject obj in moCollection)
            {
                if (obj["Name"].ToString().ToLower().Equals(NetCardName.ToLower()))
                {
                    try
                    {
                        // InvokeMethod returns the WMI method's return value as an object, and
                        // only 0 counts as success.
                        return Convert.ToUInt32(obj.InvokeMethod("Enable", null)) == 0;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Mirrors EnableNetCard but calls the WMI Disable method on the first adapter whose name
        /// matches, ignoring case.
        /// </summary>
        public static bool DisableNetCard(string NetCardName)
        {
            string WmiQuery = "SELECT * From Win32_NetworkAdapter";
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(WmiQuery);
            ManagementObjectCollection moCollection = moSearcher.Get();
            foreach (ManagementObject obj in moCollection)
            {
                if (obj["Name"].ToString().ToLower().Equals(NetCardName.ToLower()))
                {
                    try
                    {
                        return Convert.ToUInt32(obj.InvokeMethod("Disable", null)) == 0;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        public static bool NetCardAvailable(string NetCardName)
        {
            string WmiQuery = "SELECT * From Win32_NetworkAdapter";
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(WmiQuery);
            ManagementObjectCollection moCollection = moSearcher.Get();
            foreach (ManagementObject obj in moCollection)
            {
                if (obj["Name"].ToString().ToLower().Equals(NetCardName.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        public static ManagementObject GetNetCard(string NetCardName)
        {
            string WmiQuery = "SELECT * From Win32_NetworkAdapter";
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(WmiQuery);
            ManagementObjectCollection moCollection = moSearcher.Get();
            foreach (ManagementObject obj in moCollection)
            {
                if (obj["Name"].ToString().ToLower().Equals(NetCardName.ToLower()))
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the list's contents with one WIFISSID per available network on every wireless
        /// interface, and returns true when any network was found.
        /// </summary>
        public static bool ScanSSID(ref List<WIFISSID> ssids)
        {
            ssids.Clear();
            WlanClient client = new WlanClient();
            foreach( WlanClient.WlanInterface wlanInterface in client.Interfaces)
            {
                Wlan.WlanAvailableNetwork[] networks = wlanInterface.GetAvailableNetworkList(0);
                foreach (Wlan.WlanAvailableNetwork network in networks)
                {
                    Wlan.WlanAvailableNetwork axWifiNetworkList = (Wlan.WlanAvailableNetwork)network;
                    WIFISSID ssd = new WIFISSID();
                    ssd.wlanInterface = wlanInterface;
                    ssd.wlanSignalQuality = (int)axWifiNetworkList.wlanSignalQuality;
                    // Only the first SSIDLength bytes of the SSID buffer hold the name, decoded
                    // here as UTF-8.
                    ssd.SSID = System.Text.Encoding.UTF8.GetString(axWifiNetworkList.dot11Ssid.SSID, 0, (int)axWifiNetworkList.dot11Ssid.SSIDLength);
                    ssd.dot11DefaultAuthAlgorithm = axWifiNetworkList.dot11DefaultAuthAlgorithm.ToString();
                    ssd.dot11DefaultCipherAlgorithm = axWifiNetworkList.dot11DefaultCipherAlgorithm.ToString();
                    ssids.Add(ssd);
                    // Each network adds a 50 ms pause, and the 5 s wait below follows the whole
                    // scan, so every call takes at least 5 s.
                    Thread.Sleep(50);
                }
            }
            Thread.Sleep(5000);
            return ssids.Count >0;
        }

        /// <summary>
        /// Appends one WIFIBSSID per BSS entry on every wireless interface; the list is not cleared
        /// first, so callers who want only fresh results must clear it.
        /// </summary>
        public static void GetBSSList(ref List<WIFIBSSID> bssList)
        {
            WlanClient client = new WlanClient();
            foreach (WlanClient.WlanInterface wlanInterface in client.Interfaces)
            {
                Wlan.WlanBssEntry[] bssEntrys = wlanInterface.GetNetworkBssList();
                foreach ( Wlan.WlanBssEntry entry in bssEntrys)
                {
                    Wlan.WlanBssEntry axWifiNetworkList = (Wlan.WlanBssEntry)entry;
                    WIFIBSSID bss = new WIFIBSSID();
                    bss.ssid = System.Text.Encoding.UTF8.GetString(axWifiNetworkList.dot11Ssid.SSID, 0, (int)axWifiNetworkList.dot11Ssid.SSIDLength);
                    bss.bssid = new MacAddress(axWifiNetworkList.dot11Bssid).ToString();

                    bss.rssi = axWifiNetworkList.rssi;
                    bss.linkQuality = axWifiNetworkList.linkQuality;
                    bssList.Add(bss);
                }
            }
        }

        /// <summary>
        /// Builds an open, unencrypted profile named after the SSID, stores it for all users on the
        /// network's interface, then connects with it.
        /// </summary>
        public static bool ConnectToOpenSsid(WIFISSID ssid)
        {
            string name = ssid.SSID;
            string hexName = StringToHex(name);
            Thread.Sleep(200);
            // The name is XML-escaped for both name elements, while the hex form carries the raw
            // UTF-8 bytes. With connectionMode manual, Windows does not join this profile on its
            // own.
            string profileXml = string.Format(
                    "<?xml version=\"1.0\"?>" +
                    "<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">" +
                    "<name>{0}</name>" +
                    "<SSIDConfig>" +
                    "<SSID>" +
                    "<hex>{1}</hex>" +
                    "<name>{0}</name>" +
                    "</SSID>" +
                    "</SSIDConfig>" +
                    "<connectionType>ESS</connectionType>" +
                    "<connectionMode>manual</connectionMode>" +
                    "<MSM>" +
                    "<security>" +
                    "<authEncryption>" +
                    "<authentication>open</authentication>" +
                    "<encryption>none</encryption>" +
                    "<useOneX>false</useOneX>" +
                    "</authEncryption>" +
                    "</security>" +
                    "</MSM>" +
                    "</WLANProfile>",
                    System.Security.SecurityElement.Escape(name), hexName);

            Thread.Sleep(1000);
            // The true argument overwrites any profile of the same name; this call sits outside
            // the try, so its exceptions reach the caller.
            ssid.wlanInterface.SetProfile(Wlan.WlanProfileFlags.AllUser, profileXml, true);
            Thread.Sleep(1000);
            try
            {
                // Connect takes the unescaped name, which matches the profile name once the XML is
                // parsed.
                ssid.wlanInterface.Connect(Wlan.WlanConnectionMode.Profile, Wlan.Dot11BssType.Any, name);
                Thread.Sleep(8000);
                // True means only that Connect returned without throwing, after an 8 s wait; the
                // link state is not read.
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
