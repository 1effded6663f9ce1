using System;
using System.Windows.Forms;
using iWSNDataCollector_Net;

namespace iWSN_Utility
{
    /// <summary>
    /// Asks for the settings of an iWSN-200E, checked with loadConfig's rules: IP octets 0 ~ 255
    /// and not 127.0.0.1, port 0 ~ 65535, an IP:port no other iWSN-200E or MDC-711D uses, RF
    /// channel 0 ~ 15, GID 0 ~ 3, Modbus timeout 500 ~ 10000 ms, polling interval
    /// 0 ~ 2147483647 ms, and the listed AP duty, time-sync mode and sensor duty. A bad value is
    /// reported and the dialog stays open; on OK, Result holds the new EthernetAP.
    /// </summary>
    public partial class EthernetAPDialog : Form
    {
        private readonly Main.EthernetAP Editing;

        /// <summary>
        /// The iWSN-200E built from the inputs once OK passed every check; null before that.
        /// </summary>
        public Main.EthernetAP Result { get; private set; }

        /// <summary>
        /// EditEAP is the iWSN-200E to modify (it is skipped in the IP:port check), or null to add
        /// a new one.
        /// </summary>
        public EthernetAPDialog(Main.EthernetAP EditEAP)
        {
            InitializeComponent();

            Editing = EditEAP;
            Text = (EditEAP == null) ? "Add iWSN Ethernet Concentrator" : "Modify " + EditEAP.Name;
            if (EditEAP == null)
            {
                EditEAP = new Main.EthernetAP("", "", 2, 0, 0, 0, 0, 502, 0, 0, 3000, 100, 10000, 10, iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE, true);
            }

            Main.ShowIPPort(IPBoxes(), textBoxPort, (Editing == null) ? null : Editing.IP_Port, 502);
            textBoxRFCh.Text = EditEAP.RFCh.ToString();
            textBoxGID.Text = EditEAP.GID.ToString();
            textBoxModbusTimeout.Text = EditEAP.ModbusTimeout.ToString();
            textBoxPollingInterval.Text = EditEAP.TxCommInterval.ToString();
            Main.FillValueComboBox(comboBoxAPTimeSyncDuty, Main.APTimeSyncDutyList, null, EditEAP.TimeSyncToAP);
            Main.FillValueComboBox(comboBoxTimeSyncMode, Main.EAPTimeSyncModeList, Main.EAPTimeSyncModeText, EditEAP.TimeSyncMode);
            Main.FillValueComboBox(comboBoxSlaveTimeSyncDuty, Main.SlaveTimeSyncDutyList, null, EditEAP.TimeSyncToSlave);
            checkBoxEnable.Checked = EditEAP.IsEnable;
            textBoxAlias.Text = EditEAP.Alias;
        }

        private TextBox[] IPBoxes()
        {
            return new TextBox[] { textBoxIP1, textBoxIP2, textBoxIP3, textBoxIP4 };
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A refused value leaves DialogResult at None, so the dialog stays open.
            Result = ReadInputs();
            DialogResult = (Result != null) ? DialogResult.OK : DialogResult.None;
        }

        private Main.EthernetAP ReadInputs()
        {
            byte[] IP;
            ushort Port;
            string IPPort, Alias;
            uint RFCh, GID, ModbusTimeout, PollingInterval, APTimeSyncDuty, TimeSyncMode, SlaveTimeSyncDuty;

            if (Main.ReadIPPort(IPBoxes(), textBoxPort, Editing, out IP, out Port, out IPPort) == false ||
                Main.ReadUIntInRange(textBoxRFCh, "RFCh", 0, 15, out RFCh) == false ||
                Main.ReadUIntInRange(textBoxGID, "GID", 0, 3, out GID) == false ||
                Main.ReadUIntInRange(textBoxModbusTimeout, "ModbusTimeout", 500, 10000, out ModbusTimeout) == false ||
                Main.ReadUIntInRange(textBoxPollingInterval, "PollingInterval", 0, 2147483647, out PollingInterval) == false ||
                Main.ReadComboValue(comboBoxAPTimeSyncDuty, Main.APTimeSyncDutyList, "APTimeSyncDuty", out APTimeSyncDuty) == false ||
                Main.ReadComboValue(comboBoxTimeSyncMode, Main.EAPTimeSyncModeList, "TimeSyncMode", out TimeSyncMode) == false ||
                Main.ReadComboValue(comboBoxSlaveTimeSyncDuty, Main.SlaveTimeSyncDutyList, "SlaveTimeSyncDuty", out SlaveTimeSyncDuty) == false ||
                Main.ReadAlias(textBoxAlias, out Alias) == false)
            {
                return null;
            }

            String EAPName = "iWSN-200E [" + IPPort + "] RF" + RFCh.ToString("00") + "_GID" + GID.ToString();
            return new Main.EthernetAP(EAPName, Alias, 2, IP[0], IP[1], IP[2], IP[3], Port, (byte)RFCh, (byte)GID, ModbusTimeout, PollingInterval,
                                       APTimeSyncDuty, (byte)SlaveTimeSyncDuty, (byte)TimeSyncMode, checkBoxEnable.Checked);
        }
    }
}
