using System;
using log4net;
using log4net.Core;

namespace Licensing
{
	public static class ExceptionLogger
	{
		/// <summary>
		/// Logs message at level with the described values, the context when there is one, and the
		/// exception: whole with its stack when withStack, else its message alone.
		/// </summary>
		public static void Log(string message, ILog logger, Level level, Exception ex, bool withStack, object context, object[] values)
		{
			string text = message + " (" + string.Join(", ", values) + ")";
			if (context != null)
			{
				text += " " + context;
			}
			if (!withStack)
			{
				text += ": " + ex.Message;
			}
			logger.Logger.Log(typeof(ExceptionLogger), level, text, withStack ? ex : null);
		}
	}
}
