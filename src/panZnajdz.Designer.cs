namespace DMSForms
{
    partial class panZnajdz
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpZnajdz;
        private System.Windows.Forms.ComboBox cmbKolumna;
        private System.Windows.Forms.Label labKolumna;
        private System.Windows.Forms.Label labTekst;
        private System.Windows.Forms.Button butSzukaj;
        private System.Windows.Forms.TextBox txtSzukaj;
        private System.Windows.Forms.GroupBox grpOpcje;
        private System.Windows.Forms.CheckBox cbWszystkie;
        private System.Windows.Forms.CheckBox cbPoczatek;
        private System.Windows.Forms.CheckBox cbRozrozniaj;
        private System.Windows.Forms.Label labWynik;
        private System.Windows.Forms.ToolStrip toolZnajdz;
        private System.Windows.Forms.ToolStripButton butZnajdzZamknij;

        private System.Windows.Forms.Panel akt_zasobnik;
        private System.Windows.Forms.Form akt_parent;
        private System.Windows.Forms.DataGridView akt_grid;
        private int start_kol;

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
            this.grpZnajdz = new System.Windows.Forms.GroupBox();
            this.labWynik = new System.Windows.Forms.Label();
            this.butSzukaj = new System.Windows.Forms.Button();
            this.txtSzukaj = new System.Windows.Forms.TextBox();
            this.labTekst = new System.Windows.Forms.Label();
            this.cmbKolumna = new System.Windows.Forms.ComboBox();
            this.labKolumna = new System.Windows.Forms.Label();
            this.grpOpcje = new System.Windows.Forms.GroupBox();
            this.cbRozrozniaj = new System.Windows.Forms.CheckBox();
            this.cbWszystkie = new System.Windows.Forms.CheckBox();
            this.cbPoczatek = new System.Windows.Forms.CheckBox();
            this.toolZnajdz = new System.Windows.Forms.ToolStrip();
            this.butZnajdzZamknij = new System.Windows.Forms.ToolStripButton();
            this.grpZnajdz.SuspendLayout();
            this.grpOpcje.SuspendLayout();
            this.toolZnajdz.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpZnajdz
            // 
            this.grpZnajdz.Controls.Add(this.labWynik);
            this.grpZnajdz.Controls.Add(this.butSzukaj);
            this.grpZnajdz.Controls.Add(this.txtSzukaj);
            this.grpZnajdz.Controls.Add(this.labTekst);
            this.grpZnajdz.Controls.Add(this.cmbKolumna);
            this.grpZnajdz.Controls.Add(this.labKolumna);
            this.grpZnajdz.Location = new System.Drawing.Point(12, 21);
            this.grpZnajdz.Name = "grpZnajdz";
            this.grpZnajdz.Size = new System.Drawing.Size(188, 212);
            this.grpZnajdz.TabIndex = 0;
            this.grpZnajdz.TabStop = false;
            this.grpZnajdz.Text = "Znajdź w tablicy";
            // 
            // labWynik
            // 
            this.labWynik.AutoSize = true;
            this.labWynik.Location = new System.Drawing.Point(18, 172);
            this.labWynik.Name = "labWynik";
            this.labWynik.Size = new System.Drawing.Size(0, 13);
            this.labWynik.TabIndex = 5;
            // 
            // butSzukaj
            // 
            this.butSzukaj.Location = new System.Drawing.Point(18, 136);
            this.butSzukaj.Name = "butSzukaj";
            this.butSzukaj.Size = new System.Drawing.Size(75, 23);
            this.butSzukaj.TabIndex = 4;
            this.butSzukaj.Text = "Szukaj";
            this.butSzukaj.UseVisualStyleBackColor = true;
            this.butSzukaj.Click += new System.EventHandler(this.butSzukaj_Click);
            // 
            // txtSzukaj
            // 
            this.txtSzukaj.Location = new System.Drawing.Point(18, 95);
            this.txtSzukaj.Name = "txtSzukaj";
            this.txtSzukaj.Size = new System.Drawing.Size(153, 20);
            this.txtSzukaj.TabIndex = 3;
            // 
            // labTekst
            // 
            this.labTekst.AutoSize = true;
            this.labTekst.Location = new System.Drawing.Point(15, 79);
            this.labTekst.Name = "labTekst";
            this.labTekst.Size = new System.Drawing.Size(34, 13);
            this.labTekst.TabIndex = 2;
            this.labTekst.Text = "Tekst";
            // 
            // cmbKolumna
            // 
            this.cmbKolumna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKolumna.FormattingEnabled = true;
            this.cmbKolumna.Location = new System.Drawing.Point(18, 44);
            this.cmbKolumna.Name = "cmbKolumna";
            this.cmbKolumna.Size = new System.Drawing.Size(153, 21);
            this.cmbKolumna.TabIndex = 1;
            // 
            // labKolumna
            // 
            this.labKolumna.AutoSize = true;
            this.labKolumna.Location = new System.Drawing.Point(15, 28);
            this.labKolumna.Name = "labKolumna";
            this.labKolumna.Size = new System.Drawing.Size(63, 13);
            this.labKolumna.TabIndex = 0;
            this.labKolumna.Text = "W kolumnie";
            // 
            // grpOpcje
            // 
            this.grpOpcje.Controls.Add(this.cbRozrozniaj);
            this.grpOpcje.Controls.Add(this.cbWszystkie);
            this.grpOpcje.Controls.Add(this.cbPoczatek);
            this.grpOpcje.Location = new System.Drawing.Point(12, 256);
            this.grpOpcje.Name = "grpOpcje";
            this.grpOpcje.Size = new System.Drawing.Size(188, 112);
            this.grpOpcje.TabIndex = 2;
            this.grpOpcje.TabStop = false;
            this.grpOpcje.Text = "Opcje";
            // 
            // cbRozrozniaj
            // 
            this.cbRozrozniaj.AutoSize = true;
            this.cbRozrozniaj.Location = new System.Drawing.Point(18, 75);
            this.cbRozrozniaj.Name = "cbRozrozniaj";
            this.cbRozrozniaj.Size = new System.Drawing.Size(157, 17);
            this.cbRozrozniaj.TabIndex = 3;
            this.cbRozrozniaj.Text = "Rozróżniaj małe i duże litery";
            this.cbRozrozniaj.UseVisualStyleBackColor = true;
            // 
            // cbWszystkie
            // 
            this.cbWszystkie.AutoSize = true;
            this.cbWszystkie.Location = new System.Drawing.Point(18, 52);
            this.cbWszystkie.Name = "cbWszystkie";
            this.cbWszystkie.Size = new System.Drawing.Size(106, 17);
            this.cbWszystkie.TabIndex = 2;
            this.cbWszystkie.Text = "Znajdź wszystkie";
            this.cbWszystkie.UseVisualStyleBackColor = true;
            // 
            // cbPoczatek
            // 
            this.cbPoczatek.AutoSize = true;
            this.cbPoczatek.Location = new System.Drawing.Point(18, 29);
            this.cbPoczatek.Name = "cbPoczatek";
            this.cbPoczatek.Size = new System.Drawing.Size(120, 17);
            this.cbPoczatek.TabIndex = 0;
            this.cbPoczatek.Text = "Szukaj od początku";
            this.cbPoczatek.UseVisualStyleBackColor = true;
            // 
            // toolZnajdz
            // 
            this.toolZnajdz.AutoSize = false;
            this.toolZnajdz.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolZnajdz.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolZnajdz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butZnajdzZamknij});
            this.toolZnajdz.Location = new System.Drawing.Point(215, 0);
            this.toolZnajdz.Name = "toolZnajdz";
            this.toolZnajdz.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.toolZnajdz.ShowItemToolTips = false;
            this.toolZnajdz.Size = new System.Drawing.Size(26, 390);
            this.toolZnajdz.TabIndex = 7;
            this.toolZnajdz.Text = "toolZnajdz";
            // 
            // butZnajdzZamknij
            // 
            this.butZnajdzZamknij.Image = global::DMSForms.Properties.Resources.zamknij;
            this.butZnajdzZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butZnajdzZamknij.Name = "butZnajdzZamknij";
            this.butZnajdzZamknij.Size = new System.Drawing.Size(24, 73);
            this.butZnajdzZamknij.Text = "Zamknij";
            this.butZnajdzZamknij.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.butZnajdzZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.butZnajdzZamknij.Click += new System.EventHandler(this.butZnajdzZamknij_Click);
            // 
            // panZnajdz
            // 
            this.AcceptButton = this.butSzukaj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(241, 390);
            this.Controls.Add(this.toolZnajdz);
            this.Controls.Add(this.grpOpcje);
            this.Controls.Add(this.grpZnajdz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "panZnajdz";
            this.Tag = "pan_znajdz";
            this.Text = "Znajdź w tablicy";
            this.Load += new System.EventHandler(this.panZnajdz_Load);
            this.grpZnajdz.ResumeLayout(false);
            this.grpZnajdz.PerformLayout();
            this.grpOpcje.ResumeLayout(false);
            this.grpOpcje.PerformLayout();
            this.toolZnajdz.ResumeLayout(false);
            this.toolZnajdz.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
