namespace DMSForms
{
	partial class mdiMenu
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiMenu));
			this.mnuForms = new System.Windows.Forms.MenuStrip();
			this.mnuKartoteka = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaRejestry = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaUzytkownicy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaWidoki = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaWidPola = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaWidDecyzje = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaWidPliki = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaWidObieg = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKartotekaDrukuj = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKartotekaSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKartotekaZamknij = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEdycja = new System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWidok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWidokMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWidokStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWidokSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuWidokTrybAdmin = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWidokTrybUser = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSlowniki = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSloKontrahenci = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSloKonGrupy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSloSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSloPrzedstawiciele = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSloPrzedGrupy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedzia = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaParProg = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaParUser = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuNarzedziaParBazy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaBazy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuNarzedziaImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaArchiwizator = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNarzedziaSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuNarzedziaAktualizacje = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRaporty = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapRejDokumenty = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRapGrupyRej = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapGrupyUzyt = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapGrupyDok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRapRejestry = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapUzytkownicy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapDokumenty = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRapStatDok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRapStatUzyt = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomoc = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocSpis = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocIndeks = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPomocPodrecznik = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPomocPytanie = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPomocAktywacja = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocSep4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPomocProgram = new System.Windows.Forms.ToolStripMenuItem();
			this.statusMenu = new System.Windows.Forms.StatusStrip();
			this.statusUser = new System.Windows.Forms.ToolStripDropDownButton();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.treeMenu = new System.Windows.Forms.TreeView();
			this.splitTree = new System.Windows.Forms.Splitter();
			this.panPanel = new System.Windows.Forms.Panel();
			this.splitPanel = new System.Windows.Forms.Splitter();
			this.panWczytaj = new System.Windows.Forms.Panel();
			this.splitWczytaj = new System.Windows.Forms.Splitter();
			this.menuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuTreeItemRozwin = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuTreeItemNowy = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemNowaGrupa = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemUsun = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemNazwa = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuTreeItemKopiuj = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemWklej = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuTreeItemSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuTreeItemWlas = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTree2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuTree2Odswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTree2Sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuTree2Ustawienia = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTree2Sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuTree2Szerokosc = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTreeUser = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuTreeUserRozwin = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTreeUserSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTreeUserOdswiez = new System.Windows.Forms.ToolStripMenuItem();
			this.panTree = new System.Windows.Forms.Panel();
			this.toolTree = new System.Windows.Forms.ToolStrip();
			this.toolTreeTryb = new System.Windows.Forms.ToolStripButton();
			this.mnuForms.SuspendLayout();
			this.statusMenu.SuspendLayout();
			this.menuTree.SuspendLayout();
			this.mnuTree2.SuspendLayout();
			this.mnuTreeUser.SuspendLayout();
			this.panTree.SuspendLayout();
			this.toolTree.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuForms
			// 
			this.mnuForms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuKartoteka,
			this.menuEdycja,
			this.mnuWidok,
			this.mnuSlowniki,
			this.mnuNarzedzia,
			this.mnuRaporty,
			this.menuPomoc});
			this.mnuForms.Location = new System.Drawing.Point(0, 0);
			this.mnuForms.Name = "mnuForms";
			this.mnuForms.Size = new System.Drawing.Size(790, 24);
			this.mnuForms.TabIndex = 0;
			this.mnuForms.Text = "mdiMenu";
			// 
			// mnuKartoteka
			// 
			this.mnuKartoteka.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuKartotekaRejestry,
			this.mnuKartotekaUzytkownicy,
			this.mnuKartotekaWidoki,
			this.mnuKartotekaSep1,
			this.mnuKartotekaDrukuj,
			this.mnuKartotekaSep2,
			this.mnuKartotekaZamknij});
			this.mnuKartoteka.Name = "mnuKartoteka";
			this.mnuKartoteka.Size = new System.Drawing.Size(74, 20);
			this.mnuKartoteka.Text = "&Kartoteka";
			this.mnuKartoteka.DropDownOpening += new System.EventHandler(this.mnuKartoteka_DropDownOpening);
			// 
			// mnuKartotekaRejestry
			// 
			this.mnuKartotekaRejestry.Image = global::DMSForms.Properties.Resources.kartoteka;
			this.mnuKartotekaRejestry.Name = "mnuKartotekaRejestry";
			this.mnuKartotekaRejestry.Size = new System.Drawing.Size(169, 22);
			this.mnuKartotekaRejestry.Text = "Rejestry";
			this.mnuKartotekaRejestry.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuKartotekaRejestry_DropDownItemClicked);
			// 
			// mnuKartotekaUzytkownicy
			// 
			this.mnuKartotekaUzytkownicy.Image = global::DMSForms.Properties.Resources.uzytkownik;
			this.mnuKartotekaUzytkownicy.Name = "mnuKartotekaUzytkownicy";
			this.mnuKartotekaUzytkownicy.Size = new System.Drawing.Size(169, 22);
			this.mnuKartotekaUzytkownicy.Text = "Użytkownicy";
			this.mnuKartotekaUzytkownicy.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuKartotekaUzytkownicy_DropDownItemClicked);
			// 
			// mnuKartotekaWidoki
			// 
			this.mnuKartotekaWidoki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuKartotekaWidPola,
			this.mnuKartotekaWidDecyzje,
			this.mnuKartotekaWidPliki,
			this.mnuKartotekaWidObieg});
			this.mnuKartotekaWidoki.Image = global::DMSForms.Properties.Resources.widoki;
			this.mnuKartotekaWidoki.Name = "mnuKartotekaWidoki";
			this.mnuKartotekaWidoki.Size = new System.Drawing.Size(169, 22);
			this.mnuKartotekaWidoki.Text = "Widoki";
			// 
			// mnuKartotekaWidPola
			// 
			this.mnuKartotekaWidPola.Image = global::DMSForms.Properties.Resources.pola;
			this.mnuKartotekaWidPola.Name = "mnuKartotekaWidPola";
			this.mnuKartotekaWidPola.Size = new System.Drawing.Size(202, 22);
			this.mnuKartotekaWidPola.Text = "Pola dokumentów";
			this.mnuKartotekaWidPola.Click += new System.EventHandler(this.mnuKartotekaWidPola_Click);
			// 
			// mnuKartotekaWidDecyzje
			// 
			this.mnuKartotekaWidDecyzje.Image = global::DMSForms.Properties.Resources.decyzje;
			this.mnuKartotekaWidDecyzje.Name = "mnuKartotekaWidDecyzje";
			this.mnuKartotekaWidDecyzje.Size = new System.Drawing.Size(202, 22);
			this.mnuKartotekaWidDecyzje.Text = "Decyzja, akceptacje";
			this.mnuKartotekaWidDecyzje.Click += new System.EventHandler(this.mnuKartotekaWidDecyzje_Click);
			// 
			// mnuKartotekaWidPliki
			// 
			this.mnuKartotekaWidPliki.Image = global::DMSForms.Properties.Resources.zalacz;
			this.mnuKartotekaWidPliki.Name = "mnuKartotekaWidPliki";
			this.mnuKartotekaWidPliki.Size = new System.Drawing.Size(202, 22);
			this.mnuKartotekaWidPliki.Text = "Załączone pliki";
			this.mnuKartotekaWidPliki.Click += new System.EventHandler(this.mnuKartotekaWidPliki_Click);
			// 
			// mnuKartotekaWidObieg
			// 
			this.mnuKartotekaWidObieg.Image = global::DMSForms.Properties.Resources.obieg;
			this.mnuKartotekaWidObieg.Name = "mnuKartotekaWidObieg";
			this.mnuKartotekaWidObieg.Size = new System.Drawing.Size(202, 22);
			this.mnuKartotekaWidObieg.Text = "Obieg dokumentów";
			this.mnuKartotekaWidObieg.Click += new System.EventHandler(this.mnuKartotekaWidObieg_Click);
			// 
			// mnuKartotekaSep1
			// 
			this.mnuKartotekaSep1.Name = "mnuKartotekaSep1";
			this.mnuKartotekaSep1.Size = new System.Drawing.Size(166, 6);
			// 
			// mnuKartotekaDrukuj
			// 
			this.mnuKartotekaDrukuj.Image = global::DMSForms.Properties.Resources.drukuj;
			this.mnuKartotekaDrukuj.Name = "mnuKartotekaDrukuj";
			this.mnuKartotekaDrukuj.ShortcutKeyDisplayString = "Ctrl+P";
			this.mnuKartotekaDrukuj.Size = new System.Drawing.Size(169, 22);
			this.mnuKartotekaDrukuj.Text = "Drukuj";
			this.mnuKartotekaDrukuj.Click += new System.EventHandler(this.mnuKartotekaDrukuj_Click);
			// 
			// mnuKartotekaSep2
			// 
			this.mnuKartotekaSep2.Name = "mnuKartotekaSep2";
			this.mnuKartotekaSep2.Size = new System.Drawing.Size(166, 6);
			// 
			// mnuKartotekaZamknij
			// 
			this.mnuKartotekaZamknij.Image = global::DMSForms.Properties.Resources.zamknij;
			this.mnuKartotekaZamknij.Name = "mnuKartotekaZamknij";
			this.mnuKartotekaZamknij.Size = new System.Drawing.Size(169, 22);
			this.mnuKartotekaZamknij.Text = "Zamknij";
			this.mnuKartotekaZamknij.Click += new System.EventHandler(this.mnuKartotekaZamknij_Click);
			// 
			// menuEdycja
			// 
			this.menuEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.undoToolStripMenuItem,
			this.redoToolStripMenuItem,
			this.toolStripSeparator6,
			this.cutToolStripMenuItem,
			this.copyToolStripMenuItem,
			this.pasteToolStripMenuItem,
			this.toolStripSeparator7,
			this.selectAllToolStripMenuItem});
			this.menuEdycja.Name = "menuEdycja";
			this.menuEdycja.Size = new System.Drawing.Size(57, 20);
			this.menuEdycja.Text = "&Edycja";
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
			this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.undoToolStripMenuItem.Text = "&Cofnij";
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
			this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.redoToolStripMenuItem.Text = "&Przywróć";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(231, 6);
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
			this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.cutToolStripMenuItem.Text = "Wytnij";
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
			this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.copyToolStripMenuItem.Text = "&Kopiuj";
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
			this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.pasteToolStripMenuItem.Text = "&Wklej";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(231, 6);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.selectAllToolStripMenuItem.Text = "Zaznacz wszystko";
			// 
			// mnuWidok
			// 
			this.mnuWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuWidokMenu,
			this.mnuWidokStatus,
			this.mnuWidokSep1,
			this.mnuWidokTrybAdmin,
			this.mnuWidokTrybUser});
			this.mnuWidok.Name = "mnuWidok";
			this.mnuWidok.Size = new System.Drawing.Size(55, 20);
			this.mnuWidok.Text = "&Widok";
			// 
			// mnuWidokMenu
			// 
			this.mnuWidokMenu.Checked = true;
			this.mnuWidokMenu.CheckOnClick = true;
			this.mnuWidokMenu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuWidokMenu.Name = "mnuWidokMenu";
			this.mnuWidokMenu.Size = new System.Drawing.Size(202, 22);
			this.mnuWidokMenu.Text = "Menu użytkownika";
			this.mnuWidokMenu.Click += new System.EventHandler(this.mnuWidokMenu_Click);
			// 
			// mnuWidokStatus
			// 
			this.mnuWidokStatus.Checked = true;
			this.mnuWidokStatus.CheckOnClick = true;
			this.mnuWidokStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuWidokStatus.Name = "mnuWidokStatus";
			this.mnuWidokStatus.Size = new System.Drawing.Size(202, 22);
			this.mnuWidokStatus.Text = "Linia statusu";
			this.mnuWidokStatus.Click += new System.EventHandler(this.mnuWidokStatus_Click);
			// 
			// mnuWidokSep1
			// 
			this.mnuWidokSep1.Name = "mnuWidokSep1";
			this.mnuWidokSep1.Size = new System.Drawing.Size(199, 6);
			// 
			// mnuWidokTrybAdmin
			// 
			this.mnuWidokTrybAdmin.Image = global::DMSForms.Properties.Resources.zmientryb;
			this.mnuWidokTrybAdmin.Name = "mnuWidokTrybAdmin";
			this.mnuWidokTrybAdmin.Size = new System.Drawing.Size(202, 22);
			this.mnuWidokTrybAdmin.Text = "Tryb administratora";
			this.mnuWidokTrybAdmin.Click += new System.EventHandler(this.mnuWidokTrybAdmin_Click);
			// 
			// mnuWidokTrybUser
			// 
			this.mnuWidokTrybUser.Image = global::DMSForms.Properties.Resources.zmientryb;
			this.mnuWidokTrybUser.Name = "mnuWidokTrybUser";
			this.mnuWidokTrybUser.Size = new System.Drawing.Size(202, 22);
			this.mnuWidokTrybUser.Text = "Tryb użytkownika";
			this.mnuWidokTrybUser.Click += new System.EventHandler(this.mnuWidokTrybUser_Click);
			// 
			// mnuSlowniki
			// 
			this.mnuSlowniki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSloKontrahenci,
			this.mnuSloKonGrupy,
			this.mnuSloSep1,
			this.mnuSloPrzedstawiciele,
			this.mnuSloPrzedGrupy});
			this.mnuSlowniki.Name = "mnuSlowniki";
			this.mnuSlowniki.Size = new System.Drawing.Size(68, 20);
			this.mnuSlowniki.Text = "Słowniki";
			// 
			// mnuSloKontrahenci
			// 
			this.mnuSloKontrahenci.Image = global::DMSForms.Properties.Resources.slownik;
			this.mnuSloKontrahenci.Name = "mnuSloKontrahenci";
			this.mnuSloKontrahenci.Size = new System.Drawing.Size(259, 22);
			this.mnuSloKontrahenci.Text = "Kontrahenci";
			this.mnuSloKontrahenci.Click += new System.EventHandler(this.mnuSloKontrahenci_Click);
			// 
			// mnuSloKonGrupy
			// 
			this.mnuSloKonGrupy.Image = global::DMSForms.Properties.Resources.slownik;
			this.mnuSloKonGrupy.Name = "mnuSloKonGrupy";
			this.mnuSloKonGrupy.Size = new System.Drawing.Size(259, 22);
			this.mnuSloKonGrupy.Text = "Grupy kontrahentów";
			this.mnuSloKonGrupy.Click += new System.EventHandler(this.mnuSloKonGrupy_Click);
			// 
			// mnuSloSep1
			// 
			this.mnuSloSep1.Name = "mnuSloSep1";
			this.mnuSloSep1.Size = new System.Drawing.Size(256, 6);
			// 
			// mnuSloPrzedstawiciele
			// 
			this.mnuSloPrzedstawiciele.Image = global::DMSForms.Properties.Resources.slownik;
			this.mnuSloPrzedstawiciele.Name = "mnuSloPrzedstawiciele";
			this.mnuSloPrzedstawiciele.Size = new System.Drawing.Size(259, 22);
			this.mnuSloPrzedstawiciele.Text = "Przedstawiciele kontrahentów";
			this.mnuSloPrzedstawiciele.Click += new System.EventHandler(this.mnuSloPrzedstawiciele_Click);
			// 
			// mnuSloPrzedGrupy
			// 
			this.mnuSloPrzedGrupy.Image = global::DMSForms.Properties.Resources.slownik;
			this.mnuSloPrzedGrupy.Name = "mnuSloPrzedGrupy";
			this.mnuSloPrzedGrupy.Size = new System.Drawing.Size(259, 22);
			this.mnuSloPrzedGrupy.Text = "Grupy przedstawicieli";
			this.mnuSloPrzedGrupy.Click += new System.EventHandler(this.mnuSloPrzedGrupy_Click);
			// 
			// mnuNarzedzia
			// 
			this.mnuNarzedzia.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuNarzedziaParUser,
			this.mnuNarzedziaParProg,
			this.mnuNarzedziaSep1,
			this.mnuNarzedziaParBazy,
			this.mnuNarzedziaBazy,
			this.mnuNarzedziaSep2,
			this.mnuNarzedziaImport,
			this.mnuNarzedziaArchiwizator,
			this.mnuNarzedziaSep3,
			this.mnuNarzedziaAktualizacje});
			this.mnuNarzedzia.Name = "mnuNarzedzia";
			this.mnuNarzedzia.Size = new System.Drawing.Size(76, 20);
			this.mnuNarzedzia.Text = "&Narzędzia";
			// 
			// mnuNarzedziaParProg
			// 
			this.mnuNarzedziaParProg.Image = global::DMSForms.Properties.Resources.parskan;
			this.mnuNarzedziaParProg.Name = "mnuNarzedziaParProg";
			this.mnuNarzedziaParProg.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaParProg.Text = "Parametry programu...";
			this.mnuNarzedziaParProg.Click += new System.EventHandler(this.mnuNarzedziaParProg_Click);
			// 
			// mnuNarzedziaParUser
			// 
			this.mnuNarzedziaParUser.Image = global::DMSForms.Properties.Resources.paruser;
			this.mnuNarzedziaParUser.Name = "mnuNarzedziaParUser";
			this.mnuNarzedziaParUser.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaParUser.Text = "Parametry użytkownika";
			this.mnuNarzedziaParUser.Click += new System.EventHandler(this.mnuNarzedziaParUser_Click);
			// 
			// mnuNarzedziaSep1
			// 
			this.mnuNarzedziaSep1.Name = "mnuNarzedziaSep1";
			this.mnuNarzedziaSep1.Size = new System.Drawing.Size(218, 6);
			// 
			// mnuNarzedziaParBazy
			// 
			this.mnuNarzedziaParBazy.Image = global::DMSForms.Properties.Resources.parbazy;
			this.mnuNarzedziaParBazy.Name = "mnuNarzedziaParBazy";
			this.mnuNarzedziaParBazy.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaParBazy.Text = "Parametry bazy...";
			this.mnuNarzedziaParBazy.Click += new System.EventHandler(this.mnuNarzedziaParBazy_Click);
			// 
			// mnuNarzedziaBazy
			// 
			this.mnuNarzedziaBazy.Image = global::DMSForms.Properties.Resources.bazalink;
			this.mnuNarzedziaBazy.Name = "mnuNarzedziaBazy";
			this.mnuNarzedziaBazy.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaBazy.Text = "Łącza do baz danych...";
			this.mnuNarzedziaBazy.Click += new System.EventHandler(this.mnuNarzedziaBazy_Click);
			// 
			// mnuNarzedziaSep2
			// 
			this.mnuNarzedziaSep2.Name = "mnuNarzedziaSep2";
			this.mnuNarzedziaSep2.Size = new System.Drawing.Size(218, 6);
			// 
			// mnuNarzedziaImport
			// 
			this.mnuNarzedziaImport.Image = global::DMSForms.Properties.Resources.bazaimp;
			this.mnuNarzedziaImport.Name = "mnuNarzedziaImport";
			this.mnuNarzedziaImport.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaImport.Text = "Import danych...";
			this.mnuNarzedziaImport.Click += new System.EventHandler(this.mnuNarzedziaImport_Click);
			// 
			// mnuNarzedziaArchiwizator
			// 
			this.mnuNarzedziaArchiwizator.Image = global::DMSForms.Properties.Resources.bazarch;
			this.mnuNarzedziaArchiwizator.Name = "mnuNarzedziaArchiwizator";
			this.mnuNarzedziaArchiwizator.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaArchiwizator.Text = "Archiwizacja danych...";
			this.mnuNarzedziaArchiwizator.Click += new System.EventHandler(this.mnuNarzedziaArchiwizator_Click);
			// 
			// mnuNarzedziaSep3
			// 
			this.mnuNarzedziaSep3.Name = "mnuNarzedziaSep3";
			this.mnuNarzedziaSep3.Size = new System.Drawing.Size(218, 6);
			// 
			// mnuNarzedziaAktualizacje
			// 
			this.mnuNarzedziaAktualizacje.Image = global::DMSForms.Properties.Resources.aktualizuj;
			this.mnuNarzedziaAktualizacje.Name = "mnuNarzedziaAktualizacje";
			this.mnuNarzedziaAktualizacje.Size = new System.Drawing.Size(221, 22);
			this.mnuNarzedziaAktualizacje.Text = "Aktualizuj program...";
			this.mnuNarzedziaAktualizacje.Click += new System.EventHandler(this.mnuNarzedziaAktualizacje_Click);
			// 
			// mnuRaporty
			// 
			this.mnuRaporty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuRapRejDokumenty,
			this.mnuRapSep1,
			this.mnuRapGrupyRej,
			this.mnuRapGrupyUzyt,
			this.mnuRapGrupyDok,
			this.mnuRapSep2,
			this.mnuRapRejestry,
			this.mnuRapUzytkownicy,
			this.mnuRapDokumenty,
			this.mnuRapSep3,
			this.mnuRapStatDok,
			this.mnuRapStatUzyt});
			this.mnuRaporty.Name = "mnuRaporty";
			this.mnuRaporty.Size = new System.Drawing.Size(64, 20);
			this.mnuRaporty.Text = "&Raporty";
			// 
			// mnuRapRejDokumenty
			// 
			this.mnuRapRejDokumenty.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapRejDokumenty.Name = "mnuRapRejDokumenty";
			this.mnuRapRejDokumenty.Size = new System.Drawing.Size(251, 22);
			this.mnuRapRejDokumenty.Text = "Kartoteka dokumentów";
			this.mnuRapRejDokumenty.Click += new System.EventHandler(this.mnuRapRejDokumenty_Click);
			// 
			// mnuRapSep1
			// 
			this.mnuRapSep1.Name = "mnuRapSep1";
			this.mnuRapSep1.Size = new System.Drawing.Size(248, 6);
			// 
			// mnuRapGrupyRej
			// 
			this.mnuRapGrupyRej.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapGrupyRej.Name = "mnuRapGrupyRej";
			this.mnuRapGrupyRej.Size = new System.Drawing.Size(251, 22);
			this.mnuRapGrupyRej.Text = "Grupy rejestrów";
			this.mnuRapGrupyRej.Click += new System.EventHandler(this.mnuRapGrupyRej_Click);
			// 
			// mnuRapGrupyUzyt
			// 
			this.mnuRapGrupyUzyt.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapGrupyUzyt.Name = "mnuRapGrupyUzyt";
			this.mnuRapGrupyUzyt.Size = new System.Drawing.Size(251, 22);
			this.mnuRapGrupyUzyt.Text = "Grupy użytkowników";
			this.mnuRapGrupyUzyt.Click += new System.EventHandler(this.mnuRapGrupyUzyt_Click);
			// 
			// mnuRapGrupyDok
			// 
			this.mnuRapGrupyDok.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapGrupyDok.Name = "mnuRapGrupyDok";
			this.mnuRapGrupyDok.Size = new System.Drawing.Size(251, 22);
			this.mnuRapGrupyDok.Text = "Grupy dokumentów";
			this.mnuRapGrupyDok.Click += new System.EventHandler(this.mnuRapGrupyDok_Click);
			// 
			// mnuRapSep2
			// 
			this.mnuRapSep2.Name = "mnuRapSep2";
			this.mnuRapSep2.Size = new System.Drawing.Size(248, 6);
			// 
			// mnuRapRejestry
			// 
			this.mnuRapRejestry.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapRejestry.Name = "mnuRapRejestry";
			this.mnuRapRejestry.Size = new System.Drawing.Size(251, 22);
			this.mnuRapRejestry.Text = "Rejestry";
			this.mnuRapRejestry.Click += new System.EventHandler(this.mnuRapRejestry_Click);
			// 
			// mnuRapUzytkownicy
			// 
			this.mnuRapUzytkownicy.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapUzytkownicy.Name = "mnuRapUzytkownicy";
			this.mnuRapUzytkownicy.Size = new System.Drawing.Size(251, 22);
			this.mnuRapUzytkownicy.Text = "Użytkownicy";
			this.mnuRapUzytkownicy.Click += new System.EventHandler(this.mnuRapUzytkownicy_Click);
			// 
			// mnuRapDokumenty
			// 
			this.mnuRapDokumenty.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapDokumenty.Name = "mnuRapDokumenty";
			this.mnuRapDokumenty.Size = new System.Drawing.Size(251, 22);
			this.mnuRapDokumenty.Text = "Dokumenty";
			this.mnuRapDokumenty.Click += new System.EventHandler(this.mnuRapDokumenty_Click);
			// 
			// mnuRapSep3
			// 
			this.mnuRapSep3.Name = "mnuRapSep3";
			this.mnuRapSep3.Size = new System.Drawing.Size(248, 6);
			// 
			// mnuRapStatDok
			// 
			this.mnuRapStatDok.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapStatDok.Name = "mnuRapStatDok";
			this.mnuRapStatDok.Size = new System.Drawing.Size(251, 22);
			this.mnuRapStatDok.Text = "Statystyka wg dokumentów";
			this.mnuRapStatDok.Click += new System.EventHandler(this.mnuRapStatDok_Click);
			// 
			// mnuRapStatUzyt
			// 
			this.mnuRapStatUzyt.Image = global::DMSForms.Properties.Resources.raport;
			this.mnuRapStatUzyt.Name = "mnuRapStatUzyt";
			this.mnuRapStatUzyt.Size = new System.Drawing.Size(251, 22);
			this.mnuRapStatUzyt.Text = "Statystyka wg użytkowników";
			this.mnuRapStatUzyt.Click += new System.EventHandler(this.mnuRapStatUzyt_Click);
			// 
			// menuPomoc
			// 
			this.menuPomoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuPomocSpis,
			this.menuPomocIndeks,
			this.menuPomocSep1,
			this.menuPomocPodrecznik,
			this.menuPomocSep2,
			this.menuPomocPytanie,
			this.menuPomocSep3,
			this.menuPomocAktywacja,
			this.menuPomocSep4,
			this.menuPomocProgram});
			this.menuPomoc.Name = "menuPomoc";
			this.menuPomoc.Size = new System.Drawing.Size(58, 20);
			this.menuPomoc.Text = "&Pomoc";
			// 
			// menuPomocSpis
			// 
			this.menuPomocSpis.Image = global::DMSForms.Properties.Resources.pomoc;
			this.menuPomocSpis.Name = "menuPomocSpis";
			this.menuPomocSpis.Size = new System.Drawing.Size(267, 22);
			this.menuPomocSpis.Text = "&Spis treści - zasobnik";
			this.menuPomocSpis.Click += new System.EventHandler(this.menuPomocSpis_Click);
			// 
			// menuPomocIndeks
			// 
			this.menuPomocIndeks.Image = ((System.Drawing.Image)(resources.GetObject("menuPomocIndeks.Image")));
			this.menuPomocIndeks.ImageTransparentColor = System.Drawing.Color.Black;
			this.menuPomocIndeks.Name = "menuPomocIndeks";
			this.menuPomocIndeks.Size = new System.Drawing.Size(267, 22);
			this.menuPomocIndeks.Text = "&Indeks, szukaj - okno";
			this.menuPomocIndeks.Click += new System.EventHandler(this.menuPomocIndeks_Click);
			// 
			// menuPomocSep1
			// 
			this.menuPomocSep1.Name = "menuPomocSep1";
			this.menuPomocSep1.Size = new System.Drawing.Size(264, 6);
			// 
			// menuPomocPodrecznik
			// 
			this.menuPomocPodrecznik.Image = global::DMSForms.Properties.Resources.pdf;
			this.menuPomocPodrecznik.Name = "menuPomocPodrecznik";
			this.menuPomocPodrecznik.Size = new System.Drawing.Size(267, 22);
			this.menuPomocPodrecznik.Text = "Podręcznik użytkownika (pdf)";
			this.menuPomocPodrecznik.Click += new System.EventHandler(this.menuPomocPodrecznik_Click);
			// 
			// menuPomocSep2
			// 
			this.menuPomocSep2.Name = "menuPomocSep2";
			this.menuPomocSep2.Size = new System.Drawing.Size(264, 6);
			// 
			// menuPomocPytanie
			// 
			this.menuPomocPytanie.Image = global::DMSForms.Properties.Resources.pytanie;
			this.menuPomocPytanie.Name = "menuPomocPytanie";
			this.menuPomocPytanie.Size = new System.Drawing.Size(267, 22);
			this.menuPomocPytanie.Text = "Mam pytanie, problem (E-mail)";
			this.menuPomocPytanie.Click += new System.EventHandler(this.menuPomocPytanie_Click);
			// 
			// menuPomocSep3
			// 
			this.menuPomocSep3.Name = "menuPomocSep3";
			this.menuPomocSep3.Size = new System.Drawing.Size(264, 6);
			// 
			// menuPomocAktywacja
			// 
			this.menuPomocAktywacja.Image = global::DMSForms.Properties.Resources.aktywacja;
			this.menuPomocAktywacja.Name = "menuPomocAktywacja";
			this.menuPomocAktywacja.Size = new System.Drawing.Size(267, 22);
			this.menuPomocAktywacja.Text = "Aktywacja licencji";
			this.menuPomocAktywacja.Click += new System.EventHandler(this.menuPomocAktywacja_Click);
			// 
			// menuPomocSep4
			// 
			this.menuPomocSep4.Name = "menuPomocSep4";
			this.menuPomocSep4.Size = new System.Drawing.Size(264, 6);
			// 
			// menuPomocProgram
			// 
			this.menuPomocProgram.Name = "menuPomocProgram";
			this.menuPomocProgram.Size = new System.Drawing.Size(267, 22);
			this.menuPomocProgram.Text = "&O programie...";
			this.menuPomocProgram.Click += new System.EventHandler(this.menuPomocProgram_Click);
			// 
			// statusMenu
			// 
			this.statusMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusUser,
			this.statusLabel});
			this.statusMenu.Location = new System.Drawing.Point(0, 440);
			this.statusMenu.Name = "statusMenu";
			this.statusMenu.Size = new System.Drawing.Size(790, 22);
			this.statusMenu.TabIndex = 8;
			this.statusMenu.Text = "mdiStatus";
			// 
			// statusUser
			// 
			this.statusUser.Image = global::DMSForms.Properties.Resources.uzytkownik;
			this.statusUser.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.statusUser.Name = "statusUser";
			this.statusUser.Size = new System.Drawing.Size(139, 20);
			this.statusUser.Text = "baza / użytkownik";
			this.statusUser.Click += new System.EventHandler(this.statusUser_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// treeMenu
			// 
			this.treeMenu.AllowDrop = true;
			this.treeMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeMenu.HideSelection = false;
			this.treeMenu.Location = new System.Drawing.Point(0, 32);
			this.treeMenu.Name = "treeMenu";
			this.treeMenu.Size = new System.Drawing.Size(193, 384);
			this.treeMenu.TabIndex = 9;
			this.treeMenu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseDoubleClick);
			this.treeMenu.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeMenu_AfterLabelEdit);
			this.treeMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeMenu_MouseUp);
			this.treeMenu.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeMenu_DragDrop);
			this.treeMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMenu_AfterSelect);
			this.treeMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeMenu_MouseDown);
			this.treeMenu.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeMenu_DragEnter);
			this.treeMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseClick);
			this.treeMenu.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeMenu_BeforeLabelEdit);
			this.treeMenu.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeMenu_BeforeSelect);
			this.treeMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeMenu_KeyDown);
			this.treeMenu.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeMenu_ItemDrag);
			this.treeMenu.DragOver += new System.Windows.Forms.DragEventHandler(this.treeMenu_DragOver);
			// 
			// splitTree
			// 
			this.splitTree.Location = new System.Drawing.Point(193, 24);
			this.splitTree.MinExtra = 0;
			this.splitTree.MinSize = 0;
			this.splitTree.Name = "splitTree";
			this.splitTree.Size = new System.Drawing.Size(2, 416);
			this.splitTree.TabIndex = 10;
			this.splitTree.TabStop = false;
			// 
			// panPanel
			// 
			this.panPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.panPanel.Location = new System.Drawing.Point(785, 24);
			this.panPanel.Name = "panPanel";
			this.panPanel.Size = new System.Drawing.Size(5, 416);
			this.panPanel.TabIndex = 11;
			this.panPanel.VisibleChanged += new System.EventHandler(this.panPanel_VisibleChanged);
			// 
			// splitPanel
			// 
			this.splitPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitPanel.Location = new System.Drawing.Point(782, 24);
			this.splitPanel.Name = "splitPanel";
			this.splitPanel.Size = new System.Drawing.Size(3, 416);
			this.splitPanel.TabIndex = 12;
			this.splitPanel.TabStop = false;
			// 
			// panWczytaj
			// 
			this.panWczytaj.Dock = System.Windows.Forms.DockStyle.Right;
			this.panWczytaj.Location = new System.Drawing.Point(777, 24);
			this.panWczytaj.Name = "panWczytaj";
			this.panWczytaj.Size = new System.Drawing.Size(5, 416);
			this.panWczytaj.TabIndex = 13;
			this.panWczytaj.VisibleChanged += new System.EventHandler(this.panWczytaj_VisibleChanged);
			// 
			// splitWczytaj
			// 
			this.splitWczytaj.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitWczytaj.Location = new System.Drawing.Point(774, 24);
			this.splitWczytaj.Name = "splitWczytaj";
			this.splitWczytaj.Size = new System.Drawing.Size(3, 416);
			this.splitWczytaj.TabIndex = 14;
			this.splitWczytaj.TabStop = false;
			// 
			// menuTree
			// 
			this.menuTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.menuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuTreeItemRozwin,
			this.MenuTreeItemSep1,
			this.MenuTreeItemNowy,
			this.MenuTreeItemNowaGrupa,
			this.MenuTreeItemUsun,
			this.MenuTreeItemNazwa,
			this.MenuTreeItemSep3,
			this.MenuTreeItemKopiuj,
			this.MenuTreeItemWklej,
			this.MenuTreeItemSep2,
			this.MenuTreeItemWlas});
			this.menuTree.Name = "ContextMenuTree";
			this.menuTree.Size = new System.Drawing.Size(166, 198);
			// 
			// MenuTreeItemRozwin
			// 
			this.MenuTreeItemRozwin.Image = global::DMSForms.Properties.Resources.rozwin;
			this.MenuTreeItemRozwin.Name = "MenuTreeItemRozwin";
			this.MenuTreeItemRozwin.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemRozwin.Text = "Rozwiń";
			this.MenuTreeItemRozwin.Click += new System.EventHandler(this.MenuTreeItemRozwin_Click);
			// 
			// MenuTreeItemSep1
			// 
			this.MenuTreeItemSep1.Name = "MenuTreeItemSep1";
			this.MenuTreeItemSep1.Size = new System.Drawing.Size(162, 6);
			// 
			// MenuTreeItemNowy
			// 
			this.MenuTreeItemNowy.Image = global::DMSForms.Properties.Resources.dodaj;
			this.MenuTreeItemNowy.Name = "MenuTreeItemNowy";
			this.MenuTreeItemNowy.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemNowy.Text = "Nowy";
			this.MenuTreeItemNowy.Click += new System.EventHandler(this.MenuTreeItemNowy_Click);
			// 
			// MenuTreeItemNowaGrupa
			// 
			this.MenuTreeItemNowaGrupa.Name = "MenuTreeItemNowaGrupa";
			this.MenuTreeItemNowaGrupa.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemNowaGrupa.Text = "Nowa grupa";
			this.MenuTreeItemNowaGrupa.Click += new System.EventHandler(this.MenuTreeItemNowaGrupa_Click);
			// 
			// MenuTreeItemUsun
			// 
			this.MenuTreeItemUsun.Image = global::DMSForms.Properties.Resources.usun;
			this.MenuTreeItemUsun.Name = "MenuTreeItemUsun";
			this.MenuTreeItemUsun.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemUsun.Text = "Usuń";
			this.MenuTreeItemUsun.Click += new System.EventHandler(this.MenuTreeItemUsun_Click);
			// 
			// MenuTreeItemNazwa
			// 
			this.MenuTreeItemNazwa.Image = global::DMSForms.Properties.Resources.edycja;
			this.MenuTreeItemNazwa.Name = "MenuTreeItemNazwa";
			this.MenuTreeItemNazwa.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemNazwa.Text = "Zmień nazwę";
			this.MenuTreeItemNazwa.Click += new System.EventHandler(this.MenuTreeItemNazwa_Click);
			// 
			// MenuTreeItemSep3
			// 
			this.MenuTreeItemSep3.Name = "MenuTreeItemSep3";
			this.MenuTreeItemSep3.Size = new System.Drawing.Size(162, 6);
			// 
			// MenuTreeItemKopiuj
			// 
			this.MenuTreeItemKopiuj.Image = global::DMSForms.Properties.Resources.kopiuj;
			this.MenuTreeItemKopiuj.Name = "MenuTreeItemKopiuj";
			this.MenuTreeItemKopiuj.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemKopiuj.Text = "Kopiuj";
			this.MenuTreeItemKopiuj.Click += new System.EventHandler(this.MenuTreeItemKopiuj_Click);
			// 
			// MenuTreeItemWklej
			// 
			this.MenuTreeItemWklej.Image = global::DMSForms.Properties.Resources.wklej;
			this.MenuTreeItemWklej.Name = "MenuTreeItemWklej";
			this.MenuTreeItemWklej.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemWklej.Text = "Wklej";
			this.MenuTreeItemWklej.Click += new System.EventHandler(this.MenuTreeItemWklej_Click);
			// 
			// MenuTreeItemSep2
			// 
			this.MenuTreeItemSep2.Name = "MenuTreeItemSep2";
			this.MenuTreeItemSep2.Size = new System.Drawing.Size(162, 6);
			// 
			// MenuTreeItemWlas
			// 
			this.MenuTreeItemWlas.Image = global::DMSForms.Properties.Resources.wlasciwosci;
			this.MenuTreeItemWlas.Name = "MenuTreeItemWlas";
			this.MenuTreeItemWlas.Size = new System.Drawing.Size(165, 22);
			this.MenuTreeItemWlas.Text = "Właściwości";
			this.MenuTreeItemWlas.Click += new System.EventHandler(this.MenuTreeItemWlas_Click);
			// 
			// mnuTree2
			// 
			this.mnuTree2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuTree2Odswiez,
			this.mnuTree2Sep1,
			this.menuTree2Ustawienia,
			this.mnuTree2Sep3,
			this.menuTree2Szerokosc});
			this.mnuTree2.Name = "cMenuStripTree2";
			this.mnuTree2.Size = new System.Drawing.Size(246, 82);
			// 
			// menuTree2Odswiez
			// 
			this.menuTree2Odswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.menuTree2Odswiez.Name = "menuTree2Odswiez";
			this.menuTree2Odswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.menuTree2Odswiez.Size = new System.Drawing.Size(245, 22);
			this.menuTree2Odswiez.Text = "Odśwież";
			this.menuTree2Odswiez.Click += new System.EventHandler(this.menuTree2Odswiez_Click);
			// 
			// mnuTree2Sep1
			// 
			this.mnuTree2Sep1.Name = "mnuTree2Sep1";
			this.mnuTree2Sep1.Size = new System.Drawing.Size(242, 6);
			// 
			// menuTree2Ustawienia
			// 
			this.menuTree2Ustawienia.Name = "menuTree2Ustawienia";
			this.menuTree2Ustawienia.Size = new System.Drawing.Size(245, 22);
			this.menuTree2Ustawienia.Text = "Wygląd menu...";
			this.menuTree2Ustawienia.Click += new System.EventHandler(this.menuTree2Ustawienia_Click);
			// 
			// mnuTree2Sep3
			// 
			this.mnuTree2Sep3.Name = "mnuTree2Sep3";
			this.mnuTree2Sep3.Size = new System.Drawing.Size(242, 6);
			// 
			// menuTree2Szerokosc
			// 
			this.menuTree2Szerokosc.Image = global::DMSForms.Properties.Resources.zapisz_wyglad;
			this.menuTree2Szerokosc.Name = "menuTree2Szerokosc";
			this.menuTree2Szerokosc.Size = new System.Drawing.Size(245, 22);
			this.menuTree2Szerokosc.Text = "Zapamiętaj wygląd menu...";
			this.menuTree2Szerokosc.Click += new System.EventHandler(this.menuTree2Szerokosc_Click);
			// 
			// mnuTreeUser
			// 
			this.mnuTreeUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuTreeUserRozwin,
			this.mnuTreeUserSep1,
			this.mnuTreeUserOdswiez});
			this.mnuTreeUser.Name = "mnuTreeUser";
			this.mnuTreeUser.Size = new System.Drawing.Size(138, 54);
			// 
			// mnuTreeUserRozwin
			// 
			this.mnuTreeUserRozwin.Image = global::DMSForms.Properties.Resources.rozwin;
			this.mnuTreeUserRozwin.Name = "mnuTreeUserRozwin";
			this.mnuTreeUserRozwin.Size = new System.Drawing.Size(137, 22);
			this.mnuTreeUserRozwin.Text = "Rozwiń";
			this.mnuTreeUserRozwin.Click += new System.EventHandler(this.mnuTreeUserRozwin_Click);
			// 
			// mnuTreeUserSep1
			// 
			this.mnuTreeUserSep1.Name = "mnuTreeUserSep1";
			this.mnuTreeUserSep1.Size = new System.Drawing.Size(134, 6);
			// 
			// mnuTreeUserOdswiez
			// 
			this.mnuTreeUserOdswiez.Image = global::DMSForms.Properties.Resources.odswiez;
			this.mnuTreeUserOdswiez.Name = "mnuTreeUserOdswiez";
			this.mnuTreeUserOdswiez.Size = new System.Drawing.Size(137, 22);
			this.mnuTreeUserOdswiez.Text = "Odśwież";
			this.mnuTreeUserOdswiez.Click += new System.EventHandler(this.mnuTreeUserOdswiez_Click);
			// 
			// panTree
			// 
			this.panTree.Controls.Add(this.treeMenu);
			this.panTree.Controls.Add(this.toolTree);
			this.panTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.panTree.Location = new System.Drawing.Point(0, 24);
			this.panTree.Name = "panTree";
			this.panTree.Size = new System.Drawing.Size(193, 416);
			this.panTree.TabIndex = 16;
			// 
			// toolTree
			// 
			this.toolTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolTreeTryb});
			this.toolTree.Location = new System.Drawing.Point(0, 0);
			this.toolTree.Name = "toolTree";
			this.toolTree.Padding = new System.Windows.Forms.Padding(0, 2, 1, 2);
			this.toolTree.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolTree.Size = new System.Drawing.Size(193, 32);
			this.toolTree.TabIndex = 11;
			this.toolTree.Text = "toolTree";
			// 
			// toolTreeTryb
			// 
			this.toolTreeTryb.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolTreeTryb.Name = "toolTreeTryb";
			this.toolTreeTryb.Padding = new System.Windows.Forms.Padding(5, 3, 0, 2);
			this.toolTreeTryb.Size = new System.Drawing.Size(116, 25);
			this.toolTreeTryb.Text = "Tryb użytkownika";
			this.toolTreeTryb.ToolTipText = "Zmiana trybu pracy programu";
			this.toolTreeTryb.Click += new System.EventHandler(this.toolTreeTryb_Click);
			// 
			// mdiMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(790, 462);
			this.Controls.Add(this.splitWczytaj);
			this.Controls.Add(this.panWczytaj);
			this.Controls.Add(this.splitPanel);
			this.Controls.Add(this.panPanel);
			this.Controls.Add(this.splitTree);
			this.Controls.Add(this.panTree);
			this.Controls.Add(this.mnuForms);
			this.Controls.Add(this.statusMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "mdiMenu";
			this.Text = "DMS Forms";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.mdiMenu_Load);
			this.Shown += new System.EventHandler(this.mdiMenu_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiMenu_FormClosing);
			this.mnuForms.ResumeLayout(false);
			this.mnuForms.PerformLayout();
			this.statusMenu.ResumeLayout(false);
			this.statusMenu.PerformLayout();
			this.menuTree.ResumeLayout(false);
			this.mnuTree2.ResumeLayout(false);
			this.mnuTreeUser.ResumeLayout(false);
			this.panTree.ResumeLayout(false);
			this.panTree.PerformLayout();
			this.toolTree.ResumeLayout(false);
			this.toolTree.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip mnuForms;
		private System.Windows.Forms.ToolStripMenuItem mnuKartoteka;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaRejestry;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaUzytkownicy;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaZamknij;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedzia;
		private System.Windows.Forms.StatusStrip statusMenu;
		private System.Windows.Forms.TreeView treeMenu;
		private System.Windows.Forms.Splitter splitTree;
		private System.Windows.Forms.Panel panPanel;
		private System.Windows.Forms.Splitter splitPanel;
		private System.Windows.Forms.Panel panWczytaj;
		private System.Windows.Forms.Splitter splitWczytaj;
		private System.Windows.Forms.ToolStripSeparator mnuKartotekaSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaParProg;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaParBazy;
		private System.Windows.Forms.ToolStripSeparator mnuNarzedziaSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaAktualizacje;
		private System.Windows.Forms.ToolStripMenuItem mnuWidok;
		private System.Windows.Forms.ToolStripMenuItem mnuWidokMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuWidokStatus;
		private System.Windows.Forms.ToolStripSeparator mnuWidokSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuWidokTrybAdmin;
		private System.Windows.Forms.ToolStripMenuItem mnuWidokTrybUser;
		private System.Windows.Forms.ContextMenuStrip menuTree;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemRozwin;
		private System.Windows.Forms.ToolStripSeparator MenuTreeItemSep1;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemNowy;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemNowaGrupa;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemUsun;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemNazwa;
		private System.Windows.Forms.ToolStripSeparator MenuTreeItemSep2;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemWlas;
		private System.Windows.Forms.ContextMenuStrip mnuTree2;
		private System.Windows.Forms.ToolStripMenuItem menuTree2Ustawienia;
		private System.Windows.Forms.ToolStripMenuItem menuTree2Szerokosc;
		private System.Windows.Forms.ToolStripSeparator mnuTree2Sep1;
		private System.Windows.Forms.ToolStripMenuItem menuTree2Odswiez;
		private System.Windows.Forms.ToolStripMenuItem menuEdycja;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator mnuTree2Sep3;
		private System.Windows.Forms.ToolStripMenuItem mnuRaporty;
		private System.Windows.Forms.ToolStripMenuItem mnuRapRejDokumenty;
		private System.Windows.Forms.ToolStripSeparator mnuRapSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyRej;
		private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyUzyt;
		private System.Windows.Forms.ToolStripMenuItem mnuRapGrupyDok;
		private System.Windows.Forms.ToolStripSeparator mnuRapSep2;
		private System.Windows.Forms.ToolStripMenuItem mnuRapRejestry;
		private System.Windows.Forms.ToolStripMenuItem mnuRapUzytkownicy;
		private System.Windows.Forms.ToolStripMenuItem mnuRapDokumenty;
		private System.Windows.Forms.ToolStripSeparator mnuRapSep3;
		private System.Windows.Forms.ToolStripMenuItem mnuRapStatDok;
		private System.Windows.Forms.ToolStripMenuItem mnuRapStatUzyt;
		private System.Windows.Forms.ToolStripMenuItem menuPomoc;
		private System.Windows.Forms.ToolStripMenuItem menuPomocSpis;
		private System.Windows.Forms.ToolStripMenuItem menuPomocIndeks;
		private System.Windows.Forms.ToolStripSeparator menuPomocSep1;
		private System.Windows.Forms.ToolStripMenuItem menuPomocPytanie;
		private System.Windows.Forms.ToolStripSeparator menuPomocSep2;
		private System.Windows.Forms.ToolStripMenuItem menuPomocAktywacja;
		private System.Windows.Forms.ToolStripSeparator menuPomocSep3;
		private System.Windows.Forms.ToolStripMenuItem menuPomocProgram;
		private System.Windows.Forms.ContextMenuStrip mnuTreeUser;
		private System.Windows.Forms.ToolStripSeparator mnuTreeUserSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeUserOdswiez;
		private System.Windows.Forms.ToolStripMenuItem mnuTreeUserRozwin;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaArchiwizator;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaBazy;
		private System.Windows.Forms.ToolStripSeparator mnuNarzedziaSep2;
		private System.Windows.Forms.ToolStripSeparator mnuNarzedziaSep3;
		private System.Windows.Forms.ToolStripDropDownButton statusUser;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaDrukuj;
		private System.Windows.Forms.ToolStripSeparator mnuKartotekaSep2;
		private System.Windows.Forms.ToolStripMenuItem menuPomocPodrecznik;
		private System.Windows.Forms.ToolStripSeparator menuPomocSep4;
		private System.Windows.Forms.ToolStripMenuItem mnuSlowniki;
		private System.Windows.Forms.ToolStripMenuItem mnuSloKontrahenci;
		private System.Windows.Forms.ToolStripMenuItem mnuSloKonGrupy;
		private System.Windows.Forms.ToolStripSeparator mnuSloSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuSloPrzedstawiciele;
		private System.Windows.Forms.ToolStripMenuItem mnuSloPrzedGrupy;
		private System.Windows.Forms.Panel panTree;
		private System.Windows.Forms.ToolStrip toolTree;
		private System.Windows.Forms.ToolStripButton toolTreeTryb;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaImport;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaWidoki;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaWidPola;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaWidDecyzje;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaWidPliki;
		private System.Windows.Forms.ToolStripMenuItem mnuKartotekaWidObieg;
		private System.Windows.Forms.ToolStripMenuItem mnuNarzedziaParUser;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemKopiuj;
		private System.Windows.Forms.ToolStripMenuItem MenuTreeItemWklej;
		private System.Windows.Forms.ToolStripSeparator MenuTreeItemSep3;
	}
}
