using System;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Represents an Exception that is thrown when a serial port is unavailable for
    /// use (e.g. because it has been claimed by another process).
    /// </summary>
    public class SerialPortUnavialableException : Exception
    {
        /// <summary>
        /// The base Message is overridden so callers always see the text passed in, not the default
        /// framework message.
        /// </summary>
        private String msg;

        /// <summary>
        /// The message of the exception.
        /// </summary>
        public override string Message
        {
            get
            {
                return msg;
            }
        }

        /// <summary>
        /// Initialise the exception with the specified message.
        /// </summary>
        /// <param name="Message">The message for this exception.</param>
        public SerialPortUnavialableException(String Message)
        {
            // A null argument is stored as is, so Message then returns null.
            msg = Message;
        }
    }
}
