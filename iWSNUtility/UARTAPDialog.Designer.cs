namespace iWSN_Utility
{
    partial class UARTAPDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelModel = new System.Windows.Forms.Label();
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.labelModbusID = new System.Windows.Forms.Label();
            this.textBoxModbusID = new System.Windows.Forms.TextBox();
            this.labelRFCh = new System.Windows.Forms.Label();
            this.textBoxRFCh = new System.Windows.Forms.TextBox();
            this.labelGID = new System.Windows.Forms.Label();
            this.textBoxGID = new System.Windows.Forms.TextBox();
            this.labelTimeSyncMode = new System.Windows.Forms.Label();
            this.comboBoxTimeSyncMode = new System.Windows.Forms.ComboBox();
            this.labelSlaveTimeSyncDuty = new System.Windows.Forms.Label();
            this.comboBoxSlaveTimeSyncDuty = new System.Windows.Forms.ComboBox();
            this.labelAlias = new System.Windows.Forms.Label();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(12, 19);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(40, 15);
            this.labelModel.TabIndex = 0;
            this.labelModel.Text = "Model";
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModel.FormattingEnabled = true;
            this.comboBoxModel.Location = new System.Drawing.Point(270, 15);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(160, 25);
            this.comboBoxModel.TabIndex = 1;
            // 
            // labelModbusID
            // 
            this.labelModbusID.AutoSize = true;
            this.labelModbusID.Location = new System.Drawing.Point(12, 53);
            this.labelModbusID.Name = "labelModbusID";
            this.labelModbusID.Size = new System.Drawing.Size(144, 15);
            this.labelModbusID.TabIndex = 2;
            this.labelModbusID.Text = "Modbus ID (1 ~ 31)";
            // 
            // textBoxModbusID
            // 
            this.textBoxModbusID.Location = new System.Drawing.Point(270, 49);
            this.textBoxModbusID.Name = "textBoxModbusID";
            this.textBoxModbusID.Size = new System.Drawing.Size(160, 25);
            this.textBoxModbusID.TabIndex = 3;
            // 
            // labelRFCh
            // 
            this.labelRFCh.AutoSize = true;
            this.labelRFCh.Location = new System.Drawing.Point(12, 87);
            this.labelRFCh.Name = "labelRFCh";
            this.labelRFCh.Size = new System.Drawing.Size(152, 15);
            this.labelRFCh.TabIndex = 4;
            this.labelRFCh.Text = "RF channel (0 ~ 15)";
            // 
            // textBoxRFCh
            // 
            this.textBoxRFCh.Location = new System.Drawing.Point(270, 83);
            this.textBoxRFCh.Name = "textBoxRFCh";
            this.textBoxRFCh.Size = new System.Drawing.Size(160, 25);
            this.textBoxRFCh.TabIndex = 5;
            // 
            // labelGID
            // 
            this.labelGID.AutoSize = true;
            this.labelGID.Location = new System.Drawing.Point(12, 121);
            this.labelGID.Name = "labelGID";
            this.labelGID.Size = new System.Drawing.Size(88, 15);
            this.labelGID.TabIndex = 6;
            this.labelGID.Text = "GID (0 ~ 3)";
            // 
            // textBoxGID
            // 
            this.textBoxGID.Location = new System.Drawing.Point(270, 117);
            this.textBoxGID.Name = "textBoxGID";
            this.textBoxGID.Size = new System.Drawing.Size(160, 25);
            this.textBoxGID.TabIndex = 7;
            // 
            // labelTimeSyncMode
            // 
            this.labelTimeSyncMode.AutoSize = true;
            this.labelTimeSyncMode.Location = new System.Drawing.Point(12, 155);
            this.labelTimeSyncMode.Name = "labelTimeSyncMode";
            this.labelTimeSyncMode.Size = new System.Drawing.Size(112, 15);
            this.labelTimeSyncMode.TabIndex = 8;
            this.labelTimeSyncMode.Text = "Time sync mode";
            // 
            // comboBoxTimeSyncMode
            // 
            this.comboBoxTimeSyncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeSyncMode.FormattingEnabled = true;
            this.comboBoxTimeSyncMode.Location = new System.Drawing.Point(270, 151);
            this.comboBoxTimeSyncMode.Name = "comboBoxTimeSyncMode";
            this.comboBoxTimeSyncMode.Size = new System.Drawing.Size(160, 25);
            this.comboBoxTimeSyncMode.TabIndex = 9;
            // 
            // labelSlaveTimeSyncDuty
            // 
            this.labelSlaveTimeSyncDuty.AutoSize = true;
            this.labelSlaveTimeSyncDuty.Location = new System.Drawing.Point(12, 189);
            this.labelSlaveTimeSyncDuty.Name = "labelSlaveTimeSyncDuty";
            this.labelSlaveTimeSyncDuty.Size = new System.Drawing.Size(216, 15);
            this.labelSlaveTimeSyncDuty.TabIndex = 10;
            this.labelSlaveTimeSyncDuty.Text = "Sensor time sync duty (min)";
            // 
            // comboBoxSlaveTimeSyncDuty
            // 
            this.comboBoxSlaveTimeSyncDuty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveTimeSyncDuty.FormattingEnabled = true;
            this.comboBoxSlaveTimeSyncDuty.Location = new System.Drawing.Point(270, 185);
            this.comboBoxSlaveTimeSyncDuty.Name = "comboBoxSlaveTimeSyncDuty";
            this.comboBoxSlaveTimeSyncDuty.Size = new System.Drawing.Size(160, 25);
            this.comboBoxSlaveTimeSyncDuty.TabIndex = 11;
            // 
            // labelAlias
            // 
            this.labelAlias.AutoSize = true;
            this.labelAlias.Location = new System.Drawing.Point(12, 223);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new System.Drawing.Size(40, 15);
            this.labelAlias.TabIndex = 12;
            this.labelAlias.Text = "Alias";
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Location = new System.Drawing.Point(270, 219);
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new System.Drawing.Size(160, 25);
            this.textBoxAlias.TabIndex = 13;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(250, 261);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(344, 261);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(446, 303);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.comboBoxSlaveTimeSyncDuty);
            this.Controls.Add(this.labelSlaveTimeSyncDuty);
            this.Controls.Add(this.comboBoxTimeSyncMode);
            this.Controls.Add(this.labelTimeSyncMode);
            this.Controls.Add(this.textBoxGID);
            this.Controls.Add(this.labelGID);
            this.Controls.Add(this.textBoxRFCh);
            this.Controls.Add(this.labelRFCh);
            this.Controls.Add(this.textBoxModbusID);
            this.Controls.Add(this.labelModbusID);
            this.Controls.Add(this.comboBoxModel);
            this.Controls.Add(this.labelModel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UARTAPDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "iWSN RS-232/485 Concentrator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelModel;
        public System.Windows.Forms.ComboBox comboBoxModel;
        private System.Windows.Forms.Label labelModbusID;
        public System.Windows.Forms.TextBox textBoxModbusID;
        private System.Windows.Forms.Label labelRFCh;
        public System.Windows.Forms.TextBox textBoxRFCh;
        private System.Windows.Forms.Label labelGID;
        public System.Windows.Forms.TextBox textBoxGID;
        private System.Windows.Forms.Label labelTimeSyncMode;
        public System.Windows.Forms.ComboBox comboBoxTimeSyncMode;
        private System.Windows.Forms.Label labelSlaveTimeSyncDuty;
        public System.Windows.Forms.ComboBox comboBoxSlaveTimeSyncDuty;
        private System.Windows.Forms.Label labelAlias;
        public System.Windows.Forms.TextBox textBoxAlias;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancel;
    }
}
