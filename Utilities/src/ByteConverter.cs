using System.Text;

namespace Utilities
{
    /// <summary>
    /// Byte array to text.
    /// </summary>
    public static class ByteConverter
    {
        /// <summary>
        /// Formats at most maxBytes bytes, each with format (e.g. "X2"), joined by separator;
        /// when bytes were left out, "..." ends the text. { 0x0A, 0xFF } with "X2" and "-" gives
        /// "0A-FF".
        /// </summary>
        public static string ToString(byte[] bytes, int maxBytes, string format, string separator)
        {
            StringBuilder sb = new StringBuilder();
            int count = bytes.Length < maxBytes ? bytes.Length : maxBytes;
            for (int i = 0; i < count; i++)
            {
                if (i > 0) sb.Append(separator);
                sb.Append(bytes[i].ToString(format));
            }
            if (count < bytes.Length)
            {
                sb.Append("...");
            }
            return sb.ToString();
        }
    }
}
