using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// A list that stores nothing: its count and items are asked of the subclass each time they are
    /// read, so a Reset notification is enough for a bound control to show the current state.
    /// Its size is fixed; items can be replaced through SetItem but not added or removed.
    /// </summary>
    public abstract class VirtualFixedSizeBindableList<T> : IList, IEnumerable<T>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected abstract int GetNumItems();
        protected abstract T GetItem(int idx);
        protected abstract void SetItem(int idx, T item);

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        public int Count { get { return GetNumItems(); } }

        public object this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("index");
                return GetItem(index);
            }
            set
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("index");
                SetItem(index, (T)value);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            int count = Count;
            for (int i = 0; i < count; i++)
                yield return GetItem(i);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool IsFixedSize { get { return true; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        /// <summary>
        /// Items are made on each read, so they are found by Equals, not by reference.
        /// </summary>
        public int IndexOf(object value)
        {
            int count = Count;
            for (int i = 0; i < count; i++)
                if (Equals(GetItem(i), value))
                    return i;
            return -1;
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public void CopyTo(Array array, int index)
        {
            foreach (T item in this)
                array.SetValue(item, index++);
        }

        public int Add(object value) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
    }
}
