/*
 * Wraps a TelnetClient behind IComtrolComm so a telnet link can be driven like a serial port.
 * Outgoing text is sent with a trailing newline and echoed to TxBytes listeners. Incoming client
 * data and local PrintToCli text both reach listeners through RxBytes. Connect hooks the client's
 * DataReceived handler and opens the socket, and Close reverses both. When the client reports a
 * lost connection through a property change, Close runs, so the next Send reconnects.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using Selvorio.Comm.SerialPort;
using Utilities;
using System.ComponentModel;
using TelnetControl;

namespace Selvorio.Comm.Telnet
{    
    public class TelnetComm : NotifyPropertyChangedBase, IComtrolComm
    {
        TelnetClient client;
        AnsiEscapeHandler escapeHandler;
        public IPEndPoint Remote { get; private set; }
        bool disposed = false;
        /// <summary>
        /// Set by a successful Connect and cleared by Close. IsOpen also checks the live socket, so
        /// the two differ after a dropped link until Close runs.
        /// </summary>
        bool connected = false;

        public bool IsOpen
        {
            get { return connected && Client.Connected; }
        }

        public SerialPortBase Cli { get; private set; }

        public TelnetClient Client
        {
            get { return client; }
        }

        public event Action<IComtrolComm, byte[]> RxBytes;
        public event Action<IComtrolComm, byte[]> TxBytes;

        public TelnetComm(IPEndPoint remote)
        {
            this.Remote = remote;
            client = new TelnetClient(Remote.Address.ToString(), Remote.Port);
            Cli = new TelnetSerialPort(this);
            escapeHandler = new AnsiEscapeHandler(Cli);
            // Lets a dropped link reset this wrapper through TelnetConnectionChanged.
            Client.PropertyChanged += TelnetConnectionChanged;
        }

        public void Dispose()
        {            
            Dispose(true);
            GC.SuppressFinalize(this);                              
        }

        public void PrintToCli(string output)
        {
            // Listeners always get newline-terminated text; for example "ok" is delivered as
            // "ok\n".
            if (!output.EndsWith("\n"))
                output += "\n";
            OnRxBytes(Encoding.UTF8.GetBytes(output));
        }

        public void Send(byte[] bytes)
        {
            if (connected)
            {
                // Bytes are decoded as UTF-8 and a newline is added if missing, so "ver" goes out
                // as "ver\n". TxBytes still receives the original bytes without the added newline.
                string text = Encoding.UTF8.GetString(bytes);
                if (!text.EndsWith("\n"))
                    text += "\n";
                Client.SendString(text);

                //We have to show any bytes we have sent to the client...
                OnTxBytes(bytes);
            }
            else
            {
                // A send while disconnected starts a reconnect but still throws, so the caller
                // must retry. If Connect itself fails, its exception propagates instead of this
                // one.
                Connect();
                throw new SerialPortDisconnectedException("Telnet is not connected! Try to reconnect it...");
            }
        }

        public void Close()
        {
            // Resets whenever this wrapper was connected, also after a dropped link, so the next
            // Send reconnects.
            if (connected)
            {
                Client.Disconnect();
                Client.DataReceived -= OnRxBytes;
                connected = false;
                NotifyPropertyChanged("IsOpen");
            }
        }

        public void Connect()
        {
            if (disposed)
                throw new InvalidOperationException("Cannot connect with a disposed telnet");

            // Does nothing when the link is already open.
            if (!IsOpen)
            {
                try
                {
                    if (!connected)
                    {
                        //If client reconnection, need to only add events once.
                        Client.DataReceived += OnRxBytes;
                    }
                    Client.Connect();
                    connected = true;
                }
                catch
                {
                    // Undoing the subscription and the flag on failure lets a later Connect add
                    // the handler exactly once again.
                    Client.DataReceived -= OnRxBytes;
                    connected = false;
                    throw;
                }
                NotifyPropertyChanged("IsOpen");
            }
        }

        protected virtual void OnRxBytes(byte[] rxData)
        {
            if (RxBytes != null)
                RxBytes(this, rxData);
        }

        void OnTxBytes(byte[] bytes)
        {
            if (TxBytes != null)
                TxBytes(this, bytes);
        }

        void TelnetConnectionChanged(object sender, PropertyChangedEventArgs e)
        {
            // The client raises this from its receive thread as that thread exits, after clearing
            // its own flag. Client.Disconnect inside Close therefore returns without joining, and
            // the thread never waits on itself.
            if (e.PropertyName == "Connected" && !Client.Connected)
            {
                Close();
            }
        }

        #region IComtrolComm Members

        int IComtrolComm.GetBaudRate()
        {
            // A fixed value returned to IComtrolComm callers; nothing in this class reads or sets
            // a baud rate.
            return 1000000;
        }

        #endregion

        /// <summary>
        /// Only the explicit Dispose path disposes escapeHandler and closes the link. The finalizer
        /// path just marks the object disposed, and after either path Connect throws.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    escapeHandler.Dispose();
                    Close();
                }
               
               disposed = true;
            }
        }

        ~TelnetComm()
        {
            Dispose(false);
        }

    }   
}
