using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iWSNDataCollector_Net;

namespace iWSN_Utility
{
    /// <summary>
    /// Asks for the settings of an iWSN RS-232/485 concentrator (iWSN-200U or iWSN-200R) under a
    /// COM port or MDC-711D, checked with loadConfig's rules: model 1 (iWSN-200U) or 10
    /// (iWSN-200R), Modbus ID 1 ~ 31 and not used by another concentrator of the same parent, RF
    /// channel 0 ~ 15, GID 0 ~ 3, time-sync mode NONE or BROADCAST_DUTY and a listed sensor duty.
    /// A bad value is reported and the dialog stays open; on OK, Result holds the new UARTAP.
    /// </summary>
    public partial class UARTAPDialog : Form
    {
        private static readonly uint[] ModelList = { 1, 10 };
        private static readonly string[] ModelText = { "iWSN-200U", "iWSN-200R" };

        private readonly List<Main.UARTAP> Siblings;
        private readonly Main.UARTAP Editing;

        /// <summary>
        /// The concentrator built from the inputs once OK passed every check; null before that.
        /// </summary>
        public Main.UARTAP Result { get; private set; }

        /// <summary>
        /// ParentAPs is the ChildNode list of the COM port or MDC-711D, where the Modbus ID must be
        /// unique. EditAP is the concentrator to modify (skipped in that check), or null to add one.
        /// </summary>
        public UARTAPDialog(List<Main.UARTAP> ParentAPs, Main.UARTAP EditAP)
        {
            InitializeComponent();

            Siblings = ParentAPs;
            Editing = EditAP;
            if (EditAP == null)
            {
                Text = "Add iWSN RS-232/485 Concentrator";
                uint FreeID = Main.FirstFreeNumber(1, 31, x => Siblings.Exists(y => y.ModbusID == x));
                EditAP = new Main.UARTAP("", "", 1, (byte)FreeID, 0, 0, 10, iWSNDataCollector.TimeSyncMode.iWSNDC_TIME_SYNC_MODE_NONE);
            }
            else
            {
                Text = "Modify " + EditAP.Name;
            }

            Main.FillValueComboBox(comboBoxModel, ModelList, ModelText, EditAP.APType);
            textBoxModbusID.Text = EditAP.ModbusID.ToString();
            textBoxRFCh.Text = EditAP.RFCh.ToString();
            textBoxGID.Text = EditAP.GID.ToString();
            Main.FillValueComboBox(comboBoxTimeSyncMode, Main.UAPTimeSyncModeList, Main.UAPTimeSyncModeText, EditAP.TimeSyncMode);
            Main.FillValueComboBox(comboBoxSlaveTimeSyncDuty, Main.SlaveTimeSyncDutyList, null, EditAP.TimeSyncToSlave);
            textBoxAlias.Text = EditAP.Alias;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A refused value leaves DialogResult at None, so the dialog stays open.
            Result = ReadInputs();
            DialogResult = (Result != null) ? DialogResult.OK : DialogResult.None;
        }

        private Main.UARTAP ReadInputs()
        {
            uint ModelType, ModbusID, RFCh, GID, TimeSyncMode, SlaveTimeSyncDuty;
            string Alias;

            if (Main.ReadComboValue(comboBoxModel, ModelList, "UAPType", out ModelType) == false ||
                Main.ReadUIntInRange(textBoxModbusID, "ModbusID", 1, 31, out ModbusID) == false ||
                Main.ReadUIntInRange(textBoxRFCh, "RFCh", 0, 15, out RFCh) == false ||
                Main.ReadUIntInRange(textBoxGID, "GID", 0, 3, out GID) == false ||
                Main.ReadComboValue(comboBoxTimeSyncMode, Main.UAPTimeSyncModeList, "TimeSyncMode", out TimeSyncMode) == false ||
                Main.ReadComboValue(comboBoxSlaveTimeSyncDuty, Main.SlaveTimeSyncDutyList, "SlaveTimeSyncDuty", out SlaveTimeSyncDuty) == false ||
                Main.ReadAlias(textBoxAlias, out Alias) == false)
            {
                return null;
            }

            // The data callback finds a concentrator by its Modbus ID, so it must be unique under
            // one COM port or MDC-711D.
            Main.UARTAP SameID = Siblings.Find(x => x.ModbusID == ModbusID && x != Editing);
            if (SameID != null)
            {
                Main.ShowInputError(textBoxModbusID, String.Format("ModbusID {0} is already used by {1}.", ModbusID, SameID.Name));
                return null;
            }

            // Named as loadConfig names it, for example "[03] iWSN-200U_RF05_GID1".
            String UAPName = "[" + ModbusID.ToString("00") + "] " + ((ModelType == 1) ? "iWSN-200U" : "iWSN-200R") + "_RF" + RFCh.ToString("00") + "_GID" + GID.ToString();

            return new Main.UARTAP(UAPName, Alias, (byte)ModelType, (byte)ModbusID, (byte)RFCh, (byte)GID, (byte)SlaveTimeSyncDuty, (byte)TimeSyncMode);
        }
    }
}
