/*
 * Models register number 1 as a MIIRegister, giving fifteen positions of the inherited bool
 * indexer their own flag property. Positions 15 down to 8 cover the supported modes and extended
 * status. Positions 6 down to 0 cover preamble suppression, negotiation, remote fault, link,
 * jabber and extended capability.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MIIStatusRegister.
	/// </summary>
	public class MIIStatusRegister:MIIRegister {
		const int MIIStatusRegisterNumber = 1;

		/// <summary>
		/// The property names keep their m prefix and underscores, and ToString prints those names
		/// verbatim.
		/// </summary>
		public bool m100Base_T4 {
			get { return this[15]; }
			set { this[15] = value; }
		}

		public bool m100Base_XFullDuplex {
			get { return this[14]; }
			set { this[14] = value; }
		}

		public bool m100Base_XHalfDuplex {
			get { return this[13]; }
			set { this[13] = value; }
		}

		public bool m10MbFullDuplex {
			get { return this[12]; }
			set { this[12] = value; }
		}

		public bool m10MbHalfDuplex {
			get { return this[11]; }
			set { this[11] = value; }
		}

		public bool m100Base_T2FullDuplex {
			get { return this[10]; }
			set { this[10] = value; }
		}

		public bool m100Base_T2HalfDuplex {
			get { return this[9]; }
			set { this[9] = value; }
		}

		public bool ExtendedStatus {
			get { return this[8]; }
			set { this[8] = value; }
		}

		/// <summary>
		/// Position 7 is skipped: no property here reads or writes it, and ToString does not show
		/// it.
		/// </summary>
		public bool MFPreambleSupression {
			get { return this[6]; }
			set { this[6] = value; }
		}

		public bool AutoNegotitationComplete {
			get { return this[5]; }
			set { this[5] = value; }
		}

		public bool RemoteFault {
			get { return this[4]; }
			set { this[4] = value; }
		}

		public bool AutoNegotitationAbility {
			get { return this[3]; }
			set { this[3] = value; }
		}

		public bool LinkStatus {
			get { return this[2]; }
			set { this[2] = value; }
		}

		public bool JabberDetect {
			get { return this[1]; }
			set { this[1] = value; }
		}

		public bool ExtendedCapability {
			get { return this[0]; }
			set { this[0] = value; }
		}

		public MIIStatusRegister(uint reg):base(reg,MIIStatusRegisterNumber)	{}
		public MIIStatusRegister():base(0,MIIStatusRegisterNumber) {}

		/// <summary>
		/// Emits one line per property in the same high-to-low position order as the declarations,
		/// each as the property name, an equals sign and True or False.
		/// </summary>
		public override string ToString() {
			string str = "";
			str+="m100Base_T4 = "+m100Base_T4.ToString()+"\n";
			str+="m100Base_XFullDuplex = "+m100Base_XFullDuplex.ToString()+"\n";
			str+="m100Base_XHalfDuplex = "+m100Base_XHalfDuplex.ToString()+"\n";
			str+="m10MbFullDuplex = "+m10MbFullDuplex.ToString()+"\n";
			str+="m10MbHalfDuplex = "+m10MbHalfDuplex.ToString()+"\n";
			str+="m100Base_T2FullDuplex = "+m100Base_T2FullDuplex.ToString()+"\n";
			str+="m100Base_T2HalfDuplex = "+m100Base_T2HalfDuplex.ToString()+"\n";
			str+="ExtendedStatus = "+ExtendedStatus.ToString()+"\n";
			str+="MFPreambleSupression = "+MFPreambleSupression.ToString()+"\n";
			str+="AutoNegotitationComplete = "+AutoNegotitationComplete.ToString()+"\n";
			str+="RemoteFault = "+RemoteFault.ToString()+"\n";
			str+="AutoNegotitationAbility = "+AutoNegotitationAbility.ToString()+"\n";
			str+="LinkStatus = "+LinkStatus.ToString()+"\n";
			str+="JabberDetect = "+JabberDetect.ToString()+"\n";
			str+="ExtendedCapability = "+ExtendedCapability.ToString()+"\n";
			return str;
		}
	}
}
