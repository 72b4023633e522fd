namespace DMSForms
{
    partial class dlgParBaza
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
            this.lstSekcje = new System.Windows.Forms.ListBox();
            this.gridParametry = new System.Windows.Forms.DataGridView();
            this.colopis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colwartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpHaslo = new System.Windows.Forms.GroupBox();
            this.labHaslo = new System.Windows.Forms.Label();
            this.txtsmtphaslo = new System.Windows.Forms.TextBox();
            this.grpLogo = new System.Windows.Forms.GroupBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.butLogoWczytaj = new System.Windows.Forms.Button();
            this.butLogoUsun = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry)).BeginInit();
            this.grpHaslo.SuspendLayout();
            this.grpLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lstSekcje
            // 
            this.lstSekcje.FormattingEnabled = true;
            this.lstSekcje.IntegralHeight = false;
            this.lstSekcje.Location = new System.Drawing.Point(12, 12);
            this.lstSekcje.Name = "lstSekcje";
            this.lstSekcje.Size = new System.Drawing.Size(120, 316);
            this.lstSekcje.TabIndex = 0;
            this.lstSekcje.SelectedIndexChanged += new System.EventHandler(this.lstSekcje_SelectedIndexChanged);
            // 
            // gridParametry
            // 
            this.gridParametry.AllowUserToAddRows = false;
            this.gridParametry.AllowUserToDeleteRows = false;
            this.gridParametry.AllowUserToResizeRows = false;
            this.gridParametry.AutoGenerateColumns = false;
            this.gridParametry.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridParametry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridParametry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colopis,
            this.colwartosc});
            this.gridParametry.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridParametry.Location = new System.Drawing.Point(140, 12);
            this.gridParametry.Name = "gridParametry";
            this.gridParametry.RowHeadersVisible = false;
            this.gridParametry.Size = new System.Drawing.Size(480, 222);
            this.gridParametry.TabIndex = 1;
            // 
            // colopis
            // 
            this.colopis.DataPropertyName = "opis";
            this.colopis.HeaderText = "Parametr";
            this.colopis.Name = "colopis";
            this.colopis.ReadOnly = true;
            this.colopis.Width = 260;
            // 
            // colwartosc
            // 
            this.colwartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colwartosc.DataPropertyName = "wartosc";
            this.colwartosc.HeaderText = "Wartość";
            this.colwartosc.MaxInputLength = 4000;
            this.colwartosc.Name = "colwartosc";
            // 
            // grpHaslo
            // 
            this.grpHaslo.Controls.Add(this.labHaslo);
            this.grpHaslo.Controls.Add(this.txtsmtphaslo);
            this.grpHaslo.Location = new System.Drawing.Point(140, 240);
            this.grpHaslo.Name = "grpHaslo";
            this.grpHaslo.Size = new System.Drawing.Size(480, 88);
            this.grpHaslo.TabIndex = 2;
            this.grpHaslo.TabStop = false;
            this.grpHaslo.Text = "Hasło poczty wychodzącej";
            // 
            // labHaslo
            // 
            this.labHaslo.AutoSize = true;
            this.labHaslo.Location = new System.Drawing.Point(10, 25);
            this.labHaslo.Name = "labHaslo";
            this.labHaslo.Text = "Hasło konta SMTP";
            // 
            // txtsmtphaslo
            // 
            this.txtsmtphaslo.Location = new System.Drawing.Point(130, 22);
            this.txtsmtphaslo.Name = "txtsmtphaslo";
            this.txtsmtphaslo.PasswordChar = '*';
            this.txtsmtphaslo.Size = new System.Drawing.Size(200, 20);
            this.txtsmtphaslo.TabIndex = 0;
            // 
            // grpLogo
            // 
            this.grpLogo.Controls.Add(this.picLogo);
            this.grpLogo.Controls.Add(this.butLogoWczytaj);
            this.grpLogo.Controls.Add(this.butLogoUsun);
            this.grpLogo.Location = new System.Drawing.Point(140, 240);
            this.grpLogo.Name = "grpLogo";
            this.grpLogo.Size = new System.Drawing.Size(480, 88);
            this.grpLogo.TabIndex = 3;
            this.grpLogo.TabStop = false;
            this.grpLogo.Text = "Logo raportu";
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLogo.Location = new System.Drawing.Point(10, 18);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(120, 62);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // butLogoWczytaj
            // 
            this.butLogoWczytaj.Location = new System.Drawing.Point(140, 20);
            this.butLogoWczytaj.Name = "butLogoWczytaj";
            this.butLogoWczytaj.Size = new System.Drawing.Size(90, 23);
            this.butLogoWczytaj.TabIndex = 1;
            this.butLogoWczytaj.Text = "Wczytaj...";
            this.butLogoWczytaj.UseVisualStyleBackColor = true;
            this.butLogoWczytaj.Click += new System.EventHandler(this.butLogoWczytaj_Click);
            // 
            // butLogoUsun
            // 
            this.butLogoUsun.Location = new System.Drawing.Point(140, 50);
            this.butLogoUsun.Name = "butLogoUsun";
            this.butLogoUsun.Size = new System.Drawing.Size(90, 23);
            this.butLogoUsun.TabIndex = 2;
            this.butLogoUsun.Text = "Usuń";
            this.butLogoUsun.UseVisualStyleBackColor = true;
            this.butLogoUsun.Click += new System.EventHandler(this.butLogoUsun_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(464, 340);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 4;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(545, 340);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 5;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            // 
            // dlgParBaza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(632, 375);
            this.Controls.Add(this.lstSekcje);
            this.Controls.Add(this.gridParametry);
            this.Controls.Add(this.grpHaslo);
            this.Controls.Add(this.grpLogo);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgParBaza";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Parametry bazy";
            this.Load += new System.EventHandler(this.dlgParBaza_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry)).EndInit();
            this.grpHaslo.ResumeLayout(false);
            this.grpHaslo.PerformLayout();
            this.grpLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox lstSekcje;
        private System.Windows.Forms.DataGridView gridParametry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colopis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colwartosc;
        private System.Windows.Forms.GroupBox grpHaslo;
        private System.Windows.Forms.Label labHaslo;
        private System.Windows.Forms.TextBox txtsmtphaslo;
        private System.Windows.Forms.GroupBox grpLogo;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Button butLogoWczytaj;
        private System.Windows.Forms.Button butLogoUsun;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
