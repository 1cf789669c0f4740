/*
 * Presents several source lists as one read-only list, with the sources' items laid end to end in
 * array order. Count, the indexer, the searches, enumeration and copying walk the sources on each
 * call and keep no copy, so they see the sources' current contents. Changes raised by the sources
 * come in through ReceiveWeakEvent and are re-raised with indexes shifted by the length of the
 * preceding sources, or as a Count change. Every mutating member throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Utilities {
	/// <summary>
	/// A wrapper class to expose any number of IList sources as a single IList.
	/// The resulting collection must be used as a read-only collection.
	/// It will keep itself synchronized with updates to the source collections.
	/// </summary>
	/// <typeparam name="T">The type of the items inside list</typeparam>
	public class MultiListCollection<T>:NotifyPropertyChangedBase, IList<T>, IList, INotifyCollectionChanged, IWeakEventListener {
		public IList<T>[] SourceLists { get; private set; }

		/// <summary>
		/// Recomputed on every call by summing the sources' counts.
		/// </summary>
		public int Count {
			get {
				return SourceLists.Sum(l => l.Count);
			}
		}

		public bool IsReadOnly {
			get {
				return true;
			}
		}

		/// <summary>
		/// Subtracts each source's count until the index falls inside one. With sources of 3 and 2
		/// items, index 4 skips the first (4 - 3 = 1) and returns the second source's item 1. An
		/// index at or past the total throws IndexOutOfRangeException.
		/// </summary>
		public T this[int index] {
			get {
				foreach(IList<T> list in SourceLists)
				{
					if(index < list.Count)
						return list[index];
					index -= list.Count;
				}
				throw new IndexOutOfRangeException();
			}
			set {
				throw new SelvorioNotSupportedException("MultiListCollection is read-only");
			}
		}

		#region INotifyCollectionChanged implementation

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		#endregion

		/// <summary>
		/// ToArray takes a snapshot of the sequence, so lists it would yield later are not part of
		/// the collection.
		/// </summary>
		public MultiListCollection(IEnumerable<IList<T>> sourceLists)
			: this(sourceLists.ToArray()) {
		}

		/// <summary>
		/// Subscribing through the weak event managers keeps a source's handlers from holding this
		/// collection alive. The property listener is registered only for Count changes.
		/// </summary>
		public MultiListCollection(params IList<T>[] sourceLists) {
			SourceLists = sourceLists;

			foreach(IList<T> list in sourceLists)
			{
				if(list is INotifyCollectionChanged)
					CollectionChangedEventManager.AddListener((INotifyCollectionChanged)list, this);
				if(list is INotifyPropertyChanged)
					PropertyChangedEventManager.AddListener((INotifyPropertyChanged)list, this, "Count");
			}
		}

		public bool Contains(T item) {
			return SourceLists.Any(l => l.Contains(item));
		}

		public int IndexOf(T item) {
			return this.FindIndex(i => EqualityComparer<T>.Default.Equals(i, item));
		}

		/// <summary>
		/// Goes through the ICollection copy below, which stops at the end of the array instead of
		/// throwing when the array is too short.
		/// </summary>
		public void CopyTo(T[] array, int arrayIndex) {
			((ICollection)this).CopyTo(array, arrayIndex);
		}

		#region Read Only

		public void Add(T item) {
			throw new SelvorioNotSupportedException("MultiListCollection is read-only");
		}

		public void Insert(int index, T item) {
			throw new SelvorioNotSupportedException("MultiListCollection is read-only");
		}

		public bool Remove(T item) {
			throw new SelvorioNotSupportedException("MultiListCollection is read-only");
		}

		public void RemoveAt(int index) {
			throw new SelvorioNotSupportedException("MultiListCollection is read-only");
		}

		public void Clear() {
			throw new SelvorioNotSupportedException("MultiListCollection is read-only");
		}

		#endregion

		#region GetEnumerator

		public IEnumerator<T> GetEnumerator() {
			foreach(IList<T> list in SourceLists)
				foreach(T item in list)
					yield return item;
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		#endregion

		protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if(CollectionChanged != null) CollectionChanged(this, e);
		}

		/// <summary>
		/// Rebuilds a source's event with each index shifted by that source's offset in the
		/// combined list. For example, an Add at index 2 of a source starting at offset 5 is
		/// reported at index 7.
		/// </summary>
		private NotifyCollectionChangedEventArgs CreateEventArgs(NotifyCollectionChangedEventArgs oldArgs, int additionalStartIndex) {
			switch(oldArgs.Action)
			{
				case NotifyCollectionChangedAction.Add:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, oldArgs.NewItems, oldArgs.NewStartingIndex + additionalStartIndex);
				case NotifyCollectionChangedAction.Remove:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldArgs.OldItems, oldArgs.OldStartingIndex + additionalStartIndex);
				case NotifyCollectionChangedAction.Replace:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, oldArgs.NewItems, oldArgs.OldItems, oldArgs.OldStartingIndex + additionalStartIndex);
				case NotifyCollectionChangedAction.Move:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, oldArgs.OldItems, oldArgs.NewStartingIndex + additionalStartIndex, oldArgs.OldStartingIndex + additionalStartIndex);
				case NotifyCollectionChangedAction.Reset:
					// Ignore start index
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
				default:
					throw new SelvorioNotSupportedException("Unknown NotifyCollectionChangedAction");
			}
		}

		/// <summary>
		/// The offset is the summed current counts of the sources before the first one that is the
		/// same reference as sourceList. If none matches, the offset is the total count.
		/// </summary>
		private void HandleCollectionChanged(IList<T> sourceList, NotifyCollectionChangedEventArgs e) {
			int startIndex = 0;
			foreach (IList<T> list in SourceLists) {
				if (list == sourceList) break;
				startIndex += list.Count;
			}

			NotifyCollectionChangedEventArgs oldChangeArgs = e;

			NotifyCollectionChangedEventArgs changeArgs = CreateEventArgs(oldChangeArgs, startIndex);

			OnCollectionChanged(changeArgs);
		}

		private void HandlePropertyChanged(IList<T> sourceList, PropertyChangedEventArgs e) {
			NotifyPropertyChanged("Count");
		}

		#region IWeakEventListener implementation

		/// <summary>
		/// The sender is taken to be one of the source lists. Returning true tells the event
		/// manager the event was handled, and any other argument type throws.
		/// </summary>
		bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e) {
			var source = (IList<T>)sender;

			if(e is NotifyCollectionChangedEventArgs)
				HandleCollectionChanged(source, (NotifyCollectionChangedEventArgs)e);
			else if(e is PropertyChangedEventArgs)
				HandlePropertyChanged(source, (PropertyChangedEventArgs)e);
			else throw new SelvorioInvalidOperationException();
			return true;
		}
		#endregion

		#region IList implementation

		/// <summary>
		/// Routes to Add, which throws, as do the other non-generic mutators below.
		/// </summary>
		int IList.Add(object value) {
			Add((T)value);
			return Count - 1;
		}

		void IList.Clear() {
			Clear();
		}

		bool IList.Contains(object value) {
			return Contains((T)value);
		}

		int IList.IndexOf(object value) {
			return IndexOf((T)value);
		}

		void IList.Insert(int index, object value) {
			Insert((int)index, (T)value);
		}

		bool IList.IsFixedSize {
			get {
				return false;
			}
		}

		bool IList.IsReadOnly {
			get {
				return IsReadOnly;
			}
		}

		void IList.Remove(object value) {
			Remove((T)value);
		}

		void IList.RemoveAt(int index) {
			RemoveAt(index);
		}

		object IList.this[int index] {
			get {
				return (object)this[index];
			}
			set {
				this[index] = (T)value;
			}
		}

		#endregion

		#region ICollection implementation

		/// <summary>
		/// Copies from the start of the combined list into the array from index on, stopping at
		/// whichever runs out first. Each this[count] access walks the sources again.
		/// </summary>
		void ICollection.CopyTo(Array array, int index) {
			for(int count = 0; count < Count && index + count < array.Length; count++) {
				array.SetValue(this[count], index + count);
			}
		}

		int ICollection.Count {
			get {
				return Count;
			}
		}

		bool ICollection.IsSynchronized {
			get {
				return false;
			}
		}

		object ICollection.SyncRoot {
			get {
				return null;
			}
		}

		#endregion

	}
}
