/*
 * Refreshes the main form's device pane for the tree node the user selected. UpdateTabControl
 * picks a branch by substrings of the node name and finds the matching record in COMList, EAPList
 * or MDCList, or in their ChildNode lists. It attaches that device's page to DeviceContent and
 * writes the record's settings into labels. While IsDataCollecting is true it also writes live
 * status, cycle times and per-node counters, reusing list rows built by an earlier call so
 * repeated refreshes change cells in place. The sensor branch also reads DevTree.SelectedNode and
 * clears the node's ChangeInfoByDiffRFPackageFormat flag after acting on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using iWSNDataCollector_Net;
using Microsoft.Win32;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        /// <summary>
        /// Fills the device tab for the selected tree node. The first branch whose name test
        /// matches wins, in this order: "Computer", "COM", "iWSN-200E", "MDC-711", then
        /// "iWSN-200U"/"iWSN-200R". Any other name is treated as a sensor node, found through its
        /// parent and grandparent. Live figures are shown only while IsDataCollecting is true;
        /// otherwise the same fields show "---".
        /// </summary>
        private void UpdateTabControl(string SelectedItemName, string SelectedItemParent, string SelectedItemParentOfParent)
        {
            // Loop index shared by the six device loops of the Computer branch, three for in-place
            // updates and three for the rebuild. Every other branch declares its own j or k, so
            // this index carries nothing from one branch into another.
            int i;

            // Computer node: shows the run-cycle summary for every serial port, gateway and MDC in
            // one list.
            if(SelectedItemName.Contains("Computer"))
            {
                // Pages are swapped by re-parenting: only one page at a time has DeviceContent as
                // parent. This runs only on an actual page change, so repeated refreshes of the
                // same device don't flicker or steal focus.
                if(ComputerPage.Parent == null)
                {
                    // Each of the seven swap blocks in this method names all seven pages,
                    // attaching one and detaching the other six. A new page type needs a line in
                    // every block, or two pages could end up attached at the same time.
                    ComputerPage.Parent = DeviceContent;
                    COMPage.Parent = null;
                    MDC711DPage.Parent = null;
                    iWSN200EPage.Parent = null;
                    iWSN200UPage.Parent = null;
                    iWSN200RPage.Parent = null;
                    SlavePage.Parent = null;
                    // Re-parenting can move focus into the tab control, so focus is handed back to
                    // the tree to keep keyboard navigation there.
                    DevTree.Focus();
                }

                // Rows are updated in place only when the list was built earlier. Row order must
                // match COMList, then EAPList, then MDCList, as built in the else branch below.
                if(IsDataCollecting == true && SystemlistView.Items.Count != 0)
                {
                    // Row cursor that runs across all three device lists. After the serial port
                    // loop it equals COMList.Count. With 2 ports and 3 gateways, the gateway rows
                    // are 2 to 4 and the first MDC row is 5.
                    int j = 0;

                    // Paired with EndUpdate at the end of this block, so the list repaints once
                    // after every row is written instead of after each cell.
                    SystemlistView.BeginUpdate();

                    // Relies on the list still holding one row per device from the last rebuild,
                    // in the same order. Only emptiness is checked before the rows are indexed by
                    // j.
                    for (i = 0; i < COMList.Count; i++)
                    {
                        if (COMList[i].IsEnable == true)
                        {
                            // uint.MaxValue means no cycle has been measured yet, so it shows as
                            // "--- ms" rather than 4294967295.
                            if (COMList[i].MaxRunCycle == uint.MaxValue)
                                SystemlistView.Items[j].SubItems[2].Text = "--- ms";
                            else
                                SystemlistView.Items[j].SubItems[2].Text = COMList[i].MaxRunCycle.ToString() + " ms";
                            // Minimum cycle uses the same uint.MaxValue sentinel as the maximum,
                            // and the same "--- ms" text, keeping the unit.
                            if (COMList[i].MinRunCycle == uint.MaxValue)
                                SystemlistView.Items[j].SubItems[3].Text = "--- ms";
                            else
                                SystemlistView.Items[j].SubItems[3].Text = COMList[i].MinRunCycle.ToString() + " ms";
                            // Average is shown to one decimal, e.g. 12.345 becomes "12.3 ms".
                            SystemlistView.Items[j].SubItems[4].Text = COMList[i].AvgRunCycle.ToString("F1") + " ms";
                            SystemlistView.Items[j].Checked = COMList[i].IsEnable;
                        }
                        // j advances for disabled devices too, so it stays equal to the row index.
                        // Disabled rows keep whatever they last showed.
                        j++;
                    }
                    // Gateway rows follow the serial port rows and get the same sentinel handling
                    // and number formats.
                    for (i = 0; i < EAPList.Count; i++)
                    {
                        if (EAPList[i].IsEnable == true)
                        {
                            if (EAPList[i].MaxRunCycle == uint.MaxValue)
                                SystemlistView.Items[j].SubItems[2].Text = "--- ms";
                            else
                                SystemlistView.Items[j].SubItems[2].Text = EAPList[i].MaxRunCycle.ToString() + " ms";
                            if (EAPList[i].MinRunCycle == uint.MaxValue)
                                SystemlistView.Items[j].SubItems[3].Text = "--- ms";
                            else
                                SystemlistView.Items[j].SubItems[3].Text = EAPList[i].MinRunCycle.ToString() + " ms";
                            SystemlistView.Items[j].SubItems[4].Text = EAPList[i].AvgRunCycle.ToString("F1") + " ms";
                            SystemlistView.Items[j].Checked = EAPList[i].IsEnable;
                        }
                        j++;
                    }
                    // MDC rows come last, matching the append order of the rebuild below.
                    for (i = 0; i < MDCList.Count; i++)
                    {
                        if (MDCList[i].IsEnable == true)
                        {
                            if (MDCList[i].MaxRunCycle == uint.MaxValue)
                                SystemlistView.Items[j].SubItems[2].Text = "--- ms";
                            else
                                SystemlistView.Items[j].SubItems[2].Text = MDCList[i].MaxRunCycle.ToString() + " ms";
                            if (MDCList[i].MinRunCycle == uint.MaxValue)
                                SystemlistView.Items[j].SubItems[3].Text = "--- ms";
                            else
                                SystemlistView.Items[j].SubItems[3].Text = MDCList[i].MinRunCycle.ToString() + " ms";
                            SystemlistView.Items[j].SubItems[4].Text = MDCList[i].AvgRunCycle.ToString("F1") + " ms";
                            SystemlistView.Items[j].Checked = MDCList[i].IsEnable;
                        }
                        j++;
                    }

                    // Closes the BeginUpdate above, so all new figures appear at once.
                    SystemlistView.EndUpdate();
                }
                else
                {
                    // Full rebuild with placeholders. The device order appended here fixes the row
                    // order that the in-place branch above indexes by j.
                    SystemlistView.Items.Clear();
                    // This path also runs on every refresh while collection is stopped, so the
                    // list is rebuilt each time then. It also runs on the first refresh while
                    // collecting, when the list is still empty; after that the in-place path takes
                    // over.
                    for (i = 0; i < COMList.Count; i++)
                    {
                        // Each row has six cells: the text "Yes" as cell 0, then name, three
                        // cycle-time placeholders in cells 2 to 4, and alias in cell 5. The
                        // in-place path writes cells 2 to 4 by these positions, so the layout must
                        // stay in this order.
                        var items = new ListViewItem("Yes");
                        items.SubItems.Add(COMList[i].Name);
                        items.SubItems.Add("---");
                        items.SubItems.Add("---");
                        items.SubItems.Add("---");
                        items.SubItems.Add(COMList[i].Alias);
                        SystemlistView.Items.Add(items);
                        // The check box mirrors IsEnable. It is set after Add, through the last
                        // row.
                        SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = COMList[i].IsEnable;
                    }
                    // Gateway rows are appended after every serial port row, with the same
                    // six-cell layout and check-box rule.
                    for (i = 0; i < EAPList.Count; i++)
                    {
                        var items = new ListViewItem("Yes");
                        items.SubItems.Add(EAPList[i].Name);
                        items.SubItems.Add("---");
                        items.SubItems.Add("---");
                        items.SubItems.Add("---");
                        items.SubItems.Add(EAPList[i].Alias);
                        SystemlistView.Items.Add(items);
                        SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = EAPList[i].IsEnable;
                    }
                    // MDC rows are appended last. An MDC's row index is COMList.Count plus
                    // EAPList.Count plus its own position in MDCList.
                    for (i = 0; i < MDCList.Count; i++)
                    {
                        var items = new ListViewItem("Yes");
                        items.SubItems.Add(MDCList[i].Name);
                        items.SubItems.Add("---");
                        items.SubItems.Add("---");
                        items.SubItems.Add("---");
                        items.SubItems.Add(MDCList[i].Alias);
                        SystemlistView.Items.Add(items);
                        SystemlistView.Items[SystemlistView.Items.Count - 1].Checked = MDCList[i].IsEnable;
                    }
                }
            }
            else if(SelectedItemName.Contains("COM"))
            {
                // Each device is looked up by its exact tree name. If no entry matches, nothing on
                // the page changes and the previously shown page stays.
                var MyCOMInfo = COMList.Find(x => x.Name == SelectedItemName);
                if (MyCOMInfo != null)
                {
                    if(COMPage.Parent == null)
                    {
                        ComputerPage.Parent = null;
                        COMPage.Parent = DeviceContent;
                        MDC711DPage.Parent = null;
                        iWSN200EPage.Parent = null;
                        iWSN200UPage.Parent = null;
                        iWSN200RPage.Parent = null;
                        SlavePage.Parent = null;
                        DevTree.Focus();
                    }
                        
                    // Settings are written on every call, whether collecting or not, straight from
                    // the record. Only the cycle-time labels below depend on IsDataCollecting.
                    COMPortNo.Text = MyCOMInfo.PortNo.ToString();
                    COMBaud.Text = MyCOMInfo.Baud.ToString();
                    // The polling duty box shows TxCommInterval and the timeout box shows
                    // ModbusTimeout, both as plain decimal numbers with no unit appended.
                    COMPollingDuty.Text = MyCOMInfo.TxCommInterval.ToString();
                    COMModbusTimeout.Text = MyCOMInfo.ModbusTimeout.ToString();
                    // TimeSyncToAP is in milliseconds. A value outside the listed set leaves the
                    // label with the text of the last device shown.
                    switch (MyCOMInfo.TimeSyncToAP)
                    {
                        case 1000:   COMAPTimeSyncDuty.Text = "1 second"; break;
                        case 3000:   COMAPTimeSyncDuty.Text = "3 seconds"; break;
                        case 5000:   COMAPTimeSyncDuty.Text = "5 seconds"; break;
                        case 10000:  COMAPTimeSyncDuty.Text = "10 seconds"; break;
                        case 15000:  COMAPTimeSyncDuty.Text = "15 seconds"; break;
                        case 30000:  COMAPTimeSyncDuty.Text = "30 seconds"; break;
                        case 60000:  COMAPTimeSyncDuty.Text = "60 seconds"; break;

                    }
                    // Alias text is copied unchanged from the record into its label.
                    COMAlias.Text = MyCOMInfo.Alias;
                    // Cycle times have meaning only while collecting; otherwise they show plain
                    // "---".
                    if (IsDataCollecting == true)
                    {
                        // A sentinel maximum or minimum shows "--- ms", keeping the unit, which
                        // tells it apart from the plain "---" used when collection is stopped.
                        if (MyCOMInfo.MaxRunCycle == uint.MaxValue)
                            COMMaxCycleTime.Text = "--- ms";
                        else
                            COMMaxCycleTime.Text = MyCOMInfo.MaxRunCycle.ToString() + " ms";

                        if (MyCOMInfo.MinRunCycle == uint.MaxValue)
                            COMMinCycleTime.Text = "--- ms";
                        else
                            COMMinCycleTime.Text = MyCOMInfo.MinRunCycle.ToString() + " ms";

                        // The average has no sentinel check, so while collecting it is always
                        // printed as a number with one decimal, even before a cycle has been
                        // measured.
                        COMAvgCycleTime.Text = MyCOMInfo.AvgRunCycle.ToString("F1") + " ms";
                    }
                    else
                    {
                        COMMaxCycleTime.Text = "---";
                        COMMinCycleTime.Text = "---";
                        COMAvgCycleTime.Text = "---";
                    }

                }
            }
            else if (SelectedItemName.Contains("iWSN-200E"))
            {
                var MyEAPInfo = EAPList.Find(x => x.Name == SelectedItemName);
                if (MyEAPInfo != null)
                {
                    // The gateway page is attached only when it is not already attached, the same
                    // guard each branch uses to avoid needless re-parenting.
                    if(iWSN200EPage.Parent == null)
                    {
                        ComputerPage.Parent = null;
                        COMPage.Parent = null;
                        MDC711DPage.Parent = null;
                        iWSN200EPage.Parent = DeviceContent;
                        iWSN200UPage.Parent = null;
                        iWSN200RPage.Parent = null;
                        SlavePage.Parent = null;
                        DevTree.Focus();
                    }

                    iWSN200EIPAddress.Text = (MyEAPInfo.IP_Port[6] >> 8).ToString() + "." +
                                             (MyEAPInfo.IP_Port[6] & 0xFF).ToString() + "." +
                                             (MyEAPInfo.IP_Port[7] >> 8).ToString() + "." +
                                             (MyEAPInfo.IP_Port[7] & 0xFF).ToString();
                    // Element 8 is written whole as the port number, with no byte split.
                    iWSN200EPort.Text = MyEAPInfo.IP_Port[8].ToString();
                    // The RF channel is shown in hex, e.g. 15 shows as "F".
                    iWSN200ERFCh.Text = MyEAPInfo.RFCh.ToString("X");
                    // GID, polling duty and Modbus timeout are shown as plain decimal numbers,
                    // unlike the hex RF channel above.
                    iWSN200EGID.Text = MyEAPInfo.GID.ToString();
                    iWSN200EPollingDuty.Text = MyEAPInfo.TxCommInterval.ToString();
                    iWSN200EModbusTimeout.Text = MyEAPInfo.ModbusTimeout.ToString();
                    // Known time-sync modes are 1, 2, 17 and 18. Any other value shows "Useless"
                    // and turns off the slave sync duty below.
                    switch (MyEAPInfo.TimeSyncMode)
                    {
                        case 1:     iWSN200ETimeSyncMode.Text = "Unicast by clock"; break;
                        case 2:     iWSN200ETimeSyncMode.Text = "Unicast by duty"; break;
                        case 17:    iWSN200ETimeSyncMode.Text = "Broadcast by clock"; break;
                        case 18:    iWSN200ETimeSyncMode.Text = "Broadcast by duty"; break;
                        default:    iWSN200ETimeSyncMode.Text = "Useless"; break;
                    }
                    // Same millisecond values as on the serial port page; only the target label
                    // differs.
                    switch (MyEAPInfo.TimeSyncToAP)
                    {
                        case 1000:   iWSN200EAPTimeSyncDuty.Text = "1 second"; break;
                        case 3000:   iWSN200EAPTimeSyncDuty.Text = "3 seconds"; break;
                        case 5000:   iWSN200EAPTimeSyncDuty.Text = "5 seconds"; break;
                        case 10000:  iWSN200EAPTimeSyncDuty.Text = "10 seconds"; break;
                        case 15000:  iWSN200EAPTimeSyncDuty.Text = "15 seconds"; break;
                        case 30000:  iWSN200EAPTimeSyncDuty.Text = "30 seconds"; break;
                        case 60000:  iWSN200EAPTimeSyncDuty.Text = "60 seconds"; break;
                    }
                    // This tests the label text set just above, so the "Useless" wording must stay
                    // identical in both places.
                    if (iWSN200ETimeSyncMode.Text.Equals("Useless"))
                    {
                        // With an unknown sync mode, the slave duty reads "None" whatever
                        // TimeSyncToSlave holds.
                        iWSN200ESlaveTimeSyncDuty.Text = "None";
                    }
                    else
                    {
                        // TimeSyncToSlave is in minutes. An unlisted value leaves the previous
                        // label text.
                        switch (MyEAPInfo.TimeSyncToSlave)
                        {
                            case 1:     iWSN200ESlaveTimeSyncDuty.Text = "1 minute"; break;
                            case 3:     iWSN200ESlaveTimeSyncDuty.Text = "3 minutes"; break;
                            case 5:     iWSN200ESlaveTimeSyncDuty.Text = "5 minutes"; break;
                            case 10:    iWSN200ESlaveTimeSyncDuty.Text = "10 minutes"; break;
                            case 15:    iWSN200ESlaveTimeSyncDuty.Text = "15 minutes"; break;
                            case 30:    iWSN200ESlaveTimeSyncDuty.Text = "30 minutes"; break;
                            case 60:    iWSN200ESlaveTimeSyncDuty.Text = "60 minutes"; break;
                        }
                    }
                    iWSN200EAlias.Text = MyEAPInfo.Alias;
                    // Live status is shown only when collecting and this gateway is enabled.
                    // Otherwise the node list is rebuilt with placeholders.
                    if (IsDataCollecting == true && MyEAPInfo.IsEnable == true)
                    {
                        // Status indexes ErrStatusMappingString directly, so it must be below the
                        // table length. The iWSN-200U branch checks this bound before indexing.
                        iWSN200EStatus.Text = ErrStatusMappingString[MyEAPInfo.Status];
                        // Cycle times follow the same uint.MaxValue sentinel rule as on the serial
                        // port page, keeping " ms" on the placeholder.
                        if (MyEAPInfo.MaxRunCycle == uint.MaxValue)
                            iWSN200EMaxCycleTime.Text = "--- ms";
                        else
                            iWSN200EMaxCycleTime.Text = MyEAPInfo.MaxRunCycle.ToString() + " ms";

                        if (MyEAPInfo.MinRunCycle == uint.MaxValue)
                            iWSN200EMinCycleTime.Text = "--- ms";
                        else
                            iWSN200EMinCycleTime.Text = MyEAPInfo.MinRunCycle.ToString() + " ms";

                        iWSN200EAvgCycleTime.Text = MyEAPInfo.AvgRunCycle.ToString("F1") + " ms";

                        // If the row count still matches the node count, rows are updated in place
                        // by position. Otherwise the list is rebuilt so rows line up with
                        // ChildNode again.
                        if (iWSN200EInfolistView.Items.Count == MyEAPInfo.ChildNode.Count)
                        {
                            iWSN200EInfolistView.BeginUpdate();
                            // Cell 0 is rewritten too, so a node list whose members changed but
                            // whose length stayed the same still shows the current names in the
                            // right rows.
                            for (int j = 0; j < MyEAPInfo.ChildNode.Count; j++)
                            {
                                iWSN200EInfolistView.Items[j].SubItems[0].Text = MyEAPInfo.ChildNode[j].Name;
                                // A LastGetTime of DateTime.MinValue means no packet has arrived
                                // yet.
                                if (MyEAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                {
                                    // With no packet yet, both the online cell and the time cell
                                    // show "---", so a node that never reported is never marked
                                    // "X", however long it has been silent.
                                    iWSN200EInfolistView.Items[j].SubItems[1].Text = "---";
                                    iWSN200EInfolistView.Items[j].SubItems[2].Text = "---";
                                }
                                else
                                {
                                    // "X" means the node is overdue: more seconds have passed
                                    // since its last packet than its TimeoutDefValue. For example,
                                    // a timeout of 300 and a packet 6 minutes ago gives 360 > 300,
                                    // so "X".
                                    if (DateTime.Now.Subtract(MyEAPInfo.ChildNode[j].LastGetTime).TotalSeconds > MyEAPInfo.ChildNode[j].TimeoutDefValue)
                                        iWSN200EInfolistView.Items[j].SubItems[1].Text = "X";
                                    else
                                        iWSN200EInfolistView.Items[j].SubItems[1].Text = "O";

                                    // The "/" in this custom format is the current culture's date
                                    // separator, so the shown separator can differ from a slash.
                                    // HH gives the 24-hour clock.
                                    iWSN200EInfolistView.Items[j].SubItems[2].Text = MyEAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss");
                                }
                                // The received count in cell 3 is shown whatever the recovery
                                // setting is.
                                iWSN200EInfolistView.Items[j].SubItems[3].Text = MyEAPInfo.ChildNode[j].TotalGetRFData.ToString();
                                // Supplemented count and ratio apply only when auto package-loss
                                // recovery is on.
                                if (MyEAPInfo.ChildNode[j].AutoPackageLossRecovery == true)
                                {
                                    iWSN200EInfolistView.Items[j].SubItems[4].Text = MyEAPInfo.ChildNode[j].TotalSupData.ToString();
                                    // The ratio is supplemented over received, as a percentage
                                    // with one decimal: 5 supplemented of 200 received gives 5 ×
                                    // 100 / 200 = 2.5, shown as "2.5 %". Zero received shows "0 %"
                                    // instead of an infinite or NaN figure from a zero divisor.
                                    if (MyEAPInfo.ChildNode[j].TotalGetRFData == 0)
                                        iWSN200EInfolistView.Items[j].SubItems[5].Text = "0 %";
                                    else
                                        iWSN200EInfolistView.Items[j].SubItems[5].Text = (((double)MyEAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyEAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %";
                                }
                                else
                                {
                                    // With recovery off, both the supplemented count and the ratio
                                    // show "---", even if TotalSupData holds a non-zero value.
                                    iWSN200EInfolistView.Items[j].SubItems[4].Text = "---";
                                    iWSN200EInfolistView.Items[j].SubItems[5].Text = "---";
                                }
                            }
                            iWSN200EInfolistView.EndUpdate();
                        }
                        else
                        {
                            // Rebuild used on first display and whenever the node count changed.
                            // Clear drops every old row, and one row is then added for each
                            // ChildNode entry, in order.
                            iWSN200EInfolistView.BeginUpdate();
                            iWSN200EInfolistView.Items.Clear();
                            for (int j = 0; j < MyEAPInfo.ChildNode.Count; j++)
                            {
                                // Column order: name, online O/X, last time, received,
                                // supplemented, ratio, alias. The in-place path above writes
                                // columns 0-5 by these positions and leaves alias as built.
                                var items = new ListViewItem(MyEAPInfo.ChildNode[j].Name);
                                // Both branches add exactly two cells, so every row ends up with
                                // seven cells and the in-place path's fixed indexes 1 to 5 line
                                // up.
                                if (MyEAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                {
                                    items.SubItems.Add("---");
                                    items.SubItems.Add("---");
                                }
                                else
                                {
                                    if (DateTime.Now.Subtract(MyEAPInfo.ChildNode[j].LastGetTime).TotalSeconds > MyEAPInfo.ChildNode[j].TimeoutDefValue)
                                        items.SubItems.Add("X");
                                    else
                                        items.SubItems.Add("O");

                                    items.SubItems.Add(MyEAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                                }
                                // Cells 3 to 5 follow: the received count, then the supplemented
                                // count and the ratio, or two placeholders when recovery is off.
                                items.SubItems.Add(MyEAPInfo.ChildNode[j].TotalGetRFData.ToString());
                                if(MyEAPInfo.ChildNode[j].AutoPackageLossRecovery == true)
                                {
                                    items.SubItems.Add(MyEAPInfo.ChildNode[j].TotalSupData.ToString());
                                    if (MyEAPInfo.ChildNode[j].TotalGetRFData == 0)
                                        items.SubItems.Add("0 %");
                                    else
                                        items.SubItems.Add((((double)MyEAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyEAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %");
                                }
                                else
                                {
                                    items.SubItems.Add("---");
                                    items.SubItems.Add("---");
                                }
                                // Alias is the seventh and last cell, index 6.
                                items.SubItems.Add(MyEAPInfo.ChildNode[j].Alias);
                                iWSN200EInfolistView.Items.Add(items);
                            }
                            iWSN200EInfolistView.EndUpdate();
                        }
                    }
                    else 
                    {
                        // Stopped or disabled: status and cycle fields show "---".
                        iWSN200EStatus.Text = "---";
                        iWSN200EMaxCycleTime.Text = "---";
                        iWSN200EMinCycleTime.Text = "---";
                        iWSN200EAvgCycleTime.Text = "---";

                        // While stopped or disabled, the node list is cleared and rebuilt on every
                        // refresh, since this state has no in-place path.
                        iWSN200EInfolistView.BeginUpdate();
                        iWSN200EInfolistView.Items.Clear();
                        for (int j = 0; j < MyEAPInfo.ChildNode.Count; j++)
                        {
                            // When stopped, the online column is always "---", since staleness is
                            // measured only while collecting.
                            var items = new ListViewItem(MyEAPInfo.ChildNode[j].Name);
                            items.SubItems.Add("---");

                            // Only the time cell varies here. The online cell was already added as
                            // "---" above, which keeps seven cells per row.
                            if (MyEAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                            {
                                items.SubItems.Add("---");
                            }
                            else
                            {
                                items.SubItems.Add(MyEAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                            }
                            // When stopped, the counters and ratio are shown whether or not
                            // recovery is on, but only once at least one packet has been received;
                            // with zero received all three show "---", which also avoids a zero
                            // division.
                            if (MyEAPInfo.ChildNode[j].TotalGetRFData == 0)
                            {
                                items.SubItems.Add("---");
                                items.SubItems.Add("---");
                                items.SubItems.Add("---");
                            }
                            else
                            {
                                items.SubItems.Add(MyEAPInfo.ChildNode[j].TotalGetRFData.ToString());
                                items.SubItems.Add(MyEAPInfo.ChildNode[j].TotalSupData.ToString());
                                // For example, 3 supplemented of 150 received gives 3 × 100 / 150
                                // = 2.0, shown as "2.0 %".
                                items.SubItems.Add((((double)MyEAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyEAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %");
                            }
                            items.SubItems.Add(MyEAPInfo.ChildNode[j].Alias);
                            iWSN200EInfolistView.Items.Add(items);
                        }
                        iWSN200EInfolistView.EndUpdate();
                    }
                }
            }
            else if (SelectedItemName.Contains("MDC-711"))
            {
                var MyMDCInfo = MDCList.Find(x => x.Name == SelectedItemName);
                if (MyMDCInfo != null)
                {
                    if(MDC711DPage.Parent == null)
                    {
                        ComputerPage.Parent = null;
                        COMPage.Parent = null;
                        MDC711DPage.Parent = DeviceContent;
                        iWSN200EPage.Parent = null;
                        iWSN200UPage.Parent = null;
                        iWSN200RPage.Parent = null;
                        SlavePage.Parent = null;
                        DevTree.Focus();
                    }

                    // Same two-octets-per-element IP packing as the iWSN-200E page.
                    MDCIPAddress.Text = (MyMDCInfo.IP_Port[6] >> 8).ToString() + "." +
                                         (MyMDCInfo.IP_Port[6] & 0xFF).ToString() + "." +
                                         (MyMDCInfo.IP_Port[7] >> 8).ToString() + "." +
                                         (MyMDCInfo.IP_Port[7] & 0xFF).ToString();
                    // This page shows IP, port, polling duty, Modbus timeout and the access-point
                    // sync duty. This branch writes no RF channel, group ID or time-sync mode
                    // fields.
                    MDCPort.Text = MyMDCInfo.IP_Port[8].ToString();
                    MDCPollingDuty.Text = MyMDCInfo.TxCommInterval.ToString();
                    MDCModbusTimeout.Text = MyMDCInfo.ModbusTimeout.ToString();
                    // Same millisecond mapping as the other TimeSyncToAP switches, again with no
                    // default case.
                    switch (MyMDCInfo.TimeSyncToAP)
                    {
                        case 1000:    MDCAPTimeSyncDuty.Text = "1 second"; break;
                        case 3000:    MDCAPTimeSyncDuty.Text = "3 seconds"; break;
                        case 5000:    MDCAPTimeSyncDuty.Text = "5 seconds"; break;
                        case 10000:   MDCAPTimeSyncDuty.Text = "10 seconds"; break;
                        case 15000:   MDCAPTimeSyncDuty.Text = "15 seconds"; break;
                        case 30000:   MDCAPTimeSyncDuty.Text = "30 seconds"; break;
                        case 60000:   MDCAPTimeSyncDuty.Text = "60 seconds"; break;
                    }
                    MDCAlias.Text = MyMDCInfo.Alias;
                    // MDC status is shown whenever collecting, whatever the device's IsEnable
                    // value.
                    if (IsDataCollecting == true)
                    {
                        MDCStatus.Text = ErrStatusMappingString[MyMDCInfo.Status];

                        if (MyMDCInfo.MaxRunCycle == uint.MaxValue)
                            MDCMaxCycleTime.Text = "--- ms";
                        else
                            MDCMaxCycleTime.Text = MyMDCInfo.MaxRunCycle.ToString() + " ms";

                        if (MyMDCInfo.MinRunCycle == uint.MaxValue)
                            MDCMinCycleTime.Text = "--- ms";
                        else
                            MDCMinCycleTime.Text = MyMDCInfo.MinRunCycle.ToString() + " ms";

                        MDCAvgCycleTime.Text = MyMDCInfo.AvgRunCycle.ToString("F1") + " ms";
                    }
                    else
                    {
                        // Status and all three cycle labels are reset together when collection is
                        // stopped.
                        MDCStatus.Text = "---";
                        MDCMaxCycleTime.Text = "---";
                        MDCMinCycleTime.Text = "---";
                        MDCAvgCycleTime.Text = "---";
                    }
                }
            }
            else if (SelectedItemName.Contains("iWSN-200U") || SelectedItemName.Contains("iWSN-200R"))
            {
                // The radio access point sits under a serial port or an MDC. That parent's enable
                // flag decides whether live data is shown.
                bool com_mdc_Enable = false;

                // The parent name is searched in the serial port list first, then the MDC list;
                // the first match is used.
                var myCOM = COMList.Find(x => x.Name == SelectedItemParent);
                // Both lookups always run, but the MDC result is used only when no serial port has
                // the parent's name. A name present in both lists therefore resolves to the serial
                // port.
                var myMDC = MDCList.Find(x => x.Name == SelectedItemParent);
                // Stays null when the parent is in neither list or has no child with this exact
                // name. In that case nothing below runs and the current page stays attached.
                UARTAP MyUARTAPInfo = null;

                if (myCOM != null)
                {
                    com_mdc_Enable = myCOM.IsEnable;
                    MyUARTAPInfo = myCOM.ChildNode.Find(x => x.Name == SelectedItemName);
                }
                else if (myMDC != null)
                {
                    // An MDC parent supplies its enable flag the same way, and the access point is
                    // searched for in its ChildNode list.
                    com_mdc_Enable = myMDC.IsEnable;
                    MyUARTAPInfo = myMDC.ChildNode.Find(x => x.Name == SelectedItemName);
                }

                if (MyUARTAPInfo != null)
                {
                    // APType 1 selects the iWSN-200U page. Every other value shows the iWSN-200R
                    // page.
                    if (MyUARTAPInfo.APType == 1)
                    {
                        if(iWSN200UPage.Parent == null)
                        {
                            ComputerPage.Parent = null;
                            COMPage.Parent = null;
                            MDC711DPage.Parent = null;
                            iWSN200EPage.Parent = null;
                            iWSN200UPage.Parent = DeviceContent;
                            iWSN200RPage.Parent = null;
                            SlavePage.Parent = null;
                            DevTree.Focus();
                        }

                        // Modbus ID in decimal, RF channel in hex and GID in decimal, the same
                        // formats as on the gateway page.
                        iWSN200UModbusID.Text = MyUARTAPInfo.ModbusID.ToString();
                        iWSN200URFCh.Text = MyUARTAPInfo.RFCh.ToString("X");
                        iWSN200UGID.Text = MyUARTAPInfo.GID.ToString();
                        // Mode codes and the fallback text match the gateway page. The Equals test
                        // below reads this label's text, so the wording must match in both places.
                        switch (MyUARTAPInfo.TimeSyncMode)
                        {
                            case 1:     iWSN200UTimeSyncMode.Text = "Unicast by clock"; break;
                            case 2:     iWSN200UTimeSyncMode.Text = "Unicast by duty"; break;
                            case 17:    iWSN200UTimeSyncMode.Text = "Broadcast by clock"; break;
                            case 18:    iWSN200UTimeSyncMode.Text = "Broadcast by duty"; break;
                            default:    iWSN200UTimeSyncMode.Text = "Useless"; break;
                        }
                        if (iWSN200UTimeSyncMode.Text.Equals("Useless"))
                        {
                            iWSN200USlaveTimeSyncDuty.Text = "None";
                        }
                        else
                        {
                            // Same minute mapping as on the gateway page.
                            switch (MyUARTAPInfo.TimeSyncToSlave)
                            {
                                case 1:     iWSN200USlaveTimeSyncDuty.Text = "1 minute"; break;
                                case 3:     iWSN200USlaveTimeSyncDuty.Text = "3 minutes"; break;
                                case 5:     iWSN200USlaveTimeSyncDuty.Text = "5 minutes"; break;
                                case 10:    iWSN200USlaveTimeSyncDuty.Text = "10 minutes"; break;
                                case 15:    iWSN200USlaveTimeSyncDuty.Text = "15 minutes"; break;
                                case 30:    iWSN200USlaveTimeSyncDuty.Text = "30 minutes"; break;
                                case 60:    iWSN200USlaveTimeSyncDuty.Text = "60 minutes"; break;
                            }
                        }
                        iWSN200UAlias.Text = MyUARTAPInfo.Alias;
                        // Live status and counters need both collection running and the parent
                        // enabled. Otherwise the else branch rebuilds the list with placeholders.
                        if (IsDataCollecting == true && com_mdc_Enable == true)
                        {
                            // Codes past the end of the mapping table are shown with their number
                            // instead of indexing out of range.
                            if (MyUARTAPInfo.Status >= ErrStatusMappingString.Count())
                                iWSN200UStatus.Text = "Unknown Status (code: " + MyUARTAPInfo.Status + " )";
                            else
                                iWSN200UStatus.Text = ErrStatusMappingString[MyUARTAPInfo.Status];

                            // Same rule as on the gateway page: equal row and node counts mean
                            // in-place updates, and any difference forces a rebuild.
                            if (iWSN200UInfolistView.Items.Count == MyUARTAPInfo.ChildNode.Count)
                            {
                                iWSN200UInfolistView.BeginUpdate();
                                for (int j = 0; j < MyUARTAPInfo.ChildNode.Count; j++)
                                {
                                    iWSN200UInfolistView.Items[j].SubItems[0].Text = MyUARTAPInfo.ChildNode[j].Name;
                                    if (MyUARTAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                    {
                                        iWSN200UInfolistView.Items[j].SubItems[1].Text = "---";
                                        iWSN200UInfolistView.Items[j].SubItems[2].Text = "---";
                                    }
                                    else
                                    {
                                        // The overdue test compares elapsed seconds with the
                                        // node's TimeoutDefValue, exactly as on the gateway page.
                                        if (DateTime.Now.Subtract(MyUARTAPInfo.ChildNode[j].LastGetTime).TotalSeconds > MyUARTAPInfo.ChildNode[j].TimeoutDefValue)
                                            iWSN200UInfolistView.Items[j].SubItems[1].Text = "X";
                                        else
                                            iWSN200UInfolistView.Items[j].SubItems[1].Text = "O";

                                        iWSN200UInfolistView.Items[j].SubItems[2].Text = MyUARTAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss");
                                    }
                                    iWSN200UInfolistView.Items[j].SubItems[3].Text = MyUARTAPInfo.ChildNode[j].TotalGetRFData.ToString();
                                    if (MyUARTAPInfo.ChildNode[j].AutoPackageLossRecovery == true)
                                    {
                                        iWSN200UInfolistView.Items[j].SubItems[4].Text = MyUARTAPInfo.ChildNode[j].TotalSupData.ToString();
                                        // Zero received shows "0 %". Otherwise, for example, 1
                                        // supplemented of 8 received gives 1 × 100 / 8 = 12.5,
                                        // shown as "12.5 %".
                                        if (MyUARTAPInfo.ChildNode[j].TotalGetRFData == 0)
                                            iWSN200UInfolistView.Items[j].SubItems[5].Text = "0 %";
                                        else
                                            iWSN200UInfolistView.Items[j].SubItems[5].Text = (((double)MyUARTAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyUARTAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %";
                                    }
                                    else
                                    {
                                        iWSN200UInfolistView.Items[j].SubItems[4].Text = "---";
                                        iWSN200UInfolistView.Items[j].SubItems[5].Text = "---";
                                    }
                                }
                                iWSN200UInfolistView.EndUpdate();
                            }
                            else
                            {
                                // The rebuild keeps the gateway list's seven-cell layout, so the
                                // in-place indexes above keep matching on the next call.
                                iWSN200UInfolistView.BeginUpdate();
                                iWSN200UInfolistView.Items.Clear();
                                for (int j = 0; j < MyUARTAPInfo.ChildNode.Count; j++)
                                {
                                    var items = new ListViewItem(MyUARTAPInfo.ChildNode[j].Name);
                                    if (MyUARTAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                    {
                                        items.SubItems.Add("---");
                                        items.SubItems.Add("---");
                                    }
                                    else
                                    {
                                        if (DateTime.Now.Subtract(MyUARTAPInfo.ChildNode[j].LastGetTime).TotalSeconds > MyUARTAPInfo.ChildNode[j].TimeoutDefValue)
                                            items.SubItems.Add("X");
                                        else
                                            items.SubItems.Add("O");

                                        items.SubItems.Add(MyUARTAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                                    }
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalGetRFData.ToString());
                                    if (MyUARTAPInfo.ChildNode[j].AutoPackageLossRecovery == true)
                                    {
                                        items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalSupData.ToString());
                                        if (MyUARTAPInfo.ChildNode[j].TotalGetRFData == 0)
                                            items.SubItems.Add("0 %");
                                        else
                                            items.SubItems.Add((((double)MyUARTAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyUARTAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %");
                                    }
                                    else
                                    {
                                        items.SubItems.Add("---");
                                        items.SubItems.Add("---");
                                    }
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].Alias);
                                    iWSN200UInfolistView.Items.Add(items);
                                }
                                iWSN200UInfolistView.EndUpdate();
                            }
                        }
                        else
                        {
                            // Only the status label is reset here; this branch writes no
                            // cycle-time fields for the access point.
                            iWSN200UStatus.Text = "---";

                            // In this state the rows are rebuilt on every refresh, with "---" in
                            // each online cell.
                            iWSN200UInfolistView.BeginUpdate();
                            iWSN200UInfolistView.Items.Clear();
                            for (int j = 0; j < MyUARTAPInfo.ChildNode.Count; j++)
                            {
                                var items = new ListViewItem(MyUARTAPInfo.ChildNode[j].Name);
                                items.SubItems.Add("---");

                                if (MyUARTAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                {
                                    items.SubItems.Add("---");
                                }
                                else
                                {
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                                }
                                // With zero received, all three counter cells are "---", which
                                // keeps the row at seven cells and avoids a zero divisor.
                                if (MyUARTAPInfo.ChildNode[j].TotalGetRFData == 0)
                                {
                                    items.SubItems.Add("---");
                                    items.SubItems.Add("---");
                                    items.SubItems.Add("---");
                                }
                                else
                                {
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalGetRFData.ToString());
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalSupData.ToString());
                                    items.SubItems.Add((((double)MyUARTAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyUARTAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %");
                                }
                                items.SubItems.Add(MyUARTAPInfo.ChildNode[j].Alias);
                                iWSN200UInfolistView.Items.Add(items);
                            }
                            iWSN200UInfolistView.EndUpdate();
                        }
                    }
                    else
                    {
                        if(iWSN200RPage.Parent == null)
                        {
                            ComputerPage.Parent = null;
                            COMPage.Parent = null;
                            MDC711DPage.Parent = null;
                            iWSN200EPage.Parent = null;
                            iWSN200UPage.Parent = null;
                            iWSN200RPage.Parent = DeviceContent;
                            SlavePage.Parent = null;
                            DevTree.Focus();
                        }

                        // Same field formats as on the iWSN-200U page, written into the iWSN-200R
                        // page's own controls.
                        iWSN200RModbusID.Text = MyUARTAPInfo.ModbusID.ToString();
                        iWSN200RRFCh.Text = MyUARTAPInfo.RFCh.ToString("X");
                        iWSN200RGID.Text = MyUARTAPInfo.GID.ToString();
                        switch (MyUARTAPInfo.TimeSyncMode)
                        {
                            case 1:     iWSN200RTimeSyncMode.Text = "Unicast by clock"; break;
                            case 2:     iWSN200RTimeSyncMode.Text = "Unicast by duty"; break;
                            case 17:    iWSN200RTimeSyncMode.Text = "Broadcast by clock"; break;
                            case 18:    iWSN200RTimeSyncMode.Text = "Broadcast by duty"; break;
                            default:    iWSN200RTimeSyncMode.Text = "Useless"; break;
                        }
                        // Here the slave duty text goes to iWSN200RTimeSyncDuty, the only sync
                        // duty label this branch writes.
                        if (iWSN200RTimeSyncMode.Text.Equals("Useless"))
                        {
                            iWSN200RTimeSyncDuty.Text = "None";
                        }
                        else
                        {
                            switch (MyUARTAPInfo.TimeSyncToSlave)
                            {
                                case 1:     iWSN200RTimeSyncDuty.Text = "1 minute"; break;
                                case 3:     iWSN200RTimeSyncDuty.Text = "3 minutes"; break;
                                case 5:     iWSN200RTimeSyncDuty.Text = "5 minutes"; break;
                                case 10:    iWSN200RTimeSyncDuty.Text = "10 minutes"; break;
                                case 15:    iWSN200RTimeSyncDuty.Text = "15 minutes"; break;
                                case 30:    iWSN200RTimeSyncDuty.Text = "30 minutes"; break;
                                case 60:    iWSN200RTimeSyncDuty.Text = "60 minutes"; break;
                            }
                        }
                        iWSN200RAlias.Text = MyUARTAPInfo.Alias;

                        // Rows are updated in place only when the list already has rows. An empty
                        // list goes to the rebuild branch below, which also sets status to "---"
                        // until the next refresh.
                        if (IsDataCollecting == true && com_mdc_Enable == true && iWSN200RInfolistView.Items.Count != 0)
                        {
                            // Status is read only once the list has rows. The first live refresh
                            // therefore goes to the else branch and shows "---", and the real
                            // status appears on the next call.
                            iWSN200RStatus.Text = ErrStatusMappingString[MyUARTAPInfo.Status];

                            // Row count against node count decides between in-place updates and a
                            // rebuild, as on the other pages.
                            if (iWSN200RInfolistView.Items.Count == MyUARTAPInfo.ChildNode.Count)
                            {
                                iWSN200RInfolistView.BeginUpdate();
                                // In-place updates index rows by position, so they run only while the
                                // row count equals ChildNode.Count; otherwise the rows are rebuilt.
                                // Name and alias columns are not rewritten here.
                                for (int j = 0; j < MyUARTAPInfo.ChildNode.Count; j++)
                                {
                                    if (MyUARTAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                    {
                                        iWSN200RInfolistView.Items[j].SubItems[1].Text = "---";
                                        iWSN200RInfolistView.Items[j].SubItems[2].Text = "---";
                                    }
                                    else
                                    {
                                        if (DateTime.Now.Subtract(MyUARTAPInfo.ChildNode[j].LastGetTime).TotalSeconds > MyUARTAPInfo.ChildNode[j].TimeoutDefValue)
                                            iWSN200RInfolistView.Items[j].SubItems[1].Text = "X";
                                        else
                                            iWSN200RInfolistView.Items[j].SubItems[1].Text = "O";

                                        iWSN200RInfolistView.Items[j].SubItems[2].Text = MyUARTAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss");
                                    }
                                    // Unlike the other pages, this one shows supplemented counts
                                    // whatever the recovery setting is.
                                    iWSN200RInfolistView.Items[j].SubItems[3].Text = MyUARTAPInfo.ChildNode[j].TotalGetRFData.ToString();
                                    iWSN200RInfolistView.Items[j].SubItems[4].Text = MyUARTAPInfo.ChildNode[j].TotalSupData.ToString();
                                    // The ratio follows the same zero guard and one-decimal
                                    // percentage as on the other pages.
                                    if (MyUARTAPInfo.ChildNode[j].TotalGetRFData == 0)
                                        iWSN200RInfolistView.Items[j].SubItems[5].Text = "0 %";
                                    else
                                        iWSN200RInfolistView.Items[j].SubItems[5].Text = (((double)MyUARTAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyUARTAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %";
                                }
                                iWSN200RInfolistView.EndUpdate();
                            }
                            else
                            {
                                // Rebuild after the node count changed. The supplemented count and
                                // ratio are added whatever the recovery setting is, matching the
                                // in-place loop above.
                                iWSN200RInfolistView.BeginUpdate();
                                iWSN200RInfolistView.Items.Clear();
                                for (int j = 0; j < MyUARTAPInfo.ChildNode.Count; j++)
                                {
                                    var items = new ListViewItem(MyUARTAPInfo.ChildNode[j].Name);
                                    if (MyUARTAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                    {
                                        items.SubItems.Add("---");
                                        items.SubItems.Add("---");
                                    }
                                    else
                                    {
                                        if (DateTime.Now.Subtract(MyUARTAPInfo.ChildNode[j].LastGetTime).TotalSeconds > MyUARTAPInfo.ChildNode[j].TimeoutDefValue)
                                            items.SubItems.Add("X");
                                        else
                                            items.SubItems.Add("O");

                                        items.SubItems.Add(MyUARTAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                                    }
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalGetRFData.ToString());
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalSupData.ToString());
                                    if (MyUARTAPInfo.ChildNode[j].TotalGetRFData == 0)
                                        items.SubItems.Add("0 %");
                                    else
                                        items.SubItems.Add((((double)MyUARTAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyUARTAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %");
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].Alias);
                                    iWSN200RInfolistView.Items.Add(items);
                                }
                                iWSN200RInfolistView.EndUpdate();
                            }
                        }
                        else
                        {
                            // Reached when stopped, when the parent is disabled, or when the list
                            // is still empty. In the last case, the placeholder rows built here
                            // are the rows later refreshes update in place.
                            iWSN200RStatus.Text = "---";

                            iWSN200RInfolistView.BeginUpdate();
                            iWSN200RInfolistView.Items.Clear();
                            for (int j = 0; j < MyUARTAPInfo.ChildNode.Count; j++)
                            {
                                var items = new ListViewItem(MyUARTAPInfo.ChildNode[j].Name);
                                items.SubItems.Add("---");

                                if (MyUARTAPInfo.ChildNode[j].LastGetTime == DateTime.MinValue)
                                {
                                    items.SubItems.Add("---");
                                }
                                else
                                {
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                                }
                                // As on the other pages, zero received keeps all three counter
                                // cells as placeholders.
                                if (MyUARTAPInfo.ChildNode[j].TotalGetRFData == 0)
                                {
                                    items.SubItems.Add("---");
                                    items.SubItems.Add("---");
                                    items.SubItems.Add("---");
                                }
                                else
                                {
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalGetRFData.ToString());
                                    items.SubItems.Add(MyUARTAPInfo.ChildNode[j].TotalSupData.ToString());
                                    items.SubItems.Add((((double)MyUARTAPInfo.ChildNode[j].TotalSupData * 100.0F) / (double)MyUARTAPInfo.ChildNode[j].TotalGetRFData).ToString("F1") + " %");
                                }
                                items.SubItems.Add(MyUARTAPInfo.ChildNode[j].Alias);
                                iWSN200RInfolistView.Items.Add(items);
                            }
                            iWSN200RInfolistView.EndUpdate();
                        }
                    }
                }
            }
            else
            {
                // Filled by the lookups below. Each failed parent or grandparent lookup returns at
                // once, while a missing sensor name leaves this null.
                SlaveInfo MySlaveInfo = null;

                // A node under an iWSN-200E has the gateway as its parent. Otherwise the parent is
                // a radio access point and the grandparent is a serial port or MDC. This uses
                // DevTree.SelectedNode, so a node must be selected.
                if(DevTree.SelectedNode.Parent.Name.Contains("iWSN-200E"))
                {
                    // The gateway lookup uses DevTree.SelectedNode.Parent.Name rather than the
                    // SelectedItemParent argument.
                    var MyEAP = EAPList.Find(x => x.Name == DevTree.SelectedNode.Parent.Name);
                    // An unknown gateway returns at once, leaving the current page and its labels
                    // as they were.
                    if (MyEAP != null)
                    {
                        MySlaveInfo = MyEAP.ChildNode.Find(x => x.Name == SelectedItemName);
                    } else 
                        return;
                }
                else
                {
                    UARTAP MyAP = null;

                    // Grandparent names containing "COM" are looked up as serial ports; every
                    // other name is looked up as an MDC.
                    if (SelectedItemParentOfParent.Contains("COM"))
                    {
                        var MyCOM = COMList.Find(x => x.Name == SelectedItemParentOfParent);
                        if (MyCOM != null)
                        {
                            // The access point is found among the serial port's children by the
                            // parent name passed in.
                            MyAP = MyCOM.ChildNode.Find(x => x.Name == SelectedItemParent);
                        }
                        else
                            return;
                    }
                    else
                    {
                        var MyMDC = MDCList.Find(x => x.Name == SelectedItemParentOfParent);
                        if (MyMDC != null)
                        {
                            // Same lookup for an access point under an MDC.
                            MyAP = MyMDC.ChildNode.Find(x => x.Name == SelectedItemParent);
                        }
                        else
                            return;
                    }
                    if (MyAP != null)
                    {
                        MySlaveInfo = MyAP.ChildNode.Find(x => x.Name == SelectedItemName);
                    }
                    else
                        return;
                }
                
                // If the node isn't found, nothing is changed and the earlier page stays.
                if (MySlaveInfo != null)
                {
                    if(SlavePage.Parent == null)
                    {
                        ComputerPage.Parent = null;
                        COMPage.Parent = null;
                        MDC711DPage.Parent = null;
                        iWSN200EPage.Parent = null;
                        iWSN200UPage.Parent = null;
                        iWSN200RPage.Parent = null;
                        SlavePage.Parent = DeviceContent;
                        DevTree.Focus();
                    }
                    // CurrentWorkingMode picks the column titles, ShowString receives a fresh
                    // array copied from the chosen title table, and KW_Mode holds the working-mode
                    // label. The switch below assigns both strings on every path that does not
                    // return.
                    ushort CurrentWorkingMode;
                    string[] ShowString;
                    string KW_Mode;

                    // With no payload received yet, the configured mode stands in for the current
                    // mode. Column titles follow the mode the node is actually reporting, while
                    // the mode label further down always follows the configured mode.
                    if (MySlaveInfo.PayloadLen == 0)
                    {
                        CurrentWorkingMode = MySlaveInfo.ConfiguredWorkingMode;
                    }
                    else
                    {
                        CurrentWorkingMode = MySlaveInfo.CurrentWorkingMode;
                    }
                    // The switch keys on the model's main type ID, looked up by ModelTypeIdx. Any
                    // ID not listed returns with the slave page already shown but its fields left
                    // as they were.
                    switch (SlaveConfig.SlaveMainType.ID[MySlaveInfo.ModelTypeIdx])
                    {
                        // Fixed-title models: the title array is copied whole and the working-mode
                        // label is "None".
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_930R_LK:
                            ShowString = new string[SlaveDataStruct.IWSN_930R_LK_DATA_TITLE.Count()];
                            SlaveDataStruct.IWSN_930R_LK_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TC_V30:
                            ShowString = new string[SlaveDataStruct.IWSN_3020_TC_V30_DATA_TITLE.Count()];
                            SlaveDataStruct.IWSN_3020_TC_V30_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TCF:
                            ShowString = new string[SlaveDataStruct.IWSN_3020_TCF_DATA_TITLE.Count()];
                            SlaveDataStruct.IWSN_3020_TCF_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;

                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV:
                            // ExtTypeIdx is bounds-checked before lookup. An index outside the
                            // table falls back to the model's base column set, or no columns for
                            // ID 141.
                            if (MySlaveInfo.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                            {
                                // The extension type ID is read from SlaveExtType at ExtTypeIdx
                                // and compared in turn with four known extension types; the first
                                // match picks the title set.
                                if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_100X_0TH_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_100X_0TH_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_100X_0VC_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_100X_0VC_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_100X_1CX_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_100X_1CX_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_100X_2VB3_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_100X_2VB3_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else
                                {
                                    // Any other extension type leaves ShowString empty, so only
                                    // the seven fixed rows appear on the page.
                                    ShowString = new string[0];
                                }
                            }
                            else
                            {
                                ShowString = new string[0];
                            }
                            // Every 100X variant shows "None" as its working mode.
                            KW_Mode = "None";
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_101X_ENV:
                            if (MySlaveInfo.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                            {
                                // Same four extension types as the 100X case, but each maps to its
                                // 101X title set.
                                if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_101X_0TH_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_101X_0TH_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_101X_0VC_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_101X_0VC_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_101X_1CX_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_101X_1CX_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_101X_2VB3_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_101X_2VB3_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else
                                {
                                    // An unrecognised extension type falls back to the 101X base
                                    // titles rather than an empty set.
                                    ShowString = new string[SlaveDataStruct.IWSN_101X_ONLY_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_101X_ONLY_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                            }
                            else
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_101X_ONLY_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_101X_ONLY_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            KW_Mode = "None";
                            break;

                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_111X_LT1:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_112X_LT2:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_120X_FD1:
                            if (MySlaveInfo.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                            {
                                // For these three models, the title set depends on both the
                                // extension type and the working mode. The C mode value picks the
                                // current-mode titles, and every other value picks the kW-mode
                                // titles.
                                if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                                {
                                    if (CurrentWorkingMode == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C)
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_C_MODE.Count()];
                                        SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_C_MODE.CopyTo(ShowString, 0);
                                    }
                                    else
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_KW_MODE.Count()];
                                        SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_KW_MODE.CopyTo(ShowString, 0);
                                    }
                                }
                                else if (SlaveConfig.SlaveExtType.ID[MySlaveInfo.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                                {
                                    if (CurrentWorkingMode == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C)
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_C_MODE.Count()];
                                        SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_C_MODE.CopyTo(ShowString, 0);
                                    }
                                    else
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_KW_MODE.Count()];
                                        SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_KW_MODE.CopyTo(ShowString, 0);
                                    }
                                }
                                else
                                {
                                    if (CurrentWorkingMode == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C)
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE.Count()];
                                        SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE.CopyTo(ShowString, 0);
                                    }
                                    else
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE.Count()];
                                        SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE.CopyTo(ShowString, 0);
                                    }
                                }
                            }
                            else
                            {
                                if (CurrentWorkingMode == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE.Count()];
                                    SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE.CopyTo(ShowString, 0);
                                    KW_Mode = "Current Mode";
                                }
                                else
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE.Count()];
                                    SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE.CopyTo(ShowString, 0);
                                    KW_Mode = "kW Mode";
                                }
                            }
                            // For these models the label depends only on ConfiguredWorkingMode: 0
                            // means current mode and anything else means kW mode. This overrides
                            // whatever the earlier branches set.
                            if (MySlaveInfo.ConfiguredWorkingMode == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C)
                            {
                                KW_Mode = "Current Mode";
                            }
                            else
                            {
                                KW_Mode = "kW Mode";
                            }
                            break;
                        // These models have a single fixed column set and no working-mode label.
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_AC:
                            ShowString = new string[SlaveDataStruct.IWSN_1310_AC_DATA_TITLE.Count()];
                            SlaveDataStruct.IWSN_1310_AC_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_MA:
                            ShowString = new string[SlaveDataStruct.IWSN_1310_MA_DATA_TITLE.Count()];
                            SlaveDataStruct.IWSN_1310_MA_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_121X_1CT3:
                            ShowString = new string[SlaveDataStruct.IWSN_121A_DATA_TITLE.Count()];
                            SlaveDataStruct.IWSN_121A_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_143X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_144X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_145X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_146X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_147X_SOS:
                            // Main IDs 143-147 share one column set.
                            ShowString = new string[SlaveDataStruct.ISOS_100_109_300_309_800_DATA_TITLE.Count()];
                            SlaveDataStruct.ISOS_100_109_300_309_800_DATA_TITLE.CopyTo(ShowString, 0);
                            KW_Mode = "None";
                            break;

                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_11X:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_12X:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_13X:
                            // The working mode packs two bytes. The high byte is the wiring type
                            // and the low byte is the sub-mode (1-6, anything else meaning
                            // normal). Wiring 0x02 picks the 9601-style column tables for
                            // sub-modes 4-6 and normal; every other wiring picks the 9603
                            // tables. Once data comes, the wiring is the node's power status, as
                            // the decoder reads it; the stored current mode holds only the low
                            // byte.
                            if ((MySlaveInfo.PayloadLen == 0 ? (CurrentWorkingMode >> 8) & 0xFF : MySlaveInfo.PowerStatus) != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                            {
                                // Sub-modes 1 to 3 use the same shared tables on both wiring
                                // paths; only 4 to 6 and normal differ. For example, a mode word
                                // of 0x0305 has low byte 0x05 and picks the M41 table.
                                if ((CurrentWorkingMode & 0xFF) == 0x01)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x02)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x03)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x04)
                                {
                                    // Sub-modes 4 to 6 use 9603 tables on this path and 9601
                                    // tables on the other wiring path.
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_EXT_NONE_M40_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_EXT_NONE_M40_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x05)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_EXT_NONE_M41_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_EXT_NONE_M41_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x06)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_EXT_NONE_M42_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_EXT_NONE_M42_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else
                                {
                                    // In normal sub-mode, main IDs 8 and 9 use the T-series column
                                    // set, while 11-13 use the plain 9603 set.
                                    if (SlaveConfig.SlaveMainType.ID[MySlaveInfo.ModelTypeIdx] == (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1 || SlaveConfig.SlaveMainType.ID[MySlaveInfo.ModelTypeIdx] == (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601)
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DATA_TITLE.Count()];
                                        SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DATA_TITLE.CopyTo(ShowString, 0);
                                    }
                                    else
                                    {
                                        ShowString = new string[SlaveDataStruct.IWSN_9603_EXT_NONE_M0_DATA_TITLE.Count()];
                                        SlaveDataStruct.IWSN_9603_EXT_NONE_M0_DATA_TITLE.CopyTo(ShowString, 0);
                                    }
                                }
                            }
                            else
                            {
                                // Same sub-mode ladder as above, except that sub-modes 4 to 6 use
                                // the 9601 tables and normal uses the 1P2W table.
                                if ((CurrentWorkingMode & 0xFF) == 0x01)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x02)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x03)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x04)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9601_EXT_NONE_M40_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9601_EXT_NONE_M40_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x05)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9601_EXT_NONE_M41_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9601_EXT_NONE_M41_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else if ((CurrentWorkingMode & 0xFF) == 0x06)
                                {
                                    ShowString = new string[SlaveDataStruct.IWSN_9601_EXT_NONE_M42_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9601_EXT_NONE_M42_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                                else
                                {
                                    // On this wiring, normal sub-mode uses one title set for every
                                    // model in this case, with no split by main ID.
                                    ShowString = new string[SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE.Count()];
                                    SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE.CopyTo(ShowString, 0);
                                }
                            }
                            // Label from the configured mode. The high byte gives the wiring: 1 is
                            // 3φ 3W, 2 is 1φ 2W, 3 is 1φ/3φ 3W 2CT, and anything else is 3φ 4W.
                            // The low byte picks the sub-mode. For example, 0x0203 reads as "1φ 2W
                            // Engineer Mode", and 0x0007 reads as "3φ 4W Normal Mode".
                            if (((MySlaveInfo.ConfiguredWorkingMode >> 8) & 0xFF) == 0x01)
                            {
                                // Each wiring block maps low-byte values 1 to 6 to named
                                // sub-modes. Any other low byte, 0 included, reads as Normal.
                                if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x01)
                                    KW_Mode = "3φ 3W C-PF-V Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x02)
                                    KW_Mode = "3φ 3W P-Wh Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x03)
                                    KW_Mode = "3φ 3W Engineer Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x04)
                                    KW_Mode = "3φ 3W V-Drop-0 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x05)
                                    KW_Mode = "3φ 3W V-Drop-1 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x06)
                                    KW_Mode = "3φ 3W V-Drop-2 Mode";
                                else
                                    KW_Mode = "3φ 3W Normal Mode";
                            }
                            else if (((MySlaveInfo.ConfiguredWorkingMode >> 8) & 0xFF) == 0x02)
                            {
                                if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x01)
                                    KW_Mode = "1φ 2W C-PF-V Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x02)
                                    KW_Mode = "1φ 2W P-Wh Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x03)
                                    KW_Mode = "1φ 2W Engineer Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x04)
                                    KW_Mode = "1φ 2W V-Drop-0 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x05)
                                    KW_Mode = "1φ 2W V-Drop-1 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x06)
                                    KW_Mode = "1φ 2W V-Drop-2 Mode";
                                else
                                    KW_Mode = "1φ 2W Normal Mode";
                            }
                            else if (((MySlaveInfo.ConfiguredWorkingMode >> 8) & 0xFF) == 0x03)
                            {
                                if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x01)
                                    KW_Mode = "1φ/3φ 3W 2CT C-PF-V Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x02)
                                    KW_Mode = "1φ/3φ 3W 2CT P-Wh Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x03)
                                    KW_Mode = "1φ/3φ 3W 2CT Engineer Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x04)
                                    KW_Mode = "1φ/3φ 3W 2CT V-Drop-0 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x05)
                                    KW_Mode = "1φ/3φ 3W 2CT V-Drop-1 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x06)
                                    KW_Mode = "1φ/3φ 3W 2CT V-Drop-2 Mode";
                                else
                                    KW_Mode = "1φ/3φ 3W Normal Mode";
                            }
                            else
                            {
                                if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x01)
                                    KW_Mode = "3φ 4W C-PF-V Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x02)
                                    KW_Mode = "3φ 4W P-Wh Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x03)
                                    KW_Mode = "3φ 4W Engineer Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x04)
                                    KW_Mode = "3φ 4W V-Drop-0 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x05)
                                    KW_Mode = "3φ 4W V-Drop-1 Mode";
                                else if ((MySlaveInfo.ConfiguredWorkingMode & 0xFF) == 0x06)
                                    KW_Mode = "3φ 4W V-Drop-2 Mode";
                                else
                                    KW_Mode = "3φ 4W Normal Mode";
                            }
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X:
                            // For this model only the low nibble of the current mode selects
                            // columns, while the label below reads the whole low byte. A low byte
                            // such as 0x11 therefore gives sub-mode 1 columns but a "Normal"
                            // label.
                            if ((CurrentWorkingMode & 0x000F) == 0x01)
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            else if ((CurrentWorkingMode & 0x000F) == 0x02)
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            else if ((CurrentWorkingMode & 0x000F) == 0x03)
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            else if ((CurrentWorkingMode & 0x000F) == 0x04)
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9601_EXT_NONE_M40_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9601_EXT_NONE_M40_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            else if ((CurrentWorkingMode & 0x000F) == 0x05)
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9601_EXT_NONE_M41_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9601_EXT_NONE_M41_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            else if ((CurrentWorkingMode & 0x000F) == 0x06)
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9601_EXT_NONE_M42_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9601_EXT_NONE_M42_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            else
                            {
                                ShowString = new string[SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE.Count()];
                                SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE.CopyTo(ShowString, 0);
                            }
                            if ((MySlaveInfo.ConfiguredWorkingMode & 0x00FF) == 0x01)
                                KW_Mode = "1φ C-PF-V Mode";
                            else if ((MySlaveInfo.ConfiguredWorkingMode & 0x00FF) == 0x02)
                                KW_Mode = "1φ P-Wh Mode";
                            else if ((MySlaveInfo.ConfiguredWorkingMode & 0x00FF) == 0x03)
                                KW_Mode = "1φ Engineer Mode";
                            else if ((MySlaveInfo.ConfiguredWorkingMode & 0x00FF) == 0x04)
                                KW_Mode = "1φ V-Drop-0 Mode";
                            else if ((MySlaveInfo.ConfiguredWorkingMode & 0x00FF) == 0x05)
                                KW_Mode = "1φ V-Drop-1 Mode";
                            else if ((MySlaveInfo.ConfiguredWorkingMode & 0x00FF) == 0x06)
                                KW_Mode = "1φ V-Drop-2 Mode";
                            else
                                KW_Mode = "1φ Normal Mode";
                            break;
                        default:
                            return;
                    }

                    // Collecting path: status is set on every call, identity fields only after a
                    // format change, and data rows are either rebuilt or updated in place.
                    if (IsDataCollecting == true)
                    {
                        {
                            // For a module-type mismatch, ErrorInfo holds the type ID the node
                            // reported. It is matched against the known main type IDs to show a
                            // table name, and an unknown ID is shown as two hex digits.
                            if (MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_MODULE_TYPE_ERR ||
                                MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_MODULE_TYPE_ERR)
                            {
                                // k doubles as the search result: the matching index, or the table
                                // length when nothing matched.
                                int k;

                                // Linear search of the main type IDs for the code the node
                                // reported.
                                for (k = 0; k < SlaveConfig.SlaveMainType.ID.Count(); k++)
                                {
                                    if (SlaveConfig.SlaveMainType.ID[k] == MySlaveInfo.ErrorInfo)
                                    {
                                        break;
                                    }
                                }
                                // For example, with a table of 20 IDs and no match, k ends at 20,
                                // fails this test, and the raw code is shown instead of a table
                                // name.
                                if (k < SlaveConfig.SlaveMainType.ID.Count())
                                {
                                    SlaveStatus.Text = ErrStatusMappingString[MySlaveInfo.Status] + " (Get " + SlaveConfig.SlaveMainType.DBTableMainName[k] + " module type)";
                                }
                                else
                                {
                                    // X2 prints two uppercase hex digits, so 10 shows as "0A".
                                    // This message has no "0x" prefix, unlike the extension-type
                                    // message below.
                                    SlaveStatus.Text = ErrStatusMappingString[MySlaveInfo.Status] + " (Get " + MySlaveInfo.ErrorInfo.ToString("X2") + ")";
                                }
                            }
                            else if (MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_EXT_TYPE_ERR ||
                                     MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_EXT_TYPE_ERR)
                            {
                                int k;

                                // Same lookup against extension type IDs.
                                for (k = 0; k < SlaveConfig.SlaveExtType.ID.Count(); k++)
                                {
                                    if (SlaveConfig.SlaveExtType.ID[k] == MySlaveInfo.ErrorInfo)
                                    {
                                        break;
                                    }
                                }
                                // A match supplies the extension's table name from DBTableExtName
                                // at the same index.
                                if (k < SlaveConfig.SlaveExtType.ID.Count())
                                {
                                    SlaveStatus.Text = ErrStatusMappingString[MySlaveInfo.Status] + " (Get " + SlaveConfig.SlaveExtType.DBTableExtName[k] + " extension type)";
                                }
                                else
                                {
                                    // 0xFF in ErrorInfo is reported as "no extension module", the
                                    // same value that marks "None" in ExtTypeIdx.
                                    if (MySlaveInfo.ErrorInfo == 0xFF)
                                    {
                                        SlaveStatus.Text = ErrStatusMappingString[MySlaveInfo.Status] + " (Get no extension module)";
                                    }
                                    else
                                    {
                                        // Unlisted extension codes show with a "0x" prefix and two
                                        // hex digits.
                                        SlaveStatus.Text = ErrStatusMappingString[MySlaveInfo.Status] + " (Get 0x" + MySlaveInfo.ErrorInfo.ToString("X2") + ")";
                                    }
                                }
                            }
                            else
                            {
                                // A dead node drops the bar icon to 0 here as well, so the icon is
                                // right even when the refresh below returns early on an unchanged
                                // SN.
                                if (MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD)
                                    CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;

                                // Every other status, the dead state included, is shown straight
                                // from the mapping table by its code.
                                SlaveStatus.Text = ErrStatusMappingString[MySlaveInfo.Status];
                            }

                            // Node identity fields and command controls are refreshed only when
                            // the collector has flagged a changed packet format. The flag is
                            // cleared here so this runs once per change. Clearing the list below
                            // forces the Count == 0 path to rebuild all rows with the new title
                            // set.
                            if (MySlaveInfo.ChangeInfoByDiffRFPackageFormat == true)
                            {
                                // The flag is cleared before any field is written. Even when a
                                // later step returns early, as the command switch's default case
                                // does, this block does not run again until the collector sets the
                                // flag anew.
                                MySlaveInfo.ChangeInfoByDiffRFPackageFormat = false;

                                // Node ID is shown in decimal.
                                SlaveNodeID.Text = MySlaveInfo.NodeID.ToString();

                                // The device type label is the name with its first four characters
                                // removed, so names must be at least four characters long or
                                // Substring throws.
                                SlaveDeviceType.Text = MySlaveInfo.Name.Substring(4);

                                // ExtTypeIdx 0xFF means no extension module. Any other value
                                // indexes SlaveExtType.Name directly.
                                if (MySlaveInfo.ExtTypeIdx == 0xFF)
                                    SlaveExtensionType.Text = "None";
                                else
                                    SlaveExtensionType.Text = SlaveConfig.SlaveExtType.Name[MySlaveInfo.ExtTypeIdx];

                                // The working-mode label chosen by the model switch above is shown
                                // here.
                                SlaveWorkingMode.Text = KW_Mode;

                                // The check box mirrors the node's recovery setting; here it is
                                // only written, never read.
                                AutoPackageRecovery.Checked = MySlaveInfo.AutoPackageLossRecovery;

                                // TimeoutDefValue is in seconds and is shown as whole minutes,
                                // padded to two digits. For example, 300 shows "05 minutes".
                                SlaveLifeTimeout.Text = ((MySlaveInfo.TimeoutDefValue / 60).ToString("00")) + " minutes";

                                SlaveAlias.Text = MySlaveInfo.Alias;

                                // Emptying the list makes the check below take the full-rebuild
                                // path in this same call.
                                SlaveInfoShowlistView.Items.Clear();

                                // Decides whether the command controls are shown, by model ID.
                                // Models 173 and 0-2 offer commands only from firmware 3.0 and 2.1
                                // respectively. The default case returns before any rows are
                                // filled.
                                switch (SlaveConfig.SlaveMainType.ID[MySlaveInfo.ModelTypeIdx])
                                {
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_930R_LK:
                                        // Command controls for this model are shown without any
                                        // firmware check.
                                        label_SlaveCmdType.Visible = true;
                                        comboBox_SlaveCmdType.Items.Clear();
                                        // The model's command list must hold at least one entry,
                                        // since index 0 is selected after the refill and an empty
                                        // combo box would reject that index.
                                        foreach (string t in SlaveDataStruct.IWSN_930R_LK_CMD_TYPE)
                                        {
                                            comboBox_SlaveCmdType.Items.Add(t);
                                        }
                                        // The combo is refilled from the model's command list, and
                                        // the first entry is selected so a command is always
                                        // chosen when the button is shown.
                                        comboBox_SlaveCmdType.SelectedIndex = 0;
                                        comboBox_SlaveCmdType.Visible = true;
                                        // The parameter title and box start hidden and empty for
                                        // every model, so text left from a previously shown node
                                        // does not carry over.
                                        label_SlaveCmdParaTitle.Text = "";
                                        label_SlaveCmdParaTitle.Visible = false;
                                        SlaveCmdParaTextBox.Visible = false;
                                        SlaveCmdParaTextBox.Text = "";
                                        button_TxSlaveCmd.Visible = true;
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TC_V30:
                                        // Models on firmware below 3.0 get no command controls.
                                        if (MySlaveInfo.FirmwareVer < 3.0F)
                                        {
                                            label_SlaveCmdType.Visible = false;
                                            label_SlaveCmdParaTitle.Text = "";
                                            label_SlaveCmdParaTitle.Visible = false;
                                            SlaveCmdParaTextBox.Visible = false;
                                            comboBox_SlaveCmdType.Visible = false;
                                            button_TxSlaveCmd.Visible = false;
                                        }
                                        else
                                        {
                                            label_SlaveCmdType.Visible = true;
                                            comboBox_SlaveCmdType.Items.Clear();
                                            foreach (string t in SlaveDataStruct.IWSN_3020_TC_V30_CMD_TYPE)
                                            {
                                                comboBox_SlaveCmdType.Items.Add(t);
                                            }
                                            comboBox_SlaveCmdType.SelectedIndex = 0;
                                            comboBox_SlaveCmdType.Visible = true;
                                            label_SlaveCmdParaTitle.Text = "";
                                            label_SlaveCmdParaTitle.Visible = false;
                                            SlaveCmdParaTextBox.Visible = false;
                                            SlaveCmdParaTextBox.Text = "";
                                            button_TxSlaveCmd.Visible = true;
                                        }
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_111X_LT1:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_112X_LT2:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_120X_FD1:
                                        // Command support for these models starts at firmware 2.1.
                                        if (MySlaveInfo.FirmwareVer >= 2.1F)
                                        {
                                            label_SlaveCmdType.Visible = true;
                                            comboBox_SlaveCmdType.Items.Clear();
                                            foreach (string t in SlaveDataStruct.IWSN_110X_V21_CMD_TYPE)
                                            {
                                                comboBox_SlaveCmdType.Items.Add(t);
                                            }
                                            comboBox_SlaveCmdType.SelectedIndex = 0;
                                            comboBox_SlaveCmdType.Visible = true;
                                            label_SlaveCmdParaTitle.Text = "";
                                            label_SlaveCmdParaTitle.Visible = false;
                                            SlaveCmdParaTextBox.Visible = false;
                                            SlaveCmdParaTextBox.Text = "";
                                            button_TxSlaveCmd.Visible = true;
                                        }
                                        else
                                        {
                                            label_SlaveCmdType.Visible = false;
                                            label_SlaveCmdParaTitle.Text = "";
                                            label_SlaveCmdParaTitle.Visible = false;
                                            SlaveCmdParaTextBox.Visible = false;
                                            comboBox_SlaveCmdType.Visible = false;
                                            button_TxSlaveCmd.Visible = false;
                                        }
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_AC:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_121X_1CT3:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_101X_ENV:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_143X_SOS:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_144X_SOS:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_145X_SOS:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_146X_SOS:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_147X_SOS:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TCF:
                                        // These models never offer commands, so every command
                                        // control is hidden and the parameter title is cleared.
                                        label_SlaveCmdType.Visible = false;
                                        label_SlaveCmdParaTitle.Text = "";
                                        label_SlaveCmdParaTitle.Visible = false;
                                        SlaveCmdParaTextBox.Visible = false;
                                        comboBox_SlaveCmdType.Visible = false;
                                        button_TxSlaveCmd.Visible = false;
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_11X:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_12X:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_13X:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X:
                                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_15X:
                                        // The 9603/9601 group and the 11X to 15X models share one
                                        // command list, with no firmware check.
                                        label_SlaveCmdType.Visible = true;
                                        comboBox_SlaveCmdType.Items.Clear();
                                        foreach (string t in SlaveDataStruct.IWSN_9603_9601_CMD_TYPE)
                                        {
                                            comboBox_SlaveCmdType.Items.Add(t);
                                        }
                                        comboBox_SlaveCmdType.SelectedIndex = 0;
                                        comboBox_SlaveCmdType.Visible = true;
                                        label_SlaveCmdParaTitle.Text = "";
                                        label_SlaveCmdParaTitle.Visible = false;
                                        SlaveCmdParaTextBox.Visible = false;
                                        SlaveCmdParaTextBox.Text = "";
                                        button_TxSlaveCmd.Visible = true;
                                        break;
                                    default:
                                        label_SlaveCmdType.Visible = false;
                                        label_SlaveCmdParaTitle.Text = "";
                                        label_SlaveCmdParaTitle.Visible = false;
                                        SlaveCmdParaTextBox.Visible = false;
                                        comboBox_SlaveCmdType.Visible = false;
                                        button_TxSlaveCmd.Visible = false;
                                        return;
                                }
                            }

                            bool isValidTime;
                            // DateTime.MinValue has Year 1, so this matches the "never received"
                            // test used elsewhere with == DateTime.MinValue.
                            if (MySlaveInfo.LastGetTime.Year == 1)
                                isValidTime = false;
                            else
                                isValidTime = true;

                            // An empty list means first display or a format change, so all rows
                            // are built. Otherwise rows are updated in place by position.
                            if (SlaveInfoShowlistView.Items.Count == 0)
                            {
                                // Rows 0-6 are fixed header rows (time, SN, control status,
                                // firmware, duty, hardware, RSSI). The data titles start at row 7,
                                // so the array needs ShowString.Length + 7 slots. The in-place
                                // refresh below relies on these fixed row positions.
                                ListViewItem[] items = new ListViewItem[ShowString.Length + 7];

                                SlaveInfoShowlistView.BeginUpdate();

                                // Gray background flags that the node's reported working mode
                                // differs from its configured one. The colour is set only when it
                                // changes, to avoid needless repaints.
                                if (MySlaveInfo.IsWorkingModeDiff == true)
                                {
                                    if (SlaveInfoShowlistView.BackColor != Color.Gray)
                                        SlaveInfoShowlistView.BackColor = Color.Gray;
                                }
                                else
                                {
                                    if (SlaveInfoShowlistView.BackColor != Color.White)
                                        SlaveInfoShowlistView.BackColor = Color.White;
                                }

                                // Row 0 shows the PC-side receive time. Every fixed row shows
                                // "---" until a packet has arrived.
                                items[0] = new ListViewItem("LastGetInPCTime");
                                if (isValidTime == true)
                                    items[0].SubItems.Add(MySlaveInfo.LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));
                                else
                                    items[0].SubItems.Add("---");

                                // RFSN packs two fields: the low nibble is the sequence number and
                                // the high nibble is the control status. For example, RFSN 0x37
                                // shows SN 7 and control status "30h".
                                items[1] = new ListViewItem("SN");
                                if (isValidTime == true)
                                    items[1].SubItems.Add((MySlaveInfo.RFSN & 0x0F).ToString());
                                else
                                    items[1].SubItems.Add("---");

                                // The high nibble is kept in place, not shifted down, so control
                                // status always prints as a multiple of 10h.
                                items[2] = new ListViewItem("ControlStatus");
                                if (isValidTime == true)
                                    items[2].SubItems.Add((MySlaveInfo.RFSN & 0xF0).ToString("X2") + "h");
                                else
                                    items[2].SubItems.Add("---");

                                // Firmware version is shown with one decimal, for example 2.1.
                                items[3] = new ListViewItem("FWVer");
                                if (isValidTime == true)
                                    items[3].SubItems.Add(MySlaveInfo.FirmwareVer.ToString("F1"));
                                else
                                    items[3].SubItems.Add("---");

                                items[4] = new ListViewItem("DutyCycle (sec)");
                                if (isValidTime == true)
                                    items[4].SubItems.Add(MySlaveInfo.DutyCycle.ToString());
                                else
                                    items[4].SubItems.Add("---");

                                // Power status is shown twice, in hex and in decimal, so 18 shows
                                // as "12h (18)".
                                items[5] = new ListViewItem("HardwareStatus");
                                if (isValidTime == true)
                                    items[5].SubItems.Add(MySlaveInfo.PowerStatus.ToString("X2") + "h (" + MySlaveInfo.PowerStatus.ToString() + ")");
                                else
                                    items[5].SubItems.Add("---");

                                items[6] = new ListViewItem("RSSI");
                                if (isValidTime == true)
                                {
                                    // The raw RSSI reading goes into the list, and the converted
                                    // dBm value goes into its own label.
                                    items[6].SubItems.Add(MySlaveInfo.RSSI.ToString());

                                    // RSSI is a raw reading turned into dBm as RSSI * 0.457 - 126,
                                    // and Convert.ToInt16 rounds to the nearest whole number. For
                                    // example, 200 gives 91.4 - 126 = -34.6, shown as -35, and 90
                                    // gives -84.87, shown as -85.
                                    RSSIdBmValue.Text = Convert.ToInt16(MySlaveInfo.RSSI * 0.457 - 126).ToString();
                                    // Bar icon by raw RSSI: 89 or less shows 0 bars, 90-119 shows
                                    // 1, 120-159 shows 2, 160-199 shows 3, and 200 or more shows
                                    // 4. A dead node always shows 0 bars, whatever its last RSSI
                                    // was.
                                    if (MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;
                                    else if (MySlaveInfo.RSSI <= 89)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;
                                    else if (MySlaveInfo.RSSI <= 119)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_1;
                                    else if (MySlaveInfo.RSSI <= 159)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_2;
                                    else if (MySlaveInfo.RSSI <= 199)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_3;
                                    else
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_4;
                                }
                                else
                                {
                                    // Without a valid receive time, the dBm label is cleared and
                                    // the icon drops to 0 bars.
                                    items[6].SubItems.Add("---");
                                    RSSIdBmValue.Text = "---";
                                    CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;
                                }

                                for (int k = 0; k < ShowString.Length; k++)
                                {
                                    items[7 + k] = new ListViewItem(ShowString[k]);
                                    // DataStr can be shorter than the title list; missing values
                                    // show "---".
                                    if (k < MySlaveInfo.DataStr.Count)
                                        items[7 + k].SubItems.Add(MySlaveInfo.DataStr[k]);
                                    else
                                        items[7 + k].SubItems.Add("---");
                                }

                                // AddRange needs every slot filled. The seven fixed rows plus one
                                // row per title fill all ShowString.Length + 7 slots.
                                SlaveInfoShowlistView.Items.AddRange(items);

                                SlaveInfoShowlistView.EndUpdate();
                            }
                            else
                            {
                                // Row 1 holds the last shown SN, the low four bits of RFSN. If it
                                // still matches, no new packet is assumed and the whole refresh is
                                // skipped, including status-free fields. Because SN wraps every 16
                                // packets, a packet whose SN equals the shown one is also skipped.
                                if (SlaveInfoShowlistView.Items[1].SubItems[1].Text == (MySlaveInfo.RFSN & 0x0F).ToString())
                                    return;

                                SlaveInfoShowlistView.BeginUpdate();

                                if (MySlaveInfo.IsWorkingModeDiff == true)
                                {
                                    if (SlaveInfoShowlistView.BackColor != Color.Gray)
                                        SlaveInfoShowlistView.BackColor = Color.Gray;
                                }
                                else
                                {
                                    if (SlaveInfoShowlistView.BackColor != Color.White)
                                        SlaveInfoShowlistView.BackColor = Color.White;
                                }

                                // In-place updates write only cell 1 of each fixed row; the row
                                // titles stay as built.
                                if (isValidTime == true)
                                    SlaveInfoShowlistView.Items[0].SubItems[1].Text = MySlaveInfo.LastGetTime.ToString("yyyy/MM/dd HH:mm:ss");
                                else
                                    SlaveInfoShowlistView.Items[0].SubItems[1].Text = "---";

                                // The SN written here is the value the next call compares against
                                // to decide whether to skip the refresh.
                                if (isValidTime == true)
                                    SlaveInfoShowlistView.Items[1].SubItems[1].Text = (MySlaveInfo.RFSN & 0x0F).ToString();
                                else
                                    SlaveInfoShowlistView.Items[1].SubItems[1].Text = "---";

                                if (isValidTime == true)
                                    SlaveInfoShowlistView.Items[2].SubItems[1].Text = (MySlaveInfo.RFSN & 0xF0).ToString("X2") + "h";
                                else
                                    SlaveInfoShowlistView.Items[2].SubItems[1].Text = "---";

                                if (isValidTime == true)
                                    SlaveInfoShowlistView.Items[3].SubItems[1].Text = MySlaveInfo.FirmwareVer.ToString("F1");
                                else
                                    SlaveInfoShowlistView.Items[3].SubItems[1].Text = "---";

                                if (isValidTime == true)
                                    SlaveInfoShowlistView.Items[4].SubItems[1].Text = MySlaveInfo.DutyCycle.ToString();
                                else
                                    SlaveInfoShowlistView.Items[4].SubItems[1].Text = "---";

                                if (isValidTime == true)
                                    SlaveInfoShowlistView.Items[5].SubItems[1].Text = MySlaveInfo.PowerStatus.ToString("X2") + "h (" + MySlaveInfo.PowerStatus.ToString() + ")";
                                else
                                    SlaveInfoShowlistView.Items[5].SubItems[1].Text = "---";

                                if (isValidTime == true)
                                {
                                    SlaveInfoShowlistView.Items[6].SubItems[1].Text = MySlaveInfo.RSSI.ToString();

                                    // Same dBm conversion and bar thresholds as on the first-fill
                                    // path; keep the two copies in step.
                                    RSSIdBmValue.Text = Convert.ToInt16(MySlaveInfo.RSSI * 0.457 - 126).ToString();
                                    if (MySlaveInfo.Status == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;
                                    else if (MySlaveInfo.RSSI <= 89)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;
                                    else if (MySlaveInfo.RSSI <= 119)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_1;
                                    else if (MySlaveInfo.RSSI <= 159)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_2;
                                    else if (MySlaveInfo.RSSI <= 199)
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_3;
                                    else
                                        CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_4;
                                }
                                else
                                {
                                    SlaveInfoShowlistView.Items[6].SubItems[1].Text = "---";
                                    RSSIdBmValue.Text = "---";
                                    CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;
                                }

                                // Data rows start at index 7. A row gets "---" when the current
                                // title set or DataStr is shorter than the rows already in the
                                // list, for example after the title set shrinks without a rebuild.
                                for (int k = 7; k < SlaveInfoShowlistView.Items.Count; k++)
                                {
                                    // Only value cells change here; row titles stay from the last
                                    // rebuild.
                                    if ((k - 7) < ShowString.Length && (k - 7) < MySlaveInfo.DataStr.Count)
                                        SlaveInfoShowlistView.Items[k].SubItems[1].Text = MySlaveInfo.DataStr[k - 7];
                                    else
                                        SlaveInfoShowlistView.Items[k].SubItems[1].Text = "---";
                                }

                                SlaveInfoShowlistView.EndUpdate();
                            }
                        }
                    }
                    else
                    {
                        // Not collecting: all fields are rebuilt from stored values with status
                        // "---". Command controls are hidden because no commands can be sent, and
                        // the background is reset to white.
                        ListViewItem[] items = new ListViewItem[ShowString.Length + 7];

                        // While stopped, identity fields are written on every call, not just after
                        // a format change, because the list is rebuilt each time as well.
                        SlaveStatus.Text = "---";

                        SlaveNodeID.Text = MySlaveInfo.NodeID.ToString();

                        // Same name trimming as on the collecting path.
                        SlaveDeviceType.Text = MySlaveInfo.Name.Substring(4);

                        if (MySlaveInfo.ExtTypeIdx == 0xFF)
                            SlaveExtensionType.Text = "None";
                        else
                            SlaveExtensionType.Text = SlaveConfig.SlaveExtType.Name[MySlaveInfo.ExtTypeIdx];

                        SlaveWorkingMode.Text = KW_Mode;

                        AutoPackageRecovery.Checked = MySlaveInfo.AutoPackageLossRecovery;

                        SlaveLifeTimeout.Text = ((MySlaveInfo.TimeoutDefValue / 60).ToString("00")) + " minutes";

                        SlaveAlias.Text = MySlaveInfo.Alias;

                        // Command controls stay hidden after collection resumes until the
                        // collector next sets ChangeInfoByDiffRFPackageFormat for this node, since
                        // only that path shows them again.
                        label_SlaveCmdType.Visible = false;
                        label_SlaveCmdParaTitle.Text = "";
                        label_SlaveCmdParaTitle.Visible = false;
                        SlaveCmdParaTextBox.Visible = false;
                        comboBox_SlaveCmdType.Visible = false;
                        button_TxSlaveCmd.Visible = false;

                        SlaveInfoShowlistView.BeginUpdate();

                        // Resets the gray mode-mismatch background, since the mismatch is flagged
                        // only while collecting.
                        if (SlaveInfoShowlistView.BackColor != Color.White)
                            SlaveInfoShowlistView.BackColor = Color.White;

                        // The list is rebuilt on every stopped refresh. When collection starts
                        // again, these rows are the ones the in-place path updates.
                        SlaveInfoShowlistView.Items.Clear();

                        // A node that never reported shows "---" in all fixed and data rows and a
                        // 0-bar icon.
                        if (MySlaveInfo.LastGetTime == DateTime.MinValue)
                        {
                            items[0] = new ListViewItem("LastGetInPCTime");
                            items[0].SubItems.Add("---");

                            items[1] = new ListViewItem("SN");
                            items[1].SubItems.Add("---");

                            items[2] = new ListViewItem("ControlStatus");
                            items[2].SubItems.Add("---");

                            items[3] = new ListViewItem("FWVer");
                            items[3].SubItems.Add("---");

                            items[4] = new ListViewItem("DutyCycle (sec)");
                            items[4].SubItems.Add("---");

                            items[5] = new ListViewItem("HardwareStatus");
                            items[5].SubItems.Add("---");

                            items[6] = new ListViewItem("RSSI");
                            items[6].SubItems.Add("---");
                            RSSIdBmValue.Text = "---";
                            CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;

                            // Title rows still appear for a node that never reported, each with a
                            // "---" value.
                            for (int k = 0; k < ShowString.Length; k++)
                            {
                                items[7 + k] = new ListViewItem(ShowString[k]);
                                items[7 + k].SubItems.Add("---");
                            }
                        }
                        else
                        {
                            // A node that has reported before shows its stored values, in the same
                            // formats as on the collecting path.
                            items[0] = new ListViewItem("LastGetInPCTime");
                            items[0].SubItems.Add(MySlaveInfo.LastGetTime.ToString("yyyy/MM/dd HH:mm:ss"));

                            items[1] = new ListViewItem("SN");
                            items[1].SubItems.Add((MySlaveInfo.RFSN & 0x0F).ToString());

                            items[2] = new ListViewItem("ControlStatus");
                            items[2].SubItems.Add((MySlaveInfo.RFSN & 0xF0).ToString("X2") + "h");

                            items[3] = new ListViewItem("FWVer");
                            items[3].SubItems.Add(MySlaveInfo.FirmwareVer.ToString("F1"));

                            items[4] = new ListViewItem("DutyCycle (sec)");
                            items[4].SubItems.Add(MySlaveInfo.DutyCycle.ToString());

                            items[5] = new ListViewItem("HardwareStatus");
                            items[5].SubItems.Add(MySlaveInfo.PowerStatus.ToString("X2") + "h (" + MySlaveInfo.PowerStatus.ToString() + ")");

                            items[6] = new ListViewItem("RSSI");
                            items[6].SubItems.Add(MySlaveInfo.RSSI.ToString());
                            // The dBm value and bar icon are not derived from stored RSSI while
                            // collection is stopped; only the raw value is listed.
                            RSSIdBmValue.Text = "---";
                            CommQualityPic.Image = iWSN_Utility.Properties.Resources.wifi_0;


                            // Values missing beyond DataStr show "---", as on the first-fill path.
                            for (int k = 0; k < ShowString.Length; k++)
                            {
                                items[7 + k] = new ListViewItem(ShowString[k]);
                                if (k < MySlaveInfo.DataStr.Count)
                                    items[7 + k].SubItems.Add(MySlaveInfo.DataStr[k]);
                                else
                                    items[7 + k].SubItems.Add("---");
                            }
                        }

                        // Both branches above fill every slot of items, so the whole array can be
                        // added in one call.
                        SlaveInfoShowlistView.Items.AddRange(items);

                        SlaveInfoShowlistView.EndUpdate();
                    }
                }
            }
        }
        
    }
}
