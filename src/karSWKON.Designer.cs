namespace DMSForms {
	partial class karSWKON {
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
			this.splitKON = new System.Windows.Forms.SplitContainer();
			this.gridKON = new System.Windows.Forms.DataGridView();
			this.panKarta = new System.Windows.Forms.Panel();
			this.labgrupa = new System.Windows.Forms.Label();
			this.cmbgrupa = new System.Windows.Forms.ComboBox();
			this.butGrupy = new System.Windows.Forms.Button();
			this.labnazwa = new System.Windows.Forms.Label();
			this.txtnazwa = new System.Windows.Forms.TextBox();
			this.labnip = new System.Windows.Forms.Label();
			this.txtnip = new System.Windows.Forms.TextBox();
			this.labkodpocz = new System.Windows.Forms.Label();
			this.txtkodpocz = new System.Windows.Forms.TextBox();
			this.labmiejscowosc = new System.Windows.Forms.Label();
			this.txtmiejscowosc = new System.Windows.Forms.TextBox();
			this.labulica = new System.Windows.Forms.Label();
			this.txtulica = new System.Windows.Forms.TextBox();
			this.labtelefon = new System.Windows.Forms.Label();
			this.txttelefon = new System.Windows.Forms.TextBox();
			this.labfax = new System.Windows.Forms.Label();
			this.txtfax = new System.Windows.Forms.TextBox();
			this.labemail = new System.Windows.Forms.Label();
			this.txtemail = new System.Windows.Forms.TextBox();
			this.labwww = new System.Windows.Forms.Label();
			this.txtwww = new System.Windows.Forms.TextBox();
			this.labuwagi = new System.Windows.Forms.Label();
			this.txtuwagi = new System.Windows.Forms.TextBox();
			this.butZapisz = new System.Windows.Forms.Button();
			this.butAnuluj = new System.Windows.Forms.Button();
			this.mnuKON = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuKONNowy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONEdycja = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONUsun = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKONWydrukKar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONWydrukInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKONZnajdz = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKONSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKONWyglad = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();
			// 
			// butKarWybierz
			// 
			this.butKarWybierz.Image = global::DMSForms.Properties.Resources.dalej;
			this.butKarWybierz.Name = "butKarWybierz";
			this.butKarWybierz.Text = "Wybierz";
			this.butKarWybierz.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarWybierz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarWybierz.ToolTipText = "Wybierz kontrahenta do dokumentu";
			this.butKarWybierz.Click += new System.EventHandler(this.butKarWybierz_Click);
			// 
			// butKarNowy
			// 
			this.butKarNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.butKarNowy.Name = "butKarNowy";
			this.butKarNowy.Text = "Nowy";
			this.butKarNowy.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarNowy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarNowy.ToolTipText = "Nowy kontrahent";
			this.butKarNowy.Click += new System.EventHandler(this.butKarNowy_Click);
			// 
			// butKarEdycja
			// 
			this.butKarEdycja.Image = global::DMSForms.Properties.Resources.edycja;
			this.butKarEdycja.Name = "butKarEdycja";
			this.butKarEdycja.Text = "Popraw";
			this.butKarEdycja.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarEdycja.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarEdycja.ToolTipText = "Popraw dane kontrahenta";
			this.butKarEdycja.Click += new System.EventHandler(this.butKarEdycja_Click);
			// 
			// butKarUsun
			// 
			this.butKarUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.butKarUsun.Name = "butKarUsun";
			this.butKarUsun.Text = "Usuń";
			this.butKarUsun.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
			this.butKarUsun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.butKarUsun.ToolTipText = "Usuń kontrahent";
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
			// gridKON
			// 
			this.gridKON.AllowUserToAddRows = false;
			this.gridKON.AllowUserToDeleteRows = false;
			this.gridKON.AllowUserToOrderColumns = true;
			this.gridKON.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridKON.ContextMenuStrip = this.mnuKON;
			this.gridKON.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridKON.Name = "gridKON";
			this.gridKON.ReadOnly = true;
			this.gridKON.RowHeadersWidth = 25;
			this.gridKON.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridKON.TabIndex = 0;
			this.gridKON.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridKON_CellDoubleClick);
			this.gridKON.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridKON_ColumnHeaderMouseClick);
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
			this.cmbgrupa.Tag = "slo_kontrahenci_grupy";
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
			// labnazwa
			// 
			this.labnazwa.AutoSize = true;
			this.labnazwa.Location = new System.Drawing.Point(8, 40);
			this.labnazwa.Name = "labnazwa";
			this.labnazwa.Text = "Nazwa";
			// 
			// txtnazwa
			// 
			this.txtnazwa.Location = new System.Drawing.Point(100, 37);
			this.txtnazwa.MaxLength = 255;
			this.txtnazwa.Name = "txtnazwa";
			this.txtnazwa.Size = new System.Drawing.Size(240, 20);
			this.txtnazwa.TabIndex = 1;
			// 
			// labnip
			// 
			this.labnip.AutoSize = true;
			this.labnip.Location = new System.Drawing.Point(8, 66);
			this.labnip.Name = "labnip";
			this.labnip.Text = "NIP";
			// 
			// txtnip
			// 
			this.txtnip.Location = new System.Drawing.Point(100, 63);
			this.txtnip.MaxLength = 20;
			this.txtnip.Name = "txtnip";
			this.txtnip.Size = new System.Drawing.Size(240, 20);
			this.txtnip.TabIndex = 2;
			// 
			// labkodpocz
			// 
			this.labkodpocz.AutoSize = true;
			this.labkodpocz.Location = new System.Drawing.Point(8, 92);
			this.labkodpocz.Name = "labkodpocz";
			this.labkodpocz.Text = "Kod pocztowy";
			// 
			// txtkodpocz
			// 
			this.txtkodpocz.Location = new System.Drawing.Point(100, 89);
			this.txtkodpocz.MaxLength = 10;
			this.txtkodpocz.Name = "txtkodpocz";
			this.txtkodpocz.Size = new System.Drawing.Size(240, 20);
			this.txtkodpocz.TabIndex = 3;
			// 
			// labmiejscowosc
			// 
			this.labmiejscowosc.AutoSize = true;
			this.labmiejscowosc.Location = new System.Drawing.Point(8, 118);
			this.labmiejscowosc.Name = "labmiejscowosc";
			this.labmiejscowosc.Text = "Miejscowość";
			// 
			// txtmiejscowosc
			// 
			this.txtmiejscowosc.Location = new System.Drawing.Point(100, 115);
			this.txtmiejscowosc.MaxLength = 50;
			this.txtmiejscowosc.Name = "txtmiejscowosc";
			this.txtmiejscowosc.Size = new System.Drawing.Size(240, 20);
			this.txtmiejscowosc.TabIndex = 4;
			// 
			// labulica
			// 
			this.labulica.AutoSize = true;
			this.labulica.Location = new System.Drawing.Point(8, 144);
			this.labulica.Name = "labulica";
			this.labulica.Text = "Ulica, nr domu";
			// 
			// txtulica
			// 
			this.txtulica.Location = new System.Drawing.Point(100, 141);
			this.txtulica.MaxLength = 100;
			this.txtulica.Name = "txtulica";
			this.txtulica.Size = new System.Drawing.Size(240, 20);
			this.txtulica.TabIndex = 5;
			// 
			// labtelefon
			// 
			this.labtelefon.AutoSize = true;
			this.labtelefon.Location = new System.Drawing.Point(8, 170);
			this.labtelefon.Name = "labtelefon";
			this.labtelefon.Text = "Telefon";
			// 
			// txttelefon
			// 
			this.txttelefon.Location = new System.Drawing.Point(100, 167);
			this.txttelefon.MaxLength = 100;
			this.txttelefon.Name = "txttelefon";
			this.txttelefon.Size = new System.Drawing.Size(240, 20);
			this.txttelefon.TabIndex = 6;
			// 
			// labfax
			// 
			this.labfax.AutoSize = true;
			this.labfax.Location = new System.Drawing.Point(8, 196);
			this.labfax.Name = "labfax";
			this.labfax.Text = "Fax";
			// 
			// txtfax
			// 
			this.txtfax.Location = new System.Drawing.Point(100, 193);
			this.txtfax.MaxLength = 50;
			this.txtfax.Name = "txtfax";
			this.txtfax.Size = new System.Drawing.Size(240, 20);
			this.txtfax.TabIndex = 7;
			// 
			// labemail
			// 
			this.labemail.AutoSize = true;
			this.labemail.Location = new System.Drawing.Point(8, 222);
			this.labemail.Name = "labemail";
			this.labemail.Text = "E-mail";
			// 
			// txtemail
			// 
			this.txtemail.Location = new System.Drawing.Point(100, 219);
			this.txtemail.MaxLength = 100;
			this.txtemail.Name = "txtemail";
			this.txtemail.Size = new System.Drawing.Size(240, 20);
			this.txtemail.TabIndex = 8;
			// 
			// labwww
			// 
			this.labwww.AutoSize = true;
			this.labwww.Location = new System.Drawing.Point(8, 248);
			this.labwww.Name = "labwww";
			this.labwww.Text = "Strona www";
			// 
			// txtwww
			// 
			this.txtwww.Location = new System.Drawing.Point(100, 245);
			this.txtwww.MaxLength = 100;
			this.txtwww.Name = "txtwww";
			this.txtwww.Size = new System.Drawing.Size(240, 20);
			this.txtwww.TabIndex = 9;
			// 
			// labuwagi
			// 
			this.labuwagi.AutoSize = true;
			this.labuwagi.Location = new System.Drawing.Point(8, 274);
			this.labuwagi.Name = "labuwagi";
			this.labuwagi.Text = "Uwagi";
			// 
			// txtuwagi
			// 
			this.txtuwagi.Location = new System.Drawing.Point(100, 271);
			this.txtuwagi.Multiline = true;
			this.txtuwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtuwagi.Name = "txtuwagi";
			this.txtuwagi.Size = new System.Drawing.Size(240, 80);
			this.txtuwagi.TabIndex = 10;
			// 
			// butZapisz
			// 
			this.butZapisz.Location = new System.Drawing.Point(184, 365);
			this.butZapisz.Name = "butZapisz";
			this.butZapisz.Size = new System.Drawing.Size(75, 23);
			this.butZapisz.TabIndex = 11;
			this.butZapisz.Text = "Zapisz";
			this.butZapisz.UseVisualStyleBackColor = true;
			this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
			// 
			// butAnuluj
			// 
			this.butAnuluj.Location = new System.Drawing.Point(265, 365);
			this.butAnuluj.Name = "butAnuluj";
			this.butAnuluj.Size = new System.Drawing.Size(75, 23);
			this.butAnuluj.TabIndex = 12;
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
			this.labnazwa,
			this.txtnazwa,
			this.labnip,
			this.txtnip,
			this.labkodpocz,
			this.txtkodpocz,
			this.labmiejscowosc,
			this.txtmiejscowosc,
			this.labulica,
			this.txtulica,
			this.labtelefon,
			this.txttelefon,
			this.labfax,
			this.txtfax,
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
			// splitKON
			// 
			this.splitKON.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitKON.Name = "splitKON";
			this.splitKON.Panel1.Controls.Add(this.gridKON);
			this.splitKON.Panel2.Controls.Add(this.panKarta);
			this.splitKON.Panel2Collapsed = true;
			this.splitKON.Size = new System.Drawing.Size(870, 575);
			this.splitKON.SplitterDistance = 450;
			// 
			// mnuKONNowy
			// 
			this.mnuKONNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.mnuKONNowy.Name = "mnuKONNowy";
			this.mnuKONNowy.Text = "Nowy kontrahent";
			this.mnuKONNowy.Click += new System.EventHandler(this.butKarNowy_Click);
			// 
			// mnuKONEdycja
			// 
			this.mnuKONEdycja.Image = global::DMSForms.Properties.Resources.edycja;
			this.mnuKONEdycja.Name = "mnuKONEdycja";
			this.mnuKONEdycja.Text = "Popraw dane kontrahenta";
			this.mnuKONEdycja.Click += new System.EventHandler(this.butKarEdycja_Click);
			// 
			// mnuKONUsun
			// 
			this.mnuKONUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.mnuKONUsun.Name = "mnuKONUsun";
			this.mnuKONUsun.Text = "Usuń kontrahent";
			this.mnuKONUsun.Click += new System.EventHandler(this.butKarUsun_Click);
			// 
			// mnuKONSep1
			// 
			this.mnuKONSep1.Name = "mnuKONSep1";
			// 
			// mnuKONWydrukKar
			// 
			this.mnuKONWydrukKar.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuKONWydrukKar.Name = "mnuKONWydrukKar";
			this.mnuKONWydrukKar.Text = "Podgląd wydruku listy...";
			this.mnuKONWydrukKar.Click += new System.EventHandler(this.butKarDrukuj_Click);
			// 
			// mnuKONWydrukInfo
			// 
			this.mnuKONWydrukInfo.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuKONWydrukInfo.Name = "mnuKONWydrukInfo";
			this.mnuKONWydrukInfo.Text = "Informacja o kontrahencie...";
			this.mnuKONWydrukInfo.Click += new System.EventHandler(this.mnuKONWydrukInfo_Click);
			// 
			// mnuKONSep2
			// 
			this.mnuKONSep2.Name = "mnuKONSep2";
			// 
			// mnuKONZnajdz
			// 
			this.mnuKONZnajdz.Image = global::DMSForms.Properties.Resources.szukaj;
			this.mnuKONZnajdz.Name = "mnuKONZnajdz";
			this.mnuKONZnajdz.Text = "Znajdź na liście...";
			this.mnuKONZnajdz.Click += new System.EventHandler(this.butKarZnajdz_Click);
			// 
			// mnuKONOdswiez
			// 
			this.mnuKONOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.mnuKONOdswiez.Name = "mnuKONOdswiez";
			this.mnuKONOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnuKONOdswiez.Text = "Odśwież";
			this.mnuKONOdswiez.Click += new System.EventHandler(this.mnuKONOdswiez_Click);
			// 
			// mnuKONSep3
			// 
			this.mnuKONSep3.Name = "mnuKONSep3";
			// 
			// mnuKONWyglad
			// 
			this.mnuKONWyglad.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.mnuKONWyglad.Name = "mnuKONWyglad";
			this.mnuKONWyglad.Text = "Zapamiętaj wygląd okna...";
			this.mnuKONWyglad.Click += new System.EventHandler(this.mnuKONWyglad_Click);
			// 
			// mnuKON
			// 
			this.mnuKON.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuKONNowy,
			this.mnuKONEdycja,
			this.mnuKONUsun,
			this.mnuKONSep1,
			this.mnuKONWydrukKar,
			this.mnuKONWydrukInfo,
			this.mnuKONSep2,
			this.mnuKONZnajdz,
			this.mnuKONOdswiez,
			this.mnuKONSep3,
			this.mnuKONWyglad});
			this.mnuKON.Name = "mnuKON";
			// 
			// karSWKON
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.splitKON);
			this.Controls.Add(this.toolKartoteka);
			this.Controls.Add(this.toolFiltr);
			this.Name = "karSWKON";
			this.ShowInTaskbar = false;
			this.Text = "Kontrahenci";
			this.Load += new System.EventHandler(this.karSWKON_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.karSWKON_FormClosing);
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
		private System.Windows.Forms.SplitContainer splitKON;
		private System.Windows.Forms.DataGridView gridKON;
		private System.Windows.Forms.Panel panKarta;
		private System.Windows.Forms.Label labgrupa;
		private System.Windows.Forms.ComboBox cmbgrupa;
		private System.Windows.Forms.Button butGrupy;
		private System.Windows.Forms.Label labnazwa;
		private System.Windows.Forms.TextBox txtnazwa;
		private System.Windows.Forms.Label labnip;
		private System.Windows.Forms.TextBox txtnip;
		private System.Windows.Forms.Label labkodpocz;
		private System.Windows.Forms.TextBox txtkodpocz;
		private System.Windows.Forms.Label labmiejscowosc;
		private System.Windows.Forms.TextBox txtmiejscowosc;
		private System.Windows.Forms.Label labulica;
		private System.Windows.Forms.TextBox txtulica;
		private System.Windows.Forms.Label labtelefon;
		private System.Windows.Forms.TextBox txttelefon;
		private System.Windows.Forms.Label labfax;
		private System.Windows.Forms.TextBox txtfax;
		private System.Windows.Forms.Label labemail;
		private System.Windows.Forms.TextBox txtemail;
		private System.Windows.Forms.Label labwww;
		private System.Windows.Forms.TextBox txtwww;
		private System.Windows.Forms.Label labuwagi;
		private System.Windows.Forms.TextBox txtuwagi;
		private System.Windows.Forms.Button butZapisz;
		private System.Windows.Forms.Button butAnuluj;
		private System.Windows.Forms.ContextMenuStrip mnuKON;
		private System.Windows.Forms.ToolStripMenuItem mnuKONNowy;
		private System.Windows.Forms.ToolStripMenuItem mnuKONEdycja;
		private System.Windows.Forms.ToolStripMenuItem mnuKONUsun;
		private System.Windows.Forms.ToolStripSeparator mnuKONSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuKONWydrukKar;
		private System.Windows.Forms.ToolStripMenuItem mnuKONWydrukInfo;
		private System.Windows.Forms.ToolStripSeparator mnuKONSep2;
		private System.Windows.Forms.ToolStripMenuItem mnuKONZnajdz;
		private System.Windows.Forms.ToolStripMenuItem mnuKONOdswiez;
		private System.Windows.Forms.ToolStripSeparator mnuKONSep3;
		private System.Windows.Forms.ToolStripMenuItem mnuKONWyglad;
	}
}
