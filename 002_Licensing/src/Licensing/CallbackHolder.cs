using log4net;

namespace Licensing
{
	public class CallbackHolder
	{
		private static readonly ILog logger = LanmeRia.Logging.GetMethodLogger();

		public CallbackHolder()
		{
		}

		public delegate void Callback();

		/// <summary>
		/// The updater's hook on the download address; none is set, so the address passes on as it is.
		/// </summary>
		public static void AdjustDownloadUrl(ref string url)
		{
			logger.InfoFormat("Download address {0}", url);
		}

		/// <summary>
		/// The updater's hook on the download address for an update into folder; none is set, so
		/// the address passes on as it is.
		/// </summary>
		internal static void AdjustDownloadUrl(LanmeRia.SelfUpdate.SelfUpdateInfo info, string folder, ref string url)
		{
			logger.InfoFormat("Download address {0} for {1} into {2}", url, info.AppTitle, folder);
		}
	}
}
