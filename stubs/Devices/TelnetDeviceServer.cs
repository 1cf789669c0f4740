// Stand-in for the telnet server of a device on 127.0.0.1 (ephemeral port). On each connection
// it offers WILL ECHO and WILL SUPPRESS-GO-AHEAD and asks DO TERMINAL-TYPE, answers the client's
// requests (agrees to SGA and ECHO for itself, refuses all else), strips negotiation from the
// input, and hands the remaining bytes to a caller-given device (e.g. CliDevice.Run), whose
// output goes back with 0xFF doubled. DropAll closes every session (a dropped link).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs.Devices
{
    public class TelnetDeviceServer : IDisposable
    {
        public const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251, SB = 250, SE = 240;
        public const byte OptEcho = 1, OptSuppressGoAhead = 3, OptTerminalType = 24;

        readonly Action<Stream> device;
        readonly TcpListener listener;
        readonly List<TcpClient> sessions = new List<TcpClient>();

        /// <summary>Every negotiation command the clients sent, as "DO 3", "WONT 24" etc.</summary>
        public List<string> Negotiation { get; } = new List<string>();

        public IPEndPoint EndPoint { get { return (IPEndPoint)listener.LocalEndpoint; } }

        public TelnetDeviceServer(Action<Stream> device)
        {
            this.device = device;
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "Telnet server" }.Start();
        }

        public void DropAll()
        {
            lock (sessions)
            {
                foreach (var s in sessions) s.Close();
                sessions.Clear();
            }
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient c;
                try
                {
                    c = listener.AcceptTcpClient();
                }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                lock (sessions) sessions.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true, Name = "Telnet session" }.Start();
            }
        }

        void Serve(TcpClient c)
        {
            Stream hostSide, deviceSide;
            StreamPipe.Create(out hostSide, out deviceSide);
            var net = c.GetStream();
            var sendLock = new object();
            Action<byte[]> send = b => { lock (sendLock) net.Write(b, 0, b.Length); };
            try
            {
                send(new byte[] { IAC, WILL, OptEcho, IAC, WILL, OptSuppressGoAhead, IAC, DO, OptTerminalType });
                new Thread(() => { device(deviceSide); deviceSide.Dispose(); }) { IsBackground = true, Name = "Telnet device" }.Start();
                // Device output to the client.
                new Thread(() =>
                {
                    var buf = new byte[1024];
                    try
                    {
                        int n;
                        while ((n = hostSide.Read(buf, 0, buf.Length)) > 0)
                            send(buf.Take(n).SelectMany(b => b == IAC ? new[] { IAC, IAC } : new[] { b }).ToArray());
                    }
                    catch (IOException) { }
                    catch (ObjectDisposedException) { }
                    c.Close();
                }) { IsBackground = true, Name = "Telnet output" }.Start();
                ReadClient(net, hostSide, send);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                hostSide.Dispose();
                c.Close();
                lock (sessions) sessions.Remove(c);
            }
        }

        /// <summary>Client input: negotiation is answered, data goes to the device.</summary>
        void ReadClient(Stream net, Stream toDevice, Action<byte[]> send)
        {
            var buf = new byte[1024];
            var data = new List<byte>();
            int state = 0; // 0 data, 1 after IAC, 2 after IAC verb, 3 in SB, 4 IAC in SB
            byte verb = 0;
            int n;
            while ((n = net.Read(buf, 0, buf.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    byte b = buf[i];
                    switch (state)
                    {
                        case 0:
                            if (b == IAC) state = 1; else data.Add(b);
                            break;
                        case 1:
                            if (b == IAC) { data.Add(b); state = 0; }
                            else if (b >= WILL && b <= DONT) { verb = b; state = 2; }
                            else if (b == SB) state = 3;
                            else state = 0;
                            break;
                        case 2:
                            Answer(verb, b, send);
                            state = 0;
                            break;
                        case 3:
                            if (b == IAC) state = 4;
                            break;
                        case 4:
                            state = b == SE ? 0 : 3;
                            break;
                    }
                }
                if (data.Count > 0)
                {
                    toDevice.Write(data.ToArray(), 0, data.Count);
                    data.Clear();
                }
            }
        }

        void Answer(byte verb, byte option, Action<byte[]> send)
        {
            string[] names = { "WILL", "WONT", "DO", "DONT" };
            lock (Negotiation) Negotiation.Add(names[verb - WILL] + " " + option);
            bool ours = option == OptEcho || option == OptSuppressGoAhead;
            // Replies only to what was not already agreed, so the two sides do not loop.
            if (verb == DO && !ours) send(new byte[] { IAC, WONT, option });
            else if (verb == WILL && option != OptSuppressGoAhead) send(new byte[] { IAC, DONT, option });
        }

        public void Dispose()
        {
            listener.Stop();
            DropAll();
        }
    }
}
