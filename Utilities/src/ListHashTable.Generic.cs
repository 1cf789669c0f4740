/*
 * A list of key/value pairs used as a small dictionary. The indexer setter either replaces the
 * pair whose key matches or appends a new pair. Add writes through that setter only when
 * ContainsKey finds no match, so Add never overwrites. Lookups by key share one matching test,
 * while ContainsValue compares values with CompareWithIComparable instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// Generic form of the list-backed table, with the same key matching (hash code, then Equals)
    /// and linear scans. It implements no collection interface, but foreach still works through
    /// the public GetEnumerator.
    /// </summary>
    public class ListHashTable<TKey, TValue>
    {
        /// <summary>
        /// Pairs stay in insertion order, and a replaced pair keeps its slot, so Keys, Values,
        /// CopyTo and enumeration all follow that order.
        /// </summary>
        private List<KeyValuePair<TKey, TValue>> _lst = new List<KeyValuePair<TKey, TValue>>();

        public TValue this[TKey pKey]
        {
            get
            {
                // GetHashCode is called on pKey before the scan, so a null reference key throws
                // NullReferenceException even when the table is empty.
                Int32 hashCode = pKey.GetHashCode();
                foreach (KeyValuePair<TKey, TValue> dc in _lst)
                {
                    if (dc.Key.GetHashCode() == hashCode && dc.Key.Equals(pKey))
                    {

                        return dc.Value;
                    }
                }

                // A missing key gives default(TValue). For value types this looks the same as a
                // stored zero or false, so use ContainsKey to tell them apart.
                return default(TValue);
            }

            set
            {
                Int32 hashCode = pKey.GetHashCode();
                for (Int32 i = 0; i < Count; i++)
                {
                    if (_lst[i].Key.GetHashCode() == hashCode && _lst[i].Key.Equals(pKey))
                    {
                        // KeyValuePair cannot be changed in place, so the slot gets a new pair,
                        // and the key passed in replaces the stored key.
                        _lst[i] = new KeyValuePair<TKey, TValue>(pKey, value);
                        return;
                    }
                }
                _lst.Add(new KeyValuePair<TKey, TValue>(pKey, value));
            }
        }

        public Int32 Count
        {
            get { return _lst.Count; }
        }

        /// <summary>
        /// Tries IComparable&lt;T&gt;, then IComparable, then Equals, and returns true at the first
        /// test that reports equality. A nonzero CompareTo moves on to the next test instead of
        /// returning false, and an ArgumentException from the non-generic CompareTo is swallowed.
        /// </summary>
        private static Boolean CompareWithIComparable<T>(T p1, T p2)
        {
            {
                if (p1 is IComparable<T> && p2 is IComparable<T>)
                {

                    if ((p1 as IComparable<T>).CompareTo(p2) == 0) return true;
                }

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

                if (p1.Equals(p2)) return true;

                return false;
            }
        }

        /// <summary>
        /// Builds a new list from the pairs, so changing the returned list does not change the
        /// table.
        /// </summary>
        public List<TKey> Keys
        {
            get
            {
                List<TKey> keys = new List<TKey>();
                foreach (KeyValuePair<TKey, TValue> dc in _lst)
                {
                    keys.Add(dc.Key);
                }

                return keys;
            }
        }

        public List<TValue> Values
        {
            get
            {
                List<TValue> keys = new List<TValue>();
                foreach (KeyValuePair<TKey, TValue> dc in _lst)
                {
                    keys.Add(dc.Value);
                }

                return keys;
            }
        }



        /// <summary>
        /// These are fixed answers. The class takes no locks itself, and SyncRoot is the table
        /// object.
        /// </summary>
        public Boolean IsSynchronized
        {
            get { return false; }
        }

        public Object SyncRoot
        {
            get { return this; }
        }

        public Boolean ContainsKey(TKey pKey)
        {
            Int32 hashCode = pKey.GetHashCode();
            foreach (KeyValuePair<TKey, TValue> dc in _lst)
            {
                if (dc.Key.GetHashCode() == hashCode && dc.Key.Equals(pKey))
                {
                    return true;
                }
            }

            return false;
        }

        public Boolean ContainsValue(TValue pValue)
        {
            foreach (KeyValuePair<TKey, TValue> dc in _lst)
            {
                // The scan stops at the first match. If a null stored value is reached before a
                // match, p1.Equals inside CompareWithIComparable throws.
                if (CompareWithIComparable(dc.Value, pValue))
                {
                    return true;
                }
            }

            return false;

        }

        public void Add(TKey pKey, TValue pValue)
        {
            // Example: Add(k, 1) followed by Add(k, 2) leaves the value 1. Use the indexer to
            // overwrite.
            if (!ContainsKey(pKey))
            {
                this[pKey] = pValue;
            }
        }

        public void Remove(TKey pKey)
        {
            Int32 hashCode = pKey.GetHashCode();
            for (Int32 i = 0; i < _lst.Count; i++)
            {
                if (_lst[i].Key.GetHashCode() == hashCode && _lst[i].Key.Equals(pKey))
                {
                    // Only the first entry with a matching key is removed, and later entries
                    // shift down one index.
                    _lst.RemoveAt(i);
                    return;
                }
            }
        }

        public void Clear()
        {
            _lst.Clear();

        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] pArray, Int32 pIndex)
        {
            _lst.CopyTo(pArray, pIndex);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // This is List's own enumerator, so changing the table inside a foreach makes the next
            // MoveNext throw InvalidOperationException.
            return _lst.GetEnumerator();
        }

    }

}
