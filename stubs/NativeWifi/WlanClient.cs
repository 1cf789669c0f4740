// Stand-in for the WlanClient type of the ManagedWifi "NativeWifi" wrapper over the Windows WLAN
// API (wlanapi.dll). It has one wireless interface; what it sees is computed from the access points
// a test puts in WlanClient.AccessPoints, and it remembers the profiles it is given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NativeWifi
{
    public class WlanClient
    {
        /// <summary>
        /// What the radio hears, shared by every client, as the air is.
        /// </summary>
        public static readonly List<Wlan.AccessPoint> AccessPoints = new List<Wlan.AccessPoint>();

        private static readonly WlanInterface theInterface = new WlanInterface();

        /// <summary>
        /// The one wireless interface.
        /// </summary>
        public WlanInterface[] Interfaces
        {
            get { return new[] { theInterface }; }
        }

        public class WlanInterface
        {
            private readonly Dictionary<string, string> profiles = new Dictionary<string, string>();

            /// <summary>
            /// One entry per SSID heard, with the quality of its strongest access point.
            /// </summary>
            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                lock (AccessPoints)
                {
                    return AccessPoints.GroupBy(ap => ap.Ssid)
                        .Select(g => g.OrderByDescending(ap => ap.Rssi).First())
                        .Select(ap => new Wlan.WlanAvailableNetwork
                        {
                            dot11Ssid = Wlan.Dot11Ssid.From(ap.Ssid),
                            wlanSignalQuality = ap.Quality,
                            dot11DefaultAuthAlgorithm = ap.Auth,
                            dot11DefaultCipherAlgorithm = ap.Cipher,
                        }).ToArray();
                }
            }

            /// <summary>
            /// One entry per access point heard.
            /// </summary>
            public Wlan.WlanBssEntry[] GetNetworkBssList()
            {
                lock (AccessPoints)
                {
                    return AccessPoints.Select(ap => new Wlan.WlanBssEntry
                    {
                        dot11Ssid = Wlan.Dot11Ssid.From(ap.Ssid),
                        dot11Bssid = (byte[])ap.Bssid.Clone(),
                        rssi = ap.Rssi,
                        linkQuality = ap.Quality,
                    }).ToArray();
                }
            }

            /// <summary>
            /// Stores a profile under the name in its &lt;name&gt; element.
            /// </summary>
            /// <exception cref="ArgumentException">The XML has no profile name.</exception>
            /// <exception cref="InvalidOperationException">A profile of that name exists and overwrite is false.</exception>
            public void SetProfile(Wlan.WlanProfileFlags flags, string profileXml, bool overwrite)
            {
                Match m = Regex.Match(profileXml ?? "", "<WLANProfile[^>]*>\\s*<name>(.*?)</name>", RegexOptions.Singleline);
                if (!m.Success) throw new ArgumentException("The profile XML has no name");
                string name = System.Net.WebUtility.HtmlDecode(m.Groups[1].Value);
                if (profiles.ContainsKey(name) && !overwrite)
                {
                    throw new InvalidOperationException("Profile " + name + " already exists");
                }
                profiles[name] = profileXml;
            }

            /// <summary>
            /// Joins the network of a stored profile. The profile's SSID must be heard.
            /// </summary>
            /// <exception cref="InvalidOperationException">No such profile, or its network is not in range.</exception>
            public void Connect(Wlan.WlanConnectionMode mode, Wlan.Dot11BssType bssType, string profile)
            {
                string xml;
                if (!profiles.TryGetValue(profile, out xml))
                {
                    throw new InvalidOperationException("No profile named " + profile);
                }
                Match m = Regex.Match(xml, "<SSID>.*?<name>(.*?)</name>", RegexOptions.Singleline);
                string ssid = m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : profile;
                lock (AccessPoints)
                {
                    if (!AccessPoints.Any(ap => ap.Ssid == ssid))
                    {
                        throw new InvalidOperationException("Network " + ssid + " is not in range");
                    }
                }
            }
        }
    }
}
