/*
 * Declares an empty class that holds only a static log4net logger.
 */
using log4net;

namespace Licensing
{
	public class ConnectionMonitor
	{
		private static readonly ILog logger = LanmeRia.Logging.GetMethodLogger();

		public ConnectionMonitor()
		{
		}
	}
}
