namespace iWSN_Utility
{
    partial class SlaveDialog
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
            this.labelExtension = new System.Windows.Forms.Label();
            this.comboBoxExtension = new System.Windows.Forms.ComboBox();
            this.labelNodeID = new System.Windows.Forms.Label();
            this.textBoxNodeID = new System.Windows.Forms.TextBox();
            this.labelWorkingMode = new System.Windows.Forms.Label();
            this.textBoxWorkingMode = new System.Windows.Forms.TextBox();
            this.checkBoxAutoPackageRecovery = new System.Windows.Forms.CheckBox();
            this.labelLifeTimeout = new System.Windows.Forms.Label();
            this.textBoxLifeTimeout = new System.Windows.Forms.TextBox();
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
            this.comboBoxModel.Size = new System.Drawing.Size(220, 25);
            this.comboBoxModel.TabIndex = 1;
            this.comboBoxModel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxModel_SelectionChangeCommitted);
            // 
            // labelExtension
            // 
            this.labelExtension.AutoSize = true;
            this.labelExtension.Location = new System.Drawing.Point(12, 53);
            this.labelExtension.Name = "labelExtension";
            this.labelExtension.Size = new System.Drawing.Size(72, 15);
            this.labelExtension.TabIndex = 2;
            this.labelExtension.Text = "Extension";
            // 
            // comboBoxExtension
            // 
            this.comboBoxExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExtension.FormattingEnabled = true;
            this.comboBoxExtension.Location = new System.Drawing.Point(270, 49);
            this.comboBoxExtension.Name = "comboBoxExtension";
            this.comboBoxExtension.Size = new System.Drawing.Size(220, 25);
            this.comboBoxExtension.TabIndex = 3;
            // 
            // labelNodeID
            // 
            this.labelNodeID.AutoSize = true;
            this.labelNodeID.Location = new System.Drawing.Point(12, 87);
            this.labelNodeID.Name = "labelNodeID";
            this.labelNodeID.Size = new System.Drawing.Size(128, 15);
            this.labelNodeID.TabIndex = 4;
            this.labelNodeID.Text = "Node ID (1 ~ 31)";
            // 
            // textBoxNodeID
            // 
            this.textBoxNodeID.Location = new System.Drawing.Point(270, 83);
            this.textBoxNodeID.Name = "textBoxNodeID";
            this.textBoxNodeID.Size = new System.Drawing.Size(220, 25);
            this.textBoxNodeID.TabIndex = 5;
            // 
            // labelWorkingMode
            // 
            this.labelWorkingMode.AutoSize = true;
            this.labelWorkingMode.Location = new System.Drawing.Point(12, 121);
            this.labelWorkingMode.Name = "labelWorkingMode";
            this.labelWorkingMode.Size = new System.Drawing.Size(192, 15);
            this.labelWorkingMode.TabIndex = 6;
            this.labelWorkingMode.Text = "Working mode (0 ~ 65535)";
            // 
            // textBoxWorkingMode
            // 
            this.textBoxWorkingMode.Location = new System.Drawing.Point(270, 117);
            this.textBoxWorkingMode.Name = "textBoxWorkingMode";
            this.textBoxWorkingMode.Size = new System.Drawing.Size(220, 25);
            this.textBoxWorkingMode.TabIndex = 7;
            // 
            // checkBoxAutoPackageRecovery
            // 
            this.checkBoxAutoPackageRecovery.AutoSize = true;
            this.checkBoxAutoPackageRecovery.Location = new System.Drawing.Point(270, 154);
            this.checkBoxAutoPackageRecovery.Name = "checkBoxAutoPackageRecovery";
            this.checkBoxAutoPackageRecovery.Size = new System.Drawing.Size(200, 19);
            this.checkBoxAutoPackageRecovery.TabIndex = 8;
            this.checkBoxAutoPackageRecovery.Text = "Auto package-loss recovery";
            this.checkBoxAutoPackageRecovery.UseVisualStyleBackColor = true;
            // 
            // labelLifeTimeout
            // 
            this.labelLifeTimeout.AutoSize = true;
            this.labelLifeTimeout.Location = new System.Drawing.Point(12, 189);
            this.labelLifeTimeout.Name = "labelLifeTimeout";
            this.labelLifeTimeout.Size = new System.Drawing.Size(216, 15);
            this.labelLifeTimeout.TabIndex = 9;
            this.labelLifeTimeout.Text = "Life timeout (180 ~ 3600 s)";
            // 
            // textBoxLifeTimeout
            // 
            this.textBoxLifeTimeout.Location = new System.Drawing.Point(270, 185);
            this.textBoxLifeTimeout.Name = "textBoxLifeTimeout";
            this.textBoxLifeTimeout.Size = new System.Drawing.Size(220, 25);
            this.textBoxLifeTimeout.TabIndex = 10;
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
            this.textBoxAlias.Size = new System.Drawing.Size(220, 25);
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
            this.Controls.Add(this.textBoxLifeTimeout);
            this.Controls.Add(this.labelLifeTimeout);
            this.Controls.Add(this.checkBoxAutoPackageRecovery);
            this.Controls.Add(this.textBoxWorkingMode);
            this.Controls.Add(this.labelWorkingMode);
            this.Controls.Add(this.textBoxNodeID);
            this.Controls.Add(this.labelNodeID);
            this.Controls.Add(this.comboBoxExtension);
            this.Controls.Add(this.labelExtension);
            this.Controls.Add(this.comboBoxModel);
            this.Controls.Add(this.labelModel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlaveDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "iWSN Sensor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelModel;
        public System.Windows.Forms.ComboBox comboBoxModel;
        private System.Windows.Forms.Label labelExtension;
        public System.Windows.Forms.ComboBox comboBoxExtension;
        private System.Windows.Forms.Label labelNodeID;
        public System.Windows.Forms.TextBox textBoxNodeID;
        private System.Windows.Forms.Label labelWorkingMode;
        public System.Windows.Forms.TextBox textBoxWorkingMode;
        public System.Windows.Forms.CheckBox checkBoxAutoPackageRecovery;
        private System.Windows.Forms.Label labelLifeTimeout;
        public System.Windows.Forms.TextBox textBoxLifeTimeout;
        private System.Windows.Forms.Label labelAlias;
        public System.Windows.Forms.TextBox textBoxAlias;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancel;
    }
}
