using System;
using System.Linq;

namespace FrameLib.Tests
{
    /// <summary>
    /// Frames written as hex, a field per group (spaces are ignored).
    /// </summary>
    static class Hex
    {
        public static byte[] Bytes(params string[] parts)
        {
            string s = string.Concat(parts).Replace(" ", "");
            return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>
        /// The bytes followed by zero padding up to length.
        /// </summary>
        public static byte[] Pad(int length, params string[] parts)
        {
            byte[] b = Bytes(parts);
            Array.Resize(ref b, length);
            return b;
        }

        public static string Zeros(int count)
        {
            return new string('0', 2 * count);
        }
    }
}
