using Selvorio.Host.Messages.ACM;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// System management: the module's UART baud rate.
    /// </summary>
    public class SelvorioModuleSystemInformation : SelvorioModuleHostPart
    {
        public SelvorioModuleSystemInformation(SelvorioModuleHostComm comm)
            : base(comm)
        {
        }

        public uint GetBaudRate()
        {
            return SendForValue<SystemManagementResponseLeafAttributeGetUartBaudRate>(
                Builder.BuildSystemRequest(new SystemManagementRequestLeafAttributeGetUartBaudRate(), NeedConfirmation)).UartBaudRate;
        }

        /// <summary>
        /// The module answers at the old rate and then switches; the host's UART keeps its rate
        /// until the caller changes it.
        /// </summary>
        public bool SetBaudRate(int baudRate)
        {
            var leaf = Send<SystemManagementResponseLeafAttributeSetUartBaudRate>(
                Builder.BuildSystemRequest(new SystemManagementRequestLeafAttributeSetUartBaudRate((uint)baudRate), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }
    }
}
