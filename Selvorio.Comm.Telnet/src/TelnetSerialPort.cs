using System.Net;
using System.Xml;
using Selvorio.Comm.SerialPort;

namespace Selvorio.Comm.Telnet
{
    /// <summary>
    /// The serial-port view of a TelnetComm. It saves and reloads itself as a telnet port.
    /// </summary>
    public class TelnetSerialPort : ComtrolSerialPort
    {
        public new const string SerialPortTypeXmlId = "Selvorio.Comm.Telnet.TelnetSerialPort";

        public TelnetSerialPort(TelnetComm comm) : base(comm)
        {
        }

        /// <summary>
        /// Called by name from SerialPortBase.FromXml: the shared telnet port of the saved endpoint.
        /// </summary>
        public static SerialPortBase CreateFromXml(XmlTextReader txt)
        {
            var addr = (TelnetSerialAddr)CreateAddrFromXml(txt);
            return addr.ToSerialPort();
        }

        /// <summary>
        /// Called by name from SerialPortBase.AddrFromXml. Both attributes are required.
        /// </summary>
        public static SerialPortAddr CreateAddrFromXml(XmlTextReader txt)
        {
            if (txt.Name != "SerialPort" || txt.GetAttribute("Type") != SerialPortTypeXmlId)
            {
                throw new System.InvalidOperationException("Cannot parse telnet");
            }
            return new TelnetSerialAddr(new Utilities.IpAddress(txt.GetAttribute("Ip")), ushort.Parse(txt.GetAttribute("Port")));
        }

        public override void ToXml(XmlTextWriter txt)
        {
            txt.WriteStartElement("SerialPort");
            txt.WriteAttributeString("Ip", "" + this.Ip);
            txt.WriteAttributeString("Port", "" + this.Port);
            txt.WriteAttributeString("Assembly", "Selvorio.Comm.Telnet, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
            txt.WriteAttributeString("Type", SerialPortTypeXmlId);
            txt.WriteEndElement();
        }

        public override SerialPortAddr ToAddr()
        {
            return new TelnetSerialAddr(Ip, Port);
        }
    }
}
