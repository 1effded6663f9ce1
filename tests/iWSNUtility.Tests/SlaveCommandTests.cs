/*
 * Starts polling one sensor from a config file, selects it in the device tree and sends a slave
 * command through the private send handler twice. The first send has an empty value and is refused
 * with a range message; the second has 42 and is accepted. Dialogs answers each message box and
 * keeps its text, so both messages can be checked in order along with the reply buffer.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class SlaveCommandTests
    {
        [Fact]
        public void CommandWithAValueIsAcknowledgedAndAnEmptyValueRefused()
        {
            string Folder = TestFiles.NewFolder();
            System.Environment.SetEnvironmentVariable("IWSN_READINGS", TestFiles.Write(Folder, "readings.txt",
                "1,1,10,01000100010001000A0A0A00000000000000"));
            string Config = TestFiles.OneSensorConfig(Folder, "14,255,65535,False,1,300,");
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    Ui.Call(Window, "LoadConfigFile", Config);
                    // Dialogs is created before Start so that its timer is already checking for
                    // boxes; disposing it stops the checks.
                    using (Dialogs Shown = new Dialogs())
                    {
                        Ui.Click(Window, "StartBtn_Click");
                        TreeView DevTree = Ui.Get<TreeView>(Window, "DevTree");
                        // The path is one level deeper than COMList[0].ChildNode[0].ChildNode[0]
                        // checked below, the extra level being the tree's Computer root.
                        DevTree.SelectedNode = DevTree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                        ComboBox Commands = Ui.Get<ComboBox>(Window, "comboBox_SlaveCmdType");
                        // Visibility is polled while messages are pumped, for up to 5 s, rather
                        // than asserted at once.
                        Assert.True(Ui.WaitFor(() => Commands.Visible, 5000));

                        Commands.SelectedItem = "Set CH0 sensitivity";
                        TextBox Value = Ui.Get<TextBox>(Window, "SlaveCmdParaTextBox");
                        Assert.True(Value.Visible);
                        Ui.Click(Window, "button_TxSlaveCmd_Click");
                        Value.Text = "42";
                        Ui.Click(Window, "button_TxSlaveCmd_Click");
                        Assert.Equal(new[] { "The value must be 0 ~ 99.", "[01] IWSN-930R-LK accepted the command." }, Shown.Messages);
                        // The value 42 typed above is expected in the fourth byte of the reply
                        // buffer.
                        Assert.Equal(new byte[] { 1, 14, 0, 42 }, Main.COMList[0].ChildNode[0].ChildNode[0].CmdReplyBuf.Take(4));

                        Ui.Click(Window, "StartBtn_Click");
                    }
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }
    }
}
