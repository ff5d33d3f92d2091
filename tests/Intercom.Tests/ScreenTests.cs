/*
 * Opens the main form, and a plain form holding a HeaderPanel and an ActionPanel, and checks each
 * against an ordered, flattened list of the control type names and tool strip item texts found
 * inside it. Because the comparison is by position, any added, removed or reordered control
 * changes the expected array.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Intercom.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// Walks depth first, so each child's type name comes just before everything found inside
        /// that child. The item texts of this parent's ToolStrip children come only after all of
        /// its children. A ToolStrip therefore adds its type name in place and its item texts at
        /// the end of its parent's list.
        /// </summary>
        private static string[] Shown(Control parent)
        {
            return parent.Controls.Cast<Control>()
                .SelectMany(c => new[] { c.GetType().Name }.Concat(Shown(c)))
                .Concat(parent.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>().Select(i => i.Text)))
                .ToArray();
        }

        [Fact]
        public void TheScreensOpenWithTheControlsTheyDeclare()
        {
            using (MainForm main = new MainForm())
            using (Form panels = new Form())
            {
                main.Show();
                Assert.Equal(
                    new[] { "PanelEx", "Panel", "SuperTabControl", "SuperTabItem", "SuperTabControlPanel", "AdvTree", "SuperTabItem", "SuperTabControlPanel",
                        "WarningBox", "Panel", "WaveformPainter", "Panel", "TextBoxX", "ButtonX", "MetroStatusBar", "MetroShell", "Start", "Stop", "Ready", "Settings" },
                    Shown(main));
                panels.Controls.Add(new HeaderPanel());
                panels.Controls.Add(new ActionPanel());
                panels.Show();
                Assert.Equal(
                    new[] { "HeaderPanel", "LabelX", "LabelX", "Bar", "ReflectionImage", "Options", "Help", "About", "ActionPanel", "LabelX", "ButtonX", "ButtonX" },
                    Shown(panels));
            }
        }
    }
}
