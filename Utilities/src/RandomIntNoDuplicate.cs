/*
 * Draws random integers from an inclusive range and records each one in a list, which keeps draw
 * order and duplicates, and in a set that NextIntNoDuplicate checks to avoid repeats.
 */
using System;
using System.Collections.Generic;

namespace Utilities
{
    public class RandomIntNoDuplicate
    {
        public int Min { get; set; }
        public int Max { get; set; }
        private List<int> intList = new List<int>();
        private HashSet<int> intHashList = new HashSet<int>();

        public RandomIntNoDuplicate(int min, int max)
        {
            Min = min;
            // Stored one higher because the upper bound of Random.Next is exclusive: new
            // RandomIntNoDuplicate(1, 6) stores Max 7 and draws 1 to 6.
            Max = max + 1; // need to include the last one
        }


        public RandomIntNoDuplicate(int max) : this(0, max) { }

        public int NextIntNoDuplicate(Random rand)
        {
            // Counts the set, not the list, so duplicates added through other methods are
            // counted once.
            if (intHashList.Count >= (Max - Min))
            {
                throw new SelvorioInvalidOperationException("NextIntNoDuplicate - No free values !!!");
            }

            int ret;

            // Redraws until HashSet.Add succeeds, that is, until the value has not been drawn or
            // added before.
            do
            {
                ret = rand.Next(Min, Max);
            } while (!intHashList.Add(ret));

            intList.Add(ret);
            return ret;

        }


        public int NextIntWithDuplications(Random rand)
        {
            // May repeat an earlier value, but it is still recorded, so later NextIntNoDuplicate
            // calls skip it.
            int ret = rand.Next(Min, Max);
            intList.Add(ret);
            intHashList.Add(ret);
            return ret;

        }

        public void AddToIntList(int value)
        {
            intList.Add(value);
            intHashList.Add(value);
        }

        public void CleanIntList()
        {
            intList = new List<int>();
            intHashList = new HashSet<int>();
        }

        public void ClearValueFromList(int value)
        {
            // List.Remove removes only the first occurrence, while the set loses the value
            // entirely.
            intList.Remove(value);
            intHashList.Remove(value);
        }

        public int GetIntFormIntList(int index)
        {
            return intList[index];
        }

        public int[] GetCurrentIntList()
        {
            return intList.ToArray();
        }
    }
}
