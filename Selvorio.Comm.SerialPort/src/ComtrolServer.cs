/*
 * Keeps one ComtrolSerialPort per device endpoint, created with its own ComtrolComm on the first
 * request and returned for later requests with an equal IPEndPoint (same address and port). Both
 * methods are Synchronized, which for static methods locks on the type, so lookups and removals
 * never overlap.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Selvorio.Comm.SerialPort
{
    public static class ComtrolServer
    {
        private static Dictionary<System.Net.IPEndPoint, ComtrolSerialPort> comtrols = new Dictionary<System.Net.IPEndPoint, ComtrolSerialPort>();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ComtrolSerialPort GetComtrolSerialPort(System.Net.IPEndPoint comtrol)
        {
            if(!comtrols.ContainsKey(comtrol))
            {
                comtrols[comtrol] = new ComtrolSerialPort(new ComtrolComm(comtrol));
            }
            return comtrols[comtrol];
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Remove(ComtrolSerialPort comtrol)
        {
            if(comtrols.ContainsKey(comtrol.comm.Remote))
            {
                comtrols.Remove(comtrol.comm.Remote);
            }
            // Disposed even when the entry was already gone from the map.
            comtrol.comm.Dispose();
        }
    }
}
