/*
 * Models register number 0 as a MIIRegister. Each flag property maps to one position of the
 * inherited bool indexer, and the speed is a two-bit value split across positions 6 and 13. Both
 * constructors run Construct, so positions 1 to 5 end up false and position 0 true whatever reg
 * held.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MIIControlRegister.
	/// </summary>
	public class MIIControlRegister:MIIRegister {

		// IEEE 802.3 CLAUSE 22 DEFINED MII REGISTERS
		const int MIIControlRegisterNumber = 0;


		public bool PHYReset {
			get { return this[15]; }
			set { this[15] = value; }
		}

		public bool LoopBack {
			get { return this[14]; }
			set { this[14] = value; }
		}

		public enum SpeedSelections:byte {
			Reserved = 3,
			s1000MB = 2,
			s100MB = 1,
			s10MB  = 0
		}

		/// <summary>
		/// Position 6 is the high bit and position 13 the low bit. For example, s1000MB (2) writes
		/// 6 true and 13 false, and reading those back gives (1&lt;&lt;1)|0 = 2. With both
		/// positions set, the getter returns Reserved (3).
		/// </summary>
		public SpeedSelections SpeedSelection {
			get {
				int msb = this[6]? 1:0;
				int lsb = this[13]? 1:0;
				return (SpeedSelections)((byte)((msb<<1) | lsb));
			}
			set {
				bool msb = ((byte)value>>1)==1 ;
				bool lsb = (value & SpeedSelections.s100MB)==SpeedSelections.s100MB;
				this[6] = msb;
				this[13] = lsb;
			}
		}

		public bool AutoNegotiationEnable {
			get { return this[12]; }
			set { this[12] = value; }
		}

		public bool PowerDown {
			get { return this[11]; }
			set { this[11] = value; }
		}

		public bool Isolate {
			get { return this[10]; }
			set { this[10] = value; }
		}

		public bool RestartAutoNegotiation {
			get { return this[9]; }
			set { this[9] = value; }
		}

		public bool DuplexMode {
			get { return this[8]; }
			set { this[8] = value; }
		}

		public bool CollesionTest {
			get { return this[7]; }
			set { this[7] = value; }
		}

		public MIIControlRegister(uint reg):base(reg,MIIControlRegisterNumber) {
			Construct();
		}

		public MIIControlRegister():base(0,MIIControlRegisterNumber) {
			Construct();
		}

		public override string ToString() {
			string str = "";
			str+="PHY reset = "+PHYReset.ToString()+"\n";
			str+="Loopback = "+LoopBack.ToString()+"\n";
			str+="SpeedSelection = "+SpeedSelection.ToString()+"\n";
			str+="AutoNegotiationEnable = "+AutoNegotiationEnable.ToString()+"\n";
			str+="DuplexMode = "+DuplexMode.ToString()+"\n";
			str+="Collesion Test "+CollesionTest.ToString()+"\n";
			return str;
		}

		#region Private Methods

		/// <summary>
		/// The loop clears positions 0 to 5, including 0, so position 0 must be set after the loop
		/// or it would be left false.
		/// </summary>
		private void Construct() {
			for(int i = 0;i<6;i++) {
				this[i]=false;
			}
			this[0] = true;
		}

		#endregion
	}
}
