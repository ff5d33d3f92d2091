/*
 * Declares what a window host supplies: showing and tracking forms, an icon, topmost control and
 * an integer state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IntercomClient
{
	public interface IWindowHost
	{
		void ShowWindow(Form form, int width, bool sizeable = true, bool maximizeFormEnable = true, int maxWidth = 600, int maxHeight = 400);
		void TrackForm(Form form);
		Icon GetIcon();
		void SetTopMost(bool value);
		int GetState();
	}
}
