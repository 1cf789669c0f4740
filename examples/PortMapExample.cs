using System;
using System.Linq;
using Selvorio.Utils.Internal.PortMap;
using Selvorio.Utils.Internal.PortMap.Comtrol;
using Selvorio.Utils.Internal.PortMap.LocalPc;

/// <summary>
/// 005: a port map built from the registered providers, with a local PC serial port, a USB dongle
/// and a Comtrol device server; prints each device, its ports with their serial addresses, and a
/// connection.
/// </summary>
static class PortMapExample
{
    public static void Run(string[] args)
    {
        var map = new PortMap();
        Console.WriteLine("Providers: " + string.Join(", ", map.Providers.Select(p => p.DeviceCategory + "/" + p.DeviceClass)));

        var serial = (LocalPcSerialDevice)map.AddDevice("Local PC Serial Port");
        serial.PortName = args.Length > 0 ? args[0] : "/dev/ttyUSB0";
        var dongle = (LocalPcUsbDevice)map.AddDevice("Selvorio USB Dongle Port");
        dongle.Address = 2;
        var comtrol = (ComtrolDevice)map.AddDevice("Comtrol Device Server");
        comtrol.Ip = new Utilities.IpAddress("127.0.0.1");
        comtrol.PortCount = 2;

        map.Connect(serial.SerialPort, comtrol.SerialPorts.First());

        foreach (IPortMapDevice device in map.Devices)
        {
            Console.WriteLine(device.Name);
            foreach (IPortMapPort port in device.Ports)
            {
                var hosted = port as IPortMapHostedSerialPort;
                string linked = string.Join(", ", map.GetConnectedPorts(port).Select(p => p.Device.Name + "/" + p.Name));
                Console.WriteLine("  {0,-12} {1,-30} {2}", port.Name, hosted != null ? hosted.GetSerialPortAddress().ToString() : "", linked.Length > 0 ? "<-> " + linked : "");
            }
        }
    }
}
