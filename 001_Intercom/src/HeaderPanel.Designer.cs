namespace Intercom
{
    partial class HeaderPanel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logoImage = new DevComponents.DotNetBar.ReflectionImage();
            this.titleLabel = new DevComponents.DotNetBar.LabelX();
            this.subtitleLabel = new DevComponents.DotNetBar.LabelX();
            this.toolBar = new DevComponents.DotNetBar.Bar();
            this.optionsItem = new DevComponents.DotNetBar.ButtonItem();
            this.helpItem = new DevComponents.DotNetBar.ButtonItem();
            this.aboutItem = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            this.logoImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.logoImage.Width = 48;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Text = "Intercom";
            this.subtitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsItem.Text = "Options";
            this.helpItem.Text = "Help";
            this.aboutItem.Text = "About";
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.optionsItem, this.helpItem, this.aboutItem });
            this.Controls.Add(this.subtitleLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.logoImage);
            this.Name = "HeaderPanel";
            this.Size = new System.Drawing.Size(400, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
