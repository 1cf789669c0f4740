namespace Utilities
{
    /// <summary>
    /// Thrown when a call is not valid for the object's current state.
    /// </summary>
    public class SelvorioInvalidOperationException : SelvorioException
    {
        public SelvorioInvalidOperationException()
        {
        }

        public SelvorioInvalidOperationException(string message)
            : base(message)
        {
        }
    }
}
