/*
 * Attribute that records a fixed byte length, set once through its constructor.
 */
using System;

namespace Utilities
{
    public class FixedByteLengthAttribute : Attribute
    {
        public int Length { get; private set; }

        public FixedByteLengthAttribute(int length)
        {
            Length = length;
        }
    }
}
