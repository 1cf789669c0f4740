/*
 * An integer span given by start and length, with End one past the last covered position (Start 3
 * and Length 4 give End 7) and equality by value.
 */
using System;

namespace Utilities
{
    public class Range : IEquatable<Range>
    {
        public int Start { get; private set; }
        public int Length { get; private set; }

        public int End { get { return Start + Length; } }

        public Range(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public bool Equals(Range other)
        {
            return other != null && other.Start == Start && other.Length == Length;
        }
    }
}
