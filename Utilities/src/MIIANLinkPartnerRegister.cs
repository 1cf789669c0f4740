/*
 * Binds the shared advertisement flags of MIIAdvBaseRegister to register number 5 and adds nothing
 * else.
 */
namespace Utilities {
	/// <summary>
	/// Summary description for MIIANLinkPartnerRegister.
	/// </summary>
	public class MIIANLinkPartnerRegister:MIIAdvBaseRegister {
		const int MIIANLinkPartnerRegisterNumber = 5;

		public MIIANLinkPartnerRegister(uint reg):base(reg,MIIANLinkPartnerRegisterNumber) {}
		public MIIANLinkPartnerRegister():base(0,MIIANLinkPartnerRegisterNumber) {}
	}
}
