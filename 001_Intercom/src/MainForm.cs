/*
 * The main window, built on BaseMetroForm. Its fields hold a metro shell and style manager, a
 * status bar with start, stop and settings items, and a two-tab control. They also hold a text
 * input with a send button, an NAudio waveform painter in its own panel, a refresh timer, a
 * warning box, a tray icon, and a device tree with a root and two child nodes. The constructor
 * only builds these through InitializeComponent.
 */
using LanmeRia;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using log4net;

namespace Intercom
{
    public partial class MainForm : BaseMetroForm
    {
        private System.ComponentModel.IContainer components;
        private MetroStatusBar statusBar;
        private ButtonItem startItem;
        private ButtonItem stopItem;
        private LabelItem statusLabel;
        private MetroShell metroShell;
        private PanelEx contentPanel;
        private StyleManager styleManager;
        private ButtonItem settingsItem;
        private System.Windows.Forms.Panel mainPanel;
        private SuperTabControl tabControl;
        private SuperTabControlPanel tabPanel1;
        private SuperTabItem tabItem1;
        private SuperTabControlPanel tabPanel2;
        private SuperTabItem tabItem2;
        private System.Windows.Forms.Panel inputPanel;
        private ButtonX sendButton;
        private TextBoxX inputTextBox;
        private NAudio.Gui.WaveformPainter waveformPainter;
        private System.Windows.Forms.Panel waveformPanel;
        private System.Windows.Forms.Timer refreshTimer;
        private WarningBox warningBox;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private DevComponents.AdvTree.AdvTree deviceTree;
        private DevComponents.AdvTree.Node rootNode;
        private DevComponents.AdvTree.NodeConnector nodeConnector;
        private ElementStyle elementStyle1;
        private ElementStyle elementStyle2;
        private DevComponents.AdvTree.Node childNode1;
        private DevComponents.AdvTree.Node childNode2;

        /// <summary>
        /// Chains to the parameterless base constructor, so the inherited myParent is non-null only
        /// when the form itself implements IWindowHost.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A single static logger shared by every MainForm, created when the type is first used.
        /// </summary>
        private static readonly ILog log = Logging.GetMethodLogger();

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
