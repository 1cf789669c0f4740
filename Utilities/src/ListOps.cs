using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    /// <summary>
    /// List helpers. Most are extension methods, so they can be called both as ListOps.X(list, ...)
    /// and as list.X(...).
    /// </summary>
    public static class ListOps
    {
        /// <summary>
        /// Returns a copy of the element: a clone when it is ICloneable, else the element itself
        /// (value types and immutable objects).
        /// </summary>
        public static T CloneElement<T>(T element)
        {
            ICloneable c = element as ICloneable;
            return c != null ? (T)c.Clone() : element;
        }

        /// <summary>
        /// Copies the list, cloning each element. An array gives an array; a list that clones
        /// itself (such as a bounded list) is cloned by its own Clone, so it keeps its kind; any
        /// other list gives a List.
        /// </summary>
        public static IList<T> Clone<T>(this IList<T> list)
        {
            if (list == null) return null;
            T[] array = list as T[];
            if (array != null)
            {
                return array.Select(CloneElement).ToArray();
            }
            ICloneable c = list as ICloneable;
            if (c != null)
            {
                return (IList<T>)c.Clone();
            }
            return new List<T>(list.Select(CloneElement));
        }

        /// <summary>
        /// Adds the items at the end of the collection, one by one.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> list, IEnumerable<T> items)
        {
            // Copied first, so adding a collection to itself does not loop.
            foreach (T item in items.ToList())
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Returns a new array holding first's bytes followed by second's; neither input changes.
        /// </summary>
        public static byte[] AddRange(this byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, result, 0, first.Length);
            Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
            return result;
        }

        /// <summary>
        /// Replaces the contents of the list with the entries, in place: existing positions are
        /// overwritten, then the list grows or shrinks at the end. The list is never cleared, so a
        /// list with a minimum size or a fixed-size list of the same length accepts it.
        /// </summary>
        public static void SetEntries<T>(this IList<T> list, IEnumerable<T> entries)
        {
            // Copied first, so the entries may come from the list itself.
            List<T> items = entries.ToList();
            int common = Math.Min(list.Count, items.Count);
            for (int i = 0; i < common; i++)
            {
                list[i] = items[i];
            }
            for (int i = common; i < items.Count; i++)
            {
                list.Add(items[i]);
            }
            while (list.Count > items.Count)
            {
                list.RemoveAt(list.Count - 1);
            }
        }

        /// <summary>
        /// Inserts the item at the front of the list.
        /// </summary>
        public static void AddFirst<T>(IList<T> list, T item)
        {
            list.Insert(0, item);
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// Index of the first item that matches, or -1.
        /// </summary>
        public static int FindIndex<T>(this IEnumerable<T> items, Func<T, bool> match)
        {
            int index = 0;
            foreach (T item in items)
            {
                if (match(item)) return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Splits the items into consecutive groups of groupSize; the last group holds what is
        /// left. 20 items in groups of 16 give a group of 16 and a group of 4.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> SplitIntoGroups<T>(this IEnumerable<T> items, int groupSize)
        {
            if (groupSize <= 0) throw new ArgumentOutOfRangeException("groupSize", "Group size must be positive");
            List<T> group = new List<T>(groupSize);
            foreach (T item in items)
            {
                group.Add(item);
                if (group.Count == groupSize)
                {
                    yield return group;
                    group = new List<T>(groupSize);
                }
            }
            if (group.Count > 0)
            {
                yield return group;
            }
        }

        public static bool Contains<T>(T[] array, T item)
        {
            return Array.IndexOf(array, item) >= 0;
        }

        /// <summary>
        /// True when both hold the same items the same number of times, in any order.
        /// </summary>
        public static bool UnorderedEquals<T>(IEnumerable<T> a, IEnumerable<T> b)
        {
            if (a == null || b == null) return a == null && b == null;
            List<T> rest = b.ToList();
            foreach (T item in a)
            {
                int i = rest.IndexOf(item);
                if (i < 0) return false;
                rest.RemoveAt(i);
            }
            return rest.Count == 0;
        }
    }
}
