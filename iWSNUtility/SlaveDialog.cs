using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace iWSN_Utility
{
    /// <summary>
    /// Asks for the settings of an iWSN sensor under a UART AP or an iWSN-200E, checked with the
    /// rules loadConfig applies on the same path: the model and extension rules (availability only
    /// under a COM port), the working mode allowed for the model, node ID 1 ~ 31 and not used by
    /// another sensor of the same AP, and life timeout 180 ~ 3600 s. Auto package-loss recovery
    /// can be set only when the AP's time-sync mode is not NONE. A bad value is reported and the
    /// dialog stays open; on OK, Result holds the new SlaveInfo.
    /// </summary>
    public partial class SlaveDialog : Form
    {
        private const uint NO_EXTENSION = 0xFF;

        private readonly List<Main.SlaveInfo> Siblings;
        private readonly Main.SlaveInfo Editing;
        private readonly bool IsUnderCOM;
        private readonly bool IsParentTimeSyncOn;
        private readonly string ParentName;
        private readonly string ParentParentName;

        // The main-type and extension index of each drop-down entry, in mapping-table order. The
        // extension list starts with "None" (0xFF).
        private readonly List<uint> ModelIdxOfItem = new List<uint>();
        private readonly List<uint> ExtIdxOfItem = new List<uint>();

        /// <summary>
        /// The sensor built from the inputs once OK passed every check; null before that.
        /// </summary>
        public Main.SlaveInfo Result { get; private set; }

        /// <summary>
        /// ParentSensors is the ChildNode list of the AP, where the node ID must be unique.
        /// UnderCOM tells whether the AP hangs under a COM port (loadConfig's COM rules) rather than
        /// under an MDC-711D or being an iWSN-200E. ParentTimeSyncOn is the AP's time-sync mode
        /// being other than NONE. SetParentName and SetParentParentName go into the new SlaveInfo.
        /// EditSensor is the sensor to modify (skipped in the node ID check), or null to add one.
        /// </summary>
        public SlaveDialog(List<Main.SlaveInfo> ParentSensors, bool UnderCOM, bool ParentTimeSyncOn, string SetParentName, string SetParentParentName, Main.SlaveInfo EditSensor)
        {
            InitializeComponent();

            Siblings = ParentSensors;
            Editing = EditSensor;
            IsUnderCOM = UnderCOM;
            IsParentTimeSyncOn = ParentTimeSyncOn;
            ParentName = SetParentName;
            ParentParentName = SetParentParentName;

            comboBoxModel.Items.Clear();
            for (int Pos = 0; Pos < SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable.Count(); Pos++)
            {
                ModelIdxOfItem.Add(SlaveConfig.SlaveMainType.MainMouldeIdxMappingTable[Pos]);
                comboBoxModel.Items.Add(SlaveConfig.SlaveMainType.Name[Pos]);
            }
            comboBoxExtension.Items.Clear();
            ExtIdxOfItem.Add(NO_EXTENSION);
            comboBoxExtension.Items.Add("None");
            for (int Pos = 0; Pos < SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable.Count(); Pos++)
            {
                ExtIdxOfItem.Add(SlaveConfig.SlaveExtType.ExtMouldeIdxMappingTable[Pos]);
                comboBoxExtension.Items.Add(SlaveConfig.SlaveExtType.Name[Pos]);
            }

            if (EditSensor == null)
            {
                Text = "Add iWSN Sensor";
                uint FreeNodeID = Main.FirstFreeNumber(1, 31, x => Siblings.Exists(y => y.NodeID == x));
                uint FirstModel = (ModelIdxOfItem.Count > 0) ? ModelIdxOfItem[0] : 0;
                EditSensor = new Main.SlaveInfo("", "", ParentName, ParentParentName, (byte)FirstModel, (byte)NO_EXTENSION, (byte)FreeNodeID,
                                                DefaultWorkingMode(FirstModel), false, 300);
            }
            else
            {
                Text = "Modify " + EditSensor.Name;
            }

            comboBoxModel.SelectedIndex = Math.Max(ModelIdxOfItem.IndexOf(EditSensor.ModelTypeIdx), (comboBoxModel.Items.Count > 0) ? 0 : -1);
            comboBoxExtension.SelectedIndex = Math.Max(ExtIdxOfItem.IndexOf(EditSensor.ExtTypeIdx), 0);
            textBoxNodeID.Text = EditSensor.NodeID.ToString();
            textBoxWorkingMode.Text = EditSensor.ConfiguredWorkingMode.ToString();
            checkBoxAutoPackageRecovery.Checked = EditSensor.AutoPackageLossRecovery && IsParentTimeSyncOn;
            checkBoxAutoPackageRecovery.Enabled = IsParentTimeSyncOn;
            textBoxLifeTimeout.Text = EditSensor.TimeoutDefValue.ToString();
            textBoxAlias.Text = EditSensor.Alias;
        }

        /// <summary>
        /// Main types 21 ~ 31, 36 ~ 38, 40 and 41 take a two-byte working mode.
        /// </summary>
        private static bool HasTwoByteWorkingMode(uint MainIdx)
        {
            return (MainIdx >= 21 && MainIdx <= 31) || (MainIdx >= 36 && MainIdx <= 38) || MainIdx == 40 || MainIdx == 41;
        }

        /// <summary>
        /// The working mode a new model starts with: 0 where loadConfig allows a real mode,
        /// 0xFFFF (65535) elsewhere.
        /// </summary>
        private ushort DefaultWorkingMode(uint MainIdx)
        {
            if (HasTwoByteWorkingMode(MainIdx) || (IsUnderCOM && MainIdx >= 2 && MainIdx <= 8))
                return 0;
            return 0xFFFF;
        }

        private void comboBoxModel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxModel.SelectedIndex >= 0)
            {
                textBoxWorkingMode.Text = DefaultWorkingMode(ModelIdxOfItem[comboBoxModel.SelectedIndex]).ToString();
            }
        }

        /// <summary>
        /// Checks the main type, extension and working mode with loadConfig's rules for this path.
        /// Returns the error text, or null when they fit. Under a COM port a working mode of 0xFFFF
        /// for main types 2 ~ 8 becomes 0, as loadConfig stores it.
        /// </summary>
        private string CheckModel(uint MainIdx, uint ExtIdx, ref ushort WorkingMode)
        {
            if (MainIdx >= SlaveConfig.SlaveMainType.ID.Count())
                return String.Format("SlaveMainType must be 0 ~ {0}, but get {1}.", SlaveConfig.SlaveMainType.ID.Count() - 1, MainIdx);
            if (IsUnderCOM && SlaveConfig.SlaveMainType.IsAvailable[(int)MainIdx] == false)
                return String.Format("The model {0} is not available under a COM port.", comboBoxModel.Text);

            if (ExtIdx != NO_EXTENSION)
            {
                if (MainIdx > 8 || ExtIdx >= SlaveConfig.SlaveExtType.ID.Count() || ((MainIdx <= 1) && ((ExtIdx == 0) || (ExtIdx > 1))) || ((MainIdx >= 2) && (ExtIdx < 2)))
                    return String.Format("The extension {0} cannot be used with the model {1}.", comboBoxExtension.Text, comboBoxModel.Text);
                if (IsUnderCOM && SlaveConfig.SlaveExtType.IsAvailable[(int)ExtIdx] == false)
                    return String.Format("The extension {0} is not available under a COM port.", comboBoxExtension.Text);
            }

            if (HasTwoByteWorkingMode(MainIdx))
            {
                if ((WorkingMode & 0xFF) > 7)
                    return String.Format("The low byte of WorkingMode must be 0 ~ 7, but get {0}.", WorkingMode & 0xFF);
                if (MainIdx >= 25 && ((WorkingMode >> 8) & 0xFF) > 3)
                    return String.Format("The high byte of WorkingMode must be 0 ~ 3, but get {0}.", (WorkingMode >> 8) & 0xFF);
                if (MainIdx < 25 && ((WorkingMode >> 8) & 0xFF) != 0)
                    return String.Format("The high byte of WorkingMode must be 0, but get {0}.", (WorkingMode >> 8) & 0xFF);
            }
            else if (IsUnderCOM && MainIdx >= 2 && MainIdx <= 8)
            {
                if (WorkingMode == 0xFFFF)
                    WorkingMode = 0;
                if (WorkingMode != 0 && WorkingMode != 1)
                    return String.Format("WorkingMode of the model {0} must be 0 or 1, but get {1}.", comboBoxModel.Text, WorkingMode);
            }
            else if (WorkingMode != 0xFFFF)
            {
                return String.Format("WorkingMode of the model {0} must be 65535, but get {1}.", comboBoxModel.Text, WorkingMode);
            }
            return null;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A refused value leaves DialogResult at None, so the dialog stays open.
            Result = ReadInputs();
            DialogResult = (Result != null) ? DialogResult.OK : DialogResult.None;
        }

        private Main.SlaveInfo ReadInputs()
        {
            uint WorkingModeValue, NodeID, LifeTimeout;
            string Alias;

            if (comboBoxModel.SelectedIndex < 0)
            {
                Main.ShowInputError(comboBoxModel, "SlaveMainType must be chosen from the list.");
                return null;
            }
            if (comboBoxExtension.SelectedIndex < 0)
            {
                Main.ShowInputError(comboBoxExtension, "SlaveExtType must be chosen from the list.");
                return null;
            }
            int ModelPos = comboBoxModel.SelectedIndex;
            int ExtPos = comboBoxExtension.SelectedIndex - 1;
            uint MainIdx = ModelIdxOfItem[ModelPos];
            uint ExtIdx = ExtIdxOfItem[comboBoxExtension.SelectedIndex];

            if (Main.ReadUIntInRange(textBoxNodeID, "NodeID", 1, 31, out NodeID) == false ||
                Main.ReadUIntInRange(textBoxWorkingMode, "WorkingMode", 0, 0xFFFF, out WorkingModeValue) == false)
            {
                return null;
            }

            ushort WorkingMode = (ushort)WorkingModeValue;
            string ModelError = CheckModel(MainIdx, ExtIdx, ref WorkingMode);
            if (ModelError != null)
            {
                Main.ShowInputError(comboBoxModel, ModelError);
                return null;
            }

            if (Main.ReadUIntInRange(textBoxLifeTimeout, "Life Timeout", 180, 3600, out LifeTimeout) == false ||
                Main.ReadAlias(textBoxAlias, out Alias) == false)
            {
                return null;
            }

            // The data callback finds a sensor by its node ID, so it must be unique under one AP.
            Main.SlaveInfo SameID = Siblings.Find(x => x.NodeID == NodeID && x != Editing);
            if (SameID != null)
            {
                Main.ShowInputError(textBoxNodeID, String.Format("NodeID {0} is already used by {1}.", NodeID, SameID.Name));
                return null;
            }

            // Named as loadConfig names it, by mapping position.
            String SlaveName;
            if (ExtIdx == NO_EXTENSION)
                SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveConfig.SlaveMainType.Name[ModelPos];
            else
                SlaveName = "[" + NodeID.ToString("00") + "] " + SlaveConfig.SlaveMainType.Name[ModelPos] + "+" + SlaveConfig.SlaveExtType.Name[ExtPos];

            return new Main.SlaveInfo(SlaveName, Alias, ParentName, ParentParentName, (byte)MainIdx, (byte)ExtIdx, (byte)NodeID, WorkingMode,
                                      checkBoxAutoPackageRecovery.Checked && IsParentTimeSyncOn, LifeTimeout);
        }
    }
}
