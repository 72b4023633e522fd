namespace DMSForms
{
    partial class dlgDemo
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
            this.groupLicencja = new System.Windows.Forms.GroupBox();
            this.labStatusOpis = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.labWersjaOpis = new System.Windows.Forms.Label();
            this.labWersja = new System.Windows.Forms.Label();
            this.labFirmaOpis = new System.Windows.Forms.Label();
            this.labFirma = new System.Windows.Forms.Label();
            this.labStanowiskoOpis = new System.Windows.Forms.Label();
            this.labStanowisko = new System.Windows.Forms.Label();
            this.labKluczOpis = new System.Windows.Forms.Label();
            this.labKlucz = new System.Windows.Forms.Label();
            this.labDataOpis = new System.Windows.Forms.Label();
            this.labData = new System.Windows.Forms.Label();
            this.labLiczbaOpis = new System.Windows.Forms.Label();
            this.labLiczba = new System.Windows.Forms.Label();
            this.labKod = new System.Windows.Forms.Label();
            this.txtkod = new System.Windows.Forms.TextBox();
            this.butAktywuj = new System.Windows.Forms.Button();
            this.butZamknij = new System.Windows.Forms.Button();
            this.groupLicencja.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLicencja
            // 
            this.groupLicencja.Controls.Add(this.labStatusOpis);
            this.groupLicencja.Controls.Add(this.labStatus);
            this.groupLicencja.Controls.Add(this.labWersjaOpis);
            this.groupLicencja.Controls.Add(this.labWersja);
            this.groupLicencja.Controls.Add(this.labFirmaOpis);
            this.groupLicencja.Controls.Add(this.labFirma);
            this.groupLicencja.Controls.Add(this.labStanowiskoOpis);
            this.groupLicencja.Controls.Add(this.labStanowisko);
            this.groupLicencja.Controls.Add(this.labKluczOpis);
            this.groupLicencja.Controls.Add(this.labKlucz);
            this.groupLicencja.Controls.Add(this.labDataOpis);
            this.groupLicencja.Controls.Add(this.labData);
            this.groupLicencja.Controls.Add(this.labLiczbaOpis);
            this.groupLicencja.Controls.Add(this.labLiczba);
            this.groupLicencja.Location = new System.Drawing.Point(12, 12);
            this.groupLicencja.Name = "groupLicencja";
            this.groupLicencja.Size = new System.Drawing.Size(396, 191);
            this.groupLicencja.TabIndex = 0;
            this.groupLicencja.TabStop = false;
            this.groupLicencja.Text = "Stan licencji";
            // 
            // labStatusOpis
            // 
            this.labStatusOpis.AutoSize = true;
            this.labStatusOpis.Location = new System.Drawing.Point(12, 22);
            this.labStatusOpis.Name = "labStatusOpis";
            this.labStatusOpis.Size = new System.Drawing.Size(80, 13);
            this.labStatusOpis.TabIndex = 0;
            this.labStatusOpis.Text = "Status:";
            // 
            // labStatus
            // 
            this.labStatus.Location = new System.Drawing.Point(120, 22);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(266, 28);
            this.labStatus.TabIndex = 1;
            // 
            // labWersjaOpis
            // 
            this.labWersjaOpis.AutoSize = true;
            this.labWersjaOpis.Location = new System.Drawing.Point(12, 59);
            this.labWersjaOpis.Name = "labWersjaOpis";
            this.labWersjaOpis.Size = new System.Drawing.Size(80, 13);
            this.labWersjaOpis.TabIndex = 2;
            this.labWersjaOpis.Text = "Wersja programu:";
            // 
            // labWersja
            // 
            this.labWersja.Location = new System.Drawing.Point(120, 59);
            this.labWersja.Name = "labWersja";
            this.labWersja.Size = new System.Drawing.Size(266, 13);
            this.labWersja.TabIndex = 3;
            // 
            // labFirmaOpis
            // 
            this.labFirmaOpis.AutoSize = true;
            this.labFirmaOpis.Location = new System.Drawing.Point(12, 81);
            this.labFirmaOpis.Name = "labFirmaOpis";
            this.labFirmaOpis.Size = new System.Drawing.Size(80, 13);
            this.labFirmaOpis.TabIndex = 4;
            this.labFirmaOpis.Text = "Firma:";
            // 
            // labFirma
            // 
            this.labFirma.Location = new System.Drawing.Point(120, 81);
            this.labFirma.Name = "labFirma";
            this.labFirma.Size = new System.Drawing.Size(266, 13);
            this.labFirma.TabIndex = 5;
            // 
            // labStanowiskoOpis
            // 
            this.labStanowiskoOpis.AutoSize = true;
            this.labStanowiskoOpis.Location = new System.Drawing.Point(12, 103);
            this.labStanowiskoOpis.Name = "labStanowiskoOpis";
            this.labStanowiskoOpis.Size = new System.Drawing.Size(80, 13);
            this.labStanowiskoOpis.TabIndex = 6;
            this.labStanowiskoOpis.Text = "Stanowisko:";
            // 
            // labStanowisko
            // 
            this.labStanowisko.Location = new System.Drawing.Point(120, 103);
            this.labStanowisko.Name = "labStanowisko";
            this.labStanowisko.Size = new System.Drawing.Size(266, 13);
            this.labStanowisko.TabIndex = 7;
            // 
            // labKluczOpis
            // 
            this.labKluczOpis.AutoSize = true;
            this.labKluczOpis.Location = new System.Drawing.Point(12, 125);
            this.labKluczOpis.Name = "labKluczOpis";
            this.labKluczOpis.Size = new System.Drawing.Size(80, 13);
            this.labKluczOpis.TabIndex = 8;
            this.labKluczOpis.Text = "Klucz licencji:";
            // 
            // labKlucz
            // 
            this.labKlucz.Location = new System.Drawing.Point(120, 125);
            this.labKlucz.Name = "labKlucz";
            this.labKlucz.Size = new System.Drawing.Size(266, 13);
            this.labKlucz.TabIndex = 9;
            // 
            // labDataOpis
            // 
            this.labDataOpis.AutoSize = true;
            this.labDataOpis.Location = new System.Drawing.Point(12, 147);
            this.labDataOpis.Name = "labDataOpis";
            this.labDataOpis.Size = new System.Drawing.Size(80, 13);
            this.labDataOpis.TabIndex = 10;
            this.labDataOpis.Text = "Okres ważności:";
            // 
            // labData
            // 
            this.labData.Location = new System.Drawing.Point(120, 147);
            this.labData.Name = "labData";
            this.labData.Size = new System.Drawing.Size(266, 13);
            this.labData.TabIndex = 11;
            // 
            // labLiczbaOpis
            // 
            this.labLiczbaOpis.AutoSize = true;
            this.labLiczbaOpis.Location = new System.Drawing.Point(12, 169);
            this.labLiczbaOpis.Name = "labLiczbaOpis";
            this.labLiczbaOpis.Size = new System.Drawing.Size(80, 13);
            this.labLiczbaOpis.TabIndex = 12;
            this.labLiczbaOpis.Text = "Liczba stanowisk:";
            // 
            // labLiczba
            // 
            this.labLiczba.Location = new System.Drawing.Point(120, 169);
            this.labLiczba.Name = "labLiczba";
            this.labLiczba.Size = new System.Drawing.Size(266, 13);
            this.labLiczba.TabIndex = 13;
            // 
            // labKod
            // 
            this.labKod.AutoSize = true;
            this.labKod.Location = new System.Drawing.Point(12, 213);
            this.labKod.Name = "labKod";
            this.labKod.Size = new System.Drawing.Size(87, 13);
            this.labKod.TabIndex = 1;
            this.labKod.Text = "Kod aktywacyjny";
            // 
            // txtkod
            // 
            this.txtkod.Location = new System.Drawing.Point(12, 229);
            this.txtkod.MaxLength = 64;
            this.txtkod.Name = "txtkod";
            this.txtkod.Size = new System.Drawing.Size(300, 20);
            this.txtkod.TabIndex = 2;
            // 
            // butAktywuj
            // 
            this.butAktywuj.Location = new System.Drawing.Point(333, 227);
            this.butAktywuj.Name = "butAktywuj";
            this.butAktywuj.Size = new System.Drawing.Size(75, 23);
            this.butAktywuj.TabIndex = 3;
            this.butAktywuj.Text = "Aktywuj";
            this.butAktywuj.UseVisualStyleBackColor = true;
            this.butAktywuj.Click += new System.EventHandler(this.butAktywuj_Click);
            // 
            // butZamknij
            // 
            this.butZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butZamknij.Location = new System.Drawing.Point(333, 263);
            this.butZamknij.Name = "butZamknij";
            this.butZamknij.Size = new System.Drawing.Size(75, 23);
            this.butZamknij.TabIndex = 4;
            this.butZamknij.Text = "Zamknij";
            this.butZamknij.UseVisualStyleBackColor = true;
            // 
            // dlgDemo
            // 
            this.AcceptButton = this.butAktywuj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butZamknij;
            this.ClientSize = new System.Drawing.Size(420, 298);
            this.Controls.Add(this.groupLicencja);
            this.Controls.Add(this.labKod);
            this.Controls.Add(this.txtkod);
            this.Controls.Add(this.butAktywuj);
            this.Controls.Add(this.butZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgDemo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktywacja licencji";
            this.Load += new System.EventHandler(this.dlgDemo_Load);
            this.groupLicencja.ResumeLayout(false);
            this.groupLicencja.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupLicencja;
        private System.Windows.Forms.Label labStatusOpis;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Label labWersjaOpis;
        private System.Windows.Forms.Label labWersja;
        private System.Windows.Forms.Label labFirmaOpis;
        private System.Windows.Forms.Label labFirma;
        private System.Windows.Forms.Label labStanowiskoOpis;
        private System.Windows.Forms.Label labStanowisko;
        private System.Windows.Forms.Label labKluczOpis;
        private System.Windows.Forms.Label labKlucz;
        private System.Windows.Forms.Label labDataOpis;
        private System.Windows.Forms.Label labData;
        private System.Windows.Forms.Label labLiczbaOpis;
        private System.Windows.Forms.Label labLiczba;
        private System.Windows.Forms.Label labKod;
        private System.Windows.Forms.TextBox txtkod;
        private System.Windows.Forms.Button butAktywuj;
        private System.Windows.Forms.Button butZamknij;
    }
}
