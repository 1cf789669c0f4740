/*
 * Exposes a serial port reached through an IComtrolComm network connection as a SerialPortBase.
 * Bytes from the comm's RxBytes event go through per-byte callbacks and newline framing in a
 * circular buffer. Each completed line is also scanned for a baud-rate report that updates the
 * cached rate. Sent bytes reported by TxBytes are split into transmitted lines separately. The XML
 * helpers read the ComtrolIp and Port attributes that ToXml writes, and ComtrolServer supplies the
 * port object for the rebuilt endpoint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Utilities;

namespace Selvorio.Comm.SerialPort {
	public class ComtrolSerialPort : SerialPortBase, IDisposable, System.ComponentModel.INotifyPropertyChanged {
		public const string SerialPortTypeXmlId = "ComtrolControl.ComtrolSerialPort";

		public static SerialPortAddr CreateAddress(Utilities.IpAddress ip, ushort port) {
			return new ComtrolSerialAddr(ip, port);
		}
		public static SerialPortAddr CreateAddrFromXml(XmlTextReader txt) {
			if(txt.Name != "SerialPort" || txt.GetAttribute("Type") != ComtrolSerialPort.SerialPortTypeXmlId) {
				throw new InvalidOperationException("Cannot parse comtrol");
			}
			// ComtrolIp is parsed by Utilities.IpAddress, and Port must fit a ushort (0 to 65535).
			Utilities.IpAddress ip = new Utilities.IpAddress(txt.GetAttribute("ComtrolIp"));
			ushort port = ushort.Parse(txt.GetAttribute("Port"));
			
			return new ComtrolSerialAddr(ip, port);
		}

		/// <summary>
		/// Reads the xml attributes and returns a new serial port object
		/// </summary>
		public static ComtrolSerialPort CreateFromXml(XmlTextReader txt) {
			if(txt.Name != "SerialPort" || txt.GetAttribute("Type") != ComtrolSerialPort.SerialPortTypeXmlId) {
				throw new InvalidOperationException("Cannot parse comtrol");
			}
			Utilities.IpAddress ip = new Utilities.IpAddress(txt.GetAttribute("ComtrolIp"));
			ushort port = ushort.Parse(txt.GetAttribute("Port"));

			// The stored IP bytes are turned into an IPEndPoint so that ComtrolServer can return
			// the port object for that endpoint.
			return ComtrolServer.GetComtrolSerialPort(new System.Net.IPEndPoint(new System.Net.IPAddress(ip.ToArray()), port));
		}

		internal IComtrolComm comm;

		bool disposed = false;
		/// <summary>
		/// Stays null until the rate is learned, either from comm.GetBaudRate or from a baud-rate
		/// line in the received stream.
		/// </summary>
		int? baudRate = null;

		public event PropertyChangedEventHandler PropertyChanged;

		Utilities.IpAddress ip;
		ushort port;

		public Utilities.IpAddress Ip { get { return ip; } private set { ip = value; } }
		public ushort Port { get { return port; } private set { port = value; } }

		public override bool IsAvailable  {
			get { return true; }
		}

		public override bool IsOpen {
			get { return comm.IsOpen; }
		}

		/// <summary>
		/// Holds transmitted text after the last newline until a later TxBytes call completes the
		/// line.
		/// </summary>
		string txLineData = "";

		CircBuf buf = new CircBuf(1024 * 32);
		public ComtrolSerialPort(IComtrolComm comm) {
			// Ip and Port are copied from comm.Remote once, and they drive ToXml, ToString, Equals
			// and GetHashCode.
			Ip = new Utilities.IpAddress( comm.Remote.Address.GetAddressBytes());
			Port = (ushort) comm.Remote.Port;

			this.comm = comm;
			this.comm.RxBytes += RxComtrolBytes;
			this.comm.TxBytes += TxComtrolBytes;
		}

		public override void WriteByte(byte b) {
			comm.Send(new byte[] { b});
		}
		public override void WriteBytes(byte[] bytes) {
			comm.Send(bytes);
		}
		public override int GetBaudRate() {
			// The comm is queried only while no rate is cached. A failed query is swallowed and
			// retried on the next call, and 115200 is reported in the meantime.
			if(baudRate == null) {
				try {
					baudRate = comm.GetBaudRate();
				} catch { }
			}
			return baudRate ?? 115200;
		}
		public override void PrintToCli(string line) {
			comm.PrintToCli(line);
		}
		public override void Open() {
			comm.Connect();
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
			// Only the endpoint is saved. The baud rate is not written and is learned again at run
			// time.
			txt.WriteAttributeString("ComtrolIp", "" + this.Ip);
			txt.WriteAttributeString("Port", "" + this.Port);
			txt.WriteAttributeString("Assembly", "ComtrolControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
			txt.WriteAttributeString("Type", ComtrolSerialPort.SerialPortTypeXmlId);
			txt.WriteEndElement();
		}

		public override string ToString() {
			return "Comtrol: "+this.Ip + ":" + this.Port;
		}
		public override SerialPortAddr ToAddr() {
			return new ComtrolSerialAddr(Ip, Port);
		}

		public override bool Equals(object obj) {
			ComtrolSerialPort cp = obj as ComtrolSerialPort;
			if(cp != null) {
				return (this.Ip.Equals(cp.Ip) &&
					this.Port == cp.Port);
			}
			return false;
		}
		public override int GetHashCode() {
			// ToString contains just Ip and Port, so the hash stays consistent with Equals.
			return this.ToString().GetHashCode();
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected override void SendLine(string line) {
			this.comm.Send(Encoding.UTF8.GetBytes(line));
		}

		void TxComtrolBytes(IComtrolComm comm, byte[] arg) {
			// CRLF becomes LF first, and then any lone CR becomes LF, so each ending style gives
			// one line break. For "ab\r\ncd" the loop emits "ab" and keeps "cd" in txLineData.
			txLineData += Encoding.UTF8.GetString(arg).Replace("\r\n", "\n").Replace('\r', '\n');
			int idx;
			while( (idx = txLineData.IndexOf('\n')) >= 0) {
				string ln = txLineData.Substring(0, idx);
				txLineData = txLineData.Substring(idx+1);
				RxSerialLine line = new RxSerialLine();
				line.TimeStart = DateTime.Now.Subtract(new TimeSpan(StopWatchSingleton.Watch.Ticks_us * 10));
				line.TimeStamp = StopWatchSingleton.Watch.Timer_us;
				line.Line = ln;
				OnTxLine(line);
			}
		}

		/// <summary>
		/// Uses the same framing as the local port. Carriage returns are dropped, a throw from Add
		/// flushes the buffer as one line, and each '\n' ends a line.
		/// </summary>
		void RxComtrolBytes(IComtrolComm arg1, byte[] arg2) {
			IEnumerable<byte> processedBytes = PreProcessBytes(arg2);
			ListOps.ForEach(processedBytes, OnRecievedByte);
			lock(buf) {
				foreach(byte rx in processedBytes) {
					// remove return characters prefactoring to normalize linux and windows line handling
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

				// Drains every complete line, and bytes after the last newline stay buffered for
				// the next call.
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
			// A line such as "[Extender] Current baud rate: 9600" sets the cached rate to 9600,
			// and a number too large for int is ignored. The line is still passed on like any
			// other.
			Match m = Regex.Match(output, @"\[Extender\] Current baud rate: ([0-9]+)");
			if(m.Success) {
				try {
					this.baudRate = int.Parse(m.Groups[1].Value);
				} catch { }
			}
			RxSerialLine oneLine = new RxSerialLine();
			oneLine.TimeStart = DateTime.Now.Subtract(new TimeSpan(StopWatchSingleton.Watch.Ticks_us * 10));
			oneLine.TimeStamp = StopWatchSingleton.Watch.Timer_us;
			oneLine.Line = output;
			this.OnRecievedLine(oneLine);
		}

		void NotifyPropertyChanged(string property) {
			if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(property));
		}

		void Dispose(bool disposing) {
			if(!this.disposed) {
				if(disposing) {
					if(this.comm != null) {
						// Only the event handlers are removed here, and the comm connection is not
						// closed.
						this.comm.RxBytes -= new Action<IComtrolComm, byte[]>(RxComtrolBytes);
						this.comm.TxBytes -= new Action<IComtrolComm, byte[]>(TxComtrolBytes);
					}
				}
				this.disposed = true;
			}
		}

		~ComtrolSerialPort() {
			Dispose(false);
		}
	}
}
