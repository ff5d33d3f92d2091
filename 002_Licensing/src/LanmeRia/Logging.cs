using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using IntercomClient;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace LanmeRia
{
	public static class Logging
	{
		/// <summary>
		/// The logger of the calling class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ILog GetMethodLogger()
		{
			return LogManager.GetLogger(new StackFrame(1).GetMethod().DeclaringType);
		}

		public static ILog GetMethodLogger(string name)
		{
			return LogManager.GetLogger(name);
		}

		/// <summary>
		/// Logs to a rolling file for appName under the local application data folder at logLevel,
		/// rolled at logMaxMB, and to the trace listeners at traceLevel; nothing is logged when
		/// disableLogging is not 0.
		/// </summary>
		public static void StartLogging(IWindowHost host, string appName, string traceLevel, string logLevel, int logMaxMB, int disableLogging, string startPath)
		{
			Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
			hierarchy.ResetConfiguration();
			if (disableLogging != 0)
			{
				hierarchy.Threshold = Level.Off;
				return;
			}
			PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
			layout.ActivateOptions();
			RollingFileAppender file = new RollingFileAppender
			{
				File = Path.Combine(Licensing.FileHelper.GetLocalAppDataFolder(), appName, appName + ".log"),
				AppendToFile = true,
				RollingStyle = RollingFileAppender.RollingMode.Size,
				MaximumFileSize = logMaxMB + "MB",
				MaxSizeRollBackups = 5,
				StaticLogFileName = true,
				Layout = layout,
				Threshold = hierarchy.LevelMap[logLevel],
			};
			file.ActivateOptions();
			TraceAppender trace = new TraceAppender { Layout = layout, Threshold = hierarchy.LevelMap[traceLevel] };
			trace.ActivateOptions();
			hierarchy.Root.Level = Level.All;
			hierarchy.Root.AddAppender(file);
			hierarchy.Root.AddAppender(trace);
			hierarchy.Threshold = Level.All;
			hierarchy.Configured = true;
			GetMethodLogger().InfoFormat("{0} logging started {1} at {2}, trace at {3}", appName, startPath, logLevel, traceLevel);
		}
	}
}
