using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Selvorio.Comm.SerialPort;
using Selvorio.Comm.Telnet;
using Xunit;

namespace Selvorio.Comm.SerialPort.Tests
{
    /// <summary>
    /// A port list of each kind saved to SerialPortList.atpConfig and loaded back, as ports and as
    /// addresses. Nothing is opened.
    /// </summary>
    public class PersistenceTests
    {
        [Fact]
        public void PortList_SavedAndLoaded_GivesTheSamePortsAndAddressesForEachKind()
        {
            var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "serialports-" + Guid.NewGuid().ToString("N")));
            dir.Create();
            // Address 9 has to be plugged before ToSerialPort; once unplugged, the address
            // resolves to null.
            UsbKEmulator.Plug(9);
            var telnetEp = new IPEndPoint(IPAddress.Loopback, 2323);
            var local = LocalSerialPortServer.GetLocalSerialPort("COM17", 57600, true);
            var comtrol = ComtrolServer.GetComtrolSerialPort(new IPEndPoint(IPAddress.Loopback, 8017));
            var telnet = TelnetCollection.GetTelnetPort(telnetEp);
            var usb = new SelvorioUsbEndpointAddr(9).ToSerialPort();
            try
            {
                var saved = new SerialPortSettings();
                // This order matters, because the addresses read back below are checked by index.
                saved.Ports.AddRange(new[] { local, comtrol, telnet, usb });
                saved.Save(dir);

                var loaded = new SerialPortSettings();
                loaded.Load(dir);
                Assert.Equal(new[] { typeof(BuiltInSerialPort), typeof(ComtrolSerialPort), typeof(TelnetSerialPort), typeof(UsbEndpoint) },
                    loaded.Ports.Select(p => p.GetType()));
                // Each kind comes back as the shared port of its registry.
                Assert.Equal(new SerialPortBase[] { local, comtrol, telnet, usb }, loaded.Ports);

                var addrs = new List<SerialPortAddr>();
                using (var reader = new XmlTextReader(Path.Combine(dir.FullName, "SerialPortList.atpConfig")))
                {
                    // Every SerialPort element is read in document order, so addrs follows the
                    // saved order.
                    while (reader.Read())
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "SerialPort")
                            addrs.Add(SerialPortBase.AddrFromXml(reader));
                }
                var l = (BuiltInSerialAddr)addrs[0];
                Assert.Equal(new object[] { "COM17", 57600, true }, new object[] { l.Port, l.Baud, l.Rts });
                Assert.Equal("Comtrol: 127.0.0.1:8017", addrs[1].ToString());
                Assert.Equal("Telnet: 127.0.0.1:2323", addrs[2].ToString());
                Assert.Equal(9, ((SelvorioUsbEndpointAddr)addrs[3]).Address);
                Assert.Equal(new[] { local.ToAddr(), comtrol.ToAddr(), telnet.ToAddr(), usb.ToAddr() }, addrs);
                // The Telnet address resolves to the same registered port, not just an equal one.
                Assert.Same(telnet, addrs[2].ToSerialPort());

                // A loader refuses an element written by another kind.
                using (var reader = new XmlTextReader(Path.Combine(dir.FullName, "SerialPortList.atpConfig")))
                {
                    // The loop stops on the first node whose Type attribute is the Comtrol id,
                    // leaving the reader on that element.
                    while (reader.Read() && reader.GetAttribute("Type") != ComtrolSerialPort.SerialPortTypeXmlId) { }
                    Assert.Throws<InvalidOperationException>(() => BuiltInSerialPort.CreateAddrFromXml(reader));
                }
            }
            finally
            {
                // The registries and the USB emulator are static, so every entry made above is
                // taken out again whatever the outcome.
                LocalSerialPortServer.Remove(local);
                ComtrolServer.Remove(comtrol);
                TelnetCollection.Remove(TelnetCollection.GetTelnetComm(telnetEp));
                UsbKEmulator.Unplug(9);
                UsbFactory.Current.Refresh(false);
                dir.Delete(true);
            }
        }
    }
}
