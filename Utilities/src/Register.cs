/*
 * Holds a 32-bit value as a BitArray in which index 0 is the least significant bit, converting
 * between the two forms and giving access to single bits.
 */
using System;
using System.Collections;

namespace Utilities
{
    public class Register
    {
        protected BitArray regBits;

        public uint RegisterValue
        {
            get
            {
                uint ret = 0;
                
                // Reads from the highest index down, shifting left each time, so bit i ends at
                // position i: with only bits 0 and 2 set, the result is 5.
                for (int i = (regBits.Length - 1); i >= 0; i--)
                {
                    uint val = (regBits[i] == true) ? (uint)1 : (uint)0;     
                    ret = ret << 1;
                    ret |= val;
                }

                return ret;
            }
            set
            {
                uint original = value;
                // Writes the lowest bit first, shifting the value right once per index.
                for (int i = 0; i < regBits.Length; i++)
                {
                    bool val = ((value & 1) == 1);

                    value >>= 1;
                    regBits[i] = (bool)val;
                }

                // Reads the value back and throws if the bits do not reproduce it, which happens
                // when regBits has too few bits to hold the value.
                if (original != RegisterValue)
                {
                    throw new Exception("Very bad");
                }
            }
        }

        public bool this[int bit]
        {
            get
            {
                return (bool)regBits[bit];
            }
            set
            {
                regBits[bit] = value;
            }
        }

        /// <summary>
        /// Build a Register using a starting value
        /// </summary>
        public Register(uint reg)
        {
            regBits = new BitArray(32);
            RegisterValue = reg;
        }

    }
}
