/*
 * Wraps a local serial port for the application: BuiltInSerialPort is the SerialPortBase front
 * end, and LocalSerialPortCommunicationObject drives a System.IO.Ports.SerialPort behind the
 * ILocalSerialComm interface. Received bytes flow from the port's DataReceived event through the
 * comm object's RxBytes event into BuiltInSerialPort. There they feed per-byte callbacks first and
 * are then split into newline-terminated lines in a circular buffer. Writes go the other way
 * through Send, which drops data while the port is closed. The static XML helpers read the same
 * attributes that ToXml writes, so a saved port can be recreated or turned into an address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.IO.Ports;
using System.Diagnostics;
using Utilities;

namespace Selvorio.Comm.SerialPort {
	public class BuiltInSerialPort : SerialPortBase , IDisposable, System.ComponentModel.INotifyPropertyChanged {
		public const string SerialPortTypeXmlId = "SerialPort.BuiltInSerialPort";

		/// <summary>
		/// Reads the xml attributes and returns a new serial port object
		/// </summary>
		public static BuiltInSerialPort CreateFromXml(XmlTextReader txt) {
			// Rejects any element that is not a SerialPort carrying this class's Type id.
			if(txt.Name != "SerialPort" || txt.GetAttribute("Type") != BuiltInSerialPort.SerialPortTypeXmlId) {
				throw new InvalidOperationException("Cannot parse comtrol");
			}
			string comPort = "";
			// ComPort takes precedence over PortName, so a numeric ComPort of 3 becomes "COM3".
			// ToXml writes both attributes for COM-style names, and either path gives the same
			// name on reload.
			if(txt.GetAttribute("ComPort") != null) {
				comPort = string.Format("COM{0}", int.Parse(txt.GetAttribute("ComPort")));
			} else if(txt.GetAttribute("PortName") != null) {
				comPort = txt.GetAttribute("PortName");
			} else {
				throw new InvalidOperationException("Could not identify local serial port from XML");
			}
			int baud = int.Parse(txt.GetAttribute("Baud"));
			bool rts = false;
			if(txt.GetAttribute("Cts") != null) {
				// The Cts attribute holds the RTS setting, and RTS stays off when the attribute is
				// absent.
				rts = bool.Parse(txt.GetAttribute("Cts"));
			}

			// The port object is obtained from LocalSerialPortServer rather than being constructed
			// here.
			return LocalSerialPortServer.GetLocalSerialPort(comPort, baud, rts);
		}

		public static SerialPortAddr CreateAddress(string portName, int baud, bool rts = false) {
			return new BuiltInSerialAddr(portName, baud, rts);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Parses the same attributes as CreateFromXml but only builds an address, without
		/// obtaining a port object.
		/// </summary>
		public static SerialPortAddr CreateAddrFromXml(XmlTextReader txt) {
			if(txt.Name != "SerialPort" || txt.GetAttribute("Type") != BuiltInSerialPort.SerialPortTypeXmlId) {
				throw new InvalidOperationException("Cannot parse comtrol");
			}
			int baud = int.Parse(txt.GetAttribute("Baud"));
			bool rts = false;
			if(txt.GetAttribute("Cts") != null) {
				rts = bool.Parse(txt.GetAttribute("Cts"));
			}

			if(txt.GetAttribute("ComPort") != null) {
				return new BuiltInSerialAddr(string.Format("COM{0}", int.Parse(txt.GetAttribute("ComPort"))), baud, rts);
			} else if(txt.GetAttribute("PortName") != null) {
				return new BuiltInSerialAddr(txt.GetAttribute("PortName"), baud, rts);
			} else {
				throw new InvalidOperationException("Could not identify local serial port from XML");
			}
		}

		internal ILocalSerialComm comm;

		bool disposed = false;
		/// <summary>
		/// The RTS setting is captured from comm at construction. PortCtsStatus and ToAddr report
		/// this snapshot, not the live value.
		/// </summary>
		bool RtsEnable;

		public string PortName { get { return comm.PortName; } }
		public bool PortCtsStatus { get { return RtsEnable; } }

		public int? PortNumber {
			get {
				int cp;
				// Drops the first three characters and parses the rest. "COM12" gives 12, while
				// "/dev/ttyS0" leaves "v/ttyS0" and gives null.
				if(int.TryParse(PortName.Substring(3), out cp)) return cp;
				return null;
			}
		}

		public int BaudRate {
			get {
				return comm.BaudRate;
			}
			set {
				comm.BaudRate = value;
			}
		}

		public override bool IsAvailable {
			get { return true; }
		}

		public override bool IsOpen {
			get { return comm.IsOpen; }
		}
		/// <summary>
		/// Holds received bytes until a newline completes a line. It has 32 KiB of capacity and is
		/// guarded by lock(buf) in OnRxBytes.
		/// </summary>
		CircBuf buf = new CircBuf(1024 * 32);
		public BuiltInSerialPort(ILocalSerialComm comm) {
			this.comm = comm;
			this.RtsEnable = this.comm.Rts;
			// Subscribing here means incoming bytes are framed into lines from construction on.
			// Dispose removes this handler again.
			this.comm.RxBytes += OnRxBytes;
		}

		public override void WriteByte(byte b) {
			comm.Send(new byte[] { b});
		}
		public override void WriteBytes(byte[] bytes) {
			comm.Send(bytes);
		}
		public override int GetBaudRate() {
			return this.BaudRate;
		}
		public override void PrintToCli(string line) {
			comm.PrintToCli(line);
		}
		public override void Open() {
			comm.Connect();
			// Listeners re-read IsOpen from comm, so they see the state after Connect has
			// returned.
			NotifyPropertyChanged("IsOpen");
			this.OnConnected();
		}
		public override void Close() {
			comm.Close();
			NotifyPropertyChanged("IsOpen");
			this.OnDisconnected();
		}
		public override void ToXml(XmlTextWriter txt) {
			txt.WriteStartElement("SerialPort");
			int? pn = this.PortNumber;
			if(pn != null) {
				// ComPort is written only for names that parse as COM numbers, while PortName is
				// always written.
				txt.WriteAttributeString("ComPort", "" + pn);
			}
			txt.WriteAttributeString("PortName", comm.PortName);
			txt.WriteAttributeString("Assembly", "SerialPort, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
			txt.WriteAttributeString("Type", BuiltInSerialPort.SerialPortTypeXmlId);
			txt.WriteAttributeString("Baud", "" + this.BaudRate);
			// Cts records the live RTS value from comm, and CreateFromXml reads it back as the rts
			// argument.
			txt.WriteAttributeString("Cts", comm.Rts.ToString());
			txt.WriteEndElement();
		}

		public override string ToString() {
			return "Local port " + this.PortName + ":" + this.BaudRate;
		}
		public override SerialPortAddr ToAddr() {
			return new BuiltInSerialAddr(PortName, this.BaudRate, RtsEnable);
		}

		public override bool Equals(object obj) {
			BuiltInSerialPort cp = obj as BuiltInSerialPort;
			if(cp != null) {
				// Equality and the hash code depend only on the port name. Two objects for the
				// same port at different baud rates therefore compare equal.
				return (this.PortName == cp.PortName);
			}
			return false;
		}
		public override int GetHashCode() {
			return this.PortName.GetHashCode();
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected override void SendLine(string line) {
			this.comm.Send(Encoding.UTF8.GetBytes(line));
		}

		void NotifyPropertyChanged(string property) {
			if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(property));
		}

		/// <summary>
		/// Only unsubscribes from RxBytes and neither closes nor disposes the comm object. The
		/// finalizer path skips even the unsubscribe.
		/// </summary>
		void Dispose(bool disposing) {
			if(!this.disposed) {
				if(disposing) {
					if(this.comm != null) {
						this.comm.RxBytes -= OnRxBytes;
					}
				}
				this.disposed = true;
			}
		}

		void OnRxBytes(ILocalSerialComm arg1, byte[] arg2) {
			// The bytes are pre-processed once, and the same sequence feeds the per-byte callbacks
			// first and the line framing second.
			IEnumerable<byte> processedBytes = PreProcessBytes(arg2);
			ListOps.ForEach(processedBytes, OnRecievedByte);
			lock(buf) {
				foreach(byte rx in processedBytes) {
					// Carriage returns are dropped so that "\r\n" and "\n" endings produce the
					// same line.
					if(rx == '\r') continue;
					try {
						buf.Add(rx);
					} catch {
						byte[] line = new byte[buf.Count];
						for(int i = 0; i < line.Length; i++) {
							line[i] = buf.Out();
						}
						OnRxLine(Encoding.UTF8.GetString(line));
						buf.Add(rx);
					}
				}

				// Emits every complete line in the buffer. For buffered "ab\ncd", the scan finds
				// '\n' at index 2, copies "ab", consumes the newline and loops again, leaving "cd"
				// for the next chunk.
				while(true) {
					byte[] line = null;
					for(int i = 0; i < buf.Count; i++) {
						if(buf[i] == '\n') {
							line = new byte[i];
							break;
						}
					}
					if(line != null) {
						for(int i = 0; i < line.Length; i++) {
							line[i] = buf.Out();
						}
						if('\n' != buf.Out()) {
							Debug.Assert(false);
						}
						OnRxLine(Encoding.UTF8.GetString(line));
					} else {
						break;
					}
				}
			}
		}

		void OnRxLine(string output) {
			RxSerialLine oneLine = new RxSerialLine();
			// Multiplying by 10 turns the microsecond count into 100 ns TimeSpan ticks, so
			// TimeStart is the wall-clock time matching the stopwatch's zero.
			oneLine.TimeStart = DateTime.Now.Subtract(new TimeSpan(StopWatchSingleton.Watch.Ticks_us * 10));
			oneLine.TimeStamp = StopWatchSingleton.Watch.Timer_us;
			oneLine.Line = output;
			this.OnRecievedLine(oneLine);
		}

		~BuiltInSerialPort() {
			Dispose(false);
		}
	}



	/// <summary>
	/// Owns the System.IO.Ports.SerialPort and raises RxBytes both for received data and for text
	/// injected by PrintToCli.
	/// </summary>
	internal class LocalSerialPortCommunicationObject : IDisposable, ILocalSerialComm {
		System.IO.Ports.SerialPort serialPort;

		bool disposed = false;

		public bool IsOpen { get { return serialPort.IsOpen; } }
		public int BaudRate { get { return serialPort.BaudRate; } set { serialPort.BaudRate = value; } }
		public string PortName { get { return serialPort.PortName; } }
		public bool Rts { get { return serialPort.RtsEnable; } set { serialPort.RtsEnable = value; } }

		public event Action<ILocalSerialComm, byte[]> RxBytes;

		/// <summary>
		/// Sets up 8 data bits, no parity and one stop bit, and leaves the baud rate at the
		/// SerialPort default until BaudRate is set. Enabling RTS also switches on RequestToSend
		/// handshaking.
		/// </summary>
		public LocalSerialPortCommunicationObject(string portName, bool rts= false) {
			serialPort = new System.IO.Ports.SerialPort(portName);
			serialPort.Parity = Parity.None;
			serialPort.DataBits = 8;
			serialPort.StopBits = StopBits.One;
			serialPort.RtsEnable = rts;
			if(rts) {
				serialPort.Handshake = Handshake.RequestToSend;
			}
		}

		public void PrintToCli(string output) {
			// A newline is appended when missing, so the injected text completes a line in the
			// consumer's framing.
			if(!output.EndsWith("\n")) output += '\n';
			OnRxBytes(Encoding.UTF8.GetBytes(output));
		}

		/// <summary>
		/// Synchronized locks on the instance, so Send, Close, Connect and the DataReceived handler
		/// never run at the same time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Send(byte[] bytes) {
			// Writes are dropped without error while the port is closed.
			if(this.IsOpen)
				serialPort.Write(bytes, 0, bytes.Length);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Close() {
			if(this.IsOpen) {
				serialPort.Close();
				// The handler is removed only when the port was open, which matches Connect adding
				// it only after Open succeeds.
				serialPort.DataReceived -= serialPort_DataReceived;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Connect() {
			// Once disposed, the object cannot be reopened, though Close is still allowed.
			if(disposed) {
				throw new InvalidOperationException("Cannot connect with a disposed serial port");
			}
			if(!this.IsOpen) {
				serialPort.Open();
				serialPort.DataReceived += serialPort_DataReceived;
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
			if(IsOpen) {
				int cnt = serialPort.BytesToRead;
				byte[] rx = new byte[cnt];
				serialPort.Read(rx, 0, cnt);
				OnRxBytes(rx);
			}
		}

		void OnRxBytes(byte[] rxData) {
			if(this.RxBytes != null) {
				RxBytes(this, rxData);
			}
		}

		void Dispose(bool disposing) {
			if(!disposed) {
				if(disposing) {
					// Closing here also detaches the DataReceived handler, while the finalizer
					// path leaves the port untouched.
					this.Close();
				}
				this.disposed = true;
			}
		}

		~LocalSerialPortCommunicationObject() {
			Dispose(false);
		}
	}
}
