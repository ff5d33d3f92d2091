/*
 * Shows modal message boxes with an empty caption and one OK button, with the icon chosen by
 * severity. The error variant adds the exception's message on a new line after the text.
 */
using System;
using System.Windows.Forms;

namespace Licensing
{
	public static class MessageHelper
	{
		public static void ShowWarning(string text)
		{
			MessageBox.Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void ShowWarning(string format, object arg)
		{
			ShowWarning(string.Format(format, arg));
		}

		public static void ShowError(string text, Exception ex)
		{
			MessageBox.Show(text + Environment.NewLine + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowInfo(string text)
		{
			MessageBox.Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
