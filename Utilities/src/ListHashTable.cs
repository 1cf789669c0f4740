/*
 * A non-generic ICollection that stores DictionaryEntry items in an ArrayList and works as a small
 * dictionary. The indexer setter overwrites a matching entry in place or appends a new one. Add
 * writes only when the key is absent, and Remove drops the first match. Enumeration yields keys
 * rather than entries, through a fresh Keys copy. ContainsValue compares values with CompareTo
 * first and falls back to reference equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Utilities
{
    /// <summary>
    /// Keeps DictionaryEntry items in insertion order, and every lookup is a linear scan. Keys are
    /// matched by GetHashCode and then Equals, so two distinct keys with equal hash codes keep
    /// entries of their own.
    /// </summary>
    public class ListHashTable : ICollection
    {
        /// <summary>
        /// Holds only DictionaryEntry items, because every reader unboxes each element to that
        /// type.
        /// </summary>
        private ArrayList _lst = new ArrayList();
        /// <summary>
        /// Returns true when CompareTo reports 0. An ArgumentException from CompareTo, thrown for
        /// instance when the two types cannot be compared, is swallowed so that the reference test
        /// can still run.
        /// </summary>
        private static Boolean CompareWithIComparable(Object p1, Object p2)
        {
            {
                if (p1 is IComparable && p2 is IComparable)
                {
                    try
                    {
                        if ((p1 as IComparable).CompareTo(p2) == 0) return true;
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                // Reached when CompareTo is nonzero or rejects the type, or either side is not IComparable. This is
                // reference equality, so equal boxed values that are not IComparable do not match.
                if (p1 == p2) return true;

                return false;
            }
        }

        public Object this[Object pKey]
        {
            get
            {
                // A null key throws NullReferenceException here, before any scan.
                Int32 hashCode = pKey.GetHashCode();
                foreach (DictionaryEntry dc in _lst)
                {
                    if (dc.Key.GetHashCode() == hashCode && dc.Key.Equals(pKey))
                    {

                        return dc.Value;
                    }
                }

                // null comes back both for a missing key and for a key whose stored value is null.
                return null;
            }

            set
            {
                Int32 hashCode = pKey.GetHashCode();
                for (Int32 i = 0; i < Count; i++)
                {
                    // Each entry is a boxed struct, so it is unboxed to reach its key. A match is
                    // replaced by a new entry at the same index.
                    if (((DictionaryEntry)_lst[i]).Key.GetHashCode() == hashCode && ((DictionaryEntry)_lst[i]).Key.Equals(pKey))
                    {
                        _lst[i] = new DictionaryEntry(pKey, value);
                        return;
                    }
                }
                _lst.Add(new DictionaryEntry(pKey, value));
            }
        }

        public Int32 Count
        {
            get { return _lst.Count; }
        }

        public ICollection Keys
        {
            get
            {
                ArrayList keys = new ArrayList();
                foreach (DictionaryEntry dc in _lst)
                {
                    keys.Add(dc.Key);
                }

                return keys;
            }
        }

        public ICollection Values
        {
            get
            {
                ArrayList keys = new ArrayList();
                foreach (DictionaryEntry dc in _lst)
                {
                    keys.Add(dc.Value);
                }

                return keys;
            }
        }

        /// <summary>
        /// Both values are forwarded from the inner ArrayList, so they describe that list and not
        /// this wrapper.
        /// </summary>
        public Boolean IsSynchronized
        {
            get { return _lst.IsSynchronized; }
        }

        public Object SyncRoot
        {
            get { return _lst.SyncRoot; }
        }

        public Boolean Contains(Object pKey)
        {
            Int32 hashCode = pKey.GetHashCode();
            foreach (DictionaryEntry dc in _lst)
            {
                if (dc.Key.GetHashCode() == hashCode && dc.Key.Equals(pKey))
                {
                    return true;
                }
            }

            return false;
        }

        public Boolean ContainsKey(Object pKey)
        {
            return Contains(pKey);
        }

        public Boolean ContainsValue(Object pValue)
        {
            foreach (DictionaryEntry dc in _lst)
            {
                // Example: a stored boxed 5 and a search for 5 match through Int32.CompareTo, even
                // though the two boxes are different objects.
                if (CompareWithIComparable(dc.Value, pValue))
                {
                    return true;
                }
            }

            return false;

        }

        public void Add(Object pKey, Object pValue)
        {
            // Example: Add(k, "a") followed by Add(k, "b") leaves "a". Use the indexer setter to
            // replace a value.
            if (!Contains(pKey))
            {
                this[pKey] = pValue;
            }
        }

        public void Remove(Object pKey)
        {
            Int32 hashCode = pKey.GetHashCode();
            for (Int32 i = 0; i < _lst.Count; i++)
            {
                if (((DictionaryEntry)_lst[i]).Key.GetHashCode() == hashCode && ((DictionaryEntry)_lst[i]).Key.Equals(pKey))
                {
                    _lst.RemoveAt(i);
                    return;
                }
            }
        }

        public void Clear()
        {
            _lst.Clear();

        }

        public void CopyTo(Array pArray, Int32 pIndex)
        {
            // The DictionaryEntry values themselves are copied, so the target array must accept
            // that element type, for example object[] or DictionaryEntry[].
            _lst.CopyTo(pArray, pIndex);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy of the keys, so a foreach sees only keys and is not disturbed if
            // the table changes during the loop.
            return Keys.GetEnumerator();
        }

    }

}
