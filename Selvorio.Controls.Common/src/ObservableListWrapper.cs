/*
 * An observable collection that mirrors a plain IList and writes every insert, move, removal,
 * replacement and clear back into it, so changes made through the collection reach the wrapped
 * list. Sync rebuilds the collection from the list, and the isSyncing flag keeps that rebuild from
 * writing back into the list it is reading.
 */
using System.Collections;
using System.Collections.Generic;

using Utilities;

namespace Selvorio.Controls.Common
{
    public class ObservableListWrapper<T> : SuspendableObservableCollection<T>
    {
        public ObservableListWrapper(IList sourceList)
        {
            this.SourceList = sourceList;
            Sync();
        }

        public IList SourceList { get; private set; }

        private bool isSyncing = false;

        public void Sync()
        {
            isSyncing = true;

            SuspendChangeEvents();

            // Clear and Add here pass through ClearItems and InsertItem below, which check
            // isSyncing and leave SourceList alone.
            Clear();

            foreach (T item in SourceList)
                Add(item);

            ResumeChangeEvents();

            isSyncing = false;
        }

        protected override void InsertItem(int index, T item)
        {
            if (!isSyncing)
                SourceList.Insert(index, item);

            base.InsertItem(index, item);
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            // Takes the item out and inserts it at newIndex, as the collection does, so the
            // items between the two indexes shift by one.
            object item = SourceList[oldIndex];
            SourceList.RemoveAt(oldIndex);
            SourceList.Insert(newIndex, item);
            base.MoveItem(oldIndex, newIndex);
        }

        protected override void ClearItems()
        {
            if (!isSyncing)
                SourceList.Clear();

            base.ClearItems();
        }

        protected override void RemoveItem(int index)
        {
            // Removal and replacement have no isSyncing check, since Sync never removes or
            // replaces single items.
            SourceList.RemoveAt(index);

            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            SourceList[index] = item;

            base.SetItem(index, item);
        }
    }
}
