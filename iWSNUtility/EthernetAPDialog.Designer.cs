namespace iWSN_Utility
{
    partial class EthernetAPDialog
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
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP1 = new System.Windows.Forms.TextBox();
            this.textBoxIP2 = new System.Windows.Forms.TextBox();
            this.textBoxIP3 = new System.Windows.Forms.TextBox();
            this.textBoxIP4 = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelRFCh = new System.Windows.Forms.Label();
            this.textBoxRFCh = new System.Windows.Forms.TextBox();
            this.labelGID = new System.Windows.Forms.Label();
            this.textBoxGID = new System.Windows.Forms.TextBox();
            this.labelModbusTimeout = new System.Windows.Forms.Label();
            this.textBoxModbusTimeout = new System.Windows.Forms.TextBox();
            this.labelPollingInterval = new System.Windows.Forms.Label();
            this.textBoxPollingInterval = new System.Windows.Forms.TextBox();
            this.labelAPTimeSyncDuty = new System.Windows.Forms.Label();
            this.comboBoxAPTimeSyncDuty = new System.Windows.Forms.ComboBox();
            this.labelTimeSyncMode = new System.Windows.Forms.Label();
            this.comboBoxTimeSyncMode = new System.Windows.Forms.ComboBox();
            this.labelSlaveTimeSyncDuty = new System.Windows.Forms.Label();
            this.comboBoxSlaveTimeSyncDuty = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelAlias = new System.Windows.Forms.Label();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(12, 19);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(80, 15);
            this.labelIP.TabIndex = 0;
            this.labelIP.Text = "IP address";
            // 
            // textBoxIP1
            // 
            this.textBoxIP1.Location = new System.Drawing.Point(270, 15);
            this.textBoxIP1.Name = "textBoxIP1";
            this.textBoxIP1.Size = new System.Drawing.Size(48, 25);
            this.textBoxIP1.TabIndex = 1;
            // 
            // textBoxIP2
            // 
            this.textBoxIP2.Location = new System.Drawing.Point(326, 15);
            this.textBoxIP2.Name = "textBoxIP2";
            this.textBoxIP2.Size = new System.Drawing.Size(48, 25);
            this.textBoxIP2.TabIndex = 2;
            // 
            // textBoxIP3
            // 
            this.textBoxIP3.Location = new System.Drawing.Point(382, 15);
            this.textBoxIP3.Name = "textBoxIP3";
            this.textBoxIP3.Size = new System.Drawing.Size(48, 25);
            this.textBoxIP3.TabIndex = 3;
            // 
            // textBoxIP4
            // 
            this.textBoxIP4.Location = new System.Drawing.Point(438, 15);
            this.textBoxIP4.Name = "textBoxIP4";
            this.textBoxIP4.Size = new System.Drawing.Size(48, 25);
            this.textBoxIP4.TabIndex = 4;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 53);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(128, 15);
            this.labelPort.TabIndex = 5;
            this.labelPort.Text = "Port (0 ~ 65535)";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(270, 49);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(160, 25);
            this.textBoxPort.TabIndex = 6;
            // 
            // labelRFCh
            // 
            this.labelRFCh.AutoSize = true;
            this.labelRFCh.Location = new System.Drawing.Point(12, 87);
            this.labelRFCh.Name = "labelRFCh";
            this.labelRFCh.Size = new System.Drawing.Size(152, 15);
            this.labelRFCh.TabIndex = 7;
            this.labelRFCh.Text = "RF channel (0 ~ 15)";
            // 
            // textBoxRFCh
            // 
            this.textBoxRFCh.Location = new System.Drawing.Point(270, 83);
            this.textBoxRFCh.Name = "textBoxRFCh";
            this.textBoxRFCh.Size = new System.Drawing.Size(160, 25);
            this.textBoxRFCh.TabIndex = 8;
            // 
            // labelGID
            // 
            this.labelGID.AutoSize = true;
            this.labelGID.Location = new System.Drawing.Point(12, 121);
            this.labelGID.Name = "labelGID";
            this.labelGID.Size = new System.Drawing.Size(88, 15);
            this.labelGID.TabIndex = 9;
            this.labelGID.Text = "GID (0 ~ 3)";
            // 
            // textBoxGID
            // 
            this.textBoxGID.Location = new System.Drawing.Point(270, 117);
            this.textBoxGID.Name = "textBoxGID";
            this.textBoxGID.Size = new System.Drawing.Size(160, 25);
            this.textBoxGID.TabIndex = 10;
            // 
            // labelModbusTimeout
            // 
            this.labelModbusTimeout.AutoSize = true;
            this.labelModbusTimeout.Location = new System.Drawing.Point(12, 155);
            this.labelModbusTimeout.Name = "labelModbusTimeout";
            this.labelModbusTimeout.Size = new System.Drawing.Size(248, 15);
            this.labelModbusTimeout.TabIndex = 11;
            this.labelModbusTimeout.Text = "Modbus timeout (500 ~ 10000 ms)";
            // 
            // textBoxModbusTimeout
            // 
            this.textBoxModbusTimeout.Location = new System.Drawing.Point(270, 151);
            this.textBoxModbusTimeout.Name = "textBoxModbusTimeout";
            this.textBoxModbusTimeout.Size = new System.Drawing.Size(160, 25);
            this.textBoxModbusTimeout.TabIndex = 12;
            // 
            // labelPollingInterval
            // 
            this.labelPollingInterval.AutoSize = true;
            this.labelPollingInterval.Location = new System.Drawing.Point(12, 189);
            this.labelPollingInterval.Name = "labelPollingInterval";
            this.labelPollingInterval.Size = new System.Drawing.Size(288, 15);
            this.labelPollingInterval.TabIndex = 13;
            this.labelPollingInterval.Text = "Polling interval (0 ~ 2147483647 ms)";
            // 
            // textBoxPollingInterval
            // 
            this.textBoxPollingInterval.Location = new System.Drawing.Point(270, 185);
            this.textBoxPollingInterval.Name = "textBoxPollingInterval";
            this.textBoxPollingInterval.Size = new System.Drawing.Size(160, 25);
            this.textBoxPollingInterval.TabIndex = 14;
            // 
            // labelAPTimeSyncDuty
            // 
            this.labelAPTimeSyncDuty.AutoSize = true;
            this.labelAPTimeSyncDuty.Location = new System.Drawing.Point(12, 223);
            this.labelAPTimeSyncDuty.Name = "labelAPTimeSyncDuty";
            this.labelAPTimeSyncDuty.Size = new System.Drawing.Size(176, 15);
            this.labelAPTimeSyncDuty.TabIndex = 15;
            this.labelAPTimeSyncDuty.Text = "AP time sync duty (ms)";
            // 
            // comboBoxAPTimeSyncDuty
            // 
            this.comboBoxAPTimeSyncDuty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAPTimeSyncDuty.FormattingEnabled = true;
            this.comboBoxAPTimeSyncDuty.Location = new System.Drawing.Point(270, 219);
            this.comboBoxAPTimeSyncDuty.Name = "comboBoxAPTimeSyncDuty";
            this.comboBoxAPTimeSyncDuty.Size = new System.Drawing.Size(160, 25);
            this.comboBoxAPTimeSyncDuty.TabIndex = 16;
            // 
            // labelTimeSyncMode
            // 
            this.labelTimeSyncMode.AutoSize = true;
            this.labelTimeSyncMode.Location = new System.Drawing.Point(12, 257);
            this.labelTimeSyncMode.Name = "labelTimeSyncMode";
            this.labelTimeSyncMode.Size = new System.Drawing.Size(112, 15);
            this.labelTimeSyncMode.TabIndex = 17;
            this.labelTimeSyncMode.Text = "Time sync mode";
            // 
            // comboBoxTimeSyncMode
            // 
            this.comboBoxTimeSyncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeSyncMode.FormattingEnabled = true;
            this.comboBoxTimeSyncMode.Location = new System.Drawing.Point(270, 253);
            this.comboBoxTimeSyncMode.Name = "comboBoxTimeSyncMode";
            this.comboBoxTimeSyncMode.Size = new System.Drawing.Size(160, 25);
            this.comboBoxTimeSyncMode.TabIndex = 18;
            // 
            // labelSlaveTimeSyncDuty
            // 
            this.labelSlaveTimeSyncDuty.AutoSize = true;
            this.labelSlaveTimeSyncDuty.Location = new System.Drawing.Point(12, 291);
            this.labelSlaveTimeSyncDuty.Name = "labelSlaveTimeSyncDuty";
            this.labelSlaveTimeSyncDuty.Size = new System.Drawing.Size(216, 15);
            this.labelSlaveTimeSyncDuty.TabIndex = 19;
            this.labelSlaveTimeSyncDuty.Text = "Sensor time sync duty (min)";
            // 
            // comboBoxSlaveTimeSyncDuty
            // 
            this.comboBoxSlaveTimeSyncDuty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlaveTimeSyncDuty.FormattingEnabled = true;
            this.comboBoxSlaveTimeSyncDuty.Location = new System.Drawing.Point(270, 287);
            this.comboBoxSlaveTimeSyncDuty.Name = "comboBoxSlaveTimeSyncDuty";
            this.comboBoxSlaveTimeSyncDuty.Size = new System.Drawing.Size(160, 25);
            this.comboBoxSlaveTimeSyncDuty.TabIndex = 20;
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(270, 324);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(200, 19);
            this.checkBoxEnable.TabIndex = 21;
            this.checkBoxEnable.Text = "Enable this interface";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // labelAlias
            // 
            this.labelAlias.AutoSize = true;
            this.labelAlias.Location = new System.Drawing.Point(12, 359);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new System.Drawing.Size(40, 15);
            this.labelAlias.TabIndex = 22;
            this.labelAlias.Text = "Alias";
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Location = new System.Drawing.Point(270, 355);
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new System.Drawing.Size(160, 25);
            this.textBoxAlias.TabIndex = 23;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(314, 397);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 24;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(408, 397);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(510, 439);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.comboBoxSlaveTimeSyncDuty);
            this.Controls.Add(this.labelSlaveTimeSyncDuty);
            this.Controls.Add(this.comboBoxTimeSyncMode);
            this.Controls.Add(this.labelTimeSyncMode);
            this.Controls.Add(this.comboBoxAPTimeSyncDuty);
            this.Controls.Add(this.labelAPTimeSyncDuty);
            this.Controls.Add(this.textBoxPollingInterval);
            this.Controls.Add(this.labelPollingInterval);
            this.Controls.Add(this.textBoxModbusTimeout);
            this.Controls.Add(this.labelModbusTimeout);
            this.Controls.Add(this.textBoxGID);
            this.Controls.Add(this.labelGID);
            this.Controls.Add(this.textBoxRFCh);
            this.Controls.Add(this.labelRFCh);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxIP4);
            this.Controls.Add(this.textBoxIP3);
            this.Controls.Add(this.textBoxIP2);
            this.Controls.Add(this.textBoxIP1);
            this.Controls.Add(this.labelIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EthernetAPDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "iWSN Ethernet Concentrator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelIP;
        public System.Windows.Forms.TextBox textBoxIP1;
        public System.Windows.Forms.TextBox textBoxIP2;
        public System.Windows.Forms.TextBox textBoxIP3;
        public System.Windows.Forms.TextBox textBoxIP4;
        private System.Windows.Forms.Label labelPort;
        public System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelRFCh;
        public System.Windows.Forms.TextBox textBoxRFCh;
        private System.Windows.Forms.Label labelGID;
        public System.Windows.Forms.TextBox textBoxGID;
        private System.Windows.Forms.Label labelModbusTimeout;
        public System.Windows.Forms.TextBox textBoxModbusTimeout;
        private System.Windows.Forms.Label labelPollingInterval;
        public System.Windows.Forms.TextBox textBoxPollingInterval;
        private System.Windows.Forms.Label labelAPTimeSyncDuty;
        public System.Windows.Forms.ComboBox comboBoxAPTimeSyncDuty;
        private System.Windows.Forms.Label labelTimeSyncMode;
        public System.Windows.Forms.ComboBox comboBoxTimeSyncMode;
        private System.Windows.Forms.Label labelSlaveTimeSyncDuty;
        public System.Windows.Forms.ComboBox comboBoxSlaveTimeSyncDuty;
        public System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelAlias;
        public System.Windows.Forms.TextBox textBoxAlias;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancel;
    }
}
