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

		public static void EnterReadLock(ReaderWriterLockSlim lock1)
		{
			lock1.EnterReadLock();
		}

		public static void ExitReadLock(ReaderWriterLockSlim lock1)
		{
			lock1.ExitReadLock();
		}

		public static void EnterWriteLock(ReaderWriterLockSlim lock1)
		{
			lock1.EnterWriteLock();
		}

		public static void ExitWriteLock(ReaderWriterLockSlim lock1)
		{
			lock1.ExitWriteLock();
		}

		public static void EnterUpgradeableReadLock(ReaderWriterLockSlim lock1)
		{
			lock1.EnterUpgradeableReadLock();
		}

		public static void ExitUpgradeableReadLock(ReaderWriterLockSlim lock1)
		{
			lock1.ExitUpgradeableReadLock();
		}
	}
}
