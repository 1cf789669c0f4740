using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// Raised when the module does not confirm or answer an ACM request within the timeout.
    /// </summary>
    public class AcmMessageNoResponseException : SelvorioException
    {
        public AcmMessageNoResponseException(string message)
            : base(message)
        {
        }
    }
}
