// Stand-in for the radio space around Selvorio modules on a bench: the third-party access points
// they can join, and the BT/BLE addresses they can reach. Modules that share one ModuleAir see each
// other (BT/BLE links are looked up by MAC); the IP network behind every AP is this machine's
// loopback, so module sockets are real sockets on 127.0.0.1.
using System.Collections.Generic;
using System.Linq;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Stubs.SelvorioModule
{
    /// <summary>An access point a module may join, with the address its DHCP server hands out.</summary>
    public class AccessPoint
    {
        public string Ssid { get; set; }
        public WifiSecurityCode Security { get; set; }
        public string Password { get; set; }
        public IpAddress DhcpAddress { get; set; } = new IpAddress("127.0.0.1");
        public IpAddress SubnetMask { get; set; } = new IpAddress("255.0.0.0");
        public IpAddress Gateway { get; set; } = new IpAddress("127.0.0.1");

        public AccessPoint(string ssid, WifiSecurityCode security, string password)
        {
            Ssid = ssid;
            Security = security;
            Password = password;
        }
    }

    public class ModuleAir
    {
        readonly List<AccessPoint> accessPoints = new List<AccessPoint>();
        readonly List<SelvorioModuleDevice> modules = new List<SelvorioModuleDevice>();

        /// <summary>One lock for all modules in this air, so a link changes both ends at once.</summary>
        internal readonly object Sync = new object();

        public void AddAccessPoint(AccessPoint ap)
        {
            lock (Sync) accessPoints.Add(ap);
        }

        internal void RemoveAccessPoint(AccessPoint ap)
        {
            lock (Sync) accessPoints.Remove(ap);
        }

        internal AccessPoint FindAccessPoint(string ssid)
        {
            return accessPoints.FirstOrDefault(r => r.Ssid == ssid);
        }

        internal void Register(SelvorioModuleDevice module)
        {
            lock (Sync) modules.Add(module);
        }

        internal SelvorioModuleDevice FindBt(MacAddress mac)
        {
            return modules.FirstOrDefault(r => r.BtMac == mac);
        }

        internal SelvorioModuleDevice FindBle(MacAddress mac)
        {
            return modules.FirstOrDefault(r => r.BleMac == mac);
        }
    }
}
