using System;
using LanmeRia.SelfUpdate;

namespace Licensing
{
	public static class FileHelper
	{
		/// <summary>
		/// The user's local application data folder.
		/// </summary>
		public static string GetLocalAppDataFolder()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
		}

		/// <summary>
		/// Deletes the file: true when it is gone or was never there, false when it could not be deleted.
		/// </summary>
		public static bool DeleteFile(string path)
		{
			return fMain.SafeDelete(path);
		}
	}
}
