using System.Net;
using Selvorio.Comm.SerialPort;
using Utilities;

namespace Selvorio.Comm.Telnet
{
    /// <summary>
    /// Address of a telnet endpoint; it opens to the shared telnet port of TelnetCollection.
    /// </summary>
    public class TelnetSerialAddr : SerialPortAddr
    {
        public IpAddress Ip { get; set; }
        public ushort Port { get; set; }

        public TelnetSerialAddr(IpAddress ip, ushort port)
        {
            this.Ip = ip;
            this.Port = port;
        }

        public override string ToString()
        {
            return "Telnet: " + this.Ip + ":" + this.Port;
        }

        public override SerialPortBase ToSerialPort()
        {
            // The IPAddress(byte[]) constructor accepts 4 bytes for IPv4 or 16 bytes for IPv6, and
            // throws for any other length.
            return TelnetCollection.GetTelnetPort(new IPEndPoint(new IPAddress(this.Ip.ToArray()), this.Port));
        }

        public override object Clone()
        {
            return new TelnetSerialAddr(this.Ip, this.Port);
        }
    }
}
