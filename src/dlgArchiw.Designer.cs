namespace DMSForms
{
    partial class dlgArchiw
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

        private void InitializeComponent()
        {
            this.labBaza = new System.Windows.Forms.Label();
            this.cmbBaza = new System.Windows.Forms.ComboBox();
            this.labRejestr = new System.Windows.Forms.Label();
            this.cmbRejestr = new System.Windows.Forms.ComboBox();
            this.labData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.labInfo = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labBaza
            // 
            this.labBaza.AutoSize = true;
            this.labBaza.Location = new System.Drawing.Point(12, 15);
            this.labBaza.Text = "Baza archiwum";
            this.labBaza.Name = "labBaza";
            // 
            // cmbBaza
            // 
            this.cmbBaza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaza.FormattingEnabled = true;
            this.cmbBaza.Location = new System.Drawing.Point(140, 12);
            this.cmbBaza.Size = new System.Drawing.Size(220, 21);
            this.cmbBaza.Name = "cmbBaza";
            this.cmbBaza.TabIndex = 1;
            // 
            // labRejestr
            // 
            this.labRejestr.AutoSize = true;
            this.labRejestr.Location = new System.Drawing.Point(12, 42);
            this.labRejestr.Text = "Rejestr";
            this.labRejestr.Name = "labRejestr";
            // 
            // cmbRejestr
            // 
            this.cmbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRejestr.FormattingEnabled = true;
            this.cmbRejestr.Location = new System.Drawing.Point(140, 39);
            this.cmbRejestr.Size = new System.Drawing.Size(220, 21);
            this.cmbRejestr.Name = "cmbRejestr";
            this.cmbRejestr.TabIndex = 3;
            // 
            // labData
            // 
            this.labData.AutoSize = true;
            this.labData.Location = new System.Drawing.Point(12, 69);
            this.labData.Text = "Zarejestrowane przed";
            this.labData.Name = "labData";
            // 
            // dtpData
            // 
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpData.Location = new System.Drawing.Point(140, 66);
            this.dtpData.Size = new System.Drawing.Size(100, 20);
            this.dtpData.Name = "dtpData";
            this.dtpData.TabIndex = 5;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Location = new System.Drawing.Point(12, 99);
            this.labInfo.Text = "Przenoszone są dokumenty z zakończonym obiegiem.";
            this.labInfo.Name = "labInfo";
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(204, 132);
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.Text = "Przenieś";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Name = "butOK";
            this.butOK.TabIndex = 7;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(285, 132);
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.TabIndex = 8;
            // 
            // dlgArchiw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(372, 170);
            this.Controls.Add(this.labBaza);
            this.Controls.Add(this.cmbBaza);
            this.Controls.Add(this.labRejestr);
            this.Controls.Add(this.cmbRejestr);
            this.Controls.Add(this.labData);
            this.Controls.Add(this.dtpData);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgArchiw";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Archiwizacja danych";
            this.Load += new System.EventHandler(this.dlgArchiw_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labBaza;
        private System.Windows.Forms.ComboBox cmbBaza;
        private System.Windows.Forms.Label labRejestr;
        private System.Windows.Forms.ComboBox cmbRejestr;
        private System.Windows.Forms.Label labData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
