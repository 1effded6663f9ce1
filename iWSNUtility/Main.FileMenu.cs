/*
 * Saves and loads the device setup as comma-separated text and keeps the auto data collection
 * setting in the registry. New and Load are refused while collecting. LoadConfigFile runs
 * loadConfig, and SaveConfigFile writes ConfigFileLines. Each successful load or save goes through
 * SetLastConfigFile, which records the full path and, when the auto data collection box is
 * checked, writes that path and the box state to the registry. At start StartAutoDataCollection
 * reads both values back, loads that file and queues StartOrStop so collecting begins once the
 * window is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        // The config file last loaded or saved; the auto data collection loads it at the next start.
        private string LastConfigFile = "";

        /// <summary>
        /// LoadParaInit clears the interface lists and the tree that a running collection reads on
        /// each ShowInfoTimer tick, so New waits until collecting has stopped.
        /// </summary>
        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDataCollecting)
            {
                MessageBox.Show("Stop the data collection first.", "Error");
                return;
            }
            LoadParaInit();
        }

        private void loadConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loading replaces the same lists that New clears, so it has the same guard.
            if (IsDataCollecting)
            {
                MessageBox.Show("Stop the data collection first.", "Error");
                return;
            }
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                // The first filter pair is the one the dialog offers first; the second lets a file
                // with another extension be picked.
                Dialog.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";
                if (Dialog.ShowDialog() == DialogResult.OK)
                    LoadConfigFile(Dialog.FileName);
            }
        }

        /// <summary>
        /// loadConfig, then the root selected; a file that loads becomes the last config file.
        /// </summary>
        private bool LoadConfigFile(string FilePath)
        {
            bool IsLoaded = loadConfig(FilePath);
            // The root is selected whether or not the load succeeded, so the Computer page shows
            // afterwards. This needs the tree to still have a first node after loadConfig.
            DevTree.SelectedNode = DevTree.Nodes[0];
            // Only a successful load moves the last config file, so a failed load leaves the
            // registry pointing at the file that loaded before.
            if (IsLoaded)
                SetLastConfigFile(FilePath);
            return IsLoaded;
        }

        private void saveConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike New and Load, Save has no collecting guard; it only reads the lists and
            // controls.
            using (SaveFileDialog Dialog = new SaveFileDialog())
            {
                Dialog.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";
                if (Dialog.ShowDialog() == DialogResult.OK)
                    SaveConfigFile(Dialog.FileName);
            }
        }

        /// <summary>
        /// Writes the config file, which then becomes the last config file.
        /// </summary>
        private bool SaveConfigFile(string FilePath)
        {
            try
            {
                // UTF8Encoding(true) puts a byte-order mark at the start. WriteAllLines replaces
                // an existing file. Any failure, such as a bad path or a denied write, lands in
                // the catch below.
                File.WriteAllLines(FilePath, ConfigFileLines(), new UTF8Encoding(true));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save the config file fail, " + ex.Message, "Error");
                return false;
            }
            // The registry is only touched after the file was written.
            SetLastConfigFile(FilePath);
            return true;
        }

        /// <summary>
        /// The tree and the settings in the format loadConfig reads. Database credentials are not
        /// written: the start keeps them in the registry.
        /// </summary>
        private List<string> ConfigFileLines()
        {
            List<string> Lines = new List<string>();
            // Every section is a header line naming the fields, followed by value lines. The
            // booleans go through string.Join as "True" or "False".
            Lines.Add("CFGVer,EventLog,NTPDebugLog,PhDebugLog,TxRxDebugLog");
            Lines.Add(string.Join(",", UTILITY_VERSION, EventLogToolStripMenuItem.Checked, NTPDebugLogToolStripMenuItem.Checked,
                phDebugLogToolStripMenuItem.Checked, txRxDebugLogToolStripMenuItem.Checked));

            Lines.Add("SaveDataType,SaveDuty,SavePath");
            // The file branch is tested first. SetDataLogControls sets each flag from its own
            // radio button, so at most one holds when the buttons exclude each other. For a
            // database the SaveDuty and SavePath fields carry the IP and the port. Any index other
            // than MSSQL is written as DB_MySQL. "NONE,-,-" keeps three fields when nothing is
            // logged.
            if (IsLogDataToFile)
                Lines.Add(string.Join(",", "FILE", DataLogFileTimeSection, textBoxLogFilePath.Text));
            else if (IsLogDataToDB)
                Lines.Add(string.Join(",", comboBoxDBType.SelectedIndex == SQLType.MSSQL ? "DB_MSSQL" : "DB_MySQL", textBoxDBIP.Text, textBoxDBPort.Text));
            else
                Lines.Add("NONE,-,-");

            Lines.Add("IsEnableNTPServer1,NTPServer1,IsEnableNTPServer2,NTPServer2,IsEnableNTPServer3,NTPServer3,NTPSYNCTimeDuty");
            // TimeCaliDuty is stored as its list index, not as a time.
            Lines.Add(string.Join(",", EnableSever1checkBox.Checked, Server1IP.Text, EnableSever2checkBox.Checked, Server2IP.Text,
                EnableSever3checkBox.Checked, Server3IP.Text, TimeCaliDuty.SelectedIndex));

            // Each COM port gets its own header and value line, with its AP count ahead of the AP
            // blocks written just after it. Output order is all COM ports, then all Ethernet
            // concentrators, then all MDC-711D.
            foreach (COMInfo COM in COMList)
            {
                Lines.Add("COMPort,UAPCount,Baud,ModbusTimeout,PollingInterval,APTimeSyncDuty,IsEnable,Alias");
                Lines.Add(string.Join(",", COM.PortNo, COM.ChildNode.Count, COM.Baud, COM.ModbusTimeout, COM.TxCommInterval,
                    COM.TimeSyncToAP, COM.IsEnable, COM.Alias));
                AddUARTAPLines(Lines, COM.ChildNode);
            }
            foreach (EthernetAP EAP in EAPList)
            {
                Lines.Add("EAPType,SlaveCount,IP1,IP2,IP3,IP4,Port,RFCh,GID,ModbusTimeout,PollingInterval,APTimeSyncDuty,TimeSyncMode,SlaveTimeSyncDuty,IsEnable,Alias");
                // IPPortText spreads into five fields, matching IP1 to IP4 and Port in the header.
                Lines.Add(string.Join(",", EAP.APType, EAP.ChildNode.Count, IPPortText(EAP.IP_Port), EAP.RFCh, EAP.GID, EAP.ModbusTimeout,
                    EAP.TxCommInterval, EAP.TimeSyncToAP, EAP.TimeSyncMode, EAP.TimeSyncToSlave, EAP.IsEnable, EAP.Alias));
                AddSlaveLines(Lines, EAP.ChildNode);
            }
            foreach (MDCInfo MDC in MDCList)
            {
                Lines.Add("MDCType,UAPCount,IP1,IP2,IP3,IP4,Port,ModbusTimeout,PollingInterval,APTimeSyncDuty,IsEnable,Alias");
                Lines.Add(string.Join(",", MDC.APType, MDC.ChildNode.Count, IPPortText(MDC.IP_Port), MDC.ModbusTimeout,
                    MDC.TxCommInterval, MDC.TimeSyncToAP, MDC.IsEnable, MDC.Alias));
                AddUARTAPLines(Lines, MDC.ChildNode);
            }
            return Lines;
        }

        /// <summary>
        /// "IP1,IP2,IP3,IP4,Port" from the IP_Port words of an Ethernet concentrator or MDC-711D.
        /// </summary>
        private static string IPPortText(ushort[] IP_Port)
        {
            // Words 6 and 7 each hold two address bytes, high byte first, and word 8 is the port.
            // For example, words 0xC0A8, 0x0164 and 502 give "192,168,1,100,502". The array must
            // have at least nine words.
            return string.Join(",", IP_Port[6] >> 8, IP_Port[6] & 0xFF, IP_Port[7] >> 8, IP_Port[7] & 0xFF, IP_Port[8]);
        }

        private static void AddUARTAPLines(List<string> Lines, List<UARTAP> APs)
        {
            foreach (UARTAP AP in APs)
            {
                // Unlike sensors, every AP repeats its own header line ahead of its values.
                Lines.Add("UAPType,SlaveCount,ModbusID,RFCh,GID,TimeSyncMode,SlaveTimeSyncDuty,Alias");
                Lines.Add(string.Join(",", AP.APType, AP.ChildNode.Count, AP.ModbusID, AP.RFCh, AP.GID, AP.TimeSyncMode,
                    AP.TimeSyncToSlave, AP.Alias));
                AddSlaveLines(Lines, AP.ChildNode);
            }
        }

        private static void AddSlaveLines(List<string> Lines, List<SlaveInfo> Slaves)
        {
            // loadConfig reads a slave block only when the parent has sensors.
            if (Slaves.Count == 0)
                return;
            // One header covers all the sensor lines that follow it, one line per sensor.
            Lines.Add("SlaveType,ExtType,WorkingMode,AutoPackageLossRecovery,NodeID,LifeTimeout,Alias");
            foreach (SlaveInfo si in Slaves)
            {
                // The model and extension are stored as list indices, not as device IDs.
                Lines.Add(string.Join(",", si.ModelTypeIdx, si.ExtTypeIdx, si.ConfiguredWorkingMode, si.AutoPackageLossRecovery,
                    si.NodeID, si.TimeoutDefValue, si.Alias));
            }
        }

        private void EnableAutoDataCollection_CheckedChanged(object sender, EventArgs e)
        {
            // Each change rewrites both values with the current LastConfigFile, which is "" until
            // a file is loaded or saved.
            WriteAutoDataCollection();
        }

        private void SetLastConfigFile(string FilePath)
        {
            // The full path keeps the stored file independent of the working directory at the next
            // start. With the box unchecked the path only lives in memory until the box is
            // checked.
            LastConfigFile = Path.GetFullPath(FilePath);
            if (EnableAutoDataCollection.Checked)
                WriteAutoDataCollection();
        }

        /// <summary>
        /// Keeps the auto data collection choice and the last config file under the utility's
        /// registry key.
        /// </summary>
        private void WriteAutoDataCollection()
        {
            try
            {
                // CreateSubKey opens the key or creates it. Writing under LocalMachine normally
                // needs administrator rights; without them the call throws and the message below
                // is shown.
                using (RegistryKey regkey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\iWSNUtility"))
                {
                    // The flag is stored as the text of a bool, which the start compares with
                    // true.ToString().
                    regkey.SetValue("AutoDataCollection", EnableAutoDataCollection.Checked.ToString(), RegistryValueKind.String);
                    regkey.SetValue("AutoDataCollectionConfig", LastConfigFile, RegistryValueKind.String);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save the auto data collection setting fail, " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// At start: with the auto data collection on, loads the last config file and starts
        /// collecting once the window shows; without that file the window stays idle.
        /// </summary>
        private void StartAutoDataCollection()
        {
            // Both values start empty, so a missing key or value reads as auto data collection
            // off.
            string IsAuto = "", ConfigFile = "";
            try
            {
                using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\iWSNUtility"))
                {
                    if (regkey != null)
                    {
                        // GetValue gives null for a missing value; ?? "" turns that into an empty
                        // string.
                        IsAuto = (regkey.GetValue("AutoDataCollection") ?? "").ToString();
                        ConfigFile = (regkey.GetValue("AutoDataCollectionConfig") ?? "").ToString();
                    }
                }
            }
            catch (Exception)
            {
                // A registry read that throws skips the auto start without a message.
                return;
            }
            // Only the exact text "True" goes on; "False", "" or anything else leaves the box
            // unchecked and the window idle.
            if (!IsAuto.Equals(true.ToString()))
                return;

            // LastConfigFile is set before the box is checked, so any registry write caused by
            // checking it stores this same path. The setting stays on even when the file is
            // missing.
            LastConfigFile = ConfigFile;
            EnableAutoDataCollection.Checked = true;
            if (!File.Exists(ConfigFile))
            {
                // BeginInvoke posts the message to the message loop, so it appears after the load
                // handler returns and the window is on screen.
                BeginInvoke(new Action(() => MessageBox.Show("Auto data collection: the config file " + ConfigFile + " is not found.", "Error")));
                return;
            }
            // The start is queued the same way so its dialogs come over the shown window. A failed
            // load leaves the window idle.
            if (LoadConfigFile(ConfigFile))
                BeginInvoke(new Action(() => StartOrStop()));
        }
    }
}
