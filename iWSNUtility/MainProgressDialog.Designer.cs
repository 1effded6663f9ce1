namespace iWSN_Utility
{
    partial class MainProgressDialog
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
            this.PrepareProgressBar = new System.Windows.Forms.ProgressBar();
            this.PrepareStepLabel = new System.Windows.Forms.Label();
            this.PrepareBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // PrepareProgressBar
            // 
            this.PrepareProgressBar.Location = new System.Drawing.Point(12, 40);
            this.PrepareProgressBar.Name = "PrepareProgressBar";
            this.PrepareProgressBar.Size = new System.Drawing.Size(410, 23);
            this.PrepareProgressBar.TabIndex = 0;
            // 
            // PrepareStepLabel
            // 
            this.PrepareStepLabel.AutoSize = true;
            this.PrepareStepLabel.Location = new System.Drawing.Point(12, 15);
            this.PrepareStepLabel.Name = "PrepareStepLabel";
            this.PrepareStepLabel.Size = new System.Drawing.Size(143, 13);
            this.PrepareStepLabel.TabIndex = 1;
            this.PrepareStepLabel.Text = "Preparing to collect data...";
            // 
            // PrepareBackgroundWorker
            // 
            this.PrepareBackgroundWorker.WorkerReportsProgress = true;
            this.PrepareBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PrepareBackgroundWorker_DoWork);
            this.PrepareBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PrepareBackgroundWorker_ProgressChanged);
            this.PrepareBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PrepareBackgroundWorker_RunWorkerCompleted);
            // 
            // MainProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 81);
            this.ControlBox = false;
            this.Controls.Add(this.PrepareStepLabel);
            this.Controls.Add(this.PrepareProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Start";
            this.Shown += new System.EventHandler(this.MainProgressDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar PrepareProgressBar;
        private System.Windows.Forms.Label PrepareStepLabel;
        private System.ComponentModel.BackgroundWorker PrepareBackgroundWorker;
    }
}
