/*
 * Binds the shared advertisement flags of MIIAdvBaseRegister to register number 4 and adds a pause
 * line to the inherited text dump.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MIIANAvertisementRegister.
	/// </summary>
	public class MIIANAvertisementRegister:MIIAdvBaseRegister {

		const int MIIANAvertisementRegisterNumber = 4;


		public MIIANAvertisementRegister(uint reg):base(reg,MIIANAvertisementRegisterNumber) {
		}
		public MIIANAvertisementRegister():base(0,MIIANAvertisementRegisterNumber) {
		}

		public override string ToString() {
			return base.ToString()+"Pause capeable "+PauseCapeable.ToString()+"\n";
		}
	}
}
