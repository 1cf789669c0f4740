using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Utilities
{
    /// <summary>
    /// An ObservableCollection whose changes are made under one lock, so several threads can
    /// change it. All changes pass through the virtual item methods and all events through
    /// OnCollectionChanged/OnPropertyChanged, so subclasses can intercept them.
    /// </summary>
    public class SynchronizedObservableCollection<T> : ObservableCollection<T>
    {
        private readonly object syncRoot = new object();

        public SynchronizedObservableCollection()
        {
        }

        public SynchronizedObservableCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        protected override void InsertItem(int index, T item)
        {
            lock (syncRoot) { base.InsertItem(index, item); }
        }

        protected override void SetItem(int index, T item)
        {
            lock (syncRoot) { base.SetItem(index, item); }
        }

        protected override void RemoveItem(int index)
        {
            lock (syncRoot) { base.RemoveItem(index); }
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            lock (syncRoot) { base.MoveItem(oldIndex, newIndex); }
        }

        protected override void ClearItems()
        {
            lock (syncRoot) { base.ClearItems(); }
        }
    }
}
