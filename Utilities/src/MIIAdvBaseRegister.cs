/*
 * Holds the flag layout shared by the register-4 and register-5 subclasses. Each property reads or
 * writes one fixed position of the inherited bool indexer: positions 5 to 10 and 13 to 15, with no
 * property for 11 or 12. The constructor is protected, so instances come only through subclasses,
 * which supply the register number.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MiiAdvBaseRegister.
	/// </summary>
	public class MIIAdvBaseRegister:MIIRegister {
		public bool NextPage {
			get { return this[15]; }
			set { this[15] = value; }
		}
		public bool Acknowlege {
			get { return this[14]; }
			set { this[14] = value; }
		}
		public bool RemoteFault {
			get { return this[13]; }
			set { this[13] = value; }
		}
		public bool PauseCapeable {
			get { return this[10]; }
			set { this[10] = value; }
		}
		public bool Ability100BaseT4 {
			get { return this[9]; }
			set { this[9] = value; }
		}
		public bool Abililty100BaseTXFullDuplex {
			get { return this[8]; }
			set { this[8] = value; }
		}
		public bool Ability100BaseTX {
			get { return this[7]; }
			set { this[7] = value; }
		}
		public bool Abililty10BaseTFullDuplex {
			get { return this[6]; }
			set { this[6] = value; }
		}
		public bool Ability10BaseTHalfDuplex {
			get { return this[5]; }
			set { this[5] = value; }
		}

		/// <summary>
		/// Position 0 is forced true after the base constructor has taken reg, so it ends up set
		/// whatever reg carried there.
		/// </summary>
		protected MIIAdvBaseRegister(uint reg,int regNum)
			: base(reg,regNum) {
			this[0] = true;
		}

		public override string ToString() {
			string str = "";
			str+="RemoteFault = "+RemoteFault.ToString()+"\n";
			str+="Ability100BaseT4 = "+Ability100BaseT4.ToString()+"\n";
			str+="Abililty100BaseTXFullDuplex = "+Abililty100BaseTXFullDuplex.ToString()+"\n";
			str+="Ability100BaseTX  = "+Ability100BaseTX.ToString()+"\n";
			str+="Abililty10BaseTFullDuplex  = "+Abililty10BaseTFullDuplex.ToString()+"\n";
			str+="Ability10BaseTHalfDuplex = "+Ability10BaseTHalfDuplex.ToString()+"\n";
			str+="Pause frames = "+PauseCapeable.ToString()+"\n";
			return str;
		}
	}
}
