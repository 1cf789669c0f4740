/*
 * Event argument pairing a byte array with a TimeSpan stamp; both are set only in the constructor
 * and the array is stored by reference.
 */
using System;

namespace MetaStructureMessageSender
{
    public class RawBytesEventArgs : EventArgs
    {
        public TimeSpan TimeStamp { get; private set; }
        public byte[] Bytes { get; private set; }

        public RawBytesEventArgs(TimeSpan timeStamp, byte[] bytes)
        {
            TimeStamp = timeStamp;
            Bytes = bytes;
        }
    }
}
