using System;
namespace Utilities
{
	/// <summary>
	/// Provides a basic implementation of the Dispose pattern,
	/// ensuring that the dispose method will only ever be called once during the objects lifetime.
	/// </summary>
	public abstract class Disposable : IDisposable
	{
		/// <summary>
		/// Indicates whether or not the object has been disposed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Concrete implementation for freeing any managed resources.
		/// Guaranteed to be called (assuming no other unhandled exceptions) only once during the objects lifetime.
		/// Subclasses will always override this method to specify their own resource cleanup logic.
		/// </summary>
		protected abstract void DisposeManagedResources();

		/// <summary>
		/// Create a new object in an un-initialized (non-disposed) state.
		/// </summary>
		public Disposable()
		{
			disposed = false;
		}

		/// <summary>
		/// Implementation of IDisposable.Dispose().
		/// Frees all unmanaged and managed resources.
		/// </summary>
		public void Dispose()
		{
			// Passing true lets subclasses free managed resources. Suppressing finalization
			// afterwards stops a second, finalizer-driven pass.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose all managed and unmanaged resources.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			// The flag turns repeat calls, whether from Dispose or the finalizer, into no-ops.
			if (!disposed)
			{
				// On the finalizer path, managed objects may already be finalized, so only
				// unmanaged cleanup runs.
				if (disposing)
				{     // get rid of any managed resources
					DisposeManagedResources();
				}
				// get rid of any unmanaged resources
				DisposeUnmanagedResources();
				// Set only after both cleanups return. If one throws, the object stays undisposed
				// and a later call runs both again.
				disposed = true;
			}
		}

		/// <summary>
		/// Throws an <c>ObjectDisposedException</c> if this object is currently in a disposed state.
		/// This method should be called near the top of any method whose execution requires the object to have a valid state.
		/// </summary>
		protected void ThrowExceptionIfDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		/// <summary>
		/// Called to free any unmanaged resources.
		/// Guaranteed to be called only once during the objects lifetime.
		/// Subclasses should override this method to specify their own unmanaged resource cleanup logic.
		/// Base implementation is empty.
		/// </summary>
		protected virtual void DisposeUnmanagedResources()
		{
			// none by default
		}

		/// <summary>
		/// Clean up resources.
		/// </summary>
		~Disposable()
		{
			Dispose(false);
		}
	}
}
