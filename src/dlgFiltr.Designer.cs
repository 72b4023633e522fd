namespace DMSForms
{
    partial class dlgFiltr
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
            this.labNazwa = new System.Windows.Forms.Label();
            this.txtnazwa = new System.Windows.Forms.TextBox();
            this.labWarunki = new System.Windows.Forms.Label();
            this.gridWarunki = new System.Windows.Forms.DataGridView();
            this.colKolumna = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colZnak = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.butZastosuj = new System.Windows.Forms.Button();
            this.butZapisz = new System.Windows.Forms.Button();
            this.butUsun = new System.Windows.Forms.Button();
            this.butZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridWarunki)).BeginInit();
            this.SuspendLayout();
            // 
            // labNazwa
            // 
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new System.Drawing.Point(12, 12);
            this.labNazwa.Name = "labNazwa";
            this.labNazwa.Size = new System.Drawing.Size(68, 13);
            this.labNazwa.TabIndex = 0;
            this.labNazwa.Text = "Nazwa filtra";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new System.Drawing.Point(15, 28);
            this.txtnazwa.MaxLength = 50;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new System.Drawing.Size(250, 20);
            this.txtnazwa.TabIndex = 1;
            // 
            // labWarunki
            // 
            this.labWarunki.AutoSize = true;
            this.labWarunki.Location = new System.Drawing.Point(12, 60);
            this.labWarunki.Name = "labWarunki";
            this.labWarunki.Size = new System.Drawing.Size(254, 13);
            this.labWarunki.TabIndex = 2;
            this.labWarunki.Text = "Warunki (wiersz spełnia wszystkie podane warunki)";
            // 
            // gridWarunki
            // 
            this.gridWarunki.AllowUserToResizeRows = false;
            this.gridWarunki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWarunki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKolumna,
            this.colZnak,
            this.colWartosc});
            this.gridWarunki.Location = new System.Drawing.Point(15, 76);
            this.gridWarunki.MultiSelect = false;
            this.gridWarunki.Name = "gridWarunki";
            this.gridWarunki.RowHeadersWidth = 25;
            this.gridWarunki.Size = new System.Drawing.Size(490, 200);
            this.gridWarunki.TabIndex = 3;
            // 
            // colKolumna
            // 
            this.colKolumna.HeaderText = "Kolumna";
            this.colKolumna.Name = "colKolumna";
            this.colKolumna.Width = 170;
            // 
            // colZnak
            // 
            this.colZnak.HeaderText = "Porównanie";
            this.colZnak.Items.AddRange(new object[] {
            "=",
            "<>",
            "<",
            "<=",
            ">",
            ">=",
            "zawiera"});
            this.colZnak.Name = "colZnak";
            this.colZnak.Width = 80;
            // 
            // colWartosc
            // 
            this.colWartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colWartosc.HeaderText = "Wartość";
            this.colWartosc.Name = "colWartosc";
            // 
            // butZastosuj
            // 
            this.butZastosuj.Location = new System.Drawing.Point(15, 290);
            this.butZastosuj.Name = "butZastosuj";
            this.butZastosuj.Size = new System.Drawing.Size(75, 23);
            this.butZastosuj.TabIndex = 4;
            this.butZastosuj.Text = "Zastosuj";
            this.butZastosuj.UseVisualStyleBackColor = true;
            this.butZastosuj.Click += new System.EventHandler(this.butZastosuj_Click);
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(96, 290);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(75, 23);
            this.butZapisz.TabIndex = 5;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butUsun
            // 
            this.butUsun.Location = new System.Drawing.Point(177, 290);
            this.butUsun.Name = "butUsun";
            this.butUsun.Size = new System.Drawing.Size(75, 23);
            this.butUsun.TabIndex = 6;
            this.butUsun.Text = "Usuń";
            this.butUsun.UseVisualStyleBackColor = true;
            this.butUsun.Click += new System.EventHandler(this.butUsun_Click);
            // 
            // butZamknij
            // 
            this.butZamknij.Location = new System.Drawing.Point(430, 290);
            this.butZamknij.Name = "butZamknij";
            this.butZamknij.Size = new System.Drawing.Size(75, 23);
            this.butZamknij.TabIndex = 7;
            this.butZamknij.Text = "Zamknij";
            this.butZamknij.UseVisualStyleBackColor = true;
            this.butZamknij.Click += new System.EventHandler(this.butZamknij_Click);
            // 
            // dlgFiltr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butZamknij;
            this.ClientSize = new System.Drawing.Size(520, 328);
            this.Controls.Add(this.butZamknij);
            this.Controls.Add(this.butUsun);
            this.Controls.Add(this.butZapisz);
            this.Controls.Add(this.butZastosuj);
            this.Controls.Add(this.gridWarunki);
            this.Controls.Add(this.labWarunki);
            this.Controls.Add(this.txtnazwa);
            this.Controls.Add(this.labNazwa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgFiltr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtr";
            ((System.ComponentModel.ISupportInitialize)(this.gridWarunki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Label labWarunki;
        private System.Windows.Forms.DataGridView gridWarunki;
        private System.Windows.Forms.DataGridViewComboBoxColumn colKolumna;
        private System.Windows.Forms.DataGridViewComboBoxColumn colZnak;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartosc;
        private System.Windows.Forms.Button butZastosuj;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Button butUsun;
        private System.Windows.Forms.Button butZamknij;
    }
}
