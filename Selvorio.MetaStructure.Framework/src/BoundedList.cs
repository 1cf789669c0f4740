using System;
using System.Collections.Generic;
using Utilities;
using System.Linq;
using System.Collections.ObjectModel;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// A generic IList implementation that keeps a min and/or a max number of elements that are in it.
	/// </summary>
	public class BoundedList<T> : ObservableCollection<T>, IList<T>, ICloneable, IRedimensionable
	{
		/// <summary>
		/// The minimum number of elements that must be in this list.  May be -1 to indicate no minimum.
		/// </summary>
		public int MinimumEntries { get; private set; }
		/// <summary>
		/// The maximum number of elements that must be in this list.  May be -1 to indicate no maximum.
		/// </summary>
		public int MaximumEntries { get; private set; }

		// a BoundedList has a *very* specific semantic. operations will throw InvalidOperationException if something tries to
		// put it out of bounds.

		public BoundedList()
		{
			// -1 in either bound disables that check, because Count is never negative and so never
			// equals it.
			this.MinimumEntries = -1;
			this.MaximumEntries = -1;
		}

		public BoundedList(IEnumerable<T> existingItems)
			: this()
		{
			// The items are copied into a new list first, so later changes to the source sequence
			// do not reach this list.
			this.SetEntries(new List<T>(existingItems));
		}

		public BoundedList(int minEntries, int maxEntries)
			: this(typeof(T), minEntries, maxEntries)
		{
		}

		public BoundedList(Type defaultType, int minEntries, int maxEntries)
		{
			// A bound of -1 means unbounded, so the order check runs only when both bounds are
			// set; min 3 with max 2 throws.
			if (minEntries >= 0 && maxEntries >= 0 && minEntries > maxEntries)
			{
				throw new InvalidOperationException("minEntries cannot be greater than maxEntries");
			}

			this.MinimumEntries = minEntries;
			this.MaximumEntries = maxEntries;
			// size the initial list up to the minimum member count
			this.SizeListToMinMax(defaultType);
		}

		public BoundedList(Type defaultType, uint minEntries, uint maxEntries)
			: this(defaultType, (int)minEntries, (int)maxEntries)
		{
		}

		public BoundedList(int minEntries, int maxEntries, IEnumerable<T> existingItems)
			: this(minEntries, maxEntries)
		{
			this.SetEntries(new List<T>(existingItems));
		}

		/// <summary>
		/// Creates a new BoundedList that's identical to this one, cloning each element.
		/// </summary>
		public BoundedList<T> Clone()
		{
			// Each element is cloned, so the copy shares no element with this list.
			return new BoundedList<T>(this.MinimumEntries, this.MaximumEntries, this.Select(e => ListOps.CloneElement<T>(e)));
		}

		/// <summary>
		/// Resizes this IList so that it has enough entries. The parameter type is the type
		/// that should be added to the list if it needs to be made larger.
		/// </summary>
		public void Redimension(int numEntries)
		{
			((IRedimensionable)this).Redimension(numEntries, typeof(T));
		}

		/// <summary>
		/// Resizes this IList so that it has enough entries.  The type parameter is the type
		/// that should be added to the list if it needs to be made larger.  Requires NoArgsConstructible...
		/// </summary>
		public void Redimension<TDefault>(int numEntries)
			where TDefault : T
		{
			((IRedimensionable)this).Redimension(numEntries, typeof(TDefault));
		}

        protected override void InsertItem(int index, T item)
		{
			// Nulls are rejected on insert and on replace, so every element is known to be
			// non-null.
			if (item == null) throw new ArgumentNullException();

			// Equality rather than >= suffices because every insert passes here, so Count cannot
			// step past the maximum.
			if (this.Count == this.MaximumEntries)
			{
				throw new InvalidOperationException(string.Format("List is full at {0} elements, you cannot add any more", this.MaximumEntries));
			}

			base.InsertItem(index, item);
		}

        protected override void SetItem(int index, T item)
		{
			if (item == null) throw new ArgumentNullException();

			base.SetItem(index, item);
		}

        protected override void RemoveItem(int index)
		{
			// Removal is refused at the minimum; with a minimum of 2, a list holding 2 items
			// throws.
			if (this.Count == this.MinimumEntries)
			{
				throw new InvalidOperationException(
					string.Format("List is at minimum size of {0} elements, you cannot remove any more", this.MinimumEntries));
			}

			base.RemoveItem(index);
		}

        protected override void ClearItems()
		{
			// ClearItems is refused whenever a minimum above zero is set, even if Count is already
			// larger than that minimum.
			if (this.MinimumEntries > 0)
			{
				throw new InvalidOperationException("You cannot clear a list that has a nonzero minimum size");
			}

			base.ClearItems();
		}

		void IRedimensionable.Redimension(int numEntries, Type defaultType)
		{
			// Goes through Add and RemoveAt, so the min/max checks apply and change notifications
			// fire; a target outside the bounds throws partway through.
			while (this.Count < numEntries)
			{
				// defaultType needs a public parameterless constructor and must be assignable to
				// T, or the cast throws.
				Add((T)Activator.CreateInstance(defaultType));
			}

			while (this.Count > numEntries)
			{
				RemoveAt(this.Count - 1);
			}
		}

		/// <summary>
		/// Writes to Items directly, bypassing the bound checks and change events, because it runs
		/// inside the constructor before anything can observe the list.
		/// </summary>
		private void SizeListToMinMax(Type defaultType)
		{
			if (this.MinimumEntries >= 0)
			{
				while (this.Count < this.MinimumEntries)
				{
					this.Items.Add((T)Activator.CreateInstance(defaultType));
				}
			}

			if (this.MaximumEntries >= 0)
			{
				while (this.Count > this.MaximumEntries)
				{
					this.Items.RemoveAt(this.Count - 1);
				}
			}
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
