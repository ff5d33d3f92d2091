namespace Intercom
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroShell = new DevComponents.DotNetBar.Metro.MetroShell();
            this.settingsItem = new DevComponents.DotNetBar.ButtonItem();
            this.statusBar = new DevComponents.DotNetBar.Metro.MetroStatusBar();
            this.startItem = new DevComponents.DotNetBar.ButtonItem();
            this.stopItem = new DevComponents.DotNetBar.ButtonItem();
            this.statusLabel = new DevComponents.DotNetBar.LabelItem();
            this.contentPanel = new DevComponents.DotNetBar.PanelEx();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.warningBox = new DevComponents.DotNetBar.Controls.WarningBox();
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.deviceTree = new DevComponents.AdvTree.AdvTree();
            this.rootNode = new DevComponents.AdvTree.Node();
            this.childNode1 = new DevComponents.AdvTree.Node();
            this.childNode2 = new DevComponents.AdvTree.Node();
            this.inputPanel = new System.Windows.Forms.Panel();
            this.inputTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sendButton = new DevComponents.DotNetBar.ButtonX();
            this.waveformPanel = new System.Windows.Forms.Panel();
            this.waveformPainter = new NAudio.Gui.WaveformPainter();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.styleManager = new DevComponents.DotNetBar.StyleManager();
            this.nodeConnector = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.components.Add(this.styleManager);
            this.components.Add(this.nodeConnector);
            this.components.Add(this.elementStyle1);
            this.components.Add(this.elementStyle2);
            this.SuspendLayout();
            // metroShell
            this.settingsItem.Text = "Settings";
            this.metroShell.Items.Add(this.settingsItem);
            // statusBar
            this.startItem.Text = "Start";
            this.stopItem.Text = "Stop";
            this.statusLabel.Text = "Ready";
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.startItem, this.stopItem, this.statusLabel });
            // deviceTree
            this.rootNode.Text = "Devices";
            this.childNode1.Text = "Node 1";
            this.childNode2.Text = "Node 2";
            this.rootNode.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { this.childNode1, this.childNode2 });
            this.deviceTree.Nodes.Add(this.rootNode);
            this.deviceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabControl
            this.tabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanel1.Controls.Add(this.deviceTree);
            this.tabItem1.Text = "Devices";
            this.tabItem1.Controls.Add(this.tabPanel1);
            this.tabPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabItem2.Text = "Chat";
            this.tabItem2.Controls.Add(this.tabPanel2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabItem1, this.tabItem2 });
            // inputPanel
            this.inputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.sendButton.Text = "Send";
            this.inputPanel.Controls.Add(this.inputTextBox);
            this.inputPanel.Controls.Add(this.sendButton);
            this.inputPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.inputPanel.Height = 28;
            // waveformPanel
            this.waveformPainter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveformPanel.Controls.Add(this.waveformPainter);
            this.waveformPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.waveformPanel.Height = 60;
            // mainPanel
            this.warningBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Controls.Add(this.tabControl);
            this.mainPanel.Controls.Add(this.warningBox);
            this.mainPanel.Controls.Add(this.waveformPanel);
            this.mainPanel.Controls.Add(this.inputPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Controls.Add(this.mainPanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // refreshTimer, notifyIcon
            this.refreshTimer.Interval = 1000;
            this.notifyIcon.Text = "Intercom";
            // MainForm
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.metroShell);
            this.Name = "MainForm";
            this.Text = "Intercom";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
