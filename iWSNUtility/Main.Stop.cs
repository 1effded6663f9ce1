/*
 * Returns the form to its idle, editable state once data collection ends.
 * StopDataCollectionFromCallback moves itself onto the UI thread, saves any buffered SQL data,
 * rebuilds the system list, re-enables the settings groups, hides the slave command controls and
 * then shows any error text. RestoreSystemInterface instead drops buffered SQL data, disables NTP,
 * resets each interface that still holds a collector handle and clears SysInterfaceInfo. Both
 * methods read the COM, EAP and MDC lists and switch the same controls.
 */
using System;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using iWSNDataCollector_Net;
using System.Net.Sockets;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        /// <summary>
        /// An empty ErrorInfo means a normal stop, so no message box is shown.
        /// </summary>
        public void StopDataCollectionFromCallback(string ErrorInfo)
        {
            try
            {
                // Invoke runs this method again on the UI thread with the same argument, and this
                // call then returns, so controls are only touched on that thread. If the check or
                // Invoke throws, the method quits quietly.
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(StopDataCollectionFromCallback), new object[] { ErrorInfo });
                    return;
                }
            }
            catch
            {
                return;
            }

            // The save timer is turned off before the final save, and Clear empties the buffer
            // after it is written.
            if (IsLogDataToDB == true)
            {
                SqlSaveTimer.Enabled = false;
                SqlDataSaver.SaveToSql();
                SqlDataSaver.Clear();
            }

            // One row is added per interface, in COM, EAP, MDC order. The three "---" columns are
            // placeholders, and each checkbox is set from that interface's IsEnable flag.
            SystemlistView.Items.Clear();

            for (int i = 0; i < COMList.Count; i++)
            {
                ListViewItem Item = new ListViewItem(new[] { "Yes" });
                Item.SubItems.Add(COMList[i].Name);
                Item.SubItems.Add("---");
                Item.SubItems.Add("---");
                Item.SubItems.Add("---");
                SystemlistView.Items.Add(Item);
                // Count - 1 is the index of the item added just above.
                SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = COMList[i].IsEnable;
            }

            for (int i = 0; i < EAPList.Count; i++)
            {
                ListViewItem Item = new ListViewItem(new[] { "Yes" });
                Item.SubItems.Add(EAPList[i].Name);
                Item.SubItems.Add("---");
                Item.SubItems.Add("---");
                Item.SubItems.Add("---");
                SystemlistView.Items.Add(Item);
                SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = EAPList[i].IsEnable;
            }

            for (int i = 0; i < MDCList.Count; i++)
            {
                ListViewItem Item = new ListViewItem(new[] { "Yes" });
                Item.SubItems.Add(MDCList[i].Name);
                Item.SubItems.Add("---");
                Item.SubItems.Add("---");
                Item.SubItems.Add("---");
                SystemlistView.Items.Add(Item);
                SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = MDCList[i].IsEnable;
            }

            // The counter-clear buttons are disabled and the settings groups are enabled again
            // while collection is stopped.
            buttoniWSN200EClearCnt.Enabled = false;
            buttoniWSN200RClearCnt.Enabled = false;
            buttoniWSN200UClearCnt.Enabled = false;
            groupBoxDataLoggingSetting.Enabled = true;
            groupBoxNTPClientSetting.Enabled = true;
            groupBoxSystemSetting.Enabled = true;

            StartBtn.Text = "Start";
            startToolStripMenuItem.Text = "Start";
            toolStripStatusLabelMsg.Text = "Stop to log the data";

            // The slave command controls are hidden, and the parameter title is emptied as well as
            // hidden.
            label_SlaveCmdType.Visible = false;
            label_SlaveCmdParaTitle.Text = "";
            label_SlaveCmdParaTitle.Visible = false;
            SlaveCmdParaTextBox.Visible = false;
            comboBox_SlaveCmdType.Visible = false;
            button_TxSlaveCmd.Visible = false;

            this.Cursor = Cursors.Default;
            // A null ErrorInfo would throw here, so callers pass "" when there is no error.
            if (ErrorInfo.Equals("") == false)
            {
                MessageBox.Show(ErrorInfo, "Error");
            }
        }

        /// <summary>
        /// Unlike the stop callback, this method drops pending SQL data without saving it and does
        /// not rebuild the list view.
        /// </summary>
        private void RestoreSystemInterface()
        {
            if (IsLogDataToDB == true)
            {
                SqlSaveTimer.Enabled = false;
                SqlDataSaver.Clear();
            }

            iWSNDataCollector.iWSNDC_NTPDisable();

            for (int i = 0; i < COMList.Count; i++)
            {
                // 0xFFFF marks an interface with no collector handle. Every initialised
                // interface is reset, enabled or not, so the next start gets the same IDs.
                if (COMList[i].InterfaceID != 0xFFFF)
                {
                    iWSNDataCollector.iWSNDC_Reset(COMList[i].InterfaceID);
                    // Setting the ID back to 0xFFFF stops a second call from resetting the same
                    // handle again.
                    COMList[i].InterfaceID = 0xFFFF;
                }
            }

            for (int i = 0; i < EAPList.Count; i++)
            {
                if (EAPList[i].InterfaceID != 0xFFFF)
                {
                    iWSNDataCollector.iWSNDC_Reset(EAPList[i].InterfaceID);
                    EAPList[i].InterfaceID = 0xFFFF;
                }
            }

            for (int i = 0; i < MDCList.Count; i++)
            {
                if (MDCList[i].InterfaceID != 0xFFFF)
                {
                    iWSNDataCollector.iWSNDC_Reset(MDCList[i].InterfaceID);
                    MDCList[i].InterfaceID = 0xFFFF;
                }
            }

            // The interface info is cleared only after every held handle has been reset.
            SysInterfaceInfo.Clear();

            buttoniWSN200EClearCnt.Enabled = false;
            buttoniWSN200RClearCnt.Enabled = false;
            buttoniWSN200UClearCnt.Enabled = false;
            groupBoxDataLoggingSetting.Enabled = true;
            groupBoxNTPClientSetting.Enabled = true;
            groupBoxSystemSetting.Enabled = true;
            this.Cursor = Cursors.Default;
        }
    }
}
