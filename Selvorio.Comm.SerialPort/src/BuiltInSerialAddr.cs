/*
 * Describes a local serial port by name, baud rate and RTS flag, and raises PropertyChanged from
 * each setter so bound listeners see edits. ToSerialPort passes these values to
 * LocalSerialPortServer, which hands back one shared port object per name. Equality and hashing
 * depend only on the port name, so addresses differing only in baud or RTS count as equal.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;

namespace Selvorio.Comm.SerialPort {
    public class BuiltInSerialAddr : SerialPortAddr, INotifyPropertyChanged {
        int baud;
        string port;
        bool rts;

        public string Port {
            get { return this.port; }
            set { this.port = value; 
            if( PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs("Port"));
            }
        }
        }

        /// <summary>
        /// Parses the text after the first three characters, so "COM12" gives 12 and "COMX" gives
        /// null; a name shorter than three characters makes Substring throw.
        /// </summary>
        public int? PortNumber {
            get {
                int res;
                if (int.TryParse(this.Port.Substring(3), out res)) {
                    return res;
                } else {
                    return null;
                }
            }
        }

        public int Baud {
            get { return this.baud; }
            set { this.baud = value; 
                if( PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs("Baud"));
            }
            }
        }

        public bool Rts {
            get { return this.rts; }
            set { this.rts = value; 
                if( PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs("Rts"));
            }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public BuiltInSerialAddr() : this(3, 115200 ) {}

        /// <summary>
        /// The number becomes the name by concatenation, e.g. 3 becomes "COM3", which is also the
        /// default at 115200 baud.
        /// </summary>
        public BuiltInSerialAddr(int port, int baud, bool rts = false) : this("COM"+port, baud, rts) {}

        public BuiltInSerialAddr(string port, int baud, bool rts = false) {
            this.Port = port;
            this.Baud = baud;
            this.Rts = rts;
        }

        public override string ToString() {
            return "Local port " + this.Port;
        }

        /// <summary>
        /// The server reuses an existing port of the same name and overwrites its baud rate with
        /// this Baud, while Rts only takes effect when the port is first created.
        /// </summary>
        public override SerialPortBase ToSerialPort() {
            return LocalSerialPortServer.GetLocalSerialPort(this.Port, this.Baud, this.Rts);
        }

        /// <summary>
        /// Baud and Rts are ignored, and the name comparison is case-sensitive, which matches the
        /// ToString-based hash.
        /// </summary>
        public override bool Equals(object obj) {
            BuiltInSerialAddr t = obj as BuiltInSerialAddr;
            if (t != null) {
                return this.Port.Equals(t.Port);
            }
            return false;
        }

        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }

        public override object Clone() {
            return new BuiltInSerialAddr(this.Port, this.Baud, this.Rts);
        }
    }
}
