/*
 * Holds an access point's wireless settings for tests, plus one socket-host slot per LAN port.
 * SelvorioTestSystem fills in the SSID, LAN IP, DHCP flag, security, password and hosts, placing
 * each host by port order. Channel, BSS type, band and BSSID are settable but left unset there.
 */
using Selvorio.Sqa.TcpUdpTester;
using System.Text;
using Selvorio.Host.Messages.ACM;
using Utilities;
using Selvorio.Host.HostLibs.PortMap3rdAp;

namespace Selvorio.Sqa.TestLibrary.TestSystem
{
    public class WirelessAp
    {

        public WifiSecurity Security { get; set; }
        public string SSID { get; set; }
        public string Password { get; set; }


        public IpAddress LanIp { get; set; }
        public bool IsDhcpOn { get; set; }
        public ISocketHost[] SocketHost { get; internal set; }
        public byte channel { get; set; }
        public WifiBssType bssType { get; set; }
        public Selvorio.Host.Messages.ACM.WifiBandType band { get; set; }
        public MacAddress bssid { get; set; }

        /// <summary>
        /// Creates lanPortNumber slots, four by default, all starting as null until hosts are
        /// assigned.
        /// </summary>
        public WirelessAp(int lanPortNumber=4)
        {
             SocketHost = new ISocketHost[lanPortNumber];
        }

        /// <summary>
        /// Scans the slots from index 0 and returns the first host that is set, or null when every
        /// slot is empty.
        /// </summary>
        public ISocketHost GetFirstHost()
        {

            foreach(ISocketHost h in SocketHost)
            {
                if(h!=null)
                {
                    return h;
                }
            }
            return null;

        }
        /// <summary>
        /// Returns two lines of text, the SSID and then the LAN IP.
        /// </summary>
        public string GetDescription()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine(string.Format("SSID: {0}", SSID));
            builder.AppendLine(string.Format("LAN IP:{0}", LanIp.ToString()));
            return builder.ToString();
        }
    }
}
