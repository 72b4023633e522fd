namespace DMSForms
{
    partial class panWydruk
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolWydruk;
        private System.Windows.Forms.ToolStripButton butOdswiez;
        private System.Windows.Forms.ToolStripButton butDrukuj;
        private System.Windows.Forms.ToolStripButton butPdf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton butPierwsza;
        private System.Windows.Forms.ToolStripButton butPoprzednia;
        private System.Windows.Forms.ToolStripLabel labStrona;
        private System.Windows.Forms.ToolStripButton butNastepna;
        private System.Windows.Forms.ToolStripButton butOstatnia;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton butWidok;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokStrona;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokSzerokosc;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokDwie;
        private System.Windows.Forms.ToolStripMenuItem mnuWidokRzeczywisty;
        private System.Windows.Forms.ToolStripButton butPowieksz;
        private System.Windows.Forms.ToolStripButton butPomniejsz;
        private System.Windows.Forms.ToolStripButton butWyglad;
        private System.Windows.Forms.ToolStripButton butWydrukZamknij;
        private System.Windows.Forms.Panel panUstawienia;
        private System.Windows.Forms.ComboBox cmbSzablon;
        private System.Windows.Forms.DataGridView gridParametry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParWartosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParLista;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParWymagany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParTyp;
        private System.Windows.Forms.Splitter splitUstawienia;
        private CoolPrintPreview.CoolPrintPreviewControl podglad;
        private System.Windows.Forms.WebBrowser wbSzablon;
        private System.Drawing.Printing.PrintDocument dokWydruk;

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
            this.toolWydruk = new System.Windows.Forms.ToolStrip();
            this.butOdswiez = new System.Windows.Forms.ToolStripButton();
            this.butDrukuj = new System.Windows.Forms.ToolStripButton();
            this.butPdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.butPierwsza = new System.Windows.Forms.ToolStripButton();
            this.butPoprzednia = new System.Windows.Forms.ToolStripButton();
            this.labStrona = new System.Windows.Forms.ToolStripLabel();
            this.butNastepna = new System.Windows.Forms.ToolStripButton();
            this.butOstatnia = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.butWidok = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuWidokStrona = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokSzerokosc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokDwie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokRzeczywisty = new System.Windows.Forms.ToolStripMenuItem();
            this.butPowieksz = new System.Windows.Forms.ToolStripButton();
            this.butPomniejsz = new System.Windows.Forms.ToolStripButton();
            this.butWyglad = new System.Windows.Forms.ToolStripButton();
            this.butWydrukZamknij = new System.Windows.Forms.ToolStripButton();
            this.panUstawienia = new System.Windows.Forms.Panel();
            this.gridParametry = new System.Windows.Forms.DataGridView();
            this.colParSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParLista = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParWymagany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSzablon = new System.Windows.Forms.ComboBox();
            this.splitUstawienia = new System.Windows.Forms.Splitter();
            this.podglad = new CoolPrintPreview.CoolPrintPreviewControl();
            this.wbSzablon = new System.Windows.Forms.WebBrowser();
            this.dokWydruk = new System.Drawing.Printing.PrintDocument();
            this.toolWydruk.SuspendLayout();
            this.panUstawienia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry)).BeginInit();
            this.SuspendLayout();
            // 
            // toolWydruk
            // 
            this.toolWydruk.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolWydruk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butOdswiez,
            this.butDrukuj,
            this.butPdf,
            this.toolStripSeparator1,
            this.butPierwsza,
            this.butPoprzednia,
            this.labStrona,
            this.butNastepna,
            this.butOstatnia,
            this.toolStripSeparator2,
            this.butWidok,
            this.butPowieksz,
            this.butPomniejsz,
            this.butWyglad,
            this.butWydrukZamknij});
            this.toolWydruk.Location = new System.Drawing.Point(0, 0);
            this.toolWydruk.Name = "toolWydruk";
            this.toolWydruk.Size = new System.Drawing.Size(600, 25);
            this.toolWydruk.TabIndex = 0;
            // 
            // butOdswiez
            // 
            this.butOdswiez.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butOdswiez.Name = "butOdswiez";
            this.butOdswiez.Text = "Odśwież";
            this.butOdswiez.ToolTipText = "Odśwież wydruk wg szablonu i parametrów";
            this.butOdswiez.Click += new System.EventHandler(this.butOdswiez_Click);
            // 
            // butDrukuj
            // 
            this.butDrukuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butDrukuj.Name = "butDrukuj";
            this.butDrukuj.Text = "Drukuj...";
            this.butDrukuj.Click += new System.EventHandler(this.butDrukuj_Click);
            // 
            // butPdf
            // 
            this.butPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPdf.Name = "butPdf";
            this.butPdf.Text = "Zapisz PDF...";
            this.butPdf.Click += new System.EventHandler(this.butPdf_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // butPierwsza
            // 
            this.butPierwsza.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPierwsza.Name = "butPierwsza";
            this.butPierwsza.Text = "|<";
            this.butPierwsza.ToolTipText = "Pierwsza strona";
            this.butPierwsza.Click += new System.EventHandler(this.butStrona_Click);
            // 
            // butPoprzednia
            // 
            this.butPoprzednia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPoprzednia.Name = "butPoprzednia";
            this.butPoprzednia.Text = "<";
            this.butPoprzednia.ToolTipText = "Poprzednia strona";
            this.butPoprzednia.Click += new System.EventHandler(this.butStrona_Click);
            // 
            // labStrona
            // 
            this.labStrona.Name = "labStrona";
            this.labStrona.Text = "0 / 0";
            // 
            // butNastepna
            // 
            this.butNastepna.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butNastepna.Name = "butNastepna";
            this.butNastepna.Text = ">";
            this.butNastepna.ToolTipText = "Następna strona";
            this.butNastepna.Click += new System.EventHandler(this.butStrona_Click);
            // 
            // butOstatnia
            // 
            this.butOstatnia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butOstatnia.Name = "butOstatnia";
            this.butOstatnia.Text = ">|";
            this.butOstatnia.ToolTipText = "Ostatnia strona";
            this.butOstatnia.Click += new System.EventHandler(this.butStrona_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // butWidok
            // 
            this.butWidok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWidokStrona,
            this.mnuWidokSzerokosc,
            this.mnuWidokDwie,
            this.mnuWidokRzeczywisty});
            this.butWidok.Name = "butWidok";
            this.butWidok.Text = "Widok";
            // 
            // mnuWidokStrona
            // 
            this.mnuWidokStrona.Name = "mnuWidokStrona";
            this.mnuWidokStrona.Tag = "FullPage";
            this.mnuWidokStrona.Text = "Cała strona";
            this.mnuWidokStrona.Click += new System.EventHandler(this.mnuWidok_Click);
            // 
            // mnuWidokSzerokosc
            // 
            this.mnuWidokSzerokosc.Name = "mnuWidokSzerokosc";
            this.mnuWidokSzerokosc.Tag = "PageWidth";
            this.mnuWidokSzerokosc.Text = "Szerokość strony";
            this.mnuWidokSzerokosc.Click += new System.EventHandler(this.mnuWidok_Click);
            // 
            // mnuWidokDwie
            // 
            this.mnuWidokDwie.Name = "mnuWidokDwie";
            this.mnuWidokDwie.Tag = "TwoPages";
            this.mnuWidokDwie.Text = "Dwie strony";
            this.mnuWidokDwie.Click += new System.EventHandler(this.mnuWidok_Click);
            // 
            // mnuWidokRzeczywisty
            // 
            this.mnuWidokRzeczywisty.Name = "mnuWidokRzeczywisty";
            this.mnuWidokRzeczywisty.Tag = "ActualSize";
            this.mnuWidokRzeczywisty.Text = "Rzeczywisty rozmiar";
            this.mnuWidokRzeczywisty.Click += new System.EventHandler(this.mnuWidok_Click);
            // 
            // butPowieksz
            // 
            this.butPowieksz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPowieksz.Name = "butPowieksz";
            this.butPowieksz.Text = "+";
            this.butPowieksz.ToolTipText = "Powiększ";
            this.butPowieksz.Click += new System.EventHandler(this.butPowieksz_Click);
            // 
            // butPomniejsz
            // 
            this.butPomniejsz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butPomniejsz.Name = "butPomniejsz";
            this.butPomniejsz.Text = "-";
            this.butPomniejsz.ToolTipText = "Pomniejsz";
            this.butPomniejsz.Click += new System.EventHandler(this.butPomniejsz_Click);
            // 
            // butWyglad
            // 
            this.butWyglad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butWyglad.Name = "butWyglad";
            this.butWyglad.Text = "Wygląd okna...";
            this.butWyglad.Click += new System.EventHandler(this.butWyglad_Click);
            // 
            // butWydrukZamknij
            // 
            this.butWydrukZamknij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.butWydrukZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.butWydrukZamknij.Name = "butWydrukZamknij";
            this.butWydrukZamknij.Text = "X";
            this.butWydrukZamknij.ToolTipText = "Zamknij wydruk";
            this.butWydrukZamknij.Click += new System.EventHandler(this.butWydrukZamknij_Click);
            // 
            // panUstawienia
            // 
            this.panUstawienia.Controls.Add(this.gridParametry);
            this.panUstawienia.Controls.Add(this.cmbSzablon);
            this.panUstawienia.Dock = System.Windows.Forms.DockStyle.Top;
            this.panUstawienia.Location = new System.Drawing.Point(0, 25);
            this.panUstawienia.Name = "panUstawienia";
            this.panUstawienia.Size = new System.Drawing.Size(600, 130);
            this.panUstawienia.TabIndex = 1;
            // 
            // gridParametry
            // 
            this.gridParametry.AllowUserToAddRows = false;
            this.gridParametry.AllowUserToDeleteRows = false;
            this.gridParametry.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridParametry.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridParametry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridParametry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParSymbol,
            this.colParNazwa,
            this.colParWartosc,
            this.colParLista,
            this.colParWymagany,
            this.colParTyp});
            this.gridParametry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParametry.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridParametry.Location = new System.Drawing.Point(0, 21);
            this.gridParametry.Name = "gridParametry";
            this.gridParametry.RowHeadersVisible = false;
            this.gridParametry.Size = new System.Drawing.Size(600, 109);
            this.gridParametry.TabIndex = 1;
            // 
            // colParSymbol
            // 
            this.colParSymbol.HeaderText = "Symbol";
            this.colParSymbol.Name = "colParSymbol";
            this.colParSymbol.Visible = false;
            // 
            // colParNazwa
            // 
            this.colParNazwa.FillWeight = 50F;
            this.colParNazwa.HeaderText = "Parametr";
            this.colParNazwa.Name = "colParNazwa";
            this.colParNazwa.ReadOnly = true;
            // 
            // colParWartosc
            // 
            this.colParWartosc.FillWeight = 50F;
            this.colParWartosc.HeaderText = "Wartość";
            this.colParWartosc.Name = "colParWartosc";
            // 
            // colParLista
            // 
            this.colParLista.HeaderText = "Lista";
            this.colParLista.Name = "colParLista";
            this.colParLista.Visible = false;
            // 
            // colParWymagany
            // 
            this.colParWymagany.HeaderText = "Wymagany";
            this.colParWymagany.Name = "colParWymagany";
            this.colParWymagany.Visible = false;
            // 
            // colParTyp
            // 
            this.colParTyp.HeaderText = "Typ";
            this.colParTyp.Name = "colParTyp";
            this.colParTyp.Visible = false;
            // 
            // cmbSzablon
            // 
            this.cmbSzablon.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbSzablon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSzablon.Location = new System.Drawing.Point(0, 0);
            this.cmbSzablon.Name = "cmbSzablon";
            this.cmbSzablon.Size = new System.Drawing.Size(600, 21);
            this.cmbSzablon.TabIndex = 0;
            this.cmbSzablon.SelectedIndexChanged += new System.EventHandler(this.cmbSzablon_SelectedIndexChanged);
            // 
            // splitUstawienia
            // 
            this.splitUstawienia.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitUstawienia.Location = new System.Drawing.Point(0, 155);
            this.splitUstawienia.Name = "splitUstawienia";
            this.splitUstawienia.Size = new System.Drawing.Size(600, 4);
            this.splitUstawienia.TabIndex = 2;
            this.splitUstawienia.TabStop = false;
            // 
            // podglad
            // 
            this.podglad.Document = this.dokWydruk;
            this.podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podglad.Location = new System.Drawing.Point(0, 159);
            this.podglad.Name = "podglad";
            this.podglad.Size = new System.Drawing.Size(600, 441);
            this.podglad.TabIndex = 3;
            this.podglad.StartPageChanged += new System.EventHandler(this.podglad_StartPageChanged);
            this.podglad.PageCountChanged += new System.EventHandler(this.podglad_StartPageChanged);
            // 
            // wbSzablon
            // 
            this.wbSzablon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbSzablon.Location = new System.Drawing.Point(0, 159);
            this.wbSzablon.Name = "wbSzablon";
            this.wbSzablon.Size = new System.Drawing.Size(600, 441);
            this.wbSzablon.TabIndex = 4;
            this.wbSzablon.Visible = false;
            // 
            // dokWydruk
            // 
            this.dokWydruk.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.dokWydruk_BeginPrint);
            this.dokWydruk.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.dokWydruk_EndPrint);
            this.dokWydruk.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.dokWydruk_PrintPage);
            // 
            // panWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.Controls.Add(this.podglad);
            this.Controls.Add(this.wbSzablon);
            this.Controls.Add(this.splitUstawienia);
            this.Controls.Add(this.panUstawienia);
            this.Controls.Add(this.toolWydruk);
            this.Name = "panWydruk";
            this.Tag = "wydruk";
            this.Text = "Wydruk";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.panWydruk_FormClosed);
            this.Load += new System.EventHandler(this.panWydruk_Load);
            this.Shown += new System.EventHandler(this.panWydruk_Shown);
            this.toolWydruk.ResumeLayout(false);
            this.toolWydruk.PerformLayout();
            this.panUstawienia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParametry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
