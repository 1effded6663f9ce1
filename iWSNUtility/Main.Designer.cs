namespace iWSN_Utility
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MainConfigMenuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EventLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NTPDebugLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phDebugLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txRxDebugLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainstatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DevTree = new System.Windows.Forms.TreeView();
            this.ImgDev = new System.Windows.Forms.ImageList(this.components);
            this.DeviceContent = new System.Windows.Forms.TabControl();
            this.ComputerPage = new System.Windows.Forms.TabPage();
            this.SystemIfListGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemlistView = new System.Windows.Forms.ListView();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBoxSystemSetting = new System.Windows.Forms.GroupBox();
            this.EnableAutoDataCollection = new System.Windows.Forms.CheckBox();
            this.groupBoxDataLoggingSetting = new System.Windows.Forms.GroupBox();
            this.textBoxDBIP = new System.Windows.Forms.TextBox();
            this.DataLogType2 = new System.Windows.Forms.RadioButton();
            this.buttonDBConnectTest = new System.Windows.Forms.Button();
            this.textBoxDBPort = new System.Windows.Forms.TextBox();
            this.textBoxDBPassword = new System.Windows.Forms.TextBox();
            this.textBoxDBUserName = new System.Windows.Forms.TextBox();
            this.labelDBPort = new System.Windows.Forms.Label();
            this.labelDBIP = new System.Windows.Forms.Label();
            this.labelDBPassword = new System.Windows.Forms.Label();
            this.labelDBUserName = new System.Windows.Forms.Label();
            this.ButtonChangePath = new System.Windows.Forms.Button();
            this.textBoxLogFilePath = new System.Windows.Forms.TextBox();
            this.labelToThePath = new System.Windows.Forms.Label();
            this.comboBoxLogFileTimeSector = new System.Windows.Forms.ComboBox();
            this.comboBoxDBType = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.labelSaveToFile = new System.Windows.Forms.Label();
            this.DataLogType1 = new System.Windows.Forms.RadioButton();
            this.DataLogType0 = new System.Windows.Forms.RadioButton();
            this.groupBoxNTPClientSetting = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.TimeCaliDuty = new System.Windows.Forms.ComboBox();
            this.Server1IP = new System.Windows.Forms.TextBox();
            this.EnableSever3checkBox = new System.Windows.Forms.CheckBox();
            this.EnableSever2checkBox = new System.Windows.Forms.CheckBox();
            this.Server2IP = new System.Windows.Forms.TextBox();
            this.EnableSever1checkBox = new System.Windows.Forms.CheckBox();
            this.Server3IP = new System.Windows.Forms.TextBox();
            this.StartBtn = new System.Windows.Forms.Button();
            this.COMPage = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.COMAvgCycleTime = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.COMMinCycleTime = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.COMMaxCycleTime = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.COMAPTimeSyncDuty = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.COMModbusTimeout = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.COMAlias = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.COMBaud = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.COMPollingDuty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.COMPortNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MDC711DPage = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.MDCAvgCycleTime = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.MDCMinCycleTime = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.MDCMaxCycleTime = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.MDCPort = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.MDCAPTimeSyncDuty = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.MDCAlias = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.MDCIPAddress = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.MDCModbusTimeout = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.MDCStatus = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.MDCPollingDuty = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.iWSN200EPage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.iWSN200EInfolistView = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttoniWSN200EClearCnt = new System.Windows.Forms.Button();
            this.iWSN200EAvgCycleTime = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.iWSN200EMinCycleTime = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.iWSN200EMaxCycleTime = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.iWSN200EStatus = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.iWSN200EAPTimeSyncDuty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.iWSN200EPort = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.iWSN200ETimeSyncMode = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.iWSN200ESlaveTimeSyncDuty = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.iWSN200EGID = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.iWSN200ERFCh = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.iWSN200EModbusTimeout = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.iWSN200EAlias = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.iWSN200EIPAddress = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.iWSN200EPollingDuty = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.iWSN200UPage = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.iWSN200UInfolistView = new System.Windows.Forms.ListView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttoniWSN200UClearCnt = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.iWSN200UStatus = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.iWSN200UTimeSyncMode = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.iWSN200USlaveTimeSyncDuty = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.iWSN200UAlias = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.iWSN200UModbusID = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.iWSN200UGID = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.iWSN200URFCh = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.iWSN200RPage = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.iWSN200RInfolistView = new System.Windows.Forms.ListView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttoniWSN200RClearCnt = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.iWSN200RStatus = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.iWSN200RTimeSyncMode = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.iWSN200RTimeSyncDuty = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.iWSN200RAlias = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.iWSN200RModbusID = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.iWSN200RGID = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.iWSN200RRFCh = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.SlavePage = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.SlaveDataInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.DataValuesGroupBox = new System.Windows.Forms.GroupBox();
            this.SlaveInfoShowlistView = new System.Windows.Forms.ListView();
            this.ComQualitygroupBox = new System.Windows.Forms.GroupBox();
            this.CommQualityPic = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.RSSIdBmValue = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.CmdToSlaveGroupBox = new System.Windows.Forms.GroupBox();
            this.SlaveCmdParaTextBox = new System.Windows.Forms.TextBox();
            this.label_SlaveCmdParaTitle = new System.Windows.Forms.Label();
            this.label_SlaveCmdType = new System.Windows.Forms.Label();
            this.button_TxSlaveCmd = new System.Windows.Forms.Button();
            this.comboBox_SlaveCmdType = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.SlaveStatus = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.AutoPackageRecovery = new System.Windows.Forms.CheckBox();
            this.SlaveWorkingMode = new System.Windows.Forms.TextBox();
            this.SlaveAlias = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.SlaveExtensionType = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.SlaveNodeID = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.SlaveDeviceType = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddCOMPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddEthernetDataCollectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMDC711DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddCOMDataCollectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddSlavesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iWSNUtilitybackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.iWSNUtilitynotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.NotifycontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowInfoTimer = new System.Windows.Forms.Timer(this.components);
            this.SqlSaveTimer = new System.Windows.Forms.Timer(this.components);
            this.label25 = new System.Windows.Forms.Label();
            this.SlaveLifeTimeout = new System.Windows.Forms.TextBox();
            this.MainConfigMenuStrip.SuspendLayout();
            this.MainstatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.DeviceContent.SuspendLayout();
            this.ComputerPage.SuspendLayout();
            this.SystemIfListGroupBox.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBoxSystemSetting.SuspendLayout();
            this.groupBoxDataLoggingSetting.SuspendLayout();
            this.groupBoxNTPClientSetting.SuspendLayout();
            this.COMPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MDC711DPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.iWSN200EPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.iWSN200UPage.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.iWSN200RPage.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SlavePage.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.SlaveDataInfoGroupBox.SuspendLayout();
            this.DataValuesGroupBox.SuspendLayout();
            this.ComQualitygroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommQualityPic)).BeginInit();
            this.CmdToSlaveGroupBox.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.RightClickMenu.SuspendLayout();
            this.NotifycontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainConfigMenuStrip
            // 
            this.MainConfigMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainConfigMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.DebugToolStripMenuItem,
            this.startToolStripMenuItem});
            this.MainConfigMenuStrip.Location = new System.Drawing.Point(10, 10);
            this.MainConfigMenuStrip.Name = "MainConfigMenuStrip";
            this.MainConfigMenuStrip.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.MainConfigMenuStrip.Size = new System.Drawing.Size(1459, 27);
            this.MainConfigMenuStrip.TabIndex = 0;
            this.MainConfigMenuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem,
            this.saveConfigToolStripMenuItem,
            this.loadConfigToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(47, 23);
            this.toolStripMenuItem1.Text = "File";
            // 
            // NewToolStripMenuItem
            // 
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.NewToolStripMenuItem.Text = "New";
            this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // saveConfigToolStripMenuItem
            // 
            this.saveConfigToolStripMenuItem.Name = "saveConfigToolStripMenuItem";
            this.saveConfigToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.saveConfigToolStripMenuItem.Text = "Save Config";
            this.saveConfigToolStripMenuItem.Click += new System.EventHandler(this.saveConfigToolStripMenuItem_Click);
            // 
            // loadConfigToolStripMenuItem
            // 
            this.loadConfigToolStripMenuItem.Name = "loadConfigToolStripMenuItem";
            this.loadConfigToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.loadConfigToolStripMenuItem.Text = "Load Config";
            this.loadConfigToolStripMenuItem.Click += new System.EventHandler(this.loadConfigToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // DebugToolStripMenuItem
            // 
            this.DebugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EventLogToolStripMenuItem,
            this.NTPDebugLogToolStripMenuItem,
            this.phDebugLogToolStripMenuItem,
            this.txRxDebugLogToolStripMenuItem});
            this.DebugToolStripMenuItem.Name = "DebugToolStripMenuItem";
            this.DebugToolStripMenuItem.Size = new System.Drawing.Size(70, 23);
            this.DebugToolStripMenuItem.Text = "Debug";
            // 
            // EventLogToolStripMenuItem
            // 
            this.EventLogToolStripMenuItem.Checked = true;
            this.EventLogToolStripMenuItem.CheckOnClick = true;
            this.EventLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EventLogToolStripMenuItem.Name = "EventLogToolStripMenuItem";
            this.EventLogToolStripMenuItem.Size = new System.Drawing.Size(206, 26);
            this.EventLogToolStripMenuItem.Text = "Event Log";
            this.EventLogToolStripMenuItem.Click += new System.EventHandler(this.EventLogToolStripMenuItem_Click);
            // 
            // NTPDebugLogToolStripMenuItem
            // 
            this.NTPDebugLogToolStripMenuItem.Checked = true;
            this.NTPDebugLogToolStripMenuItem.CheckOnClick = true;
            this.NTPDebugLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NTPDebugLogToolStripMenuItem.Name = "NTPDebugLogToolStripMenuItem";
            this.NTPDebugLogToolStripMenuItem.Size = new System.Drawing.Size(206, 26);
            this.NTPDebugLogToolStripMenuItem.Text = "NTP Debug Log";
            this.NTPDebugLogToolStripMenuItem.Click += new System.EventHandler(this.NTPDebugLogToolStripMenuItem_Click);
            // 
            // phDebugLogToolStripMenuItem
            // 
            this.phDebugLogToolStripMenuItem.Checked = true;
            this.phDebugLogToolStripMenuItem.CheckOnClick = true;
            this.phDebugLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.phDebugLogToolStripMenuItem.Name = "phDebugLogToolStripMenuItem";
            this.phDebugLogToolStripMenuItem.Size = new System.Drawing.Size(206, 26);
            this.phDebugLogToolStripMenuItem.Text = "Ph Debug Log";
            this.phDebugLogToolStripMenuItem.Click += new System.EventHandler(this.phDebugLogToolStripMenuItem_Click);
            // 
            // txRxDebugLogToolStripMenuItem
            // 
            this.txRxDebugLogToolStripMenuItem.Checked = true;
            this.txRxDebugLogToolStripMenuItem.CheckOnClick = true;
            this.txRxDebugLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.txRxDebugLogToolStripMenuItem.Name = "txRxDebugLogToolStripMenuItem";
            this.txRxDebugLogToolStripMenuItem.Size = new System.Drawing.Size(206, 26);
            this.txRxDebugLogToolStripMenuItem.Text = "TxRx Debug Log";
            this.txRxDebugLogToolStripMenuItem.Click += new System.EventHandler(this.txRxDebugLogToolStripMenuItem_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(56, 23);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // MainstatusStrip
            // 
            this.MainstatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainstatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMsg,
            this.toolStripStatusLabelDate});
            this.MainstatusStrip.Location = new System.Drawing.Point(10, 664);
            this.MainstatusStrip.Name = "MainstatusStrip";
            this.MainstatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 18, 0);
            this.MainstatusStrip.Size = new System.Drawing.Size(1459, 29);
            this.MainstatusStrip.TabIndex = 1;
            this.MainstatusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMsg
            // 
            this.toolStripStatusLabelMsg.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelMsg.Name = "toolStripStatusLabelMsg";
            this.toolStripStatusLabelMsg.Size = new System.Drawing.Size(1282, 23);
            this.toolStripStatusLabelMsg.Spring = true;
            this.toolStripStatusLabelMsg.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelDate
            // 
            this.toolStripStatusLabelDate.Name = "toolStripStatusLabelDate";
            this.toolStripStatusLabelDate.Size = new System.Drawing.Size(158, 23);
            this.toolStripStatusLabelDate.Text = "toolStripStatusLabel1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(10, 37);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DevTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DeviceContent);
            this.splitContainer1.Size = new System.Drawing.Size(1459, 627);
            this.splitContainer1.SplitterDistance = 590;
            this.splitContainer1.TabIndex = 2;
            // 
            // DevTree
            // 
            this.DevTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.DevTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DevTree.ImageIndex = 0;
            this.DevTree.ImageList = this.ImgDev;
            this.DevTree.Location = new System.Drawing.Point(0, 0);
            this.DevTree.Margin = new System.Windows.Forms.Padding(4);
            this.DevTree.Name = "DevTree";
            this.DevTree.SelectedImageIndex = 0;
            this.DevTree.Size = new System.Drawing.Size(590, 627);
            this.DevTree.TabIndex = 0;
            this.DevTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DevTree_AfterSelect);
            this.DevTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DevTree_NodeMouseClick);
            this.DevTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DevTree_KeyUp);
            // 
            // ImgDev
            // 
            this.ImgDev.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImgDev.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgDev.ImageStream")));
            this.ImgDev.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgDev.Images.SetKeyName(0, "電腦02.png");
            this.ImgDev.Images.SetKeyName(1, "iWSN-2200_la03.png");
            this.ImgDev.Images.SetKeyName(2, "iWSN-2200-E_la03_temp.png");
            this.ImgDev.Images.SetKeyName(3, "MDC-711_la03_temp.png");
            this.ImgDev.Images.SetKeyName(4, "iWSN-1110X-160_la01.png");
            this.ImgDev.Images.SetKeyName(5, "iWSN-1121-DI-160_la01.png");
            this.ImgDev.Images.SetKeyName(6, "iWSN-6060-PV-T_la01.png");
            this.ImgDev.Images.SetKeyName(7, "iWSN-1902-TC-IP65_la05.png");
            this.ImgDev.Images.SetKeyName(8, "iWSN-SOS-PB-IP65.png");
            this.ImgDev.Images.SetKeyName(9, "MBRTU.ico");
            this.ImgDev.Images.SetKeyName(10, "iWSN-2200_R1_la03.png");
            this.ImgDev.Images.SetKeyName(11, "iSOS-100_la01.png");
            this.ImgDev.Images.SetKeyName(12, "iSOS-109_S2_la01.png");
            this.ImgDev.Images.SetKeyName(13, "iSOS-800-PT_la01.png");
            this.ImgDev.Images.SetKeyName(14, "iSOS-309-IP65_S2_la01.png");
            // 
            // DeviceContent
            // 
            this.DeviceContent.Controls.Add(this.ComputerPage);
            this.DeviceContent.Controls.Add(this.COMPage);
            this.DeviceContent.Controls.Add(this.MDC711DPage);
            this.DeviceContent.Controls.Add(this.iWSN200EPage);
            this.DeviceContent.Controls.Add(this.iWSN200UPage);
            this.DeviceContent.Controls.Add(this.iWSN200RPage);
            this.DeviceContent.Controls.Add(this.SlavePage);
            this.DeviceContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.DeviceContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceContent.Location = new System.Drawing.Point(0, 0);
            this.DeviceContent.Margin = new System.Windows.Forms.Padding(4);
            this.DeviceContent.Name = "DeviceContent";
            this.DeviceContent.SelectedIndex = 0;
            this.DeviceContent.Size = new System.Drawing.Size(865, 627);
            this.DeviceContent.TabIndex = 7;
            // 
            // ComputerPage
            // 
            this.ComputerPage.Controls.Add(this.SystemIfListGroupBox);
            this.ComputerPage.Controls.Add(this.groupBox13);
            this.ComputerPage.Location = new System.Drawing.Point(4, 28);
            this.ComputerPage.Margin = new System.Windows.Forms.Padding(4);
            this.ComputerPage.Name = "ComputerPage";
            this.ComputerPage.Padding = new System.Windows.Forms.Padding(4);
            this.ComputerPage.Size = new System.Drawing.Size(857, 595);
            this.ComputerPage.TabIndex = 0;
            this.ComputerPage.Text = "System Info";
            this.ComputerPage.UseVisualStyleBackColor = true;
            // 
            // SystemIfListGroupBox
            // 
            this.SystemIfListGroupBox.Controls.Add(this.SystemlistView);
            this.SystemIfListGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemIfListGroupBox.Location = new System.Drawing.Point(4, 4);
            this.SystemIfListGroupBox.Name = "SystemIfListGroupBox";
            this.SystemIfListGroupBox.Size = new System.Drawing.Size(849, 219);
            this.SystemIfListGroupBox.TabIndex = 5;
            this.SystemIfListGroupBox.TabStop = false;
            this.SystemIfListGroupBox.Text = "Interface List";
            // 
            // SystemlistView
            // 
            this.SystemlistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SystemlistView.HideSelection = false;
            this.SystemlistView.Location = new System.Drawing.Point(3, 23);
            this.SystemlistView.Margin = new System.Windows.Forms.Padding(4);
            this.SystemlistView.Name = "SystemlistView";
            this.SystemlistView.Size = new System.Drawing.Size(843, 193);
            this.SystemlistView.TabIndex = 8;
            this.SystemlistView.UseCompatibleStateImageBehavior = false;
            this.SystemlistView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.SystemlistView_ItemCheck);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBoxSystemSetting);
            this.groupBox13.Controls.Add(this.groupBoxDataLoggingSetting);
            this.groupBox13.Controls.Add(this.groupBoxNTPClientSetting);
            this.groupBox13.Controls.Add(this.StartBtn);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox13.Location = new System.Drawing.Point(4, 223);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox13.Size = new System.Drawing.Size(849, 368);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Running Configuration";
            // 
            // groupBoxSystemSetting
            // 
            this.groupBoxSystemSetting.Controls.Add(this.EnableAutoDataCollection);
            this.groupBoxSystemSetting.Location = new System.Drawing.Point(528, 197);
            this.groupBoxSystemSetting.Name = "groupBoxSystemSetting";
            this.groupBoxSystemSetting.Size = new System.Drawing.Size(314, 84);
            this.groupBoxSystemSetting.TabIndex = 22;
            this.groupBoxSystemSetting.TabStop = false;
            this.groupBoxSystemSetting.Text = "System Settings";
            // 
            // EnableAutoDataCollection
            // 
            this.EnableAutoDataCollection.AutoSize = true;
            this.EnableAutoDataCollection.Location = new System.Drawing.Point(13, 37);
            this.EnableAutoDataCollection.Name = "EnableAutoDataCollection";
            this.EnableAutoDataCollection.Size = new System.Drawing.Size(295, 23);
            this.EnableAutoDataCollection.TabIndex = 28;
            this.EnableAutoDataCollection.Text = "Auto data collection while utility starts";
            this.EnableAutoDataCollection.UseVisualStyleBackColor = true;
            this.EnableAutoDataCollection.CheckedChanged += new System.EventHandler(this.EnableAutoDataCollection_CheckedChanged);
            // 
            // groupBoxDataLoggingSetting
            // 
            this.groupBoxDataLoggingSetting.Controls.Add(this.textBoxDBIP);
            this.groupBoxDataLoggingSetting.Controls.Add(this.DataLogType2);
            this.groupBoxDataLoggingSetting.Controls.Add(this.buttonDBConnectTest);
            this.groupBoxDataLoggingSetting.Controls.Add(this.textBoxDBPort);
            this.groupBoxDataLoggingSetting.Controls.Add(this.textBoxDBPassword);
            this.groupBoxDataLoggingSetting.Controls.Add(this.textBoxDBUserName);
            this.groupBoxDataLoggingSetting.Controls.Add(this.labelDBPort);
            this.groupBoxDataLoggingSetting.Controls.Add(this.labelDBIP);
            this.groupBoxDataLoggingSetting.Controls.Add(this.labelDBPassword);
            this.groupBoxDataLoggingSetting.Controls.Add(this.labelDBUserName);
            this.groupBoxDataLoggingSetting.Controls.Add(this.ButtonChangePath);
            this.groupBoxDataLoggingSetting.Controls.Add(this.textBoxLogFilePath);
            this.groupBoxDataLoggingSetting.Controls.Add(this.labelToThePath);
            this.groupBoxDataLoggingSetting.Controls.Add(this.comboBoxLogFileTimeSector);
            this.groupBoxDataLoggingSetting.Controls.Add(this.comboBoxDBType);
            this.groupBoxDataLoggingSetting.Controls.Add(this.label72);
            this.groupBoxDataLoggingSetting.Controls.Add(this.labelSaveToFile);
            this.groupBoxDataLoggingSetting.Controls.Add(this.DataLogType1);
            this.groupBoxDataLoggingSetting.Controls.Add(this.DataLogType0);
            this.groupBoxDataLoggingSetting.Location = new System.Drawing.Point(8, 23);
            this.groupBoxDataLoggingSetting.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDataLoggingSetting.Name = "groupBoxDataLoggingSetting";
            this.groupBoxDataLoggingSetting.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDataLoggingSetting.Size = new System.Drawing.Size(834, 166);
            this.groupBoxDataLoggingSetting.TabIndex = 17;
            this.groupBoxDataLoggingSetting.TabStop = false;
            this.groupBoxDataLoggingSetting.Text = "Data Logging Settings";
            // 
            // textBoxDBIP
            // 
            this.textBoxDBIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDBIP.Location = new System.Drawing.Point(113, 94);
            this.textBoxDBIP.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDBIP.Name = "textBoxDBIP";
            this.textBoxDBIP.Size = new System.Drawing.Size(236, 27);
            this.textBoxDBIP.TabIndex = 16;
            // 
            // DataLogType2
            // 
            this.DataLogType2.AutoSize = true;
            this.DataLogType2.Location = new System.Drawing.Point(111, 28);
            this.DataLogType2.Margin = new System.Windows.Forms.Padding(4);
            this.DataLogType2.Name = "DataLogType2";
            this.DataLogType2.Size = new System.Drawing.Size(68, 23);
            this.DataLogType2.TabIndex = 9;
            this.DataLogType2.TabStop = true;
            this.DataLogType2.Text = "None";
            this.DataLogType2.UseVisualStyleBackColor = true;
            this.DataLogType2.CheckedChanged += new System.EventHandler(this.DataLogType2_CheckedChanged);
            // 
            // buttonDBConnectTest
            // 
            this.buttonDBConnectTest.Location = new System.Drawing.Point(679, 129);
            this.buttonDBConnectTest.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDBConnectTest.Name = "buttonDBConnectTest";
            this.buttonDBConnectTest.Size = new System.Drawing.Size(147, 27);
            this.buttonDBConnectTest.TabIndex = 20;
            this.buttonDBConnectTest.Text = "Try to connect";
            this.buttonDBConnectTest.UseVisualStyleBackColor = true;
            this.buttonDBConnectTest.Click += new System.EventHandler(this.buttonDBConnectTest_Click);
            // 
            // textBoxDBPort
            // 
            this.textBoxDBPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDBPort.Location = new System.Drawing.Point(473, 94);
            this.textBoxDBPort.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDBPort.Name = "textBoxDBPort";
            this.textBoxDBPort.Size = new System.Drawing.Size(198, 27);
            this.textBoxDBPort.TabIndex = 17;
            // 
            // textBoxDBPassword
            // 
            this.textBoxDBPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDBPassword.Location = new System.Drawing.Point(469, 129);
            this.textBoxDBPassword.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDBPassword.Name = "textBoxDBPassword";
            this.textBoxDBPassword.Size = new System.Drawing.Size(202, 27);
            this.textBoxDBPassword.TabIndex = 19;
            this.textBoxDBPassword.UseSystemPasswordChar = true;
            // 
            // textBoxDBUserName
            // 
            this.textBoxDBUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDBUserName.Location = new System.Drawing.Point(174, 129);
            this.textBoxDBUserName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDBUserName.Name = "textBoxDBUserName";
            this.textBoxDBUserName.Size = new System.Drawing.Size(202, 27);
            this.textBoxDBUserName.TabIndex = 18;
            this.textBoxDBUserName.UseSystemPasswordChar = true;
            // 
            // labelDBPort
            // 
            this.labelDBPort.AutoSize = true;
            this.labelDBPort.Location = new System.Drawing.Point(359, 98);
            this.labelDBPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDBPort.Name = "labelDBPort";
            this.labelDBPort.Size = new System.Drawing.Size(106, 19);
            this.labelDBPort.TabIndex = 10;
            this.labelDBPort.Text = "Database Port";
            // 
            // labelDBIP
            // 
            this.labelDBIP.AutoSize = true;
            this.labelDBIP.Location = new System.Drawing.Point(11, 98);
            this.labelDBIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDBIP.Name = "labelDBIP";
            this.labelDBIP.Size = new System.Drawing.Size(90, 19);
            this.labelDBIP.TabIndex = 9;
            this.labelDBIP.Text = "Database IP";
            // 
            // labelDBPassword
            // 
            this.labelDBPassword.AutoSize = true;
            this.labelDBPassword.Location = new System.Drawing.Point(384, 133);
            this.labelDBPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDBPassword.Name = "labelDBPassword";
            this.labelDBPassword.Size = new System.Drawing.Size(77, 19);
            this.labelDBPassword.TabIndex = 10;
            this.labelDBPassword.Text = "Password";
            // 
            // labelDBUserName
            // 
            this.labelDBUserName.AutoSize = true;
            this.labelDBUserName.Location = new System.Drawing.Point(11, 133);
            this.labelDBUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDBUserName.Name = "labelDBUserName";
            this.labelDBUserName.Size = new System.Drawing.Size(155, 19);
            this.labelDBUserName.TabIndex = 9;
            this.labelDBUserName.Text = "Database User Name";
            // 
            // ButtonChangePath
            // 
            this.ButtonChangePath.Location = new System.Drawing.Point(772, 59);
            this.ButtonChangePath.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonChangePath.Name = "ButtonChangePath";
            this.ButtonChangePath.Size = new System.Drawing.Size(54, 27);
            this.ButtonChangePath.TabIndex = 15;
            this.ButtonChangePath.Text = "Path";
            this.ButtonChangePath.UseVisualStyleBackColor = true;
            this.ButtonChangePath.Click += new System.EventHandler(this.ButtonChangePath_Click);
            // 
            // textBoxLogFilePath
            // 
            this.textBoxLogFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLogFilePath.Location = new System.Drawing.Point(351, 59);
            this.textBoxLogFilePath.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxLogFilePath.Name = "textBoxLogFilePath";
            this.textBoxLogFilePath.Size = new System.Drawing.Size(413, 27);
            this.textBoxLogFilePath.TabIndex = 14;
            // 
            // labelToThePath
            // 
            this.labelToThePath.AutoSize = true;
            this.labelToThePath.Location = new System.Drawing.Point(255, 63);
            this.labelToThePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelToThePath.Name = "labelToThePath";
            this.labelToThePath.Size = new System.Drawing.Size(84, 19);
            this.labelToThePath.TabIndex = 6;
            this.labelToThePath.Text = "to the path";
            // 
            // comboBoxLogFileTimeSector
            // 
            this.comboBoxLogFileTimeSector.FormattingEnabled = true;
            this.comboBoxLogFileTimeSector.Items.AddRange(new object[] {
            "  1 hour  ",
            "  2 hours",
            "  4 hours",
            "  8 hours",
            "12 hours",
            "24 hours"});
            this.comboBoxLogFileTimeSector.Location = new System.Drawing.Point(148, 59);
            this.comboBoxLogFileTimeSector.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxLogFileTimeSector.Name = "comboBoxLogFileTimeSector";
            this.comboBoxLogFileTimeSector.Size = new System.Drawing.Size(98, 27);
            this.comboBoxLogFileTimeSector.TabIndex = 13;
            this.comboBoxLogFileTimeSector.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLogFileTimeSector_SelectionChangeCommitted);
            // 
            // comboBoxDBType
            // 
            this.comboBoxDBType.Enabled = false;
            this.comboBoxDBType.FormattingEnabled = true;
            this.comboBoxDBType.Items.AddRange(new object[] {
            "            MySQL",
            "Microsoft SQL Server"});
            this.comboBoxDBType.Location = new System.Drawing.Point(399, 24);
            this.comboBoxDBType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxDBType.Name = "comboBoxDBType";
            this.comboBoxDBType.Size = new System.Drawing.Size(198, 27);
            this.comboBoxDBType.TabIndex = 12;
            this.comboBoxDBType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDBType_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(9, 31);
            this.label72.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(89, 19);
            this.label72.TabIndex = 3;
            this.label72.Text = "Log data to";
            // 
            // labelSaveToFile
            // 
            this.labelSaveToFile.AutoSize = true;
            this.labelSaveToFile.Location = new System.Drawing.Point(9, 63);
            this.labelSaveToFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSaveToFile.Name = "labelSaveToFile";
            this.labelSaveToFile.Size = new System.Drawing.Size(127, 19);
            this.labelSaveToFile.TabIndex = 2;
            this.labelSaveToFile.Text = "Save to file every";
            // 
            // DataLogType1
            // 
            this.DataLogType1.AutoSize = true;
            this.DataLogType1.Location = new System.Drawing.Point(289, 28);
            this.DataLogType1.Margin = new System.Windows.Forms.Padding(4);
            this.DataLogType1.Name = "DataLogType1";
            this.DataLogType1.Size = new System.Drawing.Size(94, 23);
            this.DataLogType1.TabIndex = 11;
            this.DataLogType1.TabStop = true;
            this.DataLogType1.Text = "Database";
            this.DataLogType1.UseVisualStyleBackColor = true;
            this.DataLogType1.CheckedChanged += new System.EventHandler(this.DataLogType1_CheckedChanged);
            // 
            // DataLogType0
            // 
            this.DataLogType0.AutoSize = true;
            this.DataLogType0.Location = new System.Drawing.Point(192, 28);
            this.DataLogType0.Margin = new System.Windows.Forms.Padding(4);
            this.DataLogType0.Name = "DataLogType0";
            this.DataLogType0.Size = new System.Drawing.Size(87, 23);
            this.DataLogType0.TabIndex = 10;
            this.DataLogType0.TabStop = true;
            this.DataLogType0.Text = "CSV File";
            this.DataLogType0.UseVisualStyleBackColor = true;
            this.DataLogType0.CheckedChanged += new System.EventHandler(this.DataLogType0_CheckedChanged);
            // 
            // groupBoxNTPClientSetting
            // 
            this.groupBoxNTPClientSetting.Controls.Add(this.label50);
            this.groupBoxNTPClientSetting.Controls.Add(this.TimeCaliDuty);
            this.groupBoxNTPClientSetting.Controls.Add(this.Server1IP);
            this.groupBoxNTPClientSetting.Controls.Add(this.EnableSever3checkBox);
            this.groupBoxNTPClientSetting.Controls.Add(this.EnableSever2checkBox);
            this.groupBoxNTPClientSetting.Controls.Add(this.Server2IP);
            this.groupBoxNTPClientSetting.Controls.Add(this.EnableSever1checkBox);
            this.groupBoxNTPClientSetting.Controls.Add(this.Server3IP);
            this.groupBoxNTPClientSetting.Location = new System.Drawing.Point(8, 197);
            this.groupBoxNTPClientSetting.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxNTPClientSetting.Name = "groupBoxNTPClientSetting";
            this.groupBoxNTPClientSetting.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxNTPClientSetting.Size = new System.Drawing.Size(512, 163);
            this.groupBoxNTPClientSetting.TabIndex = 16;
            this.groupBoxNTPClientSetting.TabStop = false;
            this.groupBoxNTPClientSetting.Text = "NTP Server Settings";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(9, 134);
            this.label50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(160, 19);
            this.label50.TabIndex = 14;
            this.label50.Text = "Time Calibration Duty";
            // 
            // TimeCaliDuty
            // 
            this.TimeCaliDuty.FormattingEnabled = true;
            this.TimeCaliDuty.ItemHeight = 19;
            this.TimeCaliDuty.Items.AddRange(new object[] {
            "                15 seconds                ",
            "                30 seconds                ",
            "                  1 minutes                 ",
            "                30 minutes                ",
            "                    4 hours                    ",
            "                    6 hours                  ",
            "                 12 hours                     ",
            "                    1 day                       "});
            this.TimeCaliDuty.Location = new System.Drawing.Point(197, 129);
            this.TimeCaliDuty.Margin = new System.Windows.Forms.Padding(4);
            this.TimeCaliDuty.Name = "TimeCaliDuty";
            this.TimeCaliDuty.Size = new System.Drawing.Size(237, 27);
            this.TimeCaliDuty.TabIndex = 20;
            // 
            // Server1IP
            // 
            this.Server1IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Server1IP.Location = new System.Drawing.Point(261, 23);
            this.Server1IP.Margin = new System.Windows.Forms.Padding(4);
            this.Server1IP.MaxLength = 100;
            this.Server1IP.Name = "Server1IP";
            this.Server1IP.Size = new System.Drawing.Size(237, 27);
            this.Server1IP.TabIndex = 22;
            this.Server1IP.Text = "time.windows.com";
            this.Server1IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EnableSever3checkBox
            // 
            this.EnableSever3checkBox.AutoSize = true;
            this.EnableSever3checkBox.Location = new System.Drawing.Point(14, 96);
            this.EnableSever3checkBox.Margin = new System.Windows.Forms.Padding(4);
            this.EnableSever3checkBox.Name = "EnableSever3checkBox";
            this.EnableSever3checkBox.Size = new System.Drawing.Size(234, 23);
            this.EnableSever3checkBox.TabIndex = 25;
            this.EnableSever3checkBox.Text = "Use NTP Server 3, IP Address";
            this.EnableSever3checkBox.UseVisualStyleBackColor = true;
            this.EnableSever3checkBox.CheckedChanged += new System.EventHandler(this.EnableSever3checkBox_CheckedChanged);
            // 
            // EnableSever2checkBox
            // 
            this.EnableSever2checkBox.AutoSize = true;
            this.EnableSever2checkBox.Location = new System.Drawing.Point(14, 62);
            this.EnableSever2checkBox.Margin = new System.Windows.Forms.Padding(4);
            this.EnableSever2checkBox.Name = "EnableSever2checkBox";
            this.EnableSever2checkBox.Size = new System.Drawing.Size(234, 23);
            this.EnableSever2checkBox.TabIndex = 23;
            this.EnableSever2checkBox.Text = "Use NTP Server 2, IP Address";
            this.EnableSever2checkBox.UseVisualStyleBackColor = true;
            this.EnableSever2checkBox.CheckedChanged += new System.EventHandler(this.EnableSever2checkBox_CheckedChanged);
            // 
            // Server2IP
            // 
            this.Server2IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Server2IP.Location = new System.Drawing.Point(261, 58);
            this.Server2IP.Margin = new System.Windows.Forms.Padding(4);
            this.Server2IP.MaxLength = 100;
            this.Server2IP.Name = "Server2IP";
            this.Server2IP.Size = new System.Drawing.Size(237, 27);
            this.Server2IP.TabIndex = 24;
            this.Server2IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EnableSever1checkBox
            // 
            this.EnableSever1checkBox.AutoSize = true;
            this.EnableSever1checkBox.Location = new System.Drawing.Point(14, 26);
            this.EnableSever1checkBox.Margin = new System.Windows.Forms.Padding(4);
            this.EnableSever1checkBox.Name = "EnableSever1checkBox";
            this.EnableSever1checkBox.Size = new System.Drawing.Size(238, 23);
            this.EnableSever1checkBox.TabIndex = 21;
            this.EnableSever1checkBox.Text = "Use NTP  Server 1, IP Address";
            this.EnableSever1checkBox.UseVisualStyleBackColor = true;
            this.EnableSever1checkBox.CheckedChanged += new System.EventHandler(this.EnableSever1checkBox_CheckedChanged);
            // 
            // Server3IP
            // 
            this.Server3IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Server3IP.Location = new System.Drawing.Point(261, 93);
            this.Server3IP.Margin = new System.Windows.Forms.Padding(4);
            this.Server3IP.MaxLength = 100;
            this.Server3IP.Name = "Server3IP";
            this.Server3IP.Size = new System.Drawing.Size(237, 27);
            this.Server3IP.TabIndex = 26;
            this.Server3IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // StartBtn
            // 
            this.StartBtn.Location = new System.Drawing.Point(528, 290);
            this.StartBtn.Margin = new System.Windows.Forms.Padding(4);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new System.Drawing.Size(314, 70);
            this.StartBtn.TabIndex = 29;
            this.StartBtn.Text = "Start";
            this.StartBtn.UseVisualStyleBackColor = true;
            this.StartBtn.Click += new System.EventHandler(this.StartBtn_Click);
            // 
            // COMPage
            // 
            this.COMPage.Controls.Add(this.groupBox2);
            this.COMPage.Controls.Add(this.groupBox1);
            this.COMPage.Location = new System.Drawing.Point(4, 28);
            this.COMPage.Margin = new System.Windows.Forms.Padding(4);
            this.COMPage.Name = "COMPage";
            this.COMPage.Padding = new System.Windows.Forms.Padding(4);
            this.COMPage.Size = new System.Drawing.Size(857, 595);
            this.COMPage.TabIndex = 2;
            this.COMPage.Text = "COM Info";
            this.COMPage.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.COMAvgCycleTime);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.COMMinCycleTime);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.COMMaxCycleTime);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(4, 185);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(845, 74);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Running Infomation";
            // 
            // COMAvgCycleTime
            // 
            this.COMAvgCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMAvgCycleTime.Enabled = false;
            this.COMAvgCycleTime.Location = new System.Drawing.Point(696, 30);
            this.COMAvgCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.COMAvgCycleTime.Name = "COMAvgCycleTime";
            this.COMAvgCycleTime.Size = new System.Drawing.Size(100, 27);
            this.COMAvgCycleTime.TabIndex = 108;
            this.COMAvgCycleTime.Text = "0";
            this.COMAvgCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(564, 34);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 19);
            this.label11.TabIndex = 17;
            this.label11.Text = "Avg. Cycle Time";
            // 
            // COMMinCycleTime
            // 
            this.COMMinCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMMinCycleTime.Enabled = false;
            this.COMMinCycleTime.Location = new System.Drawing.Point(418, 30);
            this.COMMinCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.COMMinCycleTime.Name = "COMMinCycleTime";
            this.COMMinCycleTime.Size = new System.Drawing.Size(100, 27);
            this.COMMinCycleTime.TabIndex = 107;
            this.COMMinCycleTime.Text = "0";
            this.COMMinCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(292, 34);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(118, 19);
            this.label10.TabIndex = 15;
            this.label10.Text = "Min. Cycle Time";
            // 
            // COMMaxCycleTime
            // 
            this.COMMaxCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMMaxCycleTime.Enabled = false;
            this.COMMaxCycleTime.Location = new System.Drawing.Point(143, 30);
            this.COMMaxCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.COMMaxCycleTime.Name = "COMMaxCycleTime";
            this.COMMaxCycleTime.Size = new System.Drawing.Size(100, 27);
            this.COMMaxCycleTime.TabIndex = 106;
            this.COMMaxCycleTime.Text = "0";
            this.COMMaxCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 34);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 19);
            this.label9.TabIndex = 13;
            this.label9.Text = "Max. Cycle Time";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.COMAPTimeSyncDuty);
            this.groupBox1.Controls.Add(this.label64);
            this.groupBox1.Controls.Add(this.label53);
            this.groupBox1.Controls.Add(this.COMModbusTimeout);
            this.groupBox1.Controls.Add(this.label56);
            this.groupBox1.Controls.Add(this.COMAlias);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.COMBaud);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.COMPollingDuty);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.COMPortNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(845, 173);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Basic Information";
            // 
            // COMAPTimeSyncDuty
            // 
            this.COMAPTimeSyncDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMAPTimeSyncDuty.Enabled = false;
            this.COMAPTimeSyncDuty.Location = new System.Drawing.Point(154, 96);
            this.COMAPTimeSyncDuty.Margin = new System.Windows.Forms.Padding(4);
            this.COMAPTimeSyncDuty.Name = "COMAPTimeSyncDuty";
            this.COMAPTimeSyncDuty.Size = new System.Drawing.Size(137, 27);
            this.COMAPTimeSyncDuty.TabIndex = 104;
            this.COMAPTimeSyncDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(6, 100);
            this.label64.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(140, 19);
            this.label64.TabIndex = 27;
            this.label64.Text = "AP Time Sync Duty";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(249, 64);
            this.label53.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(30, 19);
            this.label53.TabIndex = 26;
            this.label53.Text = "ms";
            // 
            // COMModbusTimeout
            // 
            this.COMModbusTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMModbusTimeout.Enabled = false;
            this.COMModbusTimeout.Location = new System.Drawing.Point(154, 60);
            this.COMModbusTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.COMModbusTimeout.Name = "COMModbusTimeout";
            this.COMModbusTimeout.Size = new System.Drawing.Size(86, 27);
            this.COMModbusTimeout.TabIndex = 102;
            this.COMModbusTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 64);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(128, 19);
            this.label56.TabIndex = 24;
            this.label56.Text = "Modbus Timeout";
            // 
            // COMAlias
            // 
            this.COMAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMAlias.Enabled = false;
            this.COMAlias.Location = new System.Drawing.Point(56, 132);
            this.COMAlias.Margin = new System.Windows.Forms.Padding(4);
            this.COMAlias.Name = "COMAlias";
            this.COMAlias.Size = new System.Drawing.Size(781, 27);
            this.COMAlias.TabIndex = 105;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 135);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 19);
            this.label8.TabIndex = 22;
            this.label8.Text = "Alias";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(567, 28);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "bps";
            // 
            // COMBaud
            // 
            this.COMBaud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMBaud.Enabled = false;
            this.COMBaud.Location = new System.Drawing.Point(452, 25);
            this.COMBaud.Margin = new System.Windows.Forms.Padding(4);
            this.COMBaud.Name = "COMBaud";
            this.COMBaud.Size = new System.Drawing.Size(107, 27);
            this.COMBaud.TabIndex = 101;
            this.COMBaud.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(364, 28);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 19);
            this.label7.TabIndex = 19;
            this.label7.Text = "Baud Rate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(567, 64);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 19);
            this.label3.TabIndex = 15;
            this.label3.Text = "ms";
            // 
            // COMPollingDuty
            // 
            this.COMPollingDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMPollingDuty.Enabled = false;
            this.COMPollingDuty.Location = new System.Drawing.Point(473, 60);
            this.COMPollingDuty.Margin = new System.Windows.Forms.Padding(4);
            this.COMPollingDuty.Name = "COMPollingDuty";
            this.COMPollingDuty.Size = new System.Drawing.Size(86, 27);
            this.COMPollingDuty.TabIndex = 103;
            this.COMPollingDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(364, 64);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 19);
            this.label2.TabIndex = 13;
            this.label2.Text = "Polling Delay";
            // 
            // COMPortNo
            // 
            this.COMPortNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.COMPortNo.Enabled = false;
            this.COMPortNo.Location = new System.Drawing.Point(120, 25);
            this.COMPortNo.Margin = new System.Windows.Forms.Padding(4);
            this.COMPortNo.Name = "COMPortNo";
            this.COMPortNo.Size = new System.Drawing.Size(90, 27);
            this.COMPortNo.TabIndex = 100;
            this.COMPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 19);
            this.label1.TabIndex = 11;
            this.label1.Text = "COM Prot No.";
            // 
            // MDC711DPage
            // 
            this.MDC711DPage.Controls.Add(this.groupBox4);
            this.MDC711DPage.Controls.Add(this.groupBox3);
            this.MDC711DPage.Location = new System.Drawing.Point(4, 28);
            this.MDC711DPage.Margin = new System.Windows.Forms.Padding(4);
            this.MDC711DPage.Name = "MDC711DPage";
            this.MDC711DPage.Padding = new System.Windows.Forms.Padding(4);
            this.MDC711DPage.Size = new System.Drawing.Size(857, 595);
            this.MDC711DPage.TabIndex = 1;
            this.MDC711DPage.Text = "MDC-711D Info";
            this.MDC711DPage.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.MDCAvgCycleTime);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.MDCMinCycleTime);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.MDCMaxCycleTime);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Location = new System.Drawing.Point(4, 221);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(849, 74);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Running Infomation";
            // 
            // MDCAvgCycleTime
            // 
            this.MDCAvgCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCAvgCycleTime.Enabled = false;
            this.MDCAvgCycleTime.Location = new System.Drawing.Point(696, 30);
            this.MDCAvgCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.MDCAvgCycleTime.Name = "MDCAvgCycleTime";
            this.MDCAvgCycleTime.Size = new System.Drawing.Size(100, 27);
            this.MDCAvgCycleTime.TabIndex = 209;
            this.MDCAvgCycleTime.Text = "0";
            this.MDCAvgCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(564, 34);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(119, 19);
            this.label26.TabIndex = 17;
            this.label26.Text = "Avg. Cycle Time";
            // 
            // MDCMinCycleTime
            // 
            this.MDCMinCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCMinCycleTime.Enabled = false;
            this.MDCMinCycleTime.Location = new System.Drawing.Point(417, 30);
            this.MDCMinCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.MDCMinCycleTime.Name = "MDCMinCycleTime";
            this.MDCMinCycleTime.Size = new System.Drawing.Size(100, 27);
            this.MDCMinCycleTime.TabIndex = 208;
            this.MDCMinCycleTime.Text = "0";
            this.MDCMinCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(291, 34);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(118, 19);
            this.label27.TabIndex = 15;
            this.label27.Text = "Min. Cycle Time";
            // 
            // MDCMaxCycleTime
            // 
            this.MDCMaxCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCMaxCycleTime.Enabled = false;
            this.MDCMaxCycleTime.Location = new System.Drawing.Point(143, 30);
            this.MDCMaxCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.MDCMaxCycleTime.Name = "MDCMaxCycleTime";
            this.MDCMaxCycleTime.Size = new System.Drawing.Size(100, 27);
            this.MDCMaxCycleTime.TabIndex = 207;
            this.MDCMaxCycleTime.Text = "0";
            this.MDCMaxCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 34);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 19);
            this.label28.TabIndex = 13;
            this.label28.Text = "Max. Cycle Time";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.MDCPort);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.MDCAPTimeSyncDuty);
            this.groupBox3.Controls.Add(this.label63);
            this.groupBox3.Controls.Add(this.MDCAlias);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.MDCIPAddress);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.MDCModbusTimeout);
            this.groupBox3.Controls.Add(this.label57);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.MDCStatus);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.MDCPollingDuty);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Location = new System.Drawing.Point(4, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(849, 209);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Basic Information";
            // 
            // MDCPort
            // 
            this.MDCPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCPort.Enabled = false;
            this.MDCPort.Location = new System.Drawing.Point(374, 25);
            this.MDCPort.Margin = new System.Windows.Forms.Padding(4);
            this.MDCPort.Name = "MDCPort";
            this.MDCPort.Size = new System.Drawing.Size(86, 27);
            this.MDCPort.TabIndex = 201;
            this.MDCPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(327, 29);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 19);
            this.label14.TabIndex = 31;
            this.label14.Text = "Port";
            // 
            // MDCAPTimeSyncDuty
            // 
            this.MDCAPTimeSyncDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCAPTimeSyncDuty.Enabled = false;
            this.MDCAPTimeSyncDuty.Location = new System.Drawing.Point(154, 96);
            this.MDCAPTimeSyncDuty.Margin = new System.Windows.Forms.Padding(4);
            this.MDCAPTimeSyncDuty.Name = "MDCAPTimeSyncDuty";
            this.MDCAPTimeSyncDuty.Size = new System.Drawing.Size(139, 27);
            this.MDCAPTimeSyncDuty.TabIndex = 204;
            this.MDCAPTimeSyncDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 100);
            this.label63.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(140, 19);
            this.label63.TabIndex = 29;
            this.label63.Text = "AP Time Sync Duty";
            // 
            // MDCAlias
            // 
            this.MDCAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCAlias.Enabled = false;
            this.MDCAlias.Location = new System.Drawing.Point(56, 132);
            this.MDCAlias.Margin = new System.Windows.Forms.Padding(4);
            this.MDCAlias.Name = "MDCAlias";
            this.MDCAlias.Size = new System.Drawing.Size(785, 27);
            this.MDCAlias.TabIndex = 205;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 135);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 19);
            this.label15.TabIndex = 22;
            this.label15.Text = "Alias";
            // 
            // MDCIPAddress
            // 
            this.MDCIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCIPAddress.Enabled = false;
            this.MDCIPAddress.Location = new System.Drawing.Point(98, 25);
            this.MDCIPAddress.Margin = new System.Windows.Forms.Padding(4);
            this.MDCIPAddress.Name = "MDCIPAddress";
            this.MDCIPAddress.Size = new System.Drawing.Size(157, 27);
            this.MDCIPAddress.TabIndex = 200;
            this.MDCIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 28);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 19);
            this.label17.TabIndex = 19;
            this.label17.Text = "IP Address";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(248, 64);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(30, 19);
            this.label58.TabIndex = 18;
            this.label58.Text = "ms";
            // 
            // MDCModbusTimeout
            // 
            this.MDCModbusTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCModbusTimeout.Enabled = false;
            this.MDCModbusTimeout.Location = new System.Drawing.Point(154, 60);
            this.MDCModbusTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.MDCModbusTimeout.Name = "MDCModbusTimeout";
            this.MDCModbusTimeout.Size = new System.Drawing.Size(86, 27);
            this.MDCModbusTimeout.TabIndex = 202;
            this.MDCModbusTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 64);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(128, 19);
            this.label57.TabIndex = 16;
            this.label57.Text = "Modbus Timeout";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(530, 64);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 19);
            this.label20.TabIndex = 15;
            this.label20.Text = "ms";
            // 
            // MDCStatus
            // 
            this.MDCStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCStatus.Enabled = false;
            this.MDCStatus.Location = new System.Drawing.Point(66, 169);
            this.MDCStatus.Margin = new System.Windows.Forms.Padding(4);
            this.MDCStatus.Name = "MDCStatus";
            this.MDCStatus.Size = new System.Drawing.Size(775, 27);
            this.MDCStatus.TabIndex = 206;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 172);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 19);
            this.label5.TabIndex = 13;
            this.label5.Text = "Status";
            // 
            // MDCPollingDuty
            // 
            this.MDCPollingDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MDCPollingDuty.Enabled = false;
            this.MDCPollingDuty.Location = new System.Drawing.Point(436, 60);
            this.MDCPollingDuty.Margin = new System.Windows.Forms.Padding(4);
            this.MDCPollingDuty.Name = "MDCPollingDuty";
            this.MDCPollingDuty.Size = new System.Drawing.Size(86, 27);
            this.MDCPollingDuty.TabIndex = 203;
            this.MDCPollingDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(327, 64);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 19);
            this.label21.TabIndex = 13;
            this.label21.Text = "Polling Delay";
            // 
            // iWSN200EPage
            // 
            this.iWSN200EPage.Controls.Add(this.groupBox5);
            this.iWSN200EPage.Controls.Add(this.groupBox6);
            this.iWSN200EPage.Location = new System.Drawing.Point(4, 28);
            this.iWSN200EPage.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EPage.Name = "iWSN200EPage";
            this.iWSN200EPage.Padding = new System.Windows.Forms.Padding(4);
            this.iWSN200EPage.Size = new System.Drawing.Size(857, 595);
            this.iWSN200EPage.TabIndex = 3;
            this.iWSN200EPage.Text = "iWSN-200E Info";
            this.iWSN200EPage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel2);
            this.groupBox5.Controls.Add(this.panel1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(4, 213);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(849, 378);
            this.groupBox5.TabIndex = 15;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Running Infomation";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.iWSN200EInfolistView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(4, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(841, 310);
            this.panel2.TabIndex = 25;
            // 
            // iWSN200EInfolistView
            // 
            this.iWSN200EInfolistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iWSN200EInfolistView.HideSelection = false;
            this.iWSN200EInfolistView.Location = new System.Drawing.Point(0, 0);
            this.iWSN200EInfolistView.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EInfolistView.Name = "iWSN200EInfolistView";
            this.iWSN200EInfolistView.Size = new System.Drawing.Size(841, 310);
            this.iWSN200EInfolistView.TabIndex = 315;
            this.iWSN200EInfolistView.UseCompatibleStateImageBehavior = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttoniWSN200EClearCnt);
            this.panel1.Controls.Add(this.iWSN200EAvgCycleTime);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.iWSN200EMinCycleTime);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.iWSN200EMaxCycleTime);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(841, 40);
            this.panel1.TabIndex = 24;
            // 
            // buttoniWSN200EClearCnt
            // 
            this.buttoniWSN200EClearCnt.Location = new System.Drawing.Point(728, 4);
            this.buttoniWSN200EClearCnt.Margin = new System.Windows.Forms.Padding(4);
            this.buttoniWSN200EClearCnt.Name = "buttoniWSN200EClearCnt";
            this.buttoniWSN200EClearCnt.Size = new System.Drawing.Size(105, 30);
            this.buttoniWSN200EClearCnt.TabIndex = 314;
            this.buttoniWSN200EClearCnt.Text = "Clear Count";
            this.buttoniWSN200EClearCnt.UseVisualStyleBackColor = true;
            this.buttoniWSN200EClearCnt.Click += new System.EventHandler(this.buttoniWSN200EClearCnt_Click);
            // 
            // iWSN200EAvgCycleTime
            // 
            this.iWSN200EAvgCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EAvgCycleTime.Enabled = false;
            this.iWSN200EAvgCycleTime.Location = new System.Drawing.Point(620, 6);
            this.iWSN200EAvgCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EAvgCycleTime.Name = "iWSN200EAvgCycleTime";
            this.iWSN200EAvgCycleTime.Size = new System.Drawing.Size(100, 27);
            this.iWSN200EAvgCycleTime.TabIndex = 313;
            this.iWSN200EAvgCycleTime.Text = "0";
            this.iWSN200EAvgCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(493, 10);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(119, 19);
            this.label31.TabIndex = 28;
            this.label31.Text = "Avg. Cycle Time";
            // 
            // iWSN200EMinCycleTime
            // 
            this.iWSN200EMinCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EMinCycleTime.Enabled = false;
            this.iWSN200EMinCycleTime.Location = new System.Drawing.Point(377, 7);
            this.iWSN200EMinCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EMinCycleTime.Name = "iWSN200EMinCycleTime";
            this.iWSN200EMinCycleTime.Size = new System.Drawing.Size(100, 27);
            this.iWSN200EMinCycleTime.TabIndex = 312;
            this.iWSN200EMinCycleTime.Text = "0";
            this.iWSN200EMinCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(251, 10);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(118, 19);
            this.label32.TabIndex = 26;
            this.label32.Text = "Min. Cycle Time";
            // 
            // iWSN200EMaxCycleTime
            // 
            this.iWSN200EMaxCycleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EMaxCycleTime.Enabled = false;
            this.iWSN200EMaxCycleTime.Location = new System.Drawing.Point(132, 6);
            this.iWSN200EMaxCycleTime.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EMaxCycleTime.Name = "iWSN200EMaxCycleTime";
            this.iWSN200EMaxCycleTime.Size = new System.Drawing.Size(100, 27);
            this.iWSN200EMaxCycleTime.TabIndex = 311;
            this.iWSN200EMaxCycleTime.Text = "0";
            this.iWSN200EMaxCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(4, 10);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(120, 19);
            this.label33.TabIndex = 24;
            this.label33.Text = "Max. Cycle Time";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.iWSN200EStatus);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.iWSN200EAPTimeSyncDuty);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.iWSN200EPort);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.iWSN200ETimeSyncMode);
            this.groupBox6.Controls.Add(this.label66);
            this.groupBox6.Controls.Add(this.iWSN200ESlaveTimeSyncDuty);
            this.groupBox6.Controls.Add(this.label65);
            this.groupBox6.Controls.Add(this.iWSN200EGID);
            this.groupBox6.Controls.Add(this.label61);
            this.groupBox6.Controls.Add(this.iWSN200ERFCh);
            this.groupBox6.Controls.Add(this.label62);
            this.groupBox6.Controls.Add(this.label59);
            this.groupBox6.Controls.Add(this.iWSN200EModbusTimeout);
            this.groupBox6.Controls.Add(this.label60);
            this.groupBox6.Controls.Add(this.iWSN200EAlias);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.iWSN200EIPAddress);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.label38);
            this.groupBox6.Controls.Add(this.iWSN200EPollingDuty);
            this.groupBox6.Controls.Add(this.label39);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(4, 4);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox6.Size = new System.Drawing.Size(849, 209);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Basic Information";
            // 
            // iWSN200EStatus
            // 
            this.iWSN200EStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EStatus.Enabled = false;
            this.iWSN200EStatus.Location = new System.Drawing.Point(66, 169);
            this.iWSN200EStatus.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EStatus.Name = "iWSN200EStatus";
            this.iWSN200EStatus.Size = new System.Drawing.Size(775, 27);
            this.iWSN200EStatus.TabIndex = 310;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 172);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 19);
            this.label16.TabIndex = 39;
            this.label16.Text = "Status";
            // 
            // iWSN200EAPTimeSyncDuty
            // 
            this.iWSN200EAPTimeSyncDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EAPTimeSyncDuty.Enabled = false;
            this.iWSN200EAPTimeSyncDuty.Location = new System.Drawing.Point(706, 60);
            this.iWSN200EAPTimeSyncDuty.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EAPTimeSyncDuty.Name = "iWSN200EAPTimeSyncDuty";
            this.iWSN200EAPTimeSyncDuty.Size = new System.Drawing.Size(135, 27);
            this.iWSN200EAPTimeSyncDuty.TabIndex = 306;
            this.iWSN200EAPTimeSyncDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(558, 64);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 19);
            this.label4.TabIndex = 37;
            this.label4.Text = "AP Time Sync Duty";
            // 
            // iWSN200EPort
            // 
            this.iWSN200EPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EPort.Enabled = false;
            this.iWSN200EPort.Location = new System.Drawing.Point(336, 25);
            this.iWSN200EPort.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EPort.Name = "iWSN200EPort";
            this.iWSN200EPort.Size = new System.Drawing.Size(86, 27);
            this.iWSN200EPort.TabIndex = 301;
            this.iWSN200EPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(290, 27);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 19);
            this.label13.TabIndex = 35;
            this.label13.Text = "Port";
            // 
            // iWSN200ETimeSyncMode
            // 
            this.iWSN200ETimeSyncMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200ETimeSyncMode.Enabled = false;
            this.iWSN200ETimeSyncMode.Location = new System.Drawing.Point(630, 96);
            this.iWSN200ETimeSyncMode.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200ETimeSyncMode.Name = "iWSN200ETimeSyncMode";
            this.iWSN200ETimeSyncMode.Size = new System.Drawing.Size(211, 27);
            this.iWSN200ETimeSyncMode.TabIndex = 308;
            this.iWSN200ETimeSyncMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(448, 100);
            this.label66.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(166, 19);
            this.label66.TabIndex = 33;
            this.label66.Text = "Slave Time Sync Mode";
            // 
            // iWSN200ESlaveTimeSyncDuty
            // 
            this.iWSN200ESlaveTimeSyncDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200ESlaveTimeSyncDuty.Enabled = false;
            this.iWSN200ESlaveTimeSyncDuty.Location = new System.Drawing.Point(176, 96);
            this.iWSN200ESlaveTimeSyncDuty.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200ESlaveTimeSyncDuty.Name = "iWSN200ESlaveTimeSyncDuty";
            this.iWSN200ESlaveTimeSyncDuty.Size = new System.Drawing.Size(176, 27);
            this.iWSN200ESlaveTimeSyncDuty.TabIndex = 307;
            this.iWSN200ESlaveTimeSyncDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 100);
            this.label65.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(158, 19);
            this.label65.TabIndex = 31;
            this.label65.Text = "Slave Time Sync Duty";
            // 
            // iWSN200EGID
            // 
            this.iWSN200EGID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EGID.Enabled = false;
            this.iWSN200EGID.Location = new System.Drawing.Point(755, 25);
            this.iWSN200EGID.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EGID.Name = "iWSN200EGID";
            this.iWSN200EGID.Size = new System.Drawing.Size(86, 27);
            this.iWSN200EGID.TabIndex = 303;
            this.iWSN200EGID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(675, 28);
            this.label61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(72, 19);
            this.label61.TabIndex = 29;
            this.label61.Text = "Group ID";
            // 
            // iWSN200ERFCh
            // 
            this.iWSN200ERFCh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200ERFCh.Enabled = false;
            this.iWSN200ERFCh.Location = new System.Drawing.Point(557, 25);
            this.iWSN200ERFCh.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200ERFCh.Name = "iWSN200ERFCh";
            this.iWSN200ERFCh.Size = new System.Drawing.Size(86, 27);
            this.iWSN200ERFCh.TabIndex = 302;
            this.iWSN200ERFCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(458, 27);
            this.label62.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(88, 19);
            this.label62.TabIndex = 27;
            this.label62.Text = "RF Channel";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(236, 64);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(30, 19);
            this.label59.TabIndex = 26;
            this.label59.Text = "ms";
            // 
            // iWSN200EModbusTimeout
            // 
            this.iWSN200EModbusTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EModbusTimeout.Enabled = false;
            this.iWSN200EModbusTimeout.Location = new System.Drawing.Point(142, 60);
            this.iWSN200EModbusTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EModbusTimeout.Name = "iWSN200EModbusTimeout";
            this.iWSN200EModbusTimeout.Size = new System.Drawing.Size(86, 27);
            this.iWSN200EModbusTimeout.TabIndex = 304;
            this.iWSN200EModbusTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(6, 64);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(128, 19);
            this.label60.TabIndex = 24;
            this.label60.Text = "Modbus Timeout";
            // 
            // iWSN200EAlias
            // 
            this.iWSN200EAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EAlias.Enabled = false;
            this.iWSN200EAlias.Location = new System.Drawing.Point(56, 132);
            this.iWSN200EAlias.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EAlias.Name = "iWSN200EAlias";
            this.iWSN200EAlias.Size = new System.Drawing.Size(785, 27);
            this.iWSN200EAlias.TabIndex = 309;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 135);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(42, 19);
            this.label34.TabIndex = 22;
            this.label34.Text = "Alias";
            // 
            // iWSN200EIPAddress
            // 
            this.iWSN200EIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EIPAddress.Enabled = false;
            this.iWSN200EIPAddress.Location = new System.Drawing.Point(98, 25);
            this.iWSN200EIPAddress.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EIPAddress.Name = "iWSN200EIPAddress";
            this.iWSN200EIPAddress.Size = new System.Drawing.Size(157, 27);
            this.iWSN200EIPAddress.TabIndex = 300;
            this.iWSN200EIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 28);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(84, 19);
            this.label35.TabIndex = 19;
            this.label35.Text = "IP Address";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(498, 64);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(30, 19);
            this.label38.TabIndex = 15;
            this.label38.Text = "ms";
            // 
            // iWSN200EPollingDuty
            // 
            this.iWSN200EPollingDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200EPollingDuty.Enabled = false;
            this.iWSN200EPollingDuty.Location = new System.Drawing.Point(404, 60);
            this.iWSN200EPollingDuty.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200EPollingDuty.Name = "iWSN200EPollingDuty";
            this.iWSN200EPollingDuty.Size = new System.Drawing.Size(86, 27);
            this.iWSN200EPollingDuty.TabIndex = 305;
            this.iWSN200EPollingDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(295, 64);
            this.label39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(101, 19);
            this.label39.TabIndex = 13;
            this.label39.Text = "Polling Delay";
            // 
            // iWSN200UPage
            // 
            this.iWSN200UPage.Controls.Add(this.groupBox8);
            this.iWSN200UPage.Controls.Add(this.groupBox7);
            this.iWSN200UPage.Location = new System.Drawing.Point(4, 28);
            this.iWSN200UPage.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UPage.Name = "iWSN200UPage";
            this.iWSN200UPage.Padding = new System.Windows.Forms.Padding(4);
            this.iWSN200UPage.Size = new System.Drawing.Size(857, 595);
            this.iWSN200UPage.TabIndex = 4;
            this.iWSN200UPage.Text = "iWSN-200U Info";
            this.iWSN200UPage.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panel4);
            this.groupBox8.Controls.Add(this.panel3);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(4, 176);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox8.Size = new System.Drawing.Size(849, 415);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Running Infomation";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.iWSN200UInfolistView);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(4, 65);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(841, 346);
            this.panel4.TabIndex = 35;
            // 
            // iWSN200UInfolistView
            // 
            this.iWSN200UInfolistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iWSN200UInfolistView.HideSelection = false;
            this.iWSN200UInfolistView.Location = new System.Drawing.Point(0, 0);
            this.iWSN200UInfolistView.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UInfolistView.Name = "iWSN200UInfolistView";
            this.iWSN200UInfolistView.Size = new System.Drawing.Size(841, 346);
            this.iWSN200UInfolistView.TabIndex = 408;
            this.iWSN200UInfolistView.UseCompatibleStateImageBehavior = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttoniWSN200UClearCnt);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(4, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(841, 41);
            this.panel3.TabIndex = 34;
            // 
            // buttoniWSN200UClearCnt
            // 
            this.buttoniWSN200UClearCnt.Location = new System.Drawing.Point(732, 4);
            this.buttoniWSN200UClearCnt.Margin = new System.Windows.Forms.Padding(4);
            this.buttoniWSN200UClearCnt.Name = "buttoniWSN200UClearCnt";
            this.buttoniWSN200UClearCnt.Size = new System.Drawing.Size(105, 30);
            this.buttoniWSN200UClearCnt.TabIndex = 407;
            this.buttoniWSN200UClearCnt.Text = "Clear Count";
            this.buttoniWSN200UClearCnt.UseVisualStyleBackColor = true;
            this.buttoniWSN200UClearCnt.Click += new System.EventHandler(this.buttoniWSN200UClearCnt_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.iWSN200UStatus);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.iWSN200UTimeSyncMode);
            this.groupBox7.Controls.Add(this.label67);
            this.groupBox7.Controls.Add(this.iWSN200USlaveTimeSyncDuty);
            this.groupBox7.Controls.Add(this.label68);
            this.groupBox7.Controls.Add(this.iWSN200UAlias);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.iWSN200UModbusID);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.iWSN200UGID);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.iWSN200URFCh);
            this.groupBox7.Controls.Add(this.label46);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(4, 4);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox7.Size = new System.Drawing.Size(849, 172);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Basic Information";
            // 
            // iWSN200UStatus
            // 
            this.iWSN200UStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200UStatus.Enabled = false;
            this.iWSN200UStatus.Location = new System.Drawing.Point(66, 132);
            this.iWSN200UStatus.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UStatus.Name = "iWSN200UStatus";
            this.iWSN200UStatus.Size = new System.Drawing.Size(775, 27);
            this.iWSN200UStatus.TabIndex = 406;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 135);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 19);
            this.label18.TabIndex = 39;
            this.label18.Text = "Status";
            // 
            // iWSN200UTimeSyncMode
            // 
            this.iWSN200UTimeSyncMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200UTimeSyncMode.Enabled = false;
            this.iWSN200UTimeSyncMode.Location = new System.Drawing.Point(598, 60);
            this.iWSN200UTimeSyncMode.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UTimeSyncMode.Name = "iWSN200UTimeSyncMode";
            this.iWSN200UTimeSyncMode.Size = new System.Drawing.Size(243, 27);
            this.iWSN200UTimeSyncMode.TabIndex = 404;
            this.iWSN200UTimeSyncMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(417, 64);
            this.label67.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(166, 19);
            this.label67.TabIndex = 37;
            this.label67.Text = "Slave Time Sync Mode";
            // 
            // iWSN200USlaveTimeSyncDuty
            // 
            this.iWSN200USlaveTimeSyncDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200USlaveTimeSyncDuty.Enabled = false;
            this.iWSN200USlaveTimeSyncDuty.Location = new System.Drawing.Point(177, 61);
            this.iWSN200USlaveTimeSyncDuty.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200USlaveTimeSyncDuty.Name = "iWSN200USlaveTimeSyncDuty";
            this.iWSN200USlaveTimeSyncDuty.Size = new System.Drawing.Size(175, 27);
            this.iWSN200USlaveTimeSyncDuty.TabIndex = 403;
            this.iWSN200USlaveTimeSyncDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(6, 64);
            this.label68.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(158, 19);
            this.label68.TabIndex = 35;
            this.label68.Text = "Slave Time Sync Duty";
            // 
            // iWSN200UAlias
            // 
            this.iWSN200UAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200UAlias.Enabled = false;
            this.iWSN200UAlias.Location = new System.Drawing.Point(56, 96);
            this.iWSN200UAlias.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UAlias.Name = "iWSN200UAlias";
            this.iWSN200UAlias.Size = new System.Drawing.Size(785, 27);
            this.iWSN200UAlias.TabIndex = 405;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 100);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(42, 19);
            this.label41.TabIndex = 22;
            this.label41.Text = "Alias";
            // 
            // iWSN200UModbusID
            // 
            this.iWSN200UModbusID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200UModbusID.Enabled = false;
            this.iWSN200UModbusID.Location = new System.Drawing.Point(104, 25);
            this.iWSN200UModbusID.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UModbusID.Name = "iWSN200UModbusID";
            this.iWSN200UModbusID.Size = new System.Drawing.Size(86, 27);
            this.iWSN200UModbusID.TabIndex = 400;
            this.iWSN200UModbusID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 28);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(86, 19);
            this.label42.TabIndex = 19;
            this.label42.Text = "Modbus ID";
            // 
            // iWSN200UGID
            // 
            this.iWSN200UGID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200UGID.Enabled = false;
            this.iWSN200UGID.Location = new System.Drawing.Point(755, 25);
            this.iWSN200UGID.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200UGID.Name = "iWSN200UGID";
            this.iWSN200UGID.Size = new System.Drawing.Size(86, 27);
            this.iWSN200UGID.TabIndex = 402;
            this.iWSN200UGID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(675, 28);
            this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(72, 19);
            this.label44.TabIndex = 16;
            this.label44.Text = "Group ID";
            // 
            // iWSN200URFCh
            // 
            this.iWSN200URFCh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200URFCh.Enabled = false;
            this.iWSN200URFCh.Location = new System.Drawing.Point(443, 25);
            this.iWSN200URFCh.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200URFCh.Name = "iWSN200URFCh";
            this.iWSN200URFCh.Size = new System.Drawing.Size(86, 27);
            this.iWSN200URFCh.TabIndex = 401;
            this.iWSN200URFCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(347, 28);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(88, 19);
            this.label46.TabIndex = 13;
            this.label46.Text = "RF Channel";
            // 
            // iWSN200RPage
            // 
            this.iWSN200RPage.Controls.Add(this.groupBox9);
            this.iWSN200RPage.Controls.Add(this.groupBox10);
            this.iWSN200RPage.Location = new System.Drawing.Point(4, 28);
            this.iWSN200RPage.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RPage.Name = "iWSN200RPage";
            this.iWSN200RPage.Padding = new System.Windows.Forms.Padding(4);
            this.iWSN200RPage.Size = new System.Drawing.Size(857, 595);
            this.iWSN200RPage.TabIndex = 5;
            this.iWSN200RPage.Text = "iWSN-200R Info";
            this.iWSN200RPage.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.panel6);
            this.groupBox9.Controls.Add(this.panel5);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(4, 176);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox9.Size = new System.Drawing.Size(849, 415);
            this.groupBox9.TabIndex = 18;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Running Infomation";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.iWSN200RInfolistView);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(4, 65);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(841, 346);
            this.panel6.TabIndex = 35;
            // 
            // iWSN200RInfolistView
            // 
            this.iWSN200RInfolistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iWSN200RInfolistView.HideSelection = false;
            this.iWSN200RInfolistView.Location = new System.Drawing.Point(0, 0);
            this.iWSN200RInfolistView.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RInfolistView.Name = "iWSN200RInfolistView";
            this.iWSN200RInfolistView.Size = new System.Drawing.Size(841, 346);
            this.iWSN200RInfolistView.TabIndex = 508;
            this.iWSN200RInfolistView.UseCompatibleStateImageBehavior = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.buttoniWSN200RClearCnt);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(4, 24);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(841, 41);
            this.panel5.TabIndex = 34;
            // 
            // buttoniWSN200RClearCnt
            // 
            this.buttoniWSN200RClearCnt.Location = new System.Drawing.Point(732, 6);
            this.buttoniWSN200RClearCnt.Margin = new System.Windows.Forms.Padding(4);
            this.buttoniWSN200RClearCnt.Name = "buttoniWSN200RClearCnt";
            this.buttoniWSN200RClearCnt.Size = new System.Drawing.Size(105, 30);
            this.buttoniWSN200RClearCnt.TabIndex = 507;
            this.buttoniWSN200RClearCnt.Text = "Clear Count";
            this.buttoniWSN200RClearCnt.UseVisualStyleBackColor = true;
            this.buttoniWSN200RClearCnt.Click += new System.EventHandler(this.buttoniWSN200RClearCnt_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.iWSN200RStatus);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.iWSN200RTimeSyncMode);
            this.groupBox10.Controls.Add(this.label69);
            this.groupBox10.Controls.Add(this.iWSN200RTimeSyncDuty);
            this.groupBox10.Controls.Add(this.label70);
            this.groupBox10.Controls.Add(this.iWSN200RAlias);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.iWSN200RModbusID);
            this.groupBox10.Controls.Add(this.label45);
            this.groupBox10.Controls.Add(this.iWSN200RGID);
            this.groupBox10.Controls.Add(this.label48);
            this.groupBox10.Controls.Add(this.iWSN200RRFCh);
            this.groupBox10.Controls.Add(this.label49);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox10.Location = new System.Drawing.Point(4, 4);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox10.Size = new System.Drawing.Size(849, 172);
            this.groupBox10.TabIndex = 17;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Basic Information";
            // 
            // iWSN200RStatus
            // 
            this.iWSN200RStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RStatus.Enabled = false;
            this.iWSN200RStatus.Location = new System.Drawing.Point(66, 132);
            this.iWSN200RStatus.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RStatus.Name = "iWSN200RStatus";
            this.iWSN200RStatus.Size = new System.Drawing.Size(775, 27);
            this.iWSN200RStatus.TabIndex = 506;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 135);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(52, 19);
            this.label19.TabIndex = 39;
            this.label19.Text = "Status";
            // 
            // iWSN200RTimeSyncMode
            // 
            this.iWSN200RTimeSyncMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RTimeSyncMode.Enabled = false;
            this.iWSN200RTimeSyncMode.Location = new System.Drawing.Point(598, 60);
            this.iWSN200RTimeSyncMode.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RTimeSyncMode.Name = "iWSN200RTimeSyncMode";
            this.iWSN200RTimeSyncMode.Size = new System.Drawing.Size(243, 27);
            this.iWSN200RTimeSyncMode.TabIndex = 504;
            this.iWSN200RTimeSyncMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(417, 64);
            this.label69.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(166, 19);
            this.label69.TabIndex = 37;
            this.label69.Text = "Slave Time Sync Mode";
            // 
            // iWSN200RTimeSyncDuty
            // 
            this.iWSN200RTimeSyncDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RTimeSyncDuty.Enabled = false;
            this.iWSN200RTimeSyncDuty.Location = new System.Drawing.Point(177, 61);
            this.iWSN200RTimeSyncDuty.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RTimeSyncDuty.Name = "iWSN200RTimeSyncDuty";
            this.iWSN200RTimeSyncDuty.Size = new System.Drawing.Size(175, 27);
            this.iWSN200RTimeSyncDuty.TabIndex = 503;
            this.iWSN200RTimeSyncDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(6, 64);
            this.label70.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(158, 19);
            this.label70.TabIndex = 35;
            this.label70.Text = "Slave Time Sync Duty";
            // 
            // iWSN200RAlias
            // 
            this.iWSN200RAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RAlias.Enabled = false;
            this.iWSN200RAlias.Location = new System.Drawing.Point(56, 96);
            this.iWSN200RAlias.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RAlias.Name = "iWSN200RAlias";
            this.iWSN200RAlias.Size = new System.Drawing.Size(785, 27);
            this.iWSN200RAlias.TabIndex = 505;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 100);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(42, 19);
            this.label43.TabIndex = 22;
            this.label43.Text = "Alias";
            // 
            // iWSN200RModbusID
            // 
            this.iWSN200RModbusID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RModbusID.Enabled = false;
            this.iWSN200RModbusID.Location = new System.Drawing.Point(104, 25);
            this.iWSN200RModbusID.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RModbusID.Name = "iWSN200RModbusID";
            this.iWSN200RModbusID.Size = new System.Drawing.Size(86, 27);
            this.iWSN200RModbusID.TabIndex = 500;
            this.iWSN200RModbusID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 28);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(86, 19);
            this.label45.TabIndex = 19;
            this.label45.Text = "Modbus ID";
            // 
            // iWSN200RGID
            // 
            this.iWSN200RGID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RGID.Enabled = false;
            this.iWSN200RGID.Location = new System.Drawing.Point(755, 25);
            this.iWSN200RGID.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RGID.Name = "iWSN200RGID";
            this.iWSN200RGID.Size = new System.Drawing.Size(86, 27);
            this.iWSN200RGID.TabIndex = 502;
            this.iWSN200RGID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(675, 28);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(72, 19);
            this.label48.TabIndex = 16;
            this.label48.Text = "Group ID";
            // 
            // iWSN200RRFCh
            // 
            this.iWSN200RRFCh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iWSN200RRFCh.Enabled = false;
            this.iWSN200RRFCh.Location = new System.Drawing.Point(443, 25);
            this.iWSN200RRFCh.Margin = new System.Windows.Forms.Padding(4);
            this.iWSN200RRFCh.Name = "iWSN200RRFCh";
            this.iWSN200RRFCh.Size = new System.Drawing.Size(86, 27);
            this.iWSN200RRFCh.TabIndex = 501;
            this.iWSN200RRFCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(347, 28);
            this.label49.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(88, 19);
            this.label49.TabIndex = 13;
            this.label49.Text = "RF Channel";
            // 
            // SlavePage
            // 
            this.SlavePage.Controls.Add(this.groupBox11);
            this.SlavePage.Controls.Add(this.groupBox12);
            this.SlavePage.Location = new System.Drawing.Point(4, 28);
            this.SlavePage.Margin = new System.Windows.Forms.Padding(4);
            this.SlavePage.Name = "SlavePage";
            this.SlavePage.Size = new System.Drawing.Size(857, 595);
            this.SlavePage.TabIndex = 6;
            this.SlavePage.Text = "Slave Info";
            this.SlavePage.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.SlaveDataInfoGroupBox);
            this.groupBox11.Controls.Add(this.CmdToSlaveGroupBox);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(0, 172);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox11.Size = new System.Drawing.Size(857, 423);
            this.groupBox11.TabIndex = 20;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Running Infomation";
            // 
            // SlaveDataInfoGroupBox
            // 
            this.SlaveDataInfoGroupBox.Controls.Add(this.DataValuesGroupBox);
            this.SlaveDataInfoGroupBox.Controls.Add(this.ComQualitygroupBox);
            this.SlaveDataInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SlaveDataInfoGroupBox.Location = new System.Drawing.Point(4, 24);
            this.SlaveDataInfoGroupBox.Name = "SlaveDataInfoGroupBox";
            this.SlaveDataInfoGroupBox.Size = new System.Drawing.Size(427, 395);
            this.SlaveDataInfoGroupBox.TabIndex = 8;
            this.SlaveDataInfoGroupBox.TabStop = false;
            this.SlaveDataInfoGroupBox.Text = "Data Information";
            // 
            // DataValuesGroupBox
            // 
            this.DataValuesGroupBox.Controls.Add(this.SlaveInfoShowlistView);
            this.DataValuesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataValuesGroupBox.Location = new System.Drawing.Point(3, 102);
            this.DataValuesGroupBox.Name = "DataValuesGroupBox";
            this.DataValuesGroupBox.Size = new System.Drawing.Size(421, 290);
            this.DataValuesGroupBox.TabIndex = 84;
            this.DataValuesGroupBox.TabStop = false;
            this.DataValuesGroupBox.Text = "Values";
            // 
            // SlaveInfoShowlistView
            // 
            this.SlaveInfoShowlistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SlaveInfoShowlistView.HideSelection = false;
            this.SlaveInfoShowlistView.Location = new System.Drawing.Point(3, 23);
            this.SlaveInfoShowlistView.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveInfoShowlistView.Name = "SlaveInfoShowlistView";
            this.SlaveInfoShowlistView.Size = new System.Drawing.Size(415, 264);
            this.SlaveInfoShowlistView.TabIndex = 608;
            this.SlaveInfoShowlistView.UseCompatibleStateImageBehavior = false;
            // 
            // ComQualitygroupBox
            // 
            this.ComQualitygroupBox.Controls.Add(this.CommQualityPic);
            this.ComQualitygroupBox.Controls.Add(this.label24);
            this.ComQualitygroupBox.Controls.Add(this.RSSIdBmValue);
            this.ComQualitygroupBox.Controls.Add(this.label23);
            this.ComQualitygroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComQualitygroupBox.Location = new System.Drawing.Point(3, 23);
            this.ComQualitygroupBox.Name = "ComQualitygroupBox";
            this.ComQualitygroupBox.Size = new System.Drawing.Size(421, 79);
            this.ComQualitygroupBox.TabIndex = 83;
            this.ComQualitygroupBox.TabStop = false;
            this.ComQualitygroupBox.Text = "Current Communication Quality";
            // 
            // CommQualityPic
            // 
            this.CommQualityPic.Image = global::iWSN_Utility.Properties.Resources.wifi_0;
            this.CommQualityPic.Location = new System.Drawing.Point(353, 20);
            this.CommQualityPic.Name = "CommQualityPic";
            this.CommQualityPic.Size = new System.Drawing.Size(48, 48);
            this.CommQualityPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CommQualityPic.TabIndex = 87;
            this.CommQualityPic.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(266, 36);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 19);
            this.label24.TabIndex = 86;
            this.label24.Text = "dBm";
            // 
            // RSSIdBmValue
            // 
            this.RSSIdBmValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RSSIdBmValue.Location = new System.Drawing.Point(138, 34);
            this.RSSIdBmValue.Margin = new System.Windows.Forms.Padding(4);
            this.RSSIdBmValue.Name = "RSSIdBmValue";
            this.RSSIdBmValue.Size = new System.Drawing.Size(120, 27);
            this.RSSIdBmValue.TabIndex = 607;
            this.RSSIdBmValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 36);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(121, 19);
            this.label23.TabIndex = 14;
            this.label23.Text = "RSSI dBm Value";
            // 
            // CmdToSlaveGroupBox
            // 
            this.CmdToSlaveGroupBox.Controls.Add(this.SlaveCmdParaTextBox);
            this.CmdToSlaveGroupBox.Controls.Add(this.label_SlaveCmdParaTitle);
            this.CmdToSlaveGroupBox.Controls.Add(this.label_SlaveCmdType);
            this.CmdToSlaveGroupBox.Controls.Add(this.button_TxSlaveCmd);
            this.CmdToSlaveGroupBox.Controls.Add(this.comboBox_SlaveCmdType);
            this.CmdToSlaveGroupBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.CmdToSlaveGroupBox.Location = new System.Drawing.Point(431, 24);
            this.CmdToSlaveGroupBox.Name = "CmdToSlaveGroupBox";
            this.CmdToSlaveGroupBox.Size = new System.Drawing.Size(422, 395);
            this.CmdToSlaveGroupBox.TabIndex = 7;
            this.CmdToSlaveGroupBox.TabStop = false;
            this.CmdToSlaveGroupBox.Text = "Command to Slave";
            // 
            // SlaveCmdParaTextBox
            // 
            this.SlaveCmdParaTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveCmdParaTextBox.Location = new System.Drawing.Point(144, 67);
            this.SlaveCmdParaTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveCmdParaTextBox.Name = "SlaveCmdParaTextBox";
            this.SlaveCmdParaTextBox.Size = new System.Drawing.Size(191, 27);
            this.SlaveCmdParaTextBox.TabIndex = 610;
            this.SlaveCmdParaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_SlaveCmdParaTitle
            // 
            this.label_SlaveCmdParaTitle.AutoSize = true;
            this.label_SlaveCmdParaTitle.Location = new System.Drawing.Point(6, 71);
            this.label_SlaveCmdParaTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SlaveCmdParaTitle.Name = "label_SlaveCmdParaTitle";
            this.label_SlaveCmdParaTitle.Size = new System.Drawing.Size(130, 19);
            this.label_SlaveCmdParaTitle.TabIndex = 14;
            this.label_SlaveCmdParaTitle.Text = "Set value to (Dec)";
            // 
            // label_SlaveCmdType
            // 
            this.label_SlaveCmdType.AutoSize = true;
            this.label_SlaveCmdType.Location = new System.Drawing.Point(6, 31);
            this.label_SlaveCmdType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SlaveCmdType.Name = "label_SlaveCmdType";
            this.label_SlaveCmdType.Size = new System.Drawing.Size(83, 19);
            this.label_SlaveCmdType.TabIndex = 13;
            this.label_SlaveCmdType.Text = "Command";
            // 
            // button_TxSlaveCmd
            // 
            this.button_TxSlaveCmd.Location = new System.Drawing.Point(344, 67);
            this.button_TxSlaveCmd.Margin = new System.Windows.Forms.Padding(4);
            this.button_TxSlaveCmd.Name = "button_TxSlaveCmd";
            this.button_TxSlaveCmd.Size = new System.Drawing.Size(66, 27);
            this.button_TxSlaveCmd.TabIndex = 611;
            this.button_TxSlaveCmd.Text = "Send";
            this.button_TxSlaveCmd.UseVisualStyleBackColor = true;
            this.button_TxSlaveCmd.Click += new System.EventHandler(this.button_TxSlaveCmd_Click);
            // 
            // comboBox_SlaveCmdType
            // 
            this.comboBox_SlaveCmdType.FormattingEnabled = true;
            this.comboBox_SlaveCmdType.Location = new System.Drawing.Point(97, 27);
            this.comboBox_SlaveCmdType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_SlaveCmdType.Name = "comboBox_SlaveCmdType";
            this.comboBox_SlaveCmdType.Size = new System.Drawing.Size(312, 27);
            this.comboBox_SlaveCmdType.TabIndex = 609;
            this.comboBox_SlaveCmdType.SelectedIndexChanged += new System.EventHandler(this.comboBox_SlaveCmdType_SelectedIndexChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.SlaveLifeTimeout);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.SlaveStatus);
            this.groupBox12.Controls.Add(this.label22);
            this.groupBox12.Controls.Add(this.label12);
            this.groupBox12.Controls.Add(this.AutoPackageRecovery);
            this.groupBox12.Controls.Add(this.SlaveWorkingMode);
            this.groupBox12.Controls.Add(this.SlaveAlias);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Controls.Add(this.SlaveExtensionType);
            this.groupBox12.Controls.Add(this.label52);
            this.groupBox12.Controls.Add(this.SlaveNodeID);
            this.groupBox12.Controls.Add(this.label54);
            this.groupBox12.Controls.Add(this.SlaveDeviceType);
            this.groupBox12.Controls.Add(this.label55);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox12.Location = new System.Drawing.Point(0, 0);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox12.Size = new System.Drawing.Size(857, 172);
            this.groupBox12.TabIndex = 19;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Basic Information";
            // 
            // SlaveStatus
            // 
            this.SlaveStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveStatus.Enabled = false;
            this.SlaveStatus.Location = new System.Drawing.Point(66, 132);
            this.SlaveStatus.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveStatus.Name = "SlaveStatus";
            this.SlaveStatus.Size = new System.Drawing.Size(783, 27);
            this.SlaveStatus.TabIndex = 606;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 135);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(52, 19);
            this.label22.TabIndex = 41;
            this.label22.Text = "Status";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(258, 64);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 19);
            this.label12.TabIndex = 27;
            this.label12.Text = "Working Mode";
            // 
            // AutoPackageRecovery
            // 
            this.AutoPackageRecovery.AutoSize = true;
            this.AutoPackageRecovery.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AutoPackageRecovery.Enabled = false;
            this.AutoPackageRecovery.Location = new System.Drawing.Point(6, 64);
            this.AutoPackageRecovery.Margin = new System.Windows.Forms.Padding(4);
            this.AutoPackageRecovery.Name = "AutoPackageRecovery";
            this.AutoPackageRecovery.Size = new System.Drawing.Size(229, 23);
            this.AutoPackageRecovery.TabIndex = 603;
            this.AutoPackageRecovery.Text = "Auto Package Loss Recovery";
            this.AutoPackageRecovery.UseVisualStyleBackColor = true;
            // 
            // SlaveWorkingMode
            // 
            this.SlaveWorkingMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveWorkingMode.Enabled = false;
            this.SlaveWorkingMode.Location = new System.Drawing.Point(381, 60);
            this.SlaveWorkingMode.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveWorkingMode.Name = "SlaveWorkingMode";
            this.SlaveWorkingMode.Size = new System.Drawing.Size(468, 27);
            this.SlaveWorkingMode.TabIndex = 604;
            // 
            // SlaveAlias
            // 
            this.SlaveAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveAlias.Enabled = false;
            this.SlaveAlias.Location = new System.Drawing.Point(308, 96);
            this.SlaveAlias.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveAlias.Name = "SlaveAlias";
            this.SlaveAlias.Size = new System.Drawing.Size(541, 27);
            this.SlaveAlias.TabIndex = 605;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(258, 98);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(42, 19);
            this.label51.TabIndex = 22;
            this.label51.Text = "Alias";
            // 
            // SlaveExtensionType
            // 
            this.SlaveExtensionType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveExtensionType.Enabled = false;
            this.SlaveExtensionType.Location = new System.Drawing.Point(514, 25);
            this.SlaveExtensionType.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveExtensionType.Name = "SlaveExtensionType";
            this.SlaveExtensionType.Size = new System.Drawing.Size(154, 27);
            this.SlaveExtensionType.TabIndex = 601;
            this.SlaveExtensionType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(394, 28);
            this.label52.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(112, 19);
            this.label52.TabIndex = 19;
            this.label52.Text = "Extension Type";
            // 
            // SlaveNodeID
            // 
            this.SlaveNodeID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveNodeID.Enabled = false;
            this.SlaveNodeID.Location = new System.Drawing.Point(763, 25);
            this.SlaveNodeID.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveNodeID.Name = "SlaveNodeID";
            this.SlaveNodeID.Size = new System.Drawing.Size(86, 27);
            this.SlaveNodeID.TabIndex = 602;
            this.SlaveNodeID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(688, 28);
            this.label54.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(67, 19);
            this.label54.TabIndex = 13;
            this.label54.Text = "Node ID";
            // 
            // SlaveDeviceType
            // 
            this.SlaveDeviceType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveDeviceType.Enabled = false;
            this.SlaveDeviceType.Location = new System.Drawing.Point(108, 25);
            this.SlaveDeviceType.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveDeviceType.Name = "SlaveDeviceType";
            this.SlaveDeviceType.Size = new System.Drawing.Size(275, 27);
            this.SlaveDeviceType.TabIndex = 600;
            this.SlaveDeviceType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 28);
            this.label55.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(88, 19);
            this.label55.TabIndex = 11;
            this.label55.Text = "DeviceType";
            // 
            // RightClickMenu
            // 
            this.RightClickMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddCOMPortToolStripMenuItem,
            this.AddEthernetDataCollectorsToolStripMenuItem,
            this.AddMDC711DToolStripMenuItem,
            this.AddCOMDataCollectorsToolStripMenuItem,
            this.AddSlavesToolStripMenuItem,
            this.DeleteMeToolStripMenuItem1,
            this.modifyConfigurationToolStripMenuItem});
            this.RightClickMenu.Name = "RightClickMenu";
            this.RightClickMenu.Size = new System.Drawing.Size(337, 172);
            // 
            // AddCOMPortToolStripMenuItem
            // 
            this.AddCOMPortToolStripMenuItem.Name = "AddCOMPortToolStripMenuItem";
            this.AddCOMPortToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.AddCOMPortToolStripMenuItem.Text = "Add COM Port";
            this.AddCOMPortToolStripMenuItem.Click += new System.EventHandler(this.AddCOMPortToolStripMenuItem_Click);
            // 
            // AddEthernetDataCollectorsToolStripMenuItem
            // 
            this.AddEthernetDataCollectorsToolStripMenuItem.Name = "AddEthernetDataCollectorsToolStripMenuItem";
            this.AddEthernetDataCollectorsToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.AddEthernetDataCollectorsToolStripMenuItem.Text = "Add iWSN Ethernet Concentrator";
            this.AddEthernetDataCollectorsToolStripMenuItem.Click += new System.EventHandler(this.AddEthernetDataCollectorsToolStripMenuItem_Click);
            // 
            // AddMDC711DToolStripMenuItem
            // 
            this.AddMDC711DToolStripMenuItem.Name = "AddMDC711DToolStripMenuItem";
            this.AddMDC711DToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.AddMDC711DToolStripMenuItem.Text = "Add MDC-711D";
            this.AddMDC711DToolStripMenuItem.Click += new System.EventHandler(this.AddMDC711DToolStripMenuItem_Click);
            // 
            // AddCOMDataCollectorsToolStripMenuItem
            // 
            this.AddCOMDataCollectorsToolStripMenuItem.Name = "AddCOMDataCollectorsToolStripMenuItem";
            this.AddCOMDataCollectorsToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.AddCOMDataCollectorsToolStripMenuItem.Text = "Add iWSN RS-232/485 Concentrator";
            this.AddCOMDataCollectorsToolStripMenuItem.Click += new System.EventHandler(this.AddCOMDataCollectorsToolStripMenuItem_Click);
            // 
            // AddSlavesToolStripMenuItem
            // 
            this.AddSlavesToolStripMenuItem.Name = "AddSlavesToolStripMenuItem";
            this.AddSlavesToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.AddSlavesToolStripMenuItem.Text = "Add iWSN Sensors";
            this.AddSlavesToolStripMenuItem.Click += new System.EventHandler(this.AddSlavesToolStripMenuItem_Click);
            // 
            // DeleteMeToolStripMenuItem1
            // 
            this.DeleteMeToolStripMenuItem1.Name = "DeleteMeToolStripMenuItem1";
            this.DeleteMeToolStripMenuItem1.Size = new System.Drawing.Size(336, 24);
            this.DeleteMeToolStripMenuItem1.Text = "Delete Me";
            this.DeleteMeToolStripMenuItem1.Click += new System.EventHandler(this.DeleteMeToolStripMenuItem1_Click);
            // 
            // modifyConfigurationToolStripMenuItem
            // 
            this.modifyConfigurationToolStripMenuItem.Name = "modifyConfigurationToolStripMenuItem";
            this.modifyConfigurationToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.modifyConfigurationToolStripMenuItem.Text = "Modify Configuration";
            this.modifyConfigurationToolStripMenuItem.Click += new System.EventHandler(this.modifyConfigurationToolStripMenuItem_Click);
            // 
            // iWSNUtilitybackgroundWorker
            // 
            this.iWSNUtilitybackgroundWorker.WorkerReportsProgress = true;
            this.iWSNUtilitybackgroundWorker.WorkerSupportsCancellation = true;
            // 
            // iWSNUtilitynotifyIcon
            // 
            this.iWSNUtilitynotifyIcon.ContextMenuStrip = this.NotifycontextMenuStrip;
            this.iWSNUtilitynotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("iWSNUtilitynotifyIcon.Icon")));
            this.iWSNUtilitynotifyIcon.Text = "iWSN Data Center";
            this.iWSNUtilitynotifyIcon.Visible = true;
            this.iWSNUtilitynotifyIcon.BalloonTipClicked += new System.EventHandler(this.iWSNUtilitynotifyIcon_BalloonTipClicked);
            this.iWSNUtilitynotifyIcon.DoubleClick += new System.EventHandler(this.iWSNUtilitynotifyIcon_DoubleClick);
            // 
            // NotifycontextMenuStrip
            // 
            this.NotifycontextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.NotifycontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem1});
            this.NotifycontextMenuStrip.Name = "NotifycontextMenuStrip";
            this.NotifycontextMenuStrip.Size = new System.Drawing.Size(103, 28);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(102, 24);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // ShowInfoTimer
            // 
            this.ShowInfoTimer.Interval = 500;
            this.ShowInfoTimer.Tick += new System.EventHandler(this.ShowInfoTimer_Tick);
            // 
            // SqlSaveTimer
            // 
            this.SqlSaveTimer.Interval = 1000;
            this.SqlSaveTimer.Tick += new System.EventHandler(this.SqlSaveTimer_Tick);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 98);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 19);
            this.label25.TabIndex = 607;
            this.label25.Text = "Life Timeout";
            // 
            // SlaveLifeTimeout
            // 
            this.SlaveLifeTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlaveLifeTimeout.Enabled = false;
            this.SlaveLifeTimeout.Location = new System.Drawing.Point(113, 96);
            this.SlaveLifeTimeout.Margin = new System.Windows.Forms.Padding(4);
            this.SlaveLifeTimeout.Name = "SlaveLifeTimeout";
            this.SlaveLifeTimeout.Size = new System.Drawing.Size(122, 27);
            this.SlaveLifeTimeout.TabIndex = 608;
            this.SlaveLifeTimeout.Text = "60 minutes";
            this.SlaveLifeTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1479, 703);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.MainstatusStrip);
            this.Controls.Add(this.MainConfigMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Main";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iWSN Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.MainConfigMenuStrip.ResumeLayout(false);
            this.MainConfigMenuStrip.PerformLayout();
            this.MainstatusStrip.ResumeLayout(false);
            this.MainstatusStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.DeviceContent.ResumeLayout(false);
            this.ComputerPage.ResumeLayout(false);
            this.SystemIfListGroupBox.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBoxSystemSetting.ResumeLayout(false);
            this.groupBoxSystemSetting.PerformLayout();
            this.groupBoxDataLoggingSetting.ResumeLayout(false);
            this.groupBoxDataLoggingSetting.PerformLayout();
            this.groupBoxNTPClientSetting.ResumeLayout(false);
            this.groupBoxNTPClientSetting.PerformLayout();
            this.COMPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MDC711DPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.iWSN200EPage.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.iWSN200UPage.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.iWSN200RPage.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.SlavePage.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.SlaveDataInfoGroupBox.ResumeLayout(false);
            this.DataValuesGroupBox.ResumeLayout(false);
            this.ComQualitygroupBox.ResumeLayout(false);
            this.ComQualitygroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommQualityPic)).EndInit();
            this.CmdToSlaveGroupBox.ResumeLayout(false);
            this.CmdToSlaveGroupBox.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.RightClickMenu.ResumeLayout(false);
            this.NotifycontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MainConfigMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EventLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NTPDebugLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem phDebugLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem txRxDebugLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.StatusStrip MainstatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMsg;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView DevTree;
        private System.Windows.Forms.ImageList ImgDev;
        private System.Windows.Forms.TabControl DeviceContent;
        private System.Windows.Forms.TabPage ComputerPage;
        private System.Windows.Forms.GroupBox SystemIfListGroupBox;
        private System.Windows.Forms.ListView SystemlistView;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBoxSystemSetting;
        private System.Windows.Forms.CheckBox EnableAutoDataCollection;
        private System.Windows.Forms.GroupBox groupBoxDataLoggingSetting;
        private System.Windows.Forms.TextBox textBoxDBIP;
        private System.Windows.Forms.RadioButton DataLogType2;
        private System.Windows.Forms.Button buttonDBConnectTest;
        private System.Windows.Forms.TextBox textBoxDBPort;
        private System.Windows.Forms.TextBox textBoxDBPassword;
        private System.Windows.Forms.TextBox textBoxDBUserName;
        private System.Windows.Forms.Label labelDBPort;
        private System.Windows.Forms.Label labelDBIP;
        private System.Windows.Forms.Label labelDBPassword;
        private System.Windows.Forms.Label labelDBUserName;
        private System.Windows.Forms.Button ButtonChangePath;
        private System.Windows.Forms.TextBox textBoxLogFilePath;
        private System.Windows.Forms.Label labelToThePath;
        private System.Windows.Forms.ComboBox comboBoxLogFileTimeSector;
        private System.Windows.Forms.ComboBox comboBoxDBType;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label labelSaveToFile;
        private System.Windows.Forms.RadioButton DataLogType1;
        private System.Windows.Forms.RadioButton DataLogType0;
        private System.Windows.Forms.GroupBox groupBoxNTPClientSetting;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox TimeCaliDuty;
        private System.Windows.Forms.TextBox Server1IP;
        private System.Windows.Forms.CheckBox EnableSever3checkBox;
        private System.Windows.Forms.CheckBox EnableSever2checkBox;
        private System.Windows.Forms.TextBox Server2IP;
        private System.Windows.Forms.CheckBox EnableSever1checkBox;
        private System.Windows.Forms.TextBox Server3IP;
        private System.Windows.Forms.Button StartBtn;
        private System.Windows.Forms.TabPage COMPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox COMAvgCycleTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox COMMinCycleTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox COMMaxCycleTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox COMAPTimeSyncDuty;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox COMModbusTimeout;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox COMAlias;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox COMBaud;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox COMPollingDuty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox COMPortNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage MDC711DPage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox MDCAvgCycleTime;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox MDCMinCycleTime;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox MDCMaxCycleTime;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox MDCPort;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox MDCAPTimeSyncDuty;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox MDCAlias;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox MDCIPAddress;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox MDCModbusTimeout;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox MDCStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox MDCPollingDuty;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage iWSN200EPage;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView iWSN200EInfolistView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttoniWSN200EClearCnt;
        private System.Windows.Forms.TextBox iWSN200EAvgCycleTime;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox iWSN200EMinCycleTime;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox iWSN200EMaxCycleTime;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox iWSN200EStatus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox iWSN200EAPTimeSyncDuty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox iWSN200EPort;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox iWSN200ETimeSyncMode;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox iWSN200ESlaveTimeSyncDuty;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox iWSN200EGID;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox iWSN200ERFCh;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox iWSN200EModbusTimeout;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox iWSN200EAlias;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox iWSN200EIPAddress;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox iWSN200EPollingDuty;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TabPage iWSN200UPage;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ListView iWSN200UInfolistView;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttoniWSN200UClearCnt;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox iWSN200UStatus;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox iWSN200UTimeSyncMode;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox iWSN200USlaveTimeSyncDuty;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox iWSN200UAlias;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox iWSN200UModbusID;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox iWSN200UGID;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox iWSN200URFCh;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TabPage iWSN200RPage;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ListView iWSN200RInfolistView;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button buttoniWSN200RClearCnt;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox iWSN200RStatus;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox iWSN200RTimeSyncMode;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox iWSN200RTimeSyncDuty;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox iWSN200RAlias;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox iWSN200RModbusID;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox iWSN200RGID;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox iWSN200RRFCh;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TabPage SlavePage;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox SlaveDataInfoGroupBox;
        private System.Windows.Forms.GroupBox DataValuesGroupBox;
        private System.Windows.Forms.ListView SlaveInfoShowlistView;
        private System.Windows.Forms.GroupBox ComQualitygroupBox;
        private System.Windows.Forms.PictureBox CommQualityPic;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox RSSIdBmValue;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox CmdToSlaveGroupBox;
        private System.Windows.Forms.TextBox SlaveCmdParaTextBox;
        private System.Windows.Forms.Label label_SlaveCmdParaTitle;
        private System.Windows.Forms.Label label_SlaveCmdType;
        private System.Windows.Forms.Button button_TxSlaveCmd;
        private System.Windows.Forms.ComboBox comboBox_SlaveCmdType;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox SlaveStatus;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox AutoPackageRecovery;
        private System.Windows.Forms.TextBox SlaveWorkingMode;
        private System.Windows.Forms.TextBox SlaveAlias;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox SlaveExtensionType;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox SlaveNodeID;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox SlaveDeviceType;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ContextMenuStrip RightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem AddCOMPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddEthernetDataCollectorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddMDC711DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddCOMDataCollectorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddSlavesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteMeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem modifyConfigurationToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker iWSNUtilitybackgroundWorker;
        private System.Windows.Forms.NotifyIcon iWSNUtilitynotifyIcon;
        private System.Windows.Forms.ContextMenuStrip NotifycontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.Timer ShowInfoTimer;
        private System.Windows.Forms.Timer SqlSaveTimer;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox SlaveLifeTimeout;
    }
}
