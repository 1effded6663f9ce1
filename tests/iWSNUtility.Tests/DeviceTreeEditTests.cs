/*
 * Builds the device tree through the add, modify and delete menu handlers, and checks how nodes
 * are named and which sensors are refused. Each handler opens a modal dialog, so the tests queue a
 * fill-in action that runs once the dialog's message loop is going. Edit also fails the test if
 * any message box appears. The names checked are the ones that loading a config produces.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class DeviceTreeEditTests
    {
        /// <summary>
        /// Fills the dialog's text boxes and drop-down lists by control name, then presses OK, and
        /// Cancel when the dialog refused the values.
        /// </summary>
        private static Action<Form> Fill(params string[] NamesAndValues)
        {
            // BeginInvoke queues the work on the dialog's message loop, so it runs after the modal
            // dialog is showing instead of before it opens.
            return Dialog => Dialog.BeginInvoke(new Action(() =>
            {
                // Arguments come in pairs: a control name at each even index, followed by its
                // value.
                for (int i = 0; i < NamesAndValues.Length; i += 2)
                {
                    // Find searches nested containers too; a name that matches no control makes
                    // the [0] index throw.
                    Control Box = Dialog.Controls.Find(NamesAndValues[i], true)[0];
                    // A drop-down list is set by SelectedItem, so the value must equal one of its
                    // items exactly, for example "9600".
                    if (Box is ComboBox)
                        ((ComboBox)Box).SelectedItem = NamesAndValues[i + 1];
                    else
                        Box.Text = NamesAndValues[i + 1];
                }
                Ui.Get<Button>(Dialog, "buttonOK").PerformClick();
                // A dialog that refuses its values stays open; pressing Cancel closes it, so the
                // handler returns and the test does not hang.
                if (Dialog.DialogResult != DialogResult.OK)
                    Ui.Get<Button>(Dialog, "buttonCancel").PerformClick();
            }));
        }

        private static void Edit(Main Window, string Handler, Action<Form> OnDialog)
        {
            using (Dialogs Shown = new Dialogs(OnDialog))
            {
                Ui.Click(Window, Handler);
                Assert.Empty(Shown.Messages);
            }
        }

        [Fact]
        public void AddModifyAndDeleteBuildTheTreeAsLoadConfigNamesIt()
        {
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    TreeView DevTree = Ui.Get<TreeView>(Window, "DevTree");
                    // Port 5 becomes "COM [005]": the number is padded to three digits.
                    Edit(Window, "AddCOMPortToolStripMenuItem_Click", Fill("textBoxPortNo", "5", "comboBoxBaud", "9600", "textBoxAlias", "Line B"));
                    Assert.Equal("COM [005]", DevTree.SelectedNode.Name);
                    Edit(Window, "AddCOMDataCollectorsToolStripMenuItem_Click", Fill("comboBoxModel", "iWSN-200U", "textBoxModbusID", "2", "textBoxRFCh", "3", "textBoxGID", "1"));
                    // Modbus ID 2, RF channel 3 and GID 1 give "[02] iWSN-200U_RF03_GID1", the
                    // same pattern a config load uses.
                    Assert.Equal("[02] iWSN-200U_RF03_GID1", DevTree.SelectedNode.Name);
                    Assert.Equal(1, DevTree.SelectedNode.ImageIndex);
                    Edit(Window, "AddSlavesToolStripMenuItem_Click", Fill("comboBoxModel", "IWSN-3020-TCF", "textBoxNodeID", "4"));
                    Assert.Equal("/Computer/COM [005]/[02] iWSN-200U_RF03_GID1/[04] IWSN-3020-TCF", "/" + DevTree.SelectedNode.FullPath.Replace(DevTree.PathSeparator, "/"));
                    Main.SlaveInfo Sensor = Main.COMList.Single().ChildNode.Single().ChildNode.Single();
                    // IWSN-3020-TCF is stored as model index 9, and the node ID as typed.
                    Assert.Equal(9, Sensor.ModelTypeIdx);
                    Assert.Equal(4, Sensor.NodeID);

                    DevTree.SelectedNode = DevTree.Nodes[0].Nodes["COM [005]"];
                    // Changing the port to 6 renames the list entry and the tree node and updates
                    // each sensor's ParentParentName, while the alias stays the same.
                    Edit(Window, "modifyConfigurationToolStripMenuItem_Click", Fill("textBoxPortNo", "6"));
                    Assert.Equal("COM [006]", Main.COMList.Single().Name);
                    Assert.Equal("Line B", Main.COMList.Single().Alias);
                    Assert.Equal("COM [006]", DevTree.Nodes[0].Nodes.Cast<TreeNode>().Single().Name);
                    Assert.Equal("COM [006]", Main.COMList.Single().ChildNode.Single().ChildNode.Single().ParentParentName);

                    DevTree.SelectedNode = DevTree.Nodes[0].Nodes["COM [006]"].Nodes[0];
                    // Deleting asks for no values, so no dialog action is passed.
                    Edit(Window, "DeleteMeToolStripMenuItem1_Click", null);
                    Assert.Empty(Main.COMList.Single().ChildNode);
                    Assert.Equal(0, DevTree.Nodes[0].Nodes["COM [006]"].Nodes.Count);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }

        [Fact]
        public void ASensorWithANodeIDUsedUnderTheSameConcentratorIsRefused()
        {
            string Folder = TestFiles.NewFolder();
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    Ui.Call(Window, "LoadConfigFile", TestFiles.SensorConfig(Folder, "FILE,4," + Folder));
                    TreeView DevTree = Ui.Get<TreeView>(Window, "DevTree");
                    DevTree.SelectedNode = DevTree.Nodes[0].Nodes[0].Nodes[0];
                    // Node ID 2 is already held by the second sensor under this concentrator, so
                    // OK is refused and Fill falls back to Cancel.
                    using (Dialogs Shown = new Dialogs(Fill("comboBoxModel", "IWSN-1310-MA", "textBoxNodeID", "2")))
                    {
                        Ui.Click(Window, "AddSlavesToolStripMenuItem_Click");
                        Assert.Equal(new[] { "NodeID 2 is already used by [02] IWSN-3020-TCF." }, Shown.Messages);
                    }
                    // The refused sensor is added neither to the list nor to the tree; both still
                    // hold three sensors.
                    Assert.Equal(3, Main.COMList[0].ChildNode[0].ChildNode.Count);
                    Assert.Equal(3, DevTree.Nodes[0].Nodes[0].Nodes[0].Nodes.Count);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }
    }
}
