/*
 * Wraps ReaderWriterLockSlim in IDisposable scopes. Each constructor enters a read, write or
 * upgradeable read lock through LockManager, and Dispose leaves the same mode, so a using block
 * releases the lock even when its body throws. A scope should be disposed once, on the thread that
 * created it, because the lock records which thread owns it.
 */
using System;
using System.Threading;

namespace Licensing
{
	#region Abstract class

	public abstract class LockScope : IDisposable
	{
		protected ReaderWriterLockSlim heldLock;

		public LockScope(ReaderWriterLockSlim readerWriterLock)
		{
			heldLock = readerWriterLock;
		}

		public abstract void Dispose();
	}

	#endregion

	#region R/W Lock classes

	public class ReadLockScope : LockScope
	{
		public ReadLockScope(ReaderWriterLockSlim readerWriterLock) : base(readerWriterLock)
		{
			LockManager.EnterReadLock(heldLock);
		}

		public override void Dispose()
		{
			LockManager.ExitReadLock(this.heldLock);
		}
	}

	public class WriteLockScope : LockScope
	{
		public WriteLockScope(ReaderWriterLockSlim readerWriterLock) : base(readerWriterLock)
		{
			LockManager.EnterWriteLock(heldLock);
		}

		public override void Dispose()
		{
			LockManager.ExitWriteLock(this.heldLock);
		}
	}

	/// <summary>
	/// While this scope is held, opening a WriteLockScope on the same lock upgrades it, as
	/// RemoveKeyIfPresent does.
	/// </summary>
	public class UpgradeableReadLockScope : LockScope
	{
		public UpgradeableReadLockScope(ReaderWriterLockSlim readerWriterLock) : base(readerWriterLock)
		{
			LockManager.EnterUpgradeableReadLock(heldLock);
		}

		public override void Dispose()
		{
			LockManager.ExitUpgradeableReadLock(this.heldLock);
		}
	}

	#endregion

	/// <summary>
	/// LockTracker and LockStatistics are empty classes with only a default constructor.
	/// </summary>
	public class LockTracker
	{
		public LockTracker()
		{
		}
	}

	public class LockStatistics
	{
		public LockStatistics()
		{
		}
	}
}
