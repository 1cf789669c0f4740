/*
 * Observable collection whose change notifications can be held back. Nested SuspendChangeEvents
 * calls raise a counter, and while it is above zero both notification overrides drop events. When
 * ResumeChangeEvents brings the counter back to zero, one Reset and a Count change tell listeners
 * to re-read the whole list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;

namespace Utilities
{
    public class SuspendableObservableCollection<T> : SynchronizedObservableCollection<T>
    {
        private readonly object sync = new object();
        /// <summary>
        /// Nesting depth of suspensions, guarded by sync.
        /// </summary>
        private int suspendChangeEvents = 0;

        public SuspendableObservableCollection()
        {

        }

        public SuspendableObservableCollection(IEnumerable<T> lst)
            : base(lst)
        {

        }

        public void SuspendChangeEvents()
        {
            lock (sync)
            {
                ++suspendChangeEvents;
            }
        }

        public void ResumeChangeEvents()
        {
            lock (sync)
            {
                if (suspendChangeEvents == 0)
                {
                    // A resume without a matching suspend throws, so the counter never goes
                    // negative.
                    throw new InvalidOperationException("Cannot resume without suspending!");
                }

                --suspendChangeEvents;

                if (suspendChangeEvents == 0)
                {
                    // The overrides take the same lock again, which Monitor allows on one thread;
                    // they see a zero counter, so these events pass through.
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                }
            }
        }


        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            lock (sync)
            {
                if (suspendChangeEvents == 0)
                {
                    base.OnCollectionChanged(e);
                }
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            lock (sync)
            {
                if (suspendChangeEvents == 0)
                {
                    base.OnPropertyChanged(e);
                }
            }
        }
    }
}
