namespace DMSForms {
	partial class karSWPRZ {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.toolKartoteka = new System.Windows.Forms.ToolStrip();
			this.butKarWybierz = new System.Windows.Forms.ToolStripButton();
			this.butKarNowy = new System.Windows.Forms.ToolStripButton();
			this.butKarEdycja = new System.Windows.Forms.ToolStripButton();
			this.butKarUsun = new System.Windows.Forms.ToolStripButton();
			this.toolKartotekaSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.butKarDrukuj = new System.Windows.Forms.ToolStripButton();
			this.butKarZnajdz = new System.Windows.Forms.ToolStripButton();
			this.toolKartotekaSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.butDokZamknij = new System.Windows.Forms.ToolStripButton();
			this.toolFiltr = new System.Windows.Forms.ToolStrip();
			this.labFiltr = new System.Windows.Forms.ToolStripLabel();
			this.cmbfiltr = new System.Windows.Forms.ToolStripComboBox();
			this.cmbznak = new System.Windows.Forms.ToolStripDropDownButton();
			this.zmbznakrowna = new System.Windows.Forms.ToolStripMenuItem();
			this.cmbznakpodobna = new System.Windows.Forms.ToolStripMenuItem();
			this.txtfiltr = new System.Windows.Forms.ToolStripTextBox();
			this.butfiltr = new System.Windows.Forms.ToolStripButton();
			this.splitPRZ = new System.Windows.Forms.SplitContainer();
			this.gridPRZ = new System.Windows.Forms.DataGridView();
			this.panKarta = new System.Windows.Forms.Panel();
			this.labgrupa = new System.Windows.Forms.Label();
			this.cmbgrupa = new System.Windows.Forms.ComboBox();
			this.butGrupy = new System.Windows.Forms.Button();
			this.labkontrahent = new System.Windows.Forms.Label();
			this.cmbkontrahent = new System.Windows.Forms.ComboBox();
			this.labnazwa = new System.Windows.Forms.Label();
			this.txtnazwa = new System.Windows.Forms.TextBox();
			this.labstanowisko = new System.Windows.Forms.Label();
			this.txtstanowisko = new System.Windows.Forms.TextBox();
			this.labmiejsce = new System.Windows.Forms.Label();
			this.txtmiejsce = new System.Windows.Forms.TextBox();
			this.labtelefon = new System.Windows.Forms.Label();
			this.txttelefon = new System.Windows.Forms.TextBox();
			this.labemail = new System.Windows.Forms.Label();
			this.txtemail = new System.Windows.Forms.TextBox();
			this.labwww = new System.Windows.Forms.Label();
			this.txtwww = new System.Windows.Forms.TextBox();
			this.labuwagi = new System.Windows.Forms.Label();
			this.txtuwagi = new System.Windows.Forms.TextBox();
			this.butZapisz = new System.Windows.Forms.Button();
			this.butAnuluj = new System.Windows.Forms.Button();
			this.mnuPRZ = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuPRZNowy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZEdycja = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZUsun = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPRZWydrukKar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZWydrukInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPRZZnajdz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPRZSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPRZWyglad = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();
			// 
			// butKarWybierz
			// 
			this.butKarWybierz.Image = global::DMSForms.Properties.Resources.dalej;
			this.butKarWybierz.Name = "butKarWybierz";
			this.butKarWybierz.Text = "Wybierz";
			this.butKarWybierz.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarWybierz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarWybierz.ToolTipText = "Wybierz przedstawiciela do dokumentu";
			this.butKarWybierz.Click += new System.EventHandler(this.butKarWybierz_Click);
			// 
			// butKarNowy
			// 
			this.butKarNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.butKarNowy.Name = "butKarNowy";
			this.butKarNowy.Text = "Nowy";
			this.butKarNowy.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarNowy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarNowy.ToolTipText = "Nowy przedstawiciel";
			this.butKarNowy.Click += new System.EventHandler(this.butKarNowy_Click);
			// 
			// butKarEdycja
			// 
			this.butKarEdycja.Image = global::DMSForms.Properties.Resources.edycja;
			this.butKarEdycja.Name = "butKarEdycja";
			this.butKarEdycja.Text = "Popraw";
			this.butKarEdycja.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarEdycja.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarEdycja.ToolTipText = "Popraw dane przedstawiciela";
			this.butKarEdycja.Click += new System.EventHandler(this.butKarEdycja_Click);
			// 
			// butKarUsun
			// 
			this.butKarUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.butKarUsun.Name = "butKarUsun";
			this.butKarUsun.Text = "Usuń";
			this.butKarUsun.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarUsun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarUsun.ToolTipText = "Usuń przedstawiciel";
			this.butKarUsun.Click += new System.EventHandler(this.butKarUsun_Click);
			// 
			// toolKartotekaSep1
			// 
			this.toolKartotekaSep1.Name = "toolKartotekaSep1";
			// 
			// butKarDrukuj
			// 
			this.butKarDrukuj.Image = global::DMSForms.Properties.Resources.drukuj;
			this.butKarDrukuj.Name = "butKarDrukuj";
			this.butKarDrukuj.Text = "Drukuj";
			this.butKarDrukuj.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarDrukuj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarDrukuj.ToolTipText = "Drukuj listę";
			this.butKarDrukuj.Click += new System.EventHandler(this.butKarDrukuj_Click);
			// 
			// butKarZnajdz
			// 
			this.butKarZnajdz.Image = global::DMSForms.Properties.Resources.szukaj;
			this.butKarZnajdz.Name = "butKarZnajdz";
			this.butKarZnajdz.Text = "Znajdź";
			this.butKarZnajdz.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarZnajdz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarZnajdz.ToolTipText = "Znajdź na liście";
			this.butKarZnajdz.Click += new System.EventHandler(this.butKarZnajdz_Click);
			// 
			// toolKartotekaSep2
			// 
			this.toolKartotekaSep2.Name = "toolKartotekaSep2";
			// 
			// butDokZamknij
			// 
			this.butDokZamknij.Image = global::DMSForms.Properties.Resources.zamknij;
			this.butDokZamknij.Name = "butDokZamknij";
			this.butDokZamknij.Text = "Zamknij";
			this.butDokZamknij.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butDokZamknij.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butDokZamknij.ToolTipText = "Zamknij";
			this.butDokZamknij.Click += new System.EventHandler(this.butDokZamknij_Click);
			// 
			// toolKartoteka
			// 
			this.toolKartoteka.AutoSize = false;
			this.toolKartoteka.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolKartoteka.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolKartoteka.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.butKarWybierz,
			this.butKarNowy,
			this.butKarEdycja,
			this.butKarUsun,
			this.toolKartotekaSep1,
			this.butKarDrukuj,
			this.butKarZnajdz,
			this.toolKartotekaSep2,
			this.butDokZamknij});
			this.toolKartoteka.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolKartoteka.Name = "toolKartoteka";
			this.toolKartoteka.Size = new System.Drawing.Size(28, 575);
			this.toolKartoteka.Text = "Kartoteka";
			// 
			// labFiltr
			// 
			this.labFiltr.Name = "labFiltr";
			this.labFiltr.Text = "Filtr:";
			// 
			// cmbfiltr
			// 
			this.cmbfiltr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbfiltr.Name = "cmbfiltr";
			this.cmbfiltr.Size = new System.Drawing.Size(180, 25);
			this.cmbfiltr.SelectedIndexChanged += new System.EventHandler(this.cmbfiltr_SelectedIndexChanged);
			// 
			// zmbznakrowna
			// 
			this.zmbznakrowna.Name = "zmbznakrowna";
			this.zmbznakrowna.Text = "=  - równa od lewej";
			this.zmbznakrowna.Click += new System.EventHandler(this.zmbznakrowna_Click);
			// 
			// cmbznakpodobna
			// 
			this.cmbznakpodobna.Name = "cmbznakpodobna";
			this.cmbznakpodobna.Text = "~ - zawiera wyraz";
			this.cmbznakpodobna.Click += new System.EventHandler(this.cmbznakpodobna_Click);
			// 
			// cmbznak
			// 
			this.cmbznak.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmbznak.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.zmbznakrowna,
			this.cmbznakpodobna});
			this.cmbznak.Name = "cmbznak";
			this.cmbznak.Text = "~";
			this.cmbznak.ToolTipText = "Sposób porównania";
			// 
			// txtfiltr
			// 
			this.txtfiltr.Name = "txtfiltr";
			this.txtfiltr.Size = new System.Drawing.Size(150, 25);
			this.txtfiltr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtfiltr_KeyDown);
			// 
			// butfiltr
			// 
			this.butfiltr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.butfiltr.Name = "butfiltr";
			this.butfiltr.Text = "Definiuj...";
			this.butfiltr.Click += new System.EventHandler(this.butfiltr_Click);
			// 
			// toolFiltr
			// 
			this.toolFiltr.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolFiltr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.labFiltr,
			this.cmbfiltr,
			this.cmbznak,
			this.txtfiltr,
			this.butfiltr});
			this.toolFiltr.Name = "toolFiltr";
			this.toolFiltr.Text = "Filtr";
			// 
			// gridPRZ
			// 
			this.gridPRZ.AllowUserToAddRows = false;
			this.gridPRZ.AllowUserToDeleteRows = false;
			this.gridPRZ.AllowUserToOrderColumns = true;
			this.gridPRZ.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridPRZ.ContextMenuStrip = this.mnuPRZ;
			this.gridPRZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPRZ.Name = "gridPRZ";
			this.gridPRZ.ReadOnly = true;
			this.gridPRZ.RowHeadersWidth = 25;
			this.gridPRZ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridPRZ.TabIndex = 0;
			this.gridPRZ.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPRZ_CellDoubleClick);
			this.gridPRZ.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridPRZ_ColumnHeaderMouseClick);
			// 
			// labgrupa
			// 
			this.labgrupa.AutoSize = true;
			this.labgrupa.Location = new System.Drawing.Point(8, 13);
			this.labgrupa.Name = "labgrupa";
			this.labgrupa.Text = "Grupa";
			// 
			// cmbgrupa
			// 
			this.cmbgrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbgrupa.Location = new System.Drawing.Point(100, 10);
			this.cmbgrupa.Name = "cmbgrupa";
			this.cmbgrupa.Size = new System.Drawing.Size(206, 21);
			this.cmbgrupa.TabIndex = 0;
			// Tag: słownik grup odświeżany przez FunSys.ComboBoxRefresh po zapisie w sloSLOWNIK
			this.cmbgrupa.Tag = "slo_przedstawiciele_grupy";
			// 
			// butGrupy
			// 
			this.butGrupy.Location = new System.Drawing.Point(310, 9);
			this.butGrupy.Name = "butGrupy";
			this.butGrupy.Size = new System.Drawing.Size(30, 23);
			this.butGrupy.TabIndex = 90;
			this.butGrupy.Text = "...";
			this.butGrupy.UseVisualStyleBackColor = true;
			this.butGrupy.Click += new System.EventHandler(this.butGrupy_Click);
			// 
			// labkontrahent
			// 
			this.labkontrahent.AutoSize = true;
			this.labkontrahent.Location = new System.Drawing.Point(8, 40);
			this.labkontrahent.Name = "labkontrahent";
			this.labkontrahent.Text = "Kontrahent";
			// 
			// cmbkontrahent
			// 
			this.cmbkontrahent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbkontrahent.Location = new System.Drawing.Point(100, 37);
			this.cmbkontrahent.Name = "cmbkontrahent";
			this.cmbkontrahent.Size = new System.Drawing.Size(240, 21);
			this.cmbkontrahent.TabIndex = 1;
			// 
			// labnazwa
			// 
			this.labnazwa.AutoSize = true;
			this.labnazwa.Location = new System.Drawing.Point(8, 67);
			this.labnazwa.Name = "labnazwa";
			this.labnazwa.Text = "Imię i nazwisko";
			// 
			// txtnazwa
			// 
			this.txtnazwa.Location = new System.Drawing.Point(100, 64);
			this.txtnazwa.MaxLength = 100;
			this.txtnazwa.Name = "txtnazwa";
			this.txtnazwa.Size = new System.Drawing.Size(240, 20);
			this.txtnazwa.TabIndex = 2;
			// 
			// labstanowisko
			// 
			this.labstanowisko.AutoSize = true;
			this.labstanowisko.Location = new System.Drawing.Point(8, 93);
			this.labstanowisko.Name = "labstanowisko";
			this.labstanowisko.Text = "Tytuł/stanowisko";
			// 
			// txtstanowisko
			// 
			this.txtstanowisko.Location = new System.Drawing.Point(100, 90);
			this.txtstanowisko.MaxLength = 100;
			this.txtstanowisko.Name = "txtstanowisko";
			this.txtstanowisko.Size = new System.Drawing.Size(240, 20);
			this.txtstanowisko.TabIndex = 3;
			// 
			// labmiejsce
			// 
			this.labmiejsce.AutoSize = true;
			this.labmiejsce.Location = new System.Drawing.Point(8, 119);
			this.labmiejsce.Name = "labmiejsce";
			this.labmiejsce.Text = "Siedziba";
			// 
			// txtmiejsce
			// 
			this.txtmiejsce.Location = new System.Drawing.Point(100, 116);
			this.txtmiejsce.MaxLength = 255;
			this.txtmiejsce.Name = "txtmiejsce";
			this.txtmiejsce.Size = new System.Drawing.Size(240, 20);
			this.txtmiejsce.TabIndex = 4;
			// 
			// labtelefon
			// 
			this.labtelefon.AutoSize = true;
			this.labtelefon.Location = new System.Drawing.Point(8, 145);
			this.labtelefon.Name = "labtelefon";
			this.labtelefon.Text = "Telefon";
			// 
			// txttelefon
			// 
			this.txttelefon.Location = new System.Drawing.Point(100, 142);
			this.txttelefon.MaxLength = 100;
			this.txttelefon.Name = "txttelefon";
			this.txttelefon.Size = new System.Drawing.Size(240, 20);
			this.txttelefon.TabIndex = 5;
			// 
			// labemail
			// 
			this.labemail.AutoSize = true;
			this.labemail.Location = new System.Drawing.Point(8, 171);
			this.labemail.Name = "labemail";
			this.labemail.Text = "E-mail";
			// 
			// txtemail
			// 
			this.txtemail.Location = new System.Drawing.Point(100, 168);
			this.txtemail.MaxLength = 100;
			this.txtemail.Name = "txtemail";
			this.txtemail.Size = new System.Drawing.Size(240, 20);
			this.txtemail.TabIndex = 6;
			// 
			// labwww
			// 
			this.labwww.AutoSize = true;
			this.labwww.Location = new System.Drawing.Point(8, 197);
			this.labwww.Name = "labwww";
			this.labwww.Text = "Strona www";
			// 
			// txtwww
			// 
			this.txtwww.Location = new System.Drawing.Point(100, 194);
			this.txtwww.MaxLength = 100;
			this.txtwww.Name = "txtwww";
			this.txtwww.Size = new System.Drawing.Size(240, 20);
			this.txtwww.TabIndex = 7;
			// 
			// labuwagi
			// 
			this.labuwagi.AutoSize = true;
			this.labuwagi.Location = new System.Drawing.Point(8, 223);
			this.labuwagi.Name = "labuwagi";
			this.labuwagi.Text = "Uwagi";
			// 
			// txtuwagi
			// 
			this.txtuwagi.Location = new System.Drawing.Point(100, 220);
			this.txtuwagi.Multiline = true;
			this.txtuwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtuwagi.Name = "txtuwagi";
			this.txtuwagi.Size = new System.Drawing.Size(240, 80);
			this.txtuwagi.TabIndex = 8;
			// 
			// butZapisz
			// 
			this.butZapisz.Location = new System.Drawing.Point(184, 314);
			this.butZapisz.Name = "butZapisz";
			this.butZapisz.Size = new System.Drawing.Size(75, 23);
			this.butZapisz.TabIndex = 9;
			this.butZapisz.Text = "Zapisz";
			this.butZapisz.UseVisualStyleBackColor = true;
			this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
			// 
			// butAnuluj
			// 
			this.butAnuluj.Location = new System.Drawing.Point(265, 314);
			this.butAnuluj.Name = "butAnuluj";
			this.butAnuluj.Size = new System.Drawing.Size(75, 23);
			this.butAnuluj.TabIndex = 10;
			this.butAnuluj.Text = "Anuluj";
			this.butAnuluj.UseVisualStyleBackColor = true;
			this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
			// 
			// panKarta
			// 
			this.panKarta.AutoScroll = true;
			this.panKarta.Size = new System.Drawing.Size(420, 575);
			this.panKarta.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.labgrupa,
			this.cmbgrupa,
			this.butGrupy,
			this.labkontrahent,
			this.cmbkontrahent,
			this.labnazwa,
			this.txtnazwa,
			this.labstanowisko,
			this.txtstanowisko,
			this.labmiejsce,
			this.txtmiejsce,
			this.labtelefon,
			this.txttelefon,
			this.labemail,
			this.txtemail,
			this.labwww,
			this.txtwww,
			this.labuwagi,
			this.txtuwagi,
			this.butZapisz,
			this.butAnuluj});
			this.panKarta.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panKarta.Name = "panKarta";
			// 
			// splitPRZ
			// 
			this.splitPRZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitPRZ.Name = "splitPRZ";
			this.splitPRZ.Panel1.Controls.Add(this.gridPRZ);
			this.splitPRZ.Panel2.Controls.Add(this.panKarta);
			this.splitPRZ.Panel2Collapsed = true;
			this.splitPRZ.Size = new System.Drawing.Size(870, 575);
			this.splitPRZ.SplitterDistance = 450;
			// 
			// mnuPRZNowy
			// 
			this.mnuPRZNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.mnuPRZNowy.Name = "mnuPRZNowy";
			this.mnuPRZNowy.Text = "Nowy przedstawiciel";
			this.mnuPRZNowy.Click += new System.EventHandler(this.butKarNowy_Click);
			// 
			// mnuPRZEdycja
			// 
			this.mnuPRZEdycja.Image = global::DMSForms.Properties.Resources.edycja;
			this.mnuPRZEdycja.Name = "mnuPRZEdycja";
			this.mnuPRZEdycja.Text = "Popraw dane przedstawiciela";
			this.mnuPRZEdycja.Click += new System.EventHandler(this.butKarEdycja_Click);
			// 
			// mnuPRZUsun
			// 
			this.mnuPRZUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.mnuPRZUsun.Name = "mnuPRZUsun";
			this.mnuPRZUsun.Text = "Usuń przedstawiciel";
			this.mnuPRZUsun.Click += new System.EventHandler(this.butKarUsun_Click);
			// 
			// mnuPRZSep1
			// 
			this.mnuPRZSep1.Name = "mnuPRZSep1";
			// 
			// mnuPRZWydrukKar
			// 
			this.mnuPRZWydrukKar.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuPRZWydrukKar.Name = "mnuPRZWydrukKar";
			this.mnuPRZWydrukKar.Text = "Podgląd wydruku listy...";
			this.mnuPRZWydrukKar.Click += new System.EventHandler(this.butKarDrukuj_Click);
			// 
			// mnuPRZWydrukInfo
			// 
			this.mnuPRZWydrukInfo.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuPRZWydrukInfo.Name = "mnuPRZWydrukInfo";
			this.mnuPRZWydrukInfo.Text = "Informacja o przedstawicielu...";
			this.mnuPRZWydrukInfo.Click += new System.EventHandler(this.mnuPRZWydrukInfo_Click);
			// 
			// mnuPRZSep2
			// 
			this.mnuPRZSep2.Name = "mnuPRZSep2";
			// 
			// mnuPRZZnajdz
			// 
			this.mnuPRZZnajdz.Image = global::DMSForms.Properties.Resources.szukaj;
			this.mnuPRZZnajdz.Name = "mnuPRZZnajdz";
			this.mnuPRZZnajdz.Text = "Znajdź na liście...";
			this.mnuPRZZnajdz.Click += new System.EventHandler(this.butKarZnajdz_Click);
			// 
			// mnuPRZOdswiez
			// 
			this.mnuPRZOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.mnuPRZOdswiez.Name = "mnuPRZOdswiez";
			this.mnuPRZOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnuPRZOdswiez.Text = "Odśwież";
			this.mnuPRZOdswiez.Click += new System.EventHandler(this.mnuPRZOdswiez_Click);
			// 
			// mnuPRZSep3
			// 
			this.mnuPRZSep3.Name = "mnuPRZSep3";
			// 
			// mnuPRZWyglad
			// 
			this.mnuPRZWyglad.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.mnuPRZWyglad.Name = "mnuPRZWyglad";
			this.mnuPRZWyglad.Text = "Zapamiętaj wygląd okna...";
			this.mnuPRZWyglad.Click += new System.EventHandler(this.mnuPRZWyglad_Click);
			// 
			// mnuPRZ
			// 
			this.mnuPRZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuPRZNowy,
			this.mnuPRZEdycja,
			this.mnuPRZUsun,
			this.mnuPRZSep1,
			this.mnuPRZWydrukKar,
			this.mnuPRZWydrukInfo,
			this.mnuPRZSep2,
			this.mnuPRZZnajdz,
			this.mnuPRZOdswiez,
			this.mnuPRZSep3,
			this.mnuPRZWyglad});
			this.mnuPRZ.Name = "mnuPRZ";
			// 
			// karSWPRZ
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.splitPRZ);
			this.Controls.Add(this.toolKartoteka);
			this.Controls.Add(this.toolFiltr);
			this.Name = "karSWPRZ";
			this.ShowInTaskbar = false;
			this.Text = "Przedstawiciele kontrahentów";
			this.Load += new System.EventHandler(this.karSWPRZ_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.karSWPRZ_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolKartoteka;
		private System.Windows.Forms.ToolStripButton butKarWybierz;
		private System.Windows.Forms.ToolStripButton butKarNowy;
		private System.Windows.Forms.ToolStripButton butKarEdycja;
		private System.Windows.Forms.ToolStripButton butKarUsun;
		private System.Windows.Forms.ToolStripSeparator toolKartotekaSep1;
		private System.Windows.Forms.ToolStripButton butKarDrukuj;
		private System.Windows.Forms.ToolStripButton butKarZnajdz;
		private System.Windows.Forms.ToolStripSeparator toolKartotekaSep2;
		private System.Windows.Forms.ToolStripButton butDokZamknij;
		private System.Windows.Forms.ToolStrip toolFiltr;
		private System.Windows.Forms.ToolStripLabel labFiltr;
		private System.Windows.Forms.ToolStripComboBox cmbfiltr;
		private System.Windows.Forms.ToolStripDropDownButton cmbznak;
		private System.Windows.Forms.ToolStripMenuItem zmbznakrowna;
		private System.Windows.Forms.ToolStripMenuItem cmbznakpodobna;
		private System.Windows.Forms.ToolStripTextBox txtfiltr;
		private System.Windows.Forms.ToolStripButton butfiltr;
		private System.Windows.Forms.SplitContainer splitPRZ;
		private System.Windows.Forms.DataGridView gridPRZ;
		private System.Windows.Forms.Panel panKarta;
		private System.Windows.Forms.Label labgrupa;
		private System.Windows.Forms.ComboBox cmbgrupa;
		private System.Windows.Forms.Button butGrupy;
		private System.Windows.Forms.Label labkontrahent;
		private System.Windows.Forms.ComboBox cmbkontrahent;
		private System.Windows.Forms.Label labnazwa;
		private System.Windows.Forms.TextBox txtnazwa;
		private System.Windows.Forms.Label labstanowisko;
		private System.Windows.Forms.TextBox txtstanowisko;
		private System.Windows.Forms.Label labmiejsce;
		private System.Windows.Forms.TextBox txtmiejsce;
		private System.Windows.Forms.Label labtelefon;
		private System.Windows.Forms.TextBox txttelefon;
		private System.Windows.Forms.Label labemail;
		private System.Windows.Forms.TextBox txtemail;
		private System.Windows.Forms.Label labwww;
		private System.Windows.Forms.TextBox txtwww;
		private System.Windows.Forms.Label labuwagi;
		private System.Windows.Forms.TextBox txtuwagi;
		private System.Windows.Forms.Button butZapisz;
		private System.Windows.Forms.Button butAnuluj;
		private System.Windows.Forms.ContextMenuStrip mnuPRZ;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZNowy;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZEdycja;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZUsun;
		private System.Windows.Forms.ToolStripSeparator mnuPRZSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZWydrukKar;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZWydrukInfo;
		private System.Windows.Forms.ToolStripSeparator mnuPRZSep2;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZZnajdz;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZOdswiez;
		private System.Windows.Forms.ToolStripSeparator mnuPRZSep3;
		private System.Windows.Forms.ToolStripMenuItem mnuPRZWyglad;
	}
}
