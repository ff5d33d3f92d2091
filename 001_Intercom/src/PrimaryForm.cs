/*
 * A plain Windows Forms window with startup and resize flags and an optional host reference.
 */
using System.Windows.Forms;
using LanmeRia;
using IntercomClient;
using log4net;

namespace Intercom
{
    public partial class PrimaryForm : Form
    {
        private static readonly ILog log = Logging.GetMethodLogger();

        public bool ShowOnStartup = true;
        public bool AllowResize = true;

        protected internal IWindowHost myParent;

        public PrimaryForm(IWindowHost e)
        {
            InitializeComponent();
            myParent = e;
        }

        /// <summary>
        /// Leaves myParent null; only the constructor that takes a host sets it.
        /// </summary>
        public PrimaryForm()
        {
            InitializeComponent();
        }
    }
}
