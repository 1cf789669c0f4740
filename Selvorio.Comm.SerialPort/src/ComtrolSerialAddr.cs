/*
 * Addresses a serial port reached over the network by IP address and port number, defaulting to
 * port 8000 on IpAddress.Default. ToSerialPort builds an IPEndPoint from these values and asks
 * ComtrolServer for the matching port object. Equality needs both parts to match, which is
 * consistent with the hash built from ToString.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Net;
using Utilities;

namespace Selvorio.Comm.SerialPort {
    public class ComtrolSerialAddr : SerialPortAddr {

        public IpAddress Ip { get; set; }
        public ushort Port { get; set; }

        public ComtrolSerialAddr() : this(IpAddress.Default, 8000) {}

        public ComtrolSerialAddr(IpAddress ip, ushort port) {
            this.Ip = ip;
            this.Port = port;
        }

        public override string ToString() {
            return "Comtrol: " + this.Ip + ":" + this.Port;
        }

        public override bool Equals(object obj) {
            ComtrolSerialAddr t = obj as ComtrolSerialAddr;
            if( t != null ) {
                return this.Ip.Equals(t.Ip) && (this.Port == t.Port);
            }
            return false;
        }

        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }

        public override SerialPortBase ToSerialPort() {
            // The address bytes feed the IPAddress constructor, so four bytes give an IPv4
            // endpoint.
            return ComtrolServer.GetComtrolSerialPort(new IPEndPoint(new IPAddress(this.Ip.ToArray()), this.Port));
        }

        public override object Clone() {
            return new ComtrolSerialAddr(this.Ip, this.Port);
        }
    }
}
