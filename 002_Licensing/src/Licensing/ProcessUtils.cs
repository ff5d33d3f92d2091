/*
 * Declares a static class that holds only a static log4net logger.
 */
using System.Net.NetworkInformation;
using log4net;
using log4net.Core;

namespace Licensing
{
	public static class ProcessUtils
	{
		private static readonly log4net.ILog logger = LanmeRia.Logging.GetMethodLogger();
	}
}
