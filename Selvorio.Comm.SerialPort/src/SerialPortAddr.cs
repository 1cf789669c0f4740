/*
 * Base for addresses that can become a SerialPortBase and be copied with Clone; the default
 * equality and hash both come from ToString, so matching text means equal.
 */
using System;

namespace Selvorio.Comm.SerialPort {

    public abstract class SerialPortAddr : ICloneable {
        public abstract SerialPortBase ToSerialPort();
        public abstract object Clone();

        public override bool Equals(object obj) {
            if (obj is SerialPortAddr) {
                return this.ToString() == obj.ToString();
            }
            return false;
        }

        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }
    }
}
