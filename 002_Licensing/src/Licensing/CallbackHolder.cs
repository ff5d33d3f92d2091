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
	}
}
