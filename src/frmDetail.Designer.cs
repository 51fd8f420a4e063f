namespace NCD_Notify
{
    partial class frmDetail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgvPatient = new System.Windows.Forms.DataGridView();
            this.colHN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEGFR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCKD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCVDRisk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPatient
            // 
            this.dgvPatient.AllowUserToAddRows = false;
            this.dgvPatient.AllowUserToDeleteRows = false;
            this.dgvPatient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHN,
            this.colEGFR,
            this.colCKD,
            this.colCVDRisk});
            this.dgvPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatient.Location = new System.Drawing.Point(0, 0);
            this.dgvPatient.Name = "dgvPatient";
            this.dgvPatient.ReadOnly = true;
            this.dgvPatient.Size = new System.Drawing.Size(484, 361);
            this.dgvPatient.TabIndex = 0;
            // 
            // colHN
            // 
            this.colHN.HeaderText = "HN";
            this.colHN.Name = "colHN";
            this.colHN.ReadOnly = true;
            // 
            // colEGFR
            // 
            this.colEGFR.HeaderText = "eGFR";
            this.colEGFR.Name = "colEGFR";
            this.colEGFR.ReadOnly = true;
            // 
            // colCKD
            // 
            this.colCKD.HeaderText = "CKD";
            this.colCKD.Name = "colCKD";
            this.colCKD.ReadOnly = true;
            // 
            // colCVDRisk
            // 
            this.colCVDRisk.HeaderText = "CVD risk";
            this.colCVDRisk.Name = "colCVDRisk";
            this.colCVDRisk.ReadOnly = true;
            // 
            // frmDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.dgvPatient);
            this.Name = "frmDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "รายชื่อผู้ป่วย NCD โปรแกรม NCD_Notification";
            this.Load += new System.EventHandler(this.frmDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPatient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEGFR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCKD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCVDRisk;
    }
}
