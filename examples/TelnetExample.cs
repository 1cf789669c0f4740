using System;
using Selvorio.Comm.SerialPort;
using Selvorio.Comm.Telnet;
using Stubs.Devices;

/// <summary>
/// 008: a telnet session as a serial port (TelnetCollection) to the stand-in telnet server on
/// 127.0.0.1, driven by HostCli: login through prompts, then commands; the coloured prompt comes
/// back without its ANSI escapes.
/// </summary>
static class TelnetExample
{
    public static void Run(string[] args)
    {
        var device = new CliDevice { User = "admin", Password = "secret", Ansi = true };
        using (var server = new TelnetDeviceServer(device.Run))
        {
            var port = TelnetCollection.GetTelnetPort(server.EndPoint);
            var cli = new HostCli(port) { SendOption = HostCli.SendOptions.ByteBased, MillisecondsToWait = 3000 };
            cli.AddPrompt(new Prompt { cliPrompt = "login:", responseToSend = "admin\r\n" });
            cli.AddPrompt(new Prompt { cliPrompt = "Password:", responseToSend = "secret\r\n" });
            cli.AddPrompt(new Prompt { cliPrompt = "/>", endPrompt = true });

            foreach (var command in new[] { "add 2 3", "echo hello over telnet" })
                Console.WriteLine(command + " -> " + cli.SendMessage(command).Replace("\r", "").Replace("\n", " | "));
            Console.WriteLine("negotiated: " + string.Join(", ", server.Negotiation));

            TelnetCollection.Remove(TelnetCollection.GetTelnetComm(server.EndPoint));
        }
    }
}
