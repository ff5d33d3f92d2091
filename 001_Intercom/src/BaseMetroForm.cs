using DevComponents.DotNetBar.Metro;

namespace Intercom
{
    public partial class BaseMetroForm : MetroAppForm
    {
        // defaults

        public bool StartMinimized = true;
        public bool RestoreOnActivate = true;

        public BaseMetroForm()
        {
            InitializeComponent();
            // Gives a non-null host only when the derived form itself implements AppHost, as
            // IntercomClient does.
            myParent = this as AppHost;
        }

        public BaseMetroForm(AppHost e)
        {
            InitializeComponent();
            myParent = e;
        }
    }
}
