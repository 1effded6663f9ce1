namespace iWSN_Utility
{
    partial class COMPortDialog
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
            this.labelPortNo = new System.Windows.Forms.Label();
            this.textBoxPortNo = new System.Windows.Forms.TextBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.labelModbusTimeout = new System.Windows.Forms.Label();
            this.textBoxModbusTimeout = new System.Windows.Forms.TextBox();
            this.labelPollingInterval = new System.Windows.Forms.Label();
            this.textBoxPollingInterval = new System.Windows.Forms.TextBox();
            this.labelAPTimeSyncDuty = new System.Windows.Forms.Label();
            this.comboBoxAPTimeSyncDuty = new System.Windows.Forms.ComboBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelAlias = new System.Windows.Forms.Label();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPortNo
            // 
            this.labelPortNo.AutoSize = true;
            this.labelPortNo.Location = new System.Drawing.Point(12, 19);
            this.labelPortNo.Name = "labelPortNo";
            this.labelPortNo.Size = new System.Drawing.Size(200, 15);
            this.labelPortNo.TabIndex = 0;
            this.labelPortNo.Text = "COM port number (1 ~ 255)";
            // 
            // textBoxPortNo
            // 
            this.textBoxPortNo.Location = new System.Drawing.Point(270, 15);
            this.textBoxPortNo.Name = "textBoxPortNo";
            this.textBoxPortNo.Size = new System.Drawing.Size(160, 25);
            this.textBoxPortNo.TabIndex = 1;
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(12, 53);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(72, 15);
            this.labelBaud.TabIndex = 2;
            this.labelBaud.Text = "Baud rate";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Location = new System.Drawing.Point(270, 49);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(160, 25);
            this.comboBoxBaud.TabIndex = 3;
            // 
            // labelModbusTimeout
            // 
            this.labelModbusTimeout.AutoSize = true;
            this.labelModbusTimeout.Location = new System.Drawing.Point(12, 87);
            this.labelModbusTimeout.Name = "labelModbusTimeout";
            this.labelModbusTimeout.Size = new System.Drawing.Size(240, 15);
            this.labelModbusTimeout.TabIndex = 4;
            this.labelModbusTimeout.Text = "Modbus timeout (10 ~ 10000 ms)";
            // 
            // textBoxModbusTimeout
            // 
            this.textBoxModbusTimeout.Location = new System.Drawing.Point(270, 83);
            this.textBoxModbusTimeout.Name = "textBoxModbusTimeout";
            this.textBoxModbusTimeout.Size = new System.Drawing.Size(160, 25);
            this.textBoxModbusTimeout.TabIndex = 5;
            // 
            // labelPollingInterval
            // 
            this.labelPollingInterval.AutoSize = true;
            this.labelPollingInterval.Location = new System.Drawing.Point(12, 121);
            this.labelPollingInterval.Name = "labelPollingInterval";
            this.labelPollingInterval.Size = new System.Drawing.Size(288, 15);
            this.labelPollingInterval.TabIndex = 6;
            this.labelPollingInterval.Text = "Polling interval (0 ~ 2147483647 ms)";
            // 
            // textBoxPollingInterval
            // 
            this.textBoxPollingInterval.Location = new System.Drawing.Point(270, 117);
            this.textBoxPollingInterval.Name = "textBoxPollingInterval";
            this.textBoxPollingInterval.Size = new System.Drawing.Size(160, 25);
            this.textBoxPollingInterval.TabIndex = 7;
            // 
            // labelAPTimeSyncDuty
            // 
            this.labelAPTimeSyncDuty.AutoSize = true;
            this.labelAPTimeSyncDuty.Location = new System.Drawing.Point(12, 155);
            this.labelAPTimeSyncDuty.Name = "labelAPTimeSyncDuty";
            this.labelAPTimeSyncDuty.Size = new System.Drawing.Size(176, 15);
            this.labelAPTimeSyncDuty.TabIndex = 8;
            this.labelAPTimeSyncDuty.Text = "AP time sync duty (ms)";
            // 
            // comboBoxAPTimeSyncDuty
            // 
            this.comboBoxAPTimeSyncDuty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAPTimeSyncDuty.FormattingEnabled = true;
            this.comboBoxAPTimeSyncDuty.Location = new System.Drawing.Point(270, 151);
            this.comboBoxAPTimeSyncDuty.Name = "comboBoxAPTimeSyncDuty";
            this.comboBoxAPTimeSyncDuty.Size = new System.Drawing.Size(160, 25);
            this.comboBoxAPTimeSyncDuty.TabIndex = 9;
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(270, 188);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(200, 19);
            this.checkBoxEnable.TabIndex = 10;
            this.checkBoxEnable.Text = "Enable this interface";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // labelAlias
            // 
            this.labelAlias.AutoSize = true;
            this.labelAlias.Location = new System.Drawing.Point(12, 223);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new System.Drawing.Size(40, 15);
            this.labelAlias.TabIndex = 11;
            this.labelAlias.Text = "Alias";
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Location = new System.Drawing.Point(270, 219);
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new System.Drawing.Size(160, 25);
            this.textBoxAlias.TabIndex = 12;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(310, 261);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(404, 261);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(506, 303);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.comboBoxAPTimeSyncDuty);
            this.Controls.Add(this.labelAPTimeSyncDuty);
            this.Controls.Add(this.textBoxPollingInterval);
            this.Controls.Add(this.labelPollingInterval);
            this.Controls.Add(this.textBoxModbusTimeout);
            this.Controls.Add(this.labelModbusTimeout);
            this.Controls.Add(this.comboBoxBaud);
            this.Controls.Add(this.labelBaud);
            this.Controls.Add(this.textBoxPortNo);
            this.Controls.Add(this.labelPortNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COMPortDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "COM Port";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPortNo;
        public System.Windows.Forms.TextBox textBoxPortNo;
        private System.Windows.Forms.Label labelBaud;
        public System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.Label labelModbusTimeout;
        public System.Windows.Forms.TextBox textBoxModbusTimeout;
        private System.Windows.Forms.Label labelPollingInterval;
        public System.Windows.Forms.TextBox textBoxPollingInterval;
        private System.Windows.Forms.Label labelAPTimeSyncDuty;
        public System.Windows.Forms.ComboBox comboBoxAPTimeSyncDuty;
        public System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelAlias;
        public System.Windows.Forms.TextBox textBoxAlias;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancel;
    }
}
