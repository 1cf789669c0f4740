using Selvorio.Host.Messages.ACM;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// Result of a BT or BLE send: the module's return code and how many bytes it sent.
    /// </summary>
    public class SendDataRsp
    {
        public AcmReturnCode ReturnCode { get; private set; }
        public uint sentLen { get; private set; }

        public SendDataRsp(AcmReturnCode returnCode, uint sentLen)
        {
            ReturnCode = returnCode;
            this.sentLen = sentLen;
        }
    }
}
