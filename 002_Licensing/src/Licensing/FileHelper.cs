using System;
using System.IO;
using log4net;

namespace Licensing
{
	public static class FileHelper
	{
		private static readonly ILog logger = LanmeRia.Logging.GetMethodLogger();

		/// <summary>
		/// The user's local application data folder.
		/// </summary>
		public static string bka()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
		}

		/// <summary>
		/// Deletes the file: true when it is gone or was never there, false when it could not be deleted.
		/// </summary>
		public static bool bkd(string path)
		{
			try
			{
				File.Delete(path);
				return true;
			}
			catch (Exception ex)
			{
				logger.WarnFormat("Could not delete {0}: {1}", path, ex.Message);
				return false;
			}
		}
	}
}
