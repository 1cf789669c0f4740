// Stand-in for a Comtrol device server (DeviceMaster) on 127.0.0.1: serial port n is a raw TCP
// data port (DataPortBase + n) and a caller-given device answers behind it; its web pages are
// editPort.asp?portNum=n (listen port and baud, read by ComtrolComm) and goform/setPortConfig
// (the form ComtrolComm posts: portEnable absent disables the port and drops its session,
// present enables it again; baudRate and listenPort are taken over). A port takes one session at
// a time: while one is open (e.g. left by a crashed client, see Hold) it refuses connections.
// Ports are ephemeral; point ComtrolComm.WebPort / DataPortBase at WebPort / DataPortBase.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Devices
{
    public class ComtrolDeviceServer : IDisposable
    {
        static readonly int[] BaudRates = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };

        class Port
        {
            public int Number;
            public int ListenPort;
            public int Baud = 115200;
            public bool Enabled = true;
            public TcpListener Listener;
            public TcpClient Session;
            public readonly List<TcpClient> Holders = new List<TcpClient>();
        }

        readonly Func<int, Action<Stream>> deviceForPort;
        readonly Dictionary<int, Port> ports = new Dictionary<int, Port>();
        readonly TcpListener web;
        readonly object sync = new object();
        bool disposed;

        public int WebPort { get; private set; }
        public int DataPortBase { get; private set; }

        /// <summary>Port disable/enable posts received.</summary>
        public int ConfigPosts { get; private set; }

        /// <summary>
        /// Serves serial ports 1..portCount; deviceForPort(n) gives the device behind port n (it
        /// is called for each session with the session's stream).
        /// </summary>
        public ComtrolDeviceServer(int portCount, Func<int, Action<Stream>> deviceForPort)
        {
            this.deviceForPort = deviceForPort;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    var first = new TcpListener(IPAddress.Loopback, 0);
                    first.Start();
                    DataPortBase = ((IPEndPoint)first.LocalEndpoint).Port - 1;
                    first.Stop();
                    for (int n = 1; n <= portCount; n++)
                    {
                        var p = new Port { Number = n, ListenPort = DataPortBase + n };
                        ports[n] = p;
                        StartListening(p);
                    }
                    break;
                }
                catch (SocketException)
                {
                    foreach (var p in ports.Values) StopListening(p);
                    ports.Clear();
                    if (attempt == 10) throw;
                }
            }
            web = new TcpListener(IPAddress.Loopback, 0);
            web.Start();
            WebPort = ((IPEndPoint)web.LocalEndpoint).Port;
            new Thread(WebLoop) { IsBackground = true, Name = "Comtrol web" }.Start();
        }

        /// <summary>The data endpoint of serial port n.</summary>
        public IPEndPoint DataEndPoint(int n)
        {
            return new IPEndPoint(IPAddress.Loopback, DataPortBase + n);
        }

        public int GetBaud(int n)
        {
            lock (sync) return ports[n].Baud;
        }

        public void SetBaud(int n, int baud)
        {
            lock (sync) ports[n].Baud = baud;
        }

        /// <summary>Whether port n has a session open.</summary>
        public bool InSession(int n)
        {
            lock (sync) return ports[n].Session != null;
        }

        /// <summary>
        /// Opens a session on port n from here and leaves it open, as a client that crashed
        /// would: the port then refuses other clients until it is reset.
        /// </summary>
        public void Hold(int n)
        {
            var c = new TcpClient();
            c.Connect(DataEndPoint(n));
            lock (sync) ports[n].Holders.Add(c);
            var until = DateTime.UtcNow.AddSeconds(5);
            while (!InSession(n) && DateTime.UtcNow < until) Thread.Sleep(10);
        }

        void StartListening(Port p)
        {
            var l = new TcpListener(IPAddress.Loopback, p.ListenPort);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            p.Listener = l;
            new Thread(() => AcceptLoop(p, l)) { IsBackground = true, Name = "Comtrol port " + p.Number }.Start();
        }

        void StopListening(Port p)
        {
            if (p.Listener != null)
            {
                p.Listener.Stop();
                p.Listener = null;
            }
        }

        void AcceptLoop(Port p, TcpListener l)
        {
            TcpClient c;
            try
            {
                c = l.AcceptTcpClient();
            }
            catch (SocketException) { return; }
            catch (ObjectDisposedException) { return; }
            lock (sync)
            {
                // One session at a time: no listening while it lasts.
                if (p.Listener == l) StopListening(p);
                p.Session = c;
            }
            try
            {
                deviceForPort(p.Number)(c.GetStream());
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            finally
            {
                c.Close();
                lock (sync)
                {
                    if (p.Session == c)
                    {
                        p.Session = null;
                        if (p.Enabled && !disposed) StartListening(p);
                    }
                }
            }
        }

        void WebLoop()
        {
            while (true)
            {
                TcpClient c;
                try
                {
                    c = web.AcceptTcpClient();
                }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => ServeWeb(c)) { IsBackground = true }.Start();
            }
        }

        void ServeWeb(TcpClient c)
        {
            try
            {
                using (c)
                {
                    c.ReceiveTimeout = 5000;
                    var s = c.GetStream();
                    var head = new List<byte>();
                    while (head.Count < 4 || !(head[head.Count - 4] == '\r' && head[head.Count - 3] == '\n' && head[head.Count - 2] == '\r' && head[head.Count - 1] == '\n'))
                    {
                        int b = s.ReadByte();
                        if (b < 0) return;
                        head.Add((byte)b);
                    }
                    var lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    var request = lines[0].Split(' ');
                    var headers = lines.Skip(1).Where(l => l.Contains(':'))
                        .ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLowerInvariant(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                    string body = "";
                    string len;
                    if (headers.TryGetValue("content-length", out len))
                    {
                        if (headers.ContainsKey("expect"))
                        {
                            var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                            s.Write(cont, 0, cont.Length);
                        }
                        var data = new byte[int.Parse(len)];
                        for (int got = 0, n; got < data.Length; got += n)
                        {
                            n = s.Read(data, got, data.Length - got);
                            if (n <= 0) return;
                        }
                        body = Encoding.ASCII.GetString(data);
                    }
                    int status;
                    string page = Page(request[0], request[1], body, out status);
                    var bytes = Encoding.ASCII.GetBytes(page);
                    var answer = Encoding.ASCII.GetBytes(string.Format(
                        "HTTP/1.1 {0} {1}\r\nContent-Type: text/html\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n",
                        status, status == 200 ? "OK" : "Not Found", bytes.Length));
                    s.Write(answer, 0, answer.Length);
                    s.Write(bytes, 0, bytes.Length);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        static Dictionary<string, string> Form(string query)
        {
            var d = new Dictionary<string, string>();
            foreach (var pair in query.Split('&').Where(x => x.Length > 0))
            {
                int eq = pair.IndexOf('=');
                d[Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return d;
        }

        string Page(string method, string target, string body, out int status)
        {
            status = 404;
            int q = target.IndexOf('?');
            string path = q < 0 ? target : target.Substring(0, q);
            var query = Form(q < 0 ? "" : target.Substring(q + 1));
            Port p;
            int n;
            if (method == "GET" && path == "/editPort.asp")
            {
                string num;
                if (!query.TryGetValue("portNum", out num) || !int.TryParse(num, out n) || !ports.TryGetValue(n, out p))
                    return "<html><body>No such port</body></html>";
                status = 200;
                lock (sync)
                {
                    var sb = new StringBuilder();
                    sb.Append("<html>\n<head><title>Edit Port ").Append(n).Append("</title></head>\n<body>\n");
                    sb.Append("<form method=post action=/goform/setPortConfig>\n");
                    sb.Append("<input type=hidden name=portNum value='").Append(n).Append("' />\n");
                    sb.Append("<select name=baudRate>");
                    foreach (var b in BaudRates)
                        sb.Append(b == p.Baud ? "<option selected>" : "<option>").Append(b).Append('\n');
                    sb.Append("</select>\n");
                    sb.Append("<input type=checkbox name=portEnable value='0'").Append(p.Enabled ? " checked" : "").Append(" />\n");
                    sb.Append("<input type=text name=listenPort size=5 value='").Append(p.ListenPort).Append("' />\n");
                    sb.Append("</form>\n</body>\n</html>\n");
                    return sb.ToString();
                }
            }
            if (method == "POST" && path == "/goform/setPortConfig")
            {
                var form = Form(body);
                string num;
                if (!form.TryGetValue("portNum", out num) || !int.TryParse(num, out n) || !ports.TryGetValue(n, out p))
                    return "<html><body>No such port</body></html>";
                status = 200;
                TcpClient drop = null;
                List<TcpClient> holders;
                lock (sync)
                {
                    ConfigPosts++;
                    int v;
                    if (form.ContainsKey("baudRate") && int.TryParse(form["baudRate"], out v)) p.Baud = v;
                    bool enable = form.ContainsKey("portEnable");
                    int listen;
                    bool moved = form.ContainsKey("listenPort") && int.TryParse(form["listenPort"], out listen) && listen != p.ListenPort;
                    if (moved) p.ListenPort = int.Parse(form["listenPort"]);
                    if (!enable || moved)
                    {
                        StopListening(p);
                        drop = p.Session;
                        p.Session = null;
                    }
                    p.Enabled = enable;
                    if (enable && p.Listener == null && p.Session == null) StartListening(p);
                    holders = p.Holders.ToList();
                    if (!enable) p.Holders.Clear();
                }
                if (drop != null) drop.Close();
                if (!p.Enabled) foreach (var h in holders) h.Close();
                return "<html><body>Port " + n + " saved</body></html>";
            }
            return "<html><body>Not found</body></html>";
        }

        public void Dispose()
        {
            lock (sync)
            {
                if (disposed) return;
                disposed = true;
                web.Stop();
                foreach (var p in ports.Values)
                {
                    StopListening(p);
                    if (p.Session != null) p.Session.Close();
                    foreach (var h in p.Holders) h.Close();
                }
            }
        }
    }
}
