/*
 * Tests logging readings to a MySQL-compatible server through the main window, using the
 * MySql.Data client to set up and read the server. The login comes from environment variables,
 * with fixed defaults when they are absent. Each collection test drops the iwsndata database
 * first, so the application must create the database and the per-sensor tables itself. Execute and
 * Rows open their own connection for each call. TypeLogin fills the same four text boxes that a
 * user would.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace iWSN_Utility.Tests
{
    /// <summary>
    /// Against the MariaDB that .ci/run starts on 127.0.0.1:3306 with the user it names.
    /// </summary>
    [Collection("DeviceLibrary")]
    public class DatabaseLoggingTests
    {
        private static readonly string User = Environment.GetEnvironmentVariable("IWSN_TEST_DB_USER") ?? "iwsn";
        private static readonly string Password = Environment.GetEnvironmentVariable("IWSN_TEST_DB_PASSWORD") ?? "iwsn-test";
        /// <summary>
        /// Has no database part, so it can drop and create iwsndata; Rows adds ";database=iwsndata"
        /// when reading tables.
        /// </summary>
        private static readonly string Server = "server=127.0.0.1;port=3306;user id=" + User + ";password=" + Password;

        private static void TypeLogin(Main Window, string LoginPassword)
        {
            Ui.Get<TextBox>(Window, "textBoxDBIP").Text = "127.0.0.1";
            Ui.Get<TextBox>(Window, "textBoxDBPort").Text = "3306";
            Ui.Get<TextBox>(Window, "textBoxDBUserName").Text = User;
            Ui.Get<TextBox>(Window, "textBoxDBPassword").Text = LoginPassword;
        }

        /// <summary>
        /// Runs the statements one after another on one connection; an exception from any statement
        /// stops the rest and propagates to the test.
        /// </summary>
        private static void Execute(string ConnStr, params string[] Statements)
        {
            using (MySqlConnection Conn = new MySqlConnection(ConnStr))
            {
                Conn.Open();
                foreach (string Statement in Statements)
                    new MySqlCommand(Statement, Conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns every row as its columns' strings joined by commas, so the tests can match a
        /// reading's values by the end of the row.
        /// </summary>
        private static List<string> Rows(string Table)
        {
            List<string> Found = new List<string>();
            using (MySqlConnection Conn = new MySqlConnection(Server + ";database=iwsndata"))
            {
                Conn.Open();
                using (MySqlDataReader Reader = new MySqlCommand("SELECT * FROM " + Table, Conn).ExecuteReader())
                {
                    while (Reader.Read())
                    {
                        string[] Values = new string[Reader.FieldCount];
                        for (int i = 0; i < Reader.FieldCount; i++)
                            Values[i] = Reader.GetString(i);
                        Found.Add(string.Join(",", Values));
                    }
                }
            }
            return Found;
        }

        [Fact]
        public void CollectionInDatabaseModeInsertsEachReadingIntoItsSensorsTable()
        {
            // Starting with no database means the rows found later can only have been written
            // during this test.
            Execute(Server, "DROP DATABASE IF EXISTS iwsndata");
            string Folder = TestFiles.NewFolder();
            TestFiles.UseSensorReadings(Folder);
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    string Config = TestFiles.SensorConfig(Folder, "DB_MySQL,127.0.0.1,3306");
                    Ui.Call(Window, "LoadConfigFile", Config);
                    Assert.True(Window.IsLogDataToDB);
                    TypeLogin(Window, Password);
                    using (Dialogs Shown = new Dialogs())
                    {
                        // A port that is not a number must be refused with one message before
                        // anything connects, and the settings stay editable.
                        Ui.Get<TextBox>(Window, "textBoxDBPort").Text = "port";
                        Ui.Click(Window, "StartBtn_Click");
                        Assert.Equal(new[] { "Database Port is illegal" }, Shown.Messages);
                        Assert.True(Ui.Get<GroupBox>(Window, "groupBoxDataLoggingSetting").Enabled);
                        Shown.Messages.Clear();
                        TypeLogin(Window, Password);
                        Ui.Click(Window, "StartBtn_Click");
                        Assert.Empty(Shown.Messages);
                        Assert.True(Window.IsDataCollecting);
                        // One table per sensor, named from the COM port, AP, node ID and model,
                        // for example COM3_AP01_ID01_IWSN_100X_ENV_EXT_0TH.
                        Assert.True(Ui.WaitFor(() => Rows("COM3_AP01_ID01_IWSN_100X_ENV_EXT_0TH").Count >= 2, 10000));
                        Ui.Click(Window, "StartBtn_Click");
                        Assert.Empty(Shown.Messages);
                    }
                    Assert.False(Window.IsDataCollecting);

                    // The start stored the login, encrypted, for the next load of the file.
                    TypeLogin(Window, "");
                    Ui.Call(Window, "LoadConfigFile", Config);
                    Assert.Equal(User, Ui.Get<TextBox>(Window, "textBoxDBUserName").Text);
                    Assert.Equal(Password, Ui.Get<TextBox>(Window, "textBoxDBPassword").Text);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });

            List<string> TH = Rows("COM3_AP01_ID01_IWSN_100X_ENV_EXT_0TH");
            // Each row holds the port and IDs as text, for example ",COM3,01,01,", and ends with
            // the same values as the CSV test.
            Assert.Contains(TH, x => x.Contains(",COM3,01,01,") && x.EndsWith(",141,33,0,0,200,25.37,55.12"));
            Assert.Contains(TH, x => x.EndsWith(",141,33,0,0,200,25.38,55.00"));
            Assert.Contains(Rows("COM3_AP01_ID02_IWSN_3020_TCF"), x => x.EndsWith(",174,255,0,0,200,25.3,-1.2,24.1"));
            // A count that stays the same over 500 ms after the window has closed shows that
            // writing ended at stop.
            int RowsAtStop = TH.Count;
            System.Threading.Thread.Sleep(500);
            Assert.Equal(RowsAtStop, Rows("COM3_AP01_ID01_IWSN_100X_ENV_EXT_0TH").Count);
        }

        [Fact]
        public void RowsOfASaveThatFailsAtALaterTableAreWrittenByTheSaveAtStop()
        {
            Execute(Server, "DROP DATABASE IF EXISTS iwsndata");
            string Folder = TestFiles.NewFolder();
            TestFiles.UseSensorReadings(Folder);
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    Ui.Call(Window, "LoadConfigFile", TestFiles.SensorConfig(Folder, "DB_MySQL,127.0.0.1,3306"));
                    TypeLogin(Window, Password);
                    using (Dialogs Shown = new Dialogs())
                    {
                        Ui.Click(Window, "StartBtn_Click");
                        Assert.True(Ui.WaitFor(() => Rows("COM3_AP01_ID01_IWSN_100X_ENV_EXT_0TH").Count >= 2, 10000));
                        // The next insert into the second sensor's table fails once (a MyISAM flag
                        // keeps its change through the rollback), after the first one's rows went in.
                        Execute(Server + ";database=iwsndata",
                            "CREATE TABLE FailOnce (n INT) ENGINE=MyISAM",
                            "INSERT INTO FailOnce VALUES (1)",
                            "CREATE TRIGGER FailOnceTrigger BEFORE INSERT ON COM3_AP01_ID02_IWSN_3020_TCF FOR EACH ROW " +
                            "BEGIN IF (SELECT n FROM FailOnce) > 0 THEN UPDATE FailOnce SET n = 0; SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'failed once'; END IF; END");
                        // The failure comes from a later save cycle, so the test waits up to 10 s
                        // for the single message box.
                        Assert.True(Ui.WaitFor(() => Shown.Messages.Count > 0, 10000));
                        Assert.Equal(new[] { "Save data to database fail, failed once" }, Shown.Messages);
                    }
                    // A failed save ends the collection by itself; nothing here clicks Stop.
                    Assert.False(Window.IsDataCollecting);
                    // The save at stop wrote the rows of the rolled-back cycle too.
                    Assert.Equal((int)Main.COMList[0].ChildNode[0].ChildNode[0].TotalGetRFData, Rows("COM3_AP01_ID01_IWSN_100X_ENV_EXT_0TH").Count);
                }
                finally
                {
                    Ui.CloseMain(Window);
                }
            });
        }

        [Fact]
        public void TryToConnectSaysWhetherTheLoginIsRight()
        {
            Ui.Run(() =>
            {
                Main Window = Ui.OpenMain();
                try
                {
                    // Choosing the DataLogType1 option is what enables the connect test button.
                    Ui.Get<RadioButton>(Window, "DataLogType1").Checked = true;
                    Assert.True(Ui.Get<Button>(Window, "buttonDBConnectTest").Enabled);
                    using (Dialogs Shown = new Dialogs())
                    {
                        TypeLogin(Window, Password + "-wrong");
                        Ui.Click(Window, "buttonDBConnectTest_Click");
                        TypeLogin(Window, Password);
                        Ui.Click(Window, "buttonDBConnectTest_Click");
                        // The messages must be in this order: the wrong password first, then the
                        // right one.
                        Assert.Equal(new[] { "Wrong user name or password, please try again", "Connect to database successfully" }, Shown.Messages);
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
