using Selvorio.Host.Messages.ACM;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// What came back for one request: the confirmation (only when the request asked for one) and
    /// the response. Response is null when the module confirmed the request as invalid or
    /// unsupported, since it then sends no response.
    /// </summary>
    public class AcmResponsePack
    {
        public bool IsNeedConfirm { get; internal set; }
        public SelvorioControllerMessageConfirmation Confirmation { get; internal set; }
        public SelvorioControllerMessageResponse Response { get; internal set; }
    }
}
