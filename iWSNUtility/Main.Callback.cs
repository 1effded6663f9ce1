/*
 * Turns each callback from the collector library into device-tree alarm updates and, for data
 * readings, into one decoded row of text columns. MyCallback finds the interface in
 * SysInterfaceInfo, then the AP in COMList or MDCList, or the node directly in EAPList. It keeps
 * Status, ErrorInfo and the DevTree markers in step with ErrCode. A data reading then passes an
 * extension check and a per-model working-mode update, may create a dated CSV file with its
 * header, and is decoded into si.DataStr. Finally the row is appended to that file or queued
 * through SqlDataSaver.SaveToDataBuf, with file logging taking priority.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Management;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using iWSNDataCollector_Net;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        /// <summary>
        /// Handles one callback from the collector library for a node reached through a serial port
        /// (UART), a gateway (MDC) or an Ethernet access point (EAP). It runs in two stages. First
        /// it keeps the alarm markers in the device tree and the Status fields in step with
        /// ErrCode. Then, for data readings only, it decodes the payload into si.DataStr and writes
        /// a CSV row or queues a database row. Any lookup that fails returns quietly, so a reading
        /// from an unknown interface, AP or node is dropped without any trace.
        /// </summary>
        private void MyCallback(
          UInt16 ErrCode, UInt16 InterfaceID, byte APID, byte NodeID, byte CmdCode, byte RxSN, byte FWVer, byte ModelNo, byte ExtNo,
          byte DutyCycle, byte DataBlockOffset, byte PwrStatus, byte RSSI, byte PayloadLen, IntPtr RawDataPtr)
        {
            // While collection is stopped, every callback is ignored, including error codes, so
            // alarm markers are not updated in that period.
            if (!IsDataCollecting) return;

            // Sized from PayloadLen. With PayloadLen 0 this is an empty array, and any later
            // branch that reads Payload[0] would throw.
            byte[] Payload = new byte[PayloadLen];

            // Both values pack three bytes, high to low, for the duplicate test against
            // si.DataDate and si.DataTime. Only the meter branches that run that test assign them.
            // Every other model leaves them unassigned and never reads them, which C#
            // definite-assignment rules allow because each read follows an assignment on the same
            // path.
            uint dataDate, dataTime;
            // Filled from si.Alias only once the model and extension checks have passed. A
            // non-empty alias becomes part of the CSV file name, so a node whose alias changes
            // starts writing to a different file instead of adding to the old one.
            string strAlias = "";
            // Stays empty unless file logging is on and the node's current mode is loggable. The
            // append near the end runs under exactly those two conditions, and
            // si.IsNotDataLogWorkingMode is not changed between the two places. The append
            // therefore always works with a name built earlier in the same call.
            string strFileName = "";
            // strData holds the joined CSV header first and the joined data columns later, and is
            // reset between the two uses. strDBData is also filled in two stages during one call,
            // and only what it holds at the SaveToDataBuf call is queued.
            string strData = "", strDBData = "";
            // Set only on the data path of each interface branch and used for the interface column
            // of a database row. For MDC and EAP it keeps a colon before the port, because it
            // never becomes part of a file name.
            string strInterface = "";
            // strAP is built only for UART and MDC, and strSlave extends it with the node ID. The
            // EAP branch builds strSlave directly without any AP part. strSlave is the first part
            // of the CSV file name, so two nodes share a file only if their interface, AP and node
            // numbers all match.
            string strAP = "";
            string strSlave = "";

            // The AP found under a UART or MDC interface. The EAP branch never assigns it, because
            // an EAP entry holds its node list directly. Its Status is compared against
            // iWSNDC_AP_REPLY_PH_ERR to decide whether the AP is marked as failed.
            UARTAP uap;
            // The node record carries state from one callback to the next. Status, ErrorInfo, the
            // working-mode flags, DataDate and DataTime, the counters and DataStr all persist in
            // it, and this method both reads and rewrites them. A change to any step here can
            // therefore affect how the next reading for the same node is treated.
            SlaveInfo si;
            // List.Find returns the first entry whose ID matches, or null when none does. If two
            // entries shared an ID, only the first would ever receive callbacks, and the second
            // would stay silent without any error.
            InterfaceInfo ifi = SysInterfaceInfo.Find(
              delegate(InterfaceInfo x)
              {
                  return x.ID == InterfaceID;
              }
            );

            // An interface ID that is not registered in SysInterfaceInfo is dropped here.
            if (ifi == null) return;
            // Type is compared with eIFType values cast to UInt16. Each case checks ArrayIdx
            // against the list of its own type, because the index only has meaning within the list
            // for that interface type.
            switch (ifi.Type)
            {
                // Serial-port branch. The COMList entry provides PortNo for the names and, through
                // ChildNode, the APs reached over that port.
                case (UInt16)eIFType.UART:
                    // ArrayIdx indexes COMList. The bound check keeps a stale interface entry
                    // from throwing after the port list has shrunk.
                    if (ifi.ArrayIdx >= COMList.Count) return;
                    // The AP is matched by its ModbusID against APID from the callback. If no AP
                    // matches, the callback returns before anything else, so even an AP error code
                    // for an unlisted AP leaves no marker in the tree.
                    uap = COMList[ifi.ArrayIdx].ChildNode.Find(
                      delegate(UARTAP x)
                      {
                          return (x.ModbusID == APID);
                      }
                    );

                    if (uap == null) return;
                    // Only the two data codes lead on to decoding. Every other code is a status
                    // report for the AP or the node and returns before the decoding stage.
                    if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA)
                    {
                        // Only command 0x12 and command 0xF9 carry a reading. 0xF9 is also counted
                        // separately in TotalSupData further down.
                        if (CmdCode != 0x12 && CmdCode != 0xF9) return;
                        // The node is looked up only within this AP's ChildNode. The same NodeID
                        // under a different AP is a separate record, so the search must stay
                        // scoped to uap rather than to the whole interface.
                        si = uap.ChildNode.Find(
                          delegate(SlaveInfo x)
                          {
                              return (x.NodeID == NodeID);
                          }
                        );

                        if (si == null) return;
                        // These names are built only on the data path. They are used for the CSV
                        // file name (strSlave) and for the database interface column
                        // (strInterface).
                        strInterface = "COM" + COMList[ifi.ArrayIdx].PortNo.ToString();
                        // With port 5, APID 3 and node 12 the names become "COM5", "COM5_AP03" and
                        // "COM5_AP03_ID12". The "D2" format pads to at least two digits, and a
                        // value of 100 or more prints three digits, which would change the length
                        // of the file name.
                        strAP = strInterface + "_AP" + APID.ToString("D2");
                        strSlave = strAP + "_ID" + si.NodeID.ToString("D2");

                        // The tree is touched only when the node or the AP is still marked as
                        // failed. A healthy node therefore costs no tree search per reading.
                        if ((si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA && si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA ) || uap.Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                        {
                            // DevTree.Nodes[0] is the root, and Find with false searches only its
                            // direct children by Name key. Each level must give exactly one match.
                            // If a key is missing or duplicated, nothing below is touched and
                            // si.Status keeps its error value, so the next reading tries the same
                            // recovery again.
                            TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                            if (interfaceNodes.Count() == 1)
                            {
                                TreeNode[] apNodes = interfaceNodes[0].Nodes.Find(uap.Name, false);
                                if (apNodes.Count() == 1)
                                {
                                    if (si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA && si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA)
                                    {
                                        // The node entry is searched under the AP entry by
                                        // si.Name. The tree must therefore nest interface, AP and
                                        // node entries under the names stored in ifi, uap and si
                                        // for this clear to happen.
                                        TreeNode[] slaveNodes = apNodes[0].Nodes.Find(si.Name, false);
                                        if (slaveNodes.Count() == 1)
                                        {
                                            // Passing false clears the marker, and the error paths
                                            // below pass true. Status is written only after the
                                            // tree entry was found, so the marker and Status
                                            // cannot drift apart when the tree lookup fails.
                                            UpdateDevTreeAlarm(slaveNodes[0], false);
                                            // Storing the data code here makes the test above
                                            // false for the next reading, so the alarm is cleared
                                            // only once.
                                            si.Status = ErrCode;
                                            // Resetting ErrorInfo drops any model or extension
                                            // number kept from an earlier mismatch, so stale
                                            // details are not shown for a node that is reporting
                                            // normally again.
                                            si.ErrorInfo = 0;
                                        }
                                    }

                                    // Checked separately from the node test, so one data reading
                                    // can clear both the node marker and the AP marker in the same
                                    // call.
                                    if (uap.Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                                    {
                                        UpdateDevTreeAlarm(apNodes[0], false);

                                        // 0 is below iWSNDC_AP_REPLY_PH_ERR, and that threshold is
                                        // the only one tested for an AP. Zero therefore counts as
                                        // "no AP error".
                                        uap.Status = 0;
                                    }
                                }
                            }
                        }
                    }
                    else if (ErrCode >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR && uap.Status != ErrCode)
                    {
                        // Reached for AP-level codes at or above iWSNDC_AP_REPLY_PH_ERR. The test
                        // against uap.Status skips the tree search when the same AP error repeats,
                        // so only a change of code touches the tree. A repeated error costs no
                        // search.
                        TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                        if (interfaceNodes.Count() == 1)
                        {
                            TreeNode[] apNodes = interfaceNodes[0].Nodes.Find(uap.Name, false);
                            if (apNodes.Count() == 1)
                            {
                                // This code means the AP answered but the node did not. It clears
                                // the AP alarm, and the AP is stored with the normal data code
                                // rather than 0. Both values fall below the threshold.
                                if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_OK_BUT_NOT_GET_SLAVE_DATA)
                                {
                                    UpdateDevTreeAlarm(apNodes[0], false);
                                    uap.Status = iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA;
                                }
                                else
                                {
                                    // Any other AP-level code sets the marker and stores the code.
                                    // Because uap.Status now equals ErrCode, the same code on the
                                    // next callback fails the test above and does nothing more.
                                    UpdateDevTreeAlarm(apNodes[0], true);
                                    uap.Status = ErrCode;
                                }
                            }
                        }
                        // A status-only callback carries no payload to decode.
                        return;
                    }
                    else
                    {
                        // NodeID 0 addresses no node, so a node-level code with NodeID 0 changes
                        // nothing.
                        if (NodeID > 0)
                        {
                            // Codes below the AP threshold that are not data codes refer to a
                            // single node. The node is looked up again here, because the lookup in
                            // the data branch does not run on this path.
                            si = uap.ChildNode.Find(
                              delegate(SlaveInfo x)
                              {
                                  return (x.NodeID == NodeID);
                              }
                            );

                            if (si == null) return;
                            // Node-level errors are codes below the AP threshold. They are applied
                            // only on a change, to avoid repeated tree updates.
                            if (ErrCode < iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR && si.Status != ErrCode)
                            {
                                // The same three-level tree search as in the data branch. A
                                // missing or duplicated entry leaves Status unchanged, so the same
                                // error code is tried again on its next callback.
                                TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                                if (interfaceNodes.Count() == 1)
                                {
                                    TreeNode[] apNodes = interfaceNodes[0].Nodes.Find(uap.Name, false);
                                    if (apNodes.Count() == 1)
                                    {
                                        TreeNode[] slaveNodes = apNodes[0].Nodes.Find(si.Name, false);
                                        if (slaveNodes.Count() == 1)
                                        {
                                            // true sets the node's marker. After Status takes the
                                            // error code, the next data reading for this node sees
                                            // a non-data Status and clears the marker again
                                            // through the recovery block above.
                                            UpdateDevTreeAlarm(slaveNodes[0], true);
                                            // ErrorInfo is written only for the four type-mismatch
                                            // codes below. For any other node-level code it keeps
                                            // whatever value it held before.
                                            si.Status = ErrCode;
                                            // ErrorInfo keeps the model number the node reported
                                            // when the model did not match, so it can be shown
                                            // later. A matching reading resets it to 0.
                                            if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_MODULE_TYPE_ERR || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_MODULE_TYPE_ERR)
                                            {
                                                si.ErrorInfo = ModelNo;
                                            }
                                            // For an extension mismatch, ErrorInfo holds the
                                            // reported extension number instead.
                                            if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_EXT_TYPE_ERR || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_EXT_TYPE_ERR)
                                            {
                                                si.ErrorInfo = ExtNo;
                                            }
                                            // A node reply, even a failed one, means the AP is
                                            // answering again, so any AP alarm is cleared here as
                                            // well.
                                            if (uap.Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                                            {
                                                UpdateDevTreeAlarm(apNodes[0], false);

                                                uap.Status = 0;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        // Every non-data code ends the callback here, whether or not anything
                        // changed. Payload decoding is therefore reached only from the data
                        // branch.
                        return;
                    }

                    // Only the data branch falls through to this break, because the other two
                    // branches have already returned.
                    break;
                // Gateway branch. Apart from how the names are built, it follows the same rules as
                // the UART branch above.
                case (UInt16)eIFType.MDC:
                    // The gateway index is bounded by MDCList, not by COMList, because ArrayIdx
                    // refers to the list of the interface's own type.
                    if (ifi.ArrayIdx >= MDCList.Count) return;
                    // A gateway keeps its APs in ChildNode, just as a serial port does, and the AP
                    // is again matched on ModbusID against APID.
                    uap = MDCList[ifi.ArrayIdx].ChildNode.Find(
                      delegate(UARTAP x)
                      {
                          return (x.ModbusID == APID);
                      }
                    );

                    if (uap == null) return;
                    if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA)
                    {
                        // The same command filter as the UART branch. Any other command that
                        // arrives with a data code is dropped before the node is looked up, and no
                        // marker is cleared for it.
                        if (CmdCode != 0x12 && CmdCode != 0xF9) return;
                        si = uap.ChildNode.Find(
                          delegate(SlaveInfo x)
                          {
                              return (x.NodeID == NodeID);
                          }
                        );

                        if (si == null) return;
                        // IP_Port[6] and IP_Port[7] each pack two address octets, high byte first,
                        // and IP_Port[8] is the port. For example, 0xC0A8 in IP_Port[6] gives
                        // "192_168".
                        strInterface = "MDC" + (MDCList[ifi.ArrayIdx].IP_Port[6] >> 8).ToString() + "_" + (MDCList[ifi.ArrayIdx].IP_Port[6] & 0xFF).ToString() + "_"
                          + (MDCList[ifi.ArrayIdx].IP_Port[7] >> 8).ToString() + "_" + (MDCList[ifi.ArrayIdx].IP_Port[7] & 0xFF).ToString() + ":" + MDCList[ifi.ArrayIdx].IP_Port[8].ToString();
                        // strAP repeats the address but puts "_" before the port instead of ":".
                        // strAP feeds the CSV file name, and a colon is not allowed in Windows
                        // file names.
                        strAP = "MDC" + (MDCList[ifi.ArrayIdx].IP_Port[6] >> 8).ToString() + "_" + (MDCList[ifi.ArrayIdx].IP_Port[6] & 0xFF).ToString() + "_"
                          + (MDCList[ifi.ArrayIdx].IP_Port[7] >> 8).ToString() + "_" + (MDCList[ifi.ArrayIdx].IP_Port[7] & 0xFF).ToString() + "_" + MDCList[ifi.ArrayIdx].IP_Port[8].ToString() + "_AP" + APID.ToString("D2");
                        // strSlave has the form "MDC" followed by the four address parts, the
                        // port, "_APnn" and "_IDnn", all joined with underscores so that the
                        // result can be used in a file name.
                        strSlave = strAP + "_ID" + si.NodeID.ToString("D2");

                        // The same recovery test as in the UART branch. For a healthy node under a
                        // healthy AP the whole block is skipped and no tree search runs.
                        if ((si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA && si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA ) || uap.Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                        {
                            TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                            if (interfaceNodes.Count() == 1)
                            {
                                TreeNode[] apNodes = interfaceNodes[0].Nodes.Find(uap.Name, false);
                                if (apNodes.Count() == 1)
                                {
                                    if (si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA && si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA)
                                    {
                                        TreeNode[] slaveNodes = apNodes[0].Nodes.Find(si.Name, false);
                                        if (slaveNodes.Count() == 1)
                                        {
                                            UpdateDevTreeAlarm(slaveNodes[0], false);
                                            si.Status = ErrCode;
                                            si.ErrorInfo = 0;
                                        }
                                    }

                                    if (uap.Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                                    {
                                        UpdateDevTreeAlarm(apNodes[0], false);

                                        uap.Status = 0;
                                    }
                                }
                            }
                        }
                    }
                    else if (ErrCode >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR && uap.Status != ErrCode)
                    {
                        // For a gateway, the AP entry is found by uap.Name under the interface
                        // entry whose key is ifi.Name, one level below the root's direct children.
                        TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                        if (interfaceNodes.Count() == 1)
                        {
                            TreeNode[] apNodes = interfaceNodes[0].Nodes.Find(uap.Name, false);
                            if (apNodes.Count() == 1)
                            {
                                if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_OK_BUT_NOT_GET_SLAVE_DATA)
                                {
                                    UpdateDevTreeAlarm(apNodes[0], false);
                                    uap.Status = iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA;
                                }
                                else
                                {
                                    UpdateDevTreeAlarm(apNodes[0], true);
                                    uap.Status = ErrCode;
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        // NodeID 0 skips the node lookup, but the callback still returns below
                        // without decoding anything.
                        if (NodeID > 0)
                        {
                            si = uap.ChildNode.Find(
                              delegate(SlaveInfo x)
                              {
                                  return (x.NodeID == NodeID);
                              }
                            );

                            if (si == null) return;
                            if (ErrCode < iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR && si.Status != ErrCode)
                            {
                                TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                                if (interfaceNodes.Count() == 1)
                                {
                                    TreeNode[] apNodes = interfaceNodes[0].Nodes.Find(uap.Name, false);
                                    if (apNodes.Count() == 1)
                                    {
                                        TreeNode[] slaveNodes = apNodes[0].Nodes.Find(si.Name, false);
                                        if (slaveNodes.Count() == 1)
                                        {
                                            UpdateDevTreeAlarm(slaveNodes[0], true);
                                            si.Status = ErrCode;
                                            if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_MODULE_TYPE_ERR || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_MODULE_TYPE_ERR)
                                            {
                                                si.ErrorInfo = ModelNo;
                                            }
                                            if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_EXT_TYPE_ERR || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_EXT_TYPE_ERR)
                                            {
                                                si.ErrorInfo = ExtNo;
                                            }
                                            if (uap.Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                                            {
                                                UpdateDevTreeAlarm(apNodes[0], false);

                                                uap.Status = 0;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        return;
                    }

                    break;
                // An Ethernet AP has no AP layer under it. The node is found directly in EAPList's
                // ChildNode, and EAPList's Status plays the role that uap.Status plays in the
                // other branches.
                case (UInt16)eIFType.EAP:
                    // An EAP has no AP level, so APID is not used to find anything in this branch.
                    // It still appears in the database row, where it is written as received.
                    if (ifi.ArrayIdx >= EAPList.Count) return;

                    if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA)
                    {
                        if (CmdCode != 0x12 && CmdCode != 0xF9) return;
                        // The node list is taken directly from the EAP entry. Two nodes with the
                        // same NodeID under different EAPs are told apart only by ArrayIdx.
                        si = EAPList[ifi.ArrayIdx].ChildNode.Find(
                          delegate(SlaveInfo x)
                          {
                              return (x.NodeID == NodeID);
                          }
                        );

                        if (si == null) return;
                        // With no AP part, strSlave ends in "_IDnn" right after the port, and it
                        // uses an underscore before the port because it becomes the file name.
                        strInterface = "EAP" + (EAPList[ifi.ArrayIdx].IP_Port[6] >> 8).ToString() + "_" + (EAPList[ifi.ArrayIdx].IP_Port[6] & 0xFF).ToString() + "_"
                          + (EAPList[ifi.ArrayIdx].IP_Port[7] >> 8).ToString() + "_" + (EAPList[ifi.ArrayIdx].IP_Port[7] & 0xFF).ToString() + ":" + EAPList[ifi.ArrayIdx].IP_Port[8].ToString();
                        // The EAP node name has no "_APnn" part, because there is no AP ID at this
                        // level.
                        strSlave = "EAP" + (EAPList[ifi.ArrayIdx].IP_Port[6] >> 8).ToString() + "_" + (EAPList[ifi.ArrayIdx].IP_Port[6] & 0xFF).ToString() + "_"
                          + (EAPList[ifi.ArrayIdx].IP_Port[7] >> 8).ToString() + "_" + (EAPList[ifi.ArrayIdx].IP_Port[7] & 0xFF).ToString() + "_" + EAPList[ifi.ArrayIdx].IP_Port[8].ToString() + "_ID" + si.NodeID.ToString("D2");

                        // EAPList[ifi.ArrayIdx].Status holds the EAP's own health. Recovery resets
                        // it to 0, which, as for an AP, counts as below the threshold.
                        if ((si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA && si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA ) || EAPList[ifi.ArrayIdx].Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                        {
                            TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                            if (interfaceNodes.Count() == 1)
                            {
                                if (si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA && si.Status != iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_DATA)
                                {
                                    // Node tree entries sit directly under the interface entry
                                    // here, not under an AP entry.
                                    TreeNode[] slaveNodes = interfaceNodes[0].Nodes.Find(si.Name, false);
                                    if (slaveNodes.Count() == 1)
                                    {
                                        UpdateDevTreeAlarm(slaveNodes[0], false);
                                        si.Status = ErrCode;
                                        si.ErrorInfo = 0;
                                    }
                                }

                                if (EAPList[ifi.ArrayIdx].Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                                {
                                    // The AP alarm marker for an EAP is the interface entry
                                    // itself.
                                    UpdateDevTreeAlarm(interfaceNodes[0], false);

                                    EAPList[ifi.ArrayIdx].Status = 0;
                                }
                            }
                        }
                    }
                    else if (ErrCode >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR && EAPList[ifi.ArrayIdx].Status != ErrCode)
                    {
                        // A change of EAP-level code sets or clears the marker on the interface
                        // entry itself, because that entry stands for the EAP.
                        TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                        if (interfaceNodes.Count() == 1)
                        {
                            if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_OK_BUT_NOT_GET_SLAVE_DATA)
                            {
                                UpdateDevTreeAlarm(interfaceNodes[0], false);
                                EAPList[ifi.ArrayIdx].Status = iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_DUTY_DATA;
                            }
                            else
                            {
                                // Storing the code lets a repeat of the same EAP error skip this
                                // block on the next callback.
                                UpdateDevTreeAlarm(interfaceNodes[0], true);
                                EAPList[ifi.ArrayIdx].Status = ErrCode;
                            }
                        }
                        return;
                    }
                    else
                    {
                        if (NodeID > 0)
                        {
                            si = EAPList[ifi.ArrayIdx].ChildNode.Find(
                              delegate(SlaveInfo x)
                              {
                                  return (x.NodeID == NodeID);
                              }
                            );

                            if (si == null) return;
                            if (ErrCode < iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR && si.Status != ErrCode)
                            {
                                TreeNode[] interfaceNodes = DevTree.Nodes[0].Nodes.Find(ifi.Name, false);
                                if (interfaceNodes.Count() == 1)
                                {
                                    // Node entries are searched directly under the EAP's interface
                                    // entry, one level shallower than for UART and MDC.
                                    TreeNode[] slaveNodes = interfaceNodes[0].Nodes.Find(si.Name, false);
                                    if (slaveNodes.Count() == 1)
                                    {
                                        UpdateDevTreeAlarm(slaveNodes[0], true);
                                        si.Status = ErrCode;
                                        if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_MODULE_TYPE_ERR || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_MODULE_TYPE_ERR)
                                        {
                                            si.ErrorInfo = ModelNo;
                                        }
                                        if (ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_NORMAL_REPLY_EXT_TYPE_ERR || ErrCode == iWSNDataCollector.UserCallbackErrorCode.iWSNDC_SUPPLEMENTATION_REPLY_EXT_TYPE_ERR)
                                        {
                                            si.ErrorInfo = ExtNo;
                                        }
                                        if (EAPList[ifi.ArrayIdx].Status >= iWSNDataCollector.UserCallbackErrorCode.iWSNDC_AP_REPLY_PH_ERR)
                                        {
                                            // The interface entry carries the EAP marker, so it is
                                            // cleared here when a node reply shows that the EAP is
                                            // answering.
                                            UpdateDevTreeAlarm(interfaceNodes[0], false);

                                            EAPList[ifi.ArrayIdx].Status = 0;
                                        }
                                    }
                                }
                            }

                        }
                        return;
                    }

                    break;
                // Interface types other than UART, MDC and EAP are dropped here without any change
                // to node or AP state.
                default:
                    return;
            }

            // Only the data path reaches this point, so the command code is already one of the two
            // data commands. si is always assigned at this point.
            if (CmdCode == 0x12 || CmdCode == 0xF9)
            {
                // The configured extension type must match the one the node reports. An index past
                // the table means no extension is configured, and then only ExtNo 0xff is
                // accepted.
                if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                {
                    // ExtTypeIdx selects the expected extension ID from SlaveConfig. A reading
                    // whose ExtNo differs is dropped before any node field, counter or file is
                    // touched, so a mismatched extension shows up as a missing reading rather than
                    // a row with wrong columns.
                    if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] != ExtNo) return;
                }
                else
                {
                    // With no extension configured, 0xff is the only ExtNo accepted. Any other
                    // value ends the callback.
                    if (ExtNo != 0xff) return;
                }

                // This switch only updates the working-mode bookkeeping. A model missing from this
                // list is dropped at default, before si.RawData or any counter is touched.
                switch (ModelNo)
                {
                    // These three models share the firmware-dependent mode handling below, and the
                    // header and decode stages also treat them as one group.
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_111X_LT1:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_112X_LT2:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_120X_FD1:
                        // Firmware 2.1 (FWVer 21) and later sends a 48-byte frame with the working
                        // mode in byte 43. Shorter frames take the else path and are treated as C
                        // mode.
                        if (FWVer >= 21 && PayloadLen == 48 )
                        {
                            // A separate 48-byte buffer is used because Payload is filled only
                            // after this switch. Its size matches the PayloadLen test just above,
                            // so the copy never reads past the native frame.
                            byte[] Payload2 = new byte[48];
                            Marshal.Copy(RawDataPtr, Payload2, 0, 48);
                            // ChangeInfoByDiffRFPackageFormat flags that the node's displayed
                            // information must be refreshed. IsWorkingModeDiff records whether the
                            // reported mode differs from the configured one. Both are raised only
                            // when something changes, so a steady state does not refresh on every
                            // reading.
                            if (si.CurrentWorkingMode != Payload2[43])
                            {
                                // A mode change always asks for a refresh. Whether the new mode
                                // also differs from the configuration is then decided again from
                                // this frame alone.
                                si.ChangeInfoByDiffRFPackageFormat = true;
                                if (si.ConfiguredWorkingMode != Payload2[43])
                                {
                                    si.IsWorkingModeDiff = true;
                                }
                                else
                                {
                                    si.IsWorkingModeDiff = false;
                                }
                                
                            }
                            else
                            {
                                // The mode is the same as last time. The flags change only if the
                                // comparison with ConfiguredWorkingMode has flipped since the last
                                // reading, or if the firmware version changed.
                                if(si.ConfiguredWorkingMode != Payload2[43])
                                {
                                    // This is the first reading that shows the mismatch, so both
                                    // flags are raised once. Later readings with the same mismatch
                                    // only reach the firmware test.
                                    if( si.IsWorkingModeDiff == false)
                                    {
                                        si.IsWorkingModeDiff = true;
                                        si.ChangeInfoByDiffRFPackageFormat = true;
                                    }
                                    else
                                    {
                                        // FWVer counts tenths, so 21 is compared as 2.1. A
                                        // firmware change alone also asks for a refresh.
                                        if(si.FirmwareVer != (float)(FWVer/10.0))
                                        {
                                            // si.FirmwareVer still holds the previous reading's
                                            // version here, because it is updated only after this
                                            // switch. For example, a stored 2.0 and an FWVer of 21
                                            // give 2.1, and the refresh flag is raised.
                                            si.ChangeInfoByDiffRFPackageFormat = true;
                                        }
                                    }   
                                }
                                else
                                {
                                    // The mismatch has gone, so the flag is cleared and one
                                    // refresh is requested.
                                    if( si.IsWorkingModeDiff == true)
                                    {
                                        si.IsWorkingModeDiff = false;
                                        si.ChangeInfoByDiffRFPackageFormat = true;
                                    }
                                    else
                                    {
                                        if(si.FirmwareVer != (float)(FWVer/10.0))
                                        {
                                            si.ChangeInfoByDiffRFPackageFormat = true;
                                        }
                                    }
                                }
                                
                            }
                            // Stored last, so that the next reading compares against the mode of
                            // this frame.
                            si.CurrentWorkingMode = Payload2[43];
                        }
                        else
                        {
                            // Frames without the mode byte always count as C mode.
                            if( si.CurrentWorkingMode != (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C) si.CurrentWorkingMode = (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C;
                            // As in the 48-byte path, a firmware change is judged against the
                            // version stored by the previous reading.
                            if(si.FirmwareVer != (float)(FWVer/10.0))
                            {
                                si.ChangeInfoByDiffRFPackageFormat = true;
                            }
                        }
                        
                        break;
                    
                    // These models have no working-mode bookkeeping. They only pass the model
                    // filter and go on to the payload copy.
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_101X_ENV:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_930R_LK:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TCF:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_AC:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_121X_1CT3:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_143X_SOS:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_144X_SOS:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_145X_SOS:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_146X_SOS:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_147X_SOS:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_MA:
                        break;
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TC_V30:
                        // Only a firmware change raises the refresh flag for this model, because
                        // its decode below switches layout at firmware 3.0.
                        if (si.FirmwareVer != (float)(FWVer / 10.0))
                        {
                            si.ChangeInfoByDiffRFPackageFormat = true;
                        }
                        break;
                    // For this meter group, the mode nibble and the power status together make up
                    // the working mode.
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_11X:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_12X:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_13X:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X:
                        // For these meters the mode is the low nibble of payload byte 0. It is
                        // read only when no extension is fitted (0xff) and at least one byte
                        // arrived.
                        if (ExtNo == 0xff && PayloadLen >= 1)
                        {
                            // Only one byte is copied, and the PayloadLen >= 1 test guarantees
                            // that it is present.
                            byte[] StatusByte = new byte[1];
                            Marshal.Copy(RawDataPtr, StatusByte, 0, 1);
                            // si.PowerStatus is updated only later in this method, so the new
                            // power status is compared with the previous reading's value. A change
                            // in either the mode nibble or the power status requests a refresh.
                            if (si.CurrentWorkingMode != (byte)(StatusByte[0] & 0x0f) || PwrStatus != si.PowerStatus)
                            {
                                si.ChangeInfoByDiffRFPackageFormat = true;
                                // ConfiguredWorkingMode packs the mode in its low byte and the
                                // expected power status in the next byte. For example, 0x0102
                                // means mode 2 with power status 1. A mismatch in either counts as
                                // a different working mode.
                                if (((si.ConfiguredWorkingMode & 0xff )!= (byte)(StatusByte[0] & 0x0f)) || (((si.ConfiguredWorkingMode >> 8) & 0xff )!= PwrStatus))
                                {
                                    si.IsWorkingModeDiff = true;
                                }
                                else
                                {
                                    si.IsWorkingModeDiff = false;
                                }
                            }
                            else
                            {
                                // Mode and power status are unchanged. The flags move only when
                                // the comparison with the configuration flips.
                                if (((si.ConfiguredWorkingMode & 0xff) != (byte)(StatusByte[0] & 0x0f)) || (((si.ConfiguredWorkingMode >> 8) & 0xff) != PwrStatus))
                                {
                                    if (si.IsWorkingModeDiff == false)
                                    {
                                        si.IsWorkingModeDiff = true;
                                        si.ChangeInfoByDiffRFPackageFormat = true;
                                    }
                                }
                                else
                                {
                                    if (si.IsWorkingModeDiff == true)
                                    {
                                        si.IsWorkingModeDiff = false;
                                        si.ChangeInfoByDiffRFPackageFormat = true;
                                    }
                                }
                            }
                            // Only the low nibble is stored, so the upper bits of byte 0 never
                            // affect the mode comparisons above or the logging decision below.
                            si.CurrentWorkingMode = (byte)(StatusByte[0] & 0x0f);
                            // Modes from M_4 upward are marked as not logged. The file and
                            // database stages skip the reading, but the screen still shows it.
                            if(si.CurrentWorkingMode>=(byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_4 ) si.IsNotDataLogWorkingMode = true;
                            else si.IsNotDataLogWorkingMode = false;
                        }
                        break;
                    default:
                        return;

                }
                
                // The whole payload is copied twice: once into the local buffer used for decoding,
                // and once into si.RawData, which must hold at least PayloadLen bytes.
                Marshal.Copy(RawDataPtr, Payload, 0, PayloadLen);
                // PayloadLen and RawData keep the raw frame on the node record. They are set
                // before the duplicate checks in the decode stage, so a repeated reading still
                // overwrites them.
                si.PayloadLen = PayloadLen;
                Marshal.Copy(RawDataPtr, si.RawData, 0, PayloadLen);
                strAlias = si.Alias;
            }
            else return;

            // The file name is built even when the header already exists, because the append near
            // the end reuses strFileName.
            if (IsLogDataToFile && (!si.IsNotDataLogWorkingMode))
            {
                // One timestamp serves both the folder name and the file name. A reading close to
                // midnight therefore cannot land in one day's folder under the next day's file
                // name.
                DateTime dtNow = DateTime.Now;
                string strYMD = dtNow.ToString("yyyyMMdd");
                // Files go into one folder per day, named yyyyMMdd, under CSVFileDir.
                strFileName = CSVFileDir + "\\" + strYMD + "\\" + strSlave;
                if (strAlias != string.Empty) strFileName += "_" + strAlias;
                // Only the meter group with no extension adds a mode suffix. Each mode thus writes
                // to its own file, with a header that matches its columns.
                switch (ModelNo)
                {
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_11X:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_12X:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_13X:
                    case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X:
                        if (ExtNo == 0xff)
                        {
                            // The file-name suffix takes only the low 3 bits of byte 0, while the
                            // mode tests use 4 bits. Modes 0 to 3 give M0 to M3.
                            strFileName = strFileName + "_M" + (Payload[0] & 0x07).ToString();
                        }
                        break;
                    default:
                        break;
                }
                // A section of 24 means one file per day. Any other section adds a part index
                // equal to the hour divided by the section length. For example, a section of 6 at
                // 14:00 gives "_P2".
                if(DataLogFileTimeSection == 24)
                {
                    // CSVFileStartTime follows the date, so files from runs with different start
                    // times stay apart even on the same day.
                    strFileName = strFileName + "_" + dtNow.ToString("yyyyMMdd") + "_" + CSVFileStartTime;
                }
                else
                {
                    // DataLogFileTimeSection divides the hour, so it must not be 0. A section that
                    // does not divide 24 gives a shorter last part. With 5, hours 20 to 23 all
                    // fall in "_P4".
                    strFileName = strFileName + string.Format("_{0}_{1}_P{2}",dtNow.ToString("yyyyMMdd"),CSVFileStartTime,dtNow.Hour/DataLogFileTimeSection);
                }
                strFileName += ".csv";
                // The header is written only when the file does not exist yet. A change of file
                // name by day, part or mode therefore starts a new file with its own header.
                if (!File.Exists(strFileName))
                {
                    // The day folder is created only together with a new file.
                    // Directory.CreateDirectory also creates CSVFileDir itself if it is missing.
                    if (!Directory.Exists(CSVFileDir + "\\" + strYMD)) Directory.CreateDirectory(CSVFileDir + "\\" + strYMD);
                    // The header title is chosen by model and, for some models, by configured
                    // extension, firmware or payload mode. It must list the same columns, in the
                    // same order, that the decode switch further down adds to si.DataStr.
                    switch (ModelNo)
                    {
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TC_V30:
                            strData = string.Join(",", SlaveDataStruct.IWSN_3020_TC_V30_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TCF:
                            strData = string.Join(",", SlaveDataStruct.IWSN_3020_TCF_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_930R_LK:
                            strData = string.Join(",", SlaveDataStruct.IWSN_930R_LK_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV:
                            // An ENV node with an extension type not listed below keeps an empty
                            // data title.
                            strData =string.Empty;
                            // The configured extension chooses the header, not ExtNo from the
                            // frame. The two agree here because the extension check above has
                            // already dropped mismatches.
                            if(si.ExtTypeIdx<SlaveConfig.SlaveExtType.ID.Length)
                            {
                                switch(SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx])
                                {
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_100X_0TH_DATA_TITLE);
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_100X_0VC_DATA_TITLE);
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_100X_1CX_DATA_TITLE);
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_100X_2VB3_DATA_TITLE);
                                        break;
                                }
                            }
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_101X_ENV:
                            strData = string.Empty;
                            if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                            {
                                switch (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx])
                                {
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_101X_0TH_DATA_TITLE);
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_101X_0VC_DATA_TITLE);
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_101X_1CX_DATA_TITLE);
                                        break;
                                    case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB:
                                        strData = string.Join(",", SlaveDataStruct.IWSN_101X_2VB3_DATA_TITLE);
                                        break;
                                    default:
                                        // The 101X falls back to its base-only title for any
                                        // unlisted extension. The 100X instead leaves strData
                                        // empty in the same case.
                                        strData = string.Join(",", SlaveDataStruct.IWSN_101X_ONLY_DATA_TITLE);
                                        break;
                                }

                            }
                            else
                            {
                                strData = string.Join(",", SlaveDataStruct.IWSN_101X_ONLY_DATA_TITLE);
                            }
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_111X_LT1:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_112X_LT2:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_120X_FD1:
                            // Firmware below 2.1 takes only the C-mode titles. The decode below
                            // writes the older layout into those same V2.1 C-mode columns.
                            if(FWVer >= 21)
                            {
                                // The working mode, which the bookkeeping above took from byte 43 of
                                // a 48-byte frame (C mode for a shorter one), selects the column set
                                // between C mode and kW mode. Older firmware always uses the C-mode
                                // titles.
                                if( si.CurrentWorkingMode == (byte)(SlaveDataStruct.eIBeaconOpMode.IWSN_111X_112X_120X_C)) 
                                {
                                    if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                                    {
                                        if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                                        {
                                            strData = string.Join(",", SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_C_MODE);
                                        }
                                        else if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                                        {
                                            strData = string.Join(",", SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_C_MODE);
                                        }
                                        else
                                        {
                                            strData = string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE);
                                        }
                                    }
                                    else
                                    {
                                        strData = string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE);
                                    }

                                }
                                else
                                {
                                    if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                                    {
                                        if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                                        {
                                            strData = string.Join(",", SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_KW_MODE);
                                        }
                                        else if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                                        {
                                            strData = string.Join(",", SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_KW_MODE);
                                        }
                                        else
                                        {
                                            strData = string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE);
                                        }
                                    }
                                    else
                                    {
                                        strData = string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_KW_MODE);
                                    }

                                }
                            }
                            else 
                            {
                                if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                                {
                                    if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                                    {
                                        strData = string.Join(",", SlaveDataStruct.IWSN_110X_7CT5_DATA_TITLE_V21_C_MODE);
                                    }
                                    else if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                                    {
                                        strData = string.Join(",", SlaveDataStruct.IWSN_110X_7CT5TM7_DATA_TITLE_V21_C_MODE);
                                    }
                                    else
                                    {
                                        strData = string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE);
                                    }
                                }
                                else
                                {
                                    strData = string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DATA_TITLE_V21_C_MODE);
                                }
                            }
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_AC:
                            strData = string.Join(",", SlaveDataStruct.IWSN_1310_AC_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_MA:
                            strData = string.Join(",", SlaveDataStruct.IWSN_1310_MA_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_121X_1CT3:
                            // The 121X uses the 121A title. The decode below adds eleven columns
                            // for this model.
                            strData = string.Join(",", SlaveDataStruct.IWSN_121A_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_143X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_144X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_145X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_146X_SOS:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_147X_SOS:
                            strData = string.Join(",", SlaveDataStruct.ISOS_100_109_300_309_800_DATA_TITLE);
                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601:
                            // Here the low nibble of byte 0 picks the title, while the file-name
                            // suffix used the low three bits. The two masks give the same value
                            // for any nibble from 0 to 7.
                            if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1)
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE);
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2)
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE);
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3)
                            {
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE);
                            }
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_0)
                            {
                                // The column set depends on the power status as well as the mode.
                                // The 18650B_1B power status selects the 1P2W title.
                                if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B ) strData = string.Join(",", SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DATA_TITLE);
                                else strData = string.Join(",", SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE);
                            }

                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_11X:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_12X:
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_13X:
                            if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1)
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE);
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2)
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE);
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3)
                            {
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE);
                            }
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_0)
                            {
                                // For this group, the mode-0 title for power statuses other than
                                // 1B is IWSN_9603_EXT_NONE_M0, not the T-series title used for the
                                // 9603/9601 case above.
                                if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B) strData = string.Join(",", SlaveDataStruct.IWSN_9603_EXT_NONE_M0_DATA_TITLE);
                                else strData = string.Join(",", SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE);
                            }

                            break;
                        case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X:
                            if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1)
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DATA_TITLE);
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2)
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DATA_TITLE);
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3)
                            {
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DATA_TITLE);
                            }
                            else if ((Payload[0] & 0x0f) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_0)
                            {
                                // The 14X always takes the 1P2W mode-0 title. This matches its
                                // decode, which reads the 1P2W layouts without testing the power
                                // status.
                                strData = string.Join(",", SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DATA_TITLE);
                            }
                            break;
                        // A model without a title table returns here, so no file is created and
                        // nothing is decoded or counted.
                        default:
                            return;
                    }
                    // The ENV model with ExtTypeIdx 255 gets only the common columns. Every other
                    // header is the common columns followed by the model columns.
                    if (ModelNo == (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV && si.ExtTypeIdx == 255)
                    {
                        // UTF8Encoding(true) writes a byte-order mark at the start of a new file.
                        File.WriteAllText(strFileName, string.Join(",", SlaveDataStruct.COMMON_DATA_TITLE) + Environment.NewLine, new UTF8Encoding(true));
                    }
                    else File.WriteAllText(strFileName, string.Join(",", SlaveDataStruct.COMMON_DATA_TITLE) + "," + strData + Environment.NewLine, new UTF8Encoding(true));
                }

            }

            // These node fields are refreshed before decoding. A reading later dropped as a
            // duplicate still updates RF serial, firmware, duty cycle, power status and RSSI.
            si.RFSN = RxSN;
            // FWVer counts tenths, so 21 becomes 2.1f. It is stored only now, after the
            // working-mode checks above have compared the reported firmware with the old value.
            si.FirmwareVer = (float)(FWVer / 10.0);
            // DutyCycle is decoded by its top two bits. 0, and any value with both top bits clear,
            // is kept as it is. Top bits 01 with low bits equal to 1 (0x41) become 60. Every other
            // value, such as 0x42 or 0x81, is stored unchanged.
            if (DutyCycle == 0x00)
            {
                si.DutyCycle = DutyCycle;
            }
            else if((DutyCycle&0xC0) == 0x00)
            {
                si.DutyCycle = DutyCycle;
            }
            else if ((DutyCycle & 0xC0) == 0x40)
            {
                switch((DutyCycle & 0x3F))
                {
                    case 1:
                        si.DutyCycle = 60;
                        break;
                    default:
                        si.DutyCycle = DutyCycle;
                        break;
                }
            }
            else
            {
                si.DutyCycle = DutyCycle;
            }
            // PowerStatus now holds this reading's value, ready for the comparison in the next
            // callback.
            si.PowerStatus = PwrStatus;
            si.RSSI = RSSI;

            // Each case decodes Payload into si.DataStr. A case clears DataStr only once its own
            // checks pass, so an early return for a duplicate leaves the previous row in place for
            // display.
            switch (ModelNo)
            {
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TC_V30:            /*IWSN-3020-TC-V3.0*/
                    {
                        // Firmware before 3.0 sends the smaller TCF layout. Fixed placeholders
                        // fill the V3.0-only columns so that the row still matches the V3.0 title.
                        if (si.FirmwareVer < 3.0)
                        {
                            // The pre-3.0 frame is decoded with the TCF layout and then padded.
                            // "-9999.9" fills the two maximum columns and "0" fills the CJC and
                            // type columns, giving seven values, the same count as the V3.0
                            // branch.
                            SlaveDataStruct.IWSN_3020_TCF dataTCF;
                            // ByteArrayToStructure is given the payload reversed. Each struct
                            // layout must therefore match the frame read from its last byte
                            // backwards, and this applies to every decode below.
                            dataTCF = ByteArrayToStructure<SlaveDataStruct.IWSN_3020_TCF>(Payload.Reverse().ToArray());
                            si.DataStr.Clear();
                            // Temperatures arrive in tenths of a degree. For example, 253 becomes
                            // "25.3".
                            si.DataStr.Add((dataTCF.TC_0 / 10.0).ToString("F1"));
                            si.DataStr.Add((dataTCF.TC_1 / 10.0).ToString("F1"));
                            si.DataStr.Add((dataTCF.CJC / 10.0).ToString("F1"));
                            si.DataStr.Add("-9999.9");
                            si.DataStr.Add("-9999.9");
                            si.DataStr.Add("0");
                            si.DataStr.Add("0");
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_3020_TC_V30 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_3020_TC_V30>(Payload.Reverse().ToArray());
                            si.DataStr.Clear();
                            si.DataStr.Add((data.TC_0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.TC_1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.CJC / 10.0).ToString("F1"));
                            si.DataStr.Add((data.TC0_Max / 10.0).ToString("F1"));
                            si.DataStr.Add((data.TC1_Max / 10.0).ToString("F1"));
                            // IsDisableCJC is written as a single digit, and the thermocouple type
                            // follows as a label.
                            si.DataStr.Add(data.IsDisableCJC.ToString("D1"));
                            // TCType becomes a text label. The K, R and S entries carry "(DIP)",
                            // and any value outside the eight listed types gives "Unknown".
                            switch(data.TCType)
                            {
                                case (byte)SlaveDataStruct.eTCType.K_TYPE:
                                    si.DataStr.Add("K (DIP)"); 
                                    break;
                                case (byte)SlaveDataStruct.eTCType.R_TYPE:
                                    si.DataStr.Add("R (DIP)");
                                    break;
                                case (byte)SlaveDataStruct.eTCType.S_TYPE:
                                    si.DataStr.Add("S (DIP)");
                                    break;
                                case (byte)SlaveDataStruct.eTCType.C_TYPE:
                                    si.DataStr.Add("C");
                                    break;
                                case (byte)SlaveDataStruct.eTCType.B_TYPE:
                                    si.DataStr.Add("B");
                                    break;
                                case (byte)SlaveDataStruct.eTCType.N_TYPE:
                                    si.DataStr.Add("N");
                                    break;
                                case (byte)SlaveDataStruct.eTCType.T_TYPE:
                                    si.DataStr.Add("T");
                                    break;
                                case (byte)SlaveDataStruct.eTCType.E_TYPE:
                                    si.DataStr.Add("E");
                                    break;
                                default:
                                    si.DataStr.Add("Unknown");
                                    break;
                            }
                        }
                        if (IsLogDataToDB)
                        {
                            // The column list joins COMMON_DB_FIELD_NAME with the model's own
                            // names, in the same order as the header and DataStr.
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_3020_TC_V30_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_3020_TCF:           /*IWSN-3020-TCF*/
                    {
                        SlaveDataStruct.IWSN_3020_TCF data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_3020_TCF>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        // The TCF layout gives the same first three columns as the V3.0 decode,
                        // with nothing after them.
                        si.DataStr.Add((data.TC_0 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.TC_1 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.CJC / 10.0).ToString("F1"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_3020_TCF_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_100X_ENV:          /*IWSN-100x-ENV*/
                    {
                        // 100X decoding follows the configured extension. With no configured
                        // extension nothing is decoded, and DataStr keeps the previous row.
                        if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                        {
                            switch (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx])
                            {
                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_0TH data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_0TH>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        // Temperature and relative humidity arrive in hundredths.
                                        // For example, 2537 becomes "25.37".
                                        si.DataStr.Add((data.Temperature / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.RH / 100.0).ToString("F2"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_100X_0TH_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }
                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC:    /*VOC/CO2 EXT*/
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_0VC data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_0VC>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        // CO2e and TVOC are written as plain integers with no
                                        // scaling.
                                        si.DataStr.Add(data.CO2e.ToString("D"));
                                        si.DataStr.Add(data.TVOC.ToString("D"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_100X_0VC_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }
                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_1CX data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_1CX>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        si.DataStr.Add(data.CO.ToString("D"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_100X_1CX_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }

                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_2VB3 data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_2VB3>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        // Ten vibration values, each in hundredths: the mean, RMS
                                        // and maximum for X, Y and Z, followed by VibVect. For
                                        // example, 150 prints as "1.50".
                                        si.DataStr.Add((data.VibMeanX / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMeanY / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMeanZ / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibRmsX / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibRmsY / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibRmsZ / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMaxX / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMaxY / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMaxZ / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibVect / 100.0).ToString("F2"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_100X_2VB3_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }

                                // An unknown extension decodes nothing and leaves si.DataStr as it
                                // was from the last reading.
                                default:
                                    {
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }
                            }

                        }
                        else
                        {
                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + ")";
                            }
                        }
                        break;
                    }
                // Unlike the 100X, every 101X row begins with a base temperature in tenths.
                // Unknown or missing extensions decode the base-only layout instead of leaving
                // DataStr unchanged.
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_101X_ENV:          /*IWSN-101x-ENV*/
                    {
                        if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                        {
                            switch (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx])
                            {
                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_100X_TH_RH:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_0TH data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_0TH>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        // TemperatureLocal is in tenths, while Temperature and RH
                                        // are in hundredths. 253 and 2537 become "25.3" and
                                        // "25.37".
                                        si.DataStr.Add((data.TemperatureLocal / 10.0).ToString("F1"));
                                        si.DataStr.Add((data.Temperature / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.RH / 100.0).ToString("F2"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_101X_0TH_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }
                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VC:    /*VOC/CO2 EXT*/
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_0VC data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_0VC>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        si.DataStr.Add((data.Temperature / 10.0).ToString("F1"));
                                        si.DataStr.Add(data.CO2e.ToString("D"));
                                        si.DataStr.Add(data.TVOC.ToString("D"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_101X_0VC_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }
                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_CO:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_1CX data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_1CX>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        si.DataStr.Add((data.Temperature / 10.0).ToString("F1"));
                                        si.DataStr.Add(data.CO.ToString("D"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_101X_1CX_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }

                                case (byte)SlaveDataStruct.eIBeaconExtType.IWSN_10XX_VB:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_2VB3 data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_2VB3>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        si.DataStr.Add((data.Temperature / 10.0).ToString("F1"));
                                        si.DataStr.Add((data.VibMeanX / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMeanY / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMeanZ / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibRmsX / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibRmsY / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibRmsZ / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMaxX / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMaxY / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibMaxZ / 100.0).ToString("F2"));
                                        si.DataStr.Add((data.VibVect / 100.0).ToString("F2"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_101X_2VB3_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }

                                default:
                                    {
                                        SlaveDataStruct.IWSN_100X_101X_ONLY data;
                                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_ONLY>(Payload.Reverse().ToArray());
                                        si.DataStr.Clear();
                                        si.DataStr.Add((data.Temperature / 10.0).ToString("F1"));
                                        if (IsLogDataToDB)
                                        {
                                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_101X_ONLY_DB_FIELD_NAME) + ")";
                                        }
                                        break;
                                    }
                            }

                        }
                        else
                        {
                            SlaveDataStruct.IWSN_100X_101X_ONLY data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_100X_101X_ONLY>(Payload.Reverse().ToArray());
                            si.DataStr.Clear();
                            si.DataStr.Add((data.Temperature / 10.0).ToString("F1"));
                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_101X_ONLY_DB_FIELD_NAME) + ")";
                            }
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_111X_LT1:           /*IWSN-111x-LT1*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_112X_LT2:           /*IWSN-112x-LT2*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_120X_FD1:
                    // FWVer 21 and above uses the combined C-mode/kW-mode layout. Is_kW then
                    // chooses which database column names the values are filed under.
                    if (FWVer >= 21 )
                    {
                        SlaveDataStruct.IWSN_110X_V21_C_MODE_KW_MODE data;
                        // The layout is decoded once and then read according to the configured
                        // extension. Both 7CT5 types show all six channels. Any other case shows
                        // only the first channel.
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_110X_V21_C_MODE_KW_MODE>(Payload.Reverse().ToArray());
                        if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                        {
                            if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                            {
                                si.DataStr.Clear();
                                si.DataStr.Add(data.CTNum.ToString("D1"));
                                // Status and type words are written as four hex digits, so 10
                                // prints as "000A".
                                si.DataStr.Add(data.CTStatus.ToString("X4"));
                                si.DataStr.Add(data.CTType.ToString("X4"));
                                si.DataStr.Add((data.I_KW_0 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_1 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_2 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_3 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_4 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_5 / 10.0).ToString("F1"));
                                // Is_kW is written as one hex digit. The column list below treats
                                // 0 as C mode and any other value as kW mode.
                                si.DataStr.Add(data.Is_kW.ToString("X1"));
                                si.DataStr.Add((data.SetVolt / 10.0).ToString("F1"));
                                // SetVolt is in tenths and SetPF in hundredths, so 2200 and 95
                                // become "220.0" and "0.95".
                                si.DataStr.Add((data.SetPF / 100.0).ToString("F2"));
                                if (IsLogDataToDB)
                                {
                                    if (data.Is_kW == 0) strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_7CT5_DB_FIELD_NAME_V21_C_MODE) + ")";
                                    else strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_7CT5_DB_FIELD_NAME_V21_KW_MODE) + ")";
                                }
                            }
                            else if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                            {
                                si.DataStr.Clear();
                                si.DataStr.Add(data.CTNum.ToString("D1"));
                                si.DataStr.Add(data.CTStatus.ToString("X4"));
                                si.DataStr.Add(data.CTType.ToString("X4"));
                                si.DataStr.Add((data.I_KW_0 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_1 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_2 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_3 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_4 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I_KW_5 / 10.0).ToString("F1"));
                                // The TM7 extension adds, after the six channels, a temperature
                                // count, a status word, an alarm word and seven temperatures in
                                // tenths.
                                si.DataStr.Add(data.TemperatureNum.ToString("D1"));
                                si.DataStr.Add(data.TemperatureStatus.ToString("X4"));
                                si.DataStr.Add(data.TemperatureAlarm.ToString("X4"));
                                si.DataStr.Add((data.Temperature0 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature1 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature2 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature3 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature4 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature5 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature6 / 10.0).ToString("F1"));
                                si.DataStr.Add(data.Is_kW.ToString("X1"));
                                si.DataStr.Add((data.SetVolt / 10.0).ToString("F1"));
                                si.DataStr.Add((data.SetPF / 100.0).ToString("F2"));
                                if (IsLogDataToDB)
                                {
                                    if (data.Is_kW == 0) strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_C_MODE) + ")";
                                    else strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_KW_MODE) + ")";
                                }
                            }
                            else
                            {
                                // Without a 7CT5 extension only the first channel is shown, which
                                // keeps the row at seven columns.
                                si.DataStr.Clear();
                                si.DataStr.Add(data.CTNum.ToString("D1"));
                                si.DataStr.Add(data.CTStatus.ToString("X4"));
                                si.DataStr.Add(data.CTType.ToString("X4"));
                                si.DataStr.Add((data.I_KW_0 / 10.0).ToString("F1"));
                                si.DataStr.Add(data.Is_kW.ToString("X1"));
                                si.DataStr.Add((data.SetVolt / 10.0).ToString("F1"));
                                si.DataStr.Add((data.SetPF / 100.0).ToString("F2"));
                                if (IsLogDataToDB)
                                {
                                    if (data.Is_kW == 0) strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_C_MODE) + ")";
                                    else strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_KW_MODE) + ")";
                                }
                            }
                        }
                        else
                        {
                            si.DataStr.Clear();
                            si.DataStr.Add(data.CTNum.ToString("D1"));
                            si.DataStr.Add(data.CTStatus.ToString("X4"));
                            si.DataStr.Add(data.CTType.ToString("X4"));
                            si.DataStr.Add((data.I_KW_0 / 10.0).ToString("F1"));
                            si.DataStr.Add(data.Is_kW.ToString("X1"));
                            si.DataStr.Add((data.SetVolt / 10.0).ToString("F1"));
                            si.DataStr.Add((data.SetPF / 100.0).ToString("F2"));
                            if (IsLogDataToDB)
                            {
                                if (data.Is_kW == 0) strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_C_MODE) + ")";
                                else strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_KW_MODE) + ")";
                            }
                        }
                    }
                    else
                    {
                        // Before firmware 2.1 the frame uses the layout shared with the 121A and
                        // the 1310 AC, which has no kW flag.
                        SlaveDataStruct.IWSN_110X_121A_1310AC data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_110X_121A_1310AC>(Payload.Reverse().ToArray());
                        if (si.ExtTypeIdx < SlaveConfig.SlaveExtType.ID.Length)
                        {
                            if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5)
                            {
                                si.DataStr.Clear();
                                si.DataStr.Add(data.CTNum.ToString("D1"));
                                si.DataStr.Add(data.CTStatus.ToString("X4"));
                                si.DataStr.Add(data.CTType.ToString("X4"));
                                // I0 to I5 are in tenths, so 125 prints as "12.5".
                                si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                                // The older layout has no Is_kW, voltage or power-factor fields.
                                // Zeros are written in their place so that the row has the V2.1
                                // C-mode column count.
                                si.DataStr.Add("0");
                                si.DataStr.Add("0");
                                si.DataStr.Add("0");
                                if (IsLogDataToDB)
                                {
                                    strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_7CT5_DB_FIELD_NAME_V21_C_MODE) + ")";
                                }
                            }
                            else if (SlaveConfig.SlaveExtType.ID[si.ExtTypeIdx] == (byte)SlaveDataStruct.eIBeaconExtType.IWSN_110X_7CT5_TM7)
                            {
                                si.DataStr.Clear();
                                si.DataStr.Add(data.CTNum.ToString("D1"));
                                si.DataStr.Add(data.CTStatus.ToString("X4"));
                                si.DataStr.Add(data.CTType.ToString("X4"));
                                si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.TemperatureNum).ToString("D1"));
                                si.DataStr.Add((data.TemperatureStatus).ToString("X4"));
                                si.DataStr.Add((data.TemperatureAlarm).ToString("X4"));
                                si.DataStr.Add((data.Temperature0 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature1 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature2 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature3 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature4 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature5 / 10.0).ToString("F1"));
                                si.DataStr.Add((data.Temperature6 / 10.0).ToString("F1"));
                                si.DataStr.Add("0");
                                si.DataStr.Add("0");
                                si.DataStr.Add("0");
                                if (IsLogDataToDB)
                                {
                                    strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_7CT5TM7_DB_FIELD_NAME_V21_C_MODE) + ")";
                                }
                            }
                            else
                            {
                                si.DataStr.Clear();
                                si.DataStr.Add(data.CTNum.ToString("D1"));
                                si.DataStr.Add(data.CTStatus.ToString("X4"));
                                si.DataStr.Add(data.CTType.ToString("X4"));
                                si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                                si.DataStr.Add("0");
                                si.DataStr.Add("0");
                                si.DataStr.Add("0");
                                if (IsLogDataToDB)
                                {
                                    strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_C_MODE) + ")";
                                }
                            }

                        }
                        else
                        {
                            // With no extension configured, the row has the same seven columns as
                            // the base-only branch above.
                            si.DataStr.Clear();
                            si.DataStr.Add(data.CTNum.ToString("D1"));
                            si.DataStr.Add(data.CTStatus.ToString("X4"));
                            si.DataStr.Add(data.CTType.ToString("X4"));
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add("0");
                            si.DataStr.Add("0");
                            si.DataStr.Add("0");
                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_110X_ONLY_DB_FIELD_NAME_V21_C_MODE) + ")";
                            }
                        }
                    }
                    break;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_AC:
                    {
                        SlaveDataStruct.IWSN_110X_121A_1310AC data;

                        // The 1310 AC reads three channels and one temperature from the shared
                        // layout, then adds three zeros at the end.
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_110X_121A_1310AC>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        si.DataStr.Add(data.CTNum.ToString("D1"));
                        si.DataStr.Add(data.CTStatus.ToString("X4"));
                        si.DataStr.Add(data.CTType.ToString("X4"));
                        si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                        si.DataStr.Add(data.TemperatureNum.ToString("D1"));
                        si.DataStr.Add(data.TemperatureStatus.ToString("X4"));
                        si.DataStr.Add(data.TemperatureAlarm.ToString("X4"));
                        si.DataStr.Add((data.Temperature0 / 10.0).ToString("F1"));
                        si.DataStr.Add("0");
                        si.DataStr.Add("0");
                        si.DataStr.Add("0");
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_1310_AC_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_1310_MA:
                {
                        SlaveDataStruct.IWSN_1310MA data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_1310MA>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        // I0 to I2 are in thousandths here, so 1234 prints as "1.234". The
                        // temperature stays in tenths.
                        si.DataStr.Add((data.I0 / 1000.0).ToString("F3"));
                        si.DataStr.Add((data.I1 / 1000.0).ToString("F3"));
                        si.DataStr.Add((data.I2 / 1000.0).ToString("F3"));                        
                        si.DataStr.Add((data.Temperature0 / 10.0).ToString("F1"));                       
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_1310_MA_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_121X_1CT3:
                    {
                        SlaveDataStruct.IWSN_110X_121A_1310AC data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_110X_121A_1310AC>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        si.DataStr.Add(data.CTNum.ToString("D1"));
                        si.DataStr.Add(data.CTStatus.ToString("X4"));
                        si.DataStr.Add(data.CTType.ToString("X4"));
                        si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                        si.DataStr.Add(data.TemperatureNum.ToString("D1"));
                        si.DataStr.Add(data.TemperatureStatus.ToString("X4"));
                        si.DataStr.Add(data.TemperatureAlarm.ToString("X4"));
                        si.DataStr.Add((data.Temperature0 / 10.0).ToString("F1"));
                        // DINum is written as one digit and DIStatus as four hex digits, after the
                        // single temperature.
                        si.DataStr.Add(data.DINum.ToString("D1"));
                        si.DataStr.Add(data.DIStatus.ToString("X4"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_121A_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_143X_SOS:           /*IWSN-143x-SOS*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_144X_SOS:           /*IWSN-144x-SOS*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_145X_SOS:           /*IWSN-145x-SOS*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_146X_SOS:           /*IWSN-146x-SOS*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_147X_SOS:           /*IWSN-147x-SOS*/
                    {
                        SlaveDataStruct.ISOS_100_109_300_309_800 data;
                        data = ByteArrayToStructure<SlaveDataStruct.ISOS_100_109_300_309_800>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        // Any non-zero alarm value is reduced to 1, so the column holds only 0 or
                        // 1.
                        if (data.SOSAlarm != 0) data.SOSAlarm = 1;
                        si.DataStr.Add(data.SOSAlarm.ToString("D1"));                       
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.ISOS_100_109_300_309_800_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_930R_LK:   /*IWSN-930R-LK*/
                    {
                        SlaveDataStruct.IWSN_930R_LK data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_930R_LK>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        // Every field of this layout is written unscaled. Modes and states use one
                        // digit, and sensitivities are padded to two.
                        si.DataStr.Add(data.OW_Dect_Mode.ToString("D1"));
                        si.DataStr.Add(data.LK_Dect_Mode.ToString("D1"));
                        si.DataStr.Add(data.CH0_EN_ST.ToString("D1"));
                        si.DataStr.Add(data.CH0_OW_EN_ST.ToString("D1"));
                        si.DataStr.Add(data.CH1_EN_ST.ToString("D1"));
                        si.DataStr.Add(data.CH1_OW_EN_ST.ToString("D1"));
                        si.DataStr.Add(data.CH2_EN_ST.ToString("D1"));
                        si.DataStr.Add(data.CH2_OW_EN_ST.ToString("D1"));
                        si.DataStr.Add(data.CH0_Sensitivity.ToString("D2"));
                        si.DataStr.Add(data.CH1_Sensitivity.ToString("D2"));
                        si.DataStr.Add(data.CH2_Sensitivity.ToString("D2"));
                        si.DataStr.Add(data.CH0_OW_Dect_ST.ToString("D1"));
                        si.DataStr.Add(data.CH0_LK_Dect_ST.ToString("D1"));
                        si.DataStr.Add(data.CH1_OW_Dect_ST.ToString("D1"));
                        si.DataStr.Add(data.CH1_LK_Dect_ST.ToString("D1"));
                        si.DataStr.Add(data.CH2_OW_Dect_ST.ToString("D1"));
                        si.DataStr.Add(data.CH2_LK_Dect_ST.ToString("D1"));
                        si.DataStr.Add(data.Relay_ST.ToString("D1"));
                        si.DataStr.Add(data.BUZ_ST.ToString("D1"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_930R_LK_DB_FIELD_NAME) + ")";
                        }
                        break;
                    }
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9603_T_SERIES_V1:
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_9601:
                    // The mode is the low nibble of payload byte 0. The working-mode bookkeeping
                    // reads the same nibble when no extension is fitted, and the header choice
                    // reads it as well.
                    if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1)
                    {
                        byte[] meterTime = new byte[6];
                        SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M1 data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M1>(Payload.Reverse().ToArray());
                        // The meter's timestamp packs, from the top bit down: the year within the
                        // decade (4 bits), month (4), day (5), hour (5), minute (6) and second
                        // (6).
                        meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                        // For example, 0x3544878F unpacks to 3, 5, 17, 8, 30 and 15: the year
                        // digit, month, day, hour, minute and second.
                        meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                        meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                        meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                        meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                        meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                        // DateTime.Now is read only to find the decade, because the device
                        // timestamp carries just one year digit.
                        System.DateTime nowTime = System.DateTime.Now;
                        // The year is rebuilt from the current decade. In a year ending in 0, the
                        // digit 9 belongs to the decade before. For example, in 2030 the digit 0
                        // gives 2030, while the digit 9 gives the base 2020 plus the digit, 2029.
                        int year = nowTime.Year / 10 * 10;
                        if(nowTime.Year % 10 == 0)
                        {
                            if(meterTime[0]==9)
                            {
                                year -= 10;
                            }
                        }
                        // Date and time are each packed as three bytes into one value for the
                        // duplicate check. For example, year digit 3, month 5, day 17 gives
                        // 0x030511.
                        dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                        dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                        // The same device timestamp as the last accepted reading means a repeat.
                        // It returns before the counters, the file and the database are touched.
                        if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                        // The timestamp is stored at once. The next callback with the same device
                        // time is then treated as a repeat, even if this reading is not stored
                        // because of its mode.
                        si.DataDate = dataDate;
                        si.DataTime = dataTime;
                        si.DataStr.Clear();
                        // The first column shows the status in hex plus a mode tag. NoDB or NoLog
                        // marks readings that the storage stage will skip.
                        if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF (NoDB)");
                        else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF (NoLog)");
                        else si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF");
                        // The second column repeats Status in decimal, so 0x4001 prints as
                        // "16385".
                        si.DataStr.Add(data.Status.ToString("D"));
                        // Status bit 0x4000 switches current to thousandths and voltage to
                        // hundredths. Without it, both are in tenths.
                        if ((data.Status & 0x4000) == 0x4000)
                        {
                            // With bit 0x4000 set, 1234 prints as "1.234". Without it, the same
                            // value prints as "123.4".
                            si.DataStr.Add((data.I0 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I2 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I3 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I4 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I5 / 1000.0).ToString("F3"));
                        }
                        else
                        {
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                        }
                        // Power factors are in ten-thousandths, so 9850 prints as "0.9850".
                        si.DataStr.Add((data.PF0 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF1 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF2 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF3 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF4 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF5 / 10000.0).ToString("F4"));
                        if ((data.Status & 0x4000) == 0x4000)
                        {
                            si.DataStr.Add((data.V0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V2 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V3 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V4 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V5 / 100.0).ToString("F2"));
                        }
                        else
                        {
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V5 / 10.0).ToString("F1"));
                        }
                        // The date column adds the digit to the decade base worked out above. With
                        // a base of 2020 and digit 3, it prints "2023-05-17".
                        si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                        si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2)    // loop 2
                    {
                        byte[] meterTime = new byte[6];
                        uint[] tmp = new uint[6];
                        // Power status 1B selects the 1P2W layout. Both layouts give sixteen
                        // columns and share one database column list.
                        if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        {
                            SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M2 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M2>(Payload.Reverse().ToArray());
                            meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                            meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                            meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                            meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                            meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                            meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                            System.DateTime nowTime = System.DateTime.Now;
                            int year = nowTime.Year / 10 * 10;
                            if(nowTime.Year % 10 == 0)
                            {
                                if(meterTime[0]==9)
                                {
                                    year -= 10;
                                }
                            }

                            dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                            dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            // Bit 15 of a kW word marks a coarser scale: the low 15 bits are
                            // multiplied by 100. For example, 0x8005 becomes 500, shown as
                            // "0.500", and 0x0005 is shown as "0.005".
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            tmp[2] = (data.kW2 & 32767);
                            if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                            tmp[3] = (data.kW3 & 32767);
                            if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                            tmp[4] = (data.kW4 & 32767);
                            if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                            tmp[5] = (data.kW5 & 32767);
                            if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoDB)" );
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                            // kWh values are in ten-thousandths here, so 123456 prints as
                            // "12.3456".
                            si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh2 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh3 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh4 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh5 / 10000.0).ToString("F4"));
                            si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                            si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M2 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M2>(Payload.Reverse().ToArray());
                            meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                            meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                            meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                            meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                            meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                            meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                            System.DateTime nowTime = System.DateTime.Now;
                            int year = nowTime.Year / 10 * 10;
                            if(nowTime.Year % 10 == 0)
                            {
                                if(meterTime[0]==9)
                                {
                                    year -= 10;
                                }
                            }
                            dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                            dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            tmp[2] = (data.kW2 & 32767);
                            if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                            tmp[3] = (data.kW3 & 32767);
                            if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                            tmp[4] = (data.kW4 & 32767);
                            if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                            tmp[5] = (data.kW5 & 32767);
                            if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh2 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh3 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh4 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh5 / 10000.0).ToString("F4"));
                            si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                            si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));
                        }

                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3)    // loop 3
                    {
                        byte[] meterTime = new byte[6];
                        if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        {
                            SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M3 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M3>(Payload.Reverse().ToArray());
                            meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                            meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                            meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                            meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                            meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                            meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                            System.DateTime nowTime = System.DateTime.Now;
                            int year = nowTime.Year / 10 * 10;
                            if(nowTime.Year % 10 == 0)
                            {
                                if(meterTime[0]==9)
                                {
                                    year -= 10;
                                }
                            }
                            dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                            dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            // The tag includes the channel group. Status 18 with ChNo 2 reads
                            // "0012h-Engineer_G2".
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString());
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add(data.ChNo.ToString());
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            // Ithd and Vthd are written unscaled here, while the 11X group below
                            // divides them by 100.
                            si.DataStr.Add((data.Ithd0).ToString("D1"));
                            si.DataStr.Add((data.kW0/1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                            // PF is divided by 10000 but shown with two decimals, so 9800 prints
                            // as "0.98".
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Ithd1).ToString("D1"));
                            si.DataStr.Add((data.kW1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.PF1 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Vthd).ToString("D1"));
                            si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                            si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M3 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M3>(Payload.Reverse().ToArray());
                            meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                            meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                            meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                            meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                            meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                            meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                            System.DateTime nowTime = System.DateTime.Now;
                            int year = nowTime.Year / 10 * 10;
                            if(nowTime.Year % 10 == 0)
                            {
                                if(meterTime[0]==9)
                                {
                                    year -= 10;
                                }
                            }
                            dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                            dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString());
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add(data.ChNo.ToString());
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Ithd0).ToString("D1"));
                            si.DataStr.Add((data.kW0 / 1000.0).ToString("F3"));
                            // In the 1P2W layout, kWh is written as a raw integer instead of in
                            // ten-thousandths.
                            si.DataStr.Add((data.kWh0).ToString());
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Ithd1).ToString("D1"));
                            si.DataStr.Add((data.kW1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh1).ToString());
                            si.DataStr.Add((data.PF1 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Vthd).ToString("D1"));
                            si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                            si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));
                        }

                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if (((Payload[0] & 0xf) >= (uint)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_4)  &&  /*ex loop*/
                        ((Payload[0] & 0xf) <= (uint)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_6))
                    {
                        // Modes 4 to 6 all use this one layout of seven events. Each event holds
                        // four time bytes and a voltage value in tenths.
                        SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M4 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M4>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        // Modes 4 to 6 are shown as drop sets 0 to 2.
                        si.DataStr.Add(data.Status.ToString("X4") + "h-V_Drop_" + ((uint)(Payload[0] & 0xf) - 4).ToString());
                        si.DataStr.Add(data.Status.ToString("D"));
                        // Each event time spans four bytes. The first byte holds the year digit
                        // and the month. The day is bits 7 to 2 of the second byte. The hour joins
                        // the last 2 bits of the second byte with the top 4 bits of the third, and
                        // the minute and second follow the same 6-bit pattern. The year is written
                        // with a leading "0" because no decade is applied.
                        si.DataStr.Add("0" + "-" + (data.T00 >> 4).ToString() + "-" + ((data.T00 & 0xf)).ToString("D2") + "-" + ((data.T01 >> 2) & 0x3f).ToString("D2"));
                        // For example, T00 = 0x35, T01 = 0x44, T02 = 0x87 and T03 = 0x8F give
                        // "0-3-05-17" and "08:30:15".
                        si.DataStr.Add((((data.T01 << 4) + (data.T02 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T02 << 2) + (data.T03 >> 6)) & 0x3f).ToString("D2")
                            + ":" + (data.T03 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd0 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T10 >> 4).ToString() + "-" + ((data.T10 & 0xf)).ToString("D2") + "-" + ((data.T11 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T11 << 4) + (data.T12 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T12 << 2) + (data.T13 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T13 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd1 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T20 >> 4).ToString() + "-" + ((data.T20 & 0xf)).ToString("D2") + "-" + ((data.T21 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T21 << 4) + (data.T22 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T22 << 2) + (data.T23 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T23 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd2 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T30 >> 4).ToString() + "-" + ((data.T30 & 0xf)).ToString("D2") + "-" + ((data.T31 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T31 << 4) + (data.T32 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T32 << 2) + (data.T33 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T33 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd3 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T40 >> 4).ToString() + "-" + ((data.T40 & 0xf)).ToString("D2") + "-" + ((data.T41 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T41 << 4) + (data.T42 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T42 << 2) + (data.T43 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T43 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd4 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T50 >> 4).ToString() + "-" + ((data.T50 & 0xf)).ToString("D2") + "-" + ((data.T51 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T51 << 4) + (data.T52 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T52 << 2) + (data.T53 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T53 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd5 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T60 >> 4).ToString() + "-" + ((data.T60 & 0xf)).ToString("D2") + "-" + ((data.T61 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T61 << 4) + (data.T62 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T62 << 2) + (data.T63 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T63 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd6 / 10.0).ToString("F1"));

                        // This branch has no duplicate check and sets no database column list.
                    }
                    else
                    {
                        // Any nibble not matched above, mode 0 included, takes this branch and is
                        // decoded as a mode-0 frame.
                        byte[] meterTime = new byte[6];
                        uint[] tmp = new uint[6];
                        if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        {
                            SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0 data;

                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0>(Payload.Reverse().ToArray());
                            meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                            meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                            meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                            meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                            meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                            meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                            System.DateTime nowTime = System.DateTime.Now;
                            int year = nowTime.Year / 10 * 10;
                            if(nowTime.Year % 10 == 0)
                            {
                                if(meterTime[0]==9)
                                {
                                    year -= 10;
                                }
                            }

                            dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                            dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Normal");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                            // Only kW0 and kW1 exist in this layout, and both use the bit-15
                            // scale.
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            // Unlike mode 2, kWh and PF are in hundredths here, so 12345 prints as
                            // "123.45".
                            si.DataStr.Add((data.kWh0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.kWh1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.PF0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.PF1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V2 / 10.0).ToString("F1"));
                            // The six Ithd values and the three Vthd values are written unscaled.
                            si.DataStr.Add((data.Ithd_0).ToString("D1"));
                            si.DataStr.Add((data.Ithd_1).ToString("D1"));
                            si.DataStr.Add((data.Ithd_2).ToString("D1"));
                            si.DataStr.Add((data.Ithd_3).ToString("D1"));
                            si.DataStr.Add((data.Ithd_4).ToString("D1"));
                            si.DataStr.Add((data.Ithd_5).ToString("D1"));
                            si.DataStr.Add((data.Vthd_0).ToString("D1"));
                            si.DataStr.Add((data.Vthd_1).ToString("D1"));
                            si.DataStr.Add((data.Vthd_2).ToString("D1"));
                            si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                            si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));

                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_T_SERIES_V1_EXT_NONE_M0_DB_FIELD_NAME) + ")";
                            }
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M0 data;

                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_T_SERIES_V1_1P2W_EXT_NONE_M0>(Payload.Reverse().ToArray());
                            meterTime[0] = (byte)((data.DateTime >> 28) & 0xF);
                            meterTime[1] = (byte)((data.DateTime >> 24) & 0xF);
                            meterTime[2] = (byte)((data.DateTime >> 18) & 0x1F);
                            meterTime[3] = (byte)((data.DateTime >> 12) & 0x1F);
                            meterTime[4] = (byte)((data.DateTime >> 6) & 0x3F);
                            meterTime[5] = (byte)((data.DateTime >> 0) & 0x3F);
                            System.DateTime nowTime = System.DateTime.Now;
                            int year = nowTime.Year / 10 * 10;
                            if(nowTime.Year % 10 == 0)
                            {
                                if(meterTime[0]==9)
                                {
                                    year -= 10;
                                }
                            }
                            dataDate = (((uint)(meterTime[0])) << 16) + (((uint)(meterTime[1])) << 8) + ((uint)(meterTime[2]));
                            dataTime = (((uint)(meterTime[3])) << 16) + (((uint)(meterTime[4])) << 8) + ((uint)(meterTime[5]));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            tmp[2] = (data.kW2 & 32767);
                            if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                            tmp[3] = (data.kW3 & 32767);
                            if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                            tmp[4] = (data.kW4 & 32767);
                            if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                            tmp[5] = (data.kW5 & 32767);
                            if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Normal");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                            // This 1P2W layout writes kWh as raw integers, followed by a single PF
                            // and a single voltage.
                            si.DataStr.Add((data.kWh0).ToString());
                            si.DataStr.Add((data.kWh1).ToString());
                            si.DataStr.Add((data.kWh2).ToString());
                            si.DataStr.Add((data.kWh3).ToString());
                            si.DataStr.Add((data.kWh4).ToString());
                            si.DataStr.Add((data.kWh5).ToString());
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((meterTime[0] + year).ToString() + "-" + meterTime[1].ToString("D2") + "-" + meterTime[2].ToString("D2"));
                            si.DataStr.Add(meterTime[3].ToString("D2") + ":" + meterTime[4].ToString("D2") + ":" + meterTime[5].ToString("D2"));

                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DB_FIELD_NAME) + ")";
                            }
                        }
                    }
                    break;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_11X:             /*IWSN-11x*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_12X:             /*IWSN-12x*/
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_13X:             /*IWSN-13x*/
                    // The 11X, 12X and 13X share one decode. Their timestamps are plain bytes, so
                    // no decade logic is needed.
                    if ((Payload[0] & 0xf) == (byte)(SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1))
                    {
                        SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1>(Payload.Reverse().ToArray());
                        // These models send the date and time as separate bytes, with the year
                        // counted from 2000. For example, T0 = 24 gives 2024.
                        dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                        dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                        if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                        si.DataDate = dataDate;
                        si.DataTime = dataTime;
                        si.DataStr.Clear();
                        if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF (NoDB)");
                        else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF (NoLog)");
                        else si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF");
                        si.DataStr.Add(data.Status.ToString("D"));
                        if ((data.Status & 0x4000) == 0x4000)
                        {
                            si.DataStr.Add((data.I0 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I2 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I3 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I4 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I5 / 1000.0).ToString("F3"));
                        }
                        else
                        {
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                        }
                        si.DataStr.Add((data.PF0 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF1 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF2 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF3 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF4 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF5 / 10000.0).ToString("F4"));
                        if ((data.Status & 0x4000) == 0x4000)
                        {
                            si.DataStr.Add((data.V0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V2 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V3 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V4 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V5 / 100.0).ToString("F2"));
                        }
                        else
                        {
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V5 / 10.0).ToString("F1"));
                        }
                        si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                        si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DB_FIELD_NAME) + ")";
                        }

                    }
                    else if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2)    // loop 2
                    {
                        uint[] tmp = new uint[6];
                        // Power status 1B selects the 1P2W layout. Both choices share the mode-2
                        // column list.
                        if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        {
                            SlaveDataStruct.IWSN_9603_EXT_NONE_M2 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_EXT_NONE_M2>(Payload.Reverse().ToArray());
                            dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                            dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            tmp[2] = (data.kW2 & 32767);
                            if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                            tmp[3] = (data.kW3 & 32767);
                            if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                            tmp[4] = (data.kW4 & 32767);
                            if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                            tmp[5] = (data.kW5 & 32767);
                            if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh2 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh3 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh4 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh5 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                            si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M2 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M2>(Payload.Reverse().ToArray());
                            dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                            dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            tmp[2] = (data.kW2 & 32767);
                            if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                            tmp[3] = (data.kW3 & 32767);
                            if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                            tmp[4] = (data.kW4 & 32767);
                            if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                            tmp[5] = (data.kW5 & 32767);
                            if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh2 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh3 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh4 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.kWh5 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                            si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        }
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3)    // loop 3
                    {
                        if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        {
                            SlaveDataStruct.IWSN_9603_EXT_NONE_M3 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_EXT_NONE_M3>(Payload.Reverse().ToArray());
                            dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                            dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString());
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add(data.ChNo.ToString());
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            // For this group, Ithd and Vthd are in hundredths, so 1234 prints as
                            // "12.34".
                            si.DataStr.Add((data.Ithd0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.kW0 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Ithd1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.kW1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                            si.DataStr.Add((data.PF1 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Vthd / 100.0).ToString("F2"));
                            si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                            si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M3 data;
                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M3>(Payload.Reverse().ToArray());
                            dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                            dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString());
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add(data.ChNo.ToString());
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Ithd0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.kW0 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0).ToString());
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Ithd1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.kW1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh1).ToString());
                            si.DataStr.Add((data.PF1 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V / 10.0).ToString("F1"));
                            si.DataStr.Add((data.Vthd / 100.0).ToString("F2"));
                            si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                            si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        }
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if (((Payload[0] & 0xf) >= (uint)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_4)  &&  /*ex loop*/
                        ((Payload[0] & 0xf) <= (uint)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_6))
                    {
                        SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M4 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M4>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        si.DataStr.Add(data.Status.ToString("X4") + "h-V_Drop_" + ((uint)(Payload[0] & 0xf) - 4).ToString());
                        si.DataStr.Add(data.Status.ToString("D"));
                        si.DataStr.Add("0" + "-" + (data.T00 >> 4).ToString() + "-" + ((data.T00 & 0xf)).ToString("D2") + "-" + ((data.T01 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T01 << 4) + (data.T02 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T02 << 2) + (data.T03 >> 6)) & 0x3f).ToString("D2")
                            + ":" + (data.T03 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd0 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T10 >> 4).ToString() + "-" + ((data.T10 & 0xf)).ToString("D2") + "-" + ((data.T11 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T11 << 4) + (data.T12 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T12 << 2) + (data.T13 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T13 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd1 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T20 >> 4).ToString() + "-" + ((data.T20 & 0xf)).ToString("D2") + "-" + ((data.T21 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T21 << 4) + (data.T22 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T22 << 2) + (data.T23 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T23 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd2 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T30 >> 4).ToString() + "-" + ((data.T30 & 0xf)).ToString("D2") + "-" + ((data.T31 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T31 << 4) + (data.T32 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T32 << 2) + (data.T33 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T33 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd3 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T40 >> 4).ToString() + "-" + ((data.T40 & 0xf)).ToString("D2") + "-" + ((data.T41 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T41 << 4) + (data.T42 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T42 << 2) + (data.T43 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T43 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd4 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T50 >> 4).ToString() + "-" + ((data.T50 & 0xf)).ToString("D2") + "-" + ((data.T51 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T51 << 4) + (data.T52 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T52 << 2) + (data.T53 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T53 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd5 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T60 >> 4).ToString() + "-" + ((data.T60 & 0xf)).ToString("D2") + "-" + ((data.T61 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T61 << 4) + (data.T62 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T62 << 2) + (data.T63 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T63 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd6 / 10.0).ToString("F1"));

                    }
                    else
                    {
                        uint[] tmp = new uint[6];
                        if (PwrStatus != (byte)SlaveDataStruct.eIBeaconPwrStatus.IWSN_PWR_STATUS_18650B_1B)
                        {
                            SlaveDataStruct.IWSN_9603_EXT_NONE_M0 data;

                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_EXT_NONE_M0>(Payload.Reverse().ToArray());
                            dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                            dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Normal");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                            // In this three-phase mode-0 layout, kW0 and kW1 are divided directly,
                            // without the bit-15 scale used in the other layouts.
                            si.DataStr.Add((data.kW0 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kW1 / 1000.0).ToString("F3"));
                            // kWh is in hundredths and PF in ten-thousandths, and both are shown
                            // with two decimals.
                            si.DataStr.Add((data.kWh0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.kWh1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.PF1 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                            si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));

                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_EXT_NONE_M0_DB_FIELD_NAME) + ")";
                            }
                        }
                        else
                        {
                            SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0 data;

                            data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0>(Payload.Reverse().ToArray());
                            dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                            dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                            if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                            si.DataDate = dataDate;
                            si.DataTime = dataTime;
                            si.DataStr.Clear();
                            tmp[0] = (data.kW0 & 32767);
                            if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                            tmp[1] = (data.kW1 & 32767);
                            if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                            tmp[2] = (data.kW2 & 32767);
                            if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                            tmp[3] = (data.kW3 & 32767);
                            if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                            tmp[4] = (data.kW4 & 32767);
                            if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                            tmp[5] = (data.kW5 & 32767);
                            if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                            if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoDB)");
                            else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoLog)");
                            else si.DataStr.Add(data.Status.ToString("X4") + "h-Normal");
                            si.DataStr.Add(data.Status.ToString("D"));
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                            si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                            si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.kWh0).ToString());
                            si.DataStr.Add((data.kWh1).ToString());
                            si.DataStr.Add((data.kWh2).ToString());
                            si.DataStr.Add((data.kWh3).ToString());
                            si.DataStr.Add((data.kWh4).ToString());
                            si.DataStr.Add((data.kWh5).ToString());
                            si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                            si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));

                            if (IsLogDataToDB)
                            {
                                strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DB_FIELD_NAME) + ")";
                            }
                        }
                    }
                    break;
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_14X:             /*IWSN-14x*/
                // IWSN_15X has a decode branch here but no entry in the working-mode switch above.
                // It would be dropped there before reaching this point.
                case (byte)SlaveDataStruct.eIBeaconModel_ID.IWSN_15X:             /*IWSN-15x*/
                    // The 14X decodes the 1P2W layouts in modes 2, 3 and 0 without testing the
                    // power status.
                    if ((Payload[0] & 0xf) == (byte)(SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_1))
                    {
                        SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1>(Payload.Reverse().ToArray());
                        dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                        dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                        if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                        si.DataDate = dataDate;
                        si.DataTime = dataTime;
                        si.DataStr.Clear();
                        if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF (NoDB)");
                        else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF (NoLog)");
                        else si.DataStr.Add(data.Status.ToString("X4") + "h-C_V_PF");
                        si.DataStr.Add(data.Status.ToString("D"));
                        if ((data.Status & 0x4000) == 0x4000)
                        {
                            si.DataStr.Add((data.I0 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I1 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I2 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I3 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I4 / 1000.0).ToString("F3"));
                            si.DataStr.Add((data.I5 / 1000.0).ToString("F3"));
                        }
                        else
                        {
                            si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                        }
                        si.DataStr.Add((data.PF0 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF1 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF2 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF3 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF4 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.PF5 / 10000.0).ToString("F4"));
                        if ((data.Status & 0x4000) == 0x4000)
                        {
                            si.DataStr.Add((data.V0 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V1 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V2 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V3 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V4 / 100.0).ToString("F2"));
                            si.DataStr.Add((data.V5 / 100.0).ToString("F2"));
                        }
                        else
                        {
                            si.DataStr.Add((data.V0 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V1 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V2 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V3 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V4 / 10.0).ToString("F1"));
                            si.DataStr.Add((data.V5 / 10.0).ToString("F1"));
                        }
                        si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                        si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M1_DB_FIELD_NAME) + ")";
                        }

                    }
                    else if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_2)    // loop 2
                    {
                        uint[] tmp = new uint[6];
                        SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M2 data;
                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M2>(Payload.Reverse().ToArray());
                        dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                        dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                        if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                        si.DataDate = dataDate;
                        si.DataTime = dataTime;
                        si.DataStr.Clear();
                        tmp[0] = (data.kW0 & 32767);
                        if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                        tmp[1] = (data.kW1 & 32767);
                        if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                        tmp[2] = (data.kW2 & 32767);
                        if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                        tmp[3] = (data.kW3 & 32767);
                        if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                        tmp[4] = (data.kW4 & 32767);
                        if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                        tmp[5] = (data.kW5 & 32767);
                        if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                        if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode)) ) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoDB)");
                        else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh (NoLog)");
                        else si.DataStr.Add(data.Status.ToString("X4") + "h-kW_kWh");
                        si.DataStr.Add(data.Status.ToString("D"));
                        si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                        si.DataStr.Add((data.kWh0 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.kWh1 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.kWh2 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.kWh3 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.kWh4 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.kWh5 / 10000.0).ToString("F4"));
                        si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                        si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M2_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if ((Payload[0] & 0xf) == (byte)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_3)    // loop 3
                    {
                        SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M3 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M3>(Payload.Reverse().ToArray());
                        dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                        dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                        if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                        si.DataDate = dataDate;
                        si.DataTime = dataTime;
                        si.DataStr.Clear();
                        if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoDB)");
                        else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString() + " (NoLog)");
                        else si.DataStr.Add(data.Status.ToString("X4") + "h-Engineer_G" + data.ChNo.ToString());
                        si.DataStr.Add(data.Status.ToString("D"));
                        si.DataStr.Add(data.ChNo.ToString());
                        si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.Ithd0 / 100.0).ToString("F2"));
                        si.DataStr.Add((data.kW0 / 1000.0).ToString("F3"));
                        si.DataStr.Add((data.kWh0).ToString());
                        si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                        si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.Ithd1 / 100.0).ToString("F2"));
                        si.DataStr.Add((data.kW1 / 1000.0).ToString("F3"));
                        si.DataStr.Add((data.kWh1).ToString());
                        si.DataStr.Add((data.PF1 / 10000.0).ToString("F2"));
                        si.DataStr.Add((data.V / 10.0).ToString("F1"));
                        si.DataStr.Add((data.Vthd / 100.0).ToString("F2"));
                        si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                        si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M3_DB_FIELD_NAME) + ")";
                        }
                    }
                    else if (((Payload[0] & 0xf) >= (uint)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_4)  &&  /*ex loop*/
                        ((Payload[0] & 0xf) <= (uint)SlaveDataStruct.eIBeaconOpMode.IWSN_96X_13X_3P_POWER_HARMONIC_METER_V1_M_6))
                    {
                        SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M4 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_9601_EXT_NONE_M4>(Payload.Reverse().ToArray());
                        si.DataStr.Clear();
                        si.DataStr.Add(data.Status.ToString("X4") + "h-V_Drop_" + ((uint)(Payload[0] & 0xf) - 4).ToString());
                        si.DataStr.Add(data.Status.ToString("D"));
                        si.DataStr.Add("0" + "-" + (data.T00 >> 4).ToString() + "-" + ((data.T00 & 0xf)).ToString("D2") + "-" + ((data.T01 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T01 << 4) + (data.T02 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T02 << 2) + (data.T03 >> 6)) & 0x3f).ToString("D2")
                            + ":" + (data.T03 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd0 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T10 >> 4).ToString() + "-" + ((data.T10 & 0xf)).ToString("D2") + "-" + ((data.T11 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T11 << 4) + (data.T12 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T12 << 2) + (data.T13 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T13 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd1 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T20 >> 4).ToString() + "-" + ((data.T20 & 0xf)).ToString("D2") + "-" + ((data.T21 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T21 << 4) + (data.T22 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T22 << 2) + (data.T23 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T23 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd2 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T30 >> 4).ToString() + "-" + ((data.T30 & 0xf)).ToString("D2") + "-" + ((data.T31 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T31 << 4) + (data.T32 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T32 << 2) + (data.T33 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T33 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd3 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T40 >> 4).ToString() + "-" + ((data.T40 & 0xf)).ToString("D2") + "-" + ((data.T41 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T41 << 4) + (data.T42 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T42 << 2) + (data.T43 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T43 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd4 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T50 >> 4).ToString() + "-" + ((data.T50 & 0xf)).ToString("D2") + "-" + ((data.T51 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T51 << 4) + (data.T52 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T52 << 2) + (data.T53 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T53 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd5 / 10.0).ToString("F1"));
                        si.DataStr.Add("0" + "-" + (data.T60 >> 4).ToString() + "-" + ((data.T60 & 0xf)).ToString("D2") + "-" + ((data.T61 >> 2) & 0x3f).ToString("D2"));
                        si.DataStr.Add((((data.T61 << 4) + (data.T62 >> 4)) & 0x3f).ToString("D2") + ":" + (((data.T62 << 2) + (data.T63 >> 6)) & 0x3f).ToString("D2")
                           + ":" + (data.T63 & 0x3f).ToString("D2"));
                        si.DataStr.Add((data.Vd6 / 10.0).ToString("F1"));

                    }
                    else
                    {
                        uint[] tmp = new uint[6];
                        SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0 data;

                        data = ByteArrayToStructure<SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0>(Payload.Reverse().ToArray());
                        dataDate = (((uint)(data.T0)) << 16) + (((uint)(data.T1)) << 8) + ((uint)(data.T2));
                        dataTime = (((uint)(data.T3)) << 16) + (((uint)(data.T4)) << 8) + ((uint)(data.T5));
                        if ((si.DataDate == dataDate) && (si.DataTime == dataTime)) return;
                        si.DataDate = dataDate;
                        si.DataTime = dataTime;
                        si.DataStr.Clear();
                        tmp[0] = (data.kW0 & 32767);
                        if (data.kW0 > 32767) tmp[0] = tmp[0] * 100;
                        tmp[1] = (data.kW1 & 32767);
                        if (data.kW1 > 32767) tmp[1] = tmp[1] * 100;
                        tmp[2] = (data.kW2 & 32767);
                        if (data.kW2 > 32767) tmp[2] = tmp[2] * 100;
                        tmp[3] = (data.kW3 & 32767);
                        if (data.kW3 > 32767) tmp[3] = tmp[3] * 100;
                        tmp[4] = (data.kW4 & 32767);
                        if (data.kW4 > 32767) tmp[4] = tmp[4] * 100;
                        tmp[5] = (data.kW5 & 32767);
                        if (data.kW5 > 32767) tmp[5] = tmp[5] * 100;
                        if (IsLogDataToDB && ((si.IsWorkingModeDiff) || (si.IsNotDataLogWorkingMode))) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoDB)");
                        else if(IsLogDataToFile && (si.IsNotDataLogWorkingMode)) si.DataStr.Add(data.Status.ToString("X4") + "h-Normal (NoLog)");
                        else si.DataStr.Add(data.Status.ToString("X4") + "h-Normal");
                        si.DataStr.Add(data.Status.ToString("D"));
                        si.DataStr.Add((data.I0 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I1 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I2 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I3 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I4 / 10.0).ToString("F1"));
                        si.DataStr.Add((data.I5 / 10.0).ToString("F1"));
                        si.DataStr.Add((tmp[0] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[1] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[2] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[3] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[4] / 1000.0).ToString("F3"));
                        si.DataStr.Add((tmp[5] / 1000.0).ToString("F3"));
                        si.DataStr.Add((data.kWh0).ToString());
                        si.DataStr.Add((data.kWh1).ToString());
                        si.DataStr.Add((data.kWh2).ToString());
                        si.DataStr.Add((data.kWh3).ToString());
                        si.DataStr.Add((data.kWh4).ToString());
                        si.DataStr.Add((data.kWh5).ToString());
                        si.DataStr.Add((data.PF0 / 10000.0).ToString("F2"));
                        // V0 is divided by 10 but shown with two decimals, so 2205 prints as
                        // "220.50".
                        si.DataStr.Add((data.V0 / 10.0).ToString("F2"));
                        si.DataStr.Add((data.T0 + 2000).ToString() + "-" + data.T1.ToString("D2") + "-" + data.T2.ToString("D2"));
                        si.DataStr.Add(data.T3.ToString("D2") + ":" + data.T4.ToString("D2") + ":" + data.T5.ToString("D2"));
                        if (IsLogDataToDB)
                        {
                            strDBData = " (" + string.Join(",", SlaveDataStruct.COMMON_DB_FIELD_NAME) + "," + string.Join(",", SlaveDataStruct.IWSN_9603_1P2W_9601_EXT_NONE_M0_DB_FIELD_NAME) + ")";
                        }
                    }
                    break;

                default:
                    return;

            }

            // The counters and the last-seen time only advance for a reading that decoded and was
            // not a duplicate.
            si.TotalGetRFData++;
            // TotalSupData counts only readings from command 0xF9, so it never exceeds
            // TotalGetRFData.
            if (CmdCode == 0xF9) si.TotalSupData++;
            // LastGetTime is local time. It moves only when a reading is accepted, so it shows the
            // last new reading rather than the last callback.
            si.LastGetTime = System.DateTime.Now;
            // strData is cleared here because it held the CSV header text; below it holds the data
            // columns.
            strData = "";

            // File logging takes priority. The database is used only when file logging is off.
            if (IsLogDataToFile)
            {
                // While file logging is on, a mode marked as not logged is skipped here. Because
                // of the else below, such a reading never reaches the database either.
                if (!si.IsNotDataLogWorkingMode)
                {
                    try
                    {
                        // The eight leading columns (time, RF serial, firmware, model, extension,
                        // duty cycle, power status, RSSI) must stay in the order of
                        // COMMON_DATA_TITLE. The trailing comma separates them from the model
                        // columns.
                        if (si.DataStr.Count != 0)
                        {
                            strData = string.Join(",", si.DataStr.ToArray());
                            // The row time is taken again at write time and may differ slightly
                            // from the time used for the file name. RxSN, ModelNo, ExtNo,
                            // PwrStatus and RSSI are written as raw numbers, and DutyCycle as
                            // decoded above.
                            File.AppendAllText(strFileName, string.Format("{0},{1},{2},{3},{4},{5},{6},{7},",
                               System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), RxSN, (FWVer / 10.0).ToString("F1"), ModelNo, ExtNo,
                              si.DutyCycle, PwrStatus, RSSI) + strData + Environment.NewLine);

                        }
                        else
                        {
                            // An empty DataStr gives only the eight leading columns, with no
                            // trailing comma.
                            File.AppendAllText(strFileName, string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                               System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), RxSN, (FWVer / 10.0).ToString("F1"), ModelNo, ExtNo,
                              si.DutyCycle, PwrStatus, RSSI) + Environment.NewLine);
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        // A write failure drops only this row. The error is shown in a message
                        // box, which blocks until it is closed.
                        MessageBox.Show(ex.Message);
                    }
                }
               
            }
            else if (IsLogDataToDB)
            {
                // Readings from a node whose mode differs from its configuration, or whose mode is
                // not logged, are kept out of the database. This matches the "(NoDB)" tag on
                // screen.
                if (si.IsWorkingModeDiff == false && (!si.IsNotDataLogWorkingMode))
                {
                    
                    // When a model branch decodes nothing, DataStr still holds the previous row.
                    // Those values are then queued again with the new leading columns.
                    if (si.DataStr.Count != 0)
                    {
                        // This replaces the column list built during decoding with the values row.
                        // Every value is quoted, in the same leading-column order as the file row,
                        // with the interface name added.
                        strDBData = "('" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "','" + strInterface + "','" + APID.ToString("D2") + "','" + NodeID.ToString("D2") + "','" +
                       RxSN + "','" + (FWVer / 10.0).ToString("F1") + "','" + ModelNo + "','" + ExtNo + "','" + si.DutyCycle + "','" + PwrStatus + "','" + RSSI + "','"
                          + string.Join("','", si.DataStr.ToArray()) + "')";
                    }
                    else
                    {
                        // With no data columns, the row carries only the eleven leading values.
                        // APID and NodeID are written padded to two digits.
                        strDBData = string.Format("('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}')",
                        System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), strInterface, APID.ToString("D2"), NodeID.ToString("D2"), RxSN, (FWVer / 10.0).ToString("F1"), ModelNo, ExtNo, si.DutyCycle,
                           PwrStatus, RSSI);
                    }

                    // The row is only queued by the node's table index. The database write happens
                    // elsewhere.
                    SqlDataSaver.SaveToDataBuf(si.DBTableIdx, strDBData);
                }
            }
        }
    }
}
