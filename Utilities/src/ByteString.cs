using System;
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// A growable string of bytes, such as the trailer of a frame. It is a List of bytes, so it
    /// can be cast to one and has AddRange, Clear, Count and ToArray.
    /// </summary>
    [Serializable]
    public class ByteString : List<byte>
    {
        /// <summary>
        /// Hex bytes separated by dashes, e.g. "00-1B-FF"; empty when there are no bytes.
        /// </summary>
        public override string ToString()
        {
            return BitConverter.ToString(ToArray());
        }
    }
}
