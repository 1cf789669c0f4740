/*
 * Keeps one shared TelnetComm per remote endpoint, matched by address and port. Each one is
 * created on first request and dropped and disposed by Remove.
 */
using System.Collections.Generic;
using System.Net;
using Selvorio.Comm.SerialPort;

namespace Selvorio.Comm.Telnet
{
    public static class TelnetCollection
    {

        #region Fields (1) 

        static Dictionary<IPEndPoint, TelnetComm> telnets = new Dictionary<IPEndPoint, TelnetComm>();

        #endregion Fields 

        #region Methods (4) 

        // Public Methods (2) 

        public static TelnetComm GetTelnetComm(IPEndPoint remote)
        {
            // The lock makes check-and-create atomic, so two threads asking for the same endpoint
            // at once get the same instance rather than two.
            lock (telnets)
            {
                if (!telnets.ContainsKey(remote))
                {
                    telnets[remote] = new TelnetComm(remote);
                }
                return telnets[remote];
            }
        }

        public static SerialPortBase GetTelnetPort(IPEndPoint remote)
        {
            return GetTelnetComm(remote).Cli;
        }

        public static void Remove(TelnetComm telnet)
        {
            lock (telnets)
            {
                // The entry is looked up by the telnet's own Remote, and Dispose runs even when no
                // entry was found.
                if (telnets.ContainsKey(telnet.Remote))
                    telnets.Remove(telnet.Remote);
                telnet.Dispose();
            }
        }



        #endregion Methods 
    }
}
