using Selvorio.Comm.Module;
using Selvorio.Comm.SerialPort;
using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// The module's ACM link: its UART and the sender that talks ACM over it. The port is opened
    /// here when it is not open yet.
    /// </summary>
    public class SelvorioModuleHostComm
    {
        /// <summary>
        /// Default wait for a confirmation and response, in milliseconds.
        /// </summary>
        public const uint DefaultTimeout = 3000;

        public SerialPortBase UartPort { get; private set; }
        public SelvorioControlMode ControlMode { get; private set; }
        public AcmMessageSender Sender { get; private set; }
        /// <summary>
        /// Wait for each request's replies, in milliseconds.
        /// </summary>
        public uint Timeout { get; set; }

        public SelvorioModuleHostComm(SerialPortBase uartPort, SelvorioControlMode controlMode)
        {
            UartPort = uartPort;
            ControlMode = controlMode;
            Timeout = DefaultTimeout;
            if (!uartPort.IsOpen)
            {
                uartPort.Open();
            }
            Sender = new AcmMessageSender(uartPort);
        }
    }
}
