/*
 * Runs a full collection into CSV files through the main window and checks that a failed start
 * leaves it idle. UseSensorReadings puts the sensor data in place first. The config's save line is
 * type FILE, duty 4 and a log path, the same fields as the SaveDataType row in the config tests.
 * Start and Stop are the same button handler, toggled by IsDataCollecting. The files are read only
 * after the window has closed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class DataCollectionTests
    {
        [Fact]
        public void StartLogsEachSensorsReadingsToCsvUntilStop()
        {
            string Folder = TestFiles.NewFolder();
            string LogFolder = Path.Combine(Folder, "log");
            TestFiles.UseSensorReadings(Folder);
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    Assert.True((bool)Ui.Call(Window, "LoadConfigFile", TestFiles.SensorConfig(Folder, "FILE,4," + LogFolder)));
                    using (Dialogs Shown = new Dialogs())
                    {
                        // This first click starts the collection; it must show no message box,
                        // which a failure to create the log folder would.
                        Ui.Click(Window, "StartBtn_Click");
                        Assert.Empty(Shown.Messages);
                    }
                    Assert.True(Window.IsDataCollecting);
                    Assert.StartsWith("Logging data to files @", Ui.Get<ToolStripStatusLabel>(Window, "toolStripStatusLabelMsg").Text);
                    // The third sensor, named "[03] IWSN-3020-TCF" in the tree, is drawn red once
                    // collection runs.
                    TreeNode Silent = Ui.Get<TreeView>(Window, "DevTree").Nodes[0].Nodes[0].Nodes[0].Nodes["[03] IWSN-3020-TCF"];
                    Assert.Equal(Color.Red, Silent.ForeColor);

                    // Each file has one header line, so 3 lines means two readings for the TH
                    // sensor and 2 lines means one reading for the second sensor.
                    Assert.True(Ui.WaitFor(() => TestFiles.CsvLines(LogFolder, "ID01_TH").Length >= 3 && TestFiles.CsvLines(LogFolder, "ID02").Length >= 2, 10000));
                    // Clicking again while collecting stops the run and resets the button and
                    // status text.
                    Ui.Click(Window, "StartBtn_Click");
                    Assert.False(Window.IsDataCollecting);
                    Assert.Equal("Start", Ui.Get<Button>(Window, "StartBtn").Text);
                    Assert.Equal("Stop to log the data", Ui.Get<ToolStripStatusLabel>(Window, "toolStripStatusLabelMsg").Text);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });

            // Files go into a subfolder named for today's date, for example log/20240131 on that
            // day, under the configured log folder.
            string DayFolder = Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd"));
            Assert.True(Directory.Exists(DayFolder));
            // Only two CSV files exist: the third sensor, shown red, produced none.
            Assert.Equal(2, TestFiles.CsvFiles(DayFolder).Length);
            string[] TH = TestFiles.CsvLines(LogFolder, "COM3_AP01_ID01_TH_");
            // The first line is the header; for the TH model it ends with the temperature and
            // humidity columns.
            Assert.EndsWith("Temperature (°C),RH (%)", TH[0]);
            Assert.Contains(TH, x => x.EndsWith(",141,33,0,0,200,25.37,55.12"));
            Assert.Contains(TH, x => x.EndsWith(",141,33,0,0,200,25.38,55.00"));
            string[] TCF = TestFiles.CsvLines(LogFolder, "COM3_AP01_ID02_");
            Assert.EndsWith(",174,255,0,0,200,25.3,-1.2,24.1", TCF[1]);

            // Counts every row at stop, then waits 500 ms; an unchanged total shows nothing was
            // written after the Stop click.
            int RowsAtStop = TestFiles.CsvFiles(DayFolder).Sum(x => File.ReadAllLines(x).Length);
            System.Threading.Thread.Sleep(500);
            Assert.Equal(RowsAtStop, TestFiles.CsvFiles(DayFolder).Sum(x => File.ReadAllLines(x).Length));
        }

        [Fact]
        public void StartWithALogFolderThatCannotBeCreatedLeavesTheFormIdle()
        {
            string Folder = TestFiles.NewFolder();
            // A plain file with this name makes any path below it impossible to create as a
            // folder.
            string Blocker = TestFiles.Write(Folder, "file", "not a folder");
            TestFiles.UseSensorReadings(Folder);
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    Ui.Call(Window, "LoadConfigFile", TestFiles.SensorConfig(Folder, "FILE,4," + Path.Combine(Blocker, "log")));
                    using (Dialogs Shown = new Dialogs())
                    {
                        Ui.Click(Window, "StartBtn_Click");
                        Assert.Contains(Shown.Messages, x => x.StartsWith("Create folder to save data fail"));
                    }
                    Assert.False(Window.IsDataCollecting);
                    // After the failed start, the settings group is enabled again, the cursor is
                    // back to normal and the button still reads Start.
                    Assert.True(Ui.Get<GroupBox>(Window, "groupBoxDataLoggingSetting").Enabled);
                    Assert.Equal(Cursors.Default, Window.Cursor);
                    Assert.Equal("Start", Ui.Get<Button>(Window, "StartBtn").Text);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }
    }
}
