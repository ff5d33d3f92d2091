/*
 * Claims a named system mutex built from name, waits up to timeout for it, and records in
 * hasHandle whether this process got it. Errors while building the name, creating the mutex or
 * waiting are logged rather than thrown, and hasHandle stays false.
 */
using System;
using System.IO;
using System.Threading;
using log4net;
using log4net.Core;

namespace Licensing
{
	public partial class SingleInstanceGuard : IDisposable
	{
		private static readonly ILog logger = LanmeRia.Logging.GetMethodLogger();

		public static TimeSpan DefaultWaitTimeout = new TimeSpan(0, 0, 0, 0, 500);

		private bool disposed;
		private string mutexName;
		private bool hasHandle;
		private Mutex mutex;

		public SingleInstanceGuard(string name, TimeSpan timeout, bool enabled = true)
		{
			mutexName = string.Empty;
			try
			{
				// On Windows the separator is a backslash, which mutex names reserve for namespace
				// prefixes such as Global\, so it becomes an underscore.
				mutexName = string.Format(ResourceStrings.Get(4685), name.Replace(Path.DirectorySeparatorChar, '_'));
				mutexName = StringHelper.Truncate(mutexName, 260);
				mutex = new Mutex(false, mutexName);
				// Returns false on timeout. An abandoned mutex throws AbandonedMutexException
				// instead, which the catch logs while hasHandle stays false.
				hasHandle = mutex.WaitOne(timeout);
				if (!hasHandle)
				{
					logger.InfoFormat(ResourceStrings.Get(32088), mutexName, timeout);
				}
			}
			catch (Exception ex)
			{
				ExceptionLogger.Log(ResourceStrings.Get(32268), logger, Level.Error, ex, true, null,
					new object[]
					{
						ExpressionHelper.Describe(() => mutexName),
						ExpressionHelper.Describe(() => timeout)
					});
			}
		}

		~SingleInstanceGuard()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}
	}
}
