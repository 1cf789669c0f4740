/*
 * Opens a TCP connection to one serial port of a networked device server and relays raw bytes both
 * ways through the RxBytes and TxBytes events. Connect first tries a plain socket connect. If that
 * fails, it reads the port's listen port and baud rate from the device's editPort.asp page, posts
 * the port configuration back twice through setPortConfig, and connects once more. Received data
 * arrives through a chain of asynchronous receives, and each callback starts the next one while
 * the socket is set. All socket access is serialized on socketSync, and a null socket is the
 * closed state that IsOpen reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;

namespace Selvorio.Comm.SerialPort
{
    public class ComtrolComm : IDisposable, IComtrolComm
    {
        /// <summary>
        /// Listen port and baud rate scraped from the device's port-edit page by
        /// GetDataFromWebService.
        /// </summary>
        private class DataFromWeb
        {
            public int TcpPort { get; set; }
            public int BaudRate { get; set; }
        }
        /// <summary>
        /// Null when closed; set by AttemptConnection and cleared by Close, each time under
        /// socketSync.
        /// </summary>
        private Socket socket;
        private bool disposed = false;
        /// <summary>
        /// Static, so web-page reads from every instance run one at a time, together with the
        /// process-wide Expect100Continue setting made inside the lock.
        /// </summary>
        private static readonly object webServiceSync = new object();

        /// <summary>
        /// TCP port of the device server's web pages (80 on the device; a setting so a stand-in can
        /// serve them elsewhere).
        /// </summary>
        public static int WebPort { get; set; } = 80;

        /// <summary>
        /// Serial port n of the device server is served on TCP port DataPortBase+n (8000 on the
        /// device).
        /// </summary>
        public static int DataPortBase { get; set; } = 8000;

        /// <summary>
        /// Data endpoint; its port minus DataPortBase gives the serial port number used on the web
        /// pages, e.g. 8002 maps to port 2.
        /// </summary>
        public System.Net.IPEndPoint Remote { get; private set; }

        public bool IsOpen { get { return socket != null; } }

        public event Action<IComtrolComm, byte[]> RxBytes;

        public event Action<IComtrolComm, byte[]> TxBytes;

        /// <summary>
        /// One buffer serves the single outstanding receive, so each callback takes at most 2048
        /// bytes; SocketRx copies out of it before starting the next receive, so new data cannot
        /// overwrite bytes still being copied.
        /// </summary>
        byte[] recieveBuffer = new byte[2048];

        readonly object socketSync = new object();

        public ComtrolComm(System.Net.IPEndPoint remote)
        {
            Remote = remote;
        }

        /// <summary>
        /// Adds a newline when missing and raises RxBytes with the UTF-8 text, so subscribers get
        /// local output in the same stream as device data; nothing is sent on the socket.
        /// </summary>
        public void PrintToCli(string output)
        {
            if (!output.EndsWith("\n")) output += "\n";
            OnRxBytes(System.Text.Encoding.UTF8.GetBytes(output));
        }

        /// <summary>
        /// Drops the bytes without error when no socket is open. TxBytes is raised only after
        /// socket.Send returned, and outside the lock so handlers do not run while holding
        /// socketSync; a SocketException from Send propagates and skips TxBytes.
        /// </summary>
        public void Send(byte[] bytes)
        {
            bool didSend = false;
            lock (socketSync)
            {
                if(socket != null)
                {
                    socket.Send(bytes);
                    didSend = true;
                }
            }
            if(didSend)
            {
                OnTxBytes(bytes);
            }
        }

        public void Close()
        {
            lock (socketSync)
            {
                if (socket != null)
                {
                    // Shutdown throws SocketException when the socket is no longer connected; that
                    // is ignored so Close and the reset to null still happen.
                    try { socket.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
                    socket.Close();
                    socket = null;
                }
            }
        }

        /// <summary>
        /// Returns at once when already connected and throws InvalidOperationException after
        /// Dispose. On a failed connect it runs ForceReleaseComtrol and retries once; if the web
        /// calls or the second attempt fail, socket is cleared and the exception rethrown.
        /// </summary>
        public void Connect()
        {
            if (disposed)
            {
                throw new InvalidOperationException("Cannot connect with a disposed serial port");
            }
            lock(socketSync)
            {
                if(socket != null)
                {
                    return;
                }
                try
                {
                    AttemptConnection();
                }
                catch
                {
                    // The retry reconfigures the port over HTTP while socketSync is held, so Send,
                    // Close and SocketRx wait for it, up to the web request timeouts.
                    try
                    {
                        ForceReleaseComtrol();
                        AttemptConnection();
                    }
                    catch
                    {
                        socket = null;
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Completion callback for BeginReceive: ends the receive under the lock, copies the bytes
        /// and raises RxBytes outside it, then starts the next receive if the socket is still set.
        /// ObjectDisposedException and ArgumentException end the loop without surfacing to anyone.
        /// </summary>
        public void SocketRx(IAsyncResult result)
        {
            try
            {
                int numReceived = 0;
                lock(socketSync)
                {
                    if (socket != null)
                    {
                        try
                        {
                            numReceived = socket.EndReceive(result);
                            // Close takes socketSync again; Monitor locks are reentrant on the
                            // same thread, so this does not deadlock.
                            if (numReceived == 0) Close();
                        }
                        catch (SocketException)
                        {
                        }
                    }
                }
                // A count of zero means the remote closed, so the socket was closed above. A
                // swallowed SocketException raises nothing, and the loop still rearms while
                // socket is set.
                if (numReceived > 0)
                {
                    // Exact-length copy because the shared buffer is reused by the next receive; 5
                    // bytes received gives a 5-byte array.
                    byte[] receivedBytes = new byte[numReceived];
                    Array.Copy(recieveBuffer, 0, receivedBytes, 0, numReceived);
                    OnRxBytes(receivedBytes);
                }
                lock(socketSync)
                {
                    if (socket != null)
                    {
                        try
                        {
                            // Same callback again; if this throws SocketException the connection
                            // is closed and, with no receive pending, the loop stops.
                            socket.BeginReceive(recieveBuffer, 0, recieveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketRx), socket);
                        }
                        catch (SocketException)
                        {
                            try { Close(); } catch { }
                        }
                    }
                }
            }
            catch (ObjectDisposedException) { }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// Posts a form to /goform/setPortConfig with RS-232, the given baud, 8 data bits, no
        /// parity, 1 stop bit, no flow control, listening on tcpPort, and the remaining fields
        /// zeroed. For portNum 2, baud 9600 and tcpPort 8002, the body starts
        /// portNum=2&amp;interfaceMode=RS-232&amp;baudRate=9600. Values are joined without URL
        /// encoding; every value here is plain ASCII with no '&amp;' or '='.
        /// </summary>
        private void EnableDisableComtrolPort(Utilities.IpAddress ipAddress, int portNum, int baud, int tcpPort, bool enable)
        {
            List<Utilities.Pair<string, string>> nvc = new List<Utilities.Pair<string, string>>();
            nvc.Add(new Utilities.Pair<string, string>("portNum", portNum.ToString()));
            nvc.Add(new Utilities.Pair<string, string>("interfaceMode", "RS-232"));
            nvc.Add(new Utilities.Pair<string, string>("baudRate", baud.ToString()));
            nvc.Add(new Utilities.Pair<string, string>("parity", "none"));
            nvc.Add(new Utilities.Pair<string, string>("wordLength", "8"));
            nvc.Add(new Utilities.Pair<string, string>("stopBits", "1"));
            nvc.Add(new Utilities.Pair<string, string>("flowControl", "none"));
            nvc.Add(new Utilities.Pair<string, string>("dtrControl", "off"));
            nvc.Add(new Utilities.Pair<string, string>("rtsControl", "off"));
            nvc.Add(new Utilities.Pair<string, string>("eolEnable", "disabled"));
            nvc.Add(new Utilities.Pair<string, string>("eol1", "00"));
            nvc.Add(new Utilities.Pair<string, string>("eol2", "00"));
            nvc.Add(new Utilities.Pair<string, string>("icTimeout", "0"));
            // portEnable goes into the form only when enable is true; ForceReleaseComtrol posts
            // once without it and once with it.
            if (enable)
            {
                nvc.Add(new Utilities.Pair<string, string>("portEnable", "0"));
            }
            nvc.Add(new Utilities.Pair<string, string>("listenEnable", "1"));
            nvc.Add(new Utilities.Pair<string, string>("listenPort", tcpPort.ToString()));
            nvc.Add(new Utilities.Pair<string, string>("connectToIP", "0.0.0.0"));
            nvc.Add(new Utilities.Pair<string, string>("connectToPort", "0"));
            nvc.Add(new Utilities.Pair<string, string>("connectSrcPort", "0"));
            nvc.Add(new Utilities.Pair<string, string>("idleTime", "300"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr0", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort0", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort0", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr1", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort1", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort1", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr2", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort2", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort2", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr3", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort3", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort3", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr4", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort4", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort4", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr5", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort5", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort5", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr6", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort6", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort6", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpIpAddr7", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpPort7", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpSrcPort7", "0"));
            nvc.Add(new Utilities.Pair<string, string>("udpListenPort", "7003"));
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}:{1}/goform/setPortConfig", ipAddress.ToString(), WebPort));
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // Five seconds; a timeout surfaces as a WebException from GetRequestStream or
            // GetResponse.
            webRequest.Timeout = 5000;
            webRequest.KeepAlive = false;
            string dataStringToSend = string.Join("&", nvc.Select(p => string.Format("{0}={1}", p.First, p.Second)).ToArray());
            webRequest.UserAgent = "User-Agent: Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; .NET4.0C; .NET4.0E)";
            // ContentLength counts characters, which equals the bytes StreamWriter writes here
            // because the body is ASCII and UTF-8 encodes ASCII one byte per character.
            webRequest.ContentLength = dataStringToSend.Length;
            webRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
            webRequest.Accept = "Accept: application/x-ms-application, image/jpeg, application/xaml+xml, image/gif, image/pjpeg, application/x-ms-xbap, */*";
            webRequest.Headers.Add("Accept-Language", "Accept-Language: en-US");
            webRequest.Headers.Add("Cache-Control", "no-cache");
            StreamWriter requestWriter = new StreamWriter(webRequest.GetRequestStream());
            requestWriter.Write(dataStringToSend);
            requestWriter.Close();
            // The response is opened and disposed without reading its body; a non-success status
            // makes GetResponse throw WebException, which reaches Connect.
            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            using (new StreamReader(webResponse.GetResponseStream()))
            {
            }
        }

        /// <summary>
        /// Fetches and parses the edit page on every call; nothing is cached.
        /// </summary>
        public int GetBaudRate()
        {
            return GetDataFromWebService().BaudRate;
        }

        /// <summary>
        /// Creates an IPv4 TCP socket, connects synchronously to Remote and starts the receive
        /// chain. On failure the new socket is closed and the exception rethrown, leaving the field
        /// for Connect to replace on retry or clear.
        /// </summary>
        private void AttemptConnection()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(Remote);
                socket.BeginReceive(recieveBuffer, 0, recieveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketRx), socket);
            }
            catch
            {
                try
                {
                    socket.Close();
                }
                catch { }
                throw;
            }
        }

        /// <summary>
        /// Serial port number from the data port, e.g. 8003 minus the default 8000 gives 3.
        /// </summary>
        private int GetWebPortNumber()
        {
            return Remote.Port - DataPortBase;
        }

        /// <summary>
        /// Reads the current baud rate and listen port first so the reposted configuration keeps
        /// them, then posts the settings twice, first without and then with the portEnable field.
        /// </summary>
        private void ForceReleaseComtrol()
        {
            DataFromWeb d = GetDataFromWebService();
            Utilities.IpAddress ipAddress = new Utilities.IpAddress(Remote.Address.ToString());
            int portNum = GetWebPortNumber();
            EnableDisableComtrolPort(ipAddress, portNum, d.BaudRate, d.TcpPort, false);
            EnableDisableComtrolPort(ipAddress, portNum, d.BaudRate, d.TcpPort, true);
        }

        /// <summary>
        /// Fetches editPort.asp for this port with a 25 second timeout and scrapes listenPort and
        /// the selected baudRate with regexes. If either field is missing, the empty group makes
        /// int.Parse throw FormatException.
        /// </summary>
        private DataFromWeb GetDataFromWebService()
        {
            string statusPageData = null;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}:{2}/editPort.asp?portNum={1}", Remote.Address.ToString(), GetWebPortNumber(), WebPort));
            webRequest.Timeout = 25000;
            webRequest.KeepAlive = false;
            webRequest.Method = "GET";
            lock (webServiceSync)
            {
                // Expect100Continue is a process-wide ServicePointManager setting; it is changed
                // under the static lock before the response is requested.
                System.Net.ServicePointManager.Expect100Continue = false;
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (StreamReader webDataStream = new StreamReader(webResponse.GetResponseStream()))
                    {
                        // Line breaks are removed so tags split across lines still match the
                        // single-line patterns.
                        statusPageData = webDataStream.ReadToEnd().Replace("\n", "").Replace("\r", "");
                        webDataStream.Close();
                    }
                }
            }
            Regex listenPortRegex = new Regex("<input type=text name=listenPort size=[0-9]+ value='([0-9]+)' />");
            // [^/]* cannot cross a '/' character, so only a select block with no slash between its
            // tags is captured.
            Regex baudRateSelectRegex = new Regex(@"<select name=baudRate>([^/]*)</select>");
            Regex baudRateRegex = new Regex(@"<option selected>([0-9]+)");
            Match listenPortMatch = listenPortRegex.Match(statusPageData);
            Match baudRateSelectMatch = baudRateSelectRegex.Match(statusPageData);
            // Searched only inside the captured select body, so an option marked selected
            // elsewhere on the page is ignored; '<option>4800<option selected>9600' yields 9600.
            Match baudRateMatch = baudRateRegex.Match(baudRateSelectMatch.Groups[1].Value);
            int tcpPort = int.Parse(listenPortMatch.Groups[1].Value);
            int baudRate = int.Parse(baudRateMatch.Groups[1].Value);
            return new DataFromWeb{ TcpPort = tcpPort, BaudRate = baudRate};
        }

        private void OnRxBytes(byte[] rxData)
        {
            if (RxBytes != null) RxBytes(this, rxData);
        }

        private void OnTxBytes(byte[] txData)
        {
            if (TxBytes != null) TxBytes(this, txData);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose closes the socket; from the finalizer disposing is false and
        /// just the flag is set. Afterwards Connect throws.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!disposed)
            {
                if(disposing)
                {
                    Close();
                }
                disposed = true;
            }
        }

        ~ComtrolComm()
        {
            Dispose(false);
        }
    }
}
