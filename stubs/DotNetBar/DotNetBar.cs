// Stand-in for DevComponents DotNetBar, which no package registry serves: each type that the
// project names derives from the nearest Windows Forms type and adds nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button { }
    public class LabelX : Label { }
    public class Bar : ToolStrip { }
    public class ButtonItem : ToolStripButton { }
    public class LabelItem : ToolStripLabel { }
    public class ReflectionImage : PictureBox { }
    public class PanelEx : Panel { }
    public class StyleManager : Component { }
    public class ElementStyle : Component { }
    public class SuperTabControl : TabControl { }
    public class SuperTabItem : TabPage { }
    public class SuperTabControlPanel : Panel { }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox { }
    public class WarningBox : Label { }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroAppForm : Form { }
    public class MetroShell : ToolStrip { }
    public class MetroStatusBar : StatusStrip { }
}

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView { }
    public class Node : TreeNode { }
    public class NodeConnector : Component { }
}
