using System;
using System.Windows.Forms;

namespace Licensing
{
	public static class MessageHelper
	{
		public static void bpq(string text)
		{
			MessageBox.Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void bpq(string format, object arg)
		{
			bpq(string.Format(format, arg));
		}

		public static void bpr(string text, Exception ex)
		{
			MessageBox.Show(text + Environment.NewLine + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void bps(string text)
		{
			MessageBox.Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
