/*
 * Starts or stops data collection from the device tree. On start it checks every COM port,
 * iWSN-200E access point and MDC-711D interface for slaves, and prepares the database or the log
 * folder. It then enables NTP and, for each interface, builds a SlaveInfo array, passes it to
 * iWSNDC_Init, and for enabled interfaces calls iWSNDC_Install and records an InterfaceInfo in
 * SysInterfaceInfo. After a progress dialog it flags dead slaves in the tree and switches the UI
 * to "Stop". On stop it clears IsDataCollecting, stops the collection thread and rebuilds the
 * interface list; every aborted start calls RestoreSystemInterface, shows a message and returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iWSNDataCollector_Net;
using static iWSNDataCollector_Net.iWSNDataCollector;
using Microsoft.Win32;
using MySql.Data.MySqlClient;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        /// <summary>
        /// Returns false only when a start is aborted and true when either branch finishes.
        /// IsDataCollecting decides the branch, and it becomes true only as the last step of a
        /// start, so any failed start leaves the next call on the start branch again.
        /// </summary>
        private bool BeginOrStopDataCollection()
        {
            // Both flags are reset at the top of each per-interface pass. isSupplement ends up in
            // the InterfaceInfo entry, and systemTimeSyncEnable decides whether AP time
            // calibration is enabled for that interface.
            bool isSupplement, systemTimeSyncEnable;
            // Holds the return code of each iWSNDataCollector call; any nonzero value aborts the
            // start.
            short nErr;
            List<string> NTPServerIPList = new List<string>();
            // Calibration periods in milliseconds, chosen by TimeCaliDuty.SelectedIndex, so that
            // index must lie in 0..7; for example index 3 gives 30 * 60000 = 1 800 000 ms.
            uint[] NTPCaliDuty = {
                15000,      //15 sec
                30000,      //30 sec
                60000,      //1 min
                30 * 60000, //30 min
                4 * 3600000,//4 hours
                6 * 3600000,//6 hours,
                12 * 3600000,//12 hours
                24 * 3600000//24 hours
            };

            // These UI changes run before either branch; on the start branch every failure path
            // calls RestoreSystemInterface before returning.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            button_TxSlaveCmd.Enabled = true;
            groupBoxDataLoggingSetting.Enabled = false;
            groupBoxNTPClientSetting.Enabled = false;
            groupBoxSystemSetting.Enabled = false;

            // Maps the combo position to DataLogFileTimeSection: 0→1, 1→2, 2→4, 4→12, 5→24. Index
            // 3, and any other value including -1 for no selection, falls to the default of 8.
            switch (comboBoxLogFileTimeSector.SelectedIndex)
            {
                case 0:
                    DataLogFileTimeSection = 1;
                    break;
                case 1:
                    DataLogFileTimeSection = 2;
                    break;
                case 2:
                    DataLogFileTimeSection = 4;
                    break;
                case 4:
                    DataLogFileTimeSection = 12;
                    break;
                case 5:
                    DataLogFileTimeSection = 24;
                    break;
                default:
                    DataLogFileTimeSection = 8;
                    break;
            }

            // Start branch: validate the tree, prepare storage, then initialise and install each
            // interface in the order COM, iWSN-200E, MDC-711D.
            if (!this.IsDataCollecting)
            {
                bool anyInterfaceEnable = false;
                byte APID;

                // Receives the handle from each iWSNDC_Init. It is stored as the interface's
                // InterfaceID, and the dead-slave pass below uses it as the index into
                // SysInterfaceInfo.
                ushort iWSNDCInstallIndex = 0;
                // Nine words of physical parameters passed to iWSNDC_Init. COM ports fill words
                // 0..3 and, because they run first on a fresh array, leave 4..8 at zero; Ethernet
                // interfaces copy all nine from IP_Port.
                ushort[] InitPara = new ushort[9];

                // anyInterfaceEnable becomes true for any enabled entry before the empty checks
                // run, so it stays true even if the user then skips and disables that interface;
                // the SumOfSlave check further down rejects a run where every interface was
                // skipped.
                anyInterfaceEnable = false;


                // First pass over COM ports: validation only, nothing is opened yet.
                for (var i = 0; i < COMList.Count; i++)
                {
                    // 0xFFFF marks an interface with no handle yet; only interfaces that reach
                    // iWSNDC_Init get a real index.
                    COMList[i].InterfaceID = 0xFFFF;
                    if (COMList[i].IsEnable)
                    {
                        anyInterfaceEnable = true;
                        // A port with no AP underneath asks the user: Yes disables the port and
                        // skips its child check, No aborts the start. A YesNo box returns only
                        // these two results.
                        if (COMList[i].ChildNode.Count == 0)
                        {
                            var queryUserDialog = MessageBox.Show("No iWSN-200U or iWSN-200R in " + COMList[i].Name + ", do you want to skip this error and go on?", "Querry",MessageBoxButtons.YesNo);
                            if (queryUserDialog == System.Windows.Forms.DialogResult.Yes)
                            {
                                COMList[i].IsEnable = false;
                                continue;
                            }
                            if (queryUserDialog == System.Windows.Forms.DialogResult.No)
                            {
                                RestoreSystemInterface();
                                System.Windows.Forms.MessageBox.Show("No iWSN-200U or iWSN-200R in " + COMList[i].Name + ", please add at least one iWSN-200U or iWSN-200R to the COM port.", "Error");
                                return false;
                            }
                        }
                        for (int j = 0; j < COMList[i].ChildNode.Count; j++)
                        {
                            // An AP without slaves only aborts on No. On Yes the port stays
                            // enabled, and the AP simply adds zero to the port's slave count
                            // later.
                            if (COMList[i].ChildNode[j].ChildNode.Count == 0)
                            {
                                var queryUserDialog = MessageBox.Show("No slave is in " + COMList[i].Name + " : " + COMList[i].ChildNode[j].Name + ", do you want to skip this error and go on?", "Querry", MessageBoxButtons.YesNo);
                                if (queryUserDialog == System.Windows.Forms.DialogResult.No)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("No slave is in " + COMList[i].Name + " : " + COMList[i].ChildNode[j].Name + ", please add at least one slave to the iWSN-200U or iWSN-200R.", "Error");
                                    return false;
                                }
                            }
                        }
                    }
                }
                // An iWSN-200E holds its slaves directly, so only one level is checked; Yes
                // disables it, and no continue is needed because nothing follows in the loop body.
                for (var i = 0; i < EAPList.Count; i++)
                {
                    EAPList[i].InterfaceID = 0xFFFF;
                    if (EAPList[i].IsEnable)
                    {
                        anyInterfaceEnable = true;
                        if (EAPList[i].ChildNode.Count == 0)
                        {
                            var queryUserDialog = MessageBox.Show("No slave is in " + EAPList[i].Name + ", do you want to skip this error and go on?", "Querry", MessageBoxButtons.YesNo);
                            if (queryUserDialog == System.Windows.Forms.DialogResult.Yes)
                            {
                                EAPList[i].IsEnable = false;
                            }
                            else if (queryUserDialog == System.Windows.Forms.DialogResult.No)
                            {
                                RestoreSystemInterface();
                                System.Windows.Forms.MessageBox.Show("No slave is in " + EAPList[i].Name + ", please add at least one slave to the iWSN-200E.", "Error");
                                return false;
                            }
                        }
                    }
                }
                // MDC-711D interfaces are validated exactly like COM ports: AP level first, then
                // slaves under each AP.
                for (var i = 0; i < MDCList.Count; i++)
                {
                    MDCList[i].InterfaceID = 0xFFFF;
                    if (MDCList[i].IsEnable)
                    {
                        anyInterfaceEnable = true;
                        if (MDCList[i].ChildNode.Count == 0)
                        {
                            var queryUserDialog = MessageBox.Show("No iWSN-200U or iWSN-200R in " + MDCList[i].Name + ", do you want to skip this error and go on?", "Querry",MessageBoxButtons.YesNo);
                            if (queryUserDialog == System.Windows.Forms.DialogResult.Yes)
                            {
                                MDCList[i].IsEnable = false;
                                continue;
                            }
                            if (queryUserDialog == System.Windows.Forms.DialogResult.No)
                            {
                                RestoreSystemInterface();
                                System.Windows.Forms.MessageBox.Show("No iWSN-200U or iWSN-200R in " + MDCList[i].Name + ", please add at least one iWSN-200U or iWSN-200R to the MDC-711D.", "Error");
                                return false;
                            }
                        }
                        for (int j = 0; j < MDCList[i].ChildNode.Count; j++)
                        {
                            if (MDCList[i].ChildNode[j].ChildNode.Count == 0)
                            {
                                var queryUserDialog = MessageBox.Show("No slave is in " + MDCList[i].Name + " : " + MDCList[i].ChildNode[j].Name + ", do you want to skip this error and go on?", "Querry", MessageBoxButtons.YesNo);
                                if (queryUserDialog == System.Windows.Forms.DialogResult.No)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("No slave is in " + MDCList[i].Name + " : " + MDCList[i].ChildNode[j].Name + ", please add at least one slave to the iWSN-200U or iWSN-200R.", "Error");
                                    return false;
                                }
                            }
                        }
                    }
                }
                if (!anyInterfaceEnable)
                {
                    RestoreSystemInterface();
                    System.Windows.Forms.MessageBox.Show("No activated interface, please activate at least one interface.", "Error");
                    return false;
                }

                // The database is reached once here with the form's settings to verify them and
                // create the iwsndata database, and only then is SqlDataSaver given its final
                // connection string.
                if (this.IsLogDataToDB)
                {
                    // SelectedSQLType comes straight from the combo position and is compared with
                    // SQLType.MySQL below; any other value takes the SQL Server path.
                    this.SelectedSQLType = this.comboBoxDBType.SelectedIndex;
                    SqlDataSaver.SetSqlType(this.SelectedSQLType);
                    //reconnect to database
                    SqlDataSaver.Clear();

                    UInt32 port;
                    System.Net.IPAddress ip;
                    //ip and port syntax checking
                    if (System.Net.IPAddress.TryParse(this.textBoxDBIP.Text.Replace(" ", ""), out ip))
                    {
                        this.textBoxDBIP.Text = ip.ToString();
                    }
                    else
                    {
                        RestoreSystemInterface();
                        MessageBox.Show("Database IP is illegal", "Error");
                        return false;
                    }

                    // UInt32.TryParse rejects negatives and non-digits, and anything above 65535
                    // is refused; for example " 1 433" becomes "1433", while 0 is accepted.
                    if (!UInt32.TryParse(this.textBoxDBPort.Text.Replace(" ", ""), out port) || port > 65535)
                    {
                        RestoreSystemInterface();
                        MessageBox.Show("Database Port is illegal", "Error");
                        return false;
                    }
                    else
                        this.textBoxDBPort.Text = port.ToString();

                    // MySQL: connect without naming a database, create iwsndata, close, then give
                    // SqlDataSaver a string that names iwsndata.
                    if (this.SelectedSQLType== SQLType.MySQL)
                    {
                        // User name and password are concatenated without escaping, so the
                        // connection string takes them exactly as typed.
                        string mysqlconnStr = "server=" + this.textBoxDBIP.Text + ";port=" + this.textBoxDBPort.Text + ";user id =" + this.textBoxDBUserName.Text + ";password=" + this.textBoxDBPassword.Text;
                        MySqlConnection myCon = new MySqlConnection(mysqlconnStr);
                        try
                        {
                            myCon.Open();
                        }
                        catch (MySqlException error)
                        {
                            RestoreSystemInterface();
                            // MySQL client error 0 or 1042 is an unreachable server, and 1045 is
                            // access denied for the user and password.
                            switch (MySqlErrorNumber(error))
                            {
                                case 0:
                                case 1042:
                                    MessageBox.Show("Can't connect to database", "Error");
                                    break;
                                case 1045:
                                    MessageBox.Show("Wrong user name or password, please try again", "Error");
                                    break;
                                default:
                                    MessageBox.Show("Connect to database fail, error code " + error.Number.ToString(), "Error");
                                    break;
                            }
                            return false;
                        }
                        try
                        {
                            // MySQL reports error 1007 when the database already exists; that case
                            // is ignored so an existing iwsndata is reused, and any other error
                            // aborts.
                            MySqlCommand myCommand = new MySqlCommand("CREATE DATABASE iwsndata", myCon);
                            myCommand.ExecuteNonQuery();
                        }
                        catch (MySqlException error)
                        {
                            if (error.Number != 1007)
                            {
                                myCon.Close();
                                myCon.Dispose();
                                RestoreSystemInterface();
                                MessageBox.Show(error.Message + ", error code " + error.Number.ToString(), "Error");
                                return false;
                            }
                        }
                        try
                        {
                            // The state is compared as the text "Open"; the connection is closed
                            // and disposed here on both the success path and the 1007 path.
                            if (myCon.State.ToString().Equals("Open") == true)
                            {
                                myCon.Close();
                                myCon.Dispose();
                            }
                        }
                        catch (MySqlException error)
                        {
                            RestoreSystemInterface();
                            MessageBox.Show(error.Message + ", error code " + error.Number.ToString(), "Error");
                            return false;
                        }
                        Thread.Sleep(10);//Wait mysql close
                        // Allow User Variables=True is the MySQL Connector option that permits
                        // @variables in the SQL sent over this connection.
                        SqlDataSaver.SetSqlConnStr("server=" + this.textBoxDBIP.Text + ";port=" + this.textBoxDBPort.Text + ";user id =" + this.textBoxDBUserName.Text + ";password=" + this.textBoxDBPassword.Text + ";database=iwsndata;Allow User Variables=True");
                    }
                    else
                    {
                        // SQL Server: "tcp:" forces the TCP protocol, and host and port are joined
                        // with a comma as that provider expects.
                        string MsSQLconnStr = "Data Source=tcp:" + this.textBoxDBIP.Text + "," + this.textBoxDBPort.Text + ";User ID=" + this.textBoxDBUserName.Text + "; Password=" + this.textBoxDBPassword.Text;
                        SqlConnection myCon = new SqlConnection(MsSQLconnStr);
                        try
                        {
                            myCon.Open();
                        }
                        catch (SqlException error)
                        {
                            RestoreSystemInterface();
                            // 10061 is the Winsock connection-refused code and 18456 is SQL
                            // Server's login failure; every other number is shown as a raw code.
                            switch (error.Number)
                            {
                                case 10061:
                                     MessageBox.Show("Can't connect to database", "Error");
                                    break;
                                case 18456:
                                     MessageBox.Show("Wrong user name or password, please try again", "Error");
                                    break;
                                default:
                                     MessageBox.Show("Connect to database fail, error code " + error.Number.ToString(), "Error");
                                    break;
                            }
                            return false;
                        }
                        try
                        {
                            // On success the connection is closed inside this try. Error 1801
                            // means the database already exists, and in that case the connection
                            // is still open when this block ends.
                            SqlCommand myCommand = new SqlCommand("CREATE DATABASE iwsndata", myCon);
                            myCommand.ExecuteNonQuery();
                            myCon.Close();
                            myCon.Dispose();
                        }
                        catch (SqlException error)
                        {
                            if (error.Number != 1801)
                            {
                                myCon.Close();
                                myCon.Dispose();
                                RestoreSystemInterface();
                                MessageBox.Show(error.Message + ", error code " + error.Number.ToString(""), "Error");
                                return false;
                            }
                        }
                        try
                        {
                            // Closes the connection left open by the 1801 path; after a successful
                            // CREATE the state is no longer Open, so nothing happens here.
                            if (myCon.State == ConnectionState.Open)
                            {
                                myCon.Close();
                                myCon.Dispose();
                            }
                        }
                        catch (SqlException error)
                        {
                            if (error.Number != 1801)
                            {
                                RestoreSystemInterface();
                                MessageBox.Show(error.Message + ", error code " + error.Number.ToString(""), "Error");
                                return false;
                            }
                        }
                        Thread.Sleep(10);//Wait database close
                        // Initial Catalog=iwsndata makes every SqlDataSaver connection start in
                        // the database created or found above.
                        SqlDataSaver.SetSqlConnStr("Data Source=tcp:" + textBoxDBIP.Text + "," + textBoxDBPort.Text + ";Initial Catalog=iwsndata;User ID=" + textBoxDBUserName.Text + "; Password=" + textBoxDBPassword.Text);
                    }

                    
                    //Write database configuration into registry
                    try
                    {
                        // Writes under HKEY_LOCAL_MACHINE, which usually needs administrative
                        // rights; any exception aborts the start. The SQL type is stored as
                        // DB_MSSQL or DB_MySQL, and user name and password are each passed through
                        // aesEncryptBase64 with GetCPUID() as the second argument.
                        RegistryKey regkey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\iWSNUtility");
                        string ecryptedValue;
                        string ecryptedPW;
                        ecryptedValue = aesEncryptBase64(this.textBoxDBUserName.Text, GetCPUID());
                        ecryptedPW = aesEncryptBase64(this.textBoxDBPassword.Text, GetCPUID());
                        if(this.SelectedSQLType==SQLType.MSSQL)
                            regkey.SetValue("DBSQLType", "DB_MSSQL", RegistryValueKind.String);
                        else
                            regkey.SetValue("DBSQLType", "DB_MySQL", RegistryValueKind.String);
                        regkey.SetValue("DBUserName", ecryptedValue, RegistryValueKind.String);
                        regkey.SetValue("DBPassword", ecryptedPW, RegistryValueKind.String);

                        regkey.Close();
                    }
                    catch (Exception ex)
                    {
                        RestoreSystemInterface();
                        System.Windows.Forms.MessageBox.Show("Prepare Database Parameters Fail " + ex.ToString(), "Error");
                        return false;
                    }
                }
                // File logging only needs the folder. Directory.CreateDirectory also creates any
                // missing parent folders, and an invalid or inaccessible path aborts the start.
                if (this.IsLogDataToFile)
                {
                    // Check Data Record Path is exist or not
                    if (!Directory.Exists(this.textBoxLogFilePath.Text))
                    {
                        try
                        {
                            Directory.CreateDirectory(this.textBoxLogFilePath.Text);
                        }
                        catch (Exception ex)
                        {
                            RestoreSystemInterface();
                            MessageBox.Show("Create folder to save data fail, error code " + ex.ToString(), "Error");
                            return false;
                        }
                    }
                }

                // These two switches apply to the whole collector library and are set from the
                // menu checks before any interface is initialised.
                iWSNDataCollector.iWSNDC_EventDllLogEnable(EventLogToolStripMenuItem.Checked);
                iWSNDataCollector.iWSNDC_OtherDllLogEnable(this.NTPDebugLogToolStripMenuItem.Checked);
                #region NTPServerInitialise;
                // Each enabled server text goes through a Unicode-to-UTF-8 conversion and is
                // decoded back into a string, which gives the same text for ordinary input.
                if (this.EnableSever1checkBox.Checked)
                {
                    NTPServerIPList.Add(Encoding.UTF8.GetString(Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(this.Server1IP.Text))));
                }
                if (this.EnableSever2checkBox.Checked)
                {
                    NTPServerIPList.Add(Encoding.UTF8.GetString(Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(this.Server2IP.Text))));
                }
                if (this.EnableSever3checkBox.Checked)
                {
                    NTPServerIPList.Add(Encoding.UTF8.GetString(Encoding.Convert(Encoding.Unicode, Encoding.UTF8, Encoding.Unicode.GetBytes(this.Server3IP.Text))));
                }
                // NTP is enabled only if at least one server box is checked; the list holds at
                // most three entries, so the byte cast of the count holds. The period comes from
                // NTPCaliDuty.
                if (this.EnableSever1checkBox.Checked || this.EnableSever2checkBox.Checked || this.EnableSever3checkBox.Checked)
                {
                    nErr = iWSNDataCollector.iWSNDC_NTPEnable(NTPServerIPList.ToArray(), (byte)NTPServerIPList.Count,NTPCaliDuty[this.TimeCaliDuty.SelectedIndex]);
                    if (nErr != 0)
                    {
                        RestoreSystemInterface();
                        MessageBox.Show("Calibration Time from NTP Server fail, error code " + nErr.ToString(), "Error");
                        return false;
                    }
                }
                #endregion
                //On each COM port,Check Time Sync is enable, if it enable,init the calis time function;
                Array.Resize<byte>(ref COMTimeSyncMode, COMList.Count);
                COMTimeSyncMode = new byte[COMList.Count];
                for (int k = 0; k < COMTimeSyncMode.Length; k++) COMTimeSyncMode[k] = TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE;

                int SumOfSlave = 0;

                // Second COM pass: build each port's slave table, initialise it, and install it if
                // still enabled.
                for (var i = 0; i < COMList.Count; i++)
                {
                    int sumOfNode = 0;
                   
                    ushort modbusSlaveListCnt = 0;
                    isSupplement = false;
                    systemTimeSyncEnable = false;
                    for (int j = 0; j < COMList[i].ChildNode.Count; j++)
                    {
                        // Slaves are counted across all APs of the port; for example APs with 3
                        // and 2 slaves give sumOfNode = 5.
                        sumOfNode += COMList[i].ChildNode[j].ChildNode.Count;
                    }
                    // A port whose APs are all empty is disabled here, even if the user kept it
                    // enabled above, but it still passes through iWSNDC_Init with an empty table
                    // so it receives a handle.
                    if (sumOfNode == 0)//this interface contain no node,prevent system crash
                        COMList[i].IsEnable = false;

                    // More than 961 slaves on one port aborts the whole start.
                    if (sumOfNode <= 961)
                    {
                        // The table is sized exactly sumOfNode. It is filled AP by AP, slave by
                        // slave, so in the 3-and-2 example entries 0..2 come from the first AP,
                        // 3..4 from the second, and modbusSlaveListCnt ends at 5.
                        iWSNDataCollector.SlaveInfo[] SlaveInfoList = new iWSNDataCollector.SlaveInfo[sumOfNode];
                        modbusSlaveListCnt = 0;
                        for (int j = 0; j < COMList[i].ChildNode.Count; j++)
                        {
                            // Running parameters are reset on every AP and every slave before the
                            // run, so nothing from an earlier run carries over.
                            COMList[i].ChildNode[j].InitRunningPara();//Initialize the running parameters,for start function
                            //Check if Time sync for COM port is enable
                            if (COMList[i].ChildNode[j].TimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                            {
                                systemTimeSyncEnable = true;
                                COMTimeSyncMode[i] = iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY;
                            }

                            for (int k = 0; k < COMList[i].ChildNode[j].ChildNode.Count; k++)
                            {
                                COMList[i].ChildNode[j].ChildNode[k].InitRunningPara();
                                if (COMList[i].ChildNode[j].ChildNode[k].AutoPackageLossRecovery == true)
                                    isSupplement = true;
                                // APID, RF channel and GID come from the AP the slave sits under;
                                // NID comes from the slave itself.
                                SlaveInfoList[modbusSlaveListCnt].APID = COMList[i].ChildNode[j].ModbusID;
                                SlaveInfoList[modbusSlaveListCnt].RFCh = COMList[i].ChildNode[j].RFCh;
                                SlaveInfoList[modbusSlaveListCnt].GID = COMList[i].ChildNode[j].GID;
                                SlaveInfoList[modbusSlaveListCnt].NID = COMList[i].ChildNode[j].ChildNode[k].NodeID;
                                // ModelTypeIdx and ExtTypeIdx are indexes into the SlaveConfig ID
                                // tables. An ExtTypeIdx of 0xFF is passed through as 0xFF without
                                // a table lookup.
                                SlaveInfoList[modbusSlaveListCnt].ModelType = SlaveConfig.SlaveMainType.ID[COMList[i].ChildNode[j].ChildNode[k].ModelTypeIdx];
                                if (COMList[i].ChildNode[j].ChildNode[k].ExtTypeIdx == 0xFF)
                                    SlaveInfoList[modbusSlaveListCnt].ExtType = 0xFF;
                                else
                                    SlaveInfoList[modbusSlaveListCnt].ExtType = SlaveConfig.SlaveExtType.ID[COMList[i].ChildNode[j].ChildNode[k].ExtTypeIdx];

                                // Slaves with automatic package-loss recovery start in the
                                // supplement action, and all others start in the initial state;
                                // any such slave also sets isSupplement for the whole port.
                                if (COMList[i].ChildNode[j].ChildNode[k].AutoPackageLossRecovery)
                                    SlaveInfoList[modbusSlaveListCnt].NAction = NodeAction.NACTION_SUPPLEMENT;
                                else
                                    SlaveInfoList[modbusSlaveListCnt].NAction = NodeAction.NACTION_INIT_STATE;
                               
                                // TimeoutDefValue is scaled by 1000; for example 30 becomes 30000.
                                SlaveInfoList[modbusSlaveListCnt].LifeTimeDef = COMList[i].ChildNode[j].ChildNode[k].TimeoutDefValue * 1000;

                                
                                // Per-slave statistics are reset for the new run: last receive
                                // time goes to DateTime.MinValue, counters go to zero, and the
                                // data date and time go to UInt32.MaxValue.
                                COMList[i].ChildNode[j].ChildNode[k].LastGetTime = DateTime.MinValue;

                                COMList[i].ChildNode[j].ChildNode[k].TotalGetRFData = 0;
                                COMList[i].ChildNode[j].ChildNode[k].TotalSupData = 0;

                                COMList[i].ChildNode[j].ChildNode[k].DataDate = UInt32.MaxValue;
                                COMList[i].ChildNode[j].ChildNode[k].DataTime = UInt32.MaxValue;

                                modbusSlaveListCnt++;
                            }
                        }
                        // Word 0 is the low byte of PortNo plus 0x800, so port 3 gives 0x803.
                        // Words 2 and 3 hold the baud rate's low and high 16 bits; for example
                        // 115200 = 0x1C200 gives 0xC200 and 0x0001.
                        InitPara[0] = (ushort)((COMList[i].PortNo & 0xFF) + 0x800);
                        InitPara[1] = 0;
                        InitPara[2] = (ushort)(COMList[i].Baud & 0xFFFF);
                        InitPara[3] = (ushort)((COMList[i].Baud >> 16) & 0xFFFF);

                        // Serial ports pass 0 as the fifth numeric argument, where the Ethernet
                        // interfaces pass their computed detectTimeV. CallbackFn is registered
                        // here for every interface.
                        nErr = iWSNDataCollector.iWSNDC_Init(iWSNDataCollector.InterfaceType.PH_INTERFACE_IWSN200U, InitPara,
                            out iWSNDCInstallIndex, modbusSlaveListCnt, SlaveInfoList, COMList[i].ModbusTimeout, 0, COMList[i].TxCommInterval, CallbackFn);

                        if (nErr != 0)//Init fail,show the error code
                        {                   
                            RestoreSystemInterface();
                            System.Windows.Forms.MessageBox.Show(COMList[i].Name + " init iWSN-200U/R error, error code " + nErr.ToString(), "Error");
                            return false;
                        }

                        //Assign the Interface ID to the COM port node
                        COMList[i].InterfaceID = iWSNDCInstallIndex;
                        // Only enabled interfaces count toward SumOfSlave, open their port through
                        // Install, and get time calibration.
                        if (COMList[i].IsEnable)
                        {
                            // modbusSlaveListCnt equals sumOfNode at this point, so this adds the
                            // port's full slave count.
                            SumOfSlave += (modbusSlaveListCnt);

                            //Enable or disable debug log.
                            iWSNDataCollector.iWSNDC_PhDllLogEnable(iWSNDCInstallIndex, this.phDebugLogToolStripMenuItem.Checked);
                            iWSNDataCollector.iWSNDC_TxRxDllLogEnable(iWSNDCInstallIndex, this.txRxDebugLogToolStripMenuItem.Checked);

                            


                            //Install the device by call the install API to active serial port,add nodeid,and so on.
                            nErr = iWSNDataCollector.iWSNDC_Install(COMList[i].InterfaceID);
                            if (nErr != 0)
                            {
                                RestoreSystemInterface();

                                // A failure to open the COM port gets its own message; every other
                                // install error shows its raw code.
                                if (nErr == iWSNDataCollector.PhErrorCode.iWSNDC_PH_OPEN_COM_FAIL)
                                    System.Windows.Forms.MessageBox.Show("Open " + COMList[i].Name + " fail" + Environment.NewLine + "Please check if the COM works well, error code=" + nErr.ToString(), "Error");
                                else
                                    System.Windows.Forms.MessageBox.Show(COMList[i].Name + " install iWSN-200U/R error, error code " + nErr.ToString(), "Error");
                                return false;
                            }

                            // Every successful Init is followed by exactly one Add, with IsEnable
                            // true here and false in the else branch. That keeps one entry per
                            // handle, in Init order, for the SysInterfaceInfo[InterfaceID] lookups
                            // below.
                            SysInterfaceInfo.Add(new InterfaceInfo(COMList[i].Name, i, iWSNDCInstallIndex,
                                iWSNDataCollector.InterfaceType.PH_INTERFACE_IWSN200U, isSupplement, true));
                            if (systemTimeSyncEnable == true)
                            {
                                // Time calibration is set up only after a successful install. Auto
                                // calibration to the APs is enabled with 1000, then every AP's
                                // register is set to broadcast-duty mode with arguments 0 and 1.
                                nErr = iWSNDataCollector.iWSNDC_AutoCaliTimeToAPEnable(iWSNDCInstallIndex, 1000);//Enable Auto time cali to ap function
                                if (nErr != 0)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("Enable " + COMList[i].Name + " AP time calibration function fail, error code " + nErr.ToString(), "Error");
                                    return false;
                                }

                                // On failure APID holds the AP whose register write failed, and
                                // the message names it.
                                nErr = iWSNDataCollector.iWSNDC_SetAllAPTimeCaliRegister(iWSNDCInstallIndex, out APID,iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY,0,1);//set all ap's time sync to broadcast duty style,and calis duty=1

                                if (nErr != 0)
                                {
                                    RestoreSystemInterface();
                                    // APID is reported so the message names the AP whose register
                                    // write failed.
                                    System.Windows.Forms.MessageBox.Show("Set all APs on interface " + COMList[i].Name + " AP" + APID.ToString() + " calibration register fail, error code " + nErr.ToString(), "Error");
                                    return false;
                                }
                            }

                        }
                        else
                            SysInterfaceInfo.Add(new InterfaceInfo(COMList[i].Name, i, iWSNDCInstallIndex,
                                iWSNDataCollector.InterfaceType.PH_INTERFACE_IWSN200U, isSupplement, false));
                    }
                    else
                    {
                        RestoreSystemInterface();
                        System.Windows.Forms.MessageBox.Show("The slave numbers of the " + COMList[i].Name + " are illegal!", "Error");
                        return false;
                    }
                }

                // iWSN-200E pass: each entry is a single AP whose slaves hang directly under it.
                for (var i = 0; i < EAPList.Count; i++)
                {
                    isSupplement = false;
                    // InitRunningPara runs on the access point itself here, unlike the COM pass
                    // where it runs on the APs below the port. An access point with no slaves is
                    // disabled but still initialised.
                    EAPList[i].InitRunningPara();//Initialize the running parameters,for start function
                    if (EAPList[i].ChildNode.Count == 0)//this interface contain no node,prevent system crash
                        EAPList[i].IsEnable = false;

                    // More than MAX_SLAVE_NUM_FOR_EACH_AP slaves on one iWSN-200E aborts the whole
                    // start.
                    if (EAPList[i].ChildNode.Count <= iWSNDataCollector.Limitation.MAX_SLAVE_NUM_FOR_EACH_AP)
                    {
                        iWSNDataCollector.SlaveInfo[] SlaveInfoList = new iWSNDataCollector.SlaveInfo[EAPList[i].ChildNode.Count];
                        int modbusSlaveListCnt = 0;

                        for (var j = 0; j < EAPList[i].ChildNode.Count; j++)
                        {
                            EAPList[i].ChildNode[j].InitRunningPara();
                            if (EAPList[i].ChildNode[j].AutoPackageLossRecovery == true)
                                isSupplement = true;
                            // Every slave gets APID 0x01, with RF channel and GID taken from the
                            // iWSN-200E entry itself.
                            SlaveInfoList[modbusSlaveListCnt].APID = 0x01;
                            SlaveInfoList[modbusSlaveListCnt].RFCh = EAPList[i].RFCh;
                            SlaveInfoList[modbusSlaveListCnt].GID = EAPList[i].GID;
                            SlaveInfoList[modbusSlaveListCnt].NID = EAPList[i].ChildNode[j].NodeID;
                            SlaveInfoList[modbusSlaveListCnt].ModelType = SlaveConfig.SlaveMainType.ID[EAPList[i].ChildNode[j].ModelTypeIdx];
                            if(EAPList[i].ChildNode[j].ExtTypeIdx==0xFF)
                                SlaveInfoList[modbusSlaveListCnt].ExtType = 0xFF;
                            else
                                SlaveInfoList[modbusSlaveListCnt].ExtType = SlaveConfig.SlaveExtType.ID[EAPList[i].ChildNode[j].ExtTypeIdx];
                            if (EAPList[i].ChildNode[j].AutoPackageLossRecovery)
                                SlaveInfoList[modbusSlaveListCnt].NAction = NodeAction.NACTION_SUPPLEMENT;
                            else
                                SlaveInfoList[modbusSlaveListCnt].NAction = NodeAction.NACTION_INIT_STATE;
                            SlaveInfoList[modbusSlaveListCnt].LifeTimeDef = EAPList[i].ChildNode[j].TimeoutDefValue*1000;
                           

                            EAPList[i].ChildNode[j].LastGetTime = DateTime.MinValue;

                            EAPList[i].ChildNode[j].TotalGetRFData = 0;
                            EAPList[i].ChildNode[j].TotalSupData = 0;

                            EAPList[i].ChildNode[j].DataDate = UInt32.MaxValue;
                            EAPList[i].ChildNode[j].DataTime = UInt32.MaxValue;


                            modbusSlaveListCnt++;
                        }
                        // All nine init words are copied from IP_Port, replacing whatever a
                        // previous interface left in InitPara.
                        for (int j = 0; j < 9; j++)
                        {
                            InitPara[j] = EAPList[i].IP_Port[j];
                        }
                        // The detect time is a third of the Modbus timeout minus 66, clamped to
                        // 100..3600000. For example 1000 gives 333 - 66 = 267, and 300 gives 100 -
                        // 66 = 34, which is raised to 100.
                        UInt32 detectTimeV = EAPList[i].ModbusTimeout / 3- 66;
                        if (detectTimeV < 100) detectTimeV = 100;
                        if (detectTimeV > 3600000) detectTimeV = 3600000;
                        // The slave count is the child count cast to ushort, which the limit check
                        // above keeps in range.
                        nErr = iWSNDataCollector.iWSNDC_Init(iWSNDataCollector.InterfaceType.PH_INTERFACE_IWSN200E, InitPara, out iWSNDCInstallIndex, (ushort)EAPList[i].ChildNode.Count, SlaveInfoList, EAPList[i].ModbusTimeout, detectTimeV, EAPList[i].TxCommInterval, CallbackFn);

                        if (nErr != 0)//Init fail,show the error code
                        {
 
                            RestoreSystemInterface();
                            System.Windows.Forms.MessageBox.Show(EAPList[i].Name + " init iWSN-200E error, error code " + nErr.ToString(), "Error");
                            return false;
                        }

                        EAPList[i].InterfaceID = iWSNDCInstallIndex;

                        if (EAPList[i].IsEnable)
                        {
                            // The whole child count is added, since every child of an enabled
                            // iWSN-200E is in its table.
                            SumOfSlave += EAPList[i].ChildNode.Count;
                            //Enable or disable debug log.
                            iWSNDataCollector.iWSNDC_PhDllLogEnable(iWSNDCInstallIndex, this.phDebugLogToolStripMenuItem.Checked);
                            iWSNDataCollector.iWSNDC_TxRxDllLogEnable(iWSNDCInstallIndex, this.txRxDebugLogToolStripMenuItem.Checked);
                            

                            //Install the device by call the install API to active serial port,add nodeid,and so on.
                            nErr = iWSNDataCollector.iWSNDC_Install(EAPList[i].InterfaceID);
                            if (nErr != 0)
                            {
                                RestoreSystemInterface();
                                // A failed TCP connection gets a message pointing at power and
                                // Ethernet; other install errors show their raw code.
                                if (nErr == iWSNDataCollector.PhErrorCode.iWSNDC_PH_TCP_CONNECT_TO_SERVER_FAIL)
                                    System.Windows.Forms.MessageBox.Show(" Can't connect to " + EAPList[i].Name + Environment.NewLine + "Please check if the power and Ethernet work well.", "Error");
                                else
                                    System.Windows.Forms.MessageBox.Show(EAPList[i].Name + " install iWSN-200E error, error code " + nErr.ToString(), "Error");
                                return false;
                            }                          

                            SysInterfaceInfo.Add(new InterfaceInfo(EAPList[i].Name, i, iWSNDCInstallIndex, 
                                iWSNDataCollector.InterfaceType.PH_INTERFACE_IWSN200E, isSupplement,true));

                            // Time sync here follows the iWSN-200E's own TimeSyncMode rather than
                            // a scan of child APs, and no per-interface mode array is kept for
                            // this type.
                            if (EAPList[i].TimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                            {
                                nErr = iWSNDataCollector.iWSNDC_AutoCaliTimeToAPEnable(iWSNDCInstallIndex, 1000);//Enable Auto time cali to ap function
                                if (nErr != 0)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("Enable " + EAPList[i].Name + " AP time calibration function fail, error code " + nErr.ToString(), "Error");
                                    return false;
                                }

                                nErr = iWSNDataCollector.iWSNDC_SetAllAPTimeCaliRegister(iWSNDCInstallIndex, out APID,iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY,0,1);//set all ap's time sync to broadcast duty style,and calis duty=1
                                if (nErr != 0)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("Set all APs on interface " + EAPList[i].Name + " AP"+APID.ToString()+" calibration register fail, error code " + nErr.ToString(), "Error");
                                    return false;
                                }
                            }
                        }
                        else
                            SysInterfaceInfo.Add(new InterfaceInfo(EAPList[i].Name, i, iWSNDCInstallIndex,
                                iWSNDataCollector.InterfaceType.PH_INTERFACE_IWSN200E, isSupplement, false));
                    }
                    else
                    {
                        RestoreSystemInterface();
                        System.Windows.Forms.MessageBox.Show("The slave numbers of the " + EAPList[i].Name + " are illegal!", "Error");
                        return false;
                    }
                }

                //On each MDC-711 port,Check Time Sync is enable, if it enable,init the calis time function;
                Array.Resize<byte>(ref MDCTimeSyncMode, MDCList.Count);
                MDCTimeSyncMode = new byte[MDCList.Count];
                for (int k = 0; k < MDCTimeSyncMode.Length; k++) MDCTimeSyncMode[k] = TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE;
                // MDC-711D pass: same two-level table building as the COM pass, but with Ethernet
                // init words, a computed detect time and the MAX_MDC711D_SLAVE_NUM limit.
                for (var i = 0; i < MDCList.Count; i++)
                {
                    int sumOfNode=0;
                   
                    ushort modbusSlaveListCnt = 0;
                    isSupplement = false;
                    systemTimeSyncEnable = false;
                    // Unlike the COM pass, InitRunningPara also runs on the MDC-711D entry itself
                    // before its APs and slaves.
                    MDCList[i].InitRunningPara();//Initialize the running parameters,for start function
                    for (int j = 0; j < MDCList[i].ChildNode.Count; j++)
                    {
                        sumOfNode += MDCList[i].ChildNode[j].ChildNode.Count;
                    }
                    if (sumOfNode == 0)//this interface contain no node,prevent system crash
                        MDCList[i].IsEnable = false;

                    // More than MAX_MDC711D_SLAVE_NUM slaves across one unit's APs aborts the
                    // whole start.
                    if (sumOfNode <= MAX_MDC711D_SLAVE_NUM)
                    {
                        iWSNDataCollector.SlaveInfo[] SlaveInfoList = new iWSNDataCollector.SlaveInfo[sumOfNode];
                        modbusSlaveListCnt = 0;
                        for (int j = 0; j < MDCList[i].ChildNode.Count; j++)
                        {
                            MDCList[i].ChildNode[j].InitRunningPara();//Initialize the running parameters,for start function
                            //Check if Time sync for COM port is enable
                            if (MDCList[i].ChildNode[j].TimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                            {
                                systemTimeSyncEnable = true;
                                MDCTimeSyncMode[i] = iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY;
                            }

                            for (int k = 0; k < MDCList[i].ChildNode[j].ChildNode.Count; k++)
                            {
                                MDCList[i].ChildNode[j].ChildNode[k].InitRunningPara();
                                if (MDCList[i].ChildNode[j].ChildNode[k].AutoPackageLossRecovery == true)
                                    isSupplement = true;
                                SlaveInfoList[modbusSlaveListCnt].APID = MDCList[i].ChildNode[j].ModbusID;
                                SlaveInfoList[modbusSlaveListCnt].RFCh = MDCList[i].ChildNode[j].RFCh;
                                SlaveInfoList[modbusSlaveListCnt].GID = MDCList[i].ChildNode[j].GID;
                                SlaveInfoList[modbusSlaveListCnt].NID = MDCList[i].ChildNode[j].ChildNode[k].NodeID;
                                SlaveInfoList[modbusSlaveListCnt].ModelType = SlaveConfig.SlaveMainType.ID[MDCList[i].ChildNode[j].ChildNode[k].ModelTypeIdx];
                                if (MDCList[i].ChildNode[j].ChildNode[k].ExtTypeIdx == 0xFF)
                                    SlaveInfoList[modbusSlaveListCnt].ExtType = 0xFF;
                                else
                                    SlaveInfoList[modbusSlaveListCnt].ExtType = SlaveConfig.SlaveExtType.ID[MDCList[i].ChildNode[j].ChildNode[k].ExtTypeIdx];

                                if (MDCList[i].ChildNode[j].ChildNode[k].AutoPackageLossRecovery)
                                    SlaveInfoList[modbusSlaveListCnt].NAction = NodeAction.NACTION_SUPPLEMENT;
                                else
                                    SlaveInfoList[modbusSlaveListCnt].NAction = NodeAction.NACTION_INIT_STATE;

                                SlaveInfoList[modbusSlaveListCnt].LifeTimeDef = MDCList[i].ChildNode[j].ChildNode[k].TimeoutDefValue * 1000;


                                MDCList[i].ChildNode[j].ChildNode[k].LastGetTime = DateTime.MinValue;

                                MDCList[i].ChildNode[j].ChildNode[k].TotalGetRFData = 0;
                                MDCList[i].ChildNode[j].ChildNode[k].TotalSupData = 0;

                                MDCList[i].ChildNode[j].ChildNode[k].DataDate = UInt32.MaxValue;
                                MDCList[i].ChildNode[j].ChildNode[k].DataTime = UInt32.MaxValue;

                                modbusSlaveListCnt++;
                            }
                        }
                        for (int j = 0; j < 9; j++)
                        {
                            InitPara[j] = MDCList[i].IP_Port[j];
                        }
                        // Same clamp as for the iWSN-200E: for example a timeout of 3000 gives
                        // 1000 - 66 = 934.
                        UInt32 detectTimeV = MDCList[i].ModbusTimeout / 3 - 66;
                        if (detectTimeV < 100) detectTimeV = 100;
                        if (detectTimeV > 3600000) detectTimeV = 3600000;
                        // sumOfNode is passed as the count; it equals modbusSlaveListCnt once the
                        // table is filled.
                        nErr = iWSNDataCollector.iWSNDC_Init(iWSNDataCollector.InterfaceType.PH_INTERFACE_MDC711D, InitPara, out iWSNDCInstallIndex, (ushort)sumOfNode, SlaveInfoList, MDCList[i].ModbusTimeout, detectTimeV, MDCList[i].TxCommInterval, CallbackFn);

                        if (nErr != 0)//Init fail,show the error code
                        {
                            RestoreSystemInterface();
                            System.Windows.Forms.MessageBox.Show(MDCList[i].Name + " init MDC-711D error, error code " + nErr.ToString(), "Error");
                            return false;
                        }

                        //Assign the Interface ID to the COM port node
                        MDCList[i].InterfaceID = iWSNDCInstallIndex;
                        if (MDCList[i].IsEnable)
                        {
                            // Only enabled units add to SumOfSlave; a unit disabled for having no
                            // slaves adds nothing.
                            SumOfSlave += (modbusSlaveListCnt);

                            //Enable or disable debug log.
                            iWSNDataCollector.iWSNDC_PhDllLogEnable(iWSNDCInstallIndex, this.phDebugLogToolStripMenuItem.Checked);
                            iWSNDataCollector.iWSNDC_TxRxDllLogEnable(iWSNDCInstallIndex, this.txRxDebugLogToolStripMenuItem.Checked);

                            //Install the device by call the install API to active serial port,add nodeid,and so on.
                            nErr = iWSNDataCollector.iWSNDC_Install(MDCList[i].InterfaceID);
                            if (nErr != 0)
                            {
                                RestoreSystemInterface();
                                if (nErr == iWSNDataCollector.PhErrorCode.iWSNDC_PH_TCP_CONNECT_TO_SERVER_FAIL)
                                    System.Windows.Forms.MessageBox.Show(" Can't connect to " + MDCList[i].Name + Environment.NewLine + "Please check if the power and Ethernet work well.", "Error");
                                else
                                    System.Windows.Forms.MessageBox.Show(MDCList[i].Name + " install MDC-711D error, error code " + nErr.ToString(), "Error");
                                return false;
                            }

                            SysInterfaceInfo.Add(new InterfaceInfo(MDCList[i].Name, i, iWSNDCInstallIndex,
                                iWSNDataCollector.InterfaceType.PH_INTERFACE_MDC711D, isSupplement, true));
                            if (systemTimeSyncEnable == true)
                            {
                                nErr = iWSNDataCollector.iWSNDC_AutoCaliTimeToAPEnable(iWSNDCInstallIndex, 1000);//Enable Auto time cali to ap function
                                if (nErr != 0)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("Enable " + MDCList[i].Name + " AP time calibration function fail, error code " + nErr.ToString(), "Error");
                                    return false;
                                }

                                nErr = iWSNDataCollector.iWSNDC_SetAllAPTimeCaliRegister(iWSNDCInstallIndex, out APID, iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY, 0, 1);//set all ap's time sync to broadcast duty style,and calis duty=1

                                if (nErr != 0)
                                {
                                    RestoreSystemInterface();
                                    System.Windows.Forms.MessageBox.Show("Set all APs on interface " + MDCList[i].Name + " AP" + APID.ToString() + " calibration register fail, error code " + nErr.ToString(), "Error");
                                    return false;
                                }
                            }
                        }
                        else
                            SysInterfaceInfo.Add(new InterfaceInfo(MDCList[i].Name, i, iWSNDCInstallIndex,
                                iWSNDataCollector.InterfaceType.PH_INTERFACE_MDC711D, isSupplement, false));
                    }
                    else
                    {
                        RestoreSystemInterface();
                        System.Windows.Forms.MessageBox.Show("The slave numbers of the " + MDCList[i].Name + " are illegal!", "Error");
                        return false;
                    }
                }

                // SumOfSlave counts slaves on enabled interfaces only. Zero means nothing would be
                // polled.
                if (SumOfSlave == 0)
                {
                    RestoreSystemInterface();
                    System.Windows.Forms.MessageBox.Show("There is no slave connected to the iWSN-200E、iWSN-200U or iWSN-200R, please check the configuration of the device tree again.", "Error");
                    return false;
                }

                //show the progress dialog
                MainProgressDialog mainProgressDialog = new MainProgressDialog();
                mainProgressDialog.ShowDialog();

                // Any non-empty message aborts the start even though every interface has already
                // been installed.
                if (!this.PrepareToStartErrMsg.Equals(string.Empty))
                {
                    RestoreSystemInterface();
                    System.Windows.Forms.MessageBox.Show(this.PrepareToStartErrMsg, "Error");
                    return false;
                }


                // Marks slaves reported dead on enabled interfaces. The tree is searched by name
                // one level at a time with non-recursive Find, and a node is marked only when each
                // level has exactly one match.
                for (var i = 0; i < COMList.Count; i++)
                {
                    // Disabled ports also went through Init, so their InterfaceID is a real handle
                    // here; only entries flagged enabled are examined.
                    if (SysInterfaceInfo[COMList[i].InterfaceID].IsEnable == true)
                    {
                        for (var j = 0; j < COMList[i].ChildNode.Count; j++)
                        {
                            for (var k = 0; k < COMList[i].ChildNode[j].ChildNode.Count; k++)
                            {
                                if (COMList[i].ChildNode[j].ChildNode[k].Status == UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD)
                                {
                                    TreeNode[] SelectNodes = DevTree.Nodes[0].Nodes.Find(COMList[i].Name, false);
                                    if (SelectNodes.Count() == 1)
                                    {
                                        TreeNode[] SelectChildNodes = SelectNodes[0].Nodes.Find(COMList[i].ChildNode[j].Name, false);
                                        if (SelectChildNodes.Count() == 1)
                                        {
                                            TreeNode[] SelectChild2Nodes = SelectChildNodes[0].Nodes.Find(COMList[i].ChildNode[j].ChildNode[k].Name, false);
                                            if (SelectChild2Nodes.Count() == 1)
                                            {
                                                SetDevTreeAlarm(SelectChild2Nodes[0], true);
                                                // The COM pass also focuses the tree and selects
                                                // each dead slave, so when several are dead the last
                                                // one found stays selected.
                                                DevTree.Focus();
                                                DevTree.SelectedNode = SelectChild2Nodes[0];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // iWSN-200E slaves sit one level below the interface node, so only two Find steps
                // are needed, and no node is selected here.
                for (var i = 0; i < EAPList.Count; i++)
                {
                    if (SysInterfaceInfo[EAPList[i].InterfaceID].IsEnable == true)
                    {
                        for (var j = 0; j < EAPList[i].ChildNode.Count; j++)
                        {
                            if (EAPList[i].ChildNode[j].Status == UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD)
                            {
                                TreeNode[] SelectNodes = DevTree.Nodes[0].Nodes.Find(EAPList[i].Name, false);
                                if (SelectNodes.Count() == 1)
                                {
                                    TreeNode[] SelectChildNodes = SelectNodes[0].Nodes.Find(EAPList[i].ChildNode[j].Name, false);
                                    if (SelectChildNodes.Count() == 1)
                                    {
                                        SetDevTreeAlarm(SelectChildNodes[0], true);
                                    }
                                }
                            }
                        }
                    }
                }
                // Same three-level search as for COM ports, but the dead slave is only marked, not
                // selected.
                for (var i = 0; i < MDCList.Count; i++)
                {
                    if (SysInterfaceInfo[MDCList[i].InterfaceID].IsEnable == true)
                    {
                        for (var j = 0; j < MDCList[i].ChildNode.Count; j++)
                        {
                            for (var k = 0; k < MDCList[i].ChildNode[j].ChildNode.Count; k++)
                            {
                                if (MDCList[i].ChildNode[j].ChildNode[k].Status == UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD)
                                {
                                    TreeNode[] SelectNodes = DevTree.Nodes[0].Nodes.Find(MDCList[i].Name, false);
                                    if (SelectNodes.Count() == 1)
                                    {
                                        TreeNode[] SelectChildNodes = SelectNodes[0].Nodes.Find(MDCList[i].ChildNode[j].Name, false);
                                        if (SelectChildNodes.Count() == 1)
                                        {
                                            TreeNode[] SelectChild2Nodes = SelectChildNodes[0].Nodes.Find(MDCList[i].ChildNode[j].ChildNode[k].Name, false);
                                            if (SelectChild2Nodes.Count() == 1)
                                            {
                                                SetDevTreeAlarm(SelectChild2Nodes[0], true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // The periodic SQL save timer runs only for database logging.
                if (this.IsLogDataToDB)
                {
                    this.SqlSaveTimer.Enabled = true;
                }
                this.buttoniWSN200EClearCnt.Enabled = true;
                this.buttoniWSN200RClearCnt.Enabled = true;
                this.buttoniWSN200UClearCnt.Enabled = true;

                StartBtn.Text = "Stop";
                startToolStripMenuItem.Text = "Stop";

                // TimeSpan's "hhmmss" format gives the hours, minutes and seconds of the day, so
                // 14:05:09 becomes "140509".
                CSVFileStartTime = DateTime.Now.TimeOfDay.ToString("hhmmss");

                // The status line prefers file logging over database logging, and shows plain
                // collection when neither is enabled.
                if (this.IsLogDataToFile)
                    this.toolStripStatusLabelMsg.Text = "Logging data to files @" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                else if(this.IsLogDataToDB)
                    this.toolStripStatusLabelMsg.Text = "Logging data to database @" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                else
                    this.toolStripStatusLabelMsg.Text = "Collecting data without save @" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                this.Cursor = System.Windows.Forms.Cursors.Default;

                // The UI thread is held for one second before IsDataCollecting turns true, which
                // ends the start branch.
                Thread.Sleep(1000);
                this.IsDataCollecting = true;
                
            }
            else
            {
                // The flag is cleared first, then there is a 100 ms pause, and only then is
                // StopDataCollectionThread called.
                IsDataCollecting = false;
                Thread.Sleep(100);
                StopDataCollectionThread("");
                RestoreSystemInterface();
                SystemlistView.Items.Clear();
                // Alarms are cleared on all three tree levels below the root: interfaces, APs or
                // slaves, and slaves under APs.
                foreach (TreeNode node0 in DevTree.Nodes[0].Nodes)
                {
                    SetDevTreeAlarm(node0, false);
                    foreach (TreeNode node1 in node0.Nodes)
                    {
                        SetDevTreeAlarm(node1, false);
                        foreach (TreeNode node2 in node1.Nodes)
                        {
                            SetDevTreeAlarm(node2, false);
                        }
                    }
                }

                // The list is rebuilt in the order COM, iWSN-200E, MDC-711D. Each row has "Yes",
                // the name and three "---" placeholders, and its checkbox shows the current
                // IsEnable, including interfaces disabled during the last start.
                for (var i = 0; i < COMList.Count; i++)
                {
                    ListViewItem item = new ListViewItem("Yes");
                    item.SubItems.Add(COMList[i].Name);
                    item.SubItems.Add("---");
                    item.SubItems.Add("---");
                    item.SubItems.Add("---");
                    SystemlistView.Items.Add(item);
                    SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = COMList[i].IsEnable;
                }
                for (var i = 0; i < EAPList.Count; i++)
                {
                    ListViewItem item = new ListViewItem("Yes");
                    item.SubItems.Add(EAPList[i].Name);
                    item.SubItems.Add("---");
                    item.SubItems.Add("---");
                    item.SubItems.Add("---");
                    SystemlistView.Items.Add(item);
                    SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = EAPList[i].IsEnable;
                }
                for (var i = 0; i < MDCList.Count; i++)
                {
                    ListViewItem item = new ListViewItem("Yes");
                    item.SubItems.Add(MDCList[i].Name);
                    item.SubItems.Add("---");
                    item.SubItems.Add("---");
                    item.SubItems.Add("---");
                    SystemlistView.Items.Add(item);
                    SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = MDCList[i].IsEnable;
                }

                StartBtn.Text = "Start";
                startToolStripMenuItem.Text = "Start";
                this.toolStripStatusLabelMsg.Text = "Stop to log the data";

                // The slave command controls are hidden and their parameter title is emptied, so a
                // stopped session offers no slave commands until they are shown again elsewhere.
                label_SlaveCmdType.Visible = false;
                label_SlaveCmdParaTitle.Text = "";
                label_SlaveCmdParaTitle.Visible = false;
                SlaveCmdParaTextBox.Visible = false;
                comboBox_SlaveCmdType.Visible = false;
                button_TxSlaveCmd.Visible = false;
                // The tabs are refreshed for the current selection.
                ShowSelectedNode();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Reached at the end of a completed start or a completed stop; every aborted start has
            // already returned false.
            return true;
        }
    }
}
