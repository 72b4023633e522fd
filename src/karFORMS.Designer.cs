namespace DMSForms {
	partial class karFORMS {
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
			this.butKarNowy = new System.Windows.Forms.ToolStripButton();
			this.butKarEdycja = new System.Windows.Forms.ToolStripButton();
			this.butKarPodglad = new System.Windows.Forms.ToolStripButton();
			this.butKarUsun = new System.Windows.Forms.ToolStripButton();
			this.toolKartotekaSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.butKarDrukuj = new System.Windows.Forms.ToolStripButton();
			this.butKarZnajdz = new System.Windows.Forms.ToolStripButton();
			this.toolFiltr = new System.Windows.Forms.ToolStrip();
			this.labFiltr = new System.Windows.Forms.ToolStripLabel();
			this.cmbfiltr = new System.Windows.Forms.ToolStripComboBox();
			this.cmbznak = new System.Windows.Forms.ToolStripDropDownButton();
			this.zmbznakrowna = new System.Windows.Forms.ToolStripMenuItem();
			this.cmbznakpodobna = new System.Windows.Forms.ToolStripMenuItem();
			this.txtfiltr = new System.Windows.Forms.ToolStripTextBox();
			this.butfiltr = new System.Windows.Forms.ToolStripButton();
			this.splitFORMS = new System.Windows.Forms.SplitContainer();
			this.gridFORMS = new System.Windows.Forms.DataGridView();
			this.toolDokument = new System.Windows.Forms.ToolStrip();
			this.butDokZamknij = new System.Windows.Forms.ToolStripButton();
			this.butDokWydruk = new System.Windows.Forms.ToolStripButton();
			this.butDokKontrahent = new System.Windows.Forms.ToolStripButton();
			this.butDokPrzedstawiciel = new System.Windows.Forms.ToolStripButton();
			this.tabFORMS = new System.Windows.Forms.TabControl();
			this.tabDokument = new System.Windows.Forms.TabPage();
			this.tabZalaczniki = new System.Windows.Forms.TabPage();
			this.panNaglowek = new System.Windows.Forms.Panel();
			this.labRejestr = new System.Windows.Forms.Label();
			this.cmbrejestr = new System.Windows.Forms.ComboBox();
			this.labRejNumer = new System.Windows.Forms.Label();
			this.txtrej_numer = new System.Windows.Forms.TextBox();
			this.labRejData = new System.Windows.Forms.Label();
			this.txtrej_data = new System.Windows.Forms.DateTimePicker();
			this.labDokument = new System.Windows.Forms.Label();
			this.cmbdokument = new System.Windows.Forms.ComboBox();
			this.labDokNumer = new System.Windows.Forms.Label();
			this.txtdok_numer = new System.Windows.Forms.TextBox();
			this.labDokData = new System.Windows.Forms.Label();
			this.txtdok_data = new System.Windows.Forms.DateTimePicker();
			this.labOtrzymany = new System.Windows.Forms.Label();
			this.cmbod = new System.Windows.Forms.ComboBox();
			this.labUserWpr = new System.Windows.Forms.Label();
			this.txtuser_wpr = new System.Windows.Forms.TextBox();
			this.labUserMa = new System.Windows.Forms.Label();
			this.txtuser_ma = new System.Windows.Forms.TextBox();
			this.panPrzyciski = new System.Windows.Forms.Panel();
			this.labDyspozycja = new System.Windows.Forms.Label();
			this.cmbdo = new System.Windows.Forms.ComboBox();
			this.cbNieZamykaj = new System.Windows.Forms.CheckBox();
			this.butZastosuj = new System.Windows.Forms.Button();
			this.butZapisz = new System.Windows.Forms.Button();
			this.butAnuluj = new System.Windows.Forms.Button();
			this.tabDok = new System.Windows.Forms.TabControl();
			this.tabPola = new System.Windows.Forms.TabPage();
			this.tabObieg = new System.Windows.Forms.TabPage();
			this.tabAkcept = new System.Windows.Forms.TabPage();
			this.gridPola = new System.Windows.Forms.DataGridView();
			this.colParLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParLista = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParWymagane = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParKolumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParEtapEdycja = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colParWarPocz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridObieg = new System.Windows.Forms.DataGridView();
			this.colObiegLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colObiegEtap = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colObiegMa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colObiegData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridAkcept = new System.Windows.Forms.DataGridView();
			this.colAkcLp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAkcObieg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAkcEtap = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAkcUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAkcGrupa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAkcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAkcTak = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitZalaczniki = new System.Windows.Forms.SplitContainer();
			this.lstPliki = new System.Windows.Forms.ListView();
			this.colPlikNazwa = new System.Windows.Forms.ColumnHeader();
			this.colPlikUser = new System.Windows.Forms.ColumnHeader();
			this.colPlikData = new System.Windows.Forms.ColumnHeader();
			this.colPlikId = new System.Windows.Forms.ColumnHeader();
			this.colPlikPlik = new System.Windows.Forms.ColumnHeader();
			this.pboxPodglad = new System.Windows.Forms.PictureBox();
			this.panSkaner = new System.Windows.Forms.Panel();
			this.butSkanuj = new System.Windows.Forms.Button();
			this.txtSkanNazwa = new System.Windows.Forms.TextBox();
			this.butSkanDodaj = new System.Windows.Forms.Button();
			this.mnuFORMS = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuFORMSNowy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSEdycja = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSPodglad = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSUsun = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFORMSOdbior = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSWycofaj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSDysponuj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSPrzejmij = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSObiegSugerowany = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSZakoncz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSArchiwum = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSAnuluj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSPonow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFORMSKopiujWiersze = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSZnajdz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSWyglad = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFORMSWydrukDok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFORMSWydrukKar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWyglad = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuWygladEdycjaTresci = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWygladKopiuj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWygladOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWygladZapisz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObraz = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuObrazOtworz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazOtworzZ = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazZapisz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazWyslij = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazWyslijPdf = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazDrukuj = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazWlasciwosci = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuObrazPowieksz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazPowCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazPowNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazPowStrech = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazPowZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazParametry = new System.Windows.Forms.ToolStripMenuItem();
			this.menuObrazZapamietaj = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPliki = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuPlikiOtworz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiOtworzZ = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZrodloSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPlikiWyslij = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiZapisz = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZrodloSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPlikiNazwa = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiUsun = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZrodloSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPlikiWidok = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiWidokDuze = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiWidokMale = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiWidokLista = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiWidokSzczegoly = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlikiZapamietaj = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZrodloSep5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPlikiDodajPlik = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZrodloSep6 = new System.Windows.Forms.ToolStripSeparator();
			this.lista16 = new System.Windows.Forms.ImageList(this.components);
			this.lista32 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// butKarNowy
			// 
			this.butKarNowy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butKarNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.butKarNowy.Name = "butKarNowy";
			this.butKarNowy.Text = "Nowy dokument";
			this.butKarNowy.ToolTipText = "Nowy dokument";
			this.butKarNowy.Click += new System.EventHandler(this.butKarNowy_Click);
			// 
			// butKarEdycja
			// 
			this.butKarEdycja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butKarEdycja.Image = global::DMSForms.Properties.Resources.edycja;
			this.butKarEdycja.Name = "butKarEdycja";
			this.butKarEdycja.Text = "Edycja dokumentu";
			this.butKarEdycja.ToolTipText = "Edycja dokumentu";
			this.butKarEdycja.Click += new System.EventHandler(this.butKarEdycja_Click);
			// 
			// butKarPodglad
			// 
			this.butKarPodglad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butKarPodglad.Image = global::DMSForms.Properties.Resources.wlasciwosci;
			this.butKarPodglad.Name = "butKarPodglad";
			this.butKarPodglad.Text = "Podgląd dokumentu";
			this.butKarPodglad.ToolTipText = "Podgląd dokumentu";
			this.butKarPodglad.Click += new System.EventHandler(this.butKarPodglad_Click);
			// 
			// butKarUsun
			// 
			this.butKarUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butKarUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.butKarUsun.Name = "butKarUsun";
			this.butKarUsun.Text = "Usuń dokument";
			this.butKarUsun.ToolTipText = "Usuń dokument";
			this.butKarUsun.Click += new System.EventHandler(this.butKarUsun_Click);
			// 
			// toolKartotekaSep1
			// 
			this.toolKartotekaSep1.Name = "toolKartotekaSep1";
			// 
			// butKarDrukuj
			// 
			this.butKarDrukuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butKarDrukuj.Image = global::DMSForms.Properties.Resources.drukuj;
			this.butKarDrukuj.Name = "butKarDrukuj";
			this.butKarDrukuj.Text = "Drukuj kartotekę";
			this.butKarDrukuj.ToolTipText = "Drukuj kartotekę";
			this.butKarDrukuj.Click += new System.EventHandler(this.butKarDrukuj_Click);
			// 
			// butKarZnajdz
			// 
			this.butKarZnajdz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butKarZnajdz.Image = global::DMSForms.Properties.Resources.szukaj;
			this.butKarZnajdz.Name = "butKarZnajdz";
			this.butKarZnajdz.Text = "Znajdź w kartotece";
			this.butKarZnajdz.ToolTipText = "Znajdź w kartotece";
			this.butKarZnajdz.Click += new System.EventHandler(this.butKarZnajdz_Click);
			// 
			// toolKartoteka
			// 
			this.toolKartoteka.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolKartoteka.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolKartoteka.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.butKarNowy,
			this.butKarEdycja,
			this.butKarPodglad,
			this.butKarUsun,
			this.toolKartotekaSep1,
			this.butKarDrukuj,
			this.butKarZnajdz});
			this.toolKartoteka.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolKartoteka.Name = "toolKartoteka";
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
			this.cmbznak.Text = "=";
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
			// gridFORMS
			// 
			this.gridFORMS.AllowUserToAddRows = false;
			this.gridFORMS.AllowUserToDeleteRows = false;
			this.gridFORMS.AllowUserToOrderColumns = true;
			this.gridFORMS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridFORMS.Name = "gridFORMS";
			this.gridFORMS.ReadOnly = true;
			this.gridFORMS.RowHeadersWidth = 25;
			this.gridFORMS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridFORMS.TabIndex = 0;
			this.gridFORMS.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFORMS_CellDoubleClick);
			this.gridFORMS.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridFORMS_CellMouseDown);
			this.gridFORMS.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridFORMS_CellMouseUp);
			this.gridFORMS.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridFORMS_ColumnHeaderMouseClick);
			this.gridFORMS.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFORMS_RowEnter);
			this.gridFORMS.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridFORMS_RowValidating);
			// 
			// butDokZamknij
			// 
			this.butDokZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butDokZamknij.Image = global::DMSForms.Properties.Resources.zamknij;
			this.butDokZamknij.Name = "butDokZamknij";
			this.butDokZamknij.Text = "Zamknij dokument";
			this.butDokZamknij.Click += new System.EventHandler(this.butDokZamknij_Click);
			// 
			// butDokWydruk
			// 
			this.butDokWydruk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butDokWydruk.Image = global::DMSForms.Properties.Resources.drukuj;
			this.butDokWydruk.Name = "butDokWydruk";
			this.butDokWydruk.Text = "Drukuj dokument";
			this.butDokWydruk.Click += new System.EventHandler(this.butDokWydruk_Click);
			// 
			// butDokKontrahent
			// 
			this.butDokKontrahent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butDokKontrahent.Image = global::DMSForms.Properties.Resources.kartoteka;
			this.butDokKontrahent.Name = "butDokKontrahent";
			this.butDokKontrahent.Text = "Kontrahenci";
			this.butDokKontrahent.Click += new System.EventHandler(this.butDokKontrahent_Click);
			// 
			// butDokPrzedstawiciel
			// 
			this.butDokPrzedstawiciel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.butDokPrzedstawiciel.Image = global::DMSForms.Properties.Resources.uzytkownik;
			this.butDokPrzedstawiciel.Name = "butDokPrzedstawiciel";
			this.butDokPrzedstawiciel.Text = "Przedstawiciele kontrahentów";
			this.butDokPrzedstawiciel.Click += new System.EventHandler(this.butDokPrzedstawiciel_Click);
			// 
			// toolDokument
			// 
			this.toolDokument.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolDokument.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolDokument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.butDokZamknij,
			this.butDokWydruk,
			this.butDokKontrahent,
			this.butDokPrzedstawiciel});
			this.toolDokument.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolDokument.Name = "toolDokument";
			this.toolDokument.Text = "Dokument";
			// 
			// labRejestr
			// 
			this.labRejestr.AutoSize = true;
			this.labRejestr.Location = new System.Drawing.Point(6, 6);
			this.labRejestr.Name = "labRejestr";
			this.labRejestr.Text = "Rejestr";
			// 
			// cmbrejestr
			// 
			this.cmbrejestr.Location = new System.Drawing.Point(6, 21);
			this.cmbrejestr.Name = "cmbrejestr";
			this.cmbrejestr.Size = new System.Drawing.Size(250, 21);
			this.cmbrejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbrejestr.SelectedIndexChanged += new System.EventHandler(this.cmbrejestr_SelectedIndexChanged);
			// 
			// labRejNumer
			// 
			this.labRejNumer.AutoSize = true;
			this.labRejNumer.Location = new System.Drawing.Point(262, 6);
			this.labRejNumer.Name = "labRejNumer";
			this.labRejNumer.Text = "Lp. rejestru";
			// 
			// txtrej_numer
			// 
			this.txtrej_numer.Location = new System.Drawing.Point(262, 21);
			this.txtrej_numer.Name = "txtrej_numer";
			this.txtrej_numer.Size = new System.Drawing.Size(110, 21);
			// 
			// labRejData
			// 
			this.labRejData.AutoSize = true;
			this.labRejData.Location = new System.Drawing.Point(378, 6);
			this.labRejData.Name = "labRejData";
			this.labRejData.Text = "Data rejestracji";
			// 
			// txtrej_data
			// 
			this.txtrej_data.Location = new System.Drawing.Point(378, 21);
			this.txtrej_data.Name = "txtrej_data";
			this.txtrej_data.Size = new System.Drawing.Size(100, 21);
			this.txtrej_data.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			// 
			// labDokument
			// 
			this.labDokument.AutoSize = true;
			this.labDokument.Location = new System.Drawing.Point(6, 48);
			this.labDokument.Name = "labDokument";
			this.labDokument.Text = "Dokument";
			// 
			// cmbdokument
			// 
			this.cmbdokument.Location = new System.Drawing.Point(6, 63);
			this.cmbdokument.Name = "cmbdokument";
			this.cmbdokument.Size = new System.Drawing.Size(250, 21);
			this.cmbdokument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbdokument.SelectedIndexChanged += new System.EventHandler(this.cmbdokument_SelectedIndexChanged);
			// 
			// labDokNumer
			// 
			this.labDokNumer.AutoSize = true;
			this.labDokNumer.Location = new System.Drawing.Point(262, 48);
			this.labDokNumer.Name = "labDokNumer";
			this.labDokNumer.Text = "Nr dokumentu";
			// 
			// txtdok_numer
			// 
			this.txtdok_numer.Location = new System.Drawing.Point(262, 63);
			this.txtdok_numer.Name = "txtdok_numer";
			this.txtdok_numer.Size = new System.Drawing.Size(110, 21);
			this.txtdok_numer.TextChanged += new System.EventHandler(this.txtdok_numer_TextChanged);
			// 
			// labDokData
			// 
			this.labDokData.AutoSize = true;
			this.labDokData.Location = new System.Drawing.Point(378, 48);
			this.labDokData.Name = "labDokData";
			this.labDokData.Text = "Data dokumentu";
			// 
			// txtdok_data
			// 
			this.txtdok_data.Location = new System.Drawing.Point(378, 63);
			this.txtdok_data.Name = "txtdok_data";
			this.txtdok_data.Size = new System.Drawing.Size(100, 21);
			this.txtdok_data.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtdok_data.ValueChanged += new System.EventHandler(this.txtdok_data_ValueChanged);
			// 
			// labOtrzymany
			// 
			this.labOtrzymany.AutoSize = true;
			this.labOtrzymany.Location = new System.Drawing.Point(6, 90);
			this.labOtrzymany.Name = "labOtrzymany";
			this.labOtrzymany.Text = "Otrzymany od";
			// 
			// cmbod
			// 
			this.cmbod.Location = new System.Drawing.Point(6, 105);
			this.cmbod.Name = "cmbod";
			this.cmbod.Size = new System.Drawing.Size(472, 21);
			this.cmbod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbod.SelectedIndexChanged += new System.EventHandler(this.cmbod_SelectedIndexChanged);
			// 
			// labUserWpr
			// 
			this.labUserWpr.AutoSize = true;
			this.labUserWpr.Location = new System.Drawing.Point(6, 132);
			this.labUserWpr.Name = "labUserWpr";
			this.labUserWpr.Text = "Wprowadził";
			// 
			// txtuser_wpr
			// 
			this.txtuser_wpr.Location = new System.Drawing.Point(6, 147);
			this.txtuser_wpr.Name = "txtuser_wpr";
			this.txtuser_wpr.Size = new System.Drawing.Size(233, 21);
			this.txtuser_wpr.ReadOnly = true;
			this.txtuser_wpr.TabStop = false;
			// 
			// labUserMa
			// 
			this.labUserMa.AutoSize = true;
			this.labUserMa.Location = new System.Drawing.Point(245, 132);
			this.labUserMa.Name = "labUserMa";
			this.labUserMa.Text = "Posiada";
			// 
			// txtuser_ma
			// 
			this.txtuser_ma.Location = new System.Drawing.Point(245, 147);
			this.txtuser_ma.Name = "txtuser_ma";
			this.txtuser_ma.Size = new System.Drawing.Size(233, 21);
			this.txtuser_ma.ReadOnly = true;
			this.txtuser_ma.TabStop = false;
			// 
			// panNaglowek
			// 
			this.panNaglowek.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.labRejestr,
			this.cmbrejestr,
			this.labRejNumer,
			this.txtrej_numer,
			this.labRejData,
			this.txtrej_data,
			this.labDokument,
			this.cmbdokument,
			this.labDokNumer,
			this.txtdok_numer,
			this.labDokData,
			this.txtdok_data,
			this.labOtrzymany,
			this.cmbod,
			this.labUserWpr,
			this.txtuser_wpr,
			this.labUserMa,
			this.txtuser_ma});
			this.panNaglowek.Dock = System.Windows.Forms.DockStyle.Top;
			this.panNaglowek.Name = "panNaglowek";
			this.panNaglowek.Size = new System.Drawing.Size(484, 174);
			// 
			// labDyspozycja
			// 
			this.labDyspozycja.AutoSize = true;
			this.labDyspozycja.Location = new System.Drawing.Point(6, 4);
			this.labDyspozycja.Name = "labDyspozycja";
			this.labDyspozycja.Text = "Dyspozycja przekazania";
			// 
			// cmbdo
			// 
			this.cmbdo.Location = new System.Drawing.Point(6, 19);
			this.cmbdo.Name = "cmbdo";
			this.cmbdo.Size = new System.Drawing.Size(472, 21);
			this.cmbdo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbdo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbdo.SelectedIndexChanged += new System.EventHandler(this.cmbdo_SelectedIndexChanged);
			// 
			// cbNieZamykaj
			// 
			this.cbNieZamykaj.AutoSize = true;
			this.cbNieZamykaj.Location = new System.Drawing.Point(6, 50);
			this.cbNieZamykaj.Name = "cbNieZamykaj";
			this.cbNieZamykaj.Text = "Nie zamykaj po zapisie";
			// 
			// butZastosuj
			// 
			this.butZastosuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butZastosuj.Location = new System.Drawing.Point(240, 46);
			this.butZastosuj.Name = "butZastosuj";
			this.butZastosuj.Size = new System.Drawing.Size(75, 23);
			this.butZastosuj.Text = "Zastosuj";
			this.butZastosuj.UseVisualStyleBackColor = true;
			this.butZastosuj.Click += new System.EventHandler(this.butZastosuj_Click);
			// 
			// butZapisz
			// 
			this.butZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butZapisz.Location = new System.Drawing.Point(321, 46);
			this.butZapisz.Name = "butZapisz";
			this.butZapisz.Size = new System.Drawing.Size(75, 23);
			this.butZapisz.Text = "Zapisz";
			this.butZapisz.UseVisualStyleBackColor = true;
			this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
			// 
			// butAnuluj
			// 
			this.butAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butAnuluj.Location = new System.Drawing.Point(402, 46);
			this.butAnuluj.Name = "butAnuluj";
			this.butAnuluj.Size = new System.Drawing.Size(75, 23);
			this.butAnuluj.Text = "Anuluj";
			this.butAnuluj.UseVisualStyleBackColor = true;
			this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
			// 
			// panPrzyciski
			// 
			this.panPrzyciski.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.labDyspozycja,
			this.cmbdo,
			this.cbNieZamykaj,
			this.butZastosuj,
			this.butZapisz,
			this.butAnuluj});
			this.panPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panPrzyciski.Name = "panPrzyciski";
			this.panPrzyciski.Size = new System.Drawing.Size(484, 76);
			// 
			// colParLp
			// 
			this.colParLp.HeaderText = "Lp";
			this.colParLp.Name = "colParLp";
			this.colParLp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParLp.Width = 30;
			// 
			// colParNazwa
			// 
			this.colParNazwa.HeaderText = "Nazwa pola";
			this.colParNazwa.Name = "colParNazwa";
			this.colParNazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParNazwa.Width = 150;
			// 
			// colParWartosc
			// 
			this.colParWartosc.HeaderText = "Wartość";
			this.colParWartosc.Name = "colParWartosc";
			this.colParWartosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParWartosc.Width = 250;
			// 
			// colParLista
			// 
			this.colParLista.HeaderText = "Lista";
			this.colParLista.Name = "colParLista";
			this.colParLista.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParLista.Visible = false;
			// 
			// colParWymagane
			// 
			this.colParWymagane.HeaderText = "Wymagane";
			this.colParWymagane.Name = "colParWymagane";
			this.colParWymagane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParWymagane.Visible = false;
			// 
			// colParTyp
			// 
			this.colParTyp.HeaderText = "Typ";
			this.colParTyp.Name = "colParTyp";
			this.colParTyp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParTyp.Visible = false;
			// 
			// colParKolumna
			// 
			this.colParKolumna.HeaderText = "Kolumna";
			this.colParKolumna.Name = "colParKolumna";
			this.colParKolumna.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParKolumna.Visible = false;
			// 
			// colParEtapEdycja
			// 
			this.colParEtapEdycja.HeaderText = "Etap edycji";
			this.colParEtapEdycja.Name = "colParEtapEdycja";
			this.colParEtapEdycja.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParEtapEdycja.Visible = false;
			// 
			// colParWarPocz
			// 
			this.colParWarPocz.HeaderText = "Wartość początkowa";
			this.colParWarPocz.Name = "colParWarPocz";
			this.colParWarPocz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colParWarPocz.Visible = false;
			// 
			// gridPola
			// 
			this.gridPola.AllowUserToAddRows = false;
			this.gridPola.AllowUserToDeleteRows = false;
			this.gridPola.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colParLp,
			this.colParNazwa,
			this.colParWartosc,
			this.colParLista,
			this.colParWymagane,
			this.colParTyp,
			this.colParKolumna,
			this.colParEtapEdycja,
			this.colParWarPocz});
			this.gridPola.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridPola.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPola.Name = "gridPola";
			this.gridPola.RowHeadersVisible = false;
			this.gridPola.ContextMenuStrip = this.mnuWyglad;
			this.gridPola.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPola_CellValueChanged);
			this.gridPola.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridPola_CurrentCellDirtyStateChanged);
			this.gridPola.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridPola_DataError);
			this.gridPola.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridPola_EditingControlShowing);
			this.gridPola.Leave += new System.EventHandler(this.gridPola_Leave);
			// 
			// colObiegLp
			// 
			this.colObiegLp.HeaderText = "Obieg";
			this.colObiegLp.Name = "colObiegLp";
			this.colObiegLp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colObiegLp.Width = 45;
			// 
			// colObiegEtap
			// 
			this.colObiegEtap.HeaderText = "Etap";
			this.colObiegEtap.Name = "colObiegEtap";
			this.colObiegEtap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colObiegEtap.Width = 45;
			// 
			// colObiegMa
			// 
			this.colObiegMa.HeaderText = "Użytkownik, czynność";
			this.colObiegMa.Name = "colObiegMa";
			this.colObiegMa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colObiegMa.Width = 250;
			// 
			// colObiegData
			// 
			this.colObiegData.HeaderText = "Data";
			this.colObiegData.Name = "colObiegData";
			this.colObiegData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colObiegData.Width = 110;
			// 
			// gridObieg
			// 
			this.gridObieg.AllowUserToAddRows = false;
			this.gridObieg.AllowUserToDeleteRows = false;
			this.gridObieg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colObiegLp,
			this.colObiegEtap,
			this.colObiegMa,
			this.colObiegData});
			this.gridObieg.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridObieg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridObieg.Name = "gridObieg";
			this.gridObieg.RowHeadersVisible = false;
			this.gridObieg.ReadOnly = true;
			// 
			// colAkcLp
			// 
			this.colAkcLp.HeaderText = "Lp";
			this.colAkcLp.Name = "colAkcLp";
			this.colAkcLp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcLp.Width = 30;
			// 
			// colAkcObieg
			// 
			this.colAkcObieg.HeaderText = "Obieg";
			this.colAkcObieg.Name = "colAkcObieg";
			this.colAkcObieg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcObieg.Width = 45;
			// 
			// colAkcEtap
			// 
			this.colAkcEtap.HeaderText = "Etap";
			this.colAkcEtap.Name = "colAkcEtap";
			this.colAkcEtap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcEtap.Width = 45;
			// 
			// colAkcUser
			// 
			this.colAkcUser.HeaderText = "Użytkownik id";
			this.colAkcUser.Name = "colAkcUser";
			this.colAkcUser.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcUser.Visible = false;
			// 
			// colAkcGrupa
			// 
			this.colAkcGrupa.HeaderText = "Grupa id";
			this.colAkcGrupa.Name = "colAkcGrupa";
			this.colAkcGrupa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcGrupa.Visible = false;
			// 
			// colAkcNazwa
			// 
			this.colAkcNazwa.HeaderText = "Decyzja, akceptacja";
			this.colAkcNazwa.Name = "colAkcNazwa";
			this.colAkcNazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcNazwa.Width = 300;
			// 
			// colAkcTak
			// 
			this.colAkcTak.HeaderText = "Decyzja";
			this.colAkcTak.Name = "colAkcTak";
			this.colAkcTak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAkcTak.Width = 60;
			// 
			// gridAkcept
			// 
			this.gridAkcept.AllowUserToAddRows = false;
			this.gridAkcept.AllowUserToDeleteRows = false;
			this.gridAkcept.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colAkcLp,
			this.colAkcObieg,
			this.colAkcEtap,
			this.colAkcUser,
			this.colAkcGrupa,
			this.colAkcNazwa,
			this.colAkcTak});
			this.gridAkcept.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridAkcept.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAkcept.Name = "gridAkcept";
			this.gridAkcept.RowHeadersVisible = false;
			this.gridAkcept.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAkcept_CellValueChanged);
			// 
			// tabPola
			// 
			this.tabPola.Controls.Add(this.gridPola);
			this.tabPola.Name = "tabPola";
			this.tabPola.Text = "Treść dokumentu";
			this.tabPola.UseVisualStyleBackColor = true;
			// 
			// tabObieg
			// 
			this.tabObieg.Controls.Add(this.gridObieg);
			this.tabObieg.Name = "tabObieg";
			this.tabObieg.Text = "Obieg dokumentu";
			this.tabObieg.UseVisualStyleBackColor = true;
			// 
			// tabAkcept
			// 
			this.tabAkcept.Controls.Add(this.gridAkcept);
			this.tabAkcept.Name = "tabAkcept";
			this.tabAkcept.Text = "Decyzje, akceptacje";
			this.tabAkcept.UseVisualStyleBackColor = true;
			// 
			// tabDok
			// 
			this.tabDok.Controls.Add(this.tabPola);
			this.tabDok.Controls.Add(this.tabObieg);
			this.tabDok.Controls.Add(this.tabAkcept);
			this.tabDok.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabDok.Name = "tabDok";
			this.tabDok.SelectedIndex = 0;
			// 
			// tabDokument
			// 
			this.tabDokument.Controls.Add(this.tabDok);
			this.tabDokument.Controls.Add(this.panPrzyciski);
			this.tabDokument.Controls.Add(this.panNaglowek);
			this.tabDokument.Name = "tabDokument";
			this.tabDokument.Text = "Dokument";
			this.tabDokument.UseVisualStyleBackColor = true;
			// 
			// colPlikNazwa
			// 
			this.colPlikNazwa.Text = "Nazwa";
			this.colPlikNazwa.Width = 200;
			// 
			// colPlikUser
			// 
			this.colPlikUser.Text = "Dodał";
			this.colPlikUser.Width = 80;
			// 
			// colPlikData
			// 
			this.colPlikData.Text = "Data";
			this.colPlikData.Width = 110;
			// 
			// colPlikId
			// 
			this.colPlikId.Text = "Id";
			this.colPlikId.Width = 40;
			// 
			// colPlikPlik
			// 
			this.colPlikPlik.Text = "Plik";
			this.colPlikPlik.Width = 200;
			// 
			// lstPliki
			// 
			this.lstPliki.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colPlikNazwa,
			this.colPlikUser,
			this.colPlikData,
			this.colPlikId,
			this.colPlikPlik});
			this.lstPliki.ContextMenuStrip = this.menuPliki;
			this.lstPliki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstPliki.HideSelection = false;
			this.lstPliki.LabelEdit = true;
			this.lstPliki.LargeImageList = this.lista32;
			this.lstPliki.Name = "lstPliki";
			this.lstPliki.SmallImageList = this.lista16;
			this.lstPliki.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstPliki_AfterLabelEdit);
			this.lstPliki.DoubleClick += new System.EventHandler(this.lstPliki_DoubleClick);
			this.lstPliki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstPliki_KeyDown);
			this.lstPliki.SelectedIndexChanged += new System.EventHandler(this.lstPliki_SelectedIndexChanged);
			// 
			// pboxPodglad
			// 
			this.pboxPodglad.ContextMenuStrip = this.menuObraz;
			this.pboxPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pboxPodglad.Name = "pboxPodglad";
			this.pboxPodglad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pboxPodglad.TabStop = false;
			this.pboxPodglad.DoubleClick += new System.EventHandler(this.pboxPodglad_DoubleClick);
			// 
			// butSkanuj
			// 
			this.butSkanuj.Location = new System.Drawing.Point(3, 4);
			this.butSkanuj.Name = "butSkanuj";
			this.butSkanuj.Size = new System.Drawing.Size(75, 23);
			this.butSkanuj.Text = "Skanuj";
			this.butSkanuj.UseVisualStyleBackColor = true;
			this.butSkanuj.Click += new System.EventHandler(this.butSkanuj_Click);
			// 
			// txtSkanNazwa
			// 
			this.txtSkanNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSkanNazwa.Location = new System.Drawing.Point(84, 6);
			this.txtSkanNazwa.Name = "txtSkanNazwa";
			this.txtSkanNazwa.Size = new System.Drawing.Size(316, 20);
			// 
			// butSkanDodaj
			// 
			this.butSkanDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butSkanDodaj.Enabled = false;
			this.butSkanDodaj.Location = new System.Drawing.Point(406, 4);
			this.butSkanDodaj.Name = "butSkanDodaj";
			this.butSkanDodaj.Size = new System.Drawing.Size(75, 23);
			this.butSkanDodaj.Text = "Dodaj";
			this.butSkanDodaj.UseVisualStyleBackColor = true;
			this.butSkanDodaj.Click += new System.EventHandler(this.butSkanDodaj_Click);
			// 
			// panSkaner
			// 
			this.panSkaner.Controls.Add(this.butSkanuj);
			this.panSkaner.Controls.Add(this.txtSkanNazwa);
			this.panSkaner.Controls.Add(this.butSkanDodaj);
			this.panSkaner.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panSkaner.Name = "panSkaner";
			this.panSkaner.Size = new System.Drawing.Size(484, 31);
			// 
			// splitZalaczniki
			// 
			this.splitZalaczniki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitZalaczniki.Name = "splitZalaczniki";
			this.splitZalaczniki.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitZalaczniki.Panel1.Controls.Add(this.lstPliki);
			this.splitZalaczniki.Panel2.Controls.Add(this.pboxPodglad);
			this.splitZalaczniki.Panel2.Controls.Add(this.panSkaner);
			this.splitZalaczniki.SplitterDistance = 150;
			// 
			// tabZalaczniki
			// 
			this.tabZalaczniki.Controls.Add(this.splitZalaczniki);
			this.tabZalaczniki.Name = "tabZalaczniki";
			this.tabZalaczniki.Text = "Załączone pliki";
			this.tabZalaczniki.UseVisualStyleBackColor = true;
			// 
			// tabFORMS
			// 
			this.tabFORMS.Controls.Add(this.tabDokument);
			this.tabFORMS.Controls.Add(this.tabZalaczniki);
			this.tabFORMS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabFORMS.Name = "tabFORMS";
			this.tabFORMS.SelectedIndex = 0;
			// 
			// splitFORMS
			// 
			this.splitFORMS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitFORMS.Name = "splitFORMS";
			this.splitFORMS.Panel1.Controls.Add(this.gridFORMS);
			this.splitFORMS.Panel2.Controls.Add(this.tabFORMS);
			this.splitFORMS.Panel2.Controls.Add(this.toolDokument);
			this.splitFORMS.Panel2Collapsed = true;
			this.splitFORMS.Size = new System.Drawing.Size(1000, 600);
			this.splitFORMS.SplitterDistance = 480;
			// 
			// mnuFORMSNowy
			// 
			this.mnuFORMSNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.mnuFORMSNowy.Name = "mnuFORMSNowy";
			this.mnuFORMSNowy.Text = "Nowy dokument";
			this.mnuFORMSNowy.Click += new System.EventHandler(this.mnuFORMSNowy_Click);
			// 
			// mnuFORMSEdycja
			// 
			this.mnuFORMSEdycja.Image = global::DMSForms.Properties.Resources.edycja;
			this.mnuFORMSEdycja.Name = "mnuFORMSEdycja";
			this.mnuFORMSEdycja.Text = "Edycja dokumentu";
			this.mnuFORMSEdycja.Click += new System.EventHandler(this.mnuFORMSEdycja_Click);
			// 
			// mnuFORMSPodglad
			// 
			this.mnuFORMSPodglad.Image = global::DMSForms.Properties.Resources.wlasciwosci;
			this.mnuFORMSPodglad.Name = "mnuFORMSPodglad";
			this.mnuFORMSPodglad.Text = "Podgląd dokumentu";
			this.mnuFORMSPodglad.Click += new System.EventHandler(this.mnuFORMSPodglad_Click);
			// 
			// mnuFORMSUsun
			// 
			this.mnuFORMSUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.mnuFORMSUsun.Name = "mnuFORMSUsun";
			this.mnuFORMSUsun.Text = "Usuń dokument";
			this.mnuFORMSUsun.Click += new System.EventHandler(this.mnuFORMSUsun_Click);
			// 
			// mnuFORMSSep1
			// 
			this.mnuFORMSSep1.Name = "mnuFORMSSep1";
			// 
			// mnuFORMSOdbior
			// 
			this.mnuFORMSOdbior.Name = "mnuFORMSOdbior";
			this.mnuFORMSOdbior.Text = "Potwierdzam odbiór - przyjmuję";
			this.mnuFORMSOdbior.Click += new System.EventHandler(this.mnuFORMSOdbior_Click);
			// 
			// mnuFORMSWycofaj
			// 
			this.mnuFORMSWycofaj.Name = "mnuFORMSWycofaj";
			this.mnuFORMSWycofaj.Text = "Wycofaj dyspozycję";
			this.mnuFORMSWycofaj.Click += new System.EventHandler(this.mnuFORMSWycofaj_Click);
			// 
			// mnuFORMSDysponuj
			// 
			this.mnuFORMSDysponuj.Name = "mnuFORMSDysponuj";
			this.mnuFORMSDysponuj.Text = "Zadysponuj dokument";
			this.mnuFORMSDysponuj.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuFORMSDysponuj_DropDownItemClicked);
			this.mnuFORMSDysponuj.DropDownOpening += new System.EventHandler(this.mnuFORMSDysponuj_DropDownOpening);
			// 
			// mnuFORMSPrzejmij
			// 
			this.mnuFORMSPrzejmij.Name = "mnuFORMSPrzejmij";
			this.mnuFORMSPrzejmij.Text = "Przejmij dokument";
			this.mnuFORMSPrzejmij.Click += new System.EventHandler(this.mnuFORMSPrzejmij_Click);
			// 
			// mnuFORMSObiegSugerowany
			// 
			this.mnuFORMSObiegSugerowany.Name = "mnuFORMSObiegSugerowany";
			this.mnuFORMSObiegSugerowany.Text = "Zmień przekazanie na sugerowane";
			this.mnuFORMSObiegSugerowany.Click += new System.EventHandler(this.mnuFORMSObiegSugerowany_Click);
			// 
			// mnuFORMSZakoncz
			// 
			this.mnuFORMSZakoncz.Name = "mnuFORMSZakoncz";
			this.mnuFORMSZakoncz.Text = "Zakończ obieg dokumentu";
			this.mnuFORMSZakoncz.Click += new System.EventHandler(this.mnuFORMSZakoncz_Click);
			// 
			// mnuFORMSArchiwum
			// 
			this.mnuFORMSArchiwum.Name = "mnuFORMSArchiwum";
			this.mnuFORMSArchiwum.Text = "Przenieś do archiwum";
			this.mnuFORMSArchiwum.Click += new System.EventHandler(this.mnuFORMSArchiwum_Click);
			// 
			// mnuFORMSAnuluj
			// 
			this.mnuFORMSAnuluj.Name = "mnuFORMSAnuluj";
			this.mnuFORMSAnuluj.Text = "Anuluj dokument";
			this.mnuFORMSAnuluj.Click += new System.EventHandler(this.mnuFORMSAnuluj_Click);
			// 
			// mnuFORMSPonow
			// 
			this.mnuFORMSPonow.Name = "mnuFORMSPonow";
			this.mnuFORMSPonow.Text = "Ponów dokument";
			this.mnuFORMSPonow.Click += new System.EventHandler(this.mnuFORMSPonow_Click);
			// 
			// mnuFORMSSep2
			// 
			this.mnuFORMSSep2.Name = "mnuFORMSSep2";
			// 
			// mnuFORMSKopiujWiersze
			// 
			this.mnuFORMSKopiujWiersze.Image = global::DMSForms.Properties.Resources.kopiuj;
			this.mnuFORMSKopiujWiersze.Name = "mnuFORMSKopiujWiersze";
			this.mnuFORMSKopiujWiersze.Text = "Kopiuj wiersze";
			this.mnuFORMSKopiujWiersze.Click += new System.EventHandler(this.mnuFORMSKopiujWiersze_Click);
			// 
			// mnuFORMSOdswiez
			// 
			this.mnuFORMSOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.mnuFORMSOdswiez.Name = "mnuFORMSOdswiez";
			this.mnuFORMSOdswiez.Text = "Odśwież";
			this.mnuFORMSOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnuFORMSOdswiez.Click += new System.EventHandler(this.mnuFORMSOdswiez_Click);
			// 
			// mnuFORMSZnajdz
			// 
			this.mnuFORMSZnajdz.Image = global::DMSForms.Properties.Resources.szukaj;
			this.mnuFORMSZnajdz.Name = "mnuFORMSZnajdz";
			this.mnuFORMSZnajdz.Text = "Znajdź...";
			this.mnuFORMSZnajdz.Click += new System.EventHandler(this.mnuFORMSZnajdz_Click);
			// 
			// mnuFORMSWyglad
			// 
			this.mnuFORMSWyglad.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.mnuFORMSWyglad.Name = "mnuFORMSWyglad";
			this.mnuFORMSWyglad.Text = "Zapamiętaj wygląd tablicy...";
			this.mnuFORMSWyglad.Click += new System.EventHandler(this.mnuFORMSWyglad_Click);
			// 
			// mnuFORMSSep3
			// 
			this.mnuFORMSSep3.Name = "mnuFORMSSep3";
			// 
			// mnuFORMSWydrukDok
			// 
			this.mnuFORMSWydrukDok.Image = global::DMSForms.Properties.Resources.drukuj;
			this.mnuFORMSWydrukDok.Name = "mnuFORMSWydrukDok";
			this.mnuFORMSWydrukDok.Text = "Drukuj dokument...";
			this.mnuFORMSWydrukDok.Click += new System.EventHandler(this.mnuFORMSWydrukDok_Click);
			// 
			// mnuFORMSWydrukKar
			// 
			this.mnuFORMSWydrukKar.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuFORMSWydrukKar.Name = "mnuFORMSWydrukKar";
			this.mnuFORMSWydrukKar.Text = "Drukuj kartotekę...";
			this.mnuFORMSWydrukKar.Click += new System.EventHandler(this.mnuFORMSWydrukKar_Click);
			// 
			// mnuFORMS
			// 
			this.mnuFORMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFORMSNowy,
			this.mnuFORMSEdycja,
			this.mnuFORMSPodglad,
			this.mnuFORMSUsun,
			this.mnuFORMSSep1,
			this.mnuFORMSOdbior,
			this.mnuFORMSWycofaj,
			this.mnuFORMSDysponuj,
			this.mnuFORMSPrzejmij,
			this.mnuFORMSObiegSugerowany,
			this.mnuFORMSZakoncz,
			this.mnuFORMSArchiwum,
			this.mnuFORMSAnuluj,
			this.mnuFORMSPonow,
			this.mnuFORMSSep2,
			this.mnuFORMSKopiujWiersze,
			this.mnuFORMSOdswiez,
			this.mnuFORMSZnajdz,
			this.mnuFORMSWyglad,
			this.mnuFORMSSep3,
			this.mnuFORMSWydrukDok,
			this.mnuFORMSWydrukKar});
			this.mnuFORMS.Name = "mnuFORMS";
			this.mnuFORMS.Opening += new System.ComponentModel.CancelEventHandler(this.mnuFORMS_Opening);
			// 
			// mnuWygladEdycjaTresci
			// 
			this.mnuWygladEdycjaTresci.Image = global::DMSForms.Properties.Resources.edycja;
			this.mnuWygladEdycjaTresci.Name = "mnuWygladEdycjaTresci";
			this.mnuWygladEdycjaTresci.Text = "Edycja treści dokumentu";
			this.mnuWygladEdycjaTresci.Click += new System.EventHandler(this.mnuWygladEdycjaTresci_Click);
			// 
			// mnuWygladKopiuj
			// 
			this.mnuWygladKopiuj.Image = global::DMSForms.Properties.Resources.kopiuj;
			this.mnuWygladKopiuj.Name = "mnuWygladKopiuj";
			this.mnuWygladKopiuj.Text = "Kopiuj";
			this.mnuWygladKopiuj.Click += new System.EventHandler(this.mnuWygladKopiuj_Click);
			// 
			// mnuWygladOdswiez
			// 
			this.mnuWygladOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.mnuWygladOdswiez.Name = "mnuWygladOdswiez";
			this.mnuWygladOdswiez.Text = "Odśwież";
			this.mnuWygladOdswiez.Click += new System.EventHandler(this.mnuWygladOdswiez_Click);
			// 
			// mnuWygladZapisz
			// 
			this.mnuWygladZapisz.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.mnuWygladZapisz.Name = "mnuWygladZapisz";
			this.mnuWygladZapisz.Text = "Zapamiętaj wygląd okna...";
			this.mnuWygladZapisz.Click += new System.EventHandler(this.mnuWygladZapisz_Click);
			// 
			// mnuWyglad
			// 
			this.mnuWyglad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuWygladEdycjaTresci,
			this.mnuWygladKopiuj,
			this.mnuWygladOdswiez,
			this.mnuWygladZapisz});
			this.mnuWyglad.Name = "mnuWyglad";
			this.mnuWyglad.Opening += new System.ComponentModel.CancelEventHandler(this.mnuWyglad_Opening);
			// 
			// menuObrazOtworz
			// 
			this.menuObrazOtworz.Name = "menuObrazOtworz";
			this.menuObrazOtworz.Text = "Otwórz";
			this.menuObrazOtworz.Click += new System.EventHandler(this.menuObrazOtwórz_Click);
			// 
			// menuObrazOtworzZ
			// 
			this.menuObrazOtworzZ.Name = "menuObrazOtworzZ";
			this.menuObrazOtworzZ.Text = "Otwórz za pomocą...";
			this.menuObrazOtworzZ.Click += new System.EventHandler(this.menuObrazOtworzZ_Click);
			// 
			// menuObrazZapisz
			// 
			this.menuObrazZapisz.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.menuObrazZapisz.Name = "menuObrazZapisz";
			this.menuObrazZapisz.Text = "Zapisz jako...";
			this.menuObrazZapisz.Click += new System.EventHandler(this.menuObrazZapisz_Click);
			// 
			// menuObrazWyslij
			// 
			this.menuObrazWyslij.Name = "menuObrazWyslij";
			this.menuObrazWyslij.Text = "Wyślij e-mailem";
			this.menuObrazWyslij.Click += new System.EventHandler(this.menuObrazWyslij_Click);
			// 
			// menuObrazWyslijPdf
			// 
			this.menuObrazWyslijPdf.Image = global::DMSForms.Properties.Resources.pdf;
			this.menuObrazWyslijPdf.Name = "menuObrazWyslijPdf";
			this.menuObrazWyslijPdf.Text = "Wyślij e-mailem jako PDF";
			this.menuObrazWyslijPdf.Click += new System.EventHandler(this.menuObrazWyslijPdf_Click);
			// 
			// menuObrazDrukuj
			// 
			this.menuObrazDrukuj.Image = global::DMSForms.Properties.Resources.drukuj;
			this.menuObrazDrukuj.Name = "menuObrazDrukuj";
			this.menuObrazDrukuj.Text = "Drukuj...";
			this.menuObrazDrukuj.Click += new System.EventHandler(this.menuObrazDrukuj_Click);
			// 
			// menuObrazWlasciwosci
			// 
			this.menuObrazWlasciwosci.Image = global::DMSForms.Properties.Resources.wlasciwosci;
			this.menuObrazWlasciwosci.Name = "menuObrazWlasciwosci";
			this.menuObrazWlasciwosci.Text = "Właściwości";
			this.menuObrazWlasciwosci.Click += new System.EventHandler(this.menuObrazWlasciwosci_Click);
			// 
			// menuObrazSep1
			// 
			this.menuObrazSep1.Name = "menuObrazSep1";
			// 
			// menuObrazPowCenter
			// 
			this.menuObrazPowCenter.Name = "menuObrazPowCenter";
			this.menuObrazPowCenter.Text = "Wyśrodkuj";
			this.menuObrazPowCenter.Click += new System.EventHandler(this.menuObrazPowCenter_Click);
			// 
			// menuObrazPowNormal
			// 
			this.menuObrazPowNormal.Name = "menuObrazPowNormal";
			this.menuObrazPowNormal.Text = "Normalny";
			this.menuObrazPowNormal.Click += new System.EventHandler(this.menuObrazPowNormal_Click);
			// 
			// menuObrazPowStrech
			// 
			this.menuObrazPowStrech.Name = "menuObrazPowStrech";
			this.menuObrazPowStrech.Text = "Rozciągnij";
			this.menuObrazPowStrech.Click += new System.EventHandler(this.menuObrazPowStrech_Click);
			// 
			// menuObrazPowZoom
			// 
			this.menuObrazPowZoom.Name = "menuObrazPowZoom";
			this.menuObrazPowZoom.Text = "Dopasuj";
			this.menuObrazPowZoom.Click += new System.EventHandler(this.menuObrazPowZoom_Click);
			// 
			// menuObrazPowieksz
			// 
			this.menuObrazPowieksz.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuObrazPowCenter,
			this.menuObrazPowNormal,
			this.menuObrazPowStrech,
			this.menuObrazPowZoom});
			this.menuObrazPowieksz.Name = "menuObrazPowieksz";
			this.menuObrazPowieksz.Text = "Powiększenie";
			// 
			// menuObrazParametry
			// 
			this.menuObrazParametry.Image = global::DMSForms.Properties.Resources.parskan;
			this.menuObrazParametry.Name = "menuObrazParametry";
			this.menuObrazParametry.Text = "Parametry skanera...";
			this.menuObrazParametry.Click += new System.EventHandler(this.menuObrazParametry_Click);
			// 
			// menuObrazZapamietaj
			// 
			this.menuObrazZapamietaj.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.menuObrazZapamietaj.Name = "menuObrazZapamietaj";
			this.menuObrazZapamietaj.Text = "Zapamiętaj wygląd...";
			this.menuObrazZapamietaj.Click += new System.EventHandler(this.menuObrazZapamietaj_Click);
			// 
			// menuObraz
			// 
			this.menuObraz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuObrazOtworz,
			this.menuObrazOtworzZ,
			this.menuObrazZapisz,
			this.menuObrazWyslij,
			this.menuObrazWyslijPdf,
			this.menuObrazDrukuj,
			this.menuObrazWlasciwosci,
			this.menuObrazSep1,
			this.menuObrazPowieksz,
			this.menuObrazParametry,
			this.menuObrazZapamietaj});
			this.menuObraz.Name = "menuObraz";
			this.menuObraz.Opening += new System.ComponentModel.CancelEventHandler(this.menuObraz_Opening);
			// 
			// menuPlikiOtworz
			// 
			this.menuPlikiOtworz.Name = "menuPlikiOtworz";
			this.menuPlikiOtworz.Text = "Otwórz";
			this.menuPlikiOtworz.Click += new System.EventHandler(this.menuPlikiOtworz_Click);
			// 
			// menuPlikiOtworzZ
			// 
			this.menuPlikiOtworzZ.Name = "menuPlikiOtworzZ";
			this.menuPlikiOtworzZ.Text = "Otwórz za pomocą...";
			this.menuPlikiOtworzZ.Click += new System.EventHandler(this.menuPlikiOtworzZ_Click);
			// 
			// menuZrodloSep1
			// 
			this.menuZrodloSep1.Name = "menuZrodloSep1";
			// 
			// menuPlikiWyslij
			// 
			this.menuPlikiWyslij.Name = "menuPlikiWyslij";
			this.menuPlikiWyslij.Text = "Wyślij e-mailem";
			this.menuPlikiWyslij.Click += new System.EventHandler(this.menuPlikiWyslij_Click);
			// 
			// menuPlikiZapisz
			// 
			this.menuPlikiZapisz.Name = "menuPlikiZapisz";
			this.menuPlikiZapisz.Text = "Zapisz jako...";
			this.menuPlikiZapisz.Click += new System.EventHandler(this.menuPlikiZapisz_Click);
			// 
			// menuZrodloSep2
			// 
			this.menuZrodloSep2.Name = "menuZrodloSep2";
			// 
			// menuPlikiNazwa
			// 
			this.menuPlikiNazwa.Name = "menuPlikiNazwa";
			this.menuPlikiNazwa.Text = "Zmień nazwę";
			this.menuPlikiNazwa.Click += new System.EventHandler(this.menuPlikiNazwa_Click);
			// 
			// menuPlikiUsun
			// 
			this.menuPlikiUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.menuPlikiUsun.Name = "menuPlikiUsun";
			this.menuPlikiUsun.Text = "Usuń";
			this.menuPlikiUsun.Click += new System.EventHandler(this.menuPlikiUsun_Click);
			// 
			// menuZrodloSep3
			// 
			this.menuZrodloSep3.Name = "menuZrodloSep3";
			// 
			// menuPlikiWidokDuze
			// 
			this.menuPlikiWidokDuze.Name = "menuPlikiWidokDuze";
			this.menuPlikiWidokDuze.Text = "Duże ikony";
			this.menuPlikiWidokDuze.Click += new System.EventHandler(this.menuPlikiWidokDuze_Click);
			// 
			// menuPlikiWidokMale
			// 
			this.menuPlikiWidokMale.Name = "menuPlikiWidokMale";
			this.menuPlikiWidokMale.Text = "Małe ikony";
			this.menuPlikiWidokMale.Click += new System.EventHandler(this.menuPlikiWidokMale_Click);
			// 
			// menuPlikiWidokLista
			// 
			this.menuPlikiWidokLista.Name = "menuPlikiWidokLista";
			this.menuPlikiWidokLista.Text = "Lista";
			this.menuPlikiWidokLista.Click += new System.EventHandler(this.menuPlikiWidokLista_Click);
			// 
			// menuPlikiWidokSzczegoly
			// 
			this.menuPlikiWidokSzczegoly.Name = "menuPlikiWidokSzczegoly";
			this.menuPlikiWidokSzczegoly.Text = "Szczegóły";
			this.menuPlikiWidokSzczegoly.Click += new System.EventHandler(this.menuPlikiWidokSzczegoly_Click);
			// 
			// menuPlikiWidok
			// 
			this.menuPlikiWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuPlikiWidokDuze,
			this.menuPlikiWidokMale,
			this.menuPlikiWidokLista,
			this.menuPlikiWidokSzczegoly});
			this.menuPlikiWidok.Name = "menuPlikiWidok";
			this.menuPlikiWidok.Text = "Widok";
			// 
			// menuPlikiOdswiez
			// 
			this.menuPlikiOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.menuPlikiOdswiez.Name = "menuPlikiOdswiez";
			this.menuPlikiOdswiez.Text = "Odśwież";
			this.menuPlikiOdswiez.Click += new System.EventHandler(this.menuPlikiOdswiez_Click);
			// 
			// menuPlikiZapamietaj
			// 
			this.menuPlikiZapamietaj.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.menuPlikiZapamietaj.Name = "menuPlikiZapamietaj";
			this.menuPlikiZapamietaj.Text = "Zapamiętaj wygląd...";
			this.menuPlikiZapamietaj.Click += new System.EventHandler(this.menuPlikiZapamietaj_Click);
			// 
			// menuZrodloSep5
			// 
			this.menuZrodloSep5.Name = "menuZrodloSep5";
			// 
			// menuPlikiDodajPlik
			// 
			this.menuPlikiDodajPlik.Image = global::DMSForms.Properties.Resources.zalacz;
			this.menuPlikiDodajPlik.Name = "menuPlikiDodajPlik";
			this.menuPlikiDodajPlik.Text = "Dodaj plik...";
			this.menuPlikiDodajPlik.Click += new System.EventHandler(this.menuPlikiDodajPlik_Click);
			// 
			// menuZrodloSep6
			// 
			this.menuZrodloSep6.Name = "menuZrodloSep6";
			// 
			// menuPliki
			// 
			this.menuPliki.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuPlikiOtworz,
			this.menuPlikiOtworzZ,
			this.menuZrodloSep1,
			this.menuPlikiWyslij,
			this.menuPlikiZapisz,
			this.menuZrodloSep2,
			this.menuPlikiNazwa,
			this.menuPlikiUsun,
			this.menuZrodloSep3,
			this.menuPlikiWidok,
			this.menuPlikiOdswiez,
			this.menuPlikiZapamietaj,
			this.menuZrodloSep5,
			this.menuPlikiDodajPlik,
			this.menuZrodloSep6});
			this.menuPliki.Name = "menuPliki";
			this.menuPliki.Opening += new System.ComponentModel.CancelEventHandler(this.menuPliki_Opening);
			// 
			// lista16
			// 
			this.lista16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lista16.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// lista32
			// 
			this.lista32.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lista32.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// karFORMS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 625);
			this.Controls.Add(this.splitFORMS);
			this.Controls.Add(this.toolKartoteka);
			this.Controls.Add(this.toolFiltr);
			this.Name = "karFORMS";
			this.Text = "Rejestr";
			this.Activated += new System.EventHandler(this.karFORMS_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.karFORMS_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolKartoteka;
		private System.Windows.Forms.ToolStripButton butKarNowy;
		private System.Windows.Forms.ToolStripButton butKarEdycja;
		private System.Windows.Forms.ToolStripButton butKarPodglad;
		private System.Windows.Forms.ToolStripButton butKarUsun;
		private System.Windows.Forms.ToolStripSeparator toolKartotekaSep1;
		private System.Windows.Forms.ToolStripButton butKarDrukuj;
		private System.Windows.Forms.ToolStripButton butKarZnajdz;
		private System.Windows.Forms.ToolStrip toolFiltr;
		private System.Windows.Forms.ToolStripLabel labFiltr;
		private System.Windows.Forms.ToolStripComboBox cmbfiltr;
		private System.Windows.Forms.ToolStripDropDownButton cmbznak;
		private System.Windows.Forms.ToolStripMenuItem zmbznakrowna;
		private System.Windows.Forms.ToolStripMenuItem cmbznakpodobna;
		private System.Windows.Forms.ToolStripTextBox txtfiltr;
		private System.Windows.Forms.ToolStripButton butfiltr;
		private System.Windows.Forms.SplitContainer splitFORMS;
		private System.Windows.Forms.DataGridView gridFORMS;
		private System.Windows.Forms.ToolStrip toolDokument;
		private System.Windows.Forms.ToolStripButton butDokZamknij;
		private System.Windows.Forms.ToolStripButton butDokWydruk;
		private System.Windows.Forms.ToolStripButton butDokKontrahent;
		private System.Windows.Forms.ToolStripButton butDokPrzedstawiciel;
		private System.Windows.Forms.TabControl tabFORMS;
		private System.Windows.Forms.TabPage tabDokument;
		private System.Windows.Forms.TabPage tabZalaczniki;
		private System.Windows.Forms.Panel panNaglowek;
		private System.Windows.Forms.Label labRejestr;
		private System.Windows.Forms.ComboBox cmbrejestr;
		private System.Windows.Forms.Label labRejNumer;
		private System.Windows.Forms.TextBox txtrej_numer;
		private System.Windows.Forms.Label labRejData;
		private System.Windows.Forms.DateTimePicker txtrej_data;
		private System.Windows.Forms.Label labDokument;
		private System.Windows.Forms.ComboBox cmbdokument;
		private System.Windows.Forms.Label labDokNumer;
		private System.Windows.Forms.TextBox txtdok_numer;
		private System.Windows.Forms.Label labDokData;
		private System.Windows.Forms.DateTimePicker txtdok_data;
		private System.Windows.Forms.Label labOtrzymany;
		private System.Windows.Forms.ComboBox cmbod;
		private System.Windows.Forms.Label labUserWpr;
		private System.Windows.Forms.TextBox txtuser_wpr;
		private System.Windows.Forms.Label labUserMa;
		private System.Windows.Forms.TextBox txtuser_ma;
		private System.Windows.Forms.Panel panPrzyciski;
		private System.Windows.Forms.Label labDyspozycja;
		private System.Windows.Forms.ComboBox cmbdo;
		private System.Windows.Forms.CheckBox cbNieZamykaj;
		private System.Windows.Forms.Button butZastosuj;
		private System.Windows.Forms.Button butZapisz;
		private System.Windows.Forms.Button butAnuluj;
		private System.Windows.Forms.TabControl tabDok;
		private System.Windows.Forms.TabPage tabPola;
		private System.Windows.Forms.TabPage tabObieg;
		private System.Windows.Forms.TabPage tabAkcept;
		private System.Windows.Forms.DataGridView gridPola;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParLp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParNazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParWartosc;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParLista;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParWymagane;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParTyp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParKolumna;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParEtapEdycja;
		private System.Windows.Forms.DataGridViewTextBoxColumn colParWarPocz;
		private System.Windows.Forms.DataGridView gridObieg;
		private System.Windows.Forms.DataGridViewTextBoxColumn colObiegLp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colObiegEtap;
		private System.Windows.Forms.DataGridViewTextBoxColumn colObiegMa;
		private System.Windows.Forms.DataGridViewTextBoxColumn colObiegData;
		private System.Windows.Forms.DataGridView gridAkcept;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcLp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcObieg;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcEtap;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcUser;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcGrupa;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcNazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAkcTak;
		private System.Windows.Forms.SplitContainer splitZalaczniki;
		private System.Windows.Forms.ListView lstPliki;
		private System.Windows.Forms.ColumnHeader colPlikNazwa;
		private System.Windows.Forms.ColumnHeader colPlikUser;
		private System.Windows.Forms.ColumnHeader colPlikData;
		private System.Windows.Forms.ColumnHeader colPlikId;
		private System.Windows.Forms.ColumnHeader colPlikPlik;
		private System.Windows.Forms.PictureBox pboxPodglad;
		private System.Windows.Forms.Panel panSkaner;
		private System.Windows.Forms.Button butSkanuj;
		private System.Windows.Forms.TextBox txtSkanNazwa;
		private System.Windows.Forms.Button butSkanDodaj;
		private System.Windows.Forms.ContextMenuStrip mnuFORMS;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSNowy;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSEdycja;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSPodglad;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSUsun;
		private System.Windows.Forms.ToolStripSeparator mnuFORMSSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSOdbior;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSWycofaj;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSDysponuj;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSPrzejmij;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSObiegSugerowany;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSZakoncz;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSArchiwum;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSAnuluj;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSPonow;
		private System.Windows.Forms.ToolStripSeparator mnuFORMSSep2;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSKopiujWiersze;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSOdswiez;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSZnajdz;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSWyglad;
		private System.Windows.Forms.ToolStripSeparator mnuFORMSSep3;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSWydrukDok;
		private System.Windows.Forms.ToolStripMenuItem mnuFORMSWydrukKar;
		private System.Windows.Forms.ContextMenuStrip mnuWyglad;
		private System.Windows.Forms.ToolStripMenuItem mnuWygladEdycjaTresci;
		private System.Windows.Forms.ToolStripMenuItem mnuWygladKopiuj;
		private System.Windows.Forms.ToolStripMenuItem mnuWygladOdswiez;
		private System.Windows.Forms.ToolStripMenuItem mnuWygladZapisz;
		private System.Windows.Forms.ContextMenuStrip menuObraz;
		private System.Windows.Forms.ToolStripMenuItem menuObrazOtworz;
		private System.Windows.Forms.ToolStripMenuItem menuObrazOtworzZ;
		private System.Windows.Forms.ToolStripMenuItem menuObrazZapisz;
		private System.Windows.Forms.ToolStripMenuItem menuObrazWyslij;
		private System.Windows.Forms.ToolStripMenuItem menuObrazWyslijPdf;
		private System.Windows.Forms.ToolStripMenuItem menuObrazDrukuj;
		private System.Windows.Forms.ToolStripMenuItem menuObrazWlasciwosci;
		private System.Windows.Forms.ToolStripSeparator menuObrazSep1;
		private System.Windows.Forms.ToolStripMenuItem menuObrazPowieksz;
		private System.Windows.Forms.ToolStripMenuItem menuObrazPowCenter;
		private System.Windows.Forms.ToolStripMenuItem menuObrazPowNormal;
		private System.Windows.Forms.ToolStripMenuItem menuObrazPowStrech;
		private System.Windows.Forms.ToolStripMenuItem menuObrazPowZoom;
		private System.Windows.Forms.ToolStripMenuItem menuObrazParametry;
		private System.Windows.Forms.ToolStripMenuItem menuObrazZapamietaj;
		private System.Windows.Forms.ContextMenuStrip menuPliki;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiOtworz;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiOtworzZ;
		private System.Windows.Forms.ToolStripSeparator menuZrodloSep1;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiWyslij;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiZapisz;
		private System.Windows.Forms.ToolStripSeparator menuZrodloSep2;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiNazwa;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiUsun;
		private System.Windows.Forms.ToolStripSeparator menuZrodloSep3;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiWidok;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiWidokDuze;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiWidokMale;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiWidokLista;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiWidokSzczegoly;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiOdswiez;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiZapamietaj;
		private System.Windows.Forms.ToolStripSeparator menuZrodloSep5;
		private System.Windows.Forms.ToolStripMenuItem menuPlikiDodajPlik;
		private System.Windows.Forms.ToolStripSeparator menuZrodloSep6;
		private System.Windows.Forms.ImageList lista16;
		private System.Windows.Forms.ImageList lista32;
	}
}
