/*
 * Describes send failures that are not carried by a return code; each MessageSendErrorInfo
 * subclass builds the exception to throw from the sent and received bytes.
 */
using Utilities;

namespace MetaStructureMessageSender
{
    public abstract class MessageSendErrorInfo
    {
        public abstract OltCommunicationException GetException(byte[] sentBytes, byte[] receivedBytes);
    }

    public class OltCommunicationException : SelvorioException
    {
        public OltCommunicationException()
        {
        }

        /// <summary>
        /// The message is a composite format string, so even with no args any literal braces in it
        /// must be escaped.
        /// </summary>
        public OltCommunicationException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }
    }

    public class IdFieldMismatchException : OltCommunicationException
    {
        public IdFieldMismatchException()
            : base("ID field mismatch! Value didn't match between request and response!")
        {
        }
    }

    public class MessageSendErrorInfoIdMismatch : MessageSendErrorInfo
    {
        public MessageSendErrorInfoIdMismatch()
        {
        }

        /// <summary>
        /// Both byte arrays are ignored here, because the mismatch exception always has the same
        /// fixed message.
        /// </summary>
        public override OltCommunicationException GetException(byte[] sentBytes, byte[] receivedBytes)
        {
            return new IdFieldMismatchException();
        }
    }
}
