namespace DMSForms
{
    partial class dlgWlasRejestr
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
            this.txtsymbol = new System.Windows.Forms.TextBox();
            this.cmbgrupa = new System.Windows.Forms.ComboBox();
            this.labSymbol = new System.Windows.Forms.Label();
            this.labKomorka = new System.Windows.Forms.Label();
            this.txtnazwa = new System.Windows.Forms.TextBox();
            this.labNazwa = new System.Windows.Forms.Label();
            this.txtidrej = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbblokada = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbAutoNumer = new System.Windows.Forms.CheckBox();
            this.groupZerowanie = new System.Windows.Forms.GroupBox();
            this.rbzerdzien = new System.Windows.Forms.RadioButton();
            this.rbzernigdy = new System.Windows.Forms.RadioButton();
            this.rbzerrok = new System.Windows.Forms.RadioButton();
            this.rbzermies = new System.Windows.Forms.RadioButton();
            this.groupPrzylkady = new System.Windows.Forms.GroupBox();
            this.txtnumery = new System.Windows.Forms.TextBox();
            this.groupSkladniki = new System.Windows.Forms.GroupBox();
            this.labsklad6 = new System.Windows.Forms.Label();
            this.cmbsklad6 = new System.Windows.Forms.ComboBox();
            this.labsepar = new System.Windows.Forms.Label();
            this.labsklad5 = new System.Windows.Forms.Label();
            this.labsklad4 = new System.Windows.Forms.Label();
            this.labsklad3 = new System.Windows.Forms.Label();
            this.labsklad2 = new System.Windows.Forms.Label();
            this.labsklad1 = new System.Windows.Forms.Label();
            this.cmbsepar = new System.Windows.Forms.ComboBox();
            this.cmbsklad5 = new System.Windows.Forms.ComboBox();
            this.cmbsklad4 = new System.Windows.Forms.ComboBox();
            this.cmbsklad3 = new System.Windows.Forms.ComboBox();
            this.cmbsklad2 = new System.Windows.Forms.ComboBox();
            this.cmbsklad1 = new System.Windows.Forms.ComboBox();
            this.cbnumedycja = new System.Windows.Forms.CheckBox();
            this.tabDokumenty = new System.Windows.Forms.TabPage();
            this.lstdok = new System.Windows.Forms.CheckedListBox();
            this.labdok = new System.Windows.Forms.Label();
            this.tabDef = new System.Windows.Forms.TabControl();
            this.tabPage2.SuspendLayout();
            this.groupZerowanie.SuspendLayout();
            this.groupPrzylkady.SuspendLayout();
            this.groupSkladniki.SuspendLayout();
            this.tabDokumenty.SuspendLayout();
            this.tabDef.SuspendLayout();
            this.SuspendLayout();
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(373, 455);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(75, 23);
            this.butZapisz.TabIndex = 4;
            this.butZapisz.Text = "OK";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnuluj.Location = new System.Drawing.Point(454, 455);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 5;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // txtsymbol
            // 
            this.txtsymbol.Location = new System.Drawing.Point(212, 31);
            this.txtsymbol.MaxLength = 5;
            this.txtsymbol.Name = "txtsymbol";
            this.txtsymbol.Size = new System.Drawing.Size(64, 20);
            this.txtsymbol.TabIndex = 13;
            // 
            // cmbgrupa
            // 
            this.cmbgrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbgrupa.FormattingEnabled = true;
            this.cmbgrupa.Location = new System.Drawing.Point(285, 31);
            this.cmbgrupa.MaxDropDownItems = 16;
            this.cmbgrupa.Name = "cmbgrupa";
            this.cmbgrupa.Size = new System.Drawing.Size(151, 21);
            this.cmbgrupa.TabIndex = 15;
            // 
            // labSymbol
            // 
            this.labSymbol.AutoSize = true;
            this.labSymbol.Location = new System.Drawing.Point(209, 15);
            this.labSymbol.Name = "labSymbol";
            this.labSymbol.Size = new System.Drawing.Size(41, 13);
            this.labSymbol.TabIndex = 12;
            this.labSymbol.Text = "Symbol";
            // 
            // labKomorka
            // 
            this.labKomorka.AutoSize = true;
            this.labKomorka.Location = new System.Drawing.Point(282, 15);
            this.labKomorka.Name = "labKomorka";
            this.labKomorka.Size = new System.Drawing.Size(81, 13);
            this.labKomorka.TabIndex = 14;
            this.labKomorka.Text = "Grupa rejestrów";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new System.Drawing.Point(21, 31);
            this.txtnazwa.MaxLength = 35;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new System.Drawing.Size(185, 20);
            this.txtnazwa.TabIndex = 11;
            // 
            // labNazwa
            // 
            this.labNazwa.AutoSize = true;
            this.labNazwa.Location = new System.Drawing.Point(18, 15);
            this.labNazwa.Name = "labNazwa";
            this.labNazwa.Size = new System.Drawing.Size(77, 13);
            this.labNazwa.TabIndex = 10;
            this.labNazwa.Text = "Nazwa rejestru";
            // 
            // txtidrej
            // 
            this.txtidrej.Enabled = false;
            this.txtidrej.Location = new System.Drawing.Point(447, 31);
            this.txtidrej.Name = "txtidrej";
            this.txtidrej.Size = new System.Drawing.Size(42, 20);
            this.txtidrej.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(444, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Nr";
            // 
            // cbblokada
            // 
            this.cbblokada.AutoSize = true;
            this.cbblokada.Location = new System.Drawing.Point(21, 62);
            this.cbblokada.Name = "cbblokada";
            this.cbblokada.Size = new System.Drawing.Size(418, 17);
            this.cbblokada.TabIndex = 18;
            this.cbblokada.Text = "Rejestr archiwalny lub podczas definiowania danych - blokuj wprowadzanie danych";
            this.cbblokada.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbAutoNumer);
            this.tabPage2.Controls.Add(this.groupZerowanie);
            this.tabPage2.Controls.Add(this.groupPrzylkady);
            this.tabPage2.Controls.Add(this.groupSkladniki);
            this.tabPage2.Controls.Add(this.cbnumedycja);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(500, 319);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Liczba porządkowa rejestru";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cbAutoNumer
            // 
            this.cbAutoNumer.AutoSize = true;
            this.cbAutoNumer.Location = new System.Drawing.Point(12, 269);
            this.cbAutoNumer.Name = "cbAutoNumer";
            this.cbAutoNumer.Size = new System.Drawing.Size(254, 17);
            this.cbAutoNumer.TabIndex = 15;
            this.cbAutoNumer.Text = "Numer dokumentu = Liczna porządkowa rejestru";
            this.cbAutoNumer.UseVisualStyleBackColor = true;
            // 
            // groupZerowanie
            // 
            this.groupZerowanie.Controls.Add(this.rbzerdzien);
            this.groupZerowanie.Controls.Add(this.rbzernigdy);
            this.groupZerowanie.Controls.Add(this.rbzerrok);
            this.groupZerowanie.Controls.Add(this.rbzermies);
            this.groupZerowanie.Location = new System.Drawing.Point(207, 151);
            this.groupZerowanie.Name = "groupZerowanie";
            this.groupZerowanie.Size = new System.Drawing.Size(277, 102);
            this.groupZerowanie.TabIndex = 14;
            this.groupZerowanie.TabStop = false;
            this.groupZerowanie.Text = "Zerowanie liczby porządkowej";
            // 
            // rbzerdzien
            // 
            this.rbzerdzien.AutoSize = true;
            this.rbzerdzien.Location = new System.Drawing.Point(10, 19);
            this.rbzerdzien.Name = "rbzerdzien";
            this.rbzerdzien.Size = new System.Drawing.Size(89, 17);
            this.rbzerdzien.TabIndex = 6;
            this.rbzerdzien.TabStop = true;
            this.rbzerdzien.Text = "każdego dnia";
            this.rbzerdzien.UseVisualStyleBackColor = true;
            this.rbzerdzien.CheckedChanged += new System.EventHandler(this.rbzerdzien_CheckedChanged);
            // 
            // rbzernigdy
            // 
            this.rbzernigdy.AutoSize = true;
            this.rbzernigdy.Location = new System.Drawing.Point(10, 79);
            this.rbzernigdy.Name = "rbzernigdy";
            this.rbzernigdy.Size = new System.Drawing.Size(52, 17);
            this.rbzernigdy.TabIndex = 5;
            this.rbzernigdy.TabStop = true;
            this.rbzernigdy.Text = "Nigdy";
            this.rbzernigdy.UseVisualStyleBackColor = true;
            this.rbzernigdy.CheckedChanged += new System.EventHandler(this.rbzernigdy_CheckedChanged);
            // 
            // rbzerrok
            // 
            this.rbzerrok.AutoSize = true;
            this.rbzerrok.Location = new System.Drawing.Point(10, 59);
            this.rbzerrok.Name = "rbzerrok";
            this.rbzerrok.Size = new System.Drawing.Size(140, 17);
            this.rbzerrok.TabIndex = 4;
            this.rbzerrok.TabStop = true;
            this.rbzerrok.Text = "1 stycznia każdego roku";
            this.rbzerrok.UseVisualStyleBackColor = true;
            this.rbzerrok.CheckedChanged += new System.EventHandler(this.rbzerrok_CheckedChanged);
            // 
            // rbzermies
            // 
            this.rbzermies.AutoSize = true;
            this.rbzermies.Location = new System.Drawing.Point(10, 39);
            this.rbzermies.Name = "rbzermies";
            this.rbzermies.Size = new System.Drawing.Size(134, 17);
            this.rbzermies.TabIndex = 3;
            this.rbzermies.TabStop = true;
            this.rbzermies.Text = "1-go każdego miesiąca";
            this.rbzermies.UseVisualStyleBackColor = true;
            this.rbzermies.CheckedChanged += new System.EventHandler(this.rbzermies_CheckedChanged);
            // 
            // groupPrzylkady
            // 
            this.groupPrzylkady.Controls.Add(this.txtnumery);
            this.groupPrzylkady.Location = new System.Drawing.Point(207, 21);
            this.groupPrzylkady.Name = "groupPrzylkady";
            this.groupPrzylkady.Size = new System.Drawing.Size(277, 121);
            this.groupPrzylkady.TabIndex = 13;
            this.groupPrzylkady.TabStop = false;
            this.groupPrzylkady.Text = "Przykłady numerów";
            // 
            // txtnumery
            // 
            this.txtnumery.Location = new System.Drawing.Point(15, 19);
            this.txtnumery.Multiline = true;
            this.txtnumery.Name = "txtnumery";
            this.txtnumery.ReadOnly = true;
            this.txtnumery.Size = new System.Drawing.Size(247, 88);
            this.txtnumery.TabIndex = 0;
            // 
            // groupSkladniki
            // 
            this.groupSkladniki.Controls.Add(this.labsklad6);
            this.groupSkladniki.Controls.Add(this.cmbsklad6);
            this.groupSkladniki.Controls.Add(this.labsepar);
            this.groupSkladniki.Controls.Add(this.labsklad5);
            this.groupSkladniki.Controls.Add(this.labsklad4);
            this.groupSkladniki.Controls.Add(this.labsklad3);
            this.groupSkladniki.Controls.Add(this.labsklad2);
            this.groupSkladniki.Controls.Add(this.labsklad1);
            this.groupSkladniki.Controls.Add(this.cmbsepar);
            this.groupSkladniki.Controls.Add(this.cmbsklad5);
            this.groupSkladniki.Controls.Add(this.cmbsklad4);
            this.groupSkladniki.Controls.Add(this.cmbsklad3);
            this.groupSkladniki.Controls.Add(this.cmbsklad2);
            this.groupSkladniki.Controls.Add(this.cmbsklad1);
            this.groupSkladniki.Location = new System.Drawing.Point(12, 21);
            this.groupSkladniki.Name = "groupSkladniki";
            this.groupSkladniki.Size = new System.Drawing.Size(179, 232);
            this.groupSkladniki.TabIndex = 12;
            this.groupSkladniki.TabStop = false;
            this.groupSkladniki.Text = "Składniki liczby porządkowej";
            // 
            // labsklad6
            // 
            this.labsklad6.AutoSize = true;
            this.labsklad6.Location = new System.Drawing.Point(13, 157);
            this.labsklad6.Name = "labsklad6";
            this.labsklad6.Size = new System.Drawing.Size(59, 13);
            this.labsklad6.TabIndex = 21;
            this.labsklad6.Text = "Składnik 6";
            // 
            // cmbsklad6
            // 
            this.cmbsklad6.FormattingEnabled = true;
            this.cmbsklad6.Items.AddRange(new object[] {
            "Numer",
            "Numer[n]",
            "Dzień[2]",
            "Miesiąc[2]",
            "Rok[2]",
            "Rok[4]",
            "Dokument",
            "Komórka",
            "Pracownik",
            "Rejestr"});
            this.cmbsklad6.Location = new System.Drawing.Point(78, 154);
            this.cmbsklad6.Name = "cmbsklad6";
            this.cmbsklad6.Size = new System.Drawing.Size(79, 21);
            this.cmbsklad6.TabIndex = 20;
            this.cmbsklad6.TextChanged += new System.EventHandler(this.cmbsklad6_TextChanged);
            // 
            // labsepar
            // 
            this.labsepar.AutoSize = true;
            this.labsepar.Location = new System.Drawing.Point(13, 185);
            this.labsepar.Name = "labsepar";
            this.labsepar.Size = new System.Drawing.Size(53, 13);
            this.labsepar.TabIndex = 19;
            this.labsepar.Text = "Separator";
            // 
            // labsklad5
            // 
            this.labsklad5.AutoSize = true;
            this.labsklad5.Location = new System.Drawing.Point(13, 130);
            this.labsklad5.Name = "labsklad5";
            this.labsklad5.Size = new System.Drawing.Size(59, 13);
            this.labsklad5.TabIndex = 18;
            this.labsklad5.Text = "Składnik 5";
            // 
            // labsklad4
            // 
            this.labsklad4.AutoSize = true;
            this.labsklad4.Location = new System.Drawing.Point(13, 103);
            this.labsklad4.Name = "labsklad4";
            this.labsklad4.Size = new System.Drawing.Size(59, 13);
            this.labsklad4.TabIndex = 17;
            this.labsklad4.Text = "Składnik 4";
            // 
            // labsklad3
            // 
            this.labsklad3.AutoSize = true;
            this.labsklad3.Location = new System.Drawing.Point(13, 76);
            this.labsklad3.Name = "labsklad3";
            this.labsklad3.Size = new System.Drawing.Size(59, 13);
            this.labsklad3.TabIndex = 16;
            this.labsklad3.Text = "Składnik 3";
            // 
            // labsklad2
            // 
            this.labsklad2.AutoSize = true;
            this.labsklad2.Location = new System.Drawing.Point(13, 49);
            this.labsklad2.Name = "labsklad2";
            this.labsklad2.Size = new System.Drawing.Size(59, 13);
            this.labsklad2.TabIndex = 15;
            this.labsklad2.Text = "Składnik 2";
            // 
            // labsklad1
            // 
            this.labsklad1.AutoSize = true;
            this.labsklad1.Location = new System.Drawing.Point(13, 22);
            this.labsklad1.Name = "labsklad1";
            this.labsklad1.Size = new System.Drawing.Size(59, 13);
            this.labsklad1.TabIndex = 14;
            this.labsklad1.Text = "Składnik 1";
            // 
            // cmbsepar
            // 
            this.cmbsepar.FormattingEnabled = true;
            this.cmbsepar.Items.AddRange(new object[] {
            "/",
            "-",
            "|"});
            this.cmbsepar.Location = new System.Drawing.Point(78, 182);
            this.cmbsepar.MaxLength = 1;
            this.cmbsepar.Name = "cmbsepar";
            this.cmbsepar.Size = new System.Drawing.Size(79, 21);
            this.cmbsepar.TabIndex = 13;
            this.cmbsepar.TextChanged += new System.EventHandler(this.cmbsepar_TextChanged);
            // 
            // cmbsklad5
            // 
            this.cmbsklad5.FormattingEnabled = true;
            this.cmbsklad5.Items.AddRange(new object[] {
            "Numer",
            "Numer[n]",
            "Dzień[2]",
            "Miesiąc[2]",
            "Rok[2]",
            "Rok[4]",
            "Dokument",
            "Komórka",
            "Pracownik",
            "Rejestr"});
            this.cmbsklad5.Location = new System.Drawing.Point(78, 127);
            this.cmbsklad5.Name = "cmbsklad5";
            this.cmbsklad5.Size = new System.Drawing.Size(79, 21);
            this.cmbsklad5.TabIndex = 12;
            this.cmbsklad5.TextChanged += new System.EventHandler(this.cmbsklad5_TextChanged);
            // 
            // cmbsklad4
            // 
            this.cmbsklad4.FormattingEnabled = true;
            this.cmbsklad4.Items.AddRange(new object[] {
            "Numer",
            "Numer[n]",
            "Dzień[2]",
            "Miesiąc[2]",
            "Rok[2]",
            "Rok[4]",
            "Dokument",
            "Komórka",
            "Pracownik",
            "Rejestr"});
            this.cmbsklad4.Location = new System.Drawing.Point(78, 100);
            this.cmbsklad4.Name = "cmbsklad4";
            this.cmbsklad4.Size = new System.Drawing.Size(79, 21);
            this.cmbsklad4.TabIndex = 11;
            this.cmbsklad4.TextChanged += new System.EventHandler(this.cmbsklad4_TextChanged);
            // 
            // cmbsklad3
            // 
            this.cmbsklad3.FormattingEnabled = true;
            this.cmbsklad3.Items.AddRange(new object[] {
            "Numer",
            "Numer[n]",
            "Dzień[2]",
            "Miesiąc[2]",
            "Rok[2]",
            "Rok[4]",
            "Dokument",
            "Komórka",
            "Pracownik",
            "Rejestr"});
            this.cmbsklad3.Location = new System.Drawing.Point(78, 73);
            this.cmbsklad3.Name = "cmbsklad3";
            this.cmbsklad3.Size = new System.Drawing.Size(79, 21);
            this.cmbsklad3.TabIndex = 10;
            this.cmbsklad3.TextChanged += new System.EventHandler(this.cmbsklad3_TextChanged);
            // 
            // cmbsklad2
            // 
            this.cmbsklad2.FormattingEnabled = true;
            this.cmbsklad2.Items.AddRange(new object[] {
            "Numer",
            "Numer[n]",
            "Dzień[2]",
            "Miesiąc[2]",
            "Rok[2]",
            "Rok[4]",
            "Dokument",
            "Komórka",
            "Pracownik",
            "Rejestr"});
            this.cmbsklad2.Location = new System.Drawing.Point(78, 46);
            this.cmbsklad2.Name = "cmbsklad2";
            this.cmbsklad2.Size = new System.Drawing.Size(79, 21);
            this.cmbsklad2.TabIndex = 9;
            this.cmbsklad2.TextChanged += new System.EventHandler(this.cmbsklad2_TextChanged);
            // 
            // cmbsklad1
            // 
            this.cmbsklad1.FormattingEnabled = true;
            this.cmbsklad1.Items.AddRange(new object[] {
            "Numer",
            "Numer[n]",
            "Dzień[2]",
            "Miesiąc[2]",
            "Rok[2]",
            "Rok[4]",
            "Dokument",
            "Komórka",
            "Pracownik",
            "Rejestr"});
            this.cmbsklad1.Location = new System.Drawing.Point(78, 19);
            this.cmbsklad1.Name = "cmbsklad1";
            this.cmbsklad1.Size = new System.Drawing.Size(79, 21);
            this.cmbsklad1.TabIndex = 8;
            this.cmbsklad1.TextChanged += new System.EventHandler(this.cmbsklad1_TextChanged);
            // 
            // cbnumedycja
            // 
            this.cbnumedycja.AutoSize = true;
            this.cbnumedycja.Location = new System.Drawing.Point(12, 292);
            this.cbnumedycja.Name = "cbnumedycja";
            this.cbnumedycja.Size = new System.Drawing.Size(357, 17);
            this.cbnumedycja.TabIndex = 5;
            this.cbnumedycja.Text = "Zezwól na edycję liczby porządkowej przez użytkownika (niezalecane)";
            this.cbnumedycja.UseVisualStyleBackColor = true;
            // 
            // tabDokumenty
            // 
            this.tabDokumenty.Controls.Add(this.lstdok);
            this.tabDokumenty.Controls.Add(this.labdok);
            this.tabDokumenty.Location = new System.Drawing.Point(4, 26);
            this.tabDokumenty.Name = "tabDokumenty";
            this.tabDokumenty.Padding = new System.Windows.Forms.Padding(3);
            this.tabDokumenty.Size = new System.Drawing.Size(500, 319);
            this.tabDokumenty.TabIndex = 0;
            this.tabDokumenty.Text = "Dokumenty rejestru";
            this.tabDokumenty.UseVisualStyleBackColor = true;
            // 
            // lstdok
            // 
            this.lstdok.CheckOnClick = true;
            this.lstdok.FormattingEnabled = true;
            this.lstdok.Location = new System.Drawing.Point(19, 37);
            this.lstdok.Name = "lstdok";
            this.lstdok.Size = new System.Drawing.Size(392, 259);
            this.lstdok.TabIndex = 3;
            // 
            // labdok
            // 
            this.labdok.AutoSize = true;
            this.labdok.Location = new System.Drawing.Point(16, 21);
            this.labdok.Name = "labdok";
            this.labdok.Size = new System.Drawing.Size(314, 13);
            this.labdok.TabIndex = 0;
            this.labdok.Text = "Dokumenty występujące w rejestrze (Grupa / Nazwa dokumentu)";
            // 
            // tabDef
            // 
            this.tabDef.Controls.Add(this.tabDokumenty);
            this.tabDef.Controls.Add(this.tabPage2);
            this.tabDef.ItemSize = new System.Drawing.Size(103, 22);
            this.tabDef.Location = new System.Drawing.Point(21, 91);
            this.tabDef.Name = "tabDef";
            this.tabDef.SelectedIndex = 0;
            this.tabDef.Size = new System.Drawing.Size(508, 349);
            this.tabDef.TabIndex = 18;
            // 
            // dlgWlasRejestr
            // 
            this.AcceptButton = this.butZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnuluj;
            this.ClientSize = new System.Drawing.Size(548, 499);
            this.Controls.Add(this.cbblokada);
            this.Controls.Add(this.tabDef);
            this.Controls.Add(this.txtsymbol);
            this.Controls.Add(this.cmbgrupa);
            this.Controls.Add(this.labSymbol);
            this.Controls.Add(this.labKomorka);
            this.Controls.Add(this.txtnazwa);
            this.Controls.Add(this.labNazwa);
            this.Controls.Add(this.txtidrej);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.butZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(200, 80);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgWlasRejestr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Właściwości rejestru";
            this.Load += new System.EventHandler(this.dlgRejWlas_Load);
            this.Shown += new System.EventHandler(this.dlgWlasRejestr_Shown);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupZerowanie.ResumeLayout(false);
            this.groupZerowanie.PerformLayout();
            this.groupPrzylkady.ResumeLayout(false);
            this.groupPrzylkady.PerformLayout();
            this.groupSkladniki.ResumeLayout(false);
            this.groupSkladniki.PerformLayout();
            this.tabDokumenty.ResumeLayout(false);
            this.tabDokumenty.PerformLayout();
            this.tabDef.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.TextBox txtsymbol;
        private System.Windows.Forms.ComboBox cmbgrupa;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.Label labKomorka;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtidrej;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbblokada;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox cbAutoNumer;
        private System.Windows.Forms.GroupBox groupZerowanie;
        private System.Windows.Forms.RadioButton rbzernigdy;
        private System.Windows.Forms.RadioButton rbzerrok;
        private System.Windows.Forms.RadioButton rbzermies;
        private System.Windows.Forms.GroupBox groupPrzylkady;
        private System.Windows.Forms.TextBox txtnumery;
        private System.Windows.Forms.GroupBox groupSkladniki;
        private System.Windows.Forms.Label labsklad6;
        private System.Windows.Forms.ComboBox cmbsklad6;
        private System.Windows.Forms.Label labsepar;
        private System.Windows.Forms.Label labsklad5;
        private System.Windows.Forms.Label labsklad4;
        private System.Windows.Forms.Label labsklad3;
        private System.Windows.Forms.Label labsklad2;
        private System.Windows.Forms.Label labsklad1;
        private System.Windows.Forms.ComboBox cmbsepar;
        private System.Windows.Forms.ComboBox cmbsklad5;
        private System.Windows.Forms.ComboBox cmbsklad4;
        private System.Windows.Forms.ComboBox cmbsklad3;
        private System.Windows.Forms.ComboBox cmbsklad2;
        private System.Windows.Forms.ComboBox cmbsklad1;
        private System.Windows.Forms.CheckBox cbnumedycja;
        private System.Windows.Forms.TabPage tabDokumenty;
        private System.Windows.Forms.CheckedListBox lstdok;
        private System.Windows.Forms.Label labdok;
        private System.Windows.Forms.TabControl tabDef;
        private System.Windows.Forms.RadioButton rbzerdzien;
    }
}
