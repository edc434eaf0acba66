namespace FENBENO
{
    partial class FormDvdWizard
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lRecorder = new System.Windows.Forms.Label();
            this.cbRecorder = new System.Windows.Forms.ComboBox();
            this.lStatus = new System.Windows.Forms.Label();
            this.pbBurn = new System.Windows.Forms.ProgressBar();
            this.btnBurn = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lRecorder
            // 
            this.lRecorder.AutoSize = true;
            this.lRecorder.Location = new System.Drawing.Point(12, 15);
            this.lRecorder.Name = "lRecorder";
            this.lRecorder.Text = "Recorder:";
            // 
            // cbRecorder
            // 
            this.cbRecorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRecorder.Location = new System.Drawing.Point(80, 12);
            this.cbRecorder.Name = "cbRecorder";
            this.cbRecorder.Size = new System.Drawing.Size(292, 21);
            this.cbRecorder.TabIndex = 0;
            // 
            // lStatus
            // 
            this.lStatus.Location = new System.Drawing.Point(12, 45);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(360, 36);
            // 
            // pbBurn
            // 
            this.pbBurn.Location = new System.Drawing.Point(12, 86);
            this.pbBurn.Name = "pbBurn";
            this.pbBurn.Size = new System.Drawing.Size(360, 18);
            // 
            // btnBurn
            // 
            this.btnBurn.Location = new System.Drawing.Point(216, 116);
            this.btnBurn.Name = "btnBurn";
            this.btnBurn.Size = new System.Drawing.Size(75, 23);
            this.btnBurn.TabIndex = 1;
            this.btnBurn.Text = "Burn";
            this.btnBurn.Click += new System.EventHandler(this.btnBurn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 116);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // FormDvdWizard
            // 
            this.AcceptButton = this.btnBurn;
            this.ClientSize = new System.Drawing.Size(384, 151);
            this.Controls.Add(this.lRecorder);
            this.Controls.Add(this.cbRecorder);
            this.Controls.Add(this.lStatus);
            this.Controls.Add(this.pbBurn);
            this.Controls.Add(this.btnBurn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDvdWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Create Disc";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDvdWizard_FormClosing);
            this.Load += new System.EventHandler(this.FormDvdWizard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lRecorder;
        private System.Windows.Forms.ComboBox cbRecorder;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.ProgressBar pbBurn;
        private System.Windows.Forms.Button btnBurn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
    }
}
