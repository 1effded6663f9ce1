/*
 * Parses a comma-separated settings file into the form's logging, NTP and debug options and into
 * three interface lists: COM ports, Ethernet access points (EAPs) and MDC units. One loop reads a
 * header line and dispatches on its first field, and each branch reads its own data lines and
 * nested child blocks from the same reader, so every branch must read exactly as many lines as the
 * file declares. A rejected value calls LoadParaInit, shows a message naming the line and returns
 * false, and any exception goes to one catch with a general message. After a full parse the lists
 * are sorted and added under the existing root node, and the Computer page is selected.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using iWSNDataCollector_Net;
using MySqlX.XDevAPI.Relational;
using MySql.Data.MySqlClient;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        /// <summary>
        /// Reads a saved configuration file section by section and rebuilds the interface lists,
        /// the settings screen and the device tree from it. Each section starts with a header line
        /// whose first field names it, and the data line or lines follow. Any bad value resets
        /// everything through LoadParaInit, reports the line and returns false. The method returns
        /// true only after every section is parsed and the whole tree is built.
        /// </summary>
        private Boolean loadConfig(String FilePath)
        {
            // Counts the interfaces added so far (COM ports, EAPs and MDCs together). It is
            // checked against MAX_TOTAL_INTERFACE_NUM before each new interface is added.
            int ListCnt = 0;
            // Tracks the current file line, so that error messages can name where the problem is.
            // It must be incremented after every ReadLine, including the nested reads inside each
            // section.
            int LineCnt = 0;

            // The try covers opening the file and parsing every section. An exception inside it,
            // such as Convert failing on text or Split called on the null that ReadLine returns
            // past the end of the file, skips the line-specific messages and goes to the single
            // catch at the end. The tree is built only when this block finishes without returning.
            try
            {
                // Clears earlier state first, so that interfaces from a previous load are not kept
                // and then reported as duplicates of the new ones.
                LoadParaInit();

                // Encoding.Default uses the system's default encoding. Files written with a
                // different encoding may change the name fields.
                using (StreamReader sr = new StreamReader(FilePath, Encoding.Default))                                                    // コンフィグファイル読んで
                {
                // Each pass reads one header line and hands the reader to the matching branch,
                // which reads that section's data lines and any nested blocks before the next
                // pass. A branch that reads too few or too many lines makes the next header fall
                // on the wrong line, where it fails as an unknown header or a bad field count. An
                // empty file skips the loop, adds no interface and goes straight to building the
                // tree.
                while (!sr.EndOfStream)
                {
                    // EndOfStream has just been tested, so this read returns a string. The reads
                    // inside the branches have no such test and can return null at the end of the
                    // file.
                    String readline = sr.ReadLine();
                    // A header line with no comma still gives a one-element array, so split[0]
                    // always exists. Headers are matched with Contains rather than equality, so
                    // extra text around the keyword is still accepted.
                    String[] split = readline.Split(',');                                                                        // 分割する
                    // LineCnt becomes the 1-based number of the line just read, so on the first
                    // header it is 1 and a message about that header reads line1.
                    LineCnt++;

                    // This section is one header line followed by one data line of five fields.
                    // Fields 1 to 4 set the four debug-log menu options. Field 0 is not read.
                    if (split[0].Contains("CFGVer"))
                    {
                        // If the header is the last line, ReadLine returns null and Split throws.
                        // The outer catch then reports this as a file-read failure.
                        readline = sr.ReadLine();
                        // From here split holds the data line, and the header's own fields are not
                        // kept.
                        split = readline.Split(',');                                                                        // 分割する
                        // From here LineCnt names the data line, which is the line reported if any
                        // of its fields is rejected.
                        LineCnt++;

                        // The message says 3 items, but the check requires 5.
                        if (split.Count() != 5)
                        {
                            // LoadParaInit runs before every failure message in this method, so
                            // the form is already reset while the user reads the message.
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: SaveData items number must be 3, but get {1}.", LineCnt, split.Count().ToString()), "Error");
                            // Returning false here leaves the rest of the file unread and the
                            // device tree not built.
                            return false;
                        }
                        // Contains is used, so any field holding "TRUE" in any letter case turns
                        // the option on. Anything else, including an empty field, turns it off.
                        if (split[1].ToUpper().Contains("TRUE"))
                            EventLogToolStripMenuItem.Checked = true;
                        else
                            EventLogToolStripMenuItem.Checked = false;
                        // Field 2 follows the same rule as field 1 and sets the NTP debug log
                        // option.
                        if (split[2].ToUpper().Contains("TRUE"))
                            NTPDebugLogToolStripMenuItem.Checked = true;
                        else
                            NTPDebugLogToolStripMenuItem.Checked = false;
                        // Field 3 sets the phDebugLog option with the same TRUE test.
                        if (split[3].ToUpper().Contains("TRUE"))
                            phDebugLogToolStripMenuItem.Checked = true;
                        else
                            phDebugLogToolStripMenuItem.Checked = false;
                        // Field 4 sets the txRx debug log option. Because the test is Contains, a
                        // value such as NotTrue also turns it on, since its upper-case form
                        // contains TRUE.
                        if (split[4].ToUpper().Contains("TRUE"))
                            txRxDebugLogToolStripMenuItem.Checked = true;
                        else
                            txRxDebugLogToolStripMenuItem.Checked = false;
                    }
                    else if (split[0].Contains("SaveDataType"))                                                                      // 如果这一行包含SaveDataType
                    {
                        // The data line has three fields: log type, file time section, and either
                        // a file path or a database IP and port. Field 0 selects the mode: it
                        // contains "FILE", it contains "DB", or it is anything else, which means
                        // no logging.
                        readline = sr.ReadLine();
                        // The data line replaces the header in split, and fields 0 to 2 are read
                        // from it below.
                        split = readline.Split(',');                                                                        // 分割它
                        // LineCnt now names this data line for every message in the logging
                        // section.
                        LineCnt++;

                        // Three fields are needed in every mode, even in the no-logging branch,
                        // which never reads fields 1 and 2. A two-field line such as FILE,4 stops
                        // the load here.
                        if (split.Count() != 3)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: SaveData items number must be 3, but get {1}.", LineCnt, split.Count().ToString()), "Error");
                            return false;
                        }

                        // FILE is tested before DB. A type containing both words is treated as
                        // file logging.
                        if (split[0].ToUpper().Contains("FILE"))                                                            // 如果它代表File (保存到文件)
                        {
                            // IsLogDataToFile and IsLogDataToDB are set as a pair in each branch:
                            // file only here, database only in the DB branch, and neither in the
                            // last branch.
                            IsLogDataToFile = true;
                            IsLogDataToDB = false;

                            // Each of the three branches checks a different logger-type option:
                            // DataLogType0 for file, DataLogType1 for database and DataLogType2
                            // for no logging.
                            DataLogType0.Checked = true;                                                                                 //改 UI 上的 Data Logger Type 的选项
                            // Convert.ToInt32 throws on an empty or non-numeric field, and the
                            // outer catch reports it as a read failure. The only allowed values
                            // are the hour periods 1, 2, 4, 8, 12 and 24, which map to combo
                            // indexes 0 to 5 in that order.
                            DataLogFileTimeSection = Convert.ToInt32(split[1]);                                              // 时区计数
                            // Example: a field of 8 is stored as 8 and selects combo index 3. A
                            // field of 3 reaches the default branch and stops the load, and the
                            // message shows the 3.
                            switch (DataLogFileTimeSection)                                                                              // 根据类型，改UI
                            {
                                // Literals such as 01 and 08 are plain decimal integers in C#, not
                                // octal.
                                case 01:
                                    // Index 0 is the 1-hour period. These indexes only match if
                                    // the combo items stay in the order 1, 2, 4, 8, 12, 24.
                                    comboBoxLogFileTimeSector.SelectedIndex = 0;
                                    break;
                                case 02:
                                    comboBoxLogFileTimeSector.SelectedIndex = 1;
                                    break;
                                case 04:
                                    comboBoxLogFileTimeSector.SelectedIndex = 2;
                                    break;
                                case 08:
                                    comboBoxLogFileTimeSector.SelectedIndex = 3;
                                    break;
                                case 12:
                                    comboBoxLogFileTimeSector.SelectedIndex = 4;
                                    break;
                                case 24:
                                    comboBoxLogFileTimeSector.SelectedIndex = 5;
                                    break;
                                // By this point DataLogFileTimeSection already holds the rejected
                                // value. LoadParaInit is called right after it is stored.
                                default:
                                    LoadParaInit();
                                    MessageBox.Show(string.Format("line{0}: SaveDuty must be 1/2/4/8/12/24, but get {1}.", LineCnt, DataLogFileTimeSection.ToString()), "Error");
                                    return false;
                            }
                            // The path text is taken exactly as written, with no trimming. A path
                            // holding a comma would have added a field and failed the count check
                            // above.
                            textBoxLogFilePath.Text = split[2];                                                               // 改 UI Log file 的 directory的显示
                            // The file path is kept in CSVFileDir so that the DB and no-logging
                            // branches can still show it in the disabled text box.
                            CSVFileDir = textBoxLogFilePath.Text;
                            // In file mode the database controls are disabled and reset to the
                            // MySQL defaults, so stale database settings do not stay on screen.
                            comboBoxDBType.Enabled = false;                                                                              // disable DB logging的 UI
                            // SQLType.MySQL is used directly as a combo index, so its value must
                            // equal the position of the MySQL item in comboBoxDBType. The same
                            // holds for SQLType.MSSQL in the DB branch.
                            comboBoxDBType.SelectedIndex = SQLType.MySQL;
                            labelDBIP.Enabled = false;
                            textBoxDBIP.Enabled = false;
                            // These are the same address and port that a DB line gets when its IP
                            // or port field is "-".
                            textBoxDBIP.Text = "127.0.0.1";
                            labelDBPort.Enabled = false;
                            textBoxDBPort.Enabled = false;
                            textBoxDBPort.Text = "3306";
                            labelDBUserName.Enabled = false;
                            textBoxDBUserName.Enabled = false;
                            // The user name and password boxes are emptied in file mode, so
                            // credentials shown by an earlier DB section do not stay in the
                            // disabled boxes.
                            textBoxDBUserName.Text = "";
                            labelDBPassword.Enabled = false;
                            textBoxDBPassword.Enabled = false;
                            textBoxDBPassword.Text = "";
                            // The connection-test button can be used only in DB mode. Both other
                            // branches disable it.
                            buttonDBConnectTest.Enabled = false;
                            // The five file-logging controls are enabled only in this branch. The
                            // DB and no-logging branches disable all of them.
                            labelSaveToFile.Enabled = true;                                                                             // 改 UI上文件保存设定的有效性
                            labelToThePath.Enabled = true;
                            comboBoxLogFileTimeSector.Enabled = true;
                            textBoxLogFilePath.Enabled = true;
                            ButtonChangePath.Enabled = true;
                        }
                        else if (split[0].ToUpper().Contains("DB"))                                                         // 否则，如果它代表DB (保存到数据库）
                        {
                            // DB mode sets the same two flags the other way round: database
                            // logging on, file logging off.
                            IsLogDataToFile = false;
                            IsLogDataToDB = true;

                            // Selecting DataLogType1 shows DB logging among the logger-type
                            // options.
                            DataLogType1.Checked = true;                                                                                 //改 LogType的选项
                            // In database mode the file interval is not in the file. It is set to
                            // 4 hours (combo index 2) so that switching back to file logging
                            // starts from a valid value.
                            DataLogFileTimeSection = 04;                                                                                 //预设 file logging interval 4hr
                            // Index 2 is the 4-hour entry, which matches the value just stored in
                            // DataLogFileTimeSection.
                            comboBoxLogFileTimeSector.SelectedIndex = 2;                                                                 //预设 file logging interval 4hr (UI 4hrs)
                            // Shows the last known file directory even though the file controls
                            // are disabled.
                            textBoxLogFilePath.Text = CSVFileDir;                                                                        //改 file path (避免碍眼？)
                            // Only the type combo and the port controls are enabled at this point.
                            // The IP controls are enabled after the port is parsed, and the
                            // credential controls and test button at the end of this branch.
                            comboBoxDBType.Enabled = true;                                                                               //改 DB logging 的有效性
                            labelDBPort.Enabled = true;
                            textBoxDBPort.Enabled = true;

                            // These locals are declared without values. The try and the catch
                            // below each assign all of them, which meets C#'s definite-assignment
                            // rule for their use after the try.
                            String CurrentSQLTpye;
                            String EncryptedUserName, EncryptedPassword;
                            String DecryptedUserName, DecryptedPassword;

                            /// Read back User Name and Password
                            try
                            {
                                // All credential variables start empty. If the registry key or one
                                // of its values is missing, the fields stay blank instead of
                                // holding leftover values.
                                CurrentSQLTpye = "";
                                EncryptedUserName = "";
                                DecryptedUserName = "";
                                EncryptedPassword = "";
                                DecryptedPassword = "";

                                // The saved SQL type and the encrypted user name and password are
                                // read from HKLM\Software\iWSNUtility. The subkey list is searched
                                // first so that the key is only touched when it already exists.
                                RegistryKey SoftwareKey = Registry.LocalMachine.OpenSubKey("Software");
                                // Registry.LocalMachine.OpenSubKey returns null when the key is
                                // absent, and GetSubKeyNames would then throw. The catch below
                                // turns that into empty credentials instead of a failed load.
                                String[] SubKeyNames = SoftwareKey.GetSubKeyNames();

                                // If no subkey matches, the credential variables keep the empty
                                // strings set above, and nothing is decrypted later.
                                foreach (String SubKeyName in SubKeyNames)
                                {
                                    // Key names are not case-sensitive (Mono keeps them in lower case).
                                    if (SubKeyName.Equals("iWSNUtility", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // CreateSubKey opens the key with write access, which can
                                        // need elevated rights under HKLM. If it throws, or a
                                        // value is missing and GetValue returns null before
                                        // ToString, the catch below clears all the credential
                                        // fields.
                                        RegistryKey regkey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\iWSNUtility");
                                        // Each GetValue result goes through ToString, so a missing
                                        // value throws. Values read before it are lost as well,
                                        // because the catch resets all five variables.
                                        CurrentSQLTpye = regkey.GetValue("DBSQLType").ToString();
                                        EncryptedUserName = regkey.GetValue("DBUserName").ToString();
                                        EncryptedPassword = regkey.GetValue("DBPassword").ToString();
                                        regkey.Close();
                                        break;
                                    }
                                }
                                SoftwareKey.Close();

                            }
                            catch (Exception)
                            {
                                CurrentSQLTpye = "";
                                EncryptedUserName = "";
                                DecryptedUserName = "";
                                EncryptedPassword = "";
                                DecryptedPassword = "";
                            }


                            // Field 0 must contain "DB_MSSQL" to select MS SQL Server. Any other
                            // DB type, including plain "DB", falls back to MySQL.
                            if (split[0].Contains("DB_MSSQL"))                                                               // DB type為MS SQL
                            {
                                // This test is case-sensitive and uses the raw field, while the
                                // branch was chosen on the upper-cased field. A type of db_mssql
                                // therefore enters DB mode but takes the MySQL case.
                                comboBoxDBType.SelectedIndex = SQLType.MSSQL;                                                                       //改 DB type
                                // A "-" in field 2 means the default port: 1433 for MS SQL, 3306
                                // for MySQL. Spaces are removed before parsing. A negative or
                                // non-numeric port throws in Convert and ends in the outer catch.
                                if (split[2].Equals("-"))
                                    textBoxDBPort.Text = "1433";
                                else
                                {
                                    // Example: " 14 33" becomes "1433" and is shown as 1433.
                                    // "0080" is shown as 80, because the box takes the parsed
                                    // number, not the text.
                                    uint DBPort = Convert.ToUInt32(split[2].Replace(" ", ""));
                                    // Only values above 65535 are rejected, so port 0 is accepted
                                    // and shown as 0.
                                    if (DBPort > 65535)
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Database Port is illegal.", LineCnt), "Error");
                                        return false;
                                    }
                                    else
                                        textBoxDBPort.Text = DBPort.ToString();
                                }
                            }
                            else                                                                                   // DB type為MySQL. 默認項
                            {
                                // The MySQL case repeats the MS SQL port handling, with 3306 as
                                // the default for "-".
                                comboBoxDBType.SelectedIndex = SQLType.MySQL;                                                                       //改 DB type
                                // Only a field that is exactly "-" selects the default. " -" with
                                // a space fails Equals, has its space removed and then reaches
                                // Convert as "-", which throws.
                                if (split[2].Equals("-"))
                                    textBoxDBPort.Text = "3306";
                                else
                                {
                                    // Parsed the same way as in the MS SQL case: spaces removed,
                                    // then converted to an unsigned number.
                                    uint DBPort = Convert.ToUInt32(split[2].Replace(" ", ""));
                                    if (DBPort > 65535)
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Database Port is illegal.", LineCnt), "Error");
                                        return false;
                                    }
                                    else
                                        textBoxDBPort.Text = DBPort.ToString();
                                }
                            }

                            // The IP label and box are enabled before the IP field is checked. If
                            // the IP is bad, the load stops anyway.
                            labelDBIP.Enabled = true;
                            textBoxDBIP.Enabled = true;
                            // In field 1, "-" means the local host 127.0.0.1. Any other value must
                            // parse as an IPv4 or IPv6 address once spaces are removed. Otherwise
                            // the load stops.
                            if (split[1].Equals("-"))
                                textBoxDBIP.Text = "127.0.0.1";
                            else
                            {
                                IPAddress DBIP;
                                // IPAddress.TryParse also accepts shortened forms, so "1.2" reads
                                // as 1.0.0.2. It does not accept host names, so a name such as
                                // localhost stops the load.
                                if (IPAddress.TryParse(split[1].Replace(" ", ""), out DBIP) == true)
                                {
                                    // The box shows the parsed address's own text, so a shortened
                                    // form in the file appears here in full dotted form.
                                    textBoxDBIP.Text = DBIP.ToString();
                                }
                                else
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: Database IP is illegal.", LineCnt), "Error");
                                    return false;
                                }
                            }
                            // The stored credentials are decrypted only when the saved SQL type is
                            // exactly the same as this line's type with spaces removed (for
                            // example "DB_MYSQL"). Otherwise the fields are left blank. The key
                            // comes from GetCPUID, so credentials saved on another machine are not
                            // expected to decrypt here.
                            if (CurrentSQLTpye.Equals(split[0].Replace(" ", "")))
                            {
                                // An empty stored value is never passed to aesDecryptBase64, so
                                // the matching box stays blank.
                                if (!EncryptedUserName.Equals(""))
                                    DecryptedUserName = aesDecryptBase64(EncryptedUserName, GetCPUID());
                                if (!EncryptedPassword.Equals(""))
                                    DecryptedPassword = aesDecryptBase64(EncryptedPassword, GetCPUID());
                            }
                            else
                            {
                                // Both already hold empty strings from the registry step.
                                // Assigning them again keeps the boxes blank when the stored SQL
                                // type differs from this line's type.
                                DecryptedUserName = "";
                                DecryptedPassword = "";
                            }
                            // From here the credential controls are enabled and filled. The
                            // password box is enabled last, after the file controls are disabled.
                            labelDBUserName.Enabled = true;
                            textBoxDBUserName.Enabled = true;
                            textBoxDBUserName.Text = DecryptedUserName;
                            labelDBPassword.Enabled = true;
                            // The user-name label is enabled a second time here. The password text
                            // box is enabled further down, at the end of this block.
                            labelDBUserName.Enabled = true;
                            textBoxDBPassword.Text = DecryptedPassword;
                            // In DB mode the file controls are disabled, but textBoxLogFilePath
                            // still shows the CSVFileDir value set earlier in this branch.
                            labelSaveToFile.Enabled = false;                                                                        // 改 UI上文件保存设定的有效性
                            labelToThePath.Enabled = false;
                            comboBoxLogFileTimeSector.Enabled = false;
                            textBoxLogFilePath.Enabled = false;
                            ButtonChangePath.Enabled = false;
                            textBoxDBPassword.Enabled = true;
                            // The test button is enabled only after the IP, port and credential
                            // boxes are filled.
                            buttonDBConnectTest.Enabled = true;
                        }
                        else                                                                                                // 否則... (不保存)
                        {
                            // Any type that is neither FILE nor DB turns off both file and
                            // database logging and disables every related control.
                            IsLogDataToFile = false;
                            // With both flags false, neither kind of data logging is on after this
                            // branch.
                            IsLogDataToDB = false;

                            // DataLogType2 is the third logger-type option, used for every type
                            // that is neither FILE nor DB.
                            DataLogType2.Checked = true;                                                                                 //改 LogType的选项
                            // The same 4-hour default as in database mode, so that the hidden file
                            // settings stay valid.
                            DataLogFileTimeSection = 04;                                                                                 //预设 file logging interval 4hr
                            comboBoxLogFileTimeSector.SelectedIndex = 2;                                                                 //预设 file logging interval 4hr (UI 4hrs)
                            // This branch does not change CSVFileDir. It shows the value from any
                            // earlier FILE section in this load.
                            textBoxLogFilePath.Text = CSVFileDir;                                                                        //改 file path (避免碍眼？)
                            comboBoxDBType.Enabled = false;                                                                 // 改 UI上DBlogging的有效性
                            comboBoxDBType.SelectedIndex = SQLType.MySQL;
                            labelDBIP.Enabled = false;
                            textBoxDBIP.Enabled = false;
                            // The DB address, port and credentials are reset to the same values as
                            // in file mode, so the disabled boxes do not keep an earlier DB
                            // section's values.
                            textBoxDBIP.Text = "127.0.0.1";
                            labelDBPort.Enabled = false;
                            textBoxDBPort.Enabled = false;
                            textBoxDBPort.Text = "3306";
                            labelDBUserName.Enabled = false;
                            textBoxDBUserName.Enabled = false;
                            textBoxDBUserName.Text = "";
                            labelDBPassword.Enabled = false;
                            textBoxDBPassword.Enabled = false;
                            textBoxDBPassword.Text = "";
                            labelSaveToFile.Enabled = false;                                                                        // 改 UI上文件保存设定的有效性
                            labelToThePath.Enabled = false;
                            comboBoxLogFileTimeSector.Enabled = false;
                            textBoxLogFilePath.Enabled = false;
                            ButtonChangePath.Enabled = false;
                            buttonDBConnectTest.Enabled = false;
                        }
                    }
                    else if (split[0].Contains("IsEnableNTPServer1"))                                                                //檢查NTP
                    {
                        // One data line of seven fields: three pairs of (enabled flag, host), then
                        // the sync duty index.
                        readline = sr.ReadLine();
                        split = readline.Split(',');                                                                        // 分割它
                        // LineCnt now names the NTP data line. Every message in this section
                        // reports it, including the lookup warnings.
                        LineCnt++;

                        // Seven fields are required even when every server is disabled, because
                        // each host is still copied into its box.
                        if (split.Count() != 7)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: NTP items number must be 7, but get {1}.", LineCnt, split.Count().ToString()), "Error");
                            return false;
                        }
                        // A server is disabled only when its flag contains "FALSE". Any other flag
                        // value enables it, as long as the host resolves.
                        if (split[0].ToUpper().Contains("FALSE"))
                            EnableSever1checkBox.Checked = false;                                                                       //改 NTP server 1的有效性
                        else
                        {
                            // A failed lookup is caught right here, so it never reaches the outer
                            // catch and does not stop the load.
                            try
                            {
                                // Dns.GetHostAddresses is used only to check that the host
                                // resolves. It can block the UI thread while the lookup runs. A
                                // failed lookup does not stop the load: the server is unchecked,
                                // but its text is still shown.
                                Dns.GetHostAddresses(split[1]);
                                // Reached only when the lookup returned without throwing. The
                                // returned addresses are not used.
                                EnableSever1checkBox.Checked = true;
                            }
                            catch
                            {
                                // This warning neither calls LoadParaInit nor returns, so loading
                                // goes on once the box is closed.
                                MessageBox.Show(String.Format("line{0}: NTP Server 1 IP Address \"{1}\" identifies error.", LineCnt, split[1]), "Error");
                                EnableSever1checkBox.Checked = false;
                            }
                        }
                        // The host text is copied whether or not the lookup worked, so the user
                        // sees the name that failed.
                        Server1IP.Text = split[1];                                                                  //改 NTP server 1 IP

                        // Server 2 follows the same rule, with its flag in field 2 and its host in
                        // field 3.
                        if (split[2].ToUpper().Contains("FALSE"))
                            EnableSever2checkBox.Checked = false;                                                           //改 NTP server 2的有效性
                        else
                        {
                            try
                            {
                                // Looks up server 2's host only to test it. A lookup that does not
                                // throw checks the box.
                                Dns.GetHostAddresses(split[3]);
                                EnableSever2checkBox.Checked = true;
                            }
                            catch
                            {
                                MessageBox.Show(String.Format("line{0}: NTP Server 2 IP Address \"{1}\" identifies error.", LineCnt, split[3]), "Error");
                                EnableSever2checkBox.Checked = false;
                            }
                        }
                        // Server 2's host text is shown whatever the lookup result.
                        Server2IP.Text = split[3];                                                                 //改 NTP server 2 IP

                        // Server 3 uses field 4 for its flag and field 5 for its host.
                        if (split[4].ToUpper().Contains("FALSE"))
                            EnableSever3checkBox.Checked = false;                                                           //改 NTP server 3的有效性
                        else
                        {
                            try
                            {
                                // The same test for server 3. Each enabled server costs one DNS
                                // lookup, so three enabled servers mean three blocking lookups in
                                // a row.
                                Dns.GetHostAddresses(split[5]);
                                EnableSever3checkBox.Checked = true;
                            }
                            catch
                            {
                                MessageBox.Show(String.Format("line{0}: NTP Server 3 IP Address \"{1}\" identifies error.", LineCnt, split[5]), "Error");
                                EnableSever3checkBox.Checked = false;
                            }
                        }
                        // Server 3's host text is shown whatever the lookup result.
                        Server3IP.Text = split[5];                                                                 //改 NTP server 3 IP


                        // The duty value is used directly as the combo box index, so the list must
                        // have at least 8 entries (indexes 0 to 7).
                        int TmpDuty = Convert.ToInt32(split[6]);
                        // Example: 3 selects index 3. 8 or -1 stops the load here, and x throws in
                        // Convert.ToInt32 and ends in the outer catch. The three checkboxes and
                        // host boxes are already set when this check fails.
                        if (TmpDuty > 7 || TmpDuty < 0)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: NTPSYNCTimeDuty must be 0 ~ 7, but get {1}.", LineCnt, TmpDuty.ToString()), "Error");
                            return false;
                        }
                        else
                            TimeCaliDuty.SelectedIndex = TmpDuty;
                    }
                    else if (split[0].Contains("COMPort"))
                    {
                        // A COM section is one data line of eight fields, followed by UAPCount
                        // UART access-point blocks. Each block has a header line, a data line and
                        // an optional slave block.
                        readline = sr.ReadLine();
                        // split now holds the COM data line, read by position: port, UAP count,
                        // baud, Modbus timeout, polling interval, AP sync duty, enable flag, and
                        // one text field passed to COMInfo.
                        split = readline.Split(',');                                                                        // 分割它
                        LineCnt++;

                        // A trailing comma adds an empty ninth field and fails this count.
                        if (split.Count() != 8)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: COM items number must be 8, but get {1}.", LineCnt, split.Count().ToString()), "Error");
                            return false;
                        }

                        // The port number is limited to 1 to 255, so the (byte) cast in the
                        // COMInfo constructor cannot overflow.
                        uint COMPort = Convert.ToUInt32(split[0]);
                        // Example: 0 and 256 fail here. -3 never reaches this test, because
                        // Convert.ToUInt32 throws on it.
                        if (COMPort > 255 || COMPort < 1)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: COMPort must be 1 ~ 255, but get {1}.", LineCnt, COMPort.ToString()), "Error");
                            return false;
                        }

                        // UAPCount decides how many access-point blocks are read next. If it is
                        // larger than the number of blocks in the file, the following section
                        // headers are read as UAP headers and rejected.
                        uint UAPCount = Convert.ToUInt32(split[1]);
                        // The limit comes from MAX_COM_CHILD_NODE_NUM. The range in the message is
                        // fixed text.
                        if (UAPCount > iWSNDataCollector.Limitation.MAX_COM_CHILD_NODE_NUM)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: UAPCount must be 0 ~ 31, but get {1}.", LineCnt, UAPCount.ToString()), "Error");
                            return false;
                        }

                        // Convert accepts surrounding white space, so "9600 " parses as 9600. The
                        // switch below then needs an exact match with a listed rate.
                        uint Baud = Convert.ToUInt32(split[2]);
                        // The eight accepted rates fall through to one shared break. Any other
                        // value, including 0, reaches the default.
                        switch (Baud)
                        {
                            case 1200:
                            case 2400:
                            case 4800:
                            case 9600:
                            case 19200:
                            case 38400:
                            case 57600:
                            case 115200:
                                break;
                            default:
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: Baud must be 1200/2400/4800/9600/19200/38400/57600/115200, but get {1}.", LineCnt, Baud.ToString()), "Error");
                                return false;
                        }

                        // Both ends of 10 to 10000 are accepted. 9 and 10001 fail.
                        uint ModbusTimeout = Convert.ToUInt32(split[3]);
                        if (ModbusTimeout < 10 || ModbusTimeout > 10000)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: ModbusTimeout must be 10 ~ 10000, but get {1}.", LineCnt, ModbusTimeout.ToString()), "Error");
                            return false;
                        }

                        // PollingInterval has no lower bound, so 0 is accepted.
                        uint PollingInterval = Convert.ToUInt32(split[4]);
                        // PollingInterval is a uint, so this check rejects values above
                        // int.MaxValue, which is 2147483647.
                        if (PollingInterval > 2147483647)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: PollingInterval must be 0 ~ 2147483647, but get {1}.", LineCnt, PollingInterval.ToString()), "Error");
                            return false;
                        }

                        // APTimeSyncDuty must be one of the listed values, which are written in
                        // thousands: 1000 to 60000.
                        uint APTimeSyncDuty = Convert.ToUInt32(split[5]);
                        // The duty must match one of the seven values exactly. 2000 fails, even
                        // though it lies inside the listed range.
                        switch (APTimeSyncDuty)
                        {
                            case 1000:
                            case 3000:
                            case 5000:
                            case 10000:
                            case 15000:
                            case 30000:
                            case 60000:
                                break;
                            default:
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: APTimeSyncDuty must be  1000/3000/5000/10000/15000/30000/60000, but get {1}.", LineCnt, APTimeSyncDuty.ToString()), "Error");
                                return false;
                        }

                        // IsEnable starts true and is cleared only when field 6 contains FALSE in
                        // any letter case, so an empty field leaves the port enabled.
                        Boolean IsEnable = true;
                        if (split[6].ToUpper().Contains("FALSE"))
                            IsEnable = false;

                        // The name is zero-padded to three digits, for example port 7 becomes "COM
                        // [007]". Names therefore sort in numeric order and act as the
                        // duplicate-check key.
                        String COMName = "COM [" + COMPort.ToString("000") + "]";

                        // The match is on the generated name, so 7 and 007 in two COM sections
                        // both give COM [007], and the second is rejected.
                        if (COMList.Find(x => x.Name == COMName) != null)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: Add COM {1} to list error.", LineCnt, COMPort.ToString("000")), "Error");
                            return false;
                        }
                        else
                        {
                            // ListCnt is tested before the add and raised only after the whole
                            // block loads. With a limit of N, the section that would become
                            // interface N+1 is rejected.
                            if (ListCnt >= iWSNDataCollector.Limitation.MAX_TOTAL_INTERFACE_NUM)
                            {
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: The total number of interfaces exceeds the limitations", LineCnt), "Error");
                                return false;
                            }
                            // The COM entry is added before its access points are read. If a later
                            // UAP or slave line fails, LoadParaInit is called with this entry
                            // already in COMList.
                            COMList.Add(new COMInfo(COMName, split[7], (byte)COMPort, Baud, ModbusTimeout,
                                                PollingInterval, APTimeSyncDuty, IsEnable));
                        }

                        // Every UART access point is added to COMList.Last(), which is the COM
                        // entry created just above. Nothing may be added to COMList between that
                        // entry and this loop.
                        for (int UAPCnt = 0; UAPCnt < UAPCount; UAPCnt++)
                        {
                            // Each access point starts with its own header line, read with the
                            // shared reader and counter.
                            readline = sr.ReadLine();
                            split = readline.Split(',');                                                                    // 分割它
                            // LineCnt now names the UAP header, and a wrong header is reported
                            // with this number.
                            LineCnt++;

                            // Only the header's first field is tested. The rest of the header line
                            // is ignored.
                            if (split[0].Contains("UAPType"))
                            {
                                readline = sr.ReadLine();
                                // The UAP data line goes into its own array, so split still holds
                                // the header until the next access point.
                                String[] SplitEx1 = readline.Split(',');                                                    // 分割它
                                LineCnt++;

                                // Eight fields are required: model type, slave count, ID, RF
                                // channel, group ID, sync mode, slave sync duty, and a text field
                                // passed to UARTAP.
                                if (SplitEx1.Count() != 8)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: UAP items number must be 8, but get {1}.", LineCnt, SplitEx1.Count().ToString()), "Error");
                                    return false;
                                }

                                // Model type 1 is named iWSN-200U and 10 is named iWSN-200R. No
                                // other value is allowed.
                                uint UAPModelType = Convert.ToUInt32(SplitEx1[0]);
                                // Example: 1 and 10 pass and fit the later byte cast. 2 or 11
                                // fail.
                                if (UAPModelType != 1 && UAPModelType != 10)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: UAPType must be {1} or {2}, but get {3}.", LineCnt, 1, 10, UAPModelType.ToString()), "Error");
                                    return false;
                                }

                                // SlaveCount sets how many slave lines follow a single slave
                                // header. 0 means that neither the header nor any slave line is
                                // read.
                                uint SlaveCount = Convert.ToUInt32(SplitEx1[1]);
                                // The same MAX_SLAVE_NUM_FOR_EACH_AP limit applies to slaves under
                                // an EAP.
                                if (SlaveCount > iWSNDataCollector.Limitation.MAX_SLAVE_NUM_FOR_EACH_AP)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: SlaveCount must be 0 ~ 31, but get {1}.", LineCnt, SlaveCount.ToString()), "Error");
                                    return false;
                                }

                                uint UAPID = Convert.ToUInt32(SplitEx1[2]);
                                // Example: 31 passes, and 0 and 32 fail. The ID appears
                                // zero-padded to two digits in the access point's name.
                                if (UAPID == 0 || UAPID > 31)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: ModbusID must be 1 ~ 31, but get {1}.", LineCnt, UAPID.ToString()), "Error");
                                    return false;
                                }

                                uint UAPRF = Convert.ToUInt32(SplitEx1[3]);
                                // RF channels 0 to 15 are accepted and padded to two digits in the
                                // name, so 5 appears as RF05.
                                if (UAPRF > 15)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: RFCh must be 0 ~ 15, but get {1}.", LineCnt, UAPRF.ToString()), "Error");
                                    return false;
                                }

                                uint UAPGID = Convert.ToUInt32(SplitEx1[4]);
                                // GID 0 to 3 is accepted and appears unpadded at the end of the
                                // name.
                                if (UAPGID > 3)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: GID must be 0 ~ 3, but get {1}.", LineCnt, UAPGID.ToString()), "Error");
                                    return false;
                                }

                                // The mode is compared with the TimeSyncMode constants, so the
                                // file must hold the numeric value of one of them.
                                uint UAPTimeSyncMode = Convert.ToUInt32(SplitEx1[5]);
                                // UART access points under a COM port accept only the NONE and
                                // BROADCAST_DUTY sync modes. The error message still lists all
                                // five modes.
                                if (UAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE &&
                                    UAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(string.Format("line{0}: TimeSyncMode must be {1}/{2}/{3}/{4}/{5}, but get {6}.",
                                        LineCnt,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_CLOCK,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_DUTY,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_CLOCK,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY,
                                        UAPTimeSyncMode.ToString()), "Error");
                                    return false;
                                }
                                //Convert Mode to Bool type
                                Boolean Time_Sync_Mode_Enable = false;
                                // Any mode other than NONE lets each slave's own time-sync flag
                                // take effect.
                                if (UAPTimeSyncMode == iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                                    Time_Sync_Mode_Enable = false;
                                else
                                    Time_Sync_Mode_Enable = true;

                                // The slave sync duty must be one of 1, 3, 5, 10, 15, 30 or 60.
                                uint TmpSlaveTimeSyncDuty = Convert.ToUInt32(SplitEx1[6]);
                                // The slave sync duty uses the same seven steps as the AP duty,
                                // without the factor of 1000: 1, 3, 5, 10, 15, 30 or 60.
                                switch (TmpSlaveTimeSyncDuty)
                                {
                                    case 1:
                                    case 3:
                                    case 5:
                                    case 10:
                                    case 15:
                                    case 30:
                                    case 60:
                                        break;
                                    default:
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: SlaveTimeSyncDuty must be  1/3/5/10/15/30/60, but get {1}.", LineCnt, TmpSlaveTimeSyncDuty.ToString()), "Error");
                                        return false;
                                }

                                String UAPName;

                                // The model type can only be 1 or 10 here, so the else branch
                                // always builds the 200R name.
                                if (UAPModelType == 1)
                                {
                                    // Example: UAPID 3, RF 5, GID 1 gives "[03]
                                    // iWSN-200U_RF05_GID1". The zero padding makes the later name
                                    // sort match numeric order.
                                    UAPName = "[" + UAPID.ToString("00") + "] " + "iWSN-200U_RF" + UAPRF.ToString("00") + "_GID" + UAPGID.ToString();
                                }
                                else
                                {
                                    // Example: model 10 with UAPID 12, RF 0 and GID 3 gives "[12]
                                    // iWSN-200R_RF00_GID3".
                                    UAPName = "[" + UAPID.ToString("00") + "] " + "iWSN-200R_RF" + UAPRF.ToString("00") + "_GID" + UAPGID.ToString();
                                }

                                // The COM entry's own name is passed as the parent key. A false
                                // result from AddChild, for example when the access point is
                                // already there, aborts the load.
                                if (COMList.Last().AddChild(
                                                                new UARTAP(
                                                                            UAPName,
                                                                            SplitEx1[7],
                                                                            (byte)UAPModelType,
                                                                            (byte)UAPID,
                                                                            (byte)UAPRF,
                                                                            (byte)UAPGID,
                                                                            (byte)TmpSlaveTimeSyncDuty,
                                                                            (byte)UAPTimeSyncMode),
                                                                COMList.Last().Name) == false)
                                {
                                    // The message pads UAPID to three digits, while the name uses
                                    // two.
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: Add UAP {1} to list error.", LineCnt, UAPID.ToString("000")), "Error");
                                    return false;
                                }

                                // A slave header line is read only when SlaveCount is not 0. With
                                // zero slaves the next line must be the next UAP header or section
                                // header.
                                if (SlaveCount != 0)
                                {
                                    // Refers to the access point just added. This holds only as
                                    // long as ChildNode is not re-sorted before its slaves are
                                    // filled in.
                                    UARTAP TmpUAP = COMList.Last().ChildNode.Last();
                                    // The slave header is read only after the access point is in
                                    // the list, so a bad header still leaves that access point
                                    // added when LoadParaInit runs.
                                    readline = sr.ReadLine();
                                    String[] split2 = readline.Split(',');
                                    // LineCnt now names the slave header line.
                                    LineCnt++;

                                    //Skip header
                                    if (split2[0].Contains("SlaveType"))
                                    {
                                        // Exactly SlaveCount slave lines are read. If the file has
                                        // fewer, the next header line is read as a slave line and
                                        // normally fails the seven-field check.
                                        for (int SlaveCnt = 0; SlaveCnt < SlaveCount; SlaveCnt++)
                                        {
                                            // Each slave line comes from the same reader, so after
                                            // the loop the reader sits on the line after the last
                                            // slave.
                                            readline = sr.ReadLine();
                                            String[] split3 = readline.Split(',');
                                            LineCnt++;

                                            // The check requires 7 fields, but the message says 6.
                                            if (split3.Count() != 7)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Slave items number must be 6, but get {1}.", LineCnt, split3.Count().ToString()), "Error");
                                                return false;
                                            }

                                            // With SlaveMainType.ID holding n entries, type codes
                                            // 0 to n-1 pass this range test.
                                            uint MainMouldeIdx = Convert.ToUInt32(split3[0]);
                                            // The index must be within SlaveMainType.ID. The "0 ~
                                            // 31" in the message is fixed text and does not follow
                                            // the real table length.
                                            if (MainMouldeIdx >= SlaveConfig.SlaveMainType.ID.Count())
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: SlaveMainType must be 0 ~ 31, but get {1}.", LineCnt, MainMouldeIdx.ToString()), "Error");
                                                return false;
                                            }
                                            // Declared outside the for so that its final value can
                                            // still be read after the loop ends.
                                            int MainMouldeIdxArrPos;
                                            // Linear search for the position of the type code in
                                            // the mapping table. That position is used to pick the
                                            // display name from Name.
                                            for (MainMouldeIdxArrPos = 0; MainMouldeIdxArrPos < SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count(); MainMouldeIdxArrPos++)
                                            {
                                                // The table is scanned from the start, so if a code
                                                // appears twice, the first position wins.
                                                if (SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable[MainMouldeIdxArrPos] == MainMouldeIdx)
                                                {
                                                    break;
                                                }
                                            }
                                            // The loop reaches the table length only when no entry
                                            // matched, so equality here means the code has no
                                            // name.
                                            if (MainMouldeIdxArrPos == SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count())
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Unknown the name of SlaveMainType, get {1}.", LineCnt, MainMouldeIdx.ToString()), "Error");
                                                return false;
                                            }
                                            // Name is indexed by the position found in
                                            // MainMouldeIdxMappingTable, so the two tables must
                                            // stay aligned entry for entry.
                                            String SlaveMainMouldeName = SlaveConfig.SlaveMainType.Name[MainMouldeIdxArrPos];


                                            // IsAvailable is indexed by the type code itself, not
                                            // by its position in the mapping table.
                                            if (SlaveConfig.SlaveMainType.IsAvailable[(int)MainMouldeIdx] == false)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Check SlaveMainType fail, the SlaveMainType, {1}, is not available.", LineCnt, MainMouldeIdx.ToString()), "Error");
                                                return false;
                                            }

                                            // 0xFF (255) in field 1 marks "no extension". Any
                                            // other value is checked below.
                                            uint ExtMouldeIdx = Convert.ToUInt32(split3[1]);
                                            String SlaveExtMouldeName;
                                            // 0xFF means no extension module, and the name becomes
                                            // "None". Otherwise the extension is allowed only for
                                            // main types up to 8. Main types 0 and 1 accept only
                                            // extension 1, and main types 2 to 8 accept only
                                            // extensions 2 or higher.
                                            if (ExtMouldeIdx != 0xFF)
                                            {
                                                // Example: main 1 with extension 1 passes. Main 1
                                                // with extension 2, main 3 with extension 1, and
                                                // main 9 with any extension all fail.
                                                if (MainMouldeIdx > 8 || ExtMouldeIdx >= SlaveConfig.SlaveExtType.ID.Count() || ((MainMouldeIdx <= 1) && ((ExtMouldeIdx == 0) || (ExtMouldeIdx > 1))) || ((MainMouldeIdx >= 2) && (ExtMouldeIdx < 2)))
                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: Check SlaveExtType fail, the value of SlaveExtType is {1}.", LineCnt, ExtMouldeIdx.ToString()), "Error");
                                                    return false;
                                                }

                                                // Here ExtMouldeIdx is below
                                                // SlaveExtType.ID.Count(), so the index stays inside
                                                // IsAvailable as long as that array is at least as
                                                // long as ID.
                                                if (SlaveConfig.SlaveExtType.IsAvailable[(int)ExtMouldeIdx] == false)
                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: Check SlaveExtType fail, the SlaveExtType, {1}, is not available.", LineCnt, ExtMouldeIdx.ToString()), "Error");
                                                    return false;
                                                }

                                                // The same linear search as for the main type, over
                                                // ExtMouldeIdxMappingTable.
                                                int ExtMouldeIdxArrPos;
                                                for (ExtMouldeIdxArrPos = 0; ExtMouldeIdxArrPos < SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count(); ExtMouldeIdxArrPos++)
                                                {
                                                    if (SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable[ExtMouldeIdxArrPos] == ExtMouldeIdx)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // Equality with the table length means that no
                                                // position matched the extension code.
                                                if (ExtMouldeIdxArrPos == SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count())
                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: Unknown the name of SlaveExtType, get {1}.", LineCnt, ExtMouldeIdx.ToString()), "Error");
                                                    return false;
                                                }

                                                // SlaveExtType.Name is read at the position found in
                                                // ExtMouldeIdxMappingTable, so those two tables must
                                                // stay aligned.
                                                SlaveExtMouldeName = SlaveConfig.SlaveExtType.Name[ExtMouldeIdxArrPos];
                                            }
                                            else
                                            {
                                                // The slave name below leaves out the extension part
                                                // when ExtMouldeIdx is 0xFF, so this text never
                                                // reaches the name.
                                                SlaveExtMouldeName = "None";
                                            }



                                            // Convert.ToUInt16 throws on negative values or values
                                            // above 65535, which ends in the outer catch. 65535
                                            // itself is 0xFFFF.
                                            UInt16 WorkingMode = Convert.ToUInt16(split3[2]);

                                            // These main types take a two-byte working mode. The
                                            // low byte must be 0 to 7, so the message's "less than
                                            // 7" is off by one. Types 21 to 24 need a high byte of
                                            // 0. The other listed types allow a high byte of 0 to
                                            // 3.
                                            if ((MainMouldeIdx == 21) || (MainMouldeIdx == 22) || (MainMouldeIdx == 23) || (MainMouldeIdx == 24) ||
                                                    (MainMouldeIdx == 25) || (MainMouldeIdx == 26) || (MainMouldeIdx == 27) || (MainMouldeIdx == 28) ||
                                                    (MainMouldeIdx == 36) || (MainMouldeIdx == 37) || (MainMouldeIdx == 38) || (MainMouldeIdx == 29) ||
                                                    (MainMouldeIdx == 30) || (MainMouldeIdx == 31) || (MainMouldeIdx == 40) || (MainMouldeIdx == 41))
                                            {
                                                // Example: 0x0203 (515) has low byte 3 and high byte
                                                // 2. It passes for types 25 to 31, 36 to 38, 40 and
                                                // 41, but fails for 21 to 24.
                                                if ((WorkingMode & 0xFF) > 7)

                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: the low byte of WorkingMode must be less than 7, but get {1}.", LineCnt, WorkingMode.ToString()), "Error");
                                                    return false;
                                                }

                                                if ((MainMouldeIdx == 25) || (MainMouldeIdx == 26) || (MainMouldeIdx == 27) || (MainMouldeIdx == 28) ||
                                                (MainMouldeIdx == 36) || (MainMouldeIdx == 37) || (MainMouldeIdx == 38) || (MainMouldeIdx == 29) ||
                                                (MainMouldeIdx == 30) || (MainMouldeIdx == 31) || (MainMouldeIdx == 40) || (MainMouldeIdx == 41))
                                                {
                                                    // For these types the high byte may be 0 to 3.
                                                    // 0x0400 (1024) fails here.
                                                    if (((WorkingMode >> 8) & 0xFF) > 3)
                                                    {
                                                        LoadParaInit();
                                                        MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be less than 3, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Types 21 to 24 end up here and need a zero high
                                                    // byte. 0x0100 (256) fails.
                                                    if (((WorkingMode >> 8) & 0xFF) != 0)
                                                    {
                                                        LoadParaInit();
                                                        MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be 0, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                        return false;
                                                    }
                                                }
                                            }//End of check soil data
                                            else
                                            {
                                                // For main types 2 to 8 the working mode is 0 or 1,
                                                // and 0xFFFF is stored as 0. Every other main type
                                                // must carry exactly 0xFFFF. The message prints the
                                                // high byte, not the full value.
                                                if ((MainMouldeIdx == 2) || (MainMouldeIdx == 3) || (MainMouldeIdx == 4) || (MainMouldeIdx == 6) ||
                                                    (MainMouldeIdx == 5) || (MainMouldeIdx == 8) || (MainMouldeIdx == 7))
                                                {
                                                    // Example: 65535 becomes 0 and passes, 1 passes
                                                    // unchanged, and 2 fails. The converted 0 is the
                                                    // value SlaveInfo receives.
                                                    if (WorkingMode == 0xFFFF)
                                                        WorkingMode = 0;

                                                    if (WorkingMode != 0 && WorkingMode != 1)
                                                    {
                                                        LoadParaInit();
                                                        MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be 0 or 1, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Example: 0 or 1 fail here for any main type
                                                    // outside both lists.
                                                    if (WorkingMode != 0xFFFF)
                                                    {
                                                        LoadParaInit();
                                                        MessageBox.Show(String.Format("line{0}: WorkingMode must be 0xFFFF, but get {1}.", LineCnt, WorkingMode.ToString()), "Error");
                                                        return false;
                                                    }
                                                }
                                            }

                                            // The flag is false by default. Under an access point
                                            // whose mode is NONE it stays false even when field 3
                                            // reads TRUE.
                                            Boolean AutoPackageLossRecovery = false;
                                            // A slave syncs time only if its own flag contains
                                            // "TRUE" and the access point's mode is not NONE.
                                            if (((split3[3].ToUpper().Contains("TRUE")) == true) && (Time_Sync_Mode_Enable == true))
                                            {
                                                AutoPackageLossRecovery = true;
                                            }

                                            // Node IDs 1 to 31 are accepted. The ID appears
                                            // zero-padded to two digits at the start of the slave
                                            // name.
                                            uint NodeID = Convert.ToUInt32(split3[4]);
                                            if (NodeID == 0 || NodeID > 31)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: NodeID must be 1 ~ 31, but get {1}.", LineCnt, NodeID.ToString()), "Error");
                                                return false;
                                            }

                                            // The life timeout is in seconds and must be between
                                            // 180 and 3600.
                                            uint LifeTimeout = Convert.ToUInt32(split3[5]);
                                            // Example: 180 and 3600 pass, while 179 and 3601 fail.
                                            if ((LifeTimeout < 180) || (LifeTimeout > 3600))
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Life Timeout must be in the range of 180 ~ 3600 sec, but get {1}.", LineCnt, LifeTimeout.ToString()), "Error");
                                                return false;
                                            }

                                            String SlaveName;
                                            // Example: node 4 with main type "X" and extension "Y"
                                            // gives "[04] X+Y".
                                            if (ExtMouldeIdx == 0xFF)
                                                SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveMainMouldeName;
                                            else
                                                SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveMainMouldeName + "+" + SlaveExtMouldeName;

                                            // The slave stores both its access point's name and
                                            // that access point's parent name, which is the COM
                                            // entry.
                                            if (TmpUAP.AddChild(
                                                new SlaveInfo(
                                                                SlaveName,
                                                                split3[6],
                                                                TmpUAP.Name,
                                                                TmpUAP.ParentName,
                                                                (byte)MainMouldeIdx,
                                                                (byte)ExtMouldeIdx,
                                                                (byte)NodeID,
                                                                WorkingMode,
                                                                AutoPackageLossRecovery,
                                                                LifeTimeout),
                                                                TmpUAP.Name) == false)
                                            {
                                                // A rejected slave stops the whole load, including
                                                // the interfaces already read from earlier sections.
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Add Slave {1} to list error.", LineCnt, NodeID.ToString("000")), "Error");
                                                return false;
                                            }
                                        }

                                        // Sorts the slaves of this access point by their
                                        // zero-padded names, so that they appear in node-ID order.
                                        COMList.Last().ChildNode.Last().ChildNode.Sort((x, y) => x.Name.CompareTo(y.Name));
                                    }
                                    else
                                    {
                                        // Reached when SlaveCount is not zero but the next line's
                                        // first field lacks SlaveType. The access point is already
                                        // in the list when this runs.
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Check Slave Header format error.", LineCnt), "Error");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // Reached when a line that should start an access point does not
                                // have UAPType in its first field. LineCnt then names that line.
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: Check UAP Header format error.", LineCnt), "Error");
                                return false;
                            }
                        }
                        // Sorts the access points under this COM entry by name, which puts them in
                        // UAPID order.
                        COMList.Last().ChildNode.Sort((x, y) => x.Name.CompareTo(y.Name));

                        // Counted only after the whole COM block has loaded without errors.
                        ListCnt++;
                    }
                    else if (split[0].Contains("EAPType"))
                    {
                        // An EAP section is one data line of 16 fields. The slaves hang directly
                        // under the EAP, with no access-point layer between.
                        readline = sr.ReadLine();
                        // The EAP data line replaces the header in split. Its sixteen fields are
                        // read by position below, ending with a text field passed to EthernetAP.
                        split = readline.Split(',');                                                                        // 分割它
                        LineCnt++;

                        // A trailing comma adds an empty seventeenth field and fails this count.
                        if (split.Count() != 16)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: EAP items number must be 16, but get {1}.", LineCnt, split.Count().ToString()), "Error");
                            return false;
                        }

                        // EAPType is later cast to byte for EthernetAP, and only the value 2 gets
                        // that far.
                        uint EAPType = Convert.ToUInt32(split[0]);
                        // EAPType must be 2.
                        if (EAPType != 2)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: EAPType must be 2, but get {1}.", LineCnt, EAPType.ToString()), "Error");
                            return false;
                        }

                        // SlaveCount is the number of slave lines after the single slave header
                        // that sits directly under the EAP.
                        uint SlaveCount = Convert.ToUInt32(split[1]);
                        if (SlaveCount > iWSNDataCollector.Limitation.MAX_SLAVE_NUM_FOR_EACH_AP)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: SlaveCount must be 0 ~ 31, but get {1}.", LineCnt, SlaveCount.ToString()), "Error");
                            return false;
                        }

                        // Each octet is checked separately. A negative value throws in Convert
                        // instead of failing here.
                        uint EAPIP1 = Convert.ToUInt32(split[2]);
                        // Example: 255 passes and 256 fails. The same test follows for the other
                        // three octets.
                        if (EAPIP1 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP1 must be 0 ~ 255, but get {1}.", LineCnt, EAPIP1.ToString()), "Error");
                            return false;
                        }
                        uint EAPIP2 = Convert.ToUInt32(split[3]);
                        if (EAPIP2 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP2 must be 0 ~ 255, but get {1}.", LineCnt, EAPIP2.ToString()), "Error");
                            return false;
                        }
                        uint EAPIP3 = Convert.ToUInt32(split[4]);
                        if (EAPIP3 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP3 must be 0 ~ 255, but get {1}.", LineCnt, EAPIP3.ToString()), "Error");
                            return false;
                        }
                        uint EAPIP4 = Convert.ToUInt32(split[5]);
                        if (EAPIP4 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP4 must be 0 ~ 255, but get {1}.", LineCnt, EAPIP4.ToString()), "Error");
                            return false;
                        }

                        // Port 0 is accepted. Only values above 65535 fail.
                        uint EAPPort = Convert.ToUInt32(split[6]);
                        if (EAPPort > 65535)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: Port must be 0 ~ 65535, but get {1}.", LineCnt, EAPPort.ToString()), "Error");
                            return false;
                        }

                        // The octets are joined as decimal text, so each one appears without
                        // leading zeros, whatever the file held.
                        String IP = EAPIP1.ToString() + "." + EAPIP2.ToString() + "." + EAPIP3.ToString() + "." + EAPIP4.ToString();

                        IPAddress EAPIP;
                        // The four checked octets always parse, so in practice this test only
                        // rejects the loopback address 127.0.0.1.
                        if (IPAddress.TryParse(IP, out EAPIP) == false || (EAPIP1 == 127 && EAPIP2 == 0 && EAPIP3 == 0 && EAPIP4 == 1))
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: EAP IP {1}.{2}.{3}.{4} is not valid.", LineCnt, EAPIP1.ToString(), EAPIP2.ToString(), EAPIP3.ToString(), EAPIP4.ToString()), "Error");
                            return false;
                        }

                        // RF channel 0 to 15, shown padded to two digits in the EAP name.
                        uint EAPRF = Convert.ToUInt32(split[7]);
                        if (EAPRF > 15)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: RFCh must be 0 ~ 15, but get {1}.", LineCnt, EAPRF.ToString()), "Error");
                            return false;
                        }

                        // GID 0 to 3, shown unpadded at the end of the EAP name.
                        uint EAPGID = Convert.ToUInt32(split[8]);
                        if (EAPGID > 3)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: GID must be 0 ~ 3, but get {1}.", LineCnt, EAPGID.ToString()), "Error");
                            return false;
                        }

                        // The Ethernet Modbus timeout lower bound is 500, not the 10 used for COM
                        // ports.
                        uint ModbusTimeout = Convert.ToUInt32(split[9]);
                        // Example: 500 and 10000 pass. 499 fails, even though a COM port would
                        // accept it.
                        if (ModbusTimeout < 500 || ModbusTimeout > 10000)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: ModbusTimeout must be 500 ~ 10000, but get {1}.", LineCnt, ModbusTimeout.ToString()), "Error");
                            return false;
                        }

                        // The same upper bound as for COM ports. There is no lower bound, so 0
                        // passes.
                        uint PollingInterval = Convert.ToUInt32(split[10]);
                        if (PollingInterval > 2147483647)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: PollingInterval must be 0 ~ 2147483647, but get {1}.", LineCnt, PollingInterval.ToString()), "Error");
                            return false;
                        }

                        // The AP sync duty has the same seven allowed values as for COM ports and
                        // MDCs.
                        uint APTimeSyncDuty = Convert.ToUInt32(split[11]);
                        switch (APTimeSyncDuty)
                        {
                            case 1000:
                            case 3000:
                            case 5000:
                            case 10000:
                            case 15000:
                            case 30000:
                            case 60000:
                                break;
                            default:
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: APTimeSyncDuty must be  1000/3000/5000/10000/15000/30000/60000, but get {1}.", LineCnt, APTimeSyncDuty.ToString()), "Error");
                                return false;
                        }

                        // Unlike UART access points, an EAP accepts all five time-sync modes.
                        uint EAPTimeSyncMode = Convert.ToUInt32(split[12]);
                        // All five TimeSyncMode constants pass here, so any of them can be stored
                        // on the EAP.
                        if (EAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE &&
                            EAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_CLOCK &&
                            EAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_DUTY &&
                            EAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_CLOCK &&
                            EAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY)
                        {
                            LoadParaInit();
                            MessageBox.Show(string.Format("line{0}: TimeSyncMode must be {1}/{2}/{3}/{4}/{5}, but get {6}.",
                                LineCnt,
                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE,
                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_CLOCK,
                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_DUTY,
                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_CLOCK,
                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY,
                                EAPTimeSyncMode.ToString()), "Error");
                            return false;
                        }
                        //Convert Mode to Bool type
                        Boolean Time_Sync_Mode_Enable = false;
                        // As for UART access points, only NONE turns the slaves' own time-sync
                        // flags off.
                        if (EAPTimeSyncMode == iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                            Time_Sync_Mode_Enable = false;
                        else
                            Time_Sync_Mode_Enable = true;

                        // Field 13 gives the slave sync duty, which is stored on the EAP itself
                        // because there is no access-point layer.
                        uint TmpSlaveTimeSyncDuty = Convert.ToUInt32(split[13]);
                        switch (TmpSlaveTimeSyncDuty)
                        {
                            case 1:
                            case 3:
                            case 5:
                            case 10:
                            case 15:
                            case 30:
                            case 60:
                                break;
                            default:
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: SlaveTimeSyncDuty must be  1/3/5/10/15/30/60, but get {1}.", LineCnt, TmpSlaveTimeSyncDuty.ToString()), "Error");
                                return false;
                        }

                        // Field 14 is the enable flag. Only text containing FALSE, in any letter
                        // case, disables the EAP.
                        Boolean IsEnable = true;
                        if (split[14].ToUpper().Contains("FALSE"))
                            IsEnable = false;

                        // Built from the parsed address and port, so the duplicate checks below
                        // compare normalized text, not the raw fields.
                        String ChkIP_Port = EAPIP.ToString() + ":" + EAPPort.ToString();


                        // Example: RF 3, GID 1 and port 502 give a name of the form "iWSN-200E
                        // [<ip>:502] RF03_GID1".
                        String EAPName = "iWSN-200E [" + ChkIP_Port + "] RF" + EAPRF.ToString("00") + "_GID" + EAPGID.ToString();
                        // EAP and MDC entries may not share the same IP:port. The lists are
                        // matched on the bracketed part of the name.
                        if (MDCList.Find(x => x.Name.Contains("[" + ChkIP_Port + "]")) != null)
                        {
                            // The MDC list is checked first, so an address used by both kinds
                            // reports a conflict with an MDC, not a duplicate.
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: The IP of EAP {1} is conflicted with the IP of MDC.", LineCnt, ChkIP_Port), "Error");
                            return false;
                        }
                        // The closing bracket in the search text keeps port 5 from matching an
                        // entry with port 50. The search relies on both name formats putting
                        // IP:port in square brackets.
                        if (EAPList.Find(x => x.Name.Contains("[" + ChkIP_Port + "]")) != null)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: Add duplicated EAP {1} to list.", LineCnt, ChkIP_Port), "Error");
                            return false;
                        }
                        else
                        {
                            // The same interface limit as for COM ports, shared through ListCnt.
                            if (ListCnt >= iWSNDataCollector.Limitation.MAX_TOTAL_INTERFACE_NUM)
                            {
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: The total number of interfaces exceeds the limitations", LineCnt), "Error");
                                return false;
                            }
                            // The byte and ushort casts lose nothing here, since every value was
                            // range-checked above.
                            EAPList.Add(new EthernetAP(EAPName, split[15], (byte)EAPType, (byte)EAPIP1, (byte)EAPIP2, (byte)EAPIP3, (byte)EAPIP4, (ushort)EAPPort, (byte)EAPRF, (byte)EAPGID, ModbusTimeout, PollingInterval, APTimeSyncDuty, (byte)TmpSlaveTimeSyncDuty, (byte)EAPTimeSyncMode, IsEnable));
                        }
                        // Slaves are added to EAPList.Last(), which is the EAP created just above.
                        if (SlaveCount != 0)
                        {
                            // The slave header is read only when SlaveCount is not zero. With no
                            // slaves, the next line must be the next section header.
                            readline = sr.ReadLine();
                            String[] split2 = readline.Split(',');
                            LineCnt++;
                            //Skip header
                            if (split2[0].Contains("SlaveType"))
                            {
                                // Exactly SlaveCount slave lines follow the header.
                                for (int SlaveCnt = 0; SlaveCnt < SlaveCount; SlaveCnt++)
                                {
                                    readline = sr.ReadLine();
                                    String[] split3 = readline.Split(',');
                                    LineCnt++;

                                    // Seven fields per slave line, the same layout as under a UART
                                    // access point.
                                    if (split3.Count() != 7)
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Slave items number must be 6, but get {1}.", LineCnt, split3.Count().ToString()), "Error");
                                        return false;
                                    }

                                    // In this path the main type code is called SlaveType. It is
                                    // range-checked against SlaveMainType.ID, as in the UART path.
                                    uint SlaveType = Convert.ToUInt32(split3[0]);
                                    if (SlaveType >= SlaveConfig.SlaveMainType.ID.Count())
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: SlaveType must be 0 ~ 31, but get {1}.", LineCnt, SlaveType.ToString()), "Error");
                                        return false;
                                    }
                                    int MainMouldeIdxArrPos;
                                    for (MainMouldeIdxArrPos = 0; MainMouldeIdxArrPos < SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count(); MainMouldeIdxArrPos++)
                                    {
                                        if (SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable[MainMouldeIdxArrPos] == SlaveType)
                                        {
                                            break;
                                        }
                                    }
                                    // A type with no entry in the mapping table stops the load, as
                                    // in the UART path.
                                    if (MainMouldeIdxArrPos == SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count())
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Unknown the name of SlaveMainType, get {1}.", LineCnt, SlaveType.ToString()), "Error");
                                        return false;
                                    }
                                    // The display name is taken from the position found in the
                                    // mapping table.
                                    String SlaveMainMouldeName = SlaveConfig.SlaveMainType.Name[MainMouldeIdxArrPos];

                                    // Field 1 gives the extension code, and 0xFF means none.
                                    uint SlaveExtType = Convert.ToUInt32(split3[1]);
                                    String SlaveExtMouldeName;
                                    // Example: main 0 with extension 1 passes. Main 0 with
                                    // extension 0, or main 2 with extension 1, fails the test
                                    // below.
                                    if (SlaveExtType != 0xFF)
                                    {
                                        // The same extension-module rules as for slaves under UART
                                        // access points.
                                        if (SlaveType > 8 || SlaveExtType >= SlaveConfig.SlaveExtType.ID.Count() || ((SlaveType <= 1) && ((SlaveExtType == 0) || (SlaveExtType > 1))) || ((SlaveType >= 2) && (SlaveExtType < 2)))
                                        {
                                            LoadParaInit();
                                            MessageBox.Show(String.Format("line{0}: Check SlaveExtType fail, the value of SlaveExtType is {1}.", LineCnt, SlaveExtType.ToString()), "Error");
                                            return false;
                                        }

                                        // A linear search for the extension code's position in
                                        // ExtMouldeIdxMappingTable.
                                        int ExtMouldeIdxArrPos;
                                        for (ExtMouldeIdxArrPos = 0; ExtMouldeIdxArrPos < SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count(); ExtMouldeIdxArrPos++)
                                        {
                                            if (SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable[ExtMouldeIdxArrPos] == SlaveExtType)
                                            {
                                                break;
                                            }
                                        }
                                        if (ExtMouldeIdxArrPos == SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count())
                                        {
                                            LoadParaInit();
                                            MessageBox.Show(String.Format("line{0}: Unknown the name of SlaveExtType, get {1}.", LineCnt, SlaveExtType.ToString()), "Error");
                                            return false;
                                        }

                                        // The extension name comes from the same position in
                                        // SlaveExtType.Name.
                                        SlaveExtMouldeName = SlaveConfig.SlaveExtType.Name[ExtMouldeIdxArrPos];
                                    }
                                    else
                                    {
                                        SlaveExtMouldeName = "None";
                                    }

                                    // Converted as in the UART path, so negative or oversized
                                    // values throw into the outer catch.
                                    UInt16 WorkingMode = Convert.ToUInt16(split3[2]);

                                    // In this EAP path, main types 2 to 8 have no 0/1 working-mode
                                    // case, so they must also carry 0xFFFF, unlike under UART
                                    // access points.
                                    if ((SlaveType == 21) || (SlaveType == 22) || (SlaveType == 23) || (SlaveType == 24) ||
                                                (SlaveType == 25) || (SlaveType == 26) || (SlaveType == 27) || (SlaveType == 28) ||
                                                (SlaveType == 36) || (SlaveType == 37) || (SlaveType == 38) || (SlaveType == 29) ||
                                                (SlaveType == 30) || (SlaveType == 31) || (SlaveType == 40) || (SlaveType == 41))
                                    {
                                        // Example: 0x0007 passes the low-byte test and 0x0008
                                        // fails it.
                                        if ((WorkingMode & 0xFF) > 7)
                                        {
                                            LoadParaInit();
                                            MessageBox.Show(String.Format("line{0}: the low byte of WorkingMode must be less than 7, but get {1}.", LineCnt, WorkingMode.ToString()), "Error");
                                            return false;
                                        }

                                        if ((SlaveType == 25) || (SlaveType == 26) || (SlaveType == 27) || (SlaveType == 28) ||
                                        (SlaveType == 36) || (SlaveType == 37) || (SlaveType == 38) || (SlaveType == 29) ||
                                        (SlaveType == 30) || (SlaveType == 31) || (SlaveType == 40) || (SlaveType == 41))
                                        {
                                            // Example: 0x0307 passes for types 25 to 31, 36 to 38,
                                            // 40 and 41, while 0x0407 fails.
                                            if (((WorkingMode >> 8) & 0xFF) > 3)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be less than 3, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // Example: for types 21 to 24, 0x0100 fails because
                                            // its high byte is 1.
                                            if (((WorkingMode >> 8) & 0xFF) != 0)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be 0, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                return false;
                                            }
                                        }
                                    }//End of check soil data
                                    else
                                    {
                                        // Example: a type-3 slave with working mode 0 is accepted
                                        // under a COM port's access point but fails here.
                                        if (WorkingMode != 0xFFFF)
                                        {
                                            LoadParaInit();
                                            MessageBox.Show(String.Format("line{0}: WorkingMode must be 0xFFFF, but get {1}.", LineCnt, WorkingMode.ToString()), "Error");
                                            return false;
                                        }
                                    }

                                    Boolean AutoPackageLossRecovery = false;
                                    // The slave's own field 3 counts only when the EAP's mode is
                                    // not NONE.
                                    if (((split3[3].ToUpper().Contains("TRUE")) == true) && (Time_Sync_Mode_Enable == true))
                                    {
                                        AutoPackageLossRecovery = true;
                                    }

                                    // Node IDs 1 to 31, as in the UART path, zero-padded to two
                                    // digits in the name.
                                    uint NodeID = Convert.ToUInt32(split3[4]);
                                    if (NodeID == 0 || NodeID > 31)
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: NodeID must be 1 ~ 31, but get {1}.", LineCnt, NodeID.ToString()), "Error");
                                        return false;
                                    }

                                    // The life-timeout bounds are the same 180 to 3600 seconds.
                                    uint LifeTimeout = Convert.ToUInt32(split3[5]);
                                    if ((LifeTimeout < 180) || (LifeTimeout > 3600))
                                    {
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Life Timeout must be in the range of 180 ~ 3600 sec, but get {1}.", LineCnt, LifeTimeout.ToString()), "Error");
                                        return false;
                                    }

                                    String SlaveName;
                                    // Example: node 7 with no extension gives "[07] " followed by
                                    // the main type's name.
                                    if (SlaveExtType == 0xFF)
                                        SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveMainMouldeName;
                                    else
                                        SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveMainMouldeName + "+" + SlaveExtMouldeName;

                                    // For a slave of an EAP, the grandparent name is the fixed
                                    // string "Computer", the root of the tree.
                                    if (EAPList.Last().AddChild(
                                        new SlaveInfo(
                                                        SlaveName,
                                                        split3[6],
                                                        EAPList.Last().Name,
                                                        "Computer",
                                                        (byte)SlaveType,
                                                        (byte)SlaveExtType,
                                                        (byte)NodeID,
                                                        WorkingMode,
                                                        AutoPackageLossRecovery,
                                                        LifeTimeout),
                                                        EAPList.Last().Name) == false)
                                    {
                                        // A rejected slave stops the whole load.
                                        LoadParaInit();
                                        MessageBox.Show("Add Slave " + NodeID.ToString("000") + " to list error.", "Error");
                                        return false;
                                    }
                                }
                                // Sorting by name puts the EAP's slaves in node-ID order, thanks
                                // to the two-digit padding.
                                EAPList.Last().ChildNode.Sort((x, y) => x.Name.CompareTo(y.Name));
                            }
                            else
                            {
                                // Reached when SlaveCount is not zero and the line after the EAP
                                // data line lacks SlaveType in its first field.
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: Check Slave Header format error.", LineCnt), "Error");
                                return false;
                            }
                        }
                        // Counted only after the EAP and all its slaves have loaded.
                        ListCnt++;
                    }
                    else if (split[0].Contains("MDCType"))
                    {
                        // An MDC section is one data line of 12 fields, followed by UAPCount UART
                        // access-point blocks with the same layout as under a COM port.
                        readline = sr.ReadLine();
                        // The MDC data line replaces the header, and its twelve fields are read by
                        // position below.
                        split = readline.Split(',');                                                                        // 分割它
                        LineCnt++;

                        // A trailing comma adds an empty thirteenth field and fails this count.
                        if (split.Count() != 12)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: MDC items number must be 12, but get {1}.", LineCnt, split.Count().ToString()), "Error");
                            return false;
                        }

                        // Only the value 3 passes. It is later cast to byte for MDCInfo.
                        uint MDCType = Convert.ToUInt32(split[0]);
                        // MDCType must be 3.
                        if (MDCType != 3)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: MDCType must be 3, but get {1}.", LineCnt, MDCType.ToString()), "Error");
                            return false;
                        }

                        uint UAPCount = Convert.ToUInt32(split[1]);
                        // The MDC limit comes from MAX_MDC711D_CHILD_NODE_NUM, a constant separate
                        // from the COM limit.
                        if (UAPCount > iWSNDataCollector.Limitation.MAX_MDC711D_CHILD_NODE_NUM)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: UAPCount must be 0 ~ 31, but get {1}.", LineCnt, UAPCount.ToString()), "Error");
                            return false;
                        }
                        
                        uint MDCIP1 = Convert.ToUInt32(split[2]);
                        // Each of the four octets must be 0 to 255, as for an EAP.
                        if (MDCIP1 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP1 must be 0 ~ 255, but get {1}.", LineCnt, MDCIP1.ToString()), "Error");
                            return false;
                        }
                        uint MDCIP2 = Convert.ToUInt32(split[3]);
                        if (MDCIP2 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP2 must be 0 ~ 255, but get {1}.", LineCnt, MDCIP2.ToString()), "Error");
                            return false;
                        }
                        uint MDCIP3 = Convert.ToUInt32(split[4]);
                        if (MDCIP3 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP3 must be 0 ~ 255, but get {1}.", LineCnt, MDCIP3.ToString()), "Error");
                            return false;
                        }
                        uint MDCIP4 = Convert.ToUInt32(split[5]);
                        if (MDCIP4 > 255)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: IP4 must be 0 ~ 255, but get {1}.", LineCnt, MDCIP4.ToString()), "Error");
                            return false;
                        }
                        uint MDCPort = Convert.ToUInt32(split[6]);
                        // Port 0 passes. Only values above 65535 fail.
                        if (MDCPort > 65535)
                        {
                            LoadParaInit();
                            // The message names IP4 but reports the port.
                            MessageBox.Show(String.Format("line{0}: IP4 must be 0 ~ 65535, but get {1}.", LineCnt, MDCPort.ToString()), "Error");
                            return false;
                        }
                        // Joined as decimal text, so octets lose any leading zeros from the file.
                        String IP = MDCIP1.ToString() + "." + MDCIP2.ToString() + "." + MDCIP3.ToString() + "." + MDCIP4.ToString();
                        IPAddress MDCIP;
                        // The octets were range-checked, so TryParse succeeds, and this test in
                        // practice rejects only 127.0.0.1.
                        if (IPAddress.TryParse(IP, out MDCIP) == false || (MDCIP1 == 127 && MDCIP2 == 0 && MDCIP3 == 0 && MDCIP4 == 1))
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: MDC IP {1}.{2}.{3}.{4} is not valid.", LineCnt, MDCIP1.ToString(), MDCIP2.ToString(), MDCIP3.ToString(), MDCIP4.ToString()), "Error");
                            return false;
                        }
                        // The same 500 to 10000 range as for an EAP.
                        uint ModbusTimeout = Convert.ToUInt32(split[7]);
                        if (ModbusTimeout < 500 || ModbusTimeout > 10000)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: ModbusTimeout must be 500 ~ 10000, but get {1}.", LineCnt, ModbusTimeout.ToString()), "Error");
                            return false;
                        }

                        // Field 8 is parsed before its tighter 0 to 10000 range is checked below.
                        uint PollingInterval = Convert.ToUInt32(split[8]);
                        // The MDC polling interval is limited to 10000, much lower than for COM
                        // and EAP.
                        if (PollingInterval > 10000)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: PollingInterval must be 0 ~ 10000, but get {1}.", LineCnt, PollingInterval.ToString()), "Error");
                            return false;
                        }

                        // The same seven allowed AP sync duty values as for COM ports and EAPs.
                        uint APTimeSyncDuty = Convert.ToUInt32(split[9]);
                        switch (APTimeSyncDuty)
                        {
                            case 1000:
                            case 3000:
                            case 5000:
                            case 10000:
                            case 15000:
                            case 30000:
                            case 60000:
                                break;
                            default:
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: APTimeSyncDuty must be  1000/3000/5000/10000/15000/30000/60000, but get {1}.", LineCnt, APTimeSyncDuty.ToString()), "Error");
                                return false;
                        }

                        // Field 10 is the enable flag. Only text containing FALSE disables the
                        // MDC.
                        Boolean IsEnable = true;
                        if (split[10].ToUpper().Contains("FALSE"))
                            IsEnable = false;

                        // Built from the parsed values, so the duplicate checks compare normalized
                        // text.
                        String ChkIP_Port = MDCIP.ToString() + ":" + MDCPort.ToString();

                        // The MDC name holds only the model text and the bracketed IP:port, with
                        // no RF or GID part.
                        String MDCName = "MDC-711D [" + ChkIP_Port + "]";
                        // The MDC is rejected if its IP:port is already used by an EAP or by
                        // another MDC.
                        if (EAPList.Find(x => x.Name.Contains("[" + ChkIP_Port + "]")) != null)
                        {
                            // Checking EAPList first means an address shared with an EAP reports a
                            // conflict, not a duplicate MDC.
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: The IP of MDC {1} is conflicted with the IP of EAP.", LineCnt, ChkIP_Port), "Error");
                            return false;
                        }
                        // The same bracketed search as for EAPs, so the closing bracket keeps port
                        // 5 from matching port 50.
                        if (MDCList.Find(x => x.Name.Contains("[" + ChkIP_Port + "]")) != null)
                        {
                            LoadParaInit();
                            MessageBox.Show(String.Format("line{0}: Add duplicated MDC {1} to list.", LineCnt, MDCIP.ToString()), "Error");
                            return false;
                        }
                        else
                        {
                            // ListCnt is shared with the COM and EAP sections, so all three kinds
                            // count toward one total.
                            if (ListCnt >= iWSNDataCollector.Limitation.MAX_TOTAL_INTERFACE_NUM)
                            {
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: The total number of interfaces exceeds the limitations", LineCnt), "Error");
                                return false;
                            }
                            // MDCInfo gets no RF, GID or sync mode. Those belong to the access
                            // points read next.
                            MDCList.Add(new MDCInfo(MDCName, split[11], (byte)MDCType, (byte)MDCIP1, (byte)MDCIP2, (byte)MDCIP3, (byte)MDCIP4, (ushort)MDCPort, ModbusTimeout, PollingInterval, APTimeSyncDuty, IsEnable));
                        }

                        // UART access points are added to MDCList.Last(), which is the MDC created
                        // just above.
                        for (int UAPCnt = 0; UAPCnt < UAPCount; UAPCnt++)
                        {
                            // Each access-point block under an MDC starts with a header line read
                            // here.
                            readline = sr.ReadLine();
                            split = readline.Split(',');                                                                    // 分割它
                            LineCnt++;

                            // The same UAPType header test as under a COM port.
                            if (split[0].Contains("UAPType"))
                            {
                                readline = sr.ReadLine();
                                String[] SplitEx1 = readline.Split(',');                                                    // 分割它
                                LineCnt++;

                                // Eight fields per access point, as under a COM port.
                                if (SplitEx1.Count() != 8)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: UAP items number must be 8, but get {1}.", LineCnt, SplitEx1.Count().ToString()), "Error");
                                    return false;
                                }

                                uint UAPModelType = Convert.ToUInt32(SplitEx1[0]);
                                // Model type 1 or 10 only, as under a COM port.
                                if (UAPModelType != 1 && UAPModelType != 10)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: UAPType must be {1} or {2}, but get {3}.", LineCnt, 1, 10, UAPModelType.ToString()), "Error");
                                    return false;
                                }

                                uint SlaveCount = Convert.ToUInt32(SplitEx1[1]);
                                // Each access point under an MDC holds at most
                                // MAX_SLAVE_NUM_FOR_EACH_AP slaves.
                                if (SlaveCount > iWSNDataCollector.Limitation.MAX_SLAVE_NUM_FOR_EACH_AP)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: SlaveCount must be 0 ~ 31, but get {1}.", LineCnt, SlaveCount.ToString()), "Error");
                                    return false;
                                }

                                uint UAPID = Convert.ToUInt32(SplitEx1[2]);
                                // Example: 31 passes, and 0 and 32 fail.
                                if (UAPID == 0 || UAPID > 31)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: ModbusID must be 1 ~ 31, but get {1}.", LineCnt, UAPID.ToString()), "Error");
                                    return false;
                                }

                                uint UAPRF = Convert.ToUInt32(SplitEx1[3]);
                                // RF channels 0 to 15, padded to two digits in the name.
                                if (UAPRF > 15)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: RFCh must be 0 ~ 15, but get {1}.", LineCnt, UAPRF.ToString()), "Error");
                                    return false;
                                }

                                uint UAPGID = Convert.ToUInt32(SplitEx1[4]);
                                // GID 0 to 3, unpadded at the end of the name.
                                if (UAPGID > 3)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: GID must be 0 ~ 3, but get {1}.", LineCnt, UAPGID.ToString()), "Error");
                                    return false;
                                }

                                uint UAPTimeSyncMode = Convert.ToUInt32(SplitEx1[5]);
                                // As under a COM port, only the NONE and BROADCAST_DUTY modes are
                                // accepted.
                                if (UAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE &&
                                    UAPTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY)
                                {
                                    LoadParaInit();
                                    MessageBox.Show(string.Format("line{0}: TimeSyncMode must be {1}/{2}/{3}/{4}/{5}, but get {6}.",
                                        LineCnt,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_CLOCK,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_DUTY,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_CLOCK,
                                        iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY,
                                        UAPTimeSyncMode.ToString()), "Error");
                                    return false;
                                }
                                //Convert Mode to Bool type
                                Boolean Time_Sync_Mode_Enable = false;
                                // NONE here turns off the time-sync flag of every slave under this
                                // access point.
                                if (UAPTimeSyncMode == iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                                    Time_Sync_Mode_Enable = false;
                                else
                                    Time_Sync_Mode_Enable = true;

                                uint TmpSlaveTimeSyncDuty = Convert.ToUInt32(SplitEx1[6]);
                                // The same seven slave sync duty values as under a COM port.
                                switch (TmpSlaveTimeSyncDuty)
                                {
                                    case 1:
                                    case 3:
                                    case 5:
                                    case 10:
                                    case 15:
                                    case 30:
                                    case 60:
                                        break;
                                    default:
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: SlaveTimeSyncDuty must be  1/3/5/10/15/30/60, but get {1}.", LineCnt, TmpSlaveTimeSyncDuty.ToString()), "Error");
                                        return false;
                                }

                                String UAPName;

                                // Example: model 1 with UAPID 2, RF 7 and GID 0 gives "[02]
                                // iWSN-200U_RF07_GID0".
                                if (UAPModelType == 1)
                                {
                                    UAPName = "[" + UAPID.ToString("00") + "] " + "iWSN-200U_RF" + UAPRF.ToString("00") + "_GID" + UAPGID.ToString();
                                }
                                else
                                {
                                    UAPName = "[" + UAPID.ToString("00") + "] " + "iWSN-200R_RF" + UAPRF.ToString("00") + "_GID" + UAPGID.ToString();
                                }

                                // The MDC's own name is the parent key, just as the COM name is
                                // under a COM port.
                                if (MDCList.Last().AddChild(
                                                                new UARTAP(
                                                                            UAPName,
                                                                            SplitEx1[7],
                                                                            (byte)UAPModelType,
                                                                            (byte)UAPID,
                                                                            (byte)UAPRF,
                                                                            (byte)UAPGID,
                                                                            (byte)TmpSlaveTimeSyncDuty,
                                                                            (byte)UAPTimeSyncMode),
                                                                MDCList.Last().Name) == false)
                                {
                                    // A rejected access point stops the load, with the MDC already
                                    // in MDCList.
                                    LoadParaInit();
                                    MessageBox.Show(String.Format("line{0}: Add UAP {1} to list error.", LineCnt, UAPID.ToString("000")), "Error");
                                    return false;
                                }

                                // With zero slaves, no slave header is read, and the next line
                                // must be another UAP header or a section header.
                                if (SlaveCount != 0)
                                {
                                    // Refers to the access point added just above. The access
                                    // points of this MDC are sorted only after all their blocks
                                    // are read.
                                    UARTAP TmpUAP = MDCList.Last().ChildNode.Last();
                                    readline = sr.ReadLine();
                                    String[] split2 = readline.Split(',');
                                    LineCnt++;

                                    //Skip header
                                    if (split2[0].Contains("SlaveType"))
                                    {
                                        // Exactly SlaveCount slave lines follow the header.
                                        for (int SlaveCnt = 0; SlaveCnt < SlaveCount; SlaveCnt++)
                                        {
                                            readline = sr.ReadLine();
                                            String[] split3 = readline.Split(',');
                                            LineCnt++;

                                            if (split3.Count() != 7)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Slave items number must be 6, but get {1}.", LineCnt, split3.Count().ToString()), "Error");
                                                return false;
                                            }

                                            uint MainMouldeIdx = Convert.ToUInt32(split3[0]);
                                            // The range test against SlaveMainType.ID, as in the
                                            // COM path.
                                            if (MainMouldeIdx >= SlaveConfig.SlaveMainType.ID.Count())
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: SlaveType must be 0 ~ 31, but get {1}.", LineCnt, MainMouldeIdx.ToString()), "Error");
                                                return false;
                                            }

                                            int MainMouldeIdxArrPos;
                                            // A linear search for the type code's position in
                                            // MainMouldeIdxMappingTable.
                                            for (MainMouldeIdxArrPos = 0; MainMouldeIdxArrPos < SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count(); MainMouldeIdxArrPos++)
                                            {
                                                if (SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable[MainMouldeIdxArrPos] == MainMouldeIdx)
                                                {
                                                    break;
                                                }
                                            }
                                            if (MainMouldeIdxArrPos == SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count())
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Unknown the name of SlaveMainType, get {1}.", LineCnt, MainMouldeIdx.ToString()), "Error");
                                                return false;
                                            }
                                            // The display name is read at the position found in
                                            // the mapping table.
                                            String SlaveMainMouldeName = SlaveConfig.SlaveMainType.Name[MainMouldeIdxArrPos];

                                            uint ExtMouldeIdx = Convert.ToUInt32(split3[1]);
                                            String SlaveExtMouldeName;
                                            // 0xFF means no extension module.
                                            if (ExtMouldeIdx != 0xFF)
                                            {
                                                // The same extension rules as under a COM port. For
                                                // example, main 5 with extension 1 fails.
                                                if (MainMouldeIdx > 8 || ExtMouldeIdx >= SlaveConfig.SlaveExtType.ID.Count() || ((MainMouldeIdx <= 1) && ((ExtMouldeIdx == 0) || (ExtMouldeIdx > 1))) || ((MainMouldeIdx >= 2) && (ExtMouldeIdx < 2)))
                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: Check SlaveExtType fail, the value of SlaveExtType is {1}.", LineCnt, ExtMouldeIdx.ToString()), "Error");
                                                    return false;
                                                }

                                                int ExtMouldeIdxArrPos;
                                                for (ExtMouldeIdxArrPos = 0; ExtMouldeIdxArrPos < SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count(); ExtMouldeIdxArrPos++)
                                                {
                                                    if (SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable[ExtMouldeIdxArrPos] == ExtMouldeIdx)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // Equality with the table length means no position
                                                // matched.
                                                if (ExtMouldeIdxArrPos == SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count())
                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: Unknown the name of SlaveExtType, get {1}.", LineCnt, ExtMouldeIdx.ToString()), "Error");
                                                    return false;
                                                }

                                                SlaveExtMouldeName = SlaveConfig.SlaveExtType.Name[ExtMouldeIdxArrPos];
                                            }
                                            else
                                            {
                                                SlaveExtMouldeName = "None";
                                            }

                                            // Negative or oversized values throw here and end in
                                            // the outer catch.
                                            UInt16 WorkingMode = Convert.ToUInt16(split3[2]);

                                            if ((MainMouldeIdx == 21) || (MainMouldeIdx == 22) || (MainMouldeIdx == 23) || (MainMouldeIdx == 24) ||
                                                    (MainMouldeIdx == 25) || (MainMouldeIdx == 26) || (MainMouldeIdx == 27) || (MainMouldeIdx == 28) ||
                                                    (MainMouldeIdx == 36) || (MainMouldeIdx == 37) || (MainMouldeIdx == 38) || (MainMouldeIdx == 29) ||
                                                    (MainMouldeIdx == 30) || (MainMouldeIdx == 31) || (MainMouldeIdx == 40) || (MainMouldeIdx == 41))
                                            {
                                                // Example: a low byte of 7 passes and 8 fails.
                                                if ((WorkingMode & 0xFF) > 7)

                                                {
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: the low byte of WorkingMode must be less than 7, but get {1}.", LineCnt, WorkingMode.ToString()), "Error");
                                                    return false;
                                                }

                                                if ((MainMouldeIdx == 25) || (MainMouldeIdx == 26) || (MainMouldeIdx == 27) || (MainMouldeIdx == 28) ||
                                                (MainMouldeIdx == 36) || (MainMouldeIdx == 37) || (MainMouldeIdx == 38) || (MainMouldeIdx == 29) ||
                                                (MainMouldeIdx == 30) || (MainMouldeIdx == 31) || (MainMouldeIdx == 40) || (MainMouldeIdx == 41))
                                                {
                                                    // Example: 0x0307 passes for these types, while
                                                    // 0x0407 fails.
                                                    if (((WorkingMode >> 8) & 0xFF) > 3)
                                                    {
                                                        LoadParaInit();
                                                        MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be less than 3, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Types 21 to 24 need a zero high byte, so 0x0100
                                                    // fails.
                                                    if (((WorkingMode >> 8) & 0xFF) != 0)
                                                    {
                                                        LoadParaInit();
                                                        MessageBox.Show(String.Format("line{0}: the high byte of WorkingMode must be 0, but get {1}.", LineCnt, ((WorkingMode >> 8) & 0xFF)), "Error");
                                                        return false;
                                                    }
                                                }
                                            }//End of check soil data
                                            else
                                            {
                                                // As in the EAP path, every main type outside the
                                                // two-byte list must carry 0xFFFF.
                                                if (WorkingMode != 0xFFFF)
                                                {
                                                    // Example: a type-3 slave with working mode 0 fails
                                                    // here too, unlike under a COM port's access point.
                                                    LoadParaInit();
                                                    MessageBox.Show(String.Format("line{0}: WorkingMode must be 0xFFFF, but get {1}.", LineCnt, WorkingMode.ToString()), "Error");
                                                    return false;
                                                }
                                            }

                                            Boolean AutoPackageLossRecovery = false;
                                            // The slave's flag counts only when this access
                                            // point's mode is not NONE.
                                            if (((split3[3].ToUpper().Contains("TRUE")) == true) && (Time_Sync_Mode_Enable == true))
                                            {
                                                AutoPackageLossRecovery = true;
                                            }

                                            uint NodeID = Convert.ToUInt32(split3[4]);
                                            // Node IDs 1 to 31, zero-padded to two digits in the
                                            // name.
                                            if (NodeID == 0 || NodeID > 31)
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: NodeID must be 1 ~ 31, but get {1}.", LineCnt, NodeID.ToString()), "Error");
                                                return false;
                                            }

                                            uint LifeTimeout = Convert.ToUInt32(split3[5]);
                                            // Life timeout bounds of 180 to 3600 seconds, the same
                                            // as in the other paths.
                                            if ((LifeTimeout < 180) || (LifeTimeout > 3600))
                                            {
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Life Timeout must be in the range of 180 ~ 3600 sec, but get {1}.", LineCnt, LifeTimeout.ToString()), "Error");
                                                return false;
                                            }

                                            String SlaveName;
                                            // Example: node 12 with an extension gives "[12] "
                                            // followed by the main name, a plus sign and the
                                            // extension name.
                                            if (ExtMouldeIdx == 0xFF)
                                                SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveMainMouldeName;
                                            else
                                                SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveMainMouldeName + "+" + SlaveExtMouldeName;

                                            // TmpUAP.Name is both the slave's parent name and
                                            // AddChild's key, and TmpUAP.ParentName is the MDC's
                                            // name.
                                            if (TmpUAP.AddChild(
                                                new SlaveInfo(
                                                                SlaveName,
                                                                split3[6],
                                                                TmpUAP.Name,
                                                                TmpUAP.ParentName,
                                                                (byte)MainMouldeIdx,
                                                                (byte)ExtMouldeIdx,
                                                                (byte)NodeID,
                                                                WorkingMode,
                                                                AutoPackageLossRecovery,
                                                                LifeTimeout),
                                                                TmpUAP.Name) == false)
                                            {
                                                // A rejected slave stops the whole load.
                                                LoadParaInit();
                                                MessageBox.Show(String.Format("line{0}: Add Slave {1} to list error.", LineCnt, NodeID.ToString("000")), "Error");
                                                return false;
                                            }
                                        }

                                        // The access point just filled is still ChildNode.Last(),
                                        // because the access points are sorted only after the
                                        // loop.
                                        MDCList.Last().ChildNode.Last().ChildNode.Sort((x, y) => x.Name.CompareTo(y.Name));
                                    }
                                    else
                                    {
                                        // Reached when SlaveCount is not zero and the next line
                                        // lacks SlaveType in its first field.
                                        LoadParaInit();
                                        MessageBox.Show(String.Format("line{0}: Check Slave Header format error.", LineCnt), "Error");
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // Reached when a line expected to start an access point lacks
                                // UAPType in its first field.
                                LoadParaInit();
                                MessageBox.Show(String.Format("line{0}: Check UAP Header format error.", LineCnt), "Error");
                                return false;
                            }
                        }
                        // Sorting after all blocks are read puts this MDC's access points in UAPID
                        // order.
                        MDCList.Last().ChildNode.Sort((x, y) => x.Name.CompareTo(y.Name));
                        // Counted only after the MDC and all its children have loaded.
                        ListCnt++;
                    }
                    else
                    {
                        // Any unknown header stops the load. Blank lines are also rejected.
                        LoadParaInit();
                        // Headers are tried in a fixed order, CFGVer first and MDCType last, so a
                        // header containing two keywords goes to the earlier branch.
                        MessageBox.Show(String.Format("line{0}: Check Header format error.", LineCnt), "Error");
                        return false;
                    }
                }
                }
            }
            catch
            {
                // Conversion failures, a null from a ReadLine past the end of the file, a file
                // that cannot be opened, and a throw from aesDecryptBase64 all arrive here and get
                // this same message.
                LoadParaInit();
                MessageBox.Show("Read the file fail, please check if it is opened by other programs.", "Error");

                // The tree is not rebuilt on this path.
                return false;
            }

            // The top-level lists are sorted by name before the tree is built, so the tree shows
            // COM ports, then EAPs, then MDCs, each group in name order.
            COMList.Sort((x, y) => x.Name.CompareTo(y.Name));
            // string.CompareTo uses the current culture's text comparison, so an EAP whose IP
            // starts with 10 sorts before one starting with 9. COM names sort in numeric order
            // only because of their three-digit padding.
            EAPList.Sort((x, y) => x.Name.CompareTo(y.Name));
            // MDC names are sorted the same way, as text.
            MDCList.Sort((x, y) => x.Name.CompareTo(y.Name));
            // Assumes node 0 is the "Computer" root, which already exists.
            TreeNode RootNode = DevTree.Nodes[0];                   // "Computer"
            // BeginUpdate must be matched by EndUpdate on every return path below. Each failure
            // branch calls it before returning.
            DevTree.BeginUpdate();
            // COM entries are added first, so they appear directly under the root before any EAP
            // or MDC.
            for (int i = 0; i < COMList.Count; i++)
            {
                // Each node uses the interface name as both its key and its text, and the same
                // image for the selected and unselected states.
                TreeNode TmpCOMNode = RootNode.Nodes.Add(COMList[i].Name, COMList[i].Name, IconList.ImgCOM, IconList.ImgCOM);
                // Each failure branch below resets the tree and pages the same way before
                // returning.
                if (TmpCOMNode != null)
                {
                    for (int j = 0; j < COMList[i].ChildNode.Count; j++)
                    {
                        // The icon depends only on APType, and a value of 1 picks Img200U.
                        Int32 APImgIdx;
                        // APType 1 gets the iWSN-200U icon, and any other value gets the iWSN-200R
                        // icon.
                        if (COMList[i].ChildNode[j].APType == 0x01)
                            APImgIdx = IconList.Img200U;
                        else
                            APImgIdx = IconList.Img200R;

                        // Access points are added in their sorted order, so the tree lists them by
                        // UAPID.
                        TreeNode TmpUARTAPNode = TmpCOMNode.Nodes.Add(COMList[i].ChildNode[j].Name, COMList[i].ChildNode[j].Name, APImgIdx, APImgIdx);
                        if (TmpUARTAPNode != null)
                        {
                            // Slaves are added in the order left by the earlier sort, which is
                            // node-ID order.
                            for (int k = 0; k < COMList[i].ChildNode[j].ChildNode.Count; k++)
                            {
                                // The icon index comes from IconImgList indexed by the slave's
                                // model type code.
                                TreeNode TmpSlaveNode = TmpUARTAPNode.Nodes.Add(COMList[i].ChildNode[j].ChildNode[k].Name, COMList[i].ChildNode[j].ChildNode[k].Name, SlaveConfig.SlaveMainType.IconImgList[COMList[i].ChildNode[j].ChildNode[k].ModelTypeIdx], SlaveConfig.SlaveMainType.IconImgList[COMList[i].ChildNode[j].ChildNode[k].ModelTypeIdx]);
                                // The tree and the pages are reset together below, so the form is
                                // left consistent with an empty tree.
                                if (TmpSlaveNode == null)
                                {
                                    // If a node fails to add, the tree goes back to only the root,
                                    // and only the Computer page is shown. The parsed lists are
                                    // not cleared here.
                                    DevTree.Nodes.Clear();
                                    // The root is added again with the key and text Computer and
                                    // the computer icon.
                                    DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                                    // Setting Parent to DeviceContent places the computer page in
                                    // that container. Setting Parent to null removes each of the
                                    // six device pages from it.
                                    ComputerPage.Parent = DeviceContent;
                                    COMPage.Parent = null;
                                    MDC711DPage.Parent = null;
                                    iWSN200EPage.Parent = null;
                                    iWSN200UPage.Parent = null;
                                    iWSN200RPage.Parent = null;
                                    SlavePage.Parent = null;
                                    // EndUpdate comes before the message box, so the reset tree is
                                    // drawn while the message is open.
                                    DevTree.EndUpdate();
                                    // Unlike the parse failures, this path does not call
                                    // LoadParaInit.
                                    MessageBox.Show("Add a tree node of slave fail.", "Error");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // The same reset as for a failed slave node, here after a failed
                            // access-point node.
                            DevTree.Nodes.Clear();
                            DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                            ComputerPage.Parent = DeviceContent;
                            COMPage.Parent = null;
                            MDC711DPage.Parent = null;
                            iWSN200EPage.Parent = null;
                            iWSN200UPage.Parent = null;
                            iWSN200RPage.Parent = null;
                            SlavePage.Parent = null;
                            DevTree.EndUpdate();
                            MessageBox.Show("Add a tree node of iWSN-200U/iWSN-200R fail.", "Error");
                            return false;
                        }
                    }
                }
                else
                {
                    // The same reset, here after a failed COM node.
                    DevTree.Nodes.Clear();
                    DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                    ComputerPage.Parent = DeviceContent;
                    COMPage.Parent = null;
                    MDC711DPage.Parent = null;
                    iWSN200EPage.Parent = null;
                    iWSN200UPage.Parent = null;
                    iWSN200RPage.Parent = null;
                    SlavePage.Parent = null;
                    DevTree.EndUpdate();
                    MessageBox.Show("Add a tree node of COM fail.", "Error");
                    return false;
                }
            }

            // EAP nodes follow all COM nodes and hold their slaves directly, with no access-point
            // level.
            for (int i = 0; i < EAPList.Count; i++)
            {
                // Every EAP node uses the Img200E icon.
                TreeNode TmpEthernetNode = RootNode.Nodes.Add(EAPList[i].Name, EAPList[i].Name, IconList.Img200E, IconList.Img200E);
                if (TmpEthernetNode != null)
                {
                    for (int j = 0; j < EAPList[i].ChildNode.Count; j++)
                    {
                        // The slave icon comes from IconImgList at the slave's ModelTypeIdx, as
                        // under UART access points.
                        TreeNode TmpSlaveNode = TmpEthernetNode.Nodes.Add(EAPList[i].ChildNode[j].Name, EAPList[i].ChildNode[j].Name, SlaveConfig.SlaveMainType.IconImgList[EAPList[i].ChildNode[j].ModelTypeIdx], SlaveConfig.SlaveMainType.IconImgList[EAPList[i].ChildNode[j].ModelTypeIdx]);
                        // The same reset as in the COM loop, for a failed slave node under an EAP.
                        if (TmpSlaveNode == null)
                        {
                            DevTree.Nodes.Clear();
                            DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                            ComputerPage.Parent = DeviceContent;
                            COMPage.Parent = null;
                            MDC711DPage.Parent = null;
                            iWSN200EPage.Parent = null;
                            iWSN200UPage.Parent = null;
                            iWSN200RPage.Parent = null;
                            SlavePage.Parent = null;
                            DevTree.EndUpdate();
                            MessageBox.Show("Add a tree node of slave fail.", "Error");
                            return false;
                        }
                    }
                }
                else
                {
                    // The same reset, here after a failed EAP node.
                    DevTree.Nodes.Clear();
                    DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                    ComputerPage.Parent = DeviceContent;
                    COMPage.Parent = null;
                    MDC711DPage.Parent = null;
                    iWSN200EPage.Parent = null;
                    iWSN200UPage.Parent = null;
                    iWSN200RPage.Parent = null;
                    SlavePage.Parent = null;
                    DevTree.EndUpdate();
                    MessageBox.Show("Add a tree node of iWSN-200E fail.", "Error");
                    return false;
                }
            }

            // MDC nodes come last and have the same three levels as COM nodes.
            for (int i = 0; i < MDCList.Count; i++)
            {
                // Every MDC node uses the ImgMDC711 icon.
                TreeNode TmpMDCNode = RootNode.Nodes.Add(MDCList[i].Name, MDCList[i].Name, IconList.ImgMDC711, IconList.ImgMDC711);
                if (TmpMDCNode != null)
                {
                    for (int j = 0; j < MDCList[i].ChildNode.Count; j++)
                    {
                        Int32 APImgIdx;
                        // The same APType icon rule as under a COM port.
                        if (MDCList[i].ChildNode[j].APType == 0x01)
                            APImgIdx = IconList.Img200U;
                        else
                            APImgIdx = IconList.Img200R;

                        // Access-point nodes under an MDC are keyed and labelled by their names.
                        TreeNode TmpUARTAPNode = TmpMDCNode.Nodes.Add(MDCList[i].ChildNode[j].Name, MDCList[i].ChildNode[j].Name, APImgIdx, APImgIdx);
                        if (TmpUARTAPNode != null)
                        {
                            for (int k = 0; k < MDCList[i].ChildNode[j].ChildNode.Count; k++)
                            {
                                // Slave icons under an MDC come from IconImgList, as everywhere
                                // else in the tree.
                                TreeNode TmpSlaveNode = TmpUARTAPNode.Nodes.Add(MDCList[i].ChildNode[j].ChildNode[k].Name, MDCList[i].ChildNode[j].ChildNode[k].Name, SlaveConfig.SlaveMainType.IconImgList[MDCList[i].ChildNode[j].ChildNode[k].ModelTypeIdx], SlaveConfig.SlaveMainType.IconImgList[MDCList[i].ChildNode[j].ChildNode[k].ModelTypeIdx]);
                                if (TmpSlaveNode == null)
                                {
                                    // The same reset, for a failed slave node under an MDC.
                                    DevTree.Nodes.Clear();
                                    DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                                    ComputerPage.Parent = DeviceContent;
                                    COMPage.Parent = null;
                                    MDC711DPage.Parent = null;
                                    iWSN200EPage.Parent = null;
                                    iWSN200UPage.Parent = null;
                                    iWSN200RPage.Parent = null;
                                    SlavePage.Parent = null;
                                    DevTree.EndUpdate();
                                    MessageBox.Show("Add a tree node of slave fail.", "Error");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // The same reset, for a failed access-point node under an MDC.
                            DevTree.Nodes.Clear();
                            DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                            ComputerPage.Parent = DeviceContent;
                            COMPage.Parent = null;
                            MDC711DPage.Parent = null;
                            iWSN200EPage.Parent = null;
                            iWSN200UPage.Parent = null;
                            iWSN200RPage.Parent = null;
                            SlavePage.Parent = null;
                            DevTree.EndUpdate();
                            MessageBox.Show("Add a tree node of iWSN-200U/iWSN-200R fail.", "Error");
                            return false;
                        }
                    }
                }
                else
                {
                    // The same reset, for a failed MDC node.
                    DevTree.Nodes.Clear();
                    DevTree.Nodes.Add("Computer", "Computer", IconList.ImgComputer, IconList.ImgComputer);
                    ComputerPage.Parent = DeviceContent;
                    COMPage.Parent = null;
                    MDC711DPage.Parent = null;
                    iWSN200EPage.Parent = null;
                    iWSN200UPage.Parent = null;
                    iWSN200RPage.Parent = null;
                    SlavePage.Parent = null;
                    DevTree.EndUpdate();
                    MessageBox.Show("Add a tree node of MDC fail.", "Error");
                    return false;
                }
            }

            // Reached only when every node was added. This is the EndUpdate that matches
            // BeginUpdate on the success path.
            DevTree.EndUpdate();

            // Selects the Computer page once the tree is fully built.
            UpdateTabControl("Computer", "NONE", "NONE");

            // True is returned only here, after every section is parsed, the tree is built and the
            // Computer page is selected.
            return true;
        }
    }
}
