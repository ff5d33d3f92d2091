/*
 * Each call forwards straight to the matching ReaderWriterLockSlim method, and Create passes the
 * recursion policy through. Every Enter must be paired with the same kind of Exit on the same
 * thread, because the lock tracks ownership per thread. An unmatched Exit throws
 * SynchronizationLockException.
 */
using System.Threading;

namespace Licensing
{
	/// <summary>
	/// Creates the reader/writer locks and takes and releases them for the lock scopes.
	/// </summary>
	public static class LockManager
	{
		public static ReaderWriterLockSlim Create(LockRecursionPolicy policy)
		{
			return new ReaderWriterLockSlim(policy);
		}

		public static void EnterReadLock(ReaderWriterLockSlim readerWriterLock)
		{
			readerWriterLock.EnterReadLock();
		}

		public static void ExitReadLock(ReaderWriterLockSlim readerWriterLock)
		{
			readerWriterLock.ExitReadLock();
		}

		public static void EnterWriteLock(ReaderWriterLockSlim readerWriterLock)
		{
			readerWriterLock.EnterWriteLock();
		}

		public static void ExitWriteLock(ReaderWriterLockSlim readerWriterLock)
		{
			readerWriterLock.ExitWriteLock();
		}

		public static void EnterUpgradeableReadLock(ReaderWriterLockSlim readerWriterLock)
		{
			readerWriterLock.EnterUpgradeableReadLock();
		}

		public static void ExitUpgradeableReadLock(ReaderWriterLockSlim readerWriterLock)
		{
			readerWriterLock.ExitUpgradeableReadLock();
		}
	}
}
