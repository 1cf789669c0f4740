using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// A base class for all of the versions of multi-configuration responses.
	/// </summary>
	public abstract class ObjectMultiConfigurationBase<TConf, TKey, TPresenceMask> : NotifyPropertyChangedBase
		where TConf : IObjectGroupConfiguration, new()
		where TKey : IObjectGroupKey, new()
		where TPresenceMask : IObjectMultiConfigurationPresenceMask, new()
	{
		private TConf filter;
		private bool more;
		private ObjectFilterFlags filterFlags;
		private int maxInstances;
		private TPresenceMask presenceMask;
		private TKey nextKey;
		private IList<TConf> results;

		public TConf Filter
		{
			// Filter, Include and Results have no setter; callers change the objects returned
			// rather than replacing them.
			get { return this.filter; }
		}

		public TPresenceMask Include
		{
			get { return this.presenceMask; }
		}

		/// <summary>
		/// Controls aspects of the filter behavior on the device.
		/// </summary>
		[FieldDisplayInfo("Filter Flags")]
		public ObjectFilterFlags FilterFlags
		{
			get { return this.filterFlags; }
			set
			{
				this.filterFlags = value;
				this.NotifyPropertyChanged("FilterFlags");
			}
		}

		/// <summary>
		/// The maximum number of instances to include in a single data set.
		/// </summary>
		[FieldDisplayInfo("Max Instances")]
		public int MaxInstances
		{
			get { return this.maxInstances; }
			set
			{
				this.maxInstances = value;
				this.NotifyPropertyChanged("MaxInstances");
			}
		}

		/// <summary>
		/// Whether or not the device was aware of more configurations.
		/// </summary>
		public bool More
		{
			get { return this.more; }
			set
			{
				this.more = value;
				this.NotifyPropertyChanged("More");
			}
		}

		/// <summary>
		/// If more is true, then this should be passed as the EarliestKey in the next call.
		/// </summary>
		[FieldDisplayInfo("Next Key")]
		public TKey NextKey
		{
			// When More is true, this key should be passed as the earliest key of the next request
			// to continue where this one stopped.
			get { return this.nextKey; }
			set
			{
				this.nextKey = value;
				this.NotifyPropertyChanged("NextKey");
			}
		}

		/// <summary>
		/// The results.
		/// </summary>
		public IList<TConf> Results
		{
			get { return this.results; }
		}

		protected ObjectMultiConfigurationBase()
		{
			// When the type argument is a value type, default is already a usable instance; a
			// reference type gets a new object so that the member is never null.
			this.filter = default(TConf) != null ? default(TConf) : new TConf();
			this.more = false;
			this.filterFlags = ObjectFilterFlags.None;
			// New requests ask for at most 50 instances unless the caller changes this.
			this.maxInstances = 50;
			this.presenceMask = default(TPresenceMask) != null ? default(TPresenceMask) : new TPresenceMask();
			this.nextKey = default(TKey) != null ? default(TKey) : new TKey();

			// A BoundedList with no min or max, so it holds any number of results; null results
			// are rejected when added.
			results = new BoundedList<TConf>();
		}
	}
}
