/*
 * Handles the main window: it builds the list views and defaults, turns the logging and NTP
 * controls into settings, and starts or stops collecting through StartOrStop. While collecting,
 * ShowInfoTimer pulls each enabled interface's cycle figures from the collector and redraws the
 * page of the selected tree node. The tree's depth tells the node kinds apart: the Computer root,
 * interfaces, APs and sensors. For a database start, CreateDataTables makes one table per sensor,
 * named after its place and model. IsDataCollecting is the state shared with the collector's
 * threads, and alarm marks reach the tree through BeginInvoke. AES helpers keyed by the processor
 * ID protect the stored database credentials.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using iWSNDataCollector_Net;
using MySql.Data.MySqlClient;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        /// <summary>
        /// Interface types as the collector reports them in InterfaceInfo.Type
        /// (iWSNDataCollector.InterfaceType).
        /// </summary>
        public enum eIFType
        {
            UART = 1,
            MDC = 2,
            EAP = 3
        }

        // Read by MyCallback on the collector's threads, so it is volatile.
        public volatile bool IsDataCollecting = false;
        /// <summary>
        /// Set from the first two radio buttons by SetDataLogControls; the third button leaves both
        /// false and nothing is logged.
        /// </summary>
        public bool IsLogDataToFile = true;
        public bool IsLogDataToDB = false;
        /// <summary>
        /// Main_Load sets this to the Log folder under the program folder; StartOrStop replaces it
        /// with the path box's text before a start that logs to files.
        /// </summary>
        public string CSVFileDir = "";
        public string CSVFileStartTime = "";
        /// <summary>
        /// Hours per log file; the default 4 matches index 2 of the Hours table in
        /// comboBoxLogFileTimeSector_SelectionChangeCommitted.
        /// </summary>
        public int DataLogFileTimeSection = 4;
        /// <summary>
        /// A comboBoxDBType index, passed on to SqlDataSaver whenever the selection changes.
        /// </summary>
        public int SelectedSQLType = SQLType.MySQL;
        // Set by MainProgressDialog: empty when the start may go on, otherwise the reason.
        public string PrepareToStartErrMsg = string.Empty;
        public static byte[] COMTimeSyncMode = new byte[0];
        public static byte[] MDCTimeSyncMode = new byte[0];

        // The delegate handed to iWSNDC_Init. It lives as long as the form, so the native side
        // never calls a collected thunk.
        private iWSNDataCollector.UserCallback CallbackFn;

        // MainProgressDialog is shown without an owner; it reaches the window through this.
        internal static Main MainForm;

        public Main()
        {
            InitializeComponent();
            // MainForm is set before anything else can open MainProgressDialog.
            MainForm = this;
            CallbackFn = new iWSNDataCollector.UserCallback(MyCallback);
        }

        private void Main_Load(object sender, EventArgs e)
        {
            SystemlistView.View = View.Details;
            SystemlistView.CheckBoxes = true;
            SystemlistView.Columns.Add("Enable", 70);
            SystemlistView.Columns.Add("Interface", 260);
            SystemlistView.Columns.Add("Max Cycle", 110);
            SystemlistView.Columns.Add("Min Cycle", 110);
            SystemlistView.Columns.Add("Avg Cycle", 110);
            SystemlistView.Columns.Add("Alias", 160);
            foreach (ListView NodeList in new[] { iWSN200EInfolistView, iWSN200UInfolistView, iWSN200RInfolistView })
            {
                NodeList.View = View.Details;
                NodeList.Columns.Add("Sensor", 220);
                NodeList.Columns.Add("Online", 70);
                NodeList.Columns.Add("Last Time", 170);
                NodeList.Columns.Add("Received", 90);
                NodeList.Columns.Add("Supplemented", 110);
                NodeList.Columns.Add("Ratio", 70);
                NodeList.Columns.Add("Alias", 120);
            }
            SlaveInfoShowlistView.View = View.Details;
            SlaveInfoShowlistView.Columns.Add("Item", 180);
            SlaveInfoShowlistView.Columns.Add("Value", 200);

            // CSVFileDir is set before LoadParaInit, which copies it into textBoxLogFilePath.
            CSVFileDir = Path.Combine(Application.StartupPath, "Log");
            LoadParaInit();
            // The idle state: no clear-count buttons, no command controls, "Stop to log the data".
            StopDataCollectionFromCallback("");
            toolStripStatusLabelDate.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The clock is started only after the idle state is set; its tick returns early while
            // not collecting.
            ShowInfoTimer.Enabled = true;

            // The auto start runs last because loading a config replaces the defaults LoadParaInit
            // has just put in place.
            StartAutoDataCollection();
        }

        /// <summary>
        /// Clears the three interface lists, leaves the tree with the selected "Computer" root and
        /// its page, and puts every setting back to its default.
        /// </summary>
        private void LoadParaInit()
        {
            // All three lists are emptied together with the tree, so no tree node is left without
            // its object.
            COMList.Clear();
            EAPList.Clear();
            MDCList.Clear();

            DevTree.Nodes.Clear();
            DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
            // A page detached while a control on it holds the focus hands it to the emptied tab control.
            DevTree.Focus();
            // Every page is detached, leaving the tab control empty before UpdateTabControl is
            // asked for the Computer page.
            ComputerPage.Parent = null;
            COMPage.Parent = null;
            MDC711DPage.Parent = null;
            iWSN200EPage.Parent = null;
            iWSN200UPage.Parent = null;
            iWSN200RPage.Parent = null;
            SlavePage.Parent = null;
            DevTree.SelectedNode = DevTree.Nodes[0];
            UpdateTabControl("Computer", "NONE", "NONE");

            EventLogToolStripMenuItem.Checked = true;
            NTPDebugLogToolStripMenuItem.Checked = true;
            phDebugLogToolStripMenuItem.Checked = true;
            txRxDebugLogToolStripMenuItem.Checked = true;

            EnableSever1checkBox.Checked = false;
            EnableSever2checkBox.Checked = false;
            EnableSever3checkBox.Checked = false;
            Server1IP.Enabled = Server2IP.Enabled = Server3IP.Enabled = false;
            // TimeCaliDuty is kept as an index, and ConfigFileLines saves it as that index.
            TimeCaliDuty.SelectedIndex = 4;

            DataLogFileTimeSection = 4;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
            // DataLogFileTimeSection is set to the matching 4 hours just above.
            comboBoxLogFileTimeSector.SelectedIndex = 2;
            textBoxLogFilePath.Text = CSVFileDir;
            comboBoxDBType.SelectedIndex = SQLType.MySQL;
            textBoxDBIP.Text = "127.0.0.1";
            // 3306 is the usual MySQL port, matching the MySQL type chosen above.
            textBoxDBPort.Text = "3306";
            textBoxDBUserName.Text = "";
            textBoxDBPassword.Text = "";
            // A radio button raises CheckedChanged only when its state changes, so
            // SetDataLogControls is called directly in case DataLogType0 was already checked.
            DataLogType0.Checked = true;
            SetDataLogControls();
        }

        /// <summary>
        /// Takes the logging mode from the three radio buttons and enables the file or database
        /// controls for it, as loadConfig does for each mode.
        /// </summary>
        private void SetDataLogControls()
        {
            IsLogDataToFile = DataLogType0.Checked;
            IsLogDataToDB = DataLogType1.Checked;

            // The file controls and the database controls are enabled only for their own mode;
            // with the third button both groups are disabled.
            labelSaveToFile.Enabled = IsLogDataToFile;
            labelToThePath.Enabled = IsLogDataToFile;
            comboBoxLogFileTimeSector.Enabled = IsLogDataToFile;
            textBoxLogFilePath.Enabled = IsLogDataToFile;
            ButtonChangePath.Enabled = IsLogDataToFile;

            comboBoxDBType.Enabled = IsLogDataToDB;
            labelDBIP.Enabled = IsLogDataToDB;
            textBoxDBIP.Enabled = IsLogDataToDB;
            labelDBPort.Enabled = IsLogDataToDB;
            textBoxDBPort.Enabled = IsLogDataToDB;
            labelDBUserName.Enabled = IsLogDataToDB;
            textBoxDBUserName.Enabled = IsLogDataToDB;
            labelDBPassword.Enabled = IsLogDataToDB;
            textBoxDBPassword.Enabled = IsLogDataToDB;
            buttonDBConnectTest.Enabled = IsLogDataToDB;
        }

        private void DataLogType0_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one button unchecks another, which also raises CheckedChanged; the test
            // lets only the newly checked button run SetDataLogControls.
            if (DataLogType0.Checked)
                SetDataLogControls();
        }

        private void DataLogType1_CheckedChanged(object sender, EventArgs e)
        {
            if (DataLogType1.Checked)
                SetDataLogControls();
        }

        private void DataLogType2_CheckedChanged(object sender, EventArgs e)
        {
            if (DataLogType2.Checked)
                SetDataLogControls();
        }

        private void comboBoxLogFileTimeSector_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo index selects the hours; for example, index 2 gives 4 hours per file. An
            // index of -1 means nothing is chosen and leaves the value as it was.
            int[] Hours = { 1, 2, 4, 8, 12, 24 };
            if (comboBoxLogFileTimeSector.SelectedIndex >= 0)
                DataLogFileTimeSection = Hours[comboBoxLogFileTimeSector.SelectedIndex];
        }

        private void ButtonChangePath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog Dialog = new FolderBrowserDialog())
            {
                // The browser opens at the path in the box; only OK changes both the box and
                // CSVFileDir.
                Dialog.SelectedPath = textBoxLogFilePath.Text;
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxLogFilePath.Text = Dialog.SelectedPath;
                    CSVFileDir = Dialog.SelectedPath;
                }
            }
        }

        private void comboBoxDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedSQLType = comboBoxDBType.SelectedIndex;
            // SqlDataSaver is told the type at once, so a start uses the type shown in the box.
            SqlDataSaver.SetSqlType(SelectedSQLType);
        }

        private void EnableSever1checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each NTP server address can be edited only while its server is enabled.
            Server1IP.Enabled = EnableSever1checkBox.Checked;
        }

        private void EnableSever2checkBox_CheckedChanged(object sender, EventArgs e)
        {
            Server2IP.Enabled = EnableSever2checkBox.Checked;
        }

        private void EnableSever3checkBox_CheckedChanged(object sender, EventArgs e)
        {
            Server3IP.Enabled = EnableSever3checkBox.Checked;
        }

        // The Debug items are read at each start; while collecting, a change is applied at once.
        private void EventLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDataCollecting)
                iWSNDataCollector.iWSNDC_EventDllLogEnable(EventLogToolStripMenuItem.Checked);
        }

        private void NTPDebugLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDataCollecting)
                iWSNDataCollector.iWSNDC_OtherDllLogEnable(NTPDebugLogToolStripMenuItem.Checked);
        }

        private void phDebugLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDataCollecting)
            {
                // Per-interface logs are switched for each enabled entry of SysInterfaceInfo,
                // using the ID the collector knows it by.
                foreach (InterfaceInfo ifi in SysInterfaceInfo.Where(x => x.IsEnable))
                    iWSNDataCollector.iWSNDC_PhDllLogEnable(ifi.ID, phDebugLogToolStripMenuItem.Checked);
            }
        }

        private void txRxDebugLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDataCollecting)
            {
                foreach (InterfaceInfo ifi in SysInterfaceInfo.Where(x => x.IsEnable))
                    iWSNDataCollector.iWSNDC_TxRxDllLogEnable(ifi.ID, txRxDebugLogToolStripMenuItem.Checked);
            }
        }

        private void StartBtn_Click(object sender, EventArgs e)
        {
            StartOrStop();
        }

        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartOrStop();
        }

        /// <summary>
        /// BeginOrStopDataCollection, with the path typed into the box taken as the log folder and
        /// a bad setting that throws (an index) reported instead of ending the program.
        /// </summary>
        private bool StartOrStop()
        {
            // The path box is read only for a start, so changing the box while collecting has no
            // effect on the running log.
            if (!IsDataCollecting && IsLogDataToFile)
                CSVFileDir = textBoxLogFilePath.Text;
            try
            {
                return BeginOrStopDataCollection();
            }
            catch (Exception ex)
            {
                // On any exception RestoreSystemInterface is called before the message is shown,
                // and the result is false, as for a refused start.
                RestoreSystemInterface();
                MessageBox.Show(ex.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// The rest of a stop once IsDataCollecting is false: queued database rows are written and
        /// the form returns to idle, before the interfaces are reset.
        /// </summary>
        private void StopDataCollectionThread(string ErrorInfo)
        {
            // The volatile flag is cleared first, so callbacks on the collector's threads see the
            // stop before the form is put back to idle.
            IsDataCollecting = false;
            StopDataCollectionFromCallback(ErrorInfo);
        }

        private void SqlSaveTimer_Tick(object sender, EventArgs e)
        {
            // SaveToSql gives "" on success, otherwise the error text.
            string ErrorInfo = SqlDataSaver.SaveToSql();
            if (!ErrorInfo.Equals(string.Empty))
            {
                // A Forms timer keeps ticking while a message box is open, so it is disabled
                // first; otherwise each tick would fail again and open another box.
                SqlSaveTimer.Enabled = false;
                // BeginOrStopDataCollection toggles the state, so it is called only while
                // collecting, which makes it a stop. It runs before the message so collecting has
                // ended while the box waits.
                if (IsDataCollecting)
                    BeginOrStopDataCollection();
                MessageBox.Show("Save data to database fail, " + ErrorInfo, "Error");
            }
        }

        private void ShowInfoTimer_Tick(object sender, EventArgs e)
        {
            // The clock updates even when idle; only the performance figures need a running
            // collection.
            toolStripStatusLabelDate.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            if (!IsDataCollecting)
                return;

            // Disabled entries and entries whose InterfaceID is 0xFFFF are skipped. The figures
            // are written straight into the objects' fields, and ShowSelectedNode then displays
            // them.
            foreach (COMInfo Item in COMList.Where(x => x.IsEnable && x.InterfaceID != 0xFFFF))
                iWSNDataCollector.iWSNDC_PhGetPerformance(Item.InterfaceID, out Item.MaxRunCycle, out Item.MinRunCycle, out Item.AvgRunCycle, out Item.RunCntInSec);
            foreach (EthernetAP Item in EAPList.Where(x => x.IsEnable && x.InterfaceID != 0xFFFF))
                iWSNDataCollector.iWSNDC_PhGetPerformance(Item.InterfaceID, out Item.MaxRunCycle, out Item.MinRunCycle, out Item.AvgRunCycle, out Item.RunCntInSec);
            foreach (MDCInfo Item in MDCList.Where(x => x.IsEnable && x.InterfaceID != 0xFFFF))
                iWSNDataCollector.iWSNDC_PhGetPerformance(Item.InterfaceID, out Item.MaxRunCycle, out Item.MinRunCycle, out Item.AvgRunCycle, out Item.RunCntInSec);
            ShowSelectedNode();
        }

        /// <summary>
        /// Shows the page of the selected tree node, with the parent names its depth gives.
        /// </summary>
        private void ShowSelectedNode()
        {
            TreeNode Node = DevTree.SelectedNode;
            // The page shown before the update is remembered to see whether UpdateTabControl
            // replaced it.
            TabPage ShownPage = DeviceContent.TabPages.Count > 0 ? DeviceContent.TabPages[0] : null;
            // Names are passed from the node upward, to a depth of three. For example, a sensor
            // under an AP under a COM port gives its own name, the AP's and the port's. A sensor
            // under an Ethernet concentrator gives its name, the concentrator's and "Computer".
            if (Node == null)
                UpdateTabControl("Computer", "NONE", "NONE");
            else if (Node.Parent == null)
                UpdateTabControl(Node.Name, "NONE", "NONE");
            else if (Node.Parent.Parent == null)
                UpdateTabControl(Node.Name, Node.Parent.Name, "NONE");
            else
                UpdateTabControl(Node.Name, Node.Parent.Name, Node.Parent.Parent.Name);
            // Mono's TabControl leaves a page hidden when it takes the place of the selected one;
            // selecting it again shows it, and the focus goes back to the tree as UpdateTabControl leaves it.
            if (DeviceContent.TabPages.Count > 0 && DeviceContent.TabPages[0] != ShownPage)
            {
                DeviceContent.SelectedIndex = -1;
                DeviceContent.SelectedIndex = 0;
                DevTree.Focus();
            }
        }

        private void DevTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node lists are updated in place by row while collecting, so rows of the
            // previous selection must not stay.
            iWSN200EInfolistView.Items.Clear();
            iWSN200UInfolistView.Items.Clear();
            iWSN200RInfolistView.Items.Clear();
            SlaveInfoShowlistView.Items.Clear();
            // FindDeviceObject's result is cast with as, so anything other than a sensor gives
            // null and is skipped.
            SlaveInfo Selected = FindDeviceObject(DevTree.SelectedNode) as SlaveInfo;
            if (Selected != null)
                Selected.ChangeInfoByDiffRFPackageFormat = true;
            ShowSelectedNode();
        }

        private void DevTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // Selecting the node first runs AfterSelect, so the menu's actions act on the clicked
            // node.
            DevTree.SelectedNode = e.Node;

            // The kind comes from depth and names. The root has no parent, and an interface's
            // parent is the root. An Ethernet concentrator is an interface named with "iWSN-200E".
            // A UART AP sits one level lower under a parent that is not a concentrator. For
            // example, a sensor under a concentrator is neither, so only Delete and Modify show.
            bool IsRoot = e.Node.Parent == null;
            bool IsInterface = !IsRoot && e.Node.Parent.Parent == null;
            bool IsEAP = IsInterface && e.Node.Name.Contains("iWSN-200E");
            bool IsUARTAP = !IsRoot && !IsInterface && e.Node.Parent.Parent.Parent == null && !e.Node.Parent.Name.Contains("iWSN-200E");

            AddCOMPortToolStripMenuItem.Visible = IsRoot;
            AddEthernetDataCollectorsToolStripMenuItem.Visible = IsRoot;
            AddMDC711DToolStripMenuItem.Visible = IsRoot;
            AddCOMDataCollectorsToolStripMenuItem.Visible = IsInterface && !IsEAP;
            AddSlavesToolStripMenuItem.Visible = IsEAP || IsUARTAP;
            DeleteMeToolStripMenuItem1.Visible = !IsRoot;
            modifyConfigurationToolStripMenuItem.Visible = !IsRoot;
            RightClickMenu.Show(DevTree, e.Location);
        }

        private void SystemlistView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Rows stand in COMList, EAPList, MDCList order.
            int Idx = e.Index;
            bool IsEnable;
            // Example: with two COM ports, one concentrator and three MDC-711D, row 3 fails the
            // first two tests (3 - 2 = 1 is not below 1) and maps to MDCList[0]. A row past all
            // three lists is ignored.
            if (Idx < COMList.Count)
                IsEnable = COMList[Idx].IsEnable;
            else if (Idx - COMList.Count < EAPList.Count)
                IsEnable = EAPList[Idx - COMList.Count].IsEnable;
            else if (Idx - COMList.Count - EAPList.Count < MDCList.Count)
                IsEnable = MDCList[Idx - COMList.Count - EAPList.Count].IsEnable;
            else
                return;

            // A running collection keeps the interfaces it started with.
            if (IsDataCollecting)
            {
                // Setting NewValue back to the current state cancels the user's check.
                e.NewValue = IsEnable ? CheckState.Checked : CheckState.Unchecked;
                return;
            }
            // ItemCheck fires before the box changes, so the object takes the new state as it is
            // drawn.
            IsEnable = e.NewValue == CheckState.Checked;
            if (Idx < COMList.Count)
                COMList[Idx].IsEnable = IsEnable;
            else if (Idx - COMList.Count < EAPList.Count)
                EAPList[Idx - COMList.Count].IsEnable = IsEnable;
            else
                MDCList[Idx - COMList.Count - EAPList.Count].IsEnable = IsEnable;
        }

        private void buttoniWSN200EClearCnt_Click(object sender, EventArgs e)
        {
            // The concentrator is matched by the selected node's Name; no match means nothing is
            // cleared.
            EthernetAP EAP = EAPList.Find(x => x.Name == DevTree.SelectedNode.Name);
            if (EAP != null)
                ClearCount(EAP.ChildNode);
        }

        private void buttoniWSN200UClearCnt_Click(object sender, EventArgs e)
        {
            ClearSelectedUARTAPCount();
        }

        private void buttoniWSN200RClearCnt_Click(object sender, EventArgs e)
        {
            ClearSelectedUARTAPCount();
        }

        private void ClearSelectedUARTAPCount()
        {
            // With no selection or the root selected, there is no AP to look up.
            if (DevTree.SelectedNode == null || DevTree.SelectedNode.Parent == null)
                return;
            UARTAP AP = FindDeviceObject(DevTree.SelectedNode) as UARTAP;
            if (AP != null)
                ClearCount(AP.ChildNode);
        }

        /// <summary>
        /// Zeroes the received and supplemented counts of the sensors, then shows the page again.
        /// </summary>
        private void ClearCount(List<SlaveInfo> Slaves)
        {
            foreach (SlaveInfo si in Slaves)
            {
                si.TotalGetRFData = 0;
                si.TotalSupData = 0;
            }
            // The page is redrawn at once rather than waiting for the next timer tick.
            ShowSelectedNode();
        }

        /// <summary>
        /// Marks or clears the alarm of a tree node. UI thread only.
        /// </summary>
        private void SetDevTreeAlarm(TreeNode TargetNode, bool IsAlarm)
        {
            // Color.Empty returns the node to the tree's own text colour.
            TargetNode.ForeColor = IsAlarm ? Color.Red : Color.Empty;
        }

        /// <summary>
        /// SetDevTreeAlarm from any thread. It does not wait for the UI thread, which may itself be
        /// waiting for the collector to stop.
        /// </summary>
        private void UpdateDevTreeAlarm(TreeNode TargetNode, bool IsAlarm)
        {
            try
            {
                // BeginInvoke queues the change and returns, which is what keeps a collector
                // thread from blocking on the UI thread.
                if (InvokeRequired)
                    BeginInvoke(new SetDevTreeAlarm_dl(SetDevTreeAlarm), new object[] { TargetNode, IsAlarm });
                else
                    SetDevTreeAlarm(TargetNode, IsAlarm);
            }
            catch (InvalidOperationException)
            {
                // The window is gone; there is no tree left to mark.
            }
        }

        /// <summary>
        /// The bytes as the unmanaged image of T. Shorter input leaves the remaining fields zero and
        /// longer input is cut to the size of T.
        /// </summary>
        private T ByteArrayToStructure<T>(byte[] bytes) where T : struct
        {
            // A new array starts zeroed and has exactly T's unmanaged size. For example, with an
            // 8-byte T, 5 input bytes leave the last 3 zero and 12 input bytes are cut to the
            // first 8.
            byte[] Buffer = new byte[Marshal.SizeOf(typeof(T))];
            Array.Copy(bytes, Buffer, Math.Min(bytes.Length, Buffer.Length));
            // The buffer is pinned so its address stays fixed while PtrToStructure reads it;
            // finally frees the handle even if the read throws.
            GCHandle Handle = GCHandle.Alloc(Buffer, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(Handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                Handle.Free();
            }
        }

        private void buttonDBConnectTest_Click(object sender, EventArgs e)
        {
            System.Net.IPAddress ip;
            uint port;
            // Spaces are removed before parsing, so "127. 0.0.1" is accepted.
            if (!System.Net.IPAddress.TryParse(textBoxDBIP.Text.Replace(" ", ""), out ip))
            {
                MessageBox.Show("Database IP is illegal", "Error");
                return;
            }
            // Parsing as uint already rejects negative numbers, so only the upper bound of 65535
            // needs a check.
            if (!uint.TryParse(textBoxDBPort.Text.Replace(" ", ""), out port) || port > 65535)
            {
                MessageBox.Show("Database Port is illegal", "Error");
                return;
            }

            // Open blocks the UI thread until it connects or fails, so the wait cursor shows the
            // window is busy.
            this.Cursor = Cursors.WaitCursor;
            string Result = "Connect to database successfully";
            if (comboBoxDBType.SelectedIndex == SQLType.MySQL)
            {
                // No database is named; the test only checks that the server accepts the login.
                using (MySqlConnection myCon = new MySqlConnection("server=" + ip.ToString() + ";port=" + port.ToString() + ";user id =" + textBoxDBUserName.Text + ";password=" + textBoxDBPassword.Text))
                {
                    try
                    {
                        myCon.Open();
                    }
                    catch (MySqlException error)
                    {
                        // The numbers go in as the codes for no server and for a wrong login.
                        Result = DBConnectErrorText(MySqlErrorNumber(error), 1042, 1045);
                    }
                }
            }
            else
            {
                // The tcp: prefix with "ip,port" makes the client connect over TCP to that exact
                // port.
                using (SqlConnection myCon = new SqlConnection("Data Source=tcp:" + ip.ToString() + "," + port.ToString() + ";User ID=" + textBoxDBUserName.Text + "; Password=" + textBoxDBPassword.Text))
                {
                    try
                    {
                        myCon.Open();
                    }
                    catch (SqlException error)
                    {
                        Result = DBConnectErrorText(error.Number, 10061, 18456);
                    }
                }
            }
            // The cursor is restored before the result is shown, on both success and the caught
            // failures.
            this.Cursor = Cursors.Default;
            MessageBox.Show(Result, "Try to connect");
        }

        /// <summary>
        /// The server's error number; the client wraps some, such as a refused login, in an
        /// exception of its own.
        /// </summary>
        private static int MySqlErrorNumber(MySqlException error)
        {
            MySqlException Inner = error.InnerException as MySqlException;
            return Inner != null ? Inner.Number : error.Number;
        }

        /// <summary>
        /// The start's messages for a failed database connection.
        /// </summary>
        private static string DBConnectErrorText(int Number, int NoServerNumber, int WrongLoginNumber)
        {
            // Example: with the MySQL codes, 1045 gives the wrong-login text, and a code that
            // matches neither, such as 2003, gives "Connect to database fail, error code 2003".
            if (Number == NoServerNumber)
                return "Can't connect to database";
            if (Number == WrongLoginNumber)
                return "Wrong user name or password, please try again";
            return "Connect to database fail, error code " + Number.ToString();
        }

        /// <summary>
        /// The processor ID, the key material of the stored database credentials. Where WMI cannot
        /// tell it (Mono), the machine name stands for it.
        /// </summary>
        private static string GetCPUID()
        {
            try
            {
                using (ManagementClass Processor = new ManagementClass("Win32_Processor"))
                {
                    // Only the first processor is read. With no instance, the loop falls through
                    // to the machine name, and so does a null ProcessorId, whose ToString throws
                    // into the empty catch. Credentials stored with this key decrypt only where
                    // the same text comes back.
                    foreach (ManagementObject Item in Processor.GetInstances())
                        return Item.Properties["ProcessorId"].Value.ToString();
                }
            }
            catch (Exception)
            {
            }
            return Environment.MachineName;
        }

        /// <summary>
        /// AES-256 with a key derived from Key; the random IV stands before the cipher text, and
        /// the whole is Base64 text.
        /// </summary>
        private static string aesEncryptBase64(string SourceStr, string Key)
        {
            using (Aes AesAlg = Aes.Create())
            using (SHA256 Hash = SHA256.Create())
            {
                // SHA-256 turns any key text into 32 bytes, the key size of AES-256.
                AesAlg.Key = Hash.ComputeHash(Encoding.UTF8.GetBytes(Key));
                // A fresh IV each call means the same text encrypts differently every time.
                AesAlg.GenerateIV();
                byte[] Plain = Encoding.UTF8.GetBytes(SourceStr);
                byte[] Cipher = AesAlg.CreateEncryptor().TransformFinalBlock(Plain, 0, Plain.Length);
                // Example: 5 plain bytes pad to one 16-byte block under Aes's default CBC with
                // PKCS7 padding; with the 16-byte IV that makes 32 bytes, which become 44 Base64
                // characters.
                return Convert.ToBase64String(AesAlg.IV.Concat(Cipher).ToArray());
            }
        }

        /// <summary>
        /// The reverse of aesEncryptBase64; text that does not decrypt with this key gives "".
        /// </summary>
        private static string aesDecryptBase64(string SourceStr, string Key)
        {
            try
            {
                byte[] Data = Convert.FromBase64String(SourceStr);
                using (Aes AesAlg = Aes.Create())
                using (SHA256 Hash = SHA256.Create())
                {
                    AesAlg.Key = Hash.ComputeHash(Encoding.UTF8.GetBytes(Key));
                    // The first 16 bytes are the IV that aesEncryptBase64 put in front.
                    AesAlg.IV = Data.Take(16).ToArray();
                    // A wrong key nearly always fails the padding check and throws. Input that is
                    // not Base64 or is shorter than 16 bytes also throws, and every such case
                    // returns "".
                    byte[] Plain = AesAlg.CreateDecryptor().TransformFinalBlock(Data, 16, Data.Length - 16);
                    return Encoding.UTF8.GetString(Plain);
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The database part of a start, run by MainProgressDialog: one table for each sensor of an
        /// enabled interface, its columns COMMON_DB_FIELD_NAME and the model's DB field names, and
        /// the sensor's DBTableIdx. Returns "" or the reason of the failure.
        /// </summary>
        public string CreateDataTables()
        {
            // The order is COM ports, then concentrators, then MDC-711D, and the first failure
            // stops the run with its message; tables made before it stay. For example, AP 5 on
            // COM3 gives the place "COM3_AP05".
            foreach (COMInfo COM in COMList.Where(x => x.IsEnable))
                foreach (UARTAP AP in COM.ChildNode)
                    foreach (SlaveInfo si in AP.ChildNode)
                    {
                        string ErrMsg = CreateDataTable(si, "COM" + COM.PortNo.ToString() + "_AP" + AP.ModbusID.ToString("D2"));
                        if (!ErrMsg.Equals(string.Empty))
                            return ErrMsg;
                    }
            foreach (EthernetAP EAP in EAPList.Where(x => x.IsEnable))
                foreach (SlaveInfo si in EAP.ChildNode)
                {
                    // The address and port become part of the name, for example
                    // "EAP192_168_1_100_502".
                    string ErrMsg = CreateDataTable(si, "EAP" + IPPortText(EAP.IP_Port).Replace(",", "_"));
                    if (!ErrMsg.Equals(string.Empty))
                        return ErrMsg;
                }
            foreach (MDCInfo MDC in MDCList.Where(x => x.IsEnable))
                foreach (UARTAP AP in MDC.ChildNode)
                    foreach (SlaveInfo si in AP.ChildNode)
                    {
                        string ErrMsg = CreateDataTable(si, "MDC" + IPPortText(MDC.IP_Port).Replace(",", "_") + "_AP" + AP.ModbusID.ToString("D2"));
                        if (!ErrMsg.Equals(string.Empty))
                            return ErrMsg;
                    }
            return string.Empty;
        }

        /// <summary>
        /// The table of one sensor, named by its interface, AP, node ID and model.
        /// </summary>
        private string CreateDataTable(SlaveInfo si, string Place)
        {
            // Example: place COM3_AP05 and node 7 give "COM3_AP05_ID07_" followed by the model's
            // name. An ExtTypeIdx of 0xFF adds no extension part.
            string TableName = Place + "_ID" + si.NodeID.ToString("D2") + "_" + SlaveConfig.SlaveMainType.DBTableMainName[si.ModelTypeIdx];
            if (si.ExtTypeIdx != 0xFF)
                TableName += "_" + SlaveConfig.SlaveExtType.DBTableExtName[si.ExtTypeIdx];

            // AddDBTableName returns the table's index; 255 means no index was given, and the
            // sensor keeps 255.
            si.DBTableIdx = SqlDataSaver.AddDBTableName(TableName);
            if (si.DBTableIdx == 255)
                return "Too many database tables, " + TableName + " is not created";
            // Every column, common and model-specific alike, is VARCHAR(32), with the common ones
            // first.
            IEnumerable<string> Columns = SlaveDataStruct.COMMON_DB_FIELD_NAME.Concat(DBFieldNames(si)).Select(x => x + " VARCHAR(32)");
            string ErrMsg = SqlDataSaver.CreateDataTable(TableName + " (" + string.Join(",", Columns) + ")");
            if (!ErrMsg.Equals(string.Empty))
                return "Create database table " + TableName + " fail, " + ErrMsg;
            return string.Empty;
        }

        /// <summary>
        /// The model's DB field names for the configured extension and working mode, the ones
        /// MyCallback fills a row of that sensor with.
        /// </summary>
        private static string[] DBFieldNames(SlaveInfo si)
        {
            // An index outside the extension table, 0xFF included, becomes ExtID 0xFF, which
            // matches none of the extension tests below.
            byte ExtID = si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length ? SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] : (byte)0xFF;
            byte ModelID = SlaveConfig.SlaveMainType.ID[si.ModelTypeIdx];
            // The C mode is checked against the whole working mode, not only its low byte.
            bool IsCMode = si.ConfiguredWorkingMode == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C;
            switch (ModelID)
            {
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_930R_LK:
                    return SlaveDataStruct.IWSN_930R_LK_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TC_V30:
                    return SlaveDataStruct.IWSN_3020_TC_V30_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TCF:
                    return SlaveDataStruct.IWSN_3020_TCF_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_AC:
                    return SlaveDataStruct.IWSN_1310_AC_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_MA:
                    return SlaveDataStruct.IWSN_1310_MA_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_121X_1CT3:
                    return SlaveDataStruct.IWSN_121A_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_143X_SOS:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_144X_SOS:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_145X_SOS:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_146X_SOS:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_147X_SOS:
                    return SlaveDataStruct.ISOS_100_109_300_309_800_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV:
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH) return SlaveDataStruct.IWSN_100X_0TH_DB_FIELD_NAME;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC) return SlaveDataStruct.IWSN_100X_0VC_DB_FIELD_NAME;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO) return SlaveDataStruct.IWSN_100X_1CX_DB_FIELD_NAME;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB) return SlaveDataStruct.IWSN_100X_2VB3_DB_FIELD_NAME;
                    // An IWSN_100X_ENV without a known extension gets no model fields, only the
                    // common columns, while IWSN_101X_ENV falls back to its own list.
                    return new string[0];
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_101X_ENV:
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH) return SlaveDataStruct.IWSN_101X_0TH_DB_FIELD_NAME;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC) return SlaveDataStruct.IWSN_101X_0VC_DB_FIELD_NAME;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO) return SlaveDataStruct.IWSN_101X_1CX_DB_FIELD_NAME;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB) return SlaveDataStruct.IWSN_101X_2VB3_DB_FIELD_NAME;
                    return SlaveDataStruct.IWSN_101X_ONLY_DB_FIELD_NAME;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_111X_LT1:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_112X_LT2:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_120X_FD1:
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                        return IsCMode ? SlaveDataStruct.IWSN_110X_7CT5_DB_FIELD_NAME_V21_C_MODE : SlaveDataStruct.IWSN_110X_7CT5_DB_FIELD_NAME_V21_KW_MODE;
                    if (ExtID == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                        return IsCMode ? SlaveDataStruct.IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_C_MODE : SlaveDataStruct.IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_KW_MODE;
                    return IsCMode ? SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_C_MODE : SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_KW_MODE;
                default:
                    // The power meters: M1 to M3 share their fields, and M0 depends on the model
                    // and on the 1P2W wiring (high byte 2). M4 to M6 are not logged.
                    switch (si.ConfiguredWorkingMode & 0xFF)
                    {
                        case (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1:
                            return SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DB_FIELD_NAME;
                        case (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2:
                            return SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DB_FIELD_NAME;
                        case (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3:
                            return SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DB_FIELD_NAME;
                    }
                    // Models with an ID at or above IWSN_14X, and any model with the 1P2W wiring
                    // in the high byte, use the 1P2W M0 fields.
                    if (ModelID >= (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X || (si.ConfiguredWorkingMode >> 8) == (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        return SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DB_FIELD_NAME;
                    if (ModelID == (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1 || ModelID == (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601)
                        return SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DB_FIELD_NAME;
                    return SlaveDataStruct.IWSN_9603_EXT_NONE_M0_DB_FIELD_NAME;
            }
        }

        // The commands that take a value, with the largest value each takes.
        private static readonly Dictionary<string, uint> SlaveCmdValueMax = new Dictionary<string, uint>
        {
            { SlaveDataStruct.IWSN_110X_V21_CMD_TYPE[2], 65535 },
            { SlaveDataStruct.IWSN_110X_V21_CMD_TYPE[3], 100 },
            { SlaveDataStruct.IWSN_930R_LK_CMD_TYPE[14], 99 },
            { SlaveDataStruct.IWSN_930R_LK_CMD_TYPE[15], 99 },
            { SlaveDataStruct.IWSN_930R_LK_CMD_TYPE[16], 99 }
        };

        private void comboBox_SlaveCmdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value box shows only for the listed commands; with no selection it stays hidden.
            bool IsValueCmd = comboBox_SlaveCmdType.SelectedItem != null && SlaveCmdValueMax.ContainsKey(comboBox_SlaveCmdType.SelectedItem.ToString());
            label_SlaveCmdParaTitle.Text = "Set value to (Dec)";
            label_SlaveCmdParaTitle.Visible = IsValueCmd;
            SlaveCmdParaTextBox.Visible = IsValueCmd;
        }

        /// <summary>
        /// Sends the chosen command to the selected sensor: its node ID, the command's position in
        /// the model's list and a 16-bit value (0 for a command without one). The sensor accepts
        /// it by replying with the same bytes.
        /// </summary>
        private void button_TxSlaveCmd_Click(object sender, EventArgs e)
        {
            SlaveInfo si = FindDeviceObject(DevTree.SelectedNode) as SlaveInfo;
            if (si == null || comboBox_SlaveCmdType.SelectedItem == null)
                return;
            // The interface, and the AP ID the start gave the sensor (1 under an Ethernet
            // concentrator).
            object Owner = FindDeviceObject(DevTree.SelectedNode.Parent);
            // Under a UART AP the interface is the grandparent; otherwise the parent is taken to
            // be the Ethernet concentrator itself.
            object Interface = Owner is UARTAP ? FindDeviceObject(DevTree.SelectedNode.Parent.Parent) : Owner;
            byte APID = Owner is UARTAP ? ((UARTAP)Owner).ModbusID : (byte)1;
            ushort IfID = Interface is COMInfo ? ((COMInfo)Interface).InterfaceID
                : Interface is MDCInfo ? ((MDCInfo)Interface).InterfaceID : ((EthernetAP)Interface).InterfaceID;

            uint Value = 0, ValueMax;
            // A value is parsed only for a listed command; for the others Value stays 0. Text that
            // does not parse, or that is above the limit, stops the send.
            if (SlaveCmdValueMax.TryGetValue(comboBox_SlaveCmdType.SelectedItem.ToString(), out ValueMax)
                && (!uint.TryParse(SlaveCmdParaTextBox.Text.Trim(), out Value) || Value > ValueMax))
            {
                MessageBox.Show("The value must be 0 ~ " + ValueMax.ToString() + ".", "Error");
                return;
            }
            // The combo index is the command code, so the list's order must match the model's
            // command numbering. Example: value 1000 is sent as the bytes 0x03 and 0xE8.
            byte[] CmdData = { si.NodeID, (byte)comboBox_SlaveCmdType.SelectedIndex, (byte)(Value >> 8), (byte)Value };

            // The button is disabled because Application.DoEvents in the loop below would
            // otherwise let a second click start another send.
            button_TxSlaveCmd.Enabled = false;
            short nErr = iWSNDataCollector.iWSNDC_SendCmdToNode(IfID, APID, CmdData, (byte)CmdData.Length, false, true);
            byte ReplyLen = 0;
            DateTime Until = DateTime.Now.AddSeconds(5);
            // Polling goes on only while the collector answers iWSNDC_TXRX_REPLY_NOT_RESPONSE_YET
            // and the 5 seconds have not passed. At 50 ms per pass that is about 100 polls. On a
            // timeout that code stays in nErr and is reported.
            while (nErr == 0)
            {
                si.CmdReplyBuf[0] = si.NodeID;
                nErr = iWSNDataCollector.iWSNDC_GetCmdReply(IfID, APID, si.CmdReplyBuf, out ReplyLen);
                if (nErr != iWSNDataCollector.TxRxErrorCode.iWSNDC_TXRX_REPLY_NOT_RESPONSE_YET || DateTime.Now > Until)
                    break;
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            button_TxSlaveCmd.Enabled = true;

            // Acceptance needs a reply of exactly the four bytes sent; a shorter or different
            // reply counts as refused.
            if (nErr == 0 && si.CmdReplyBuf.Take(ReplyLen).SequenceEqual(CmdData))
                MessageBox.Show(si.Name + " accepted the command.", "Command to Slave");
            else
                MessageBox.Show(si.Name + " did not accept the command, error code " + nErr.ToString(), "Error");
        }

        private void iWSNUtilitynotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            ShowWindow();
        }

        private void iWSNUtilitynotifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            ShowWindow();
        }

        private void ShowWindow()
        {
            // Show brings the form back from the tray, Normal undoes a minimize, and Activate
            // brings it to the front.
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running collection is stopped before the window goes away.
            if (IsDataCollecting)
                BeginOrStopDataCollection();
            ShowInfoTimer.Enabled = false;
            // Hiding the notify icon keeps it from staying in the tray after the program ends.
            iWSNUtilitynotifyIcon.Visible = false;
        }
    }
}
