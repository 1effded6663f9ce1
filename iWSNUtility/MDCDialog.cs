using System;
using System.Windows.Forms;

namespace iWSN_Utility
{
    /// <summary>
    /// Asks for the settings of an MDC-711D, checked with loadConfig's rules: IP octets 0 ~ 255
    /// and not 127.0.0.1, port 0 ~ 65535, an IP:port no other iWSN-200E or MDC-711D uses, Modbus
    /// timeout 500 ~ 10000 ms, polling interval 0 ~ 10000 ms and a listed AP time-sync duty. A bad
    /// value is reported and the dialog stays open; on OK, Result holds the new MDCInfo.
    /// </summary>
    public partial class MDCDialog : Form
    {
        private readonly Main.MDCInfo Editing;

        /// <summary>
        /// The MDC-711D built from the inputs once OK passed every check; null before that.
        /// </summary>
        public Main.MDCInfo Result { get; private set; }

        /// <summary>
        /// EditMDC is the MDC-711D to modify (it is skipped in the IP:port check), or null to add a
        /// new one.
        /// </summary>
        public MDCDialog(Main.MDCInfo EditMDC)
        {
            InitializeComponent();

            Editing = EditMDC;
            Text = (EditMDC == null) ? "Add MDC-711D" : "Modify " + EditMDC.Name;
            if (EditMDC == null)
            {
                EditMDC = new Main.MDCInfo("", "", 3, 0, 0, 0, 0, 502, 3000, 100, 10000, true);
            }

            Main.ShowIPPort(IPBoxes(), textBoxPort, (Editing == null) ? null : Editing.IP_Port, 502);
            textBoxModbusTimeout.Text = EditMDC.ModbusTimeout.ToString();
            textBoxPollingInterval.Text = EditMDC.TxCommInterval.ToString();
            Main.FillValueComboBox(comboBoxAPTimeSyncDuty, Main.APTimeSyncDutyList, null, EditMDC.TimeSyncToAP);
            checkBoxEnable.Checked = EditMDC.IsEnable;
            textBoxAlias.Text = EditMDC.Alias;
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

        private Main.MDCInfo ReadInputs()
        {
            byte[] IP;
            ushort Port;
            string IPPort, Alias;
            uint ModbusTimeout, PollingInterval, APTimeSyncDuty;

            if (Main.ReadIPPort(IPBoxes(), textBoxPort, Editing, out IP, out Port, out IPPort) == false ||
                Main.ReadUIntInRange(textBoxModbusTimeout, "ModbusTimeout", 500, 10000, out ModbusTimeout) == false ||
                Main.ReadUIntInRange(textBoxPollingInterval, "PollingInterval", 0, 10000, out PollingInterval) == false ||
                Main.ReadComboValue(comboBoxAPTimeSyncDuty, Main.APTimeSyncDutyList, "APTimeSyncDuty", out APTimeSyncDuty) == false ||
                Main.ReadAlias(textBoxAlias, out Alias) == false)
            {
                return null;
            }

            String MDCName = "MDC-711D [" + IPPort + "]";
            return new Main.MDCInfo(MDCName, Alias, 3, IP[0], IP[1], IP[2], IP[3], Port, ModbusTimeout, PollingInterval, APTimeSyncDuty, checkBoxEnable.Checked);
        }
    }
}
