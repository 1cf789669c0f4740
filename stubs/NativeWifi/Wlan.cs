// Stand-in for the Wlan type of the ManagedWifi "NativeWifi" wrapper over the Windows WLAN API
// (wlanapi.dll): the structures and enums that Utilities.myWlan reads, plus AccessPoint, which a
// test uses to say what the radio can hear.
using System;
using System.Text;

namespace NativeWifi
{
    public static class Wlan
    {
        [Flags]
        public enum WlanGetAvailableNetworkFlags
        {
            None = 0,
        }

        [Flags]
        public enum WlanProfileFlags
        {
            AllUser = 0,
        }

        public enum WlanConnectionMode
        {
            Profile = 0,
        }

        public enum Dot11BssType
        {
            Any = 3,
        }

        public enum Dot11AuthAlgorithm
        {
            IEEE80211_Open = 1,
            IEEE80211_SharedKey = 2,
            WPA = 3,
            WPA_PSK = 4,
            RSNA = 6,
            RSNA_PSK = 7,
        }

        public enum Dot11CipherAlgorithm
        {
            None = 0x00,
            WEP40 = 0x01,
            TKIP = 0x02,
            CCMP = 0x04,
            WEP104 = 0x05,
        }

        public struct Dot11Ssid
        {
            public uint SSIDLength;
            /// <summary>
            /// A 32-byte buffer; the first SSIDLength bytes hold the name.
            /// </summary>
            public byte[] SSID;

            internal static Dot11Ssid From(string name)
            {
                byte[] raw = Encoding.UTF8.GetBytes(name);
                if (raw.Length > 32) throw new ArgumentException("An SSID has at most 32 bytes");
                byte[] buffer = new byte[32];
                Array.Copy(raw, buffer, raw.Length);
                return new Dot11Ssid { SSID = buffer, SSIDLength = (uint)raw.Length };
            }
        }

        public struct WlanAvailableNetwork
        {
            public Dot11Ssid dot11Ssid;
            /// <summary>
            /// 0-100, from the strongest access point with this SSID.
            /// </summary>
            public uint wlanSignalQuality;
            public Dot11AuthAlgorithm dot11DefaultAuthAlgorithm;
            public Dot11CipherAlgorithm dot11DefaultCipherAlgorithm;
        }

        public struct WlanBssEntry
        {
            public Dot11Ssid dot11Ssid;
            public byte[] dot11Bssid;
            public int rssi;
            public uint linkQuality;
        }

        /// <summary>
        /// An access point the simulated radio hears. Tests add these to WlanClient.AccessPoints.
        /// </summary>
        public class AccessPoint
        {
            public string Ssid;
            public byte[] Bssid = new byte[6];
            /// <summary>
            /// Received signal strength in dBm.
            /// </summary>
            public int Rssi = -60;
            public Dot11AuthAlgorithm Auth = Dot11AuthAlgorithm.IEEE80211_Open;
            public Dot11CipherAlgorithm Cipher = Dot11CipherAlgorithm.None;

            /// <summary>
            /// The WLAN API's quality scale: -100 dBm or weaker is 0, -50 dBm or stronger is 100,
            /// linear between.
            /// </summary>
            internal uint Quality
            {
                get { return (uint)Math.Max(0, Math.Min(100, 2 * (Rssi + 100))); }
            }
        }
    }
}
