/*
 * Builds random upper-case hexadecimal strings from random bytes and can remember the strings it
 * has issued so that NextHexStringNoDuplicate does not repeat them.
 */
using System;
using System.Collections.Generic;

namespace Utilities
{
    public class RandomHexString
    {
        private byte stringLength;


        private List<string> stringList = new List<string>();

        public RandomHexString(byte numberOfChars)
        {
            this.stringLength = numberOfChars;
        }

        public string NextHexString(Random rand)
        {
            // Integer division halves the length: 8 characters need 4 bytes, while an odd length
            // of 7 gives 3 bytes and only 6 characters.
            byte[] b = new byte[this.stringLength / 2];
            rand.NextBytes(b);

            return ByteConverter.ToString(b, int.MaxValue, "X2", string.Empty);
        }

        public string NextHexStringNoDuplicate(Random rand)
        {
            string ret = null;
            int numOfRets = 0;
            bool isOK = true;

            // isOK is true while the last string drawn is already in the list, so the loop keeps
            // drawing until it finds a new string or has made 100 tries.
            while (isOK && numOfRets < 100)
            {
                ret = NextHexString(rand);
                isOK = stringList.Contains(ret);
                numOfRets++;
            }

            if (isOK)
            {
                throw new SelvorioInvalidOperationException("NextHexStringNoDuplicate - 100 tries !!!");
            }

            stringList.Add(ret);
            return ret;

        }

        public void AddToIntList(string value)
        {
            stringList.Add(value);
        }

        public void CleanIntList()
        {
            // Replaces the list, so earlier strings may be issued again.
            stringList = new List<string>();
        }

        public string GetIntFormIntList(int index)
        {
            return stringList[index];
        }

        public string[] GetCurrentIntList()
        {
            return stringList.ToArray();
        }
    }
}
