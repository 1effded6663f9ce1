using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using iWSNDataCollector_Net;

namespace iWSN_Utility
{
    public partial class Main : Form
    {
        // The value sets loadConfig accepts, shared by the device dialogs' drop-down lists.
        internal static readonly uint[] BaudList = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        internal static readonly uint[] APTimeSyncDutyList = { 1000, 3000, 5000, 10000, 15000, 30000, 60000 };
        internal static readonly uint[] SlaveTimeSyncDutyList = { 1, 3, 5, 10, 15, 30, 60 };

        // An iWSN-200E accepts all five time-sync modes; a UART AP only NONE and BROADCAST_DUTY.
        internal static readonly uint[] EAPTimeSyncModeList = { iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE,
                                                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_CLOCK,
                                                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_UNICAST_DUTY,
                                                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_CLOCK,
                                                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY };
        internal static readonly string[] EAPTimeSyncModeText = { "None", "Unicast clock", "Unicast duty", "Broadcast clock", "Broadcast duty" };
        internal static readonly uint[] UAPTimeSyncModeList = { iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE,
                                                                iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_BROADCAST_DUTY };
        internal static readonly string[] UAPTimeSyncModeText = { "None", "Broadcast duty" };

        // The start code refuses an MDC-711D with more sensors than this in total (Main.BeginOrStop.cs).
        private const int MAX_MDC711D_SLAVE_NUM = 217;

        /// <summary>
        /// Fills a drop-down list with Values (or with Texts, one per value) and selects the entry
        /// of SelectedValue, or the first entry when the value is not in the list.
        /// </summary>
        internal static void FillValueComboBox(ComboBox Box, uint[] Values, string[] Texts, uint SelectedValue)
        {
            Box.Items.Clear();
            for (int i = 0; i < Values.Length; i++)
            {
                Box.Items.Add((Texts == null) ? Values[i].ToString() : Texts[i]);
            }
            Box.SelectedIndex = Math.Max(Array.IndexOf(Values, SelectedValue), 0);
        }

        /// <summary>
        /// Shows an input error the way loadConfig does and puts the focus on the control to fix.
        /// The dialog stays open.
        /// </summary>
        internal static void ShowInputError(Control Box, string Text)
        {
            MessageBox.Show(Text, "Error");
            Box.Focus();
        }

        /// <summary>
        /// Reads the value a drop-down list stands for. Returns false, with a message, when nothing
        /// is chosen.
        /// </summary>
        internal static bool ReadComboValue(ComboBox Box, uint[] Values, string Title, out uint Value)
        {
            Value = 0;
            if (Box.SelectedIndex < 0 || Box.SelectedIndex >= Values.Length)
            {
                ShowInputError(Box, String.Format("{0} must be chosen from the list.", Title));
                return false;
            }
            Value = Values[Box.SelectedIndex];
            return true;
        }

        /// <summary>
        /// Reads a whole number from a text box and checks it is within Min ~ Max. Returns false,
        /// with a message, on anything else.
        /// </summary>
        internal static bool ReadUIntInRange(TextBox Box, string Title, uint Min, uint Max, out uint Value)
        {
            if (UInt32.TryParse(Box.Text.Trim(), out Value) == false || Value < Min || Value > Max)
            {
                ShowInputError(Box, String.Format("{0} must be {1} ~ {2}, but get \"{3}\".", Title, Min, Max, Box.Text));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads an alias. The configuration file is comma separated, so a comma is refused.
        /// </summary>
        internal static bool ReadAlias(TextBox Box, out string Alias)
        {
            Alias = Box.Text.Trim();
            if (Alias.Contains(","))
            {
                ShowInputError(Box, String.Format("Alias must not contain a comma, but get \"{0}\".", Alias));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the four IP octets and the port of an iWSN-200E or MDC-711D with loadConfig's
        /// rules: octets 0 ~ 255, port 0 ~ 65535, not 127.0.0.1, and an IP:port that no other
        /// iWSN-200E or MDC-711D uses (Self, the device being modified, is skipped). IPPortText is
        /// the "ip:port" text that goes into the device name.
        /// </summary>
        internal static bool ReadIPPort(TextBox[] IPBoxes, TextBox PortBox, object Self, out byte[] IP, out ushort Port, out string IPPortText)
        {
            IP = new byte[4];
            Port = 0;
            IPPortText = null;

            uint Value;
            for (int i = 0; i < 4; i++)
            {
                if (ReadUIntInRange(IPBoxes[i], "IP" + (i + 1).ToString(), 0, 255, out Value) == false)
                    return false;
                IP[i] = (byte)Value;
            }
            if (ReadUIntInRange(PortBox, "Port", 0, 65535, out Value) == false)
                return false;
            Port = (ushort)Value;

            String IPText = IP[0].ToString() + "." + IP[1].ToString() + "." + IP[2].ToString() + "." + IP[3].ToString();
            IPAddress ParsedIP;
            if (IPAddress.TryParse(IPText, out ParsedIP) == false || (IP[0] == 127 && IP[1] == 0 && IP[2] == 0 && IP[3] == 1))
            {
                ShowInputError(IPBoxes[0], String.Format("IP {0} is not valid.", IPText));
                return false;
            }

            IPPortText = ParsedIP.ToString() + ":" + Port.ToString();
            String Key = "[" + IPPortText + "]";
            String UsedBy = null;
            EthernetAP SameEAP = EAPList.Find(x => x.Name.Contains(Key) && ReferenceEquals(x, Self) == false);
            MDCInfo SameMDC = MDCList.Find(x => x.Name.Contains(Key) && ReferenceEquals(x, Self) == false);
            if (SameEAP != null)
                UsedBy = SameEAP.Name;
            else if (SameMDC != null)
                UsedBy = SameMDC.Name;
            if (UsedBy != null)
            {
                ShowInputError(IPBoxes[0], String.Format("{0} is already used by {1}.", IPPortText, UsedBy));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the IP and port kept in an IP_Port array ([6] = ip1.ip2, [7] = ip3.ip4, [8] = port)
        /// in the dialog's text boxes. A null IP_Port leaves the address empty for a new device.
        /// </summary>
        internal static void ShowIPPort(TextBox[] IPBoxes, TextBox PortBox, ushort[] IP_Port, ushort DefaultPort)
        {
            if (IP_Port == null)
            {
                PortBox.Text = DefaultPort.ToString();
                return;
            }
            string[] Parts = IPPortText(IP_Port).Split(',');
            for (int i = 0; i < 4; i++)
                IPBoxes[i].Text = Parts[i];
            PortBox.Text = Parts[4];
        }

        /// <summary>
        /// Returns the smallest number in Min ~ Max that IsUsed rejects, or Min when all are used.
        /// Used for the default port, Modbus ID and node ID of a new device.
        /// </summary>
        internal static uint FirstFreeNumber(uint Min, uint Max, Func<uint, bool> IsUsed)
        {
            for (uint Number = Min; Number <= Max; Number++)
            {
                if (IsUsed(Number) == false)
                    return Number;
            }
            return Min;
        }

        private void AddCOMPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddInterface(() => new COMPortDialog(null), Dlg => Dlg.Result, x => AddToList(COMList, x));
        }

        private void AddEthernetDataCollectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddInterface(() => new EthernetAPDialog(null), Dlg => Dlg.Result, x => AddToList(EAPList, x));
        }

        private void AddMDC711DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddInterface(() => new MDCDialog(null), Dlg => Dlg.Result, x => AddToList(MDCList, x));
        }

        /// <summary>
        /// Adds a COM port, iWSN-200E or MDC-711D under the "Computer" root, within the limit of
        /// MAX_TOTAL_INTERFACE_NUM interfaces.
        /// </summary>
        private void AddInterface<TDialog, TDevice>(Func<TDialog> CreateDialog, Func<TDialog, TDevice> Result, Func<TDevice, bool> AddToOwner)
            where TDialog : Form
            where TDevice : class
        {
            if (IsTreeEditRefused() == true || IsInterfaceLimitReached() == true)
                return;
            TDialog Dlg = CreateDialog();
            AddDevice(DevTree.Nodes[0], null, Dlg, () => Result(Dlg), x => AddToOwner((TDevice)x));
        }

        /// <summary>
        /// Adds an iWSN-200U/200R under the selected COM port or MDC-711D.
        /// </summary>
        private void AddCOMDataCollectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode ParentNode = DevTree.SelectedNode;
            object Owner = SelectedDeviceToEdit(x => x is COMInfo || x is MDCInfo);
            if (Owner == null)
                return;

            int MaxAPNum = (Owner is COMInfo) ? iWSNDataCollector.Limitation.MAX_COM_CHILD_NODE_NUM : iWSNDataCollector.Limitation.MAX_MDC711D_CHILD_NODE_NUM;
            if (IsChildLimitReached(ParentNode.Name, UARTAPSiblings(Owner).Count, MaxAPNum, "concentrators"))
                return;

            UARTAPDialog Dlg = new UARTAPDialog(UARTAPSiblings(Owner), null);
            AddDevice(ParentNode, Owner, Dlg, () => Dlg.Result,
                      x => (Owner is COMInfo) ? ((COMInfo)Owner).AddChild((UARTAP)x, ParentNode.Name) : ((MDCInfo)Owner).AddChild((UARTAP)x, ParentNode.Name));
        }

        /// <summary>
        /// Adds a sensor under the selected iWSN-200U/200R or iWSN-200E. The same path serves a
        /// UART AP under a COM port, one under an MDC-711D, and an iWSN-200E; the dialog applies
        /// the rules of the path it is given.
        /// </summary>
        private void AddSlavesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode APNode = DevTree.SelectedNode;
            object Owner = SelectedDeviceToEdit(x => x is UARTAP || x is EthernetAP);
            if (Owner == null)
                return;

            if (IsChildLimitReached(APNode.Name, SlaveSiblings(Owner).Count, iWSNDataCollector.Limitation.MAX_SLAVE_NUM_FOR_EACH_AP, "sensors"))
                return;
            MDCInfo MyMDC = MDCList.Find(x => x.Name == APNode.Parent.Name);
            if (MyMDC != null && IsChildLimitReached(MyMDC.Name, MyMDC.ChildNode.Sum(x => x.ChildNode.Count), MAX_MDC711D_SLAVE_NUM, "sensors"))
                return;

            SlaveDialog Dlg = CreateSlaveDialog(APNode, Owner, null);
            AddDevice(APNode, Owner, Dlg, () => Dlg.Result,
                      x => (Owner is UARTAP) ? ((UARTAP)Owner).AddChild((SlaveInfo)x, APNode.Name) : ((EthernetAP)Owner).AddChild((SlaveInfo)x, APNode.Name));
        }

        /// <summary>
        /// Shows Dialog and, on OK, hands the device it built to AddToOwner (which puts it in its
        /// list and returns false on a duplicate), then shows it under ParentNode and selects it.
        /// </summary>
        private void AddDevice(TreeNode ParentNode, object Owner, Form Dialog, Func<object> Result, Func<object, bool> AddToOwner)
        {
            object Device = ShowDeviceDialog(Dialog, Result);
            if (Device == null)
                return;

            int ImgIdx;
            if (AddToOwner(Device) == false)
            {
                MessageBox.Show(String.Format("Add {0} to list error.", DeviceName(Device, out ImgIdx)), "Error");
                return;
            }
            PlaceDeviceNode(ParentNode, new TreeNode(), Owner, Device);
        }

        private static bool AddToList<T>(List<T> List, T Item)
        {
            List.Add(Item);
            return true;
        }

        private void DeleteMeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DeleteSelectedDevice();
        }

        /// <summary>
        /// The Delete key does what "Delete Me" does.
        /// </summary>
        private void DevTree_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedDevice();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes the selected device, with everything under it, from its list and from the tree,
        /// then selects its parent. The "Computer" root is never removed.
        /// </summary>
        private void DeleteSelectedDevice()
        {
            TreeNode Node = DevTree.SelectedNode;
            object Device = SelectedDeviceToEdit(x => true);
            if (Device == null)
                return;

            TreeNode ParentNode = Node.Parent;
            ReplaceDevice(FindDeviceObject(ParentNode), Device, null);
            Node.Remove();
            DevTree.SelectedNode = ParentNode;
            ShowSelectedNode();
        }

        /// <summary>
        /// Opens the selected device's dialog filled with its settings. On OK the device is
        /// replaced by the one built from the dialog, which takes over the children. When the name
        /// changes, the node's key and text follow, and so do the children's parent names.
        /// </summary>
        private void modifyConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode Node = DevTree.SelectedNode;
            object Device = SelectedDeviceToEdit(x => true);
            if (Device == null)
                return;

            object Owner = FindDeviceObject(Node.Parent);
            object NewDevice = null;
            if (Device is COMInfo)
            {
                COMPortDialog Dlg = new COMPortDialog((COMInfo)Device);
                NewDevice = ShowDeviceDialog(Dlg, () => Dlg.Result);
            }
            else if (Device is EthernetAP)
            {
                EthernetAPDialog Dlg = new EthernetAPDialog((EthernetAP)Device);
                NewDevice = ShowDeviceDialog(Dlg, () => Dlg.Result);
            }
            else if (Device is MDCInfo)
            {
                MDCDialog Dlg = new MDCDialog((MDCInfo)Device);
                NewDevice = ShowDeviceDialog(Dlg, () => Dlg.Result);
            }
            else if (Device is UARTAP)
            {
                UARTAPDialog Dlg = new UARTAPDialog(UARTAPSiblings(Owner), (UARTAP)Device);
                NewDevice = ShowDeviceDialog(Dlg, () => Dlg.Result);
            }
            else if (Device is SlaveInfo)
            {
                SlaveDialog Dlg = CreateSlaveDialog(Node.Parent, Owner, (SlaveInfo)Device);
                NewDevice = ShowDeviceDialog(Dlg, () => Dlg.Result);
            }

            if (NewDevice == null)
                return;

            MoveChildren(Device, NewDevice);
            ReplaceDevice(Owner, Device, NewDevice);
            PlaceDeviceNode(Node.Parent, Node, Owner, NewDevice);
        }

        /// <summary>
        /// Returns the data object of the selected node when IsWanted accepts it and no collection
        /// is running; null otherwise (always for the "Computer" root).
        /// </summary>
        private object SelectedDeviceToEdit(Func<object, bool> IsWanted)
        {
            object Device = FindDeviceObject(DevTree.SelectedNode);
            if (Device == null || IsWanted(Device) == false || IsTreeEditRefused() == true)
                return null;
            return Device;
        }

        /// <summary>
        /// No device may be added, removed or changed while collecting: the start code built the
        /// collector's tables from the lists, and the callback finds devices by list position.
        /// </summary>
        private bool IsTreeEditRefused()
        {
            if (IsDataCollecting == true)
            {
                MessageBox.Show("Stop the data collection before changing the devices.", "Error");
                return true;
            }
            return false;
        }

        private bool IsInterfaceLimitReached()
        {
            if (COMList.Count + EAPList.Count + MDCList.Count >= iWSNDataCollector.Limitation.MAX_TOTAL_INTERFACE_NUM)
            {
                MessageBox.Show("The total number of interfaces exceeds the limitations", "Error");
                return true;
            }
            return false;
        }

        private static bool IsChildLimitReached(string ParentName, int Count, int MaxCount, string What)
        {
            if (Count >= MaxCount)
            {
                MessageBox.Show(String.Format("{0} already has {1} {2}, the most it can hold.", ParentName, Count, What), "Error");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows a device dialog and returns the device it built, or null when it was cancelled.
        /// </summary>
        private object ShowDeviceDialog(Form Dialog, Func<object> Result)
        {
            using (Dialog)
            {
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                    return Result();
            }
            return null;
        }

        /// <summary>
        /// Builds the sensor dialog for the UART AP or iWSN-200E of APNode, with the rules of its
        /// path: loadConfig checks availability and accepts working mode 0/1 for main types 2 ~ 8
        /// only for sensors under a COM port.
        /// </summary>
        private static SlaveDialog CreateSlaveDialog(TreeNode APNode, object Owner, SlaveInfo EditSensor)
        {
            bool IsUnderCOM = (FindDeviceObject(APNode.Parent) is COMInfo);
            byte ParentTimeSyncMode;
            string ParentParentName;
            if (Owner is UARTAP)
            {
                ParentTimeSyncMode = ((UARTAP)Owner).TimeSyncMode;
                ParentParentName = ((UARTAP)Owner).ParentName;
            }
            else
            {
                ParentTimeSyncMode = ((EthernetAP)Owner).TimeSyncMode;
                ParentParentName = "Computer";
            }
            bool IsParentTimeSyncOn = (ParentTimeSyncMode != iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE);
            return new SlaveDialog(SlaveSiblings(Owner), IsUnderCOM, IsParentTimeSyncOn, APNode.Name, ParentParentName, EditSensor);
        }

        /// <summary>
        /// Finds the data object of a tree node by its name and its parents' names, as
        /// UpdateTabControl does. Returns null for the "Computer" root and for unknown nodes.
        /// </summary>
        private static object FindDeviceObject(TreeNode Node)
        {
            if (Node == null || Node.Parent == null)
                return null;

            if (Node.Parent.Parent == null)
            {
                COMInfo MyCOM = COMList.Find(x => x.Name == Node.Name);
                if (MyCOM != null)
                    return MyCOM;
                EthernetAP MyEAP = EAPList.Find(x => x.Name == Node.Name);
                if (MyEAP != null)
                    return MyEAP;
                return MDCList.Find(x => x.Name == Node.Name);
            }

            object Owner = FindDeviceObject(Node.Parent);
            if (Owner is COMInfo || Owner is MDCInfo)
                return UARTAPSiblings(Owner).Find(x => x.Name == Node.Name);
            if (Owner is UARTAP || Owner is EthernetAP)
                return SlaveSiblings(Owner).Find(x => x.Name == Node.Name);
            return null;
        }

        private static List<UARTAP> UARTAPSiblings(object Owner)
        {
            return (Owner is COMInfo) ? ((COMInfo)Owner).ChildNode : ((MDCInfo)Owner).ChildNode;
        }

        private static List<SlaveInfo> SlaveSiblings(object Owner)
        {
            return (Owner is UARTAP) ? ((UARTAP)Owner).ChildNode : ((EthernetAP)Owner).ChildNode;
        }

        /// <summary>
        /// Puts NewItem in OldItem's place in List, or removes OldItem when NewItem is null.
        /// </summary>
        private static void ReplaceInList<T>(List<T> List, T OldItem, T NewItem) where T : class
        {
            int Idx = List.IndexOf(OldItem);
            if (Idx < 0)
                return;
            if (NewItem == null)
                List.RemoveAt(Idx);
            else
                List[Idx] = NewItem;
        }

        /// <summary>
        /// Replaces (or, with NewDevice null, removes) a device in the list that holds it: COMList,
        /// EAPList, MDCList, or the ChildNode list of its Owner.
        /// </summary>
        private static void ReplaceDevice(object Owner, object OldDevice, object NewDevice)
        {
            if (OldDevice is COMInfo)
                ReplaceInList(COMList, (COMInfo)OldDevice, (COMInfo)NewDevice);
            else if (OldDevice is EthernetAP)
                ReplaceInList(EAPList, (EthernetAP)OldDevice, (EthernetAP)NewDevice);
            else if (OldDevice is MDCInfo)
                ReplaceInList(MDCList, (MDCInfo)OldDevice, (MDCInfo)NewDevice);
            else if (OldDevice is UARTAP)
                ReplaceInList(UARTAPSiblings(Owner), (UARTAP)OldDevice, (UARTAP)NewDevice);
            else if (OldDevice is SlaveInfo)
                ReplaceInList(SlaveSiblings(Owner), (SlaveInfo)OldDevice, (SlaveInfo)NewDevice);
        }

        /// <summary>
        /// Hands OldDevice's children to NewDevice and points their ParentName (and, for sensors
        /// under a UART AP, ParentParentName) at the new name. When an AP's time-sync mode becomes
        /// NONE, its sensors lose auto package-loss recovery, as loadConfig would give them.
        /// </summary>
        private static void MoveChildren(object OldDevice, object NewDevice)
        {
            if (NewDevice is COMInfo)
            {
                COMInfo NewCOM = (COMInfo)NewDevice;
                NewCOM.ChildNode = ((COMInfo)OldDevice).ChildNode;
                SetUARTAPParent(NewCOM.ChildNode, NewCOM.Name);
            }
            else if (NewDevice is MDCInfo)
            {
                MDCInfo NewMDC = (MDCInfo)NewDevice;
                NewMDC.ChildNode = ((MDCInfo)OldDevice).ChildNode;
                SetUARTAPParent(NewMDC.ChildNode, NewMDC.Name);
            }
            else if (NewDevice is EthernetAP)
            {
                EthernetAP NewEAP = (EthernetAP)NewDevice;
                NewEAP.ChildNode = ((EthernetAP)OldDevice).ChildNode;
                SetSensorParent(NewEAP.ChildNode, NewEAP.Name, NewEAP.TimeSyncMode);
            }
            else if (NewDevice is UARTAP)
            {
                UARTAP NewAP = (UARTAP)NewDevice;
                NewAP.ParentName = ((UARTAP)OldDevice).ParentName;
                NewAP.ChildNode = ((UARTAP)OldDevice).ChildNode;
                SetSensorParent(NewAP.ChildNode, NewAP.Name, NewAP.TimeSyncMode);
            }
        }

        private static void SetUARTAPParent(List<UARTAP> APs, string ParentName)
        {
            foreach (UARTAP AP in APs)
            {
                AP.ParentName = ParentName;
                foreach (SlaveInfo Sensor in AP.ChildNode)
                {
                    Sensor.ParentParentName = ParentName;
                }
            }
        }

        private static void SetSensorParent(List<SlaveInfo> Sensors, string ParentName, byte ParentTimeSyncMode)
        {
            foreach (SlaveInfo Sensor in Sensors)
            {
                Sensor.ParentName = ParentName;
                if (ParentTimeSyncMode == iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE)
                    Sensor.AutoPackageLossRecovery = false;
            }
        }

        /// <summary>
        /// Sorts the list that holds Device by name, as loadConfig does, and returns the place of
        /// its node among its siblings. The root shows the COM ports, then the iWSN-200Es, then the
        /// MDC-711Ds, as loadConfig builds it.
        /// </summary>
        private static int SortDeviceList(object Owner, object Device)
        {
            if (Device is COMInfo)
            {
                COMList.Sort((x, y) => x.Name.CompareTo(y.Name));
                return COMList.IndexOf((COMInfo)Device);
            }
            if (Device is EthernetAP)
            {
                EAPList.Sort((x, y) => x.Name.CompareTo(y.Name));
                return COMList.Count + EAPList.IndexOf((EthernetAP)Device);
            }
            if (Device is MDCInfo)
            {
                MDCList.Sort((x, y) => x.Name.CompareTo(y.Name));
                return COMList.Count + EAPList.Count + MDCList.IndexOf((MDCInfo)Device);
            }
            if (Device is UARTAP)
            {
                UARTAPSiblings(Owner).Sort((x, y) => x.Name.CompareTo(y.Name));
                return UARTAPSiblings(Owner).IndexOf((UARTAP)Device);
            }
            SlaveSiblings(Owner).Sort((x, y) => x.Name.CompareTo(y.Name));
            return SlaveSiblings(Owner).IndexOf((SlaveInfo)Device);
        }

        /// <summary>
        /// The name (= node key and text) and tree image of a device, as loadConfig's tree build
        /// gives them. An iWSN-200U is APType 1.
        /// </summary>
        private static string DeviceName(object Device, out int ImgIdx)
        {
            if (Device is COMInfo)
            {
                ImgIdx = IconList.ImgCOM;
                return ((COMInfo)Device).Name;
            }
            if (Device is EthernetAP)
            {
                ImgIdx = IconList.Img200E;
                return ((EthernetAP)Device).Name;
            }
            if (Device is MDCInfo)
            {
                ImgIdx = IconList.ImgMDC711;
                return ((MDCInfo)Device).Name;
            }
            if (Device is UARTAP)
            {
                ImgIdx = (((UARTAP)Device).APType == 1) ? IconList.Img200U : IconList.Img200R;
                return ((UARTAP)Device).Name;
            }
            ImgIdx = SlaveConfig.SlaveMainType.IconImgList[((SlaveInfo)Device).ModelTypeIdx];
            return ((SlaveInfo)Device).Name;
        }

        /// <summary>
        /// Names Node after Device (key, text and image), puts it at its sorted place under
        /// ParentNode, selects it and refreshes the page. Serves both a new node and a modified one.
        /// </summary>
        private void PlaceDeviceNode(TreeNode ParentNode, TreeNode Node, object Owner, object Device)
        {
            int ImgIdx;
            string Name = DeviceName(Device, out ImgIdx);
            int Index = SortDeviceList(Owner, Device);

            DevTree.BeginUpdate();
            Node.Name = Name;
            Node.Text = Name;
            Node.ImageIndex = ImgIdx;
            Node.SelectedImageIndex = ImgIdx;
            // A renamed node moves to its new sorted place; a new node is inserted there.
            if (Node.Parent == null || Node.Index != Index)
            {
                bool IsExpanded = Node.IsExpanded;
                if (Node.Parent != null)
                    Node.Remove();
                ParentNode.Nodes.Insert(Math.Max(0, Math.Min(Index, ParentNode.Nodes.Count)), Node);
                if (IsExpanded == true)
                    Node.Expand();
            }
            ParentNode.Expand();
            DevTree.EndUpdate();

            DevTree.SelectedNode = Node;
            ShowSelectedNode();
        }
    }
}
