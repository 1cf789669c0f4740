// Stand-in for an SNMP-managed Ethernet switch (802.1Q VLANs), answering the plain-text SNMP of
// SnmpSession on a UDP port of 127.0.0.1. Its port table (admin, link, counters, VLANs) changes by
// what is set over SNMP and by the frames given to Receive. Ports are ifIndex 1..N; the bridge
// port number of a port is its ifIndex. It answers only the objects the switch device reads/sets:
// sysDescr, ifAdminStatus, ifOperStatus, ifHCIn{Ucast,Multicast,Broadcast}Pkts,
// dot1qVlanStatic{EgressPorts,UntaggedPorts,RowStatus} and dot1qPvid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SnmpSwitch
{
    public class SwitchStandIn : IDisposable
    {
        private class PortRow
        {
            public bool AdminUp = true;
            public bool Cable = true;
            public ulong InUcast, InMcast, InBcast, OutFrames;
            public int Pvid = 1;
        }

        private class VlanRow
        {
            public HashSet<int> Egress = new HashSet<int>();
            public HashSet<int> Untagged = new HashSet<int>();
        }

        private const string SysDescr = "1.3.6.1.2.1.1.1.0";
        private const string IfAdminStatus = "1.3.6.1.2.1.2.2.1.7.";
        private const string IfOperStatus = "1.3.6.1.2.1.2.2.1.8.";
        private const string IfHcInUcast = "1.3.6.1.2.1.31.1.1.1.7.";
        private const string IfHcInMcast = "1.3.6.1.2.1.31.1.1.1.8.";
        private const string IfHcInBcast = "1.3.6.1.2.1.31.1.1.1.9.";
        private const string VlanEgress = "1.3.6.1.2.1.17.7.1.4.3.1.2.";
        private const string VlanUntagged = "1.3.6.1.2.1.17.7.1.4.3.1.4.";
        private const string VlanRowStatus = "1.3.6.1.2.1.17.7.1.4.3.1.5.";
        private const string Pvid = "1.3.6.1.2.1.17.7.1.4.5.1.1.";

        private readonly string community;
        private readonly Dictionary<int, PortRow> ports = new Dictionary<int, PortRow>();
        private readonly Dictionary<int, VlanRow> vlans = new Dictionary<int, VlanRow>();
        private readonly UdpClient udp;
        private readonly Thread thread;

        /// <summary>Raised for every frame the switch sends out of a port (ifIndex, bytes).</summary>
        public event Action<int, byte[]> Transmitted;

        public int SnmpPort { get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }

        /// <summary>
        /// Starts answering at once on a free UDP port of 127.0.0.1. All ports start enabled, with
        /// a cable, untagged in VLAN 1.
        /// </summary>
        public SwitchStandIn(string community, int portCount)
        {
            this.community = community;
            vlans[1] = new VlanRow();
            for (int i = 1; i <= portCount; i++)
            {
                ports[i] = new PortRow();
                vlans[1].Egress.Add(i);
                vlans[1].Untagged.Add(i);
            }
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            thread = new Thread(Serve) { IsBackground = true, Name = "SwitchStandIn" };
            thread.Start();
        }

        /// <summary>Plugs or unplugs the cable of a port: the link is up when enabled and plugged.</summary>
        public void SetCable(int ifIndex, bool plugged)
        {
            lock (ports) ports[ifIndex].Cable = plugged;
        }

        /// <summary>
        /// A frame arrives on a port. It is dropped when the link is down or the port is not a
        /// member of the frame's VLAN (its 802.1Q tag, else the port's PVID); otherwise it is
        /// counted on the port and flooded to the other member ports that are up, tagged or untagged
        /// as each is set. Returns the number of ports it went out of.
        /// </summary>
        public int Receive(int ifIndex, byte[] frame)
        {
            var sent = new List<KeyValuePair<int, byte[]>>();
            lock (ports)
            {
                PortRow row = ports[ifIndex];
                if (!(row.AdminUp && row.Cable) || frame.Length < 14)
                    return 0;
                bool tagged = frame[12] == 0x81 && frame[13] == 0x00;
                int vid = tagged ? ((frame[14] << 8) | frame[15]) & 0xfff : row.Pvid;
                VlanRow vlan;
                if (!vlans.TryGetValue(vid, out vlan) || !vlan.Egress.Contains(ifIndex))
                    return 0;
                if (frame.Take(6).All(b => b == 0xff)) row.InBcast++;
                else if ((frame[0] & 1) != 0) row.InMcast++;
                else row.InUcast++;
                byte[] untaggedFrame = tagged ? frame.Take(12).Concat(frame.Skip(16)).ToArray() : frame;
                byte[] taggedFrame = tagged ? frame : frame.Take(12).Concat(new byte[] { 0x81, 0x00, (byte)(vid >> 8), (byte)vid }).Concat(frame.Skip(12)).ToArray();
                foreach (int port in vlan.Egress.Where(p => p != ifIndex).OrderBy(p => p))
                {
                    PortRow outRow = ports[port];
                    if (!(outRow.AdminUp && outRow.Cable))
                        continue;
                    outRow.OutFrames++;
                    sent.Add(new KeyValuePair<int, byte[]>(port, vlan.Untagged.Contains(port) ? untaggedFrame : taggedFrame));
                }
            }
            foreach (var s in sent)
                if (Transmitted != null) Transmitted(s.Key, s.Value);
            return sent.Count;
        }

        public ulong GetOutFrames(int ifIndex)
        {
            lock (ports) return ports[ifIndex].OutFrames;
        }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] request;
                try
                {
                    request = udp.Receive(ref from);
                }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                // "<id> <community> GET <oid>" or "<id> <community> SET <oid> <type> <value>"
                string[] parts = Encoding.ASCII.GetString(request).Split(new[] { ' ' }, 5);
                if (parts.Length < 4 || parts[1] != community)
                    continue;
                string answer;
                try
                {
                    lock (ports)
                        answer = "OK " + (parts[2] == "SET" && parts.Length == 5 ? Set(parts[3], Wire.Parse(parts[4])) : Get(parts[3]));
                }
                catch (Exception ex)
                {
                    answer = "ERR " + ex.Message;
                }
                byte[] bytes = Encoding.ASCII.GetBytes(parts[0] + " " + answer);
                try { udp.Send(bytes, bytes.Length, from); } catch (SocketException) { }
            }
        }

        private string Get(string oid)
        {
            int index;
            if (oid == SysDescr) return Wire.Format(Encoding.ASCII.GetBytes("Switch stand-in, " + ports.Count + " ports"));
            if (Index(oid, IfAdminStatus, out index)) return Wire.Format(Row(index).AdminUp ? 1 : 2);
            if (Index(oid, IfOperStatus, out index)) return Wire.Format(Row(index).AdminUp && Row(index).Cable ? 1 : 2);
            if (Index(oid, IfHcInUcast, out index)) return Wire.Format(Row(index).InUcast);
            if (Index(oid, IfHcInMcast, out index)) return Wire.Format(Row(index).InMcast);
            if (Index(oid, IfHcInBcast, out index)) return Wire.Format(Row(index).InBcast);
            if (Index(oid, VlanEgress, out index)) return Wire.Format(ToPortList(Vlan(index).Egress));
            if (Index(oid, VlanUntagged, out index)) return Wire.Format(ToPortList(Vlan(index).Untagged));
            if (Index(oid, VlanRowStatus, out index)) { Vlan(index); return Wire.Format(1); }
            if (Index(oid, Pvid, out index)) return Wire.Format(Row(index).Pvid);
            throw new InvalidOperationException("noSuchName " + oid);
        }

        private string Set(string oid, object value)
        {
            int index;
            if (Index(oid, IfAdminStatus, out index)) Row(index).AdminUp = Convert.ToInt64(value) == 1;
            else if (Index(oid, VlanRowStatus, out index))
            {
                long status = Convert.ToInt64(value);
                if (status == 4 && !vlans.ContainsKey(index) && index >= 1 && index <= 4094) vlans[index] = new VlanRow();  // createAndGo
                else throw new InvalidOperationException("inconsistentValue " + oid);
            }
            else if (Index(oid, VlanEgress, out index)) Vlan(index).Egress = FromPortList((byte[])value);
            else if (Index(oid, VlanUntagged, out index)) Vlan(index).Untagged = FromPortList((byte[])value);
            else if (Index(oid, Pvid, out index)) { Vlan((int)Convert.ToInt64(value)); Row(index).Pvid = (int)Convert.ToInt64(value); }
            else throw new InvalidOperationException("notWritable " + oid);
            return Get(oid);
        }

        private static bool Index(string oid, string prefix, out int index)
        {
            index = 0;
            return oid.StartsWith(prefix, StringComparison.Ordinal) && int.TryParse(oid.Substring(prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out index);
        }

        private PortRow Row(int ifIndex)
        {
            PortRow row;
            if (!ports.TryGetValue(ifIndex, out row)) throw new InvalidOperationException("noSuchName ifIndex " + ifIndex);
            return row;
        }

        private VlanRow Vlan(int vid)
        {
            VlanRow row;
            if (!vlans.TryGetValue(vid, out row)) throw new InvalidOperationException("noSuchName vlan " + vid);
            return row;
        }

        // PortList: port p is bit 7-(p-1)%8 of byte (p-1)/8.
        private byte[] ToPortList(HashSet<int> members)
        {
            byte[] list = new byte[(ports.Count + 7) / 8];
            foreach (int p in members) list[(p - 1) / 8] |= (byte)(0x80 >> ((p - 1) % 8));
            return list;
        }

        private HashSet<int> FromPortList(byte[] list)
        {
            var members = new HashSet<int>();
            for (int p = 1; p <= list.Length * 8; p++)
                if ((list[(p - 1) / 8] & (0x80 >> ((p - 1) % 8))) != 0)
                {
                    Row(p);
                    members.Add(p);
                }
            return members;
        }

        public void Dispose()
        {
            udp.Close();
            thread.Join(1000);
        }
    }
}
