using System.Linq;
using Selvorio.Comm.SerialPort;
using Selvorio.Utils.Internal.PortMap;
using Selvorio.Utils.Internal.PortMap.Comtrol;
using Selvorio.Utils.Internal.PortMap.LocalPc;
using Stubs.Devices;
using Utilities;
using Xunit;

namespace Selvorio.Utils.Internal.PortMap.Tests
{
    public class PortMapTests
    {
        private static SerialPortAddr AddressOf(IPortMapPort port)
        {
            return ((IPortMapHostedSerialPort)port).GetSerialPortAddress();
        }

        [Fact]
        public void RegisteredProvidersGiveDevicesWhosePortsOpenAs001Ports()
        {
            var cli = new CliDevice();
            using (var server = new ComtrolDeviceServer(4, n => cli.Run))
            {
                ComtrolComm.WebPort = server.WebPort;
                ComtrolComm.DataPortBase = server.DataPortBase;
                UsbKEmulator.Plug(5, cli.Run);
                try
                {
                    var map = new PortMap();
                    Assert.Equal(new[] { "Local PC Serial Port", "Selvorio USB Dongle Port", "Comtrol Device Server" }, map.Providers.Select(p => p.DeviceClass));

                    var serial = (LocalPcSerialDevice)map.AddDevice("Local PC Serial Port");
                    serial.ComNumber = 3;
                    Assert.Equal("Local port COM3", AddressOf(serial.SerialPort).ToString());
                    serial.PortName = "/dev/ttyUSB0";
                    serial.BaudRate = 57600;
                    Assert.Equal("Local PC /dev/ttyUSB0", ((IPortMapDevice)serial).Name);
                    // Mono opens no serial device here, so the local port is only made, not opened.
                    var local = (BuiltInSerialPort)AddressOf(serial.SerialPort).ToSerialPort();
                    Assert.Equal("/dev/ttyUSB0", local.PortName);
                    Assert.Equal(57600, local.BaudRate);

                    var dongle = (LocalPcUsbDevice)map.AddDevice("Selvorio USB Dongle Port");
                    dongle.Address = 5;
                    IPortMapPort control = ((IPortMapDevice)dongle).Ports.Single();
                    Assert.Equal("Telnelia USB Dongle/5", AddressOf(control).ToString());
                    var usb = (UsbEndpoint)AddressOf(control).ToSerialPort();
                    usb.Open();
                    Assert.True(usb.SendAndWaitForResponse("add 2 3\r", "5", 2000));
                    usb.Parent.Close();

                    var comtrol = (ComtrolDevice)map.AddDevice("Comtrol Device Server");
                    comtrol.Ip = new IpAddress("127.0.0.1");
                    Assert.Equal(8, ((IPortMapDevice)comtrol).Ports.Count());
                    comtrol.PortCount = 4;
                    Assert.Equal("Port " + (server.DataPortBase + 2), ((IPortMapDevice)comtrol).Ports.ElementAt(1).Name);
                    SerialPortAddr address = AddressOf(comtrol.SerialPorts.ElementAt(1));
                    Assert.Equal("Comtrol: 127.0.0.1:" + (server.DataPortBase + 2), address.ToString());
                    var port2 = (Selvorio.Comm.SerialPort.ComtrolSerialPort)address.ToSerialPort();
                    try
                    {
                        port2.Open();
                        Assert.True(port2.SendAndWaitForResponse("add 40 2\r", "42", 2000));
                        Assert.True(server.InSession(2));
                        port2.Close();
                    }
                    finally
                    {
                        ComtrolServer.Remove(port2);
                    }
                }
                finally
                {
                    UsbKEmulator.Unplug(5);
                }
            }
        }

        [Fact]
        public void ConnectionsFollowTheRulesOfThePorts()
        {
            var map = new PortMap();
            var serial = (LocalPcSerialDevice)map.AddDevice("Local PC Serial Port");
            var comtrol = (ComtrolDevice)map.AddDevice("Comtrol Device Server");
            IPortMapPort dongle = ((IPortMapDevice)map.AddDevice("Selvorio USB Dongle Port")).Ports.Single();
            IPortMapPort port1 = comtrol.SerialPorts.First();

            map.Connect(serial.SerialPort, port1);
            Assert.Equal(new IPortMapPort[] { serial.SerialPort }, map.GetConnectedPorts(port1));
            // Serial ports take one connection each; a port outside the map takes none.
            Assert.Throws<PortMapException>(() => map.Connect(dongle, port1));
            Assert.Throws<PortMapException>(() => map.Connect(dongle, new ComtrolDevice().SerialPorts.First()));
            Assert.Throws<PortMapException>(() => map.AddDevice("No Such Device"));

            map.RemoveDevice(comtrol);
            Assert.Empty(map.Connections);
            Assert.Equal(2, map.Devices.Count());
            map.Connect(dongle, serial.SerialPort);
        }
    }
}
