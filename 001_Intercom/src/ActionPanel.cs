/*
 * A user control with two DotNetBar buttons and a caption label; the constructor builds them
 * through InitializeComponent, and Dispose frees the components container before the base control.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Intercom
{
    public partial class ActionPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ButtonX primaryButton;
        private ButtonX secondaryButton;
        private LabelX captionLabel;

        public ActionPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
