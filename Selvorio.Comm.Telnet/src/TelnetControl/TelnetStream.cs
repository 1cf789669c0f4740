/*
 * Collects everything a TelnetClient receives into a memory buffer, from which callers read whole
 * lines, search for text, or take everything at once. Connect must run before any other member,
 * because it creates both the buffer and the client. Disconnect unhooks the handler, closes the
 * buffer and then the client. Every buffer access locks on the stream, because data is appended on
 * the client's receive thread while readers call from their own threads.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace TelnetControl
{
    public class TelnetStream
    {
        MemoryStream ms;
        TelnetClient cli;
        string myIp;
        int myPort;

        public event EventHandler LineReady;

        public TelnetStream(string ip, int port)
        {
            myIp = ip;
            myPort = port;
        }

        public void Connect()
        {
            // Each Connect starts with a fresh empty buffer and a new client, so text from an
            // earlier session is discarded.
            ms = new MemoryStream();
            cli = new TelnetClient(myIp, myPort);
            cli.DataReceived += cli_DataReceived;

            cli.Connect();
        }

        public void Disconnect()
        {
            cli.DataReceived -= cli_DataReceived;
            ms.Close();
            cli.Disconnect();
        }


        public string ReadLine()
        {
            lock (ms)
            {
                return Utilities.util.ReadLineFrom(ms);
            }
        }

        public string WaitForString(string searchString, TimeSpan timeout)
        {
            var w = new Utilities.StopWatch();
            // Polls every 100 ms and drains all available lines each round. The match ignores
            // case, and lines read without a match are consumed and lost.
            while (w.Ticks_ms < timeout.TotalMilliseconds)
            {
                Thread.Sleep(100);
                string line;
                do
                {
                    line = ReadLine();
                    if (line != null && line.ToLower().Contains(searchString.ToLower()))
                    {
                        return line;
                    }
                } while (line != null);
            }
            return null;
        }

        public string WaitForString(string searchString)
        {
            // Uses a two-second default timeout.
            return WaitForString(searchString, TimeSpan.FromSeconds(2));
        }
        
        //Reads all avaliable text from the terminal
        public string ReadText()
        {
            lock (ms)
            {
                // GetBuffer returns the whole backing array, which may be larger than the data, so
                // only ms.Length bytes are decoded. SetLength(0) then empties the buffer.
                byte[] buf = ms.GetBuffer();
                string s = Encoding.UTF8.GetString(buf, 0, (int)ms.Length);
                ms.SetLength(0);
                return s;
            }
        }

        //Reads all available text from the terminal waiting a certain amount of time if not text available.
        public string ReadText(TimeSpan timeout)
        {
            var s = new Utilities.StopWatch();
            String line = ReadText();
            // Retries every 100 ms until some text arrives or the timeout passes, and throws
            // rather than return an empty string.
            while (String.IsNullOrEmpty(line) && s.Ticks_ms < timeout.TotalMilliseconds)
            {
                System.Threading.Thread.Sleep(100);
                line = ReadText();
            }
            if (String.IsNullOrEmpty(line))
                throw new Utilities.SelvorioInvalidOperationException("Failed to read line from stream");
            return line;
        }

        public void SendString(string s)
        {
            cli.SendString(s);
        }

        void cli_DataReceived(byte[] s)
        {
            lock (ms)
            {
                // Position is set to the end so new bytes are appended after buffered data
                // regardless of where it stood.
                ms.Position = ms.Length;
                ms.Write(s, 0, s.Length);
                if (LineReady != null)
                    Utilities.util.SignalEventForNewLines(s, LineReady, this);
            }
        }
    }
}
