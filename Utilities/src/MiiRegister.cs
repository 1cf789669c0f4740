/*
 * Base for the numbered management registers: it records which register number an instance stands
 * for, exposes the inherited RegisterValue as a ushort and gives regBits 16 positions.
 */
using System.Collections;

namespace Utilities {
	/// <summary>
	/// Summary description for MiiRegister.
	/// </summary>
	public class MIIRegister:Register {
		private int myRegNumber;
		public int RegisterNumber {
			get {
				return myRegNumber;
			}
		}

		public new ushort RegisterValue {
			get {
				return (ushort)base.RegisterValue;
			}
			set {
				base.RegisterValue = value;
			}
		}


		protected MIIRegister(uint reg,int myRegNumber)
			: base(reg) {
			this.myRegNumber = myRegNumber;
			regBits = new BitArray(16);

		}

	}
}
