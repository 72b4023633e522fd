namespace DMSForms
{
    partial class dlgWlasDok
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
            this.butZapisz = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.labNazwa = new System.Windows.Forms.Label();
            this.txtnazwa = new System.Windows.Forms.TextBox();
            this.labSymbol = new System.Windows.Forms.Label();
            this.txtsymbol = new System.Windows.Forms.TextBox();
            this.labGrupa = new System.Windows.Forms.Label();
            this.cmbgrupa = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtiddok = new System.Windows.Forms.TextBox();
            this.labTytul = new System.Windows.Forms.Label();
            this.txttytul = new System.Windows.Forms.TextBox();
            this.tabDef = new System.Windows.Forms.TabControl();
            this.tabPola = new System.Windows.Forms.TabPage();
            this.gridPola = new System.Windows.Forms.DataGridView();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLista = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWymagane = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colKolumna = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colEtapEdycja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labPola = new System.Windows.Forms.Label();
            this.tabObieg = new System.Windows.Forms.TabPage();
            this.gridObieg = new System.Windows.Forms.DataGridView();
            this.colEtap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKto = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colEdycja = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGoto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrzekazanie = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.labObieg = new System.Windows.Forms.Label();
            this.tabDecyzje = new System.Windows.Forms.TabPage();
            this.gridDecyzje = new System.Windows.Forms.DataGridView();
            this.colDecEtap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAkceptacja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labDecyzje = new System.Windows.Forms.Label();
            this.tabSzablon = new System.Windows.Forms.TabPage();
            this.labSzabNazwa = new System.Windows.Forms.Label();
            this.txtszab_nazwa = new System.Windows.Forms.TextBox();
            this.butSzablon = new System.Windows.Forms.Button();
            this.txtszab_html = new System.Windows.Forms.TextBox();
            this.tabPliki = new System.Windows.Forms.TabPage();
            this.gridPliki = new System.Windows.Forms.DataGridView();
            this.colPlikNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.butPlikDodaj = new System.Windows.Forms.Button();
            this.butPlikUsun = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabDef.SuspendLayout();
            this.tabPola.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPola)).BeginInit();
            this.tabObieg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridObieg)).BeginInit();
            this.tabDecyzje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDecyzje)).BeginInit();
            this.tabSzablon.SuspendLayout();
            this.tabPliki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPliki)).BeginInit();
            this.SuspendLayout();
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(523, 475);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(75, 23);
            this.butZapisz.TabIndex = 20;
            this.butZapisz.Text = "OK";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(604, 475);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 21;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // labNazwa
            // 
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new System.Drawing.Point(18, 15);
            this.labNazwa.Name = "labNazwa";
            this.labNazwa.Size = new System.Drawing.Size(95, 13);
            this.labNazwa.TabIndex = 0;
            this.labNazwa.Text = "Nazwa dokumentu";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new System.Drawing.Point(21, 31);
            this.txtnazwa.MaxLength = 35;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new System.Drawing.Size(220, 20);
            this.txtnazwa.TabIndex = 1;
            // 
            // labSymbol
            // 
            this.labSymbol.AutoSize = true;
            this.labSymbol.Location = new System.Drawing.Point(244, 15);
            this.labSymbol.Name = "labSymbol";
            this.labSymbol.Size = new System.Drawing.Size(41, 13);
            this.labSymbol.TabIndex = 2;
            this.labSymbol.Text = "Symbol";
            // 
            // txtsymbol
            // 
            this.txtsymbol.Location = new System.Drawing.Point(247, 31);
            this.txtsymbol.MaxLength = 10;
            this.txtsymbol.Name = "txtsymbol";
            this.txtsymbol.Size = new System.Drawing.Size(80, 20);
            this.txtsymbol.TabIndex = 3;
            // 
            // labGrupa
            // 
            this.labGrupa.AutoSize = true;
            this.labGrupa.Location = new System.Drawing.Point(330, 15);
            this.labGrupa.Name = "labGrupa";
            this.labGrupa.Size = new System.Drawing.Size(98, 13);
            this.labGrupa.TabIndex = 4;
            this.labGrupa.Text = "Grupa dokumentów";
            // 
            // cmbgrupa
            // 
            this.cmbgrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbgrupa.FormattingEnabled = true;
            this.cmbgrupa.Location = new System.Drawing.Point(333, 31);
            this.cmbgrupa.MaxDropDownItems = 16;
            this.cmbgrupa.Name = "cmbgrupa";
            this.cmbgrupa.Size = new System.Drawing.Size(200, 21);
            this.cmbgrupa.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(536, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Nr";
            // 
            // txtiddok
            // 
            this.txtiddok.Enabled = false;
            this.txtiddok.Location = new System.Drawing.Point(539, 31);
            this.txtiddok.Name = "txtiddok";
            this.txtiddok.Size = new System.Drawing.Size(42, 20);
            this.txtiddok.TabIndex = 7;
            // 
            // labTytul
            // 
            this.labTytul.AutoSize = true;
            this.labTytul.Location = new System.Drawing.Point(18, 58);
            this.labTytul.Name = "labTytul";
            this.labTytul.Size = new System.Drawing.Size(262, 13);
            this.labTytul.TabIndex = 8;
            this.labTytul.Text = "Tytuł dokumentu (na wydruku i w temacie wiadomości)";
            // 
            // txttytul
            // 
            this.txttytul.Location = new System.Drawing.Point(21, 74);
            this.txttytul.MaxLength = 255;
            this.txttytul.Name = "txttytul";
            this.txttytul.Size = new System.Drawing.Size(560, 20);
            this.txttytul.TabIndex = 9;
            // 
            // tabDef
            // 
            this.tabDef.Controls.Add(this.tabPola);
            this.tabDef.Controls.Add(this.tabObieg);
            this.tabDef.Controls.Add(this.tabDecyzje);
            this.tabDef.Controls.Add(this.tabSzablon);
            this.tabDef.Controls.Add(this.tabPliki);
            this.tabDef.ItemSize = new System.Drawing.Size(103, 22);
            this.tabDef.Location = new System.Drawing.Point(21, 106);
            this.tabDef.Name = "tabDef";
            this.tabDef.SelectedIndex = 0;
            this.tabDef.Size = new System.Drawing.Size(658, 355);
            this.tabDef.TabIndex = 10;
            // 
            // tabPola
            // 
            this.tabPola.Controls.Add(this.gridPola);
            this.tabPola.Controls.Add(this.labPola);
            this.tabPola.Location = new System.Drawing.Point(4, 26);
            this.tabPola.Name = "tabPola";
            this.tabPola.Padding = new System.Windows.Forms.Padding(3);
            this.tabPola.Size = new System.Drawing.Size(650, 325);
            this.tabPola.TabIndex = 0;
            this.tabPola.Text = "Pola dokumentu";
            this.tabPola.UseVisualStyleBackColor = true;
            // 
            // gridPola
            // 
            this.gridPola.AllowUserToResizeRows = false;
            this.gridPola.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPola.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNazwa,
            this.colTyp,
            this.colLista,
            this.colWymagane,
            this.colKolumna,
            this.colEtapEdycja});
            this.gridPola.Location = new System.Drawing.Point(6, 6);
            this.gridPola.MultiSelect = false;
            this.gridPola.Name = "gridPola";
            this.gridPola.RowHeadersWidth = 25;
            this.gridPola.Size = new System.Drawing.Size(638, 250);
            this.gridPola.TabIndex = 0;
            this.gridPola.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // colNazwa
            // 
            this.colNazwa.HeaderText = "Nazwa pola";
            this.colNazwa.MaxInputLength = 255;
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.Width = 150;
            // 
            // colTyp
            // 
            this.colTyp.HeaderText = "Typ";
            this.colTyp.Items.AddRange(new object[] {
            "Lista",
            "Data",
            "Tak/Nie",
            "Liczba",
            "Waluta",
            "Tekst[10]",
            "Tekst[30]",
            "Tekst[60]",
            "Tekst[150]",
            "Tekst[250]",
            "Tekst[500]",
            "Tekst[750]",
            "Tekst[999]"});
            this.colTyp.Name = "colTyp";
            this.colTyp.Width = 80;
            // 
            // colLista
            // 
            this.colLista.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLista.HeaderText = "Lista / wartość początkowa";
            this.colLista.MaxInputLength = 4000;
            this.colLista.Name = "colLista";
            // 
            // colWymagane
            // 
            this.colWymagane.HeaderText = "Wymagane";
            this.colWymagane.Name = "colWymagane";
            this.colWymagane.Width = 65;
            // 
            // colKolumna
            // 
            this.colKolumna.HeaderText = "Kolumna listy";
            this.colKolumna.Items.AddRange(new object[] {
            "(brak)",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.colKolumna.Name = "colKolumna";
            this.colKolumna.Width = 60;
            // 
            // colEtapEdycja
            // 
            this.colEtapEdycja.HeaderText = "Edycja od etapu";
            this.colEtapEdycja.Name = "colEtapEdycja";
            this.colEtapEdycja.Width = 60;
            // 
            // labPola
            // 
            this.labPola.Location = new System.Drawing.Point(6, 262);
            this.labPola.Name = "labPola";
            this.labPola.Size = new System.Drawing.Size(638, 58);
            this.labPola.TabIndex = 1;
            this.labPola.Text = "Lista: pozycje typu Lista rozdzielone średnikiem (@Użytkownicy, @GrupyUżytkowników, @Zalogowany) " +
    "albo wartość początkowa pola: @AktualnaData, @UżytkownikNazwa, @UżytkownikStanowisko, @UżytkownikKomórka, " +
    "@SłownikKontrahentNazwa, @SłownikPrzedstawicielNazwa, @PoleWystawił, @PoleWImieniu... Gwiazdkę przy polu " +
    "wymaganym dodaje program. Kolumna listy: Pole 1-5 kartoteki dokumentów.";
            // 
            // tabObieg
            // 
            this.tabObieg.Controls.Add(this.gridObieg);
            this.tabObieg.Controls.Add(this.labObieg);
            this.tabObieg.Location = new System.Drawing.Point(4, 26);
            this.tabObieg.Name = "tabObieg";
            this.tabObieg.Padding = new System.Windows.Forms.Padding(3);
            this.tabObieg.Size = new System.Drawing.Size(650, 325);
            this.tabObieg.TabIndex = 1;
            this.tabObieg.Text = "Obieg dokumentu";
            this.tabObieg.UseVisualStyleBackColor = true;
            // 
            // gridObieg
            // 
            this.gridObieg.AllowUserToResizeRows = false;
            this.gridObieg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridObieg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEtap,
            this.colKto,
            this.colEdycja,
            this.colGoto,
            this.colPrzekazanie});
            this.gridObieg.Location = new System.Drawing.Point(6, 6);
            this.gridObieg.MultiSelect = false;
            this.gridObieg.Name = "gridObieg";
            this.gridObieg.RowHeadersWidth = 25;
            this.gridObieg.Size = new System.Drawing.Size(638, 262);
            this.gridObieg.TabIndex = 0;
            this.gridObieg.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // colEtap
            // 
            this.colEtap.HeaderText = "Etap";
            this.colEtap.Name = "colEtap";
            this.colEtap.Width = 45;
            // 
            // colKto
            // 
            this.colKto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKto.HeaderText = "Użytkownik, grupa użytkowników lub rola";
            this.colKto.Name = "colKto";
            // 
            // colEdycja
            // 
            this.colEdycja.HeaderText = "Edycja";
            this.colEdycja.Name = "colEdycja";
            this.colEdycja.Width = 50;
            // 
            // colGoto
            // 
            this.colGoto.HeaderText = "Powrót do etapu";
            this.colGoto.Name = "colGoto";
            this.colGoto.Width = 60;
            // 
            // colPrzekazanie
            // 
            this.colPrzekazanie.HeaderText = "Przekazanie";
            this.colPrzekazanie.Items.AddRange(new object[] {
            "sugerowane",
            "bezwzględne",
            "stop"});
            this.colPrzekazanie.Name = "colPrzekazanie";
            this.colPrzekazanie.Width = 95;
            // 
            // labObieg
            // 
            this.labObieg.Location = new System.Drawing.Point(6, 274);
            this.labObieg.Name = "labObieg";
            this.labObieg.Size = new System.Drawing.Size(638, 46);
            this.labObieg.TabIndex = 1;
            this.labObieg.Text = "Etapy obiegu w kolejności numerów. Powrót do etapu: etap, do którego wraca dokument " +
    "przy braku akceptacji (0 - na początek obiegu, puste - brak). Przekazanie: sugerowane - odbiorcę " +
    "można zmienić, bezwzględne - odbiorca wymagany, stop - etap kończy obieg.";
            // 
            // tabDecyzje
            // 
            this.tabDecyzje.Controls.Add(this.gridDecyzje);
            this.tabDecyzje.Controls.Add(this.labDecyzje);
            this.tabDecyzje.Location = new System.Drawing.Point(4, 26);
            this.tabDecyzje.Name = "tabDecyzje";
            this.tabDecyzje.Padding = new System.Windows.Forms.Padding(3);
            this.tabDecyzje.Size = new System.Drawing.Size(650, 325);
            this.tabDecyzje.TabIndex = 2;
            this.tabDecyzje.Text = "Decyzje";
            this.tabDecyzje.UseVisualStyleBackColor = true;
            // 
            // gridDecyzje
            // 
            this.gridDecyzje.AllowUserToResizeRows = false;
            this.gridDecyzje.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDecyzje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDecEtap,
            this.colAkceptacja});
            this.gridDecyzje.Location = new System.Drawing.Point(6, 6);
            this.gridDecyzje.MultiSelect = false;
            this.gridDecyzje.Name = "gridDecyzje";
            this.gridDecyzje.RowHeadersWidth = 25;
            this.gridDecyzje.Size = new System.Drawing.Size(638, 275);
            this.gridDecyzje.TabIndex = 0;
            // 
            // colDecEtap
            // 
            this.colDecEtap.HeaderText = "Etap";
            this.colDecEtap.Name = "colDecEtap";
            this.colDecEtap.Width = 45;
            // 
            // colAkceptacja
            // 
            this.colAkceptacja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAkceptacja.HeaderText = "Decyzja (akceptacja)";
            this.colAkceptacja.MaxInputLength = 500;
            this.colAkceptacja.Name = "colAkceptacja";
            // 
            // labDecyzje
            // 
            this.labDecyzje.Location = new System.Drawing.Point(6, 287);
            this.labDecyzje.Name = "labDecyzje";
            this.labDecyzje.Size = new System.Drawing.Size(638, 33);
            this.labDecyzje.TabIndex = 1;
            this.labDecyzje.Text = "Decyzje podejmowane na etapie obiegu o podanym numerze (0 - przez wystawcę, przed pierwszym etapem).";
            // 
            // tabSzablon
            // 
            this.tabSzablon.Controls.Add(this.labSzabNazwa);
            this.tabSzablon.Controls.Add(this.txtszab_nazwa);
            this.tabSzablon.Controls.Add(this.butSzablon);
            this.tabSzablon.Controls.Add(this.txtszab_html);
            this.tabSzablon.Location = new System.Drawing.Point(4, 26);
            this.tabSzablon.Name = "tabSzablon";
            this.tabSzablon.Padding = new System.Windows.Forms.Padding(3);
            this.tabSzablon.Size = new System.Drawing.Size(650, 325);
            this.tabSzablon.TabIndex = 3;
            this.tabSzablon.Text = "Szablon wydruku";
            this.tabSzablon.UseVisualStyleBackColor = true;
            // 
            // labSzabNazwa
            // 
            this.labSzabNazwa.AutoSize = true;
            this.labSzabNazwa.Location = new System.Drawing.Point(6, 11);
            this.labSzabNazwa.Name = "labSzabNazwa";
            this.labSzabNazwa.Size = new System.Drawing.Size(85, 13);
            this.labSzabNazwa.TabIndex = 0;
            this.labSzabNazwa.Text = "Nazwa szablonu";
            // 
            // txtszab_nazwa
            // 
            this.txtszab_nazwa.Location = new System.Drawing.Point(97, 8);
            this.txtszab_nazwa.MaxLength = 255;
            this.txtszab_nazwa.Name = "txtszab_nazwa";
            this.txtszab_nazwa.Size = new System.Drawing.Size(400, 20);
            this.txtszab_nazwa.TabIndex = 1;
            // 
            // butSzablon
            // 
            this.butSzablon.Location = new System.Drawing.Point(503, 6);
            this.butSzablon.Name = "butSzablon";
            this.butSzablon.Size = new System.Drawing.Size(141, 23);
            this.butSzablon.TabIndex = 2;
            this.butSzablon.Text = "Wczytaj z pliku HTML...";
            this.butSzablon.UseVisualStyleBackColor = true;
            this.butSzablon.Click += new System.EventHandler(this.butSzablon_Click);
            // 
            // txtszab_html
            // 
            this.txtszab_html.Location = new System.Drawing.Point(6, 35);
            this.txtszab_html.MaxLength = 0;
            this.txtszab_html.Multiline = true;
            this.txtszab_html.Name = "txtszab_html";
            this.txtszab_html.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtszab_html.Size = new System.Drawing.Size(638, 284);
            this.txtszab_html.TabIndex = 3;
            this.txtszab_html.WordWrap = false;
            // 
            // tabPliki
            // 
            this.tabPliki.Controls.Add(this.gridPliki);
            this.tabPliki.Controls.Add(this.butPlikDodaj);
            this.tabPliki.Controls.Add(this.butPlikUsun);
            this.tabPliki.Location = new System.Drawing.Point(4, 26);
            this.tabPliki.Name = "tabPliki";
            this.tabPliki.Padding = new System.Windows.Forms.Padding(3);
            this.tabPliki.Size = new System.Drawing.Size(650, 325);
            this.tabPliki.TabIndex = 4;
            this.tabPliki.Text = "Pliki wzorów";
            this.tabPliki.UseVisualStyleBackColor = true;
            // 
            // gridPliki
            // 
            this.gridPliki.AllowUserToAddRows = false;
            this.gridPliki.AllowUserToDeleteRows = false;
            this.gridPliki.AllowUserToResizeRows = false;
            this.gridPliki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPliki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPlikNazwa});
            this.gridPliki.Location = new System.Drawing.Point(6, 6);
            this.gridPliki.MultiSelect = false;
            this.gridPliki.Name = "gridPliki";
            this.gridPliki.RowHeadersWidth = 25;
            this.gridPliki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPliki.Size = new System.Drawing.Size(638, 284);
            this.gridPliki.TabIndex = 0;
            // 
            // colPlikNazwa
            // 
            this.colPlikNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPlikNazwa.HeaderText = "Nazwa pliku";
            this.colPlikNazwa.MaxInputLength = 255;
            this.colPlikNazwa.Name = "colPlikNazwa";
            // 
            // butPlikDodaj
            // 
            this.butPlikDodaj.Location = new System.Drawing.Point(6, 296);
            this.butPlikDodaj.Name = "butPlikDodaj";
            this.butPlikDodaj.Size = new System.Drawing.Size(100, 23);
            this.butPlikDodaj.TabIndex = 1;
            this.butPlikDodaj.Text = "Dodaj z pliku...";
            this.butPlikDodaj.UseVisualStyleBackColor = true;
            this.butPlikDodaj.Click += new System.EventHandler(this.butPlikDodaj_Click);
            // 
            // butPlikUsun
            // 
            this.butPlikUsun.Location = new System.Drawing.Point(112, 296);
            this.butPlikUsun.Name = "butPlikUsun";
            this.butPlikUsun.Size = new System.Drawing.Size(75, 23);
            this.butPlikUsun.TabIndex = 2;
            this.butPlikUsun.Text = "Usuń";
            this.butPlikUsun.UseVisualStyleBackColor = true;
            this.butPlikUsun.Click += new System.EventHandler(this.butPlikUsun_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // dlgWlasDok
            // 
            this.AcceptButton = this.butZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(700, 515);
            this.Controls.Add(this.tabDef);
            this.Controls.Add(this.txttytul);
            this.Controls.Add(this.labTytul);
            this.Controls.Add(this.txtiddok);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbgrupa);
            this.Controls.Add(this.labGrupa);
            this.Controls.Add(this.txtsymbol);
            this.Controls.Add(this.labSymbol);
            this.Controls.Add(this.txtnazwa);
            this.Controls.Add(this.labNazwa);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.butZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(200, 80);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgWlasDok";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Właściwości dokumentu";
            this.Load += new System.EventHandler(this.dlgWlasDok_Load);
            this.Shown += new System.EventHandler(this.dlgWlasDok_Shown);
            this.tabDef.ResumeLayout(false);
            this.tabPola.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPola)).EndInit();
            this.tabObieg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridObieg)).EndInit();
            this.tabDecyzje.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDecyzje)).EndInit();
            this.tabSzablon.ResumeLayout(false);
            this.tabSzablon.PerformLayout();
            this.tabPliki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPliki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.TextBox txtsymbol;
        private System.Windows.Forms.Label labGrupa;
        private System.Windows.Forms.ComboBox cmbgrupa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtiddok;
        private System.Windows.Forms.Label labTytul;
        private System.Windows.Forms.TextBox txttytul;
        private System.Windows.Forms.TabControl tabDef;
        private System.Windows.Forms.TabPage tabPola;
        private System.Windows.Forms.DataGridView gridPola;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLista;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colWymagane;
        private System.Windows.Forms.DataGridViewComboBoxColumn colKolumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEtapEdycja;
        private System.Windows.Forms.Label labPola;
        private System.Windows.Forms.TabPage tabObieg;
        private System.Windows.Forms.DataGridView gridObieg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEtap;
        private System.Windows.Forms.DataGridViewComboBoxColumn colKto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEdycja;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoto;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPrzekazanie;
        private System.Windows.Forms.Label labObieg;
        private System.Windows.Forms.TabPage tabDecyzje;
        private System.Windows.Forms.DataGridView gridDecyzje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDecEtap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAkceptacja;
        private System.Windows.Forms.Label labDecyzje;
        private System.Windows.Forms.TabPage tabSzablon;
        private System.Windows.Forms.Label labSzabNazwa;
        private System.Windows.Forms.TextBox txtszab_nazwa;
        private System.Windows.Forms.Button butSzablon;
        private System.Windows.Forms.TextBox txtszab_html;
        private System.Windows.Forms.TabPage tabPliki;
        private System.Windows.Forms.DataGridView gridPliki;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlikNazwa;
        private System.Windows.Forms.Button butPlikDodaj;
        private System.Windows.Forms.Button butPlikUsun;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
