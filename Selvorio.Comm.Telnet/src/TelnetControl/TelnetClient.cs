using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using System.Net;

namespace TelnetControl
{
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;

        /// <summary>
        /// Control to allow for Telnetting to a remote host.  
        /// </summary>
        public class TelnetClient : NotifyPropertyChangedBase
        {
            public bool Connected
            {
                // The poll handles a peer that closed cleanly: the socket turns readable with
                // nothing to read, which Socket.Connected alone does not show. Each check can
                // block for up to 500 microseconds.
                get { return connected && soc != null && soc.Connected && !(soc.Poll(500, SelectMode.SelectRead) && (soc.Available == 0)) ; }
            }

            private readonly object sync = new object();

            Socket soc;

            IPEndPoint remote;

            bool connected;

            Thread runThread;

            #region Events
            /// <summary>
            /// Fires with debug messages about the telnet negotiation.
            /// </summary>
            public event StringSender DebugMessages;

            /// <summary>
            /// Fires when new data has been received from the remote host.
            /// </summary>
            public event ByteSender DataReceived;            

            #endregion

            /// <summary>
            /// Creates a new instance of the TelnetClient class.
            /// </summary>
            /// <param name="IP">The server to connect to.</param>
            /// <param name="port">The port to connect on.</param>
            /// <exception cref="FormatException">Thrown if the IP address is not valid.</exception>
            public TelnetClient(string IP, int port)
            {
                remote = new IPEndPoint(IPAddress.Parse(IP), port);                
            }

            /// <summary>
            /// Connects to the remove host.
            /// </summary>
            /// <remarks>After connecting, a background thread is started which receives data and handles the negotiation.</remarks>
            /// <exception cref="SocketException">Thrown if the remote host is not present or the remote host is refusing the connection.</exception>
            public void Connect()
            {
                lock (sync)
                {
                    if (Connected)
                        return;
                    
                    soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // Uses an async connect so a timeout can be enforced; a blocking Connect would
                    // wait for the OS default.
                    var ar = soc.BeginConnect(remote.Address.ToString(), remote.Port, null, null);
                    using (ar.AsyncWaitHandle)
                    {
                        try
                        {

                            // If nothing answers within 30 seconds, this is reported as a refused
                            // connection (10061) so callers handle it like any other connect
                            // failure.
                            if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30), false))
                            {
                                throw new SocketException(10061);
                            }

                            soc.EndConnect(ar);
                        }
                        catch
                        {
                            try
                            {
                                // The half-opened socket is closed and cleared so that Connected
                                // stays false and a retry builds a new one.
                                soc.Close();
                            }
                            catch
                            {
                            }
                            soc = null;
                            throw;
                        }
                    }
                    connected = true;


                    runThread = new Thread(Run);
                    runThread.IsBackground = true;
                    runThread.Name = "Telnet to " + remote;
                    runThread.Start();
                }
            }

            public void Disconnect()
            {
                if (connected)
                {
                    lock (sync)
                    {
                        // Only clears the flag under the lock; the Run loop sees it on its next
                        // pass and closes the socket, and Join waits until it has.
                        connected = false;
                    }
                    runThread.Join();
                }
            }

            /// <summary>
            /// Sends a command to the remote host. Won't add CRLF.
            /// </summary>
            /// <param name="cmd">The string to send.</param>
            public void SendString(string cmd)
            {
                // Sends share the lock with the negotiation replies from Run, so the bytes of the
                // two never interleave on the socket.
                lock (sync)
                {
                    byte[] tmpbuf = Encoding.UTF8.GetBytes(cmd);
                    soc.Send(tmpbuf, 0, tmpbuf.Length, SocketFlags.None);
                }
            }
            
            protected void SendData(byte[] data)
            {
                if (DataReceived != null)
                    DataReceived(data);
            }

            private void debug(string s)
            {
                if (DebugMessages != null)
                {
                    DebugMessages(s);
                }
            }

            private void SendCmds(IEnumerable<TelnetCommandBase> commands)
            {
                MemoryStream sm = new MemoryStream();
                BinaryWriter s = new BinaryWriter(sm);
                foreach (TelnetCommandBase tb in commands)
                {
                    s.Write(tb.GetBytes());
                }

                debug("Send: " + string.Join(", ", commands.Select(x => x.ToString())));

                lock (sync)
                {
                    soc.Send(sm.ToArray(), 0, (int)sm.Length, SocketFlags.None);
                }
            }


            private void Run()
            {
                // The socket this thread serves, closed by the finally below.
                Socket runSoc = soc;

                bool captured = false;

                // wait delay
                TimeSpan delay = TimeSpan.FromMilliseconds(100);

                // how many attempts do we want to make
                int attempts = 20;

                // attempts counter
                int attemptsCount = 0;

                int lostConnectionCount = 0;

                // An IAC sequence cut off by the end of a read, completed by the next one.
                byte[] held = new byte[0];

                try
                {

                    while (connected)
                    {
                        // With no bytes available the loop keeps waiting; a lone IAC is held
                        // below until the bytes that follow it arrive.
                        if (soc.Available == 0)
                        {
                            Thread.Sleep(delay);
                            attemptsCount++;
                            // After 20 idle passes of 100 ms (about 2 seconds), a zero-length send
                            // and a Connected check probe the link. attemptsCount is not reset, so
                            // once idle the probe then runs on every pass.
                            if (attemptsCount >= attempts)
                            {
                                // send a dummy command and see what happens
                                SendString("");
                                // test if we are lost the connection
                                if (!Connected)
                                {
                                    // we are, so check how many times we get this error
                                    lostConnectionCount++;
                                    // The loop gives up only after more than 5 failed probes in a
                                    // row; any data received resets the count.
                                    if (lostConnectionCount > 5)
                                    {
                                        break;
                                    }
                                }
                            }

                            continue;
                        }

                        attemptsCount = 0;
                        lostConnectionCount = 0;
                        byte[] buf = new byte[held.Length + soc.Available];
                        held.CopyTo(buf, 0);
                        soc.Receive(buf, held.Length, buf.Length - held.Length, SocketFlags.None);
                        int length = TelnetCommandBase.GetCompleteLength(buf, 0, buf.Length);
                        held = buf.Skip(length).ToArray();
                        var cmds = TelnetCommandBase.GetCommands(buf, 0, length);

                        List<TelnetCommandBase> respcmds = new List<TelnetCommandBase>();
                        // enumerate through all commands
                        foreach (TelnetCommandBase tb in cmds)
                        {
                            debug("Command: " + tb);
                            if (tb is TelnetOptionCommand)
                            {
                                var tbo = (TelnetOptionCommand)tb;
                                switch (tbo.Behavior)
                                {
                                    // Only suppress-go-ahead is accepted for ourselves; every
                                    // other request is refused.
                                    case OptionTypes.Do:
                                        if (tbo.Option == TelnetOptions.SuppressGoAhead)
                                            respcmds.Add(new TelnetOptionCommand(OptionTypes.Will, tbo.Option));
                                        else
                                            respcmds.Add(new TelnetOptionCommand(OptionTypes.Wont, tbo.Option));
                                        break;
                                    case OptionTypes.Dont:
                                        respcmds.Add(new TelnetOptionCommand(OptionTypes.Wont, tbo.Option));
                                        break;
                                    case OptionTypes.Will:
                                        // The client lets the server echo and suppress go-ahead,
                                        // and refuses every other option the server offers.
                                        if (tbo.Option == TelnetOptions.Echo || tbo.Option == TelnetOptions.SuppressGoAhead)
                                            respcmds.Add(new TelnetOptionCommand(OptionTypes.Do, tbo.Option));
                                        else
                                            respcmds.Add(new TelnetOptionCommand(OptionTypes.Dont, tbo.Option));
                                        break;
                                    case OptionTypes.Wont:
                                        respcmds.Add(new TelnetOptionCommand(OptionTypes.Dont, tbo.Option));
                                        break;
                                }

                            }
                        }
                        if (respcmds.Count > 0)
                        {
                            // The client's own preferences are sent once, together with the first
                            // reply it needs to send, so they are not repeated on every
                            // negotiation.
                            if (!captured)
                            {
                                captured = true;
                                respcmds.Add(new TelnetOptionCommand(OptionTypes.Will, TelnetOptions.SuppressGoAhead));
                                respcmds.Add(new TelnetOptionCommand(OptionTypes.Do, TelnetOptions.Echo));
                            }
                            SendCmds(respcmds);
                        }
                        // Negotiation bytes are removed, so listeners only ever see terminal text.
                        byte[] bytes = TelnetCommandBase.GetData(buf, 0, length);

                      

                        if (bytes.Length > 0)
                        {                            
                            SendData(bytes);
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Whatever ends the loop, including an exception it swallows, the flag is
                    // cleared and Connected is announced so that TelnetComm closes itself.
                    connected = false;
                    NotifyPropertyChanged("Connected");
                    runSoc.Close();
                }
            }
        }

}
