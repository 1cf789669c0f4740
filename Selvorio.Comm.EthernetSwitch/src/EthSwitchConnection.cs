using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using SnmpSwitch;

namespace Selvorio.Comm.EthernetSwitch
{
    /// <summary>
    /// An SNMP session to the switch of an EthSwitchDevice, opened with the device's IP, SNMP port
    /// and community at the time of Open.
    /// </summary>
    public class EthSwitchConnection
    {
        private const int SnmpTimeout_ms = 2000;
        private const string SysDescrOid = "1.3.6.1.2.1.1.1.0";

        private SnmpSession session;

        public EthSwitchDevice Device { get; private set; }
        public EthSwitchCommands Commands { get; private set; }
        public bool IsOpen { get { return session != null; } }

        public EthSwitchConnection(EthSwitchDevice device)
        {
            Device = device;
            Commands = new EthSwitchCommands(this);
        }

        /// <summary>
        /// Reads sysDescr once, so a switch that does not answer (or a wrong community) fails here
        /// and the connection stays closed.
        /// </summary>
        public void Open()
        {
            if (IsOpen)
                return;
            var s = new SnmpSession(new IPEndPoint(new IPAddress(Device.Ip.ToArray()), Device.SnmpPort), Device.Community, SnmpTimeout_ms);
            try
            {
                s.Get(SysDescrOid);
            }
            catch
            {
                s.Dispose();
                throw;
            }
            session = s;
        }

        public void Close()
        {
            if (!IsOpen)
                return;
            session.Dispose();
            session = null;
        }

        internal SnmpSession Session
        {
            get
            {
                if (session == null)
                    throw new InvalidOperationException("The connection to switch " + Device.Name + " is not open");
                return session;
            }
        }
    }

    /// <summary>
    /// What the switch is asked to do. Everything goes over SNMP here.
    /// </summary>
    public class EthSwitchCommands
    {
        public EthSwitchSnmpCommands Snmp { get; private set; }

        public EthSwitchCommands(EthSwitchConnection connection)
        {
            Snmp = new EthSwitchSnmpCommands(connection, connection.Device.GetIfIndex);
        }

        /// <summary>
        /// Creates the VLAN if the switch lacks it, makes the traffic generator port a tagged member
        /// and the device port an untagged member with the VLAN as its PVID. Other members of the
        /// VLAN are kept.
        /// </summary>
        public void AddAndAssignVlanToPorts(EthSwitchPortBase trafficGeneratorPort, EthSwitchPortBase devicePort, ushort vlanId)
        {
            if (!Snmp.VlanExists(vlanId))
                Snmp.CreateVlan(vlanId);
            var egress = Snmp.GetVlanPorts(vlanId, false);
            var untagged = Snmp.GetVlanPorts(vlanId, true);
            egress.Add(trafficGeneratorPort);
            egress.Add(devicePort);
            untagged.Remove(trafficGeneratorPort);
            untagged.Add(devicePort);
            Snmp.SetVlanPorts(vlanId, egress, false);
            Snmp.SetVlanPorts(vlanId, untagged, true);
            Snmp.SetPvid(devicePort, vlanId);
        }

        public bool IsPortLinkUp(EthSwitchPortBase port)
        {
            return Snmp.IsPortLinkUp(port);
        }

        /// <summary>
        /// Frames the switch received on the port: unicast, multicast and broadcast together.
        /// </summary>
        public ulong GetRxFrames(EthSwitchPortBase port)
        {
            return Snmp.GetCounter(MibLeaf.IfHcInUcastPkts, port) + Snmp.GetCounter(MibLeaf.IfHcInMulticastPkts, port) + Snmp.GetCounter(MibLeaf.IfHcInBroadcastPkts, port);
        }
    }

    /// <summary>
    /// The ifTable/ifXTable columns of a port (by GetIfIndexDelegate) and the Q-BRIDGE VLAN
    /// tables, whose bridge port numbers are taken to equal the ifIndex.
    /// </summary>
    public class EthSwitchSnmpCommands
    {
        private const int StatusUp = 1;
        private const int StatusDown = 2;
        private const int RowCreateAndGo = 4;
        private const string VlanStaticEgressPorts = "1.3.6.1.2.1.17.7.1.4.3.1.2.";
        private const string VlanStaticUntaggedPorts = "1.3.6.1.2.1.17.7.1.4.3.1.4.";
        private const string VlanStaticRowStatus = "1.3.6.1.2.1.17.7.1.4.3.1.5.";
        private const string PortVlanId = "1.3.6.1.2.1.17.7.1.4.5.1.1.";

        private static readonly Dictionary<MibLeaf, string> LeafOids = new Dictionary<MibLeaf, string>
        {
            { MibLeaf.IfAdminStatus, "1.3.6.1.2.1.2.2.1.7." },
            { MibLeaf.IfOperStatus, "1.3.6.1.2.1.2.2.1.8." },
            { MibLeaf.IfHcInUcastPkts, "1.3.6.1.2.1.31.1.1.1.7." },
            { MibLeaf.IfHcInMulticastPkts, "1.3.6.1.2.1.31.1.1.1.8." },
            { MibLeaf.IfHcInBroadcastPkts, "1.3.6.1.2.1.31.1.1.1.9." },
        };

        private EthSwitchConnection connection;
        private GetIfIndexDelegate getIfIndex;

        public EthSwitchSnmpCommands(EthSwitchConnection connection, GetIfIndexDelegate getIfIndex)
        {
            this.connection = connection;
            this.getIfIndex = getIfIndex;
        }

        private string GetOid(MibLeaf leaf, EthSwitchPortBase port)
        {
            return LeafOids[leaf] + getIfIndex(port);
        }

        public bool IsPortEnabled(EthSwitchPortBase port)
        {
            return Convert.ToInt64(connection.Session.Get(GetOid(MibLeaf.IfAdminStatus, port))) == StatusUp;
        }

        public bool IsPortLinkUp(EthSwitchPortBase port)
        {
            return Convert.ToInt64(connection.Session.Get(GetOid(MibLeaf.IfOperStatus, port))) == StatusUp;
        }

        public void SetPortAdminStatus(EthSwitchPortBase port, bool isEnabled)
        {
            connection.Session.Set(GetOid(MibLeaf.IfAdminStatus, port), isEnabled ? StatusUp : StatusDown);
        }

        public ulong GetCounter(MibLeaf leaf, EthSwitchPortBase port)
        {
            return Convert.ToUInt64(connection.Session.Get(GetOid(leaf, port)));
        }

        public bool VlanExists(ushort vlanId)
        {
            try
            {
                connection.Session.Get(VlanStaticRowStatus + vlanId);
                return true;
            }
            catch (SnmpException ex)
            {
                // Only "no such object" means absent; a timeout still fails.
                if (ex.Message.StartsWith("noSuch"))
                    return false;
                throw;
            }
        }

        public void CreateVlan(ushort vlanId)
        {
            connection.Session.Set(VlanStaticRowStatus + vlanId, RowCreateAndGo);
        }

        /// <summary>
        /// The egress (or untagged) member ports of the VLAN that are ports of this device.
        /// </summary>
        public HashSet<EthSwitchPortBase> GetVlanPorts(ushort vlanId, bool untagged)
        {
            byte[] list = (byte[])connection.Session.Get((untagged ? VlanStaticUntaggedPorts : VlanStaticEgressPorts) + vlanId);
            return new HashSet<EthSwitchPortBase>(connection.Device.Ports.OfType<EthSwitchPortBase>().Where(p => IsInPortList(list, getIfIndex(p))));
        }

        public void SetVlanPorts(ushort vlanId, IEnumerable<EthSwitchPortBase> ports, bool untagged)
        {
            // PortList: bridge port n is bit 7-(n-1)%8 of byte (n-1)/8, one bit per port of the device.
            byte[] list = new byte[(connection.Device.Ports.OfType<EthSwitchPortBase>().Max(p => getIfIndex(p)) + 7) / 8];
            foreach (var port in ports)
            {
                int n = getIfIndex(port);
                list[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
            }
            connection.Session.Set((untagged ? VlanStaticUntaggedPorts : VlanStaticEgressPorts) + vlanId, list);
        }

        public void SetPvid(EthSwitchPortBase port, ushort vlanId)
        {
            connection.Session.Set(PortVlanId + getIfIndex(port), vlanId);
        }

        private static bool IsInPortList(byte[] list, int n)
        {
            return (n - 1) / 8 < list.Length && (list[(n - 1) / 8] & (0x80 >> ((n - 1) % 8))) != 0;
        }
    }
}
