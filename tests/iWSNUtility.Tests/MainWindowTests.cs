/*
 * Opens the main window on the shared UI thread and checks its starting state: one selected root
 * named Computer and a single System Info tab. It then checks the root's right-click menu and
 * invokes the exit menu handler, expecting the window to end up disposed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithTheComputerRootAndSystemInfoPageAndEndsFromTheTray()
        {
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                TreeView DevTree = Ui.Get<TreeView>(Window, "DevTree");
                Assert.Equal(1, DevTree.Nodes.Count);
                Assert.Equal("Computer", DevTree.Nodes[0].Name);
                Assert.Same(DevTree.Nodes[0], DevTree.SelectedNode);
                TabControl Pages = Ui.Get<TabControl>(Window, "DeviceContent");
                Assert.Equal(new[] { "System Info" }, Pages.TabPages.Cast<TabPage>().Select(x => x.Text));

                // The handler is invoked directly with right-button event args, in the form the
                // tree would raise them, so the menu is filled for the root node.
                Ui.Call(Window, "DevTree_NodeMouseClick", DevTree, new TreeNodeMouseClickEventArgs(DevTree.Nodes[0], MouseButtons.Right, 1, 10, 10));
                ContextMenuStrip Menu = Ui.Get<ContextMenuStrip>(Window, "RightClickMenu");
                // Only Available items are compared, so entries the handler hides are left out.
                Assert.Equal(new[] { "Add COM Port", "Add iWSN Ethernet Concentrator", "Add MDC-711D" },
                    Menu.Items.Cast<ToolStripItem>().Where(x => x.Available).Select(x => x.Text));
                Menu.Close();

                Ui.Click(Window, "exitToolStripMenuItem1_Click");
                // Pumping lets the close finish before IsDisposed is read.
                Ui.Pump(100);
                Assert.True(Window.IsDisposed);
            });
        }
    }
}
