using System;
using System.IO;
using Selvorio.Comm.SerialPort;
using Stubs.Devices;

/// <summary>
/// 001: a command line behind a Comtrol device-server port (the stand-in on 127.0.0.1): send and
/// wait, a paged answer read byte by byte, the baud read from the web page, and the port list
/// saved to XML.
/// </summary>
static class SerialPortExample
{
    public static void Run(string[] args)
    {
        var device = new CliDevice();
        using (var server = new ComtrolDeviceServer(1, n => device.Run))
        {
            ComtrolComm.WebPort = server.WebPort;
            ComtrolComm.DataPortBase = server.DataPortBase;
            server.SetBaud(1, 57600);

            var addr = new ComtrolSerialAddr(new Utilities.IpAddress("127.0.0.1"), (ushort)server.DataEndPoint(1).Port);
            var port = addr.ToSerialPort();
            port.Open();
            Console.WriteLine(port + " open, baud " + port.GetBaudRate());
            Console.WriteLine("add 19 23 answered 42: " + port.SendAndWaitForResponse("add 19 23\r", "42", 2000));

            var prompts = new[]
            {
                new Prompt { cliPrompt = "--More--", responseToSend = " " },
                new Prompt { cliPrompt = "/>", endPrompt = true }
            };
            Console.WriteLine("list 6, after the last page: " + port.SendAndReturnResponseByteBased("list 6\r", prompts, 3000).Replace("\r", "").Replace("\n", " | "));

            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "serialport-example"));
            var settings = new SerialPortSettings();
            settings.Ports.Add(port);
            settings.Save(dir);
            Console.WriteLine(File.ReadAllText(Path.Combine(dir.FullName, "SerialPortList.atpConfig")));

            port.Close();
            ComtrolServer.Remove((ComtrolSerialPort)port);
        }
    }
}
