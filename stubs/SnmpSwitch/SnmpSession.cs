// Stand-in for an SNMP client library (none is served): GET and SET of single values, sent as one
// UDP datagram each to an agent that answers in the same plain text form (see SwitchStandIn).
// Values: long (INTEGER), ulong (Counter64), byte[] (OCTET STRING). No answer within the timeout
// (e.g. a wrong community, which the agent ignores as SNMP agents do) throws SnmpException.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSwitch
{
    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message) { }
    }

    public class SnmpSession : IDisposable
    {
        private readonly UdpClient udp;
        private readonly IPEndPoint agent;
        private readonly string community;
        private int requestId;

        public SnmpSession(IPEndPoint agent, string community, int timeoutMs)
        {
            this.agent = agent;
            this.community = community;
            // Connected, so only the agent's datagrams are received.
            udp = new UdpClient(agent.AddressFamily);
            udp.Connect(agent);
            udp.Client.ReceiveTimeout = timeoutMs;
        }

        public object Get(string oid)
        {
            return Request("GET " + oid);
        }

        public void Set(string oid, object value)
        {
            Request("SET " + oid + " " + Wire.Format(value));
        }

        private object Request(string body)
        {
            lock (udp)
            {
                int id = ++requestId;
                byte[] request = Encoding.ASCII.GetBytes(id + " " + community + " " + body);
                udp.Send(request, request.Length);
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] answer;
                    try
                    {
                        answer = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        throw new SnmpException("No answer from " + agent + " (timeout)");
                    }
                    string[] parts = Encoding.ASCII.GetString(answer).Split(new[] { ' ' }, 3);
                    // Answers to earlier, timed-out requests are skipped.
                    if (parts.Length < 2 || parts[0] != id.ToString(CultureInfo.InvariantCulture))
                        continue;
                    if (parts[1] != "OK")
                        throw new SnmpException(parts.Length > 2 ? parts[2] : parts[1]);
                    return parts.Length > 2 ? Wire.Parse(parts[2]) : null;
                }
            }
        }

        public void Dispose()
        {
            udp.Close();
        }
    }

    /// <summary>
    /// Typed values as text: "i 5" integer, "c 7" counter, "x 0a0b" octet string.
    /// </summary>
    internal static class Wire
    {
        public static string Format(object value)
        {
            if (value is byte[])
            {
                var sb = new StringBuilder("x ");
                foreach (byte b in (byte[])value)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
            if (value is ulong)
                return "c " + ((ulong)value).ToString(CultureInfo.InvariantCulture);
            return "i " + Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
        }

        public static object Parse(string text)
        {
            string[] parts = text.Split(new[] { ' ' }, 2);
            string v = parts.Length > 1 ? parts[1] : "";
            switch (parts[0])
            {
                case "c":
                    return ulong.Parse(v, CultureInfo.InvariantCulture);
                case "x":
                    byte[] bytes = new byte[v.Length / 2];
                    for (int i = 0; i < bytes.Length; i++)
                        bytes[i] = byte.Parse(v.Substring(2 * i, 2), NumberStyles.HexNumber);
                    return bytes;
                default:
                    return long.Parse(v, CultureInfo.InvariantCulture);
            }
        }
    }
}
