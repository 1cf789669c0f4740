/*
 * Wraps register number 10 as a MIIRegister and exposes positions 11 and 10 of the inherited bool
 * indexer as the link partner's full- and half-duplex 1000BASE-T flags. The half-duplex accessors
 * reuse the register-number constant 10 as their position.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MII1000BaseTStatus.
	/// </summary>
	public class MII1000BaseTStatus:MIIRegister {
		//Control and Status Extention Registers
		const int MIIControlRegisterNumber = 10;
		public bool LinkPartnerAdvert1000BaseTFull {
			get { return this[11]; }
			set { this[11] = value; }
		}
		public bool LinkPartnerAdvert1000BaseTHalf {
			get { return this[MIIControlRegisterNumber]; }
			set { this[MIIControlRegisterNumber] = value; }
		}

		public MII1000BaseTStatus(uint reg):base(reg,MIIControlRegisterNumber) {}
		public MII1000BaseTStatus():base(0,MIIControlRegisterNumber) { }

		public override string ToString() {
			string str = "";
			str+="Link Partner Advert 1000 base t full= "+LinkPartnerAdvert1000BaseTFull.ToString()+"\n";
			str+="Link Partner Advert 1000 base t half = "+LinkPartnerAdvert1000BaseTHalf.ToString()+"\n";
			return str;
		}
	}
}
