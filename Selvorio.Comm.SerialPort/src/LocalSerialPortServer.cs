/*
 * Keeps one BuiltInSerialPort per port name in a static dictionary, so every caller asking for the
 * same name shares a single object. Each method is Synchronized, which locks on the type, so
 * check-then-create and removal cannot interleave. The overloads with a baud rate set it on the
 * shared port at every call, which changes it for all holders.
 */
using Utilities;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace Selvorio.Comm.SerialPort {
    public static class LocalSerialPortServer {
        static Dictionary<string, BuiltInSerialPort> localPorts = new Dictionary<string, BuiltInSerialPort>();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static BuiltInSerialPort GetLocalSerialPort(string portName, bool rts = false) {
            // rts is used only when the port is first created; later calls with a different rts
            // get the existing port unchanged.
            if (!localPorts.ContainsKey(portName)) {
                localPorts[portName] = new BuiltInSerialPort(new LocalSerialPortCommunicationObject(portName, rts));
            }
            return localPorts[portName];
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static BuiltInSerialPort GetLocalSerialPort(string portName, int baudRate, bool rts = false) {
            BuiltInSerialPort res = GetLocalSerialPort(portName, rts);
            res.BaudRate = baudRate;
            return res;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static BuiltInSerialPort GetLocalSerialPort(int portNum, int baudRate, bool rts = false) {
            // The number becomes the key "COM{n}", e.g. 5 becomes "COM5", the same key
            // BuiltInSerialAddr(5, ...) produces.
            BuiltInSerialPort res = GetLocalSerialPort(string.Format("COM{0}", portNum), rts);
            res.BaudRate = baudRate;
            return res;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static BuiltInSerialPort GetLocalSerialPort(int portNum, bool rts = false) {
            return GetLocalSerialPort(portNum, 115200, rts);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Remove(BuiltInSerialPort port) {
            // The lookup uses comm.PortName, and the port is disposed even when it is not in the
            // dictionary; callers still holding it keep a disposed object.
            if (localPorts.ContainsKey(port.comm.PortName)) {
                localPorts.Remove(port.comm.PortName);
            }
            port.comm.Dispose();
        }
    }
}
