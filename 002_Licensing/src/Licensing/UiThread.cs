using System;
using System.Windows.Forms;

namespace Licensing
{
	public static class UiThread
	{
		/// <summary>
		/// Runs the action on the control's thread and waits for it.
		/// </summary>
		public static void Invoke(Control control, Action action)
		{
			control.Invoke(action);
		}

		/// <summary>
		/// Posts the action to the control's thread and returns.
		/// </summary>
		public static void BeginInvoke(Control control, Action action)
		{
			control.BeginInvoke(action);
		}
	}
}
