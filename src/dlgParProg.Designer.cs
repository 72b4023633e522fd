namespace DMSForms
{
    partial class dlgParProg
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
            this.tabParProg = new System.Windows.Forms.TabControl();
            this.tabOgolne = new System.Windows.Forms.TabPage();
            this.tabMenu = new System.Windows.Forms.TabPage();
            this.tabSkaner = new System.Windows.Forms.TabPage();
            this.labOkno = new System.Windows.Forms.Label();
            this.cmbokno = new System.Windows.Forms.ComboBox();
            this.labStyl = new System.Windows.Forms.Label();
            this.cmbstyl = new System.Windows.Forms.ComboBox();
            this.groupWidok = new System.Windows.Forms.GroupBox();
            this.cbwidmenu = new System.Windows.Forms.CheckBox();
            this.cbwidpasek = new System.Windows.Forms.CheckBox();
            this.cbwidstatus = new System.Windows.Forms.CheckBox();
            this.groupPokaz = new System.Windows.Forms.GroupBox();
            this.cbslowniki = new System.Windows.Forms.CheckBox();
            this.cbwidoki = new System.Windows.Forms.CheckBox();
            this.cbdokumenty = new System.Windows.Forms.CheckBox();
            this.cbwyodrebnij = new System.Windows.Forms.CheckBox();
            this.cbopcjemoje = new System.Windows.Forms.CheckBox();
            this.cbopcjeinnych = new System.Windows.Forms.CheckBox();
            this.cbopcjegrup = new System.Windows.Forms.CheckBox();
            this.cbstatusymoje = new System.Windows.Forms.CheckBox();
            this.cbstatusyinnych = new System.Windows.Forms.CheckBox();
            this.cbdogrupy = new System.Windows.Forms.CheckBox();
            this.cbmagrupy = new System.Windows.Forms.CheckBox();
            this.groupLiczba = new System.Windows.Forms.GroupBox();
            this.cbliczbamoich = new System.Windows.Forms.CheckBox();
            this.cbliczbainnych = new System.Windows.Forms.CheckBox();
            this.cbliczbagrup = new System.Windows.Forms.CheckBox();
            this.cbliczbadogrup = new System.Windows.Forms.CheckBox();
            this.cbliczbamagrup = new System.Windows.Forms.CheckBox();
            this.cbliczbamoichstat = new System.Windows.Forms.CheckBox();
            this.cbliczbainnychstat = new System.Windows.Forms.CheckBox();
            this.labSzerokosc = new System.Windows.Forms.Label();
            this.numszerokosc = new System.Windows.Forms.NumericUpDown();
            this.labOdswiez = new System.Windows.Forms.Label();
            this.numodswiez = new System.Windows.Forms.NumericUpDown();
            this.labSkaner = new System.Windows.Forms.Label();
            this.txtskaner = new System.Windows.Forms.TextBox();
            this.butSkanWybierz = new System.Windows.Forms.Button();
            this.labKolor = new System.Windows.Forms.Label();
            this.cmbkolor = new System.Windows.Forms.ComboBox();
            this.labDPI = new System.Windows.Forms.Label();
            this.cmbdpi = new System.Windows.Forms.ComboBox();
            this.labJasnosc = new System.Windows.Forms.Label();
            this.numjasnosc = new System.Windows.Forms.NumericUpDown();
            this.labKontrast = new System.Windows.Forms.Label();
            this.numkontrast = new System.Windows.Forms.NumericUpDown();
            this.labFormat = new System.Windows.Forms.Label();
            this.cmbformat = new System.Windows.Forms.ComboBox();
            this.labKompresja = new System.Windows.Forms.Label();
            this.numkompresja = new System.Windows.Forms.NumericUpDown();
            this.butOK = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.tabParProg.SuspendLayout();
            this.tabOgolne.SuspendLayout();
            this.groupWidok.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.groupPokaz.SuspendLayout();
            this.groupLiczba.SuspendLayout();
            this.tabSkaner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numszerokosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numodswiez)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numjasnosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numkontrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numkompresja)).BeginInit();
            this.SuspendLayout();
            // 
            // tabParProg
            // 
            this.tabParProg.Controls.Add(this.tabOgolne);
            this.tabParProg.Controls.Add(this.tabMenu);
            this.tabParProg.Controls.Add(this.tabSkaner);
            this.tabParProg.Location = new System.Drawing.Point(12, 12);
            this.tabParProg.Name = "tabParProg";
            this.tabParProg.SelectedIndex = 0;
            this.tabParProg.Size = new System.Drawing.Size(436, 380);
            this.tabParProg.TabIndex = 0;
            // 
            // tabOgolne
            // 
            this.tabOgolne.Controls.Add(this.labOkno);
            this.tabOgolne.Controls.Add(this.cmbokno);
            this.tabOgolne.Controls.Add(this.labStyl);
            this.tabOgolne.Controls.Add(this.cmbstyl);
            this.tabOgolne.Controls.Add(this.groupWidok);
            this.tabOgolne.Location = new System.Drawing.Point(4, 22);
            this.tabOgolne.Name = "tabOgolne";
            this.tabOgolne.Padding = new System.Windows.Forms.Padding(3);
            this.tabOgolne.Size = new System.Drawing.Size(428, 354);
            this.tabOgolne.TabIndex = 1;
            this.tabOgolne.Text = "Ogólne";
            this.tabOgolne.UseVisualStyleBackColor = true;
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.groupPokaz);
            this.tabMenu.Controls.Add(this.groupLiczba);
            this.tabMenu.Controls.Add(this.labSzerokosc);
            this.tabMenu.Controls.Add(this.numszerokosc);
            this.tabMenu.Controls.Add(this.labOdswiez);
            this.tabMenu.Controls.Add(this.numodswiez);
            this.tabMenu.Location = new System.Drawing.Point(4, 22);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabMenu.Size = new System.Drawing.Size(428, 354);
            this.tabMenu.TabIndex = 2;
            this.tabMenu.Text = "Menu użytkownika";
            this.tabMenu.UseVisualStyleBackColor = true;
            // 
            // tabSkaner
            // 
            this.tabSkaner.Controls.Add(this.labSkaner);
            this.tabSkaner.Controls.Add(this.txtskaner);
            this.tabSkaner.Controls.Add(this.butSkanWybierz);
            this.tabSkaner.Controls.Add(this.labKolor);
            this.tabSkaner.Controls.Add(this.cmbkolor);
            this.tabSkaner.Controls.Add(this.labDPI);
            this.tabSkaner.Controls.Add(this.cmbdpi);
            this.tabSkaner.Controls.Add(this.labJasnosc);
            this.tabSkaner.Controls.Add(this.numjasnosc);
            this.tabSkaner.Controls.Add(this.labKontrast);
            this.tabSkaner.Controls.Add(this.numkontrast);
            this.tabSkaner.Controls.Add(this.labFormat);
            this.tabSkaner.Controls.Add(this.cmbformat);
            this.tabSkaner.Controls.Add(this.labKompresja);
            this.tabSkaner.Controls.Add(this.numkompresja);
            this.tabSkaner.Location = new System.Drawing.Point(4, 22);
            this.tabSkaner.Name = "tabSkaner";
            this.tabSkaner.Padding = new System.Windows.Forms.Padding(3);
            this.tabSkaner.Size = new System.Drawing.Size(428, 354);
            this.tabSkaner.TabIndex = 3;
            this.tabSkaner.Text = "Skaner";
            this.tabSkaner.UseVisualStyleBackColor = true;
            // 
            // labOkno
            // 
            this.labOkno.AutoSize = true;
            this.labOkno.Location = new System.Drawing.Point(15, 18);
            this.labOkno.Name = "labOkno";
            this.labOkno.Size = new System.Drawing.Size(165, 13);
            this.labOkno.TabIndex = 4;
            this.labOkno.Text = "Okno programu przy uruchomieniu";
            // 
            // cmbokno
            // 
            this.cmbokno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbokno.FormattingEnabled = true;
            this.cmbokno.Items.AddRange(new object[] {
            "maksymalny",
            "normalny"});
            this.cmbokno.Location = new System.Drawing.Point(220, 15);
            this.cmbokno.Name = "cmbokno";
            this.cmbokno.Size = new System.Drawing.Size(180, 21);
            this.cmbokno.TabIndex = 5;
            // 
            // labStyl
            // 
            this.labStyl.AutoSize = true;
            this.labStyl.Location = new System.Drawing.Point(15, 48);
            this.labStyl.Name = "labStyl";
            this.labStyl.Size = new System.Drawing.Size(106, 13);
            this.labStyl.TabIndex = 6;
            this.labStyl.Text = "Styl pasków narzędzi";
            // 
            // cmbstyl
            // 
            this.cmbstyl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstyl.FormattingEnabled = true;
            this.cmbstyl.Items.AddRange(new object[] {
            "Standard",
            "Windows 7"});
            this.cmbstyl.Location = new System.Drawing.Point(220, 45);
            this.cmbstyl.Name = "cmbstyl";
            this.cmbstyl.Size = new System.Drawing.Size(180, 21);
            this.cmbstyl.TabIndex = 7;
            // 
            // groupWidok
            // 
            this.groupWidok.Controls.Add(this.cbwidmenu);
            this.groupWidok.Controls.Add(this.cbwidpasek);
            this.groupWidok.Controls.Add(this.cbwidstatus);
            this.groupWidok.Location = new System.Drawing.Point(15, 85);
            this.groupWidok.Name = "groupWidok";
            this.groupWidok.Size = new System.Drawing.Size(385, 100);
            this.groupWidok.TabIndex = 8;
            this.groupWidok.TabStop = false;
            this.groupWidok.Text = "Widok";
            // 
            // cbwidmenu
            // 
            this.cbwidmenu.AutoSize = true;
            this.cbwidmenu.Location = new System.Drawing.Point(15, 22);
            this.cbwidmenu.Name = "cbwidmenu";
            this.cbwidmenu.Size = new System.Drawing.Size(180, 17);
            this.cbwidmenu.TabIndex = 9;
            this.cbwidmenu.Tag = "Menu użytkownika";
            this.cbwidmenu.Text = "Menu użytkownika";
            this.cbwidmenu.UseVisualStyleBackColor = true;
            // 
            // cbwidpasek
            // 
            this.cbwidpasek.AutoSize = true;
            this.cbwidpasek.Location = new System.Drawing.Point(15, 45);
            this.cbwidpasek.Name = "cbwidpasek";
            this.cbwidpasek.Size = new System.Drawing.Size(180, 17);
            this.cbwidpasek.TabIndex = 10;
            this.cbwidpasek.Tag = "Pasek narzedziowy";
            this.cbwidpasek.Text = "Pasek narzędziowy";
            this.cbwidpasek.UseVisualStyleBackColor = true;
            // 
            // cbwidstatus
            // 
            this.cbwidstatus.AutoSize = true;
            this.cbwidstatus.Location = new System.Drawing.Point(15, 68);
            this.cbwidstatus.Name = "cbwidstatus";
            this.cbwidstatus.Size = new System.Drawing.Size(180, 17);
            this.cbwidstatus.TabIndex = 11;
            this.cbwidstatus.Tag = "Linia statusu";
            this.cbwidstatus.Text = "Linia statusu";
            this.cbwidstatus.UseVisualStyleBackColor = true;
            // 
            // groupPokaz
            // 
            this.groupPokaz.Controls.Add(this.cbslowniki);
            this.groupPokaz.Controls.Add(this.cbwidoki);
            this.groupPokaz.Controls.Add(this.cbdokumenty);
            this.groupPokaz.Controls.Add(this.cbwyodrebnij);
            this.groupPokaz.Controls.Add(this.cbopcjemoje);
            this.groupPokaz.Controls.Add(this.cbopcjeinnych);
            this.groupPokaz.Controls.Add(this.cbopcjegrup);
            this.groupPokaz.Controls.Add(this.cbstatusymoje);
            this.groupPokaz.Controls.Add(this.cbstatusyinnych);
            this.groupPokaz.Controls.Add(this.cbdogrupy);
            this.groupPokaz.Controls.Add(this.cbmagrupy);
            this.groupPokaz.Location = new System.Drawing.Point(10, 8);
            this.groupPokaz.Name = "groupPokaz";
            this.groupPokaz.Size = new System.Drawing.Size(200, 265);
            this.groupPokaz.TabIndex = 12;
            this.groupPokaz.TabStop = false;
            this.groupPokaz.Text = "Pokaż w menu";
            // 
            // cbslowniki
            // 
            this.cbslowniki.AutoSize = true;
            this.cbslowniki.Location = new System.Drawing.Point(12, 20);
            this.cbslowniki.Name = "cbslowniki";
            this.cbslowniki.Size = new System.Drawing.Size(180, 17);
            this.cbslowniki.TabIndex = 13;
            this.cbslowniki.Tag = "Pokaz slowniki";
            this.cbslowniki.Text = "Słowniki";
            this.cbslowniki.UseVisualStyleBackColor = true;
            // 
            // cbwidoki
            // 
            this.cbwidoki.AutoSize = true;
            this.cbwidoki.Location = new System.Drawing.Point(12, 42);
            this.cbwidoki.Name = "cbwidoki";
            this.cbwidoki.Size = new System.Drawing.Size(180, 17);
            this.cbwidoki.TabIndex = 14;
            this.cbwidoki.Tag = "Pokaz widoki";
            this.cbwidoki.Text = "Widoki";
            this.cbwidoki.UseVisualStyleBackColor = true;
            // 
            // cbdokumenty
            // 
            this.cbdokumenty.AutoSize = true;
            this.cbdokumenty.Location = new System.Drawing.Point(12, 64);
            this.cbdokumenty.Name = "cbdokumenty";
            this.cbdokumenty.Size = new System.Drawing.Size(180, 17);
            this.cbdokumenty.TabIndex = 15;
            this.cbdokumenty.Tag = "Pokaz dokumenty";
            this.cbdokumenty.Text = "Dokumenty";
            this.cbdokumenty.UseVisualStyleBackColor = true;
            // 
            // cbwyodrebnij
            // 
            this.cbwyodrebnij.AutoSize = true;
            this.cbwyodrebnij.Location = new System.Drawing.Point(12, 86);
            this.cbwyodrebnij.Name = "cbwyodrebnij";
            this.cbwyodrebnij.Size = new System.Drawing.Size(180, 17);
            this.cbwyodrebnij.TabIndex = 16;
            this.cbwyodrebnij.Tag = "Wyodrebnij użytkownika";
            this.cbwyodrebnij.Text = "Wyodrębnij użytkownika";
            this.cbwyodrebnij.UseVisualStyleBackColor = true;
            // 
            // cbopcjemoje
            // 
            this.cbopcjemoje.AutoSize = true;
            this.cbopcjemoje.Location = new System.Drawing.Point(12, 108);
            this.cbopcjemoje.Name = "cbopcjemoje";
            this.cbopcjemoje.Size = new System.Drawing.Size(180, 17);
            this.cbopcjemoje.TabIndex = 17;
            this.cbopcjemoje.Tag = "Pokaz opcje moje";
            this.cbopcjemoje.Text = "Opcje moje";
            this.cbopcjemoje.UseVisualStyleBackColor = true;
            // 
            // cbopcjeinnych
            // 
            this.cbopcjeinnych.AutoSize = true;
            this.cbopcjeinnych.Location = new System.Drawing.Point(12, 130);
            this.cbopcjeinnych.Name = "cbopcjeinnych";
            this.cbopcjeinnych.Size = new System.Drawing.Size(180, 17);
            this.cbopcjeinnych.TabIndex = 18;
            this.cbopcjeinnych.Tag = "Pokaz opcje innych";
            this.cbopcjeinnych.Text = "Opcje innych";
            this.cbopcjeinnych.UseVisualStyleBackColor = true;
            // 
            // cbopcjegrup
            // 
            this.cbopcjegrup.AutoSize = true;
            this.cbopcjegrup.Location = new System.Drawing.Point(12, 152);
            this.cbopcjegrup.Name = "cbopcjegrup";
            this.cbopcjegrup.Size = new System.Drawing.Size(180, 17);
            this.cbopcjegrup.TabIndex = 19;
            this.cbopcjegrup.Tag = "Pokaz opcje grup";
            this.cbopcjegrup.Text = "Opcje grup";
            this.cbopcjegrup.UseVisualStyleBackColor = true;
            // 
            // cbstatusymoje
            // 
            this.cbstatusymoje.AutoSize = true;
            this.cbstatusymoje.Location = new System.Drawing.Point(12, 174);
            this.cbstatusymoje.Name = "cbstatusymoje";
            this.cbstatusymoje.Size = new System.Drawing.Size(180, 17);
            this.cbstatusymoje.TabIndex = 20;
            this.cbstatusymoje.Tag = "Pokaz statusy moje";
            this.cbstatusymoje.Text = "Statusy moje";
            this.cbstatusymoje.UseVisualStyleBackColor = true;
            // 
            // cbstatusyinnych
            // 
            this.cbstatusyinnych.AutoSize = true;
            this.cbstatusyinnych.Location = new System.Drawing.Point(12, 196);
            this.cbstatusyinnych.Name = "cbstatusyinnych";
            this.cbstatusyinnych.Size = new System.Drawing.Size(180, 17);
            this.cbstatusyinnych.TabIndex = 21;
            this.cbstatusyinnych.Tag = "Pokaz statusy innych";
            this.cbstatusyinnych.Text = "Statusy innych";
            this.cbstatusyinnych.UseVisualStyleBackColor = true;
            // 
            // cbdogrupy
            // 
            this.cbdogrupy.AutoSize = true;
            this.cbdogrupy.Location = new System.Drawing.Point(12, 218);
            this.cbdogrupy.Name = "cbdogrupy";
            this.cbdogrupy.Size = new System.Drawing.Size(180, 17);
            this.cbdogrupy.TabIndex = 22;
            this.cbdogrupy.Tag = "Pokaz do grupy";
            this.cbdogrupy.Text = "Do grupy";
            this.cbdogrupy.UseVisualStyleBackColor = true;
            // 
            // cbmagrupy
            // 
            this.cbmagrupy.AutoSize = true;
            this.cbmagrupy.Location = new System.Drawing.Point(12, 240);
            this.cbmagrupy.Name = "cbmagrupy";
            this.cbmagrupy.Size = new System.Drawing.Size(180, 17);
            this.cbmagrupy.TabIndex = 23;
            this.cbmagrupy.Tag = "Pokaz ma grupy";
            this.cbmagrupy.Text = "Ma grupy";
            this.cbmagrupy.UseVisualStyleBackColor = true;
            // 
            // groupLiczba
            // 
            this.groupLiczba.Controls.Add(this.cbliczbamoich);
            this.groupLiczba.Controls.Add(this.cbliczbainnych);
            this.groupLiczba.Controls.Add(this.cbliczbagrup);
            this.groupLiczba.Controls.Add(this.cbliczbadogrup);
            this.groupLiczba.Controls.Add(this.cbliczbamagrup);
            this.groupLiczba.Controls.Add(this.cbliczbamoichstat);
            this.groupLiczba.Controls.Add(this.cbliczbainnychstat);
            this.groupLiczba.Location = new System.Drawing.Point(218, 8);
            this.groupLiczba.Name = "groupLiczba";
            this.groupLiczba.Size = new System.Drawing.Size(200, 265);
            this.groupLiczba.TabIndex = 24;
            this.groupLiczba.TabStop = false;
            this.groupLiczba.Text = "Pokaż liczbę dokumentów";
            // 
            // cbliczbamoich
            // 
            this.cbliczbamoich.AutoSize = true;
            this.cbliczbamoich.Location = new System.Drawing.Point(12, 20);
            this.cbliczbamoich.Name = "cbliczbamoich";
            this.cbliczbamoich.Size = new System.Drawing.Size(180, 17);
            this.cbliczbamoich.TabIndex = 25;
            this.cbliczbamoich.Tag = "Pokaz liczbe moich";
            this.cbliczbamoich.Text = "Moich";
            this.cbliczbamoich.UseVisualStyleBackColor = true;
            // 
            // cbliczbainnych
            // 
            this.cbliczbainnych.AutoSize = true;
            this.cbliczbainnych.Location = new System.Drawing.Point(12, 42);
            this.cbliczbainnych.Name = "cbliczbainnych";
            this.cbliczbainnych.Size = new System.Drawing.Size(180, 17);
            this.cbliczbainnych.TabIndex = 26;
            this.cbliczbainnych.Tag = "Pokaz liczbe innych";
            this.cbliczbainnych.Text = "Innych";
            this.cbliczbainnych.UseVisualStyleBackColor = true;
            // 
            // cbliczbagrup
            // 
            this.cbliczbagrup.AutoSize = true;
            this.cbliczbagrup.Location = new System.Drawing.Point(12, 64);
            this.cbliczbagrup.Name = "cbliczbagrup";
            this.cbliczbagrup.Size = new System.Drawing.Size(180, 17);
            this.cbliczbagrup.TabIndex = 27;
            this.cbliczbagrup.Tag = "Pokaz liczbe grup";
            this.cbliczbagrup.Text = "Grup";
            this.cbliczbagrup.UseVisualStyleBackColor = true;
            // 
            // cbliczbadogrup
            // 
            this.cbliczbadogrup.AutoSize = true;
            this.cbliczbadogrup.Location = new System.Drawing.Point(12, 86);
            this.cbliczbadogrup.Name = "cbliczbadogrup";
            this.cbliczbadogrup.Size = new System.Drawing.Size(180, 17);
            this.cbliczbadogrup.TabIndex = 28;
            this.cbliczbadogrup.Tag = "Pokaz liczbe do grup";
            this.cbliczbadogrup.Text = "Do grup";
            this.cbliczbadogrup.UseVisualStyleBackColor = true;
            // 
            // cbliczbamagrup
            // 
            this.cbliczbamagrup.AutoSize = true;
            this.cbliczbamagrup.Location = new System.Drawing.Point(12, 108);
            this.cbliczbamagrup.Name = "cbliczbamagrup";
            this.cbliczbamagrup.Size = new System.Drawing.Size(180, 17);
            this.cbliczbamagrup.TabIndex = 29;
            this.cbliczbamagrup.Tag = "Pokaz liczbe ma grup";
            this.cbliczbamagrup.Text = "Ma grup";
            this.cbliczbamagrup.UseVisualStyleBackColor = true;
            // 
            // cbliczbamoichstat
            // 
            this.cbliczbamoichstat.AutoSize = true;
            this.cbliczbamoichstat.Location = new System.Drawing.Point(12, 130);
            this.cbliczbamoichstat.Name = "cbliczbamoichstat";
            this.cbliczbamoichstat.Size = new System.Drawing.Size(180, 17);
            this.cbliczbamoichstat.TabIndex = 30;
            this.cbliczbamoichstat.Tag = "Pokaz liczbe moich statusow";
            this.cbliczbamoichstat.Text = "Moich statusów";
            this.cbliczbamoichstat.UseVisualStyleBackColor = true;
            // 
            // cbliczbainnychstat
            // 
            this.cbliczbainnychstat.AutoSize = true;
            this.cbliczbainnychstat.Location = new System.Drawing.Point(12, 152);
            this.cbliczbainnychstat.Name = "cbliczbainnychstat";
            this.cbliczbainnychstat.Size = new System.Drawing.Size(180, 17);
            this.cbliczbainnychstat.TabIndex = 31;
            this.cbliczbainnychstat.Tag = "Pokaz liczbe innych statusow";
            this.cbliczbainnychstat.Text = "Innych statusów";
            this.cbliczbainnychstat.UseVisualStyleBackColor = true;
            // 
            // labSzerokosc
            // 
            this.labSzerokosc.AutoSize = true;
            this.labSzerokosc.Location = new System.Drawing.Point(12, 290);
            this.labSzerokosc.Name = "labSzerokosc";
            this.labSzerokosc.Size = new System.Drawing.Size(124, 13);
            this.labSzerokosc.TabIndex = 32;
            this.labSzerokosc.Text = "Szerokość menu (piksele)";
            // 
            // numszerokosc
            // 
            this.numszerokosc.Location = new System.Drawing.Point(300, 288);
            this.numszerokosc.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numszerokosc.Name = "numszerokosc";
            this.numszerokosc.Size = new System.Drawing.Size(70, 20);
            this.numszerokosc.TabIndex = 33;
            // 
            // labOdswiez
            // 
            this.labOdswiez.AutoSize = true;
            this.labOdswiez.Location = new System.Drawing.Point(12, 320);
            this.labOdswiez.Name = "labOdswiez";
            this.labOdswiez.Size = new System.Drawing.Size(246, 13);
            this.labOdswiez.TabIndex = 34;
            this.labOdswiez.Text = "Automatyczne odświeżanie (minuty, 0 - wyłączone)";
            // 
            // numodswiez
            // 
            this.numodswiez.Location = new System.Drawing.Point(300, 318);
            this.numodswiez.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numodswiez.Name = "numodswiez";
            this.numodswiez.Size = new System.Drawing.Size(70, 20);
            this.numodswiez.TabIndex = 35;
            // 
            // labSkaner
            // 
            this.labSkaner.AutoSize = true;
            this.labSkaner.Location = new System.Drawing.Point(15, 18);
            this.labSkaner.Name = "labSkaner";
            this.labSkaner.Size = new System.Drawing.Size(108, 13);
            this.labSkaner.TabIndex = 36;
            this.labSkaner.Text = "Urządzenie skanujące";
            // 
            // txtskaner
            // 
            this.txtskaner.Location = new System.Drawing.Point(15, 35);
            this.txtskaner.Name = "txtskaner";
            this.txtskaner.ReadOnly = true;
            this.txtskaner.Size = new System.Drawing.Size(300, 20);
            this.txtskaner.TabIndex = 37;
            // 
            // butSkanWybierz
            // 
            this.butSkanWybierz.Location = new System.Drawing.Point(325, 33);
            this.butSkanWybierz.Name = "butSkanWybierz";
            this.butSkanWybierz.Size = new System.Drawing.Size(75, 23);
            this.butSkanWybierz.TabIndex = 38;
            this.butSkanWybierz.Text = "Wybierz...";
            this.butSkanWybierz.UseVisualStyleBackColor = true;
            this.butSkanWybierz.Click += new System.EventHandler(this.butSkanWybierz_Click);
            // 
            // labKolor
            // 
            this.labKolor.AutoSize = true;
            this.labKolor.Location = new System.Drawing.Point(15, 78);
            this.labKolor.Name = "labKolor";
            this.labKolor.Size = new System.Drawing.Size(36, 13);
            this.labKolor.TabIndex = 39;
            this.labKolor.Text = "Kolory";
            // 
            // cmbkolor
            // 
            this.cmbkolor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbkolor.FormattingEnabled = true;
            this.cmbkolor.Items.AddRange(new object[] {
            "ustawienie skanera",
            "kolorowy",
            "odcienie szarości",
            "czarno-biały"});
            this.cmbkolor.Location = new System.Drawing.Point(220, 75);
            this.cmbkolor.Name = "cmbkolor";
            this.cmbkolor.Size = new System.Drawing.Size(180, 21);
            this.cmbkolor.TabIndex = 40;
            // 
            // labDPI
            // 
            this.labDPI.AutoSize = true;
            this.labDPI.Location = new System.Drawing.Point(15, 108);
            this.labDPI.Name = "labDPI";
            this.labDPI.Size = new System.Drawing.Size(101, 13);
            this.labDPI.TabIndex = 41;
            this.labDPI.Text = "Rozdzielczość (DPI)";
            // 
            // cmbdpi
            // 
            this.cmbdpi.FormattingEnabled = true;
            this.cmbdpi.Items.AddRange(new object[] {
            "75x75",
            "100x100",
            "150x150",
            "200x200",
            "300x300",
            "600x600"});
            this.cmbdpi.Location = new System.Drawing.Point(220, 105);
            this.cmbdpi.Name = "cmbdpi";
            this.cmbdpi.Size = new System.Drawing.Size(180, 21);
            this.cmbdpi.TabIndex = 42;
            // 
            // labJasnosc
            // 
            this.labJasnosc.AutoSize = true;
            this.labJasnosc.Location = new System.Drawing.Point(15, 138);
            this.labJasnosc.Name = "labJasnosc";
            this.labJasnosc.Size = new System.Drawing.Size(42, 13);
            this.labJasnosc.TabIndex = 43;
            this.labJasnosc.Text = "Jasność";
            // 
            // numjasnosc
            // 
            this.numjasnosc.Location = new System.Drawing.Point(220, 136);
            this.numjasnosc.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numjasnosc.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numjasnosc.Name = "numjasnosc";
            this.numjasnosc.Size = new System.Drawing.Size(70, 20);
            this.numjasnosc.TabIndex = 44;
            // 
            // labKontrast
            // 
            this.labKontrast.AutoSize = true;
            this.labKontrast.Location = new System.Drawing.Point(15, 168);
            this.labKontrast.Name = "labKontrast";
            this.labKontrast.Size = new System.Drawing.Size(46, 13);
            this.labKontrast.TabIndex = 45;
            this.labKontrast.Text = "Kontrast";
            // 
            // numkontrast
            // 
            this.numkontrast.Location = new System.Drawing.Point(220, 166);
            this.numkontrast.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numkontrast.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numkontrast.Name = "numkontrast";
            this.numkontrast.Size = new System.Drawing.Size(70, 20);
            this.numkontrast.TabIndex = 46;
            // 
            // labFormat
            // 
            this.labFormat.AutoSize = true;
            this.labFormat.Location = new System.Drawing.Point(15, 198);
            this.labFormat.Name = "labFormat";
            this.labFormat.Size = new System.Drawing.Size(64, 13);
            this.labFormat.TabIndex = 47;
            this.labFormat.Text = "Format pliku";
            // 
            // cmbformat
            // 
            this.cmbformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbformat.FormattingEnabled = true;
            this.cmbformat.Items.AddRange(new object[] {
            "JPG",
            "BMP",
            "GIF",
            "PNG",
            "TIFF"});
            this.cmbformat.Location = new System.Drawing.Point(220, 195);
            this.cmbformat.Name = "cmbformat";
            this.cmbformat.Size = new System.Drawing.Size(180, 21);
            this.cmbformat.TabIndex = 48;
            // 
            // labKompresja
            // 
            this.labKompresja.AutoSize = true;
            this.labKompresja.Location = new System.Drawing.Point(15, 228);
            this.labKompresja.Name = "labKompresja";
            this.labKompresja.Size = new System.Drawing.Size(196, 13);
            this.labKompresja.TabIndex = 49;
            this.labKompresja.Text = "Kompresja JPG (%, 0 - najlepsza jakość)";
            // 
            // numkompresja
            // 
            this.numkompresja.Location = new System.Drawing.Point(220, 226);
            this.numkompresja.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numkompresja.Name = "numkompresja";
            this.numkompresja.Size = new System.Drawing.Size(70, 20);
            this.numkompresja.TabIndex = 50;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(292, 402);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(373, 402);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 2;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            // 
            // dlgParProg
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(460, 437);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.tabParProg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(200, 80);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgParProg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Parametry programu";
            this.tabParProg.ResumeLayout(false);
            this.tabOgolne.ResumeLayout(false);
            this.tabOgolne.PerformLayout();
            this.groupWidok.ResumeLayout(false);
            this.groupWidok.PerformLayout();
            this.tabMenu.ResumeLayout(false);
            this.tabMenu.PerformLayout();
            this.groupPokaz.ResumeLayout(false);
            this.groupPokaz.PerformLayout();
            this.groupLiczba.ResumeLayout(false);
            this.groupLiczba.PerformLayout();
            this.tabSkaner.ResumeLayout(false);
            this.tabSkaner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numszerokosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numodswiez)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numjasnosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numkontrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numkompresja)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabParProg;
        private System.Windows.Forms.TabPage tabOgolne;
        private System.Windows.Forms.TabPage tabMenu;
        private System.Windows.Forms.TabPage tabSkaner;
        private System.Windows.Forms.Label labOkno;
        private System.Windows.Forms.ComboBox cmbokno;
        private System.Windows.Forms.Label labStyl;
        private System.Windows.Forms.ComboBox cmbstyl;
        private System.Windows.Forms.GroupBox groupWidok;
        private System.Windows.Forms.CheckBox cbwidmenu;
        private System.Windows.Forms.CheckBox cbwidpasek;
        private System.Windows.Forms.CheckBox cbwidstatus;
        private System.Windows.Forms.GroupBox groupPokaz;
        private System.Windows.Forms.CheckBox cbslowniki;
        private System.Windows.Forms.CheckBox cbwidoki;
        private System.Windows.Forms.CheckBox cbdokumenty;
        private System.Windows.Forms.CheckBox cbwyodrebnij;
        private System.Windows.Forms.CheckBox cbopcjemoje;
        private System.Windows.Forms.CheckBox cbopcjeinnych;
        private System.Windows.Forms.CheckBox cbopcjegrup;
        private System.Windows.Forms.CheckBox cbstatusymoje;
        private System.Windows.Forms.CheckBox cbstatusyinnych;
        private System.Windows.Forms.CheckBox cbdogrupy;
        private System.Windows.Forms.CheckBox cbmagrupy;
        private System.Windows.Forms.GroupBox groupLiczba;
        private System.Windows.Forms.CheckBox cbliczbamoich;
        private System.Windows.Forms.CheckBox cbliczbainnych;
        private System.Windows.Forms.CheckBox cbliczbagrup;
        private System.Windows.Forms.CheckBox cbliczbadogrup;
        private System.Windows.Forms.CheckBox cbliczbamagrup;
        private System.Windows.Forms.CheckBox cbliczbamoichstat;
        private System.Windows.Forms.CheckBox cbliczbainnychstat;
        private System.Windows.Forms.Label labSzerokosc;
        private System.Windows.Forms.NumericUpDown numszerokosc;
        private System.Windows.Forms.Label labOdswiez;
        private System.Windows.Forms.NumericUpDown numodswiez;
        private System.Windows.Forms.Label labSkaner;
        private System.Windows.Forms.TextBox txtskaner;
        private System.Windows.Forms.Button butSkanWybierz;
        private System.Windows.Forms.Label labKolor;
        private System.Windows.Forms.ComboBox cmbkolor;
        private System.Windows.Forms.Label labDPI;
        private System.Windows.Forms.ComboBox cmbdpi;
        private System.Windows.Forms.Label labJasnosc;
        private System.Windows.Forms.NumericUpDown numjasnosc;
        private System.Windows.Forms.Label labKontrast;
        private System.Windows.Forms.NumericUpDown numkontrast;
        private System.Windows.Forms.Label labFormat;
        private System.Windows.Forms.ComboBox cmbformat;
        private System.Windows.Forms.Label labKompresja;
        private System.Windows.Forms.NumericUpDown numkompresja;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butAnuluj;
    }
}
