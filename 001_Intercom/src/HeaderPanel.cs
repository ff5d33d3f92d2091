/*
 * An internal user control for a header. It holds title and subtitle labels, a toolbar with
 * options, help and about items, and a reflected logo image, all built by InitializeComponent.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Intercom
{
    internal partial class HeaderPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private LabelX titleLabel;
        private LabelX subtitleLabel;
        private Bar toolBar;
        /// <summary>
        /// Unlike the other fields, this one is protected internal, so code elsewhere in the
        /// assembly or in a derived control can reach the options button.
        /// </summary>
        protected internal ButtonItem optionsItem;
        private ButtonItem helpItem;
        private ButtonItem aboutItem;
        private ReflectionImage logoImage;

        public HeaderPanel()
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
