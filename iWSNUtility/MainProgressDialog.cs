using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using iWSNDataCollector_Net;

namespace iWSN_Utility
{
    /// <summary>
    /// The last part of a start, shown modally by BeginOrStopDataCollection once every interface
    /// is installed: the database tables, polling (and supplement) on each enabled interface, and
    /// a bounded wait for each sensor's first data. It closes itself, leaving
    /// Main.PrepareToStartErrMsg empty on success or holding the reason of the failure.
    /// </summary>
    public partial class MainProgressDialog : Form
    {
        // How long the start waits for sensors that have neither sent data nor been found dead.
        private const int FirstDataWaitMs = 15000;

        private class NodeAddress
        {
            public ushort IfID;
            public byte APID;
            public Main.SlaveInfo Slave;
        }

        public MainProgressDialog()
        {
            InitializeComponent();
        }

        private void MainProgressDialog_Shown(object sender, EventArgs e)
        {
            Main.MainForm.PrepareToStartErrMsg = string.Empty;
            PrepareBackgroundWorker.RunWorkerAsync();
        }

        private void PrepareBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string ErrMsg = string.Empty;
            if (Main.MainForm.IsLogDataToDB)
                ErrMsg = Main.MainForm.CreateDataTables();
            if (ErrMsg.Equals(string.Empty))
                ErrMsg = EnablePolling();
            if (ErrMsg.Equals(string.Empty))
                WaitForFirstData();
            e.Result = ErrMsg;
        }

        private void PrepareBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            PrepareProgressBar.Value = e.ProgressPercentage;
        }

        private void PrepareBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                Main.MainForm.PrepareToStartErrMsg = e.Error.Message;
            else
                Main.MainForm.PrepareToStartErrMsg = (string)e.Result;
            Close();
        }

        /// <summary>
        /// Polling on every installed interface, and supplement where a sensor recovers lost
        /// packages.
        /// </summary>
        private string EnablePolling()
        {
            foreach (Main.InterfaceInfo ifi in Main.SysInterfaceInfo)
            {
                if (!ifi.IsEnable)
                    continue;
                short nErr = iWSNDataCollector.iWSNDC_PollingDataEnable(ifi.ID);
                if (nErr != 0)
                    return "Enable polling data of " + ifi.Name + " fail, error code " + nErr.ToString();
                if (ifi.IsSupplement)
                {
                    nErr = iWSNDataCollector.iWSNDC_SupplementEnable(ifi.ID);
                    if (nErr != 0)
                        return "Enable supplement of " + ifi.Name + " fail, error code " + nErr.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Waits until each sensor of an installed interface is online or found dead, at most
        /// FirstDataWaitMs; a sensor still silent then counts as dead.
        /// </summary>
        private void WaitForFirstData()
        {
            List<NodeAddress> Waiting = new List<NodeAddress>();
            foreach (Main.COMInfo COM in Main.COMList)
            {
                if (COM.IsEnable && COM.InterfaceID != 0xFFFF)
                    foreach (Main.UARTAP AP in COM.ChildNode)
                        foreach (Main.SlaveInfo si in AP.ChildNode)
                            Waiting.Add(new NodeAddress { IfID = COM.InterfaceID, APID = AP.ModbusID, Slave = si });
            }
            foreach (Main.EthernetAP EAP in Main.EAPList)
            {
                // The start gives every sensor of an Ethernet concentrator AP ID 1.
                if (EAP.IsEnable && EAP.InterfaceID != 0xFFFF)
                    foreach (Main.SlaveInfo si in EAP.ChildNode)
                        Waiting.Add(new NodeAddress { IfID = EAP.InterfaceID, APID = 1, Slave = si });
            }
            foreach (Main.MDCInfo MDC in Main.MDCList)
            {
                if (MDC.IsEnable && MDC.InterfaceID != 0xFFFF)
                    foreach (Main.UARTAP AP in MDC.ChildNode)
                        foreach (Main.SlaveInfo si in AP.ChildNode)
                            Waiting.Add(new NodeAddress { IfID = MDC.InterfaceID, APID = AP.ModbusID, Slave = si });
            }

            int Total = Waiting.Count;
            DateTime Deadline = DateTime.Now.AddMilliseconds(FirstDataWaitMs);
            while (Waiting.Count > 0 && DateTime.Now < Deadline)
            {
                Waiting.RemoveAll(Node =>
                {
                    short nErr = iWSNDataCollector.iWSNDC_IsNodeOnline(Node.IfID, Node.APID, Node.Slave.NodeID);
                    if (nErr == iWSNDataCollector.TxRxErrorCode.iWSNDC_TXRX_NODE_IS_DEAD_OR_OFFLINE)
                        Node.Slave.Status = iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD;
                    return nErr == 0 || nErr == iWSNDataCollector.TxRxErrorCode.iWSNDC_TXRX_GET_THE_FIRST_DATA
                        || nErr == iWSNDataCollector.TxRxErrorCode.iWSNDC_TXRX_NODE_IS_DEAD_OR_OFFLINE;
                });
                PrepareBackgroundWorker.ReportProgress((Total - Waiting.Count) * 100 / Total);
                if (Waiting.Count > 0)
                    Thread.Sleep(100);
            }
            foreach (NodeAddress Node in Waiting)
                Node.Slave.Status = iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SLAVE_IS_DEAD;
        }
    }
}
