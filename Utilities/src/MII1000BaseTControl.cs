/*
 * Wraps register number 9 as a MIIRegister and exposes positions 9 and 8 of its inherited bool
 * indexer as the full- and half-duplex 1000BASE-T advertisement flags, with a two-line text dump.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MII1000BaseTControl.
	/// </summary>
	public class MII1000BaseTControl:MIIRegister {

		//Control and Status Extention Registers
		const int MIIControlRegisterNumber = 9;
		public bool Advert1000BaseTFull {
			get { return this[9]; }
			set { this[9]=value; }
		}
		public bool Advert1000BaseTHalf {
			get { return this[8]; }
			set { this[8]=value; }
		}

		public MII1000BaseTControl(uint reg):base(reg,MIIControlRegisterNumber) {}
		public MII1000BaseTControl():base(0,MIIControlRegisterNumber) { }

		public override string ToString() {
			string str = "";
			str+="Advert 1000 base t full= "+Advert1000BaseTFull.ToString()+"\n";
			str+="Advert 1000 base t half = "+Advert1000BaseTHalf.ToString()+"\n";
			return str;
		}
	}
}
