namespace Licensing
{
	public partial class SingleInstanceGuard
	{
		/// <summary>
		/// Releases the mutex, if this guard holds it, once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}
			disposed = true;
			if (disposing && mutex != null)
			{
				if (hasHandle)
				{
					mutex.ReleaseMutex();
					hasHandle = false;
				}
				mutex.Close();
			}
		}
	}
}
