/*
 * A byte pattern to match at an offset in a frame, with a per-byte mask that picks which bits
 * count.
 */
using System;
using System.Linq;

namespace Selvorio.Comm.Traffic
{
    [Serializable]
    public class TriggerDescriptor
    {
        public byte[] Value { get; set; }
        public byte[] Mask { get; set; }
        public UInt16 ByteOffset { get; set; }

        public TriggerDescriptor(UInt16 byteOffset, byte[] value, byte[] mask)
        {
            ByteOffset = byteOffset;
            Value = value;
            Mask = mask;
            // Value and mask must pair byte for byte; a null for either throws here.
            if (Value.Length != Mask.Length)
                throw new InvalidOperationException("Mask length not equal to value length");
        }

        /// <summary>
        /// An all-0xFF mask makes every bit count, giving an exact match.
        /// </summary>
        public TriggerDescriptor(UInt16 offset, params byte[] value)
            : this(offset, value, Enumerable.Repeat((byte)0xff, value.Length).ToArray())
        { }
    }
}
