using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Library-specific exception derived from SelvorioException.
    /// </summary>
    public class FrameLibException : SelvorioException
    {
        public FrameLibException(string s) : base(s) {}
    }
}
