namespace Intercom
{
    partial class ActionPanel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.captionLabel = new DevComponents.DotNetBar.LabelX();
            this.primaryButton = new DevComponents.DotNetBar.ButtonX();
            this.secondaryButton = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.captionLabel.Location = new System.Drawing.Point(8, 8);
            this.captionLabel.Size = new System.Drawing.Size(240, 20);
            this.primaryButton.Location = new System.Drawing.Point(8, 32);
            this.primaryButton.Text = "OK";
            this.secondaryButton.Location = new System.Drawing.Point(96, 32);
            this.secondaryButton.Text = "Cancel";
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.primaryButton);
            this.Controls.Add(this.secondaryButton);
            this.Name = "ActionPanel";
            this.Size = new System.Drawing.Size(260, 64);
            this.ResumeLayout(false);
        }
    }
}
