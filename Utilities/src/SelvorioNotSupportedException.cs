namespace Utilities
{
    /// <summary>
    /// Thrown when a call or a value is not supported.
    /// </summary>
    public class SelvorioNotSupportedException : SelvorioException
    {
        public SelvorioNotSupportedException()
        {
        }

        public SelvorioNotSupportedException(string message)
            : base(message)
        {
        }
    }
}
