using System.Diagnostics;

namespace Licensing
{
	public static class ProcessStartHelper
	{
		/// <summary>
		/// Readies the start info to run the program elevated.
		/// </summary>
		public static void SetElevated(ProcessStartInfo startInfo)
		{
			startInfo.UseShellExecute = true;
			startInfo.Verb = "runas";
		}
	}
}
