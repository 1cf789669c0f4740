/*
 * Counts nested update scopes under one lock. StartUpdating returns a private lock object that
 * raises a shared counter when built and lowers it in DisposeManagedResources, so IsUpdating stays
 * true until every lock handed out has gone through that path.
 */
using System;

namespace Utilities
{
    public class DataUpdater
    {
        private class UIUpdateLock : Disposable
        {
			public DataUpdater Updater { get; private set; }
			public UIUpdateLock(DataUpdater updater)
			{
				Updater = updater;
				Updater.Increment();
			}
            protected override void DisposeManagedResources()
            {
				Updater.Decrement();
            }
        }

        private int supressUpdates = 0;
		private readonly object sync = new object();

        public bool IsUpdating { get { lock (sync) { return supressUpdates > 0; } } }

        public IDisposable StartUpdating()
        {
            return new UIUpdateLock(this);
        }

		private void Increment()
		{
			lock (sync)
			{
				supressUpdates++;
			}
		}
		private void Decrement()
		{
			lock (sync)
			{
				// An unmatched release throws instead of letting the count go below zero.
				if (supressUpdates == 0)
				{
					throw new InvalidOperationException("Cannot decrement suppressor when ref count is 0");
				}
				supressUpdates--;
			}
		}
    }
}
