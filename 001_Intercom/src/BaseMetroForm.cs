using DevComponents.DotNetBar.Metro;
using IntercomClient;

namespace Intercom
{
    public partial class BaseMetroForm : MetroAppForm
    {
        // defaults

        public bool StartMinimized = true;
        public bool RestoreOnActivate = true;

        protected internal IWindowHost myParent;

        public BaseMetroForm()
        {
            InitializeComponent();
            // Gives a non-null host only when the derived form itself implements IWindowHost, as
            // IntercomClient does.
            myParent = this as IWindowHost;
        }

        public BaseMetroForm(IWindowHost e)
        {
            InitializeComponent();
            myParent = e;
        }
    }
}
