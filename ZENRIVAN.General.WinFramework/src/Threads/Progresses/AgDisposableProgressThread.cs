/*
 * Adds a dispose pattern to progress threads, guarded by a flag so that DisposeCore runs once,
 * whether Dispose is called directly or from the finalizer.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Threads.Workers;

namespace ZENRIVAN.General.WinFramework.Threads.Progresses
{
	public abstract class AgDisposableProgressThread
		   : AgProgressThread
		   , IgDisposableProgressThread
	{
		private bool _isDisposed;

		protected AgDisposableProgressThread()
		{
			InitializeInstance();
		}
		~AgDisposableProgressThread()
		{
			Dispose(false);
		}

		public bool IsDisposed
		{
			get
			{
				return _isDisposed;
			}
		}

		/// <summary>
		/// Finalization is suppressed only after the dispose succeeds, so the finalizer will not
		/// call DisposeCore a second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The flag is set after DisposeCore returns, so a repeated call does nothing.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				DisposeCore(disposing);
				_isDisposed = true;
			}
		}
		protected virtual void DisposeCore(bool disposing)
		{
		}

		private void InitializeInstance()
		{
			_isDisposed = false;
		}
	}
}
