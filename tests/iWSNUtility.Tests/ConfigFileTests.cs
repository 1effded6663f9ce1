/*
 * Tests loading and saving the device configuration file through the main window. AllDevices is
 * one file holding every device kind, with each header line followed by its value lines. Snapshot
 * flattens the tree, Main's static device lists and the window's settings into an ordered list of
 * strings, so a load, save, New and reload round trip can be compared line by line. The class is
 * in the DeviceLibrary collection, so xUnit does not run it in parallel with the other classes
 * that share those static lists.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iWSN_Utility.Tests
{
    [Collection("DeviceLibrary")]
    public class ConfigFileTests
    {
        /// <summary>
        /// Each header line is followed by its value lines. A COM port on serial port 3 holds two
        /// concentrators, the first with two sensors. After it come an Ethernet AP with one sensor
        /// and an MDC with one concentrator and one sensor. Index 7 is the COM port's value line,
        /// which the bad baud test replaces.
        /// </summary>
        private static readonly string[] AllDevices =
        {
            "CFGVer,EventLog,NTPDebugLog,PhDebugLog,TxRxDebugLog",
            "V1.14,True,False,True,False",
            "SaveDataType,SaveDuty,SavePath",
            "FILE,12,/tmp/iwsn-log",
            "IsEnableNTPServer1,NTPServer1,IsEnableNTPServer2,NTPServer2,IsEnableNTPServer3,NTPServer3,NTPSYNCTimeDuty",
            "True,127.0.0.1,False,,False,,2",
            "COMPort,UAPCount,Baud,ModbusTimeout,PollingInterval,APTimeSyncDuty,IsEnable,Alias",
            "3,2,115200,1000,100,10000,True,Line A",
            "UAPType,SlaveCount,ModbusID,RFCh,GID,TimeSyncMode,SlaveTimeSyncDuty,Alias",
            "1,2,1,5,0,18,10,Concentrator 1",
            "SlaveType,ExtType,WorkingMode,AutoPackageLossRecovery,NodeID,LifeTimeout,Alias",
            "0,1,65535,True,1,300,Sensor A",
            "2,2,1,False,2,600,Sensor B",
            "UAPType,SlaveCount,ModbusID,RFCh,GID,TimeSyncMode,SlaveTimeSyncDuty,Alias",
            "10,0,2,6,1,0,5,Router",
            "EAPType,SlaveCount,IP1,IP2,IP3,IP4,Port,RFCh,GID,ModbusTimeout,PollingInterval,APTimeSyncDuty,TimeSyncMode,SlaveTimeSyncDuty,IsEnable,Alias",
            "2,1,127,0,0,2,5020,3,1,3000,100,10000,0,5,False,Ethernet AP",
            "SlaveType,ExtType,WorkingMode,AutoPackageLossRecovery,NodeID,LifeTimeout,Alias",
            "25,255,258,False,5,300,Meter",
            "MDCType,UAPCount,IP1,IP2,IP3,IP4,Port,ModbusTimeout,PollingInterval,APTimeSyncDuty,IsEnable,Alias",
            "3,1,127,0,0,3,5030,3000,100,10000,True,Gateway",
            "UAPType,SlaveCount,ModbusID,RFCh,GID,TimeSyncMode,SlaveTimeSyncDuty,Alias",
            "10,1,2,7,2,0,10,Router 2",
            "SlaveType,ExtType,WorkingMode,AutoPackageLossRecovery,NodeID,LifeTimeout,Alias",
            "10,255,65535,False,1,300,MDC node 1"
        };

        /// <summary>
        /// The tree, each device's alias, enable flag and sensor settings, and the window's settings.
        /// </summary>
        private static List<string> Snapshot(Main Window)
        {
            List<string> State = new List<string>();
            // The tree comes first, one line per node in depth-first order, so a node that moves
            // or changes icon also changes the list.
            AddNodes(State, Ui.Get<TreeView>(Window, "DevTree").Nodes, "");
            // COMList, EAPList and MDCList are static on Main, so they hold whatever the last load
            // or New left behind, not state owned by this window.
            foreach (Main.COMInfo COM in Main.COMList)
            {
                State.Add(string.Join("|", COM.Name, COM.Alias, COM.IsEnable, COM.Baud, COM.TxCommInterval));
                foreach (Main.UARTAP AP in COM.ChildNode)
                {
                    State.Add(string.Join("|", AP.Name, AP.Alias, AP.TimeSyncMode, AP.TimeSyncToSlave));
                    State.AddRange(AP.ChildNode.Select(Slave));
                }
            }
            foreach (Main.EthernetAP EAP in Main.EAPList)
            {
                State.Add(string.Join("|", EAP.Name, EAP.Alias, EAP.IsEnable, EAP.ModbusTimeout));
                State.AddRange(EAP.ChildNode.Select(Slave));
            }
            // For an MDC, only the sensors under its concentrators are recorded, not the
            // concentrators' own fields.
            foreach (Main.MDCInfo MDC in Main.MDCList)
            {
                State.Add(string.Join("|", MDC.Name, MDC.Alias, MDC.IsEnable));
                foreach (Main.UARTAP AP in MDC.ChildNode)
                    State.AddRange(AP.ChildNode.Select(Slave));
            }
            // The four log menu items hold the CFGVer line's log flags, so their checked state is
            // how those flags show up after a load.
            foreach (string Name in new[] { "EventLogToolStripMenuItem", "NTPDebugLogToolStripMenuItem", "phDebugLogToolStripMenuItem", "txRxDebugLogToolStripMenuItem" })
                State.Add(Name + "=" + Ui.Get<ToolStripMenuItem>(Window, Name).Checked);
            // The save type, duty and path line ends up here, along with the first NTP server's
            // flag, address and the sync duty choice.
            State.Add(string.Join("|", Window.IsLogDataToFile, Window.DataLogFileTimeSection, Window.CSVFileDir));
            State.Add(string.Join("|", Ui.Get<CheckBox>(Window, "EnableSever1checkBox").Checked, Ui.Get<TextBox>(Window, "Server1IP").Text,
                Ui.Get<ComboBox>(Window, "TimeCaliDuty").SelectedIndex));
            return State;
        }

        /// <summary>
        /// One line per sensor; the alias, type indices, working mode, loss recovery and timeout
        /// must all survive a save and reload unchanged.
        /// </summary>
        private static string Slave(Main.SlaveInfo si)
        {
            return string.Join("|", si.Name, si.Alias, si.ModelTypeIdx, si.ExtTypeIdx, si.ConfiguredWorkingMode, si.AutoPackageLossRecovery, si.TimeoutDefValue);
        }

        /// <summary>
        /// Recursive walk that builds each node's path from its ancestors' Name values. For
        /// example, the root gives "/Computer#i", and its COM child gives "/Computer/COM [003]#i",
        /// where i is that node's image index.
        /// </summary>
        private static void AddNodes(List<string> State, TreeNodeCollection Nodes, string Parent)
        {
            foreach (TreeNode Node in Nodes)
            {
                State.Add(Parent + "/" + Node.Name + "#" + Node.ImageIndex);
                AddNodes(State, Node.Nodes, Parent + "/" + Node.Name);
            }
        }

        [Fact]
        public void SavedConfigLoadsBackToTheSameTreeAndSettings()
        {
            string Folder = TestFiles.NewFolder();
            string Saved = Path.Combine(Folder, "saved.cfg");
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    // LoadConfigFile is private, so Ui.Call reaches it by name; it returns true
                    // when the whole file was accepted.
                    Assert.True((bool)Ui.Call(Window, "LoadConfigFile", TestFiles.Write(Folder, "all.cfg", AllDevices)));
                    List<string> Loaded = Snapshot(Window);
                    // Two sample paths show how a load names nodes: "[01]" with the concentrator's
                    // model, RF channel and GID, and the sensor with its node number and model.
                    Assert.Contains("/Computer/COM [003]/[01] iWSN-200U_RF05_GID0#1", Loaded);
                    Assert.Contains("/Computer/COM [003]/[01] iWSN-200U_RF05_GID0/[01] IWSN-100X-ENV+0TH#4", Loaded);
                    Assert.True((bool)Ui.Call(Window, "SaveConfigFile", Saved));

                    // New must empty both the tree under the root and the static COM list, or the
                    // reload could pass by reusing what was left.
                    Ui.Click(Window, "NewToolStripMenuItem_Click");
                    Assert.Equal(0, Ui.Get<TreeView>(Window, "DevTree").Nodes[0].Nodes.Count);
                    Assert.Empty(Main.COMList);

                    Assert.True((bool)Ui.Call(Window, "LoadConfigFile", Saved));
                    // List equality also compares order, so the reload must rebuild the devices in
                    // the same order that the first load did.
                    Assert.Equal(Loaded, Snapshot(Window));
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }

        [Fact]
        public void NewAndLoadWorkWithTheFocusOnTheSystemInfoPageAndThePageSwapLeavesItInTheTree()
        {
            string Folder = TestFiles.NewFolder();
            string Config = TestFiles.OneSensorConfig(Folder, "0,1,65535,False,1,300,TH");
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    TreeView DevTree = Ui.Get<TreeView>(Window, "DevTree");
                    TextBox LogPath = Ui.Get<TextBox>(Window, "textBoxLogFilePath");
                    // The log path box gets the focus first, so New and Load run while the focus
                    // sits on a control outside the tree.
                    Assert.True(LogPath.Focus());
                    Ui.Click(Window, "NewToolStripMenuItem_Click");
                    Assert.Equal("Computer", DevTree.Nodes[0].Name);
                    Assert.True(LogPath.Focus());
                    Assert.True((bool)Ui.Call(Window, "LoadConfigFile", Config));

                    DevTree.ExpandAll();
                    DevTree.SelectedNode = DevTree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                    // Gives the window time to handle the selection before the tab page and the
                    // focus are checked.
                    Ui.Pump(100);
                    // Selecting a sensor node puts the Slave Info page first in DeviceContent, and
                    // the tree must keep the focus through that page swap.
                    Assert.Equal("Slave Info", Ui.Get<TabControl>(Window, "DeviceContent").TabPages[0].Text);
                    Assert.True(DevTree.Focused);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }

        [Fact]
        public void FileWithABadBaudRateIsRefusedByLineAndLeavesAnEmptyTree()
        {
            string Folder = TestFiles.NewFolder();
            string[] Lines = AllDevices.ToArray();
            // Index 7 is the eighth line of the file, so the refusal must name "line8:"; 1234
            // replaces the baud value.
            Lines[7] = "3,2,1234,1000,100,10000,True,Line A";
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    using (Dialogs Shown = new Dialogs())
                    {
                        // Dialogs records each message box shown while it is in scope; exactly one
                        // must appear, naming the bad line.
                        Assert.False((bool)Ui.Call(Window, "LoadConfigFile", TestFiles.Write(Folder, "bad.cfg", Lines)));
                        Assert.Single(Shown.Messages);
                        Assert.StartsWith("line8:", Shown.Messages[0]);
                    }
                    Assert.Equal(0, Ui.Get<TreeView>(Window, "DevTree").Nodes[0].Nodes.Count);
                    Assert.Empty(Main.COMList);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }
    }
}
