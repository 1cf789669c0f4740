using System;

namespace Utilities
{
    /// <summary>
    /// Base of the project's own exceptions. It derives from ApplicationException, because frame
    /// unpacking recovers from ApplicationException (and IOException) only.
    /// </summary>
    public class SelvorioException : ApplicationException
    {
        public SelvorioException()
        {
        }

        public SelvorioException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The message is built with string.Format from fmt and args.
        /// </summary>
        public SelvorioException(string fmt, params object[] args)
            : base(string.Format(fmt, args))
        {
        }
    }
}
