using System;
using System.Windows.Forms;

namespace iWSN_Utility
{
    /// <summary>
    /// Asks for the settings of a COM port, checked with loadConfig's rules: port 1 ~ 255 and not
    /// already in COMList, a listed baud rate, Modbus timeout 10 ~ 10000 ms, polling interval
    /// 0 ~ 2147483647 ms and a listed AP time-sync duty. A bad value is reported and the dialog
    /// stays open; on OK, Result holds the new COMInfo.
    /// </summary>
    public partial class COMPortDialog : Form
    {
        private readonly Main.COMInfo Editing;

        /// <summary>
        /// The COM port built from the inputs once OK passed every check; null before that.
        /// </summary>
        public Main.COMInfo Result { get; private set; }

        /// <summary>
        /// EditCOM is the COM port to modify (it is skipped in the duplicate check), or null to add
        /// a new one.
        /// </summary>
        public COMPortDialog(Main.COMInfo EditCOM)
        {
            InitializeComponent();

            Editing = EditCOM;
            if (EditCOM == null)
            {
                Text = "Add COM Port";
                uint FreePort = Main.FirstFreeNumber(1, 255, x => Main.COMList.Exists(y => y.PortNo == x));
                EditCOM = new Main.COMInfo("", "", (byte)FreePort, 9600, 1000, 100, 10000, true);
            }
            else
            {
                Text = "Modify " + EditCOM.Name;
            }

            textBoxPortNo.Text = EditCOM.PortNo.ToString();
            Main.FillValueComboBox(comboBoxBaud, Main.BaudList, null, EditCOM.Baud);
            textBoxModbusTimeout.Text = EditCOM.ModbusTimeout.ToString();
            textBoxPollingInterval.Text = EditCOM.TxCommInterval.ToString();
            Main.FillValueComboBox(comboBoxAPTimeSyncDuty, Main.APTimeSyncDutyList, null, EditCOM.TimeSyncToAP);
            checkBoxEnable.Checked = EditCOM.IsEnable;
            textBoxAlias.Text = EditCOM.Alias;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A refused value leaves DialogResult at None, so the dialog stays open.
            Result = ReadInputs();
            DialogResult = (Result != null) ? DialogResult.OK : DialogResult.None;
        }

        private Main.COMInfo ReadInputs()
        {
            uint PortNo, Baud, ModbusTimeout, PollingInterval, APTimeSyncDuty;
            string Alias;

            if (Main.ReadUIntInRange(textBoxPortNo, "COMPort", 1, 255, out PortNo) == false ||
                Main.ReadComboValue(comboBoxBaud, Main.BaudList, "Baud", out Baud) == false ||
                Main.ReadUIntInRange(textBoxModbusTimeout, "ModbusTimeout", 10, 10000, out ModbusTimeout) == false ||
                Main.ReadUIntInRange(textBoxPollingInterval, "PollingInterval", 0, 2147483647, out PollingInterval) == false ||
                Main.ReadComboValue(comboBoxAPTimeSyncDuty, Main.APTimeSyncDutyList, "APTimeSyncDuty", out APTimeSyncDuty) == false ||
                Main.ReadAlias(textBoxAlias, out Alias) == false)
            {
                return null;
            }

            // The name is the duplicate-check key, as in loadConfig.
            String COMName = "COM [" + PortNo.ToString("000") + "]";
            if (Main.COMList.Exists(x => x.Name == COMName && x != Editing))
            {
                Main.ShowInputError(textBoxPortNo, String.Format("COM {0} is already in the list.", PortNo.ToString("000")));
                return null;
            }

            return new Main.COMInfo(COMName, Alias, (byte)PortNo, Baud, ModbusTimeout, PollingInterval, APTimeSyncDuty, checkBoxEnable.Checked);
        }
    }
}
