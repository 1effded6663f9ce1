/*
 * Checks that ticking the auto data collection box in one main window makes the next window load
 * the last config and start collecting by itself. The first window loads a three-sensor config,
 * ticks the box and closes. The second window must be collecting within 10 s with the same sensors
 * and with the box still ticked.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class AutoDataCollectionTests
    {
        [Fact]
        public void WithTheChoiceOnTheNextStartLoadsTheLastConfigAndCollects()
        {
            string Folder = TestFiles.NewFolder();
            TestFiles.UseSensorReadings(Folder);
            string Config = TestFiles.SensorConfig(Folder, "FILE,4," + Path.Combine(Folder, "log"));
            Ui.Run(() =>
            {
                try
                {
                    Main First = Ui.OpenMain();
                    Ui.Call(First, "LoadConfigFile", Config);
                    Ui.Get<CheckBox>(First, "EnableAutoDataCollection").Checked = true;
                    Ui.CloseMain(First);

                    Main Second = Ui.OpenMain();
                    try
                    {
                        // Nothing here clicks Start, so only the saved choice can have begun the
                        // collection; WaitFor gives it up to 10000 ms.
                        Assert.True(Ui.WaitFor(() => Second.IsDataCollecting, 10000));
                        Assert.Equal(3, Main.COMList[0].ChildNode[0].ChildNode.Count);
                        Assert.True(Ui.Get<CheckBox>(Second, "EnableAutoDataCollection").Checked);
                        // A second click on Start stops a running collection, as the data
                        // collection test shows, so the window closes idle.
                        Ui.Click(Second, "StartBtn_Click");
                    }
                    finally
                    {
                        Ui.CloseMain(Second);
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so the choice is turned back off and
                    // windows opened later by other tests do not start collecting.
                    using (RegistryKey Key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\iWSNUtility"))
                        Key.SetValue("AutoDataCollection", "False");
                }
            });
        }
    }
}
