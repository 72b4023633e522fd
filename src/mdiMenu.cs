/*
 * Runs the program's main MDI window. After login it builds a tree menu of registers and users,
 * and in admin mode of documents too, and turns a tree selection into a child window that is
 * opened or reused. Node tags are short strings: the first character gives the node class, the
 * second the family ('d', 'u' or 's'), the third is usually 'x', and the tail is a numeric id.
 * Most handlers branch on these tags. Startup runs Load and then Shown, which performs the
 * licence, login, version and schema steps before building the tree. The blok_after flag keeps
 * AfterSelect from opening windows while code changes the selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DMSForms
{
	public partial class mdiMenu : Form
	{
	/// <summary>
	/// Node that the last right-click or double-click landed on. Expand, new, delete, rename,
	/// properties and paste all act on this node instead of on the current selection. A full tree
	/// rebuild replaces every node, so after OdswiezTree this reference points at a node that is no
	/// longer in the tree.
	/// </summary>
	private TreeNode right_aktnode = null;
	/// <summary>
	/// Cached child windows, one reference per kind. Before reuse, each is checked with IsDisposed
	/// and dropped if disposed. ZamknijOknaMDI closes, disposes and nulls them.
	/// </summary>
	private karFORMS form_dok = null;
	private karSWKON form_kon = null;
	private karSWPRZ form_prz = null;
	private karWIDOK form_wid = null;
	private panWydruk form_druk = null;
	/// <summary>
	/// While true, treeMenu_AfterSelect returns at once, so selection changes made by code (tree
	/// rebuild, right-click, drag hover, restoring the saved look) never open windows. It starts
	/// true so nothing loads before Shown finishes. TreeMenuPopulate, MouseUp, DragDrop and the end
	/// of the right-click handler set it back to false.
	/// </summary>
	private bool blok_after = true;
	/// <summary>
	/// Full tag of the node being dragged, captured in ItemDrag. DragOver compares its family
	/// character with each target's, and DragDrop parses the record id from its tail.
	/// </summary>
	private string treeMenu_DragSourceTag = "";
	/// <summary>
	/// Tag of the node most recently loaded into the karFORMS window; it is passed both to the
	/// constructor and to UstawRejestr.
	/// </summary>
	private string akt_treemenu_tag = "";
	/// <summary>
	/// Suffix appended back onto the selected node's text when a user-mode label edit is dropped or
	/// its rename update fails.
	/// </summary>
	private string akt_node_liczdok = "";
	/// <summary>
	/// Copy buffer for the tree's Kopiuj and Wklej items. kop_rejestr stays 0 unless a record node
	/// (tag starting with 'r') with a numeric id was copied, and 0 keeps pasting disabled.
	/// </summary>
	private int kop_rejestr = 0;
	private string kop_rodzaj = "";
	private string kop_nazwa = "";

	public mdiMenu()
	{
		InitializeComponent();
		// The window size is applied here and again in Load, both times from the start parameters
		// held in ParProg.
		UstawRozmiarOkna();
	}

	/// <summary>
	/// First-run setup that completes before the form is shown. Everything that needs a database
	/// login waits for mdiMenu_Shown.
	/// </summary>
	private void mdiMenu_Load(object sender, EventArgs e)
	{
		// pierwsze uruchomienie
		UstawRozmiarOkna();

		// Regular-style copies of the form font and the menu font are kept in the shared ParProg
		// settings.
		ParProg.FontFrm = new Font(this.Font, FontStyle.Regular);
		ParProg.FontMnu = new Font(mnuForms.Font, FontStyle.Regular);
		// Tree width is read from the registry with "190" as the default. A stored value of 0 or
		// below leaves the designer width in place. Convert.ToInt32 throws on text that is not
		// numeric.
		string txt = FunReg.ProgSubKeyRead("Menu użytkownika", "Szerokosc", "190");
		ParProg.TreeMenuSzerokosc = System.Convert.ToInt32(txt);
		if (ParProg.TreeMenuSzerokosc > 0)
		{ treeMenu.Width = ParProg.TreeMenuSzerokosc; }
		
		// Both side panels, the dictionaries menu and the mode toolbar start hidden. Shown and
		// UstawAdminTryb later decide which of them appear.
		panPanel.Visible = false;
		panWczytaj.Visible = false;
		mnuSlowniki.Visible = false;
		toolTree.Visible = false;
	}

	/// <summary>
	/// Maximizes the window when the stored width is below 1024 or the height below 768. Otherwise
	/// it opens in normal state at the stored size. Example: 1280x1024 gives a 1280x1024 window,
	/// while 1280x700 gives a maximized one. A position is applied only when X or Y is positive, so
	/// (0,0) keeps the system's default placement.
	/// </summary>
	private void UstawRozmiarOkna()
	{
		if (ParProg.OknoStartSzer < 1024 | ParProg.OknoStartWys < 768)
		{ WindowState = FormWindowState.Maximized; return; }

		// After the early return both sizes are at least 1024 and 768, so this branch is the only
		// one left.
		if (ParProg.OknoStartSzer >= 1024 & ParProg.OknoStartWys >= 768)
		{ WindowState = FormWindowState.Normal;
			Size = new Size(ParProg.OknoStartSzer, ParProg.OknoStartWys);
			if (ParProg.OknoStartX > 0 | ParProg.OknoStartY > 0)
			{ Location = new Point(ParProg.OknoStartX, ParProg.OknoStartY); }
		}
	}

	/// <summary>
	/// Startup order that matters. A failed licence check or login closes the window. A failed
	/// version check launches the updater and stops. A failed schema update leaves the form with no
	/// tree. After that come the user settings, report settings, admin mode and view settings, and
	/// only then is the tree built. Building the tree earlier would use the wrong TrybAdmin and the
	/// wrong visibility flags.
	/// </summary>
	private void mdiMenu_Shown(object sender, EventArgs e)
	{
		if (!FunLic.Sprawdz(this))
		{ Close(); return; }
		
		// The dictionaries menu is shown only in the "Premium" edition. Load hid it beforehand.
		if (ParProg.ProgramWersja == "Premium")
		{ mnuSlowniki.Visible = true; }

		// When Login returns false, the else branch closes the main window.
		if (FunBaza.Login() == true)
		{
			// ogólna aktualizacja programu
			if (FunBaza.SprawdzWersje(this) == false)
			{ mnuNarzedziaAktualizacje_Click(null, EventArgs.Empty); return; }

			// po wyjściu z ogólnej aktualizacji aktualizujemy strukturę bazy danych
			if (FunBaza.AktualizacjaStruktury(this) == false)
			{ return; }
			// zawsze odczytujemy parametry z bazy aby użytkownik miał dostęp do zmienionych parametrów
			
			Cursor.Current = Cursors.WaitCursor;
			// Update repaints the form so the wait cursor and the cleared layout show while
			// settings load.
			Update();

			// The Widoki submenu of Kartoteka is also limited to the "Premium" edition.
			if (ParProg.ProgramWersja != "Premium")
			{ mnuKartotekaWidoki.Visible = false; }

			// The status strip shows "connection / user name". The same text is rebuilt after a
			// re-login in statusUser_Click.
			statusMenu.Items["statusUser"].Text = ParBaza.BazaPolaczenie + " / " + ParBaza.UserNazwa;
			ParBaza.OdczytUser(ParBaza.UserLogin);
			ParBaza.OdczytRaport();
			// A non-admin gets the mode toolbar hidden and TrybAdmin forced to false, so admin
			// mode cannot stay on for that user.
			if (ParBaza.UserAdmin == true)
			{
				toolTree.Visible = true;
			}
			else
			{
				toolTree.Visible = false;
				ParProg.TrybAdmin = false;
			}

			Update();
			// UstawAdminTryb and TreeMenuPopulate both read TrybAdmin, so they run only after the
			// admin check has settled it.
			UstawAdminTryb();
			ParProg.OdczytUser();
			UstawWidok();

			// An empty expansion list makes TreeMenuPopulate expand every root. The saved look is
			// applied on top of that afterwards.
			List<string> lista = new List<string>();
			TreeMenuPopulate(lista);

			// ustalanie zapamiętanej długości menu oraz zapamiętanego wyglądu menu
			blok_after = true;
			// blok_after is held true while the saved look is restored and the tree is mirrored
			// into the Kartoteka menu, because the restore may select a start node. That node is
			// then opened once, explicitly, through TreeNodeRefresh.
			FunSys.WygladTreeMenuOdczyt("Menu użytkownika", treeMenu);
			TreeMenuToTopMenu(treeMenu, mnuKartotekaRejestry, mnuKartotekaUzytkownicy);
			blok_after = false;
			if (treeMenu.SelectedNode != null)
			{ TreeNodeRefresh(treeMenu.SelectedNode); }

			Cursor.Current = Cursors.Default;
		}
		else
		{ Close(); }
	}

	// funkcje menu tree ---------------------------------------------------------------------
	private void TreeMenuPopulate(List<string> lista)
	{
		// Rebuilds the whole tree. The tag of the previously selected node is handed to the
		// FunProg family builders and compared with the fixed tags below, so the matching new node
		// is selected again. lista carries expansion state: a root is collapsed only when lista
		// contains its full path followed by "0", for example "Rejestry0".
		string tree_tag = "";
		if (treeMenu.SelectedNode != null)
		{
			if (treeMenu.SelectedNode.Tag != null)
			{ tree_tag = treeMenu.SelectedNode.Tag.ToString(); }
		}

		// Clearing drops every existing node, so any TreeNode reference kept elsewhere stops
		// pointing into the tree.
		treeMenu.Nodes.Clear();
		TreeNode nod0 = new TreeNode();
		// The three root tags "pdx0", "pux0" and "psx0" all have id 0. Other handlers find roots
		// by these exact tags: MenuTreeItemWlas dispatches on them, and TreeNodeRefresh searches
		// for "pux0".
		nod0.Name = "Rejestry"; nod0.Text = "Rejestry"; nod0.Tag = "pdx0";
		treeMenu.Nodes.Add(nod0);
		FunProg.TreeMenuRejestry(treeMenu, nod0, tree_tag, lista);
		// Example: if lista holds "Rejestry0" this root is collapsed. Any other list, including an
		// empty one, leaves it expanded.
		if (lista.IndexOf(nod0.FullPath + "0") >= 0)
		{ nod0.Collapse(); }
		else { nod0.Expand(); }

		TreeNode nod1 = new TreeNode();
		nod1.Name = "Użytkownicy"; nod1.Text = "Użytkownicy"; nod1.Tag = "pux0";
		treeMenu.Nodes.Add(nod1);
		FunProg.TreeMenuUzytkownicy(treeMenu, nod1, tree_tag, lista);
		
		if (lista.IndexOf(nod1.FullPath + "0") >= 0)
		{ nod1.Collapse(); }
		else { nod1.Expand(); }

		// The Dokumenty branch is added only in admin mode. In user mode, the static Słowniki and
		// Widoki branches appear instead, each gated by its own ParProg flag.
		if (ParProg.TrybAdmin == true)
		{
			TreeNode nod2 = new TreeNode();
			nod2.Name = "Dokumenty"; nod2.Text = "Dokumenty"; nod2.Tag = "psx0";
			treeMenu.Nodes.Add(nod2);
			FunProg.TreeMenuDokumenty(treeMenu, nod2, tree_tag, lista);

			if (lista.IndexOf(nod2.FullPath + "0") >= 0)
			{ nod2.Collapse(); }
			else { nod2.Expand(); }
		}
		else
		{
			if (ParProg.TreeMenuSloPokaz)
			{
				TreeNode nodx0 = new TreeNode();
				nodx0.Name = "Słowniki"; nodx0.Text = "Słowniki"; nodx0.Tag = "slo0";
				treeMenu.Nodes.Add(nodx0);
				// No FunProg builder handles these static nodes, so each one is reselected by
				// comparing its fixed tag with the saved tag.
				if (tree_tag == nodx0.Tag.ToString())
				{ treeMenu.SelectedNode = nodx0; }				

				TreeNode nodx1 = new TreeNode();
				nodx1.Name = "Kontrahenci"; nodx1.Text = "Kontrahenci"; nodx1.Tag = "sko0";
				nodx0.Nodes.Add(nodx1);
				if (tree_tag == nodx1.Tag.ToString())
				{ treeMenu.SelectedNode = nodx1; }

				TreeNode nodx2 = new TreeNode();
				nodx2.Name = "Przedstawiciele"; nodx2.Text = "Przedstawiciele"; nodx2.Tag = "spr0";
				nodx0.Nodes.Add(nodx2);
				if (tree_tag == nodx2.Tag.ToString())
				{ treeMenu.SelectedNode = nodx2; }
			}

			if (ParProg.TreeMenuWidPokaz)
			{
				TreeNode nodw0 = new TreeNode();
				nodw0.Name = "Widoki"; nodw0.Text = "Widoki"; nodw0.Tag = "wid0";
				treeMenu.Nodes.Add(nodw0);
				if (tree_tag == nodw0.Tag.ToString())
				{ treeMenu.SelectedNode = nodw0; }				

				TreeNode nodw1 = new TreeNode();
				nodw1.Name = "Pola dokumentów"; nodw1.Text = "Pola dokumentów"; nodw1.Tag = "wpo0";
				nodw0.Nodes.Add(nodw1);
				if (tree_tag == nodw1.Tag.ToString())
				{ treeMenu.SelectedNode = nodw1; }

				TreeNode nodw2 = new TreeNode();
				nodw2.Name = "Decyzje, akceptacje"; nodw2.Text = "Decyzje, akceptacje"; nodw2.Tag = "wde0";
				nodw0.Nodes.Add(nodw2);
				if (tree_tag == nodw2.Tag.ToString())
				{ treeMenu.SelectedNode = nodw2; }

				TreeNode nodw3 = new TreeNode();
				nodw3.Name = "Załączone pliki"; nodw3.Text = "Załączone pliki"; nodw3.Tag = "wpl0";
				nodw0.Nodes.Add(nodw3);
				if (tree_tag == nodw3.Tag.ToString())
				{ treeMenu.SelectedNode = nodw3; }

				TreeNode nodw4 = new TreeNode();
				nodw4.Name = "Obieg dokumentów"; nodw4.Text = "Obieg dokumentów"; nodw4.Tag = "wob0";
				nodw0.Nodes.Add(nodw4);
				if (tree_tag == nodw4.Tag.ToString())
				{ treeMenu.SelectedNode = nodw4; }
			}
		}
		// Ends with blok_after false even when a caller had set it true. Shown and
		// statusUser_Click set it to true again after calling this method.
		blok_after = false;
	}

	/// <summary>
	/// Full rebuild that keeps expansion state. It snapshots the expansion into lista, freezes
	/// painting of the tree with LockWindowUpdate, repopulates, and unlocks by passing IntPtr.Zero.
	/// </summary>
	public void OdswiezTree()
	{
		List<string> lista = new List<string>();
		FunSys.TreeViewToList(treeMenu, ref lista);
		FunSys.LockWindowUpdate(treeMenu.Handle);
		TreeMenuPopulate(lista);
		treeMenu.Update();
		FunSys.LockWindowUpdate(System.IntPtr.Zero);
	}

	/// <summary>
	/// Context-menu and F5 refresh. The wait cursor covers the rebuild.
	/// </summary>
	private void menuTree2Odswiez_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		OdswiezTree();
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Right-click handler. In admin mode it configures and shows the CRUD context menu; in user
	/// mode it selects the node and shows the small expand/refresh menu.
	/// </summary>
	private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			blok_after = true;
			if (e.Node != null)
			{
				// Every context-menu item acts on this stored node, not on the selection.
				right_aktnode = e.Node;
				if (ParProg.TrybAdmin == true)
				{
					// menu popup dla trybu admin
					MenuTreeItemRozwin.Text = "Rozwiń";
					MenuTreeItemKopiuj.Text = "Kopiuj";
					// The Rozwiń item works only on nodes that have children; its caption becomes
					// "Zwiń" when the node is already expanded.
					if (e.Node.Nodes.Count > 0)
					{ MenuTreeItemRozwin.Enabled = true;
						if (e.Node.IsExpanded) { MenuTreeItemRozwin.Text = "Zwiń"; }
					}
					else
					{ MenuTreeItemRozwin.Enabled = false; }

					// All optional items are hidden first. Each branch below then shows only what
					// fits the clicked node, so an item a branch does not mention stays hidden.
					MenuTreeItemNowy.Visible = false;
					MenuTreeItemNowaGrupa.Visible = false;
					MenuTreeItemUsun.Visible = false;
					MenuTreeItemNazwa.Visible = false;
					MenuTreeItemSep2.Visible = false;
					MenuTreeItemWlas.Visible = false;

					string text = e.Node.Text;
					string tag = "";
					// The first two tag characters give class and family; for example, "rdx12"
					// gives "rd". A node without a Tag yields "".
					if (e.Node.Tag != null)
					{ tag = e.Node.Tag.ToString().Substring(0, 2); }
					// Walks up to the root. text2 is the root's text, which tells which family a
					// group node belongs to.
					TreeNode nodeb = e.Node;
					for (; nodeb.Parent != null; nodeb = nodeb.Parent) {}
					string text2 = nodeb.Text;

					// The branch order matters. Record nodes are matched by tag first, then the
					// root by its own text, then anything else under that root. Example: a group
					// "gdx3" under Rejestry is neither "rd" nor titled "Rejestry", so it reaches
					// the text2 branch, where its "gd" prefix shows "Nowy rejestr".
					if (tag == "rd")
					{	
						MenuTreeItemNowy.Visible = false;
						MenuTreeItemNowaGrupa.Visible = false;
						MenuTreeItemUsun.Visible = true;
						MenuTreeItemNazwa.Visible = true;
						MenuTreeItemSep2.Visible = true;
						MenuTreeItemWlas.Visible = true;
						MenuTreeItemWlas.Text = "Właściwości";
						MenuTreeItemNazwa.Text = "Zmień nazwę rejestru";
						MenuTreeItemUsun.Text = "Usuń rejestr";
						MenuTreeItemKopiuj.Text = "Kopiuj rejestr";
						menuTree.Show(treeMenu, e.Location);
					}
					else if (text == "Rejestry")
					{
						MenuTreeItemNowy.Text = "Nowy rejestr";
						MenuTreeItemNowaGrupa.Text = "Nowa grupa rejestrów";
						MenuTreeItemUsun.Text = "Usuń grupę rejestrów";
						MenuTreeItemNowy.Visible = true;
						MenuTreeItemNowaGrupa.Visible = true;
						MenuTreeItemWlas.Visible = true;
						MenuTreeItemSep2.Visible = true;
						MenuTreeItemWlas.Text = "Słownik rejestrów";
						// The paste caption changes only when the copy buffer holds a record.
						// Whether paste is enabled is decided after the branches.
						if (kop_rejestr > 0) { MenuTreeItemWklej.Text = "Wklej rejestr"; }
						menuTree.Show(treeMenu, e.Location);
					}
					else if (text2 == "Rejestry")
					{	
						MenuTreeItemNowy.Text = "Nowy rejestr";
						MenuTreeItemUsun.Text = "Usuń grupę rejestrów";
						MenuTreeItemNazwa.Text = "Zmień nazwę grupy rejestrów";
						if (kop_rejestr > 0) { MenuTreeItemWklej.Text = "Wklej rejestr"; }
						
						if (tag == "gd" )
						{ MenuTreeItemNowy.Visible = true; }
						else
						{ MenuTreeItemSep2.Visible = true;
							MenuTreeItemWlas.Text = "Właściwości"; MenuTreeItemWlas.Visible = true;
						}
						MenuTreeItemUsun.Visible = true;
						MenuTreeItemNazwa.Visible = true;
						menuTree.Show(treeMenu, e.Location);
					}
					else if (tag == "ru")
					{	
						MenuTreeItemNowy.Visible = false;
						MenuTreeItemNowaGrupa.Visible = false;
						MenuTreeItemUsun.Visible = true;
						MenuTreeItemNazwa.Visible = true;
						MenuTreeItemSep2.Visible = true;
						MenuTreeItemWlas.Visible = true;
						MenuTreeItemWlas.Text = "Właściwości";
						MenuTreeItemNazwa.Text = "Zmień nazwę użytkownika";
						MenuTreeItemUsun.Text = "Usuń użytkownika";
						MenuTreeItemKopiuj.Text = "Kopiuj użytkownika";
						menuTree.Show(treeMenu, e.Location);
					}
					else if (text == "Użytkownicy")
					{	
						MenuTreeItemNowy.Text = "Nowy użytkownik";
						MenuTreeItemNowaGrupa.Text = "Nowa grupa użytkowników";
						MenuTreeItemUsun.Text = "Usuń grupę użytkowników";
						MenuTreeItemNowy.Visible = true;
						MenuTreeItemNowaGrupa.Visible = true;
						MenuTreeItemWlas.Visible = true;
						MenuTreeItemSep2.Visible = true;
						MenuTreeItemWlas.Text = "Słownik użytkowników";
						if (kop_rejestr > 0) { MenuTreeItemWklej.Text = "Wklej użytkownika"; }
						menuTree.Show(treeMenu, e.Location);
					}
					else if (text2 == "Użytkownicy")
					{	
						MenuTreeItemNowy.Text = "Nowy użytkownik";
						MenuTreeItemUsun.Text = "Usuń grupę użytkowników";
						MenuTreeItemNazwa.Text = "Zmień nazwę grupy użytkowników";
						if (kop_rejestr > 0) { MenuTreeItemWklej.Text = "Wklej użtkownika"; }
						
						if (tag == "gu" )
						{ MenuTreeItemNowy.Visible = true; }
						else
						{ MenuTreeItemSep2.Visible = true;
							MenuTreeItemWlas.Visible = true; MenuTreeItemWlas.Text = "Właściwości";
						}
						MenuTreeItemUsun.Visible = true;
						MenuTreeItemNazwa.Visible = true;
						menuTree.Show(treeMenu, e.Location);
					}
					else if (tag == "rs")
					{	
						MenuTreeItemNowy.Visible = false;
						MenuTreeItemNowaGrupa.Visible = false;
						MenuTreeItemUsun.Visible = true;
						MenuTreeItemNazwa.Visible = true;
						MenuTreeItemSep2.Visible = true;
						MenuTreeItemWlas.Visible = true;
						MenuTreeItemWlas.Text = "Właściwości";
						MenuTreeItemNazwa.Text = "Zmień nazwę dokumentu";
						MenuTreeItemUsun.Text = "Usuń dokument";
						MenuTreeItemKopiuj.Text = "Kopiuj dokument";
						menuTree.Show(treeMenu, e.Location);
					}
					else if (text == "Dokumenty")
					{	
						MenuTreeItemNowy.Text = "Nowy dokument";
						MenuTreeItemNowaGrupa.Text = "Nowa grupa dokumentów";
						MenuTreeItemUsun.Text = "Usuń grupę dokumentów";
						MenuTreeItemNowy.Visible = true;
						MenuTreeItemNowaGrupa.Visible = true;
						MenuTreeItemWlas.Visible = true;
						MenuTreeItemSep2.Visible = true;
						MenuTreeItemWlas.Text = "Słownik dokumentów";
						if (kop_rejestr > 0) { MenuTreeItemWklej.Text = "Wklej dokument"; }
						menuTree.Show(treeMenu, e.Location);
					}
					else if (text2 == "Dokumenty")
					{	
						MenuTreeItemNowy.Text = "Nowy dokument";
						MenuTreeItemNazwa.Text = "Zmień nazwę grupy dokumentów";
						MenuTreeItemUsun.Text = "Usuń grupę dokumentów";
						if (kop_rejestr > 0) { MenuTreeItemWklej.Text = "Wklej dokument"; }
						
						if (tag == "gs")
						{ MenuTreeItemNowy.Visible = true; }
						else
						{ MenuTreeItemSep2.Visible = true;
							MenuTreeItemWlas.Text = "Właściwości"; MenuTreeItemWlas.Visible = true;
						}
						MenuTreeItemUsun.Visible = true;
						MenuTreeItemNazwa.Visible = true;
						menuTree.Show(treeMenu, e.Location);
					}
					// operacje kopiowania i wklejania
					MenuTreeItemKopiuj.Enabled = (tag.Substring(0, 1) == "r");
					MenuTreeItemWklej.Enabled = false;
					if (kop_rejestr > 0 & tag.Substring(0, 1) != "r" && kop_rodzaj.Substring(1, 1) == tag.Substring(1, 1))
					{ MenuTreeItemWklej.Enabled = true; }
				}
				else
				{
					// menu popup dla trybu użytkownika
					blok_after = false;
					treeMenu.SelectedNode = e.Node;

					// BeforeSelect cancels the selection when the open document cannot be closed.
					// The menu appears only if the selection really moved to the clicked node.
					if (e.Node == treeMenu.SelectedNode)
					{
						mnuTreeUserRozwin.Text = "Rozwiń";
						if (e.Node.Nodes.Count > 0)
						{ mnuTreeUserRozwin.Enabled = true;
							if (e.Node.IsExpanded) { mnuTreeUserRozwin.Text = "Zwiń"; }
						}
						else
						{ mnuTreeUserRozwin.Enabled = false; }

						mnuTreeUser.Show(treeMenu, e.Location);
					}
				}
			}
			blok_after = false;
		}
	}

	/// <summary>
	/// Double-click opens properties only in admin mode, and only for the current selection.
	/// </summary>
	private void treeMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (ParProg.TrybAdmin == false)
		{ return; }
		if (treeMenu.SelectedNode != null)
		{
			right_aktnode = treeMenu.SelectedNode;
			DialogWlasciwosci();
		}
	}

	/// <summary>
	/// Picks a modal dialog from the first two tag characters: "rd" register, "ru" user, "rs"
	/// document. The id is the text after the third character, so "rsx8" gives 8. Other tags do
	/// nothing. While the dialog is open the node is drawn highlighted. An OK result triggers a
	/// full tree rebuild.
	/// </summary>
	private void DialogWlasciwosci()
	{
		if (right_aktnode.Tag.ToString().Substring(0, 2) == "rd")
		{
			right_aktnode.BackColor = SystemColors.MenuHighlight;
			right_aktnode.ForeColor = SystemColors.HighlightText;
			int rej_id = Convert.ToInt32(right_aktnode.Tag.ToString().Substring(3));
			Form dlg2 = new dlgWlasRejestr(rej_id, right_aktnode.Text);
			// The dialog is placed just right of the tree, measured from the main window's
			// position.
			dlg2.Left = this.Left + treeMenu.Width + 20;
			dlg2.Top = this.Top + 70;
			dlg2.ShowDialog(this);
			if (dlg2.DialogResult == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;
				OdswiezTree();
				Cursor.Current = Cursors.Default;
			}
			right_aktnode.ForeColor = SystemColors.WindowText;
			right_aktnode.BackColor = SystemColors.Window;
		}
		else if (right_aktnode.Tag.ToString().Substring(0, 2) == "ru")
		{
			right_aktnode.BackColor = SystemColors.MenuHighlight;
			right_aktnode.ForeColor = SystemColors.HighlightText;
			int user_id = Convert.ToInt32(right_aktnode.Tag.ToString().Substring(3));
			Form dlg3 = new dlgWlasUser(user_id);
			dlg3.Left = this.Left + treeMenu.Width + 20;
			dlg3.Top = this.Top + 80;
			dlg3.ShowDialog(this);
			if (dlg3.DialogResult == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;
				OdswiezTree();
				Cursor.Current = Cursors.Default;
			}
			right_aktnode.ForeColor = SystemColors.WindowText;
			right_aktnode.BackColor = SystemColors.Window;
		}
		else if (right_aktnode.Tag.ToString().Substring(0, 2) == "rs")
		{
			right_aktnode.BackColor = SystemColors.MenuHighlight;
			right_aktnode.ForeColor = SystemColors.HighlightText;
			int dok_id = Convert.ToInt32(right_aktnode.Tag.ToString().Substring(3));
			Form dlg4 = new dlgWlasDok(dok_id, right_aktnode.Text);
			dlg4.Left = this.Left + treeMenu.Width + 30;
			dlg4.Top = this.Top + 100;
			dlg4.ShowDialog(this);
			if (dlg4.DialogResult == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;
				OdswiezTree();
				Cursor.Current = Cursors.Default;
			}
			right_aktnode.ForeColor = SystemColors.WindowText;
			right_aktnode.BackColor = SystemColors.Window;
		}
	}

	/// <summary>
	/// Loads the window that belongs to a node. In user mode, register and user nodes open the
	/// karFORMS document window. View, contractor and representative nodes open their own windows.
	/// Selecting the node first keeps the tree and the window in step.
	/// </summary>
	private void TreeNodeRefresh(TreeNode node)
	{
		if (node != null)
		{	
			// odczyt parametrów z node
			treeMenu.SelectedNode = node;
			string tag1 = node.Tag.ToString().Substring(0, 1);
			int id = 0;
			int id2 = 0;
			
			// menutag and status come from FunProg helpers. Below, only menutag's second and third
			// characters and its tail from index 3 are read.
			string menutag = FunProg.TreeMenuNodeTag(node);
			int status = FunProg.TreeMenuNodeStatus(node);

			// This branch runs in user mode for classes p (root), r (record) and g (group).
			// Everything else, including every admin-mode node, falls through to the view and
			// dictionary branch.
			if (ParProg.TrybAdmin == false & (tag1 == "p" | tag1 == "r" | tag1 == "g"))
			{
				// tryb użytkownika zwykłego, p = parent, r - rejestr, g - grupa rejestrów

				if (tag1 == "g") { id2 = Convert.ToInt32(menutag.Substring(3)); }
				else { id = Convert.ToInt32(menutag.Substring(3)); }
				
				// Just before this, a group's number goes to id2 and any other node's number goes
				// to id. For example, a menutag of "gdx3" gives id2 = 3 and id = 0. tag2 is the
				// family and tag3 the third character.
				string tag2 = menutag.Substring(1, 1);
				string tag3 = menutag.Substring(2, 1);
				string tip  = node.ToolTipText;
				
				// Only the register ('d') and user ('u') families open the document window.
				if (tag2 == "d" | tag2 == "u")
				{
					// Builds a comma list of distinct record ids from children and grandchildren,
					// cutting grandchild tags at the first '_'. Trace: children "rdx3" and "rdx5"
					// plus a grandchild "rdx3_7" give "3,5,", which is trimmed to "3,5". Wrapping
					// the list in commas for the search keeps "13" from matching ",3,".
					string uprawnione = "";
					foreach (TreeNode nodel1 in node.Nodes)
					{
						if (nodel1.Tag.ToString().Substring(0,1) == "r" &&
							("," + uprawnione + ",").IndexOf("," + nodel1.Tag.ToString().Substring(3) + ",") == -1)
							{ uprawnione = uprawnione + nodel1.Tag.ToString().Substring(3) + "," ; }

						foreach (TreeNode nodel2 in nodel1.Nodes)
						{
							if (nodel2.Tag.ToString().Substring(0,1) == "r")
							{
								string id2r = nodel2.Tag.ToString();
								if (id2r.IndexOf("_") > 0)
								{ id2r = id2r.Substring(0, id2r.IndexOf("_")); }

								if (("," + uprawnione + ",").IndexOf("," + id2r.Substring(3) + ",") == -1)
								{ uprawnione = uprawnione + id2r.Substring(3) + "," ; }
							}
						}
					}
					if (uprawnione.Length > 0)
					{ uprawnione = uprawnione.Substring(0, uprawnione.Length - 1) ; }

					// Holding Ctrl while selecting passes modyfikacja = true to UstawRejestr.
					bool modyfikacja = ModifierKeys == Keys.Control;
					akt_treemenu_tag = node.Tag.ToString();
					if (form_dok != null)
					{ if (form_dok.IsDisposed) form_dok = null; }

					// A new document window is created with painting frozen. The side panel is
					// emptied and every other cached MDI window is closed first. The window is
					// shown maximized and then loaded through UstawRejestr. An existing window is
					// simply reloaded with the new node.
					if (form_dok == null)
					{
						FunSys.LockWindowUpdate(this.Handle);
						ZasobnikUsun();
						ZamknijOknaMDI("");
						form_dok = new karFORMS(panWczytaj, panPanel, treeMenu, id,
							akt_treemenu_tag, node.Text, node.FullPath,
							tag1, id2, tag2, tag3, status, tip, uprawnione);
						form_dok.MdiParent = this;
						form_dok.Width = this.Width;
						form_dok.Height = this.Height;
						form_dok.WindowState = FormWindowState.Maximized;

						form_dok.Show();
						form_dok.UstawRejestr(id, akt_treemenu_tag, node.Text, node.FullPath,
							tag1, id2, tag2, tag3, status, tip, uprawnione, modyfikacja);
						Update();
						FunSys.LockWindowUpdate(System.IntPtr.Zero);

						return;
					}
					else
					{
						form_dok.UstawRejestr(id, akt_treemenu_tag, node.Text, node.FullPath,
							tag1, id2, tag2, tag3, status, tip, uprawnione, modyfikacja);
						form_dok.Show();
					}
				}
			}
			else
			{
				// tryb użytkownika admin/okna
				if (treeMenu.SelectedNode.Text == "Pola dokumentów" |
					treeMenu.SelectedNode.Text == "Decyzje, akceptacje" |
					treeMenu.SelectedNode.Text == "Załączone pliki" |
					treeMenu.SelectedNode.Text == "Obieg dokumentów")
				{
					if (form_wid != null)
					{ if (form_wid.IsDisposed) form_wid = null; }

					string uprawnione = "";
					TreeNode nodem = null;
					// The users root is found by its fixed tag. Without it the permission list
					// stays empty. The list is built the same way as in the document branch above.
					foreach (TreeNode nodel1 in treeMenu.Nodes)
					{ if (nodel1.Tag.ToString() == "pux0") { nodem = nodel1; break; } }
					if (nodem != null)
					{
						foreach (TreeNode nodel1 in nodem.Nodes)
						{
							if (nodel1.Tag.ToString().Substring(0,1) == "r" &&
								("," + uprawnione + ",").IndexOf("," + nodel1.Tag.ToString().Substring(3) + ",") == -1)
							{ uprawnione = uprawnione + nodel1.Tag.ToString().Substring(3) + "," ; }

							foreach (TreeNode nodel2 in nodel1.Nodes)
							{
								if (nodel2.Tag.ToString().Substring(0,1) == "r")
								{
									string id2r = nodel2.Tag.ToString();
									if (id2r.IndexOf("_") > 0)
									{ id2r = id2r.Substring(0, id2r.IndexOf("_")); }

									if (("," + uprawnione + ",").IndexOf("," + id2r.Substring(3) + ",") == -1)
									{ uprawnione = uprawnione + id2r.Substring(3) + "," ; }
								}
							}
						}
					}
					if (uprawnione.Length > 0)
					{ uprawnione = uprawnione.Substring(0, uprawnione.Length - 1) ; }

					// The view window is created once and told which view to show. Later
					// selections only call UstawWidok and bring the window to the front.
					if (form_wid == null)
					{
						FunSys.LockWindowUpdate(this.Handle);
						ZasobnikUsun();
						ZamknijOknaMDI("");
						form_wid = new karWIDOK(panWczytaj, panPanel, treeMenu, treeMenu.SelectedNode.Text);
						form_wid.MdiParent = this;
						form_wid.Width = this.Width;
						form_wid.Height = this.Height;
						form_wid.WindowState = FormWindowState.Maximized;

						form_wid.Show();
						form_wid.UstawWidok(treeMenu.SelectedNode.Text, uprawnione);
						Update();
						FunSys.LockWindowUpdate(System.IntPtr.Zero);
					}
					else
					{
						form_wid.UstawWidok(treeMenu.SelectedNode.Text, uprawnione);
						form_wid.Show(); form_wid.BringToFront();
					}
				}
				else if (treeMenu.SelectedNode.Text == "Kontrahenci")
				{
					// Contractor and representative nodes reuse the menu handlers, passing null
					// arguments, with painting frozen while they run.
					FunSys.LockWindowUpdate(this.Handle);
					mnuSloKontrahenci_Click(null, null);
					Update();
					FunSys.LockWindowUpdate(System.IntPtr.Zero);
				}
				else if (treeMenu.SelectedNode.Text == "Przedstawiciele")
				{
					FunSys.LockWindowUpdate(this.Handle);
					mnuSloPrzedstawiciele_Click(null, null);
					Update();
					FunSys.LockWindowUpdate(System.IntPtr.Zero);
				}
			}
		}
	}
	// --------------------------------------------------------

	// tutaj dodatkowy menu nad TreeView
	private void TreeMenuToTopMenu(TreeView tree, ToolStripMenuItem mnuKar, ToolStripMenuItem mnuUzyt)
	{
		// Mirrors the first two tree levels into the Kartoteka submenus, flattening groups into
		// one list. Both menus are cleared first so repeated calls do not duplicate items. Each
		// item keeps its node's tag, which the DropDownItemClicked handlers use to select the
		// node. For users, second-level records are copied only when the third tag character is
		// 'x': "rux5" is included, "rum5" is not.
		mnuKar.DropDownItems.Clear();
		mnuUzyt.DropDownItems.Clear();
		
		foreach (TreeNode nod0 in tree.Nodes)
		{
			if (nod0.Text == "Rejestry")
			{
				mnuKar.Tag = nod0.Tag;
				foreach (TreeNode nod1 in nod0.Nodes)
				{
					if (nod1.Tag.ToString().Substring(0, 1) == "r")
					{
						mnuKar.DropDownItems.Add(nod1.Text);
						mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Image = DMSForms.Properties.Resources.kartoteka;
						mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Tag = nod1.Tag;
					}
					foreach (TreeNode nod2 in nod1.Nodes)
					{
						if (nod2.Tag.ToString().Substring(0, 1) == "r")
						{
							mnuKar.DropDownItems.Add(nod2.Text);
							mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Image = DMSForms.Properties.Resources.kartoteka;
							mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Tag = nod2.Tag;
						}
					}
				}
			}
			if (nod0.Text == "Użytkownicy")
			{
				mnuUzyt.Tag = nod0.Tag;
				foreach (TreeNode nod1 in nod0.Nodes)
				{
					if (nod1.Tag.ToString().Substring(0, 1) == "r")
					{
						mnuUzyt.DropDownItems.Add(nod1.Text);
						mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Image = DMSForms.Properties.Resources.uzytkownik;
						mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Tag = nod1.Tag;
					}
					foreach (TreeNode nod2 in nod1.Nodes)
					{
						if (nod2.Tag.ToString().Substring(0, 1) == "r" & nod2.Tag.ToString().Substring(2, 1) == "x")
						{
							mnuUzyt.DropDownItems.Add(nod2.Text);
							mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Image = DMSForms.Properties.Resources.uzytkownik;
							mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Tag = nod2.Tag;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The splitter's visibility follows the panel. When the panel is hidden, its hosted controls
	/// are removed.
	/// </summary>
	private void panPanel_VisibleChanged(object sender, EventArgs e)
	{
		splitPanel.Visible = panPanel.Visible;
		if (panPanel.Visible == false)
		{
			foreach (System.Windows.Forms.Control ctl in panPanel.Controls)
			{ panPanel.Controls.Remove(ctl); }
		}

	}

	/// <summary>
	/// The Wczytaj splitter's visibility follows its panel.
	/// </summary>
	private void panWczytaj_VisibleChanged(object sender, EventArgs e)
	{
		splitWczytaj.Visible = panWczytaj.Visible;
		if (panPanel.Visible == false)
		{
			foreach (System.Windows.Forms.Control ctl in panPanel.Controls)
			{ panPanel.Controls.Remove(ctl); }
		}
	}

	/// <summary>
	/// Switches to admin mode. The document window is closed and disposed first. The tree is
	/// rebuilt from an empty expansion list, so every root starts expanded before the saved look is
	/// applied. The user-mode switch instead keeps the current expansion through OdswiezTree.
	/// </summary>
	private void mnuWidokTrybAdmin_Click(object sender, EventArgs e)
	{
		if (form_dok != null)
		{	
			form_dok.Close();
			form_dok.Dispose();
			form_dok = null;
		}
		ParProg.TrybAdmin = true;
		treeMenu.Update();

		List<string> lista = new List<string>();
		TreeMenuPopulate(lista);
		FunSys.WygladTreeMenuOdczyt("Menu użytkownika", treeMenu);

		if (form_dok != null) { form_dok.Close(); }
		Update();
		UstawAdminTryb();
	}

	/// <summary>
	/// Zapamiętany widok (ParProg.OdczytUser): menu użytkownika i linia statusu.
	/// </summary>
	private void UstawWidok()
	{
		// Each chained assignment sets the panel's visibility and then the check mark from the
		// same stored value.
		mnuWidokMenu.Checked = panTree.Visible = ParProg.WidokLeweMenu;
		mnuWidokStatus.Checked = statusMenu.Visible = ParProg.WidokLiniaStatusu;
	}

	/// <summary>
	/// The database, import and archive tools and the admin-only reports follow TrybAdmin. The
	/// mode-switch entries follow UserAdmin, so an admin working in user mode can still switch
	/// back.
	/// </summary>
	private void UstawAdminTryb()
	{
		mnuNarzedziaBazy.Visible = ParProg.TrybAdmin;
		mnuNarzedziaParBazy.Visible = ParProg.TrybAdmin;
		mnuNarzedziaSep2.Visible = ParProg.TrybAdmin;
		mnuNarzedziaImport.Visible = ParProg.TrybAdmin;
		mnuNarzedziaArchiwizator.Visible = ParProg.TrybAdmin;
		mnuNarzedziaSep3.Visible = ParProg.TrybAdmin;
		
		mnuWidokSep1.Visible = ParBaza.UserAdmin;
		mnuWidokTrybAdmin.Visible = ParBaza.UserAdmin;
		mnuWidokTrybUser.Visible = ParBaza.UserAdmin;

		mnuRapRejestry.Visible = ParProg.TrybAdmin;
		mnuRapDokumenty.Visible = ParProg.TrybAdmin;
		mnuRapUzytkownicy.Visible = ParProg.TrybAdmin;
		mnuRapSep3.Visible = ParProg.TrybAdmin;

		// Admin mode turns the tree toolbar orange and hides the dictionaries menu. User mode
		// restores the system colour and shows dictionaries for "Premium".
		if (ParProg.TrybAdmin == true)
		{
			mnuSlowniki.Visible = false;
			toolTreeTryb.Text = "Tryb administratora";
			toolTree.BackColor = Color.Orange;
		}
		else
		{
			if (ParProg.ProgramWersja == "Premium") { mnuSlowniki.Visible = true; }
			toolTreeTryb.Text = "Tryb użytkownika";
			toolTree.BackColor = SystemColors.Control;
		}
	}

	/// <summary>
	/// Switches to user mode and keeps the current expansion, then applies the saved look and the
	/// menu visibility.
	/// </summary>
	private void mnuWidokTrybUser_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
	
		ParProg.TrybAdmin = false;
		treeMenu.Update();

		OdswiezTree();
		FunSys.WygladTreeMenuOdczyt("Menu użytkownika", treeMenu);

		UstawAdminTryb();
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Dragging is allowed only in admin mode and only for record nodes. The source tag is stored
	/// for DragOver and DragDrop, and the node is selected first.
	/// </summary>
	private void treeMenu_ItemDrag(object sender, ItemDragEventArgs e)
	{
		if (ParProg.TrybAdmin == false) { return; }
		TreeNode source = (TreeNode)e.Item;
		treeMenu.SelectedNode = source;
		if (source != null && source.Tag != null &&
				source.Tag.ToString().Substring(0,1) == "r")
		{
			treeMenu_DragSourceTag = source.Tag.ToString(); 
			treeMenu.DoDragDrop(e.Item, DragDropEffects.Move);
		}
	}

	/// <summary>
	/// blok_after is turned on so the selection changes DragOver makes while hovering do not open
	/// windows.
	/// </summary>
	private void treeMenu_DragEnter(object sender, DragEventArgs e)
	{
		e.Effect = DragDropEffects.Move;
		blok_after = true;
	}

	/// <summary>
	/// The effect defaults to None. Move is allowed only over a container (not 'r') of the same
	/// family whose third character is 'x'. Example: a source "rdx12" may drop on "gdx3" or "pdx0",
	/// but not on "gux3" or "rdx7". The allowed target is selected so the user can see it.
	/// </summary>
	private void treeMenu_DragOver(object sender, DragEventArgs e)
	{
		e.Effect = DragDropEffects.None;
		if (e.Data.GetData(typeof(TreeNode)) != null)
		{
			Point point = new Point(e.X, e.Y);
			point = treeMenu.PointToClient(point);
			TreeNode target = treeMenu.GetNodeAt(point);

			if (target != null)
			{
				// jeżeli target jest kontenerem to tylko dla jego rodzaju dozwolony Drag
				if (target.Tag.ToString().Substring(0, 1) != "r" &
				target.Tag.ToString().Substring(1, 1) == treeMenu_DragSourceTag.Substring(1, 1) &
				target.Tag.ToString().Substring(2, 1) == "x")
				{
					e.Effect = DragDropEffects.Move;
					treeMenu.SelectedNode = target;
				}
				else
				{ e.Effect = DragDropEffects.None; }
			}
		}
	}

	/// <summary>
	/// Moves a register, user or document into another group by updating grupa_id in its table,
	/// then rebuilds that family's branch under the root.
	/// </summary>
	private void treeMenu_DragDrop(object sender, DragEventArgs e)
	{
		blok_after = false;
		if (e.Effect == DragDropEffects.Move)
		{	
			// store information about the drag source and the drop target
			Point point = new Point(e.X, e.Y);
			point = treeMenu.PointToClient(point);
			TreeNode target = treeMenu.GetNodeAt(point);
			TreeNode source = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

			// A mismatch between the dropped node and the stored tag only beeps. The move still
			// uses the stored tag.
			if (source.Tag.ToString() != treeMenu_DragSourceTag)
			{ System.Media.SystemSounds.Beep.Play(); }
	
			// An id of 0 (for example an unsaved "rdx0") performs no move.
			int rej_id = Convert.ToInt32(treeMenu_DragSourceTag.Substring(3));
			if (rej_id > 0)
			{
				TreeNode nod0 = null;
				// A top-level target is itself the root. Otherwise the code walks up from the
				// selection, which DragOver set to the target.
				if (target.Level == 0) { nod0 = target; }
				else
				{ nod0 = treeMenu.SelectedNode.Parent;
					for (; nod0.Parent != null; nod0 = nod0.Parent) { }
				}
				
				// Dropping on a root gives group 0; for example, "pdx0" yields 0.
				int grupa_id = Convert.ToInt32(target.Tag.ToString().Substring(3));

				if (treeMenu_DragSourceTag.Substring(1, 1) == "d")
				{	// drag dla rejestrów
					string txt = "SELECT * FROM for_rejestry_grupy WHERE grupa_id = " + grupa_id.ToString();
					// Group 0 skips the existence check. Any other group must exist in its table
					// before the record is updated.
					if (grupa_id == 0 | FunBaza.Exists(txt))
					{
						txt = "UPDATE for_rejestry SET grupa_id = " + grupa_id.ToString() +
							" WHERE rej_id = " + rej_id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true)
						{
							// After a successful update the target is expanded. The family branch
							// is then rebuilt with the target's tag, which becomes the selected
							// node.
							target.Expand();
							List<string> lista = new List<string>();
							FunSys.TreeViewToList(treeMenu, ref lista);
							FunProg.TreeMenuRejestry(treeMenu, nod0, target.Tag.ToString(), lista);
						}
					}
				}
				else if (treeMenu_DragSourceTag.Substring(1, 1) == "u")
				{  // drag dla użytkowników
					string txt = "SELECT * FROM db_users_grupy WHERE grupa_id = " + grupa_id.ToString();
					if (grupa_id == 0 | FunBaza.Exists(txt))
					{
						txt = "UPDATE db_users SET grupa_id = " + grupa_id.ToString() +
							" WHERE user_id = " + rej_id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true)
						{
							target.Expand();
							List<string> lista = new List<string>();
							FunSys.TreeViewToList(treeMenu, ref lista);
							FunProg.TreeMenuUzytkownicy(treeMenu, nod0, target.Tag.ToString(), lista);
						}
					}
				}
				else if (treeMenu_DragSourceTag.Substring(1, 1) == "s")
				{  // drag dla dokumentów
					string txt = "SELECT * FROM slo_dokumenty_grupy WHERE grupa_id = " + grupa_id.ToString();
					if (grupa_id == 0 | FunBaza.Exists(txt))
					{
						txt = "UPDATE slo_dokumenty SET grupa_id = " + grupa_id.ToString() +
							" WHERE dok_id = " + rej_id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true)
						{
							target.Expand();
							List<string> lista = new List<string>();
							FunSys.TreeViewToList(treeMenu, ref lista);
							FunProg.TreeMenuDokumenty(treeMenu, nod0, target.Tag.ToString(), lista);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Commits tree label edits to the database. Admin mode inserts or renames registers, users,
	/// documents and their groups. User mode inserts or renames the user's own status nodes. Every
	/// exit leaves LabelEdit off.
	/// </summary>
	private void treeMenu_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		// Label is null when the edit produced no new text. If the node's text is also empty, the
		// node is removed.
		if (e.Label == null & e.Node.Text.Length == 0)
		{	e.CancelEdit = true; treeMenu.LabelEdit = false;
			e.Node.Remove(); 
			if (ParProg.TrybAdmin == false)
			{ treeMenu.SelectedNode.Text = treeMenu.SelectedNode.Text + akt_node_liczdok; }
			return;
		}
		if (!(e.Label == null & e.Node.Text.Length == 0))
		{
			string text = "";
			if (e.Label == null) { text = e.Node.Text; } else { text = e.Label; }

			// nodeb ends at the root of the edited node, and its text selects the family branch
			// below.
			TreeNode nodeb = e.Node.Parent;
			for (; nodeb.Parent != null; nodeb = nodeb.Parent) { }

			if (ParProg.TrybAdmin == true)
			{	// --- TRYB ADMIN crud treewidok
				// Admin names are cut to 35 characters. Single quotes are doubled for the SQL
				// literal, so "it's" becomes "it''s".
				if (text.Length > 35) { text = text.Substring(0, 35); }
				string text_sql = text.Replace("'", "''");
	
				string rodzaj = ""; int id = 0; string txt = "";
				if (nodeb.Text == "Rejestry")
				{	// nazwa rejestrów i grup rejestrów
					// The id comes from the tag tail. New placeholder nodes such as "rdx0" give 0.
					id = Convert.ToInt32(e.Node.Tag.ToString().Substring(3));
					// New register. Its group is the parent tag's tail, so a root "pdx0" gives 0.
					// ExecuteInsertAutoId receives the insert with its @nowe_id placeholder and a
					// max query on the key, and its result is appended to "rdx". Confirming the
					// placeholder text unchanged inserts a register with that placeholder name.
					if (e.Node.Tag.ToString() == "rdx0")
					{	// dodawanie nowego rejestu
						int grupa_id = 0;
						if (e.Node.Parent.Tag != null)
						{ grupa_id = Convert.ToInt32(e.Node.Parent.Tag.ToString().Substring(3)); }

						txt = "INSERT INTO for_rejestry (rej_id, nazwa, grupa_id, modyfikacja)" +
							" VALUES (@nowe_id, '" + text_sql + "'," + grupa_id.ToString() + ",'MA')";
						rodzaj = "rdx" + FunBaza.ExecuteInsertAutoId(txt,
							"SELECT max(rej_id) FROM for_rejestry");
					}
					else if (e.Node.Tag.ToString().Substring(0, 2) == "rd")
					{	// zmiana nazwy rejestru
						txt = "UPDATE for_rejestry SET nazwa = '" + text_sql + "'" + " WHERE rej_id = " + id.ToString();
						// rodzaj is set only when the update succeeds. An empty rodzaj cancels the
						// edit, so the old label returns.
						if (FunBaza.ExecuteNonQuery(txt) == true) { rodzaj = e.Node.Tag.ToString(); }
					}

					// ----------------
					if (e.Node.Tag.ToString() == "gdx0")
					{	// dodawanie nowej grupy rejestrów
						txt = "INSERT INTO for_rejestry_grupy (grupa_id, nazwa) VALUES (@nowe_id, '" + text_sql + "')";
						rodzaj = "gdx" + FunBaza.ExecuteInsertAutoId(txt,
							"SELECT max(grupa_id) FROM for_rejestry_grupy");
					}
					else if (e.Node.Tag.ToString().Substring(0, 2) == "gd")
					{	// zmiana nazwy grupy rejestrów
						txt = "UPDATE for_rejestry_grupy SET nazwa = '" + text_sql + "'" +
							" WHERE grupa_id = " + id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true) { rodzaj = e.Node.Tag.ToString(); }
					}

					// On success the new tag is stored and the edit is cancelled, because the
					// branch is rebuilt anyway. Rebuilding with rodzaj selects the new or renamed
					// node.
					if (rodzaj.Length > 0)
					{
						e.Node.Tag = rodzaj;
						e.CancelEdit = true; e.Node.EndEdit(false); treeMenu.LabelEdit = false;
						List<string> lista = new List<string>();
						FunSys.TreeViewToList(treeMenu, ref lista);
						FunProg.TreeMenuRejestry(treeMenu, nodeb, rodzaj, lista);
					}
					else { e.CancelEdit = true; }
				}
				else if (nodeb.Text == "Użytkownicy")
				{	// nazwa użytkownika i grup użytkowników
					id = Convert.ToInt32(e.Node.Tag.ToString().Substring(3));
					if (e.Node.Tag.ToString() == "rux0")
					{	// dodawanie nowego użytkownika
						int grupa_id = 0;
						if (e.Node.Parent.Tag != null)
						{ grupa_id = Convert.ToInt32(e.Node.Parent.Tag.ToString().Substring(3)); }

						// Each new user also gets a login generated by FunBaza.LoginNowyUtworz.
						string txtx = FunBaza.LoginNowyUtworz();
						txt = "INSERT INTO db_users (user_id, nazwa, login, grupa_id)" +
							" VALUES (@nowe_id, '" + text_sql + "','" + txtx + "'," + grupa_id.ToString() + ")";

						rodzaj = "rux" + FunBaza.ExecuteInsertAutoId(txt,
							"SELECT max(user_id) FROM db_users");
					}
					else if (e.Node.Tag.ToString().Substring(0, 2) == "ru")
					{	// zmiana nazwy użytkownika
						txt = "UPDATE db_users SET nazwa = '" + text_sql + "'" + " WHERE user_id = " + id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true) { rodzaj = e.Node.Tag.ToString(); }
					}

					// ----------------
					if (e.Node.Tag.ToString() == "gux0")
					{	// dodawanie nowej grupy użytkowników
						txt = "INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (@nowe_id, '" + text_sql + "')";
						rodzaj = "gux" + FunBaza.ExecuteInsertAutoId(txt,
							"SELECT max(grupa_id) FROM db_users_grupy");
					}
					else if (e.Node.Tag.ToString().Substring(0, 2) == "gu")
					{	// zmiana nazwy grupy użytkowników
						txt = "UPDATE db_users_grupy SET nazwa = '" + text_sql + "'" +
							" WHERE grupa_id = " + id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true) { rodzaj = e.Node.Tag.ToString(); }
					}

					if (rodzaj.Length > 0)
					{
						e.Node.Tag = rodzaj;
						e.CancelEdit = true; e.Node.EndEdit(false); treeMenu.LabelEdit = false;
						List<string> lista = new List<string>();
						FunSys.TreeViewToList(treeMenu, ref lista);
						FunProg.TreeMenuUzytkownicy(treeMenu, nodeb, rodzaj, lista);
					}
					else { e.CancelEdit = true; }
				}
				else if (nodeb.Text == "Dokumenty")
				{	// nazwa dokumentów i grup dokumentów
					id = Convert.ToInt32(e.Node.Tag.ToString().Substring(3));
					if (e.Node.Tag.ToString() == "rsx0")
					{	// dodawanie nowego dokumentu
						int grupa_id = 0;
						if (e.Node.Parent.Tag != null)
						{ grupa_id = Convert.ToInt32(e.Node.Parent.Tag.ToString().Substring(3)); }

						txt = "INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (@nowe_id, '" +
							text_sql + "'," + grupa_id.ToString() + ")";
						rodzaj = "rsx" + FunBaza.ExecuteInsertAutoId(txt,
							"SELECT max(dok_id) FROM slo_dokumenty");
					}
					else if (e.Node.Tag.ToString().Substring(0, 2) == "rs")
					{	// zmiana nazwy dokumentu
						txt = "UPDATE slo_dokumenty SET nazwa = '" + text_sql + "'" + " WHERE dok_id = " + id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true) { rodzaj = e.Node.Tag.ToString(); }
					}

					// ----------------
					if (e.Node.Tag.ToString() == "gsx0")
					{	// dodawanie nowej grupy dokumentów
						txt = "INSERT INTO slo_dokumenty_grupy (grupa_id, nazwa) VALUES (@nowe_id, '" + text_sql + "')";
						rodzaj = "gsx" + FunBaza.ExecuteInsertAutoId(txt,
							"SELECT max(grupa_id) FROM slo_dokumenty_grupy");
					}
					else if (e.Node.Tag.ToString().Substring(0, 2) == "gs")
					{	// zmiana nazwy grupy dokumentów
						txt = "UPDATE slo_dokumenty_grupy SET nazwa = '" + text_sql + "'" +
							" WHERE grupa_id = " + id.ToString();
						if (FunBaza.ExecuteNonQuery(txt) == true) { rodzaj = e.Node.Tag.ToString(); }
					}

					if (rodzaj.Length > 0)
					{
						e.Node.Tag = rodzaj;
						e.CancelEdit = true; e.Node.EndEdit(false); treeMenu.LabelEdit = false;
						List<string> lista = new List<string>();
						FunSys.TreeViewToList(treeMenu, ref lista);
						FunProg.TreeMenuDokumenty(treeMenu, nodeb, rodzaj, lista);
					}
					else { e.CancelEdit = true; }
				}
			}
			else
			{	// --- TRYB USER crud
				// User mode handles only nodes whose tag contains '_'. The text after '_' is a
				// status id, and "0" means a new status. Names are cut to 20 characters.
				if (e.Label != null)
				{	// nazwa stanu (nowy dokument, wersja archiwalna, wersja do edycji)
					if (e.Label.Length > 20)
					{ text = e.Label.Substring(0, 20); }
					string text_sql = text.Replace("'", "''");

					string menu_tag = e.Node.Tag.ToString();
					int ix_msx = menu_tag.IndexOf("_");
					if (ix_msx > 0)
					{
						string id = menu_tag.Substring(ix_msx + 1);
						// tutaj inserty nowego dokumentu
						string txt = "";
						if (id == "0")
						{
							// A new status is ordered after the user's others: with existing order
							// values 1, 2 and 3 it gets 4.
							int mx = FunBaza.ExecuteSelectInt("SELECT max(kolejnosc) FROM slo_dokumenty_statusy"
								+ " WHERE user_id = " + ParBaza.UserID.ToString(), 0, 0);
							mx++;
							txt = "INSERT INTO slo_dokumenty_statusy (stat_id, nazwa, kolejnosc, user_id)"
								+ " VALUES (@nowe_id, '" + text_sql + "', " + mx.ToString()
								+ ", " + ParBaza.UserID.ToString() + ")";
							string stat_id = FunBaza.ExecuteInsertAutoId(txt,
								"SELECT max(stat_id) FROM slo_dokumenty_statusy ").ToString();
							if (stat_id.Length > 0)
							{
								// The saved status gets the tag "rdm_" plus its id, and a full
								// rebuild follows.
								e.Node.Tag = "rdm_" + stat_id;
								e.CancelEdit = true; e.Node.EndEdit(false); treeMenu.LabelEdit = false;
							
								Cursor.Current = Cursors.WaitCursor;
								OdswiezTree();
								Cursor.Current = Cursors.Default;
							}
							else
							{ e.CancelEdit = true; }
						}
						else
						{	// update tutaj zmiana nazwy
							// A rename touches only a row that belongs to the current user.
							txt = "UPDATE slo_dokumenty_statusy SET nazwa = '" + text_sql + "'" +
								" WHERE stat_id = " + id + " And user_id = " + ParBaza.UserID.ToString();
							
							if (FunBaza.ExecuteNonQuery(txt) == true)
							{ e.CancelEdit = true; e.Node.EndEdit(false); treeMenu.LabelEdit = false;
							
								Cursor.Current = Cursors.WaitCursor;
								OdswiezTree();
								Cursor.Current = Cursors.Default;
							}
							else
							{ e.CancelEdit = true;
								treeMenu.SelectedNode.Text = treeMenu.SelectedNode.Text + akt_node_liczdok;
							}
						}
					}
					else
					{ e.CancelEdit = true; }
				}
				else
				{ e.CancelEdit = true; e.Node.EndEdit(false); }
			}
		}
		else { e.CancelEdit = true; }

		// Leaves label editing off. The rename and new-item handlers switch it on again right
		// before BeginEdit.
		treeMenu.LabelEdit = false; treeMenu.LabelEdit = true; treeMenu.LabelEdit = false;
	}

	/// <summary>
	/// Opens the selected node's window unless blok_after is set. Painting is frozen only when no
	/// MDI child exists yet.
	/// </summary>
	private void treeMenu_AfterSelect(object sender, TreeViewEventArgs e)
	{
		if (blok_after) { return; }
		// wczytanie danych dla TreeView
		Cursor.Current = Cursors.WaitCursor;
		int mdi_children_count = MdiChildren.Length;
		if (mdi_children_count == 0) { FunSys.LockWindowUpdate(this.Handle); }
		TreeNodeRefresh(e.Node);
		treeMenu.Update();
		if (mdi_children_count == 0) { FunSys.LockWindowUpdate(System.IntPtr.Zero); }
		Cursor.Current = Cursors.Default;

		// An open report window follows the new selection: the Kartoteka report is run again for
		// it.
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { mnuRapRejDokumenty_Click(sender, e); return; } }
	}

	/// <summary>
	/// An edit is refused while the open document cannot be closed.
	/// </summary>
	private void treeMenu_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		if (DokumentyMoznaZamknac() == false)
		{
			treeMenu.LabelEdit = false;
			e.Node.EndEdit(true);
			e.CancelEdit = true;
		}
	
	}

	/// <summary>
	/// Likewise, a selection change is cancelled while the open document cannot be closed.
	/// </summary>
	private void treeMenu_BeforeSelect(object sender, TreeViewCancelEventArgs e)
	{
		// okno widoku dokumentu
		if (DokumentyMoznaZamknac() == false)
		{ e.Cancel = true; }
	}

	/// <summary>
	/// Closes, disposes and clears each cached child whose Name differs from zostaw_otwarte.
	/// Callers here pass "", so any cached form with a non-empty Name is closed.
	/// </summary>
	private void ZamknijOknaMDI(string zostaw_otwarte)
	{
		// okno widoku dokumentu
		if (form_dok != null && form_dok.Name != zostaw_otwarte)
		{	form_dok.Close();
			form_dok.Dispose();
			form_dok = null;
		}
		// okna widoków
		if (form_wid != null && form_wid.Name != zostaw_otwarte)
		{	form_wid.Close();
			form_wid.Dispose();
			form_wid = null;
		}
		// okna kontrahentów
		if (form_kon != null && form_kon.Name != zostaw_otwarte)
		{	form_kon.Close();
			form_kon.Dispose();
			form_kon = null;
		}
		// okna przedstawicieli
		if (form_prz != null && form_prz.Name != zostaw_otwarte)
		{	form_prz.Close();
			form_prz.Dispose();
			form_prz = null;
		}
		// okna wydruku
		if (form_druk != null && form_druk.Name != zostaw_otwarte)
		{ form_druk.Close();
			form_druk.Dispose();
			form_druk = null;
		}
	}

	/// <summary>
	/// Hides every MDI child of mdi_parent except those named child_nazwa.
	/// </summary>
	public static void OknaMDIUkryjInne(Form mdi_parent, string child_nazwa)
	{
		foreach (Form win in mdi_parent.MdiChildren)
		{ if (win.Name != child_nazwa) { win.Hide(); } }
	}

	/// <summary>
	/// Asks the first MDI child named "karFORMS" whether its document may close. With no such child
	/// the answer is true.
	/// </summary>
	private bool DokumentyMoznaZamknac()
	{
		bool ret = true;
		karFORMS form_dok = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "karFORMS") { form_dok = (karFORMS)win; break; } }

		if (form_dok != null) { ret = form_dok.DokumentMoznaZamknac(); }
		return ret;
	}

	/// <summary>
	/// Calls DokumentZamknij on the first "karFORMS" child, if there is one. The report handlers
	/// call this before building a report.
	/// </summary>
	private void DokumentyZamknij()
	{
		karFORMS win0 = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "karFORMS")
			{ win0 = (karFORMS)win; win0.DokumentZamknij(); return; }
		}
		return;
	}

	/// <summary>
	/// F5 in the tree performs the same full rebuild as the Odśwież menu item.
	/// </summary>
	private void treeMenu_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F5)
		{
			Cursor.Current = Cursors.WaitCursor;
			OdswiezTree();
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// On a right-click over empty space, the tree-level menu (refresh and look settings) is shown.
	/// Over a node in admin mode, that node is selected while AfterSelect is blocked.
	/// </summary>
	private void treeMenu_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			// ustawienie obj. treeMenu jako odznaczone
			blok_after = true;
			TreeViewHitTestInfo hitTestinfo = treeMenu.HitTest(e.Location);
			if (hitTestinfo.Node == null) { mnuTree2.Show(treeMenu, e.Location); return; }
			
			if (ParProg.TrybAdmin == true)
			{ treeMenu.SelectedNode = hitTestinfo.Node; }
		}
	}
	
	/// <summary>
	/// Releasing any mouse button clears blok_after after right-click handling.
	/// </summary>
	private void treeMenu_MouseUp(object sender, MouseEventArgs e)
	{ blok_after = false; }

	// funkcje menu ---------------------------------------------------------------------

	private void mnuKartotekaZamknij_Click(object sender, EventArgs e)
	{	if (DokumentyMoznaZamknac()) { Close(); }	}
	
	private void MenuTreeItemRozwin_Click(object sender, EventArgs e)
	{
		if (right_aktnode.IsExpanded)
		{ right_aktnode.Collapse(); }
		else
		{ right_aktnode.Expand(); }
	}

	/// <summary>
	/// Dispatches on the caption the context menu set. It adds a placeholder child with an id-0 tag
	/// under right_aktnode, expands the parent and starts a label edit. The database insert happens
	/// in AfterLabelEdit.
	/// </summary>
	private void MenuTreeItemNowy_Click(object sender, EventArgs e)
	{
		if (MenuTreeItemNowy.Text == "Nowy rejestr")
		{
			treeMenu.SelectedNode = right_aktnode;
			TreeNode nod1 = treeMenu.SelectedNode.Nodes.Add("(nazwa rejestru)");
			treeMenu.SelectedNode.Expand();
			nod1.Tag = "rdx0";
			treeMenu.LabelEdit = true;
			nod1.BeginEdit();
			treeMenu.SelectedNode = nod1;
		}
		else if (MenuTreeItemNowy.Text == "Nowy użytkownik")
		{
			treeMenu.SelectedNode = right_aktnode;
			TreeNode nod1 = treeMenu.SelectedNode.Nodes.Add("(nazwa)");
			treeMenu.SelectedNode.Expand();
			nod1.Tag = "rux0";
			treeMenu.LabelEdit = true;
			nod1.BeginEdit();
			treeMenu.SelectedNode = nod1;
		}
		else if (MenuTreeItemNowy.Text == "Nowy dokument")
		{
			treeMenu.SelectedNode = right_aktnode;
			TreeNode nod1 = treeMenu.SelectedNode.Nodes.Add("(nazwa dokumentu)");
			treeMenu.SelectedNode.Expand();
			nod1.Tag = "rsx0";
			treeMenu.LabelEdit = true;
			nod1.BeginEdit();
			treeMenu.SelectedNode = nod1;
		}
	}


	private void MenuTreeItemNowaGrupa_Click(object sender, EventArgs e)
	{
		if (MenuTreeItemNowaGrupa.Text == "Nowa grupa rejestrów")
		{
			treeMenu.SelectedNode = right_aktnode;
			TreeNode nod1 = treeMenu.SelectedNode.Nodes.Add("(nazwa grupy rejestrów)");
			treeMenu.SelectedNode.Expand();
			nod1.Tag = "gdx0";
			treeMenu.LabelEdit = true;
			nod1.BeginEdit();
			treeMenu.SelectedNode = nod1;
		}
		else if (MenuTreeItemNowaGrupa.Text == "Nowa grupa użytkowników")
		{
			treeMenu.SelectedNode = right_aktnode;
			TreeNode nod1 = treeMenu.SelectedNode.Nodes.Add("(nazwa grupy użytkowników)");
			treeMenu.SelectedNode.Expand();
			nod1.Tag = "gux0";
			treeMenu.LabelEdit = true;
			nod1.BeginEdit();
			treeMenu.SelectedNode = nod1;
		}
		else if (MenuTreeItemNowaGrupa.Text == "Nowa grupa dokumentów")
		{
			treeMenu.SelectedNode = right_aktnode;
			TreeNode nod1 = treeMenu.SelectedNode.Nodes.Add("(nazwa grupy dokumentów)");
			treeMenu.SelectedNode.Expand();
			nod1.Tag = "gsx0";
			treeMenu.LabelEdit = true;
			nod1.BeginEdit();
			treeMenu.SelectedNode = nod1;
		}
	}

	/// <summary>
	/// An entry tagged "0" is only removed from the tree. Groups that still have children are
	/// refused. Records still referenced by documents are refused. Each confirmation defaults to
	/// No. Chained deletes stop at the first failure, and the node stays in the tree unless all of
	/// them succeed.
	/// </summary>
	private void MenuTreeItemUsun_Click(object sender, EventArgs e)
	{
		if (right_aktnode.Tag.ToString() == "0")
		{ right_aktnode.Remove(); return; } // usunięcie fantoma

		right_aktnode.BackColor = SystemColors.MenuHighlight;
		right_aktnode.ForeColor = SystemColors.HighlightText;
		string tag = right_aktnode.Tag.ToString().Substring(0, 2);
		if (tag == "gd")
		{	// usuwanie grupy rejestrów
			if (right_aktnode.Nodes.Count > 0)
			{ MessageBox.Show(this, "W grupie rejestrów: " + right_aktnode.Text +
					" istnieją zdefiniowane rejestry. Przesuń rejestry do innych grup lub usuń je i spróbuj ponownie.",
						"Błąd usuwania grupy rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			else
			{
				if (MessageBox.Show(this, "Grupa rejestrów: " + right_aktnode.Text + " zostanie usunięta z bazy danych. Usunąć grupę rejestrów?",
					"Grupa rejestrów dokumentów", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (FunBaza.ExecuteNonQuery("DELETE FROM for_rejestry_grupy WHERE grupa_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true)
					{ Cursor.Current = Cursors.WaitCursor; right_aktnode.Remove(); Cursor.Current = Cursors.Default; }
				}
			}
		}
		else if (tag == "rd")
		{	// usuwanie rejestru
			Cursor.Current = Cursors.WaitCursor;
			if (FunBaza.Exists("SELECT * FROM for_dokumenty WHERE rej_id = " + right_aktnode.Tag.ToString().Substring(3)) == true)
			{ Cursor.Current = Cursors.Default;
				MessageBox.Show(this, "W rejestrze: " + right_aktnode.Text + " istnieją dokumenty. Usuń dokumenty i spróbuj ponownie.",
					"Błąd usuwania rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				if (MessageBox.Show(this, "Rejestr dokumentów: >" + right_aktnode.Text + "< zostanie usunięty" +
					" z bazy danych. Usunąć rejestr?", "Rejestr dokumentów", MessageBoxButtons.YesNo,
						MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (FunBaza.ExecuteNonQuery("DELETE FROM for_rejestry WHERE rej_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true)
					{ Cursor.Current = Cursors.Default; right_aktnode.Remove();
						Cursor.Current = Cursors.Default; }
				}
			}
		Cursor.Current = Cursors.Default;
		}
		else if (tag == "gu")
		{	// usuwanie grupy użytkowników
			if (right_aktnode.Nodes.Count > 0)
			{ MessageBox.Show(this, "W grupie użytkowników: " + right_aktnode.Text +
					" istnieją użytkownicy. Przesuń użytkowników do innych grup lub usuń ich i spróbuj ponownie.",
						"Błąd usuwania grupy użytkowników", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			else
			{
				if (MessageBox.Show(this, "Grupa użytkowników (komórka organizacyjna): " + right_aktnode.Text +
					" zostanie usunięta z bazy danych. Usunąć grupę użytkowników?",
					"Grupy użytkowników (komórki organizacyjne)", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (FunBaza.ExecuteNonQuery("DELETE FROM db_users_grupy WHERE grupa_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true)
					{ Cursor.Current = Cursors.WaitCursor; right_aktnode.Remove(); Cursor.Current = Cursors.Default; }
				}
			}
		}
		else if (tag == "ru")
		{	// usuwanie użytkownika
			Cursor.Current = Cursors.WaitCursor;
			// A user is kept if any document names them in any of the four user columns. Deleting
			// a user also removes their db_users_dostep rows.
			if (FunBaza.Exists("SELECT * FROM for_dokumenty WHERE user_id_wpr = " + right_aktnode.Tag.ToString().Substring(3) +
				" OR user_id_od = " + right_aktnode.Tag.ToString().Substring(3) + " OR user_id_ma = " + right_aktnode.Tag.ToString().Substring(3) +
				" OR user_id_do = " + right_aktnode.Tag.ToString().Substring(3)) == true)
			{ Cursor.Current = Cursors.Default;
				MessageBox.Show(this, "Użytkownik: " + right_aktnode.Text + " występuje w dokumentach. Dane użytkownika nie moga zostać usunięte z bazy. ",
					"Błąd usuwania użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				if (MessageBox.Show(this, "Użytkownik: " + right_aktnode.Text + " zostanie usunięty z bazy danych. Usunąć użytkownika?",
					"Użytkownik", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (FunBaza.ExecuteNonQuery("DELETE FROM db_users WHERE user_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true && FunBaza.ExecuteNonQuery("DELETE FROM db_users_dostep WHERE user_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true)
					{ Cursor.Current = Cursors.WaitCursor; right_aktnode.Remove(); Cursor.Current = Cursors.Default; }
				}
			}
		Cursor.Current = Cursors.Default;
		}
		else if (tag == "gs")
		{	// usuwanie grupy dokumentów
			if (right_aktnode.Nodes.Count > 0)
			{ MessageBox.Show(this, "W grupie dokumentów: " + right_aktnode.Text +
					" istnieją zdefiniowane dokumenty. Przesuń dokumenty do innych grup lub usuń je i spróbuj ponownie.",
						"Błąd usuwania grupy dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		else
			{
				if (MessageBox.Show(this, "Grupa dokumentów: " + right_aktnode.Text + " zostanie usunięta z bazy danych. Usunąć grupę dokumentów?",
					"Grupa dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_grupy WHERE grupa_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true)
					{ Cursor.Current = Cursors.WaitCursor; right_aktnode.Remove(); Cursor.Current = Cursors.Default; }
				}
			}
		}
		else if (tag == "rs")
		{	// usuwanie dokumentów
			Cursor.Current = Cursors.WaitCursor;
			if (FunBaza.Exists("SELECT * FROM for_dokumenty WHERE dok_id = " + right_aktnode.Tag.ToString().Substring(3)) == true)
			{ Cursor.Current = Cursors.Default;
				MessageBox.Show(this, "Dokument: " + right_aktnode.Text + " istnieje w rejestrach dokumentów. Usuń dokumenty z rejestrów i spróbuj ponownie.",
					"Błąd usuwania dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				if (MessageBox.Show(this, "Dokument: >" + right_aktnode.Text + "< zostanie usunięty z bazy danych. Usunąć dokument?",
					"Dokumenty", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// Deleting a document type also removes its decisions, fields, workflow and
					// file rows, in that order.
					if (FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty WHERE dok_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true &&
						FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_decyzje WHERE dok_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true &&
						FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_pola WHERE dok_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true &&
						FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_obieg WHERE dok_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true &&
						FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_pliki WHERE dok_id = " +
						right_aktnode.Tag.ToString().Substring(3)) == true)
					{ Cursor.Current = Cursors.WaitCursor; right_aktnode.Remove(); Cursor.Current = Cursors.Default; }
				}
			}
		Cursor.Current = Cursors.Default;
		}

		right_aktnode.ForeColor = SystemColors.WindowText;
		right_aktnode.BackColor = SystemColors.Window;
	}

	/// <summary>
	/// Turns label editing on and starts an edit on right_aktnode. AfterLabelEdit saves the result.
	/// </summary>
	private void MenuTreeItemNazwa_Click(object sender, EventArgs e)
	{
		TreeNode nod1 = right_aktnode;
		treeMenu.LabelEdit = true;
		nod1.BeginEdit();
	}

	/// <summary>
	/// Copies from the selection, which the admin right-click already moved to the clicked node.
	/// Example: "rdx12" gives kind "rd" and id 12. A non-numeric tail, or a node that is not a
	/// record, leaves the id at 0.
	/// </summary>
	private void MenuTreeItemKopiuj_Click(object sender, EventArgs e)
	{
		TreeNode node = treeMenu.SelectedNode;
		if (node != null)
		{
			kop_rodzaj = node.Tag.ToString().Substring(0, 2);
			kop_nazwa = node.Text.ToString();
			string id = node.Tag.ToString().Substring(3);
			if (! int.TryParse(id, out kop_rejestr)) { kop_rejestr = 0; }
			if (kop_rodzaj.Substring(0, 1) != "r") { kop_rejestr = 0; }
		}
	}

	/// <summary>
	/// The target id comes from the selected node's tag tail; for example, "gdx4" gives 4. The
	/// selection is then moved to right_aktnode and FunProg.WklejRejestr carries out the paste.
	/// </summary>
	private void MenuTreeItemWklej_Click(object sender, EventArgs e)
	{
		int id_wstaw = 0;
		if (treeMenu.SelectedNode.Tag != null)
		{ id_wstaw = Convert.ToInt32(treeMenu.SelectedNode.Tag.ToString().Substring(3)); }
		treeMenu.SelectedNode = right_aktnode;
		FunProg.WklejRejestr(treeMenu, kop_rodzaj, kop_nazwa, kop_rejestr, id_wstaw);
	}

	/// <summary>
	/// The three root tags route to the dictionary handlers. "pux0" opens the user-group
	/// dictionary. Every other node goes to DialogWlasciwosci.
	/// </summary>
	private void MenuTreeItemWlas_Click(object sender, EventArgs e)
	{
		if (right_aktnode == null) { right_aktnode.Tag = "0"; }
		if (right_aktnode.Tag.ToString() == "pdx0") { mnuSlownikiRejestry_Click(sender, e); return; }
		if (right_aktnode.Tag.ToString() == "pux0") { mnuSlownikiUzytkownicy_Click(sender, e); return; }
		if (right_aktnode.Tag.ToString() == "psx0") { mnuSlownikiDokumenty_Click(sender, e); return; }
		DialogWlasciwosci();
	}

	private void mnuSlownikiRejestry_Click(object sender, EventArgs e)
	{
	}
	
	private void mnuSlownikiUzytkownicy_Click(object sender, EventArgs e)
	{
		Form sls2 = new sloSLOWNIK("db_users_grupy");
		sls2.Owner = this;
		sls2.Show();
	}

	private void mnuSlownikiDokumenty_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Only for admins, the current mode is stored in the registry as "1" or "0".
	/// </summary>
	private void mdiMenu_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (ParBaza.UserAdmin == true)
		{ FunReg.ProgKeySave("Ostatni tryb admin", Convert.ToInt16(ParProg.TrybAdmin).ToString()); }
	}

	/// <summary>
	/// Yes saves the look with "1", the tree width and the selected tag. No saves "0" with width 0
	/// and no tag, which is the standard layout. Cancel does nothing.
	/// </summary>
	private void menuTree2Szerokosc_Click(object sender, EventArgs e)
	{
		DialogResult res = MessageBox.Show(this, "Zapamiętany zostanie wygląd menu dokumentów. Zapisana zostanie szerokość menu, atrybuty rozwinięcia/zwinięcia elementów oraz element startowy.\n[Tak] - zapamiętać wygląd menu\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji",
			"Wygląd menu dokumentów", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		if (res == DialogResult.Yes)
		{
			string tag = "";
			if (treeMenu.SelectedNode != null) { tag = treeMenu.SelectedNode.Tag.ToString(); }
			FunSys.WygladTreeMenuZapisz("Menu użytkownika", treeMenu, "1", treeMenu.Width, tag);
		}
		else if (res == DialogResult.No)
		{ FunSys.WygladTreeMenuZapisz("Menu użytkownika", treeMenu, "0", 0, ""); }
	}
	
	/// <summary>
	/// Opens the program-parameter dialog with argument 1 here and 0 from the Narzędzia menu. An OK
	/// result rebuilds the tree.
	/// </summary>
	private void menuTree2Ustawienia_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		Form dlg1 = new dlgParProg(1);
		dlg1.ShowDialog(this);
		if (dlg1.DialogResult == DialogResult.OK)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Update();
			OdswiezTree();
			Cursor.Current = Cursors.Default;
		}
		dlg1.Dispose();
		Cursor.Current = Cursors.Default;	
	}

	private void mnuNarzedziaParProg_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		this.Update();
		Form dlg1 = new dlgParProg(0);
		dlg1.Left = this.Left + 100;
		dlg1.Top = this.Top + 100;
		dlg1.ShowDialog(this);
		if (dlg1.DialogResult == DialogResult.OK)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Update();
			OdswiezTree();
			Cursor.Current = Cursors.Default;
		}
		dlg1.Dispose();
		Cursor.Current = Cursors.Default;	
	}

	/// <summary>
	/// User parameters only repaint the form after OK. The tree is not rebuilt.
	/// </summary>
	private void mnuNarzedziaParUser_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		this.Update();
		Form dlg1 = new dlgParUser();
		dlg1.Left = this.Left + 100;
		dlg1.Top = this.Top + 100;
		dlg1.ShowDialog(this);
		if (dlg1.DialogResult == DialogResult.OK)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Update();
			Cursor.Current = Cursors.Default;
		}
		dlg1.Dispose();
		Cursor.Current = Cursors.Default;	
	}

	/// <summary>
	/// The database-parameter dialog is given the side panel panPanel.
	/// </summary>
	private void mnuNarzedziaParBazy_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		this.Update();
		Form dlg1 = new dlgParBaza("parametry", panPanel);
		dlg1.Left = this.Left + 100;
		dlg1.Top = this.Top + 100;
		dlg1.ShowDialog(this);
		dlg1.Dispose();
		Cursor.Current = Cursors.Default;	
	}

	/// <summary>
	/// Every report handler follows one pattern. It fills ParametryRaportu field by field; because
	/// the variable is declared without new, every field must be assigned before it is passed. It
	/// then looks up an open child named "panWydruk", creating one or reloading the existing one
	/// through RaportOdczyt. This Kartoteka report uses the karFORMS query constants and the
	/// selected node's full path.
	/// </summary>
	private void mnuRapRejDokumenty_Click(object sender, EventArgs e)
	{
		// ---- raport rejestry i dokumenty
		Cursor.Current = Cursors.WaitCursor;
		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Kartoteka";
		parp.raptytul = "Kartoteka dokumentów";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapFORMS";
		parp.karkomenda = karFORMS.komSELECT + karFORMS.komWHERE;
		if (treeMenu.SelectedNode != null)
		{ parp.kartreepath = treeMenu.SelectedNode.FullPath; }
		else { parp.kartreepath = ""; }
		parp.karokno = this;
		parp.rapfiltr = "";

		// form_druk is reset and looked up again, so a report window closed in the meantime is
		// never reused.
		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			form_druk.Width = this.Width;
			form_druk.Height = this.Height;

			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.RaportOdczyt(parp, true);
			form_druk.BringToFront();
		}
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Unlike the Kartoteka report, the group and list reports close the open document first and
	/// use a fixed query.
	/// </summary>
	private void mnuRapGrupyRej_Click(object sender, EventArgs e)
	{
		// ---- raport grupy rejestrów
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Grupy rejestrów";
		parp.raptytul = "Grupy rejestrów";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapGRUPA";
		parp.karkomenda = "SELECT * FROM for_rejestry_grupy";
		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}

	private void mnuRapGrupyUzyt_Click(object sender, EventArgs e)
	{
		// ---- raport grupy użytkowników
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Grupy użytkowników";
		parp.raptytul = "Grupy użytkowników";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapGRUUZYT";
		parp.karkomenda = "SELECT * FROM db_users_grupy";
		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}

	private void mnuRapGrupyDok_Click(object sender, EventArgs e)
	{
		// ---- raport grupy dokumentów
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Grupy dokumentów";
		parp.raptytul = "Grupy dokumentów";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapGRUPA";
		parp.karkomenda = "SELECT * FROM slo_dokumenty_grupy";
		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}

	private void mnuRapRejestry_Click(object sender, EventArgs e)
	{
		// ---- raport rejestry
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Rejestry";
		parp.raptytul = "Rejestry";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapREJESTRY";
		parp.karkomenda = "SELECT g.nazwa as grupa_nazwa, r.* FROM for_rejestry r JOIN for_rejestry_grupy g ON r.grupa_id = g.grupa_id ";
			// Outside admin mode the register list is limited by the user's access string.
			// Example: "3,5" adds WHERE r.rej_id in (3,5). An empty string or "wszystkie" leaves
			// the query unfiltered.
			if (! ParProg.TrybAdmin)
			{ string dost = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE tablica = 'for_rejestry' AND user_id = " + ParBaza.UserID.ToString(), "");
				if (dost.Trim().Length > 0 & dost.Trim() != "wszystkie") { parp.karkomenda = parp.karkomenda + " WHERE r.rej_id in (" + dost + ")"; } }
		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}
		
	private void mnuRapUzytkownicy_Click(object sender, EventArgs e)
	{
		// ---- raport użytkownicy
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Użytkownicy";
		parp.raptytul = "Użytkownicy";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapUSERS";
		parp.karkomenda = "SELECT g.nazwa as grupa_nazwa, u.* FROM db_users u JOIN db_users_grupy g ON u.grupa_id = g.grupa_id ";

		// The same access filter is applied to users, using the db_users access row.
		if (! ParProg.TrybAdmin)
		{ string dost = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE tablica = 'db_users' AND user_id = " + ParBaza.UserID.ToString(), "");
			if (dost.Trim().Length > 0 & dost.Trim() != "wszystkie") { parp.karkomenda = parp.karkomenda + " WHERE u.user_id in (" + dost + ")"; } }

		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}

	private void mnuRapDokumenty_Click(object sender, EventArgs e)
	{
		// ---- raport dokumenty
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Dokumenty";
		parp.raptytul = "Dokumenty";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapDOKUMENTY";
		parp.karkomenda = "SELECT g.nazwa as grupa_nazwa, d.* FROM slo_dokumenty d JOIN slo_dokumenty_grupy g ON d.grupa_id = g.grupa_id ";
		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}

	private void mnuRapStatDok_Click(object sender, EventArgs e)
	{
		// ---- raport statystyka dokumenty
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Statystyka wg dokumentów";
		parp.raptytul = "Statystyka wg dokumentów";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapSTATDOKUM";
		// Uses the same query as the Dokumenty report; only karnazwa selects the statistics
		// layout.
		parp.karkomenda = "SELECT g.nazwa as grupa_nazwa, d.* FROM slo_dokumenty d JOIN slo_dokumenty_grupy g ON d.grupa_id = g.grupa_id ";
		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}
		
	private void mnuRapStatUzyt_Click(object sender, EventArgs e)
	{
		// ---- raport statystyka użytkownicy
		DokumentyZamknij(); this.Update();

		ParametryRaportu parp;
		parp.raprodzaj = "raport";
		parp.rapnazwa = "Statystyka wg użytkowników";
		parp.raptytul = "Statystyka wg użytkowników";
		parp.rej_id = 0;
		parp.dok_id = 0;
		parp.dok_szablon = "";
		parp.rej_nrod = ""; parp.rej_nrdo = ""; parp.rej_docs = "";
		parp.karnazwa = "rapSTATUSERS";
		parp.karkomenda = "SELECT g.nazwa as grupa_nazwa, u.* FROM db_users u JOIN db_users_grupy g ON u.grupa_id = g.grupa_id ";

		// Outside admin mode the current user is always included. Example: access "4,9" with user
		// 7 gives in (4,9,7), an empty access gives user_id = 7, and "wszystkie" adds no filter.
		if (! ParProg.TrybAdmin)
		{ string dost = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE tablica = 'db_users' AND user_id = " + ParBaza.UserID.ToString(), "");
			if (dost.Trim() != "wszystkie")
			{ if (dost.Trim().Length > 0) { parp.karkomenda = parp.karkomenda + " WHERE u.user_id in (" + dost + "," + ParBaza.UserID.ToString() + ")"; }
			else { parp.karkomenda = parp.karkomenda + " WHERE u.user_id = " + ParBaza.UserID.ToString(); } } }

		parp.kartreepath = "";
		parp.karokno = this;
		parp.rapfiltr = "";

		form_druk = null;
		foreach (Form win in this.MdiChildren)
		{ if (win.Name == "panWydruk") { form_druk = (panWydruk)win; break; } }
		Update();

		if (form_druk == null)
		{
			form_druk = new panWydruk(panWczytaj, panPanel, "raport", this, parp);
			Update();
			FunSys.LockWindowUpdate(this.Handle);
			form_druk.MdiParent = this;
			form_druk.Show();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ form_druk.BringToFront(); form_druk.RaportOdczyt(parp, true); }
	}

	/// <summary>
	/// CheckOnClick has already toggled Checked, so the handler reads the new state and saves it as
	/// "1" or "0". A tree panel shown with width 0 is reset to 190.
	/// </summary>
	private void mnuWidokMenu_Click(object sender, EventArgs e)
	{
		panTree.Visible = mnuWidokMenu.Checked;
		ParProg.WidokLeweMenu = mnuWidokMenu.Checked;
		FunReg.ProgSubKeySave("Widok", "Menu użytkownika", Convert.ToString(Convert.ToInt16(mnuWidokMenu.Checked)));
		if( panTree.Visible & panTree.Width == 0) { panTree.Width = 190; }
	}

	/// <summary>
	/// The status strip follows its check mark, and the state is saved under the Widok registry
	/// key.
	/// </summary>
	private void mnuWidokStatus_Click(object sender, EventArgs e)
	{
		statusMenu.Visible = mnuWidokStatus.Checked;
		ParProg.WidokLiniaStatusu = mnuWidokStatus.Checked;
		FunReg.ProgSubKeySave("Widok", "Linia statusu", Convert.ToString(Convert.ToInt16(mnuWidokStatus.Checked)));
	}

	private void mnuTreeUserRozwin_Click(object sender, EventArgs e)
	{
		if (right_aktnode.IsExpanded)
		{ right_aktnode.Collapse(); }
		else
		{ right_aktnode.Expand(); }
	}

	private void mnuTreeUserWydruk_Click(object sender, EventArgs e)
	{	mnuRapRejDokumenty_Click(sender, e); }

	private void mnuTreeUserOdswiez_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		OdswiezTree();
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Selects the tree node whose tag the clicked Kartoteka item carries. Selecting it opens the
	/// node through AfterSelect.
	/// </summary>
	private void mnuKartotekaRejestry_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		FunProg.TreeMenuSelectNode(treeMenu, e.ClickedItem.Tag.ToString());
	}

	private void mnuKartotekaUzytkownicy_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		// The 'x' in the tag is first replaced with 'm', so "rux5" is tried as "rum5". If no node
		// has that tag, the original tag is selected.
		string tg = e.ClickedItem.Tag.ToString();
		tg = tg.Replace("x", "m");
		if (FunProg.TreeMenuSelectNode(treeMenu, tg) == false)
		{
			tg = e.ClickedItem.Tag.ToString();
			FunProg.TreeMenuSelectNode(treeMenu, tg);
		}
	}

	/// <summary>
	/// Widens the side panel to 450 and loads the help contents into it. Showing the panel also
	/// shows its splitter.
	/// </summary>
	private void menuPomocSpis_Click(object sender, EventArgs e)
	{
		panWczytaj.Width = 450;
		panWczytaj.Update();
		Update();
		FunSys.ZasobnikPomocOtworz(panWczytaj, this);
		panWczytaj.Visible = true;
		panWczytaj.Update();
		Update();
	}

	/// <summary>
	/// Admins get the admin help file. Both files live in the Pomoc folder next to the executable.
	/// A missing file produces an error box.
	/// </summary>
	private void menuPomocIndeks_Click(object sender, EventArgs e)
	{
		string plik_help = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Pomoc\\" + ParProg.PlikHelp;
		if (ParBaza.UserAdmin == true)
		{ plik_help = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Pomoc\\" + ParProg.PlikHelpAdm; }

		if (File.Exists(plik_help))
		{ Help.ShowHelp(this, plik_help); }
		else
		{ MessageBox.Show(this, "Brak pliku lub dostępu do pliku pomocy: " + plik_help +
			". Sprawdź czy ten plik istnieje i czy masz wymagane prawa dostępu do pliku.", "Błąd dostępu do pliku pomocy",
			MessageBoxButtons.OK, MessageBoxIcon.Error); }
	}

	/// <summary>
	/// The manual is chosen and checked the same way as the help file, then opened with
	/// FunSys.PlikOtworz.
	/// </summary>
	private void menuPomocPodrecznik_Click(object sender, EventArgs e)
	{
		string plik_pdf = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Pomoc\\" + ParProg.PlikPodrecznik;
		if (ParBaza.UserAdmin == true)
		{ plik_pdf = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Pomoc\\" + ParProg.PlikPodrecznikAdm; }
		
		if (File.Exists(plik_pdf))
		{ FunSys.PlikOtworz(plik_pdf); }
		else
		{ MessageBox.Show(this, "Brak pliku lub dostępu do pliku podręcznika: " + plik_pdf +
			". Sprawdź czy ten plik istnieje i czy masz wymagane prawa dostępu do pliku.", "Błąd dostępu do pliku podręcznika",
			MessageBoxButtons.OK, MessageBoxIcon.Error); }
	}

	private void menuPomocPytanie_Click(object sender, EventArgs e)
	{
		Update();
		// The subject of the new e-mail carries the product name and version.
		string program = Application.ProductName + " " + Application.ProductVersion;
		FunSys.EMailOtworzNowy("dms@vendor.example", "Pytanie, problem " + program, "", new string[] { });
	}

	private void menuPomocAktywacja_Click(object sender, EventArgs e)
	{
		Form dlg1 = new dlgDemo("aktywacja");
		dlg1.ShowDialog(this);
	}

	private void menuPomocProgram_Click(object sender, EventArgs e)
	{
		Form dlg1 = new frmAbout();
		dlg1.ShowDialog(this);
	}

	private void mnuNarzedziaImport_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		Form dlgImp = new dlgImport();
		dlgImp.ShowDialog(this);
	}

	/// <summary>
	/// After archiving, the selected node is reloaded so its window shows the current data.
	/// </summary>
	private void mnuNarzedziaArchiwizator_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		Form dlg1 = new dlgArchiw();
		dlg1.Left = this.Left + 100;
		dlg1.Top = this.Top + 100;
		dlg1.ShowDialog(this);
		dlg1.Dispose();
		Cursor.Current = Cursors.Default;
		if (treeMenu.SelectedNode != null) { TreeNodeRefresh(treeMenu.SelectedNode); }
	}

	private void mnuNarzedziaBazy_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		Form dlg1 = new dlgLista(ParBaza.BazaPolaczenie, 0, false);
		dlg1.Left = this.Left + 100;
		dlg1.Top = this.Top + 100;
		dlg1.ShowDialog(this);
		dlg1.Dispose();
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// An update runs only when AktualizacjaJest reports one. It hands over the SQL text and the
	/// list of files to delete.
	/// </summary>
	private void mnuNarzedziaAktualizacje_Click(object sender, EventArgs e)
	{
		Update(); string sql_text = ""; string pliki_usun = "";
		if (FunSys.AktualizacjaJest(true, out sql_text, out pliki_usun))
		{ FunSys.AktualizacjaWykonaj(sql_text, pliki_usun); }
	}

	/// <summary>
	/// Re-login. It closes every cached window, reloads the user and report settings, resets the
	/// mode, and rebuilds the tree with the saved look. Unlike Shown, it skips the version and
	/// schema checks and the view settings.
	/// </summary>
	private void statusUser_Click(object sender, EventArgs e)
	{
		if (FunBaza.Login() == true)
		{	// zamknięcie okien
			ZamknijOknaMDI("");
			
			Update();
			statusMenu.Items["statusUser"].Text = ParBaza.BazaPolaczenie + " / " + ParBaza.UserNazwa;
			ParBaza.OdczytUser(ParBaza.UserLogin);
			ParBaza.OdczytRaport();
			if (ParBaza.UserAdmin == true)
			{
				toolTree.Visible = true;
			}
			else
			{
				toolTree.Visible = false;
				ParProg.TrybAdmin = false;
			}
			UstawAdminTryb();
			ParProg.OdczytUser();

			List<string> lista = new List<string>();
			TreeMenuPopulate(lista);

			// ustalanie zapamiętanego wyglądu menu
			blok_after = true;
			FunSys.WygladTreeMenuOdczyt("Menu użytkownika", treeMenu);
			TreeMenuToTopMenu(treeMenu, mnuKartotekaRejestry, mnuKartotekaUzytkownicy);
			blok_after = false;
		}
	}

	/// <summary>
	/// Printing works only when the active child is the karFORMS document window.
	/// </summary>
	private void mnuKartotekaDrukuj_Click(object sender, EventArgs e)
	{
		if (ActiveMdiChild != null && ActiveMdiChild.Name == "karFORMS")
		{	karFORMS frm = (karFORMS)ActiveMdiChild;
			frm.WydrukKartoteka("kartoteka");
		}
	}

	/// <summary>
	/// The print item is enabled whenever any MDI child is open.
	/// </summary>
	private void mnuKartoteka_DropDownOpening(object sender, EventArgs e)
	{
		if (this.MdiChildren.Length > 0)
		{ mnuKartotekaDrukuj.Enabled = true; }
		else
		{ mnuKartotekaDrukuj.Enabled = false; }
	}

	/// <summary>
	/// Empties the side panel and closes every cached window before opening the contractor window
	/// maximized, with painting frozen. A window that is still live is only brought to the front.
	/// </summary>
	private void mnuSloKontrahenci_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		
		ZasobnikUsun();
		ZamknijOknaMDI("");
		if (form_kon != null)
		{ if (form_kon.IsDisposed) form_kon = null; }
		
		if (form_kon == null)
		{
			FunSys.LockWindowUpdate(this.Handle);
			form_kon = new karSWKON(panWczytaj, panPanel, this, 0);
			form_kon.MdiParent = this;
			form_kon.WindowState = FormWindowState.Maximized;
			form_kon.Show();
			Update();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ SuspendLayout(); Update(); 
			form_kon.Show(); form_kon.BringToFront();
			Update(); ResumeLayout();
		}
	}

	/// <summary>
	/// Public entry point that opens the contractor-group dictionary from outside this form.
	/// </summary>
	public void OtworzKonGrupy()
	{
		mnuSloKonGrupy_Click(null, EventArgs.Empty);
	}

	private void mnuSloKonGrupy_Click(object sender, EventArgs e)
	{
		Form sls2 = new sloSLOWNIK("slo_kontrahenci_grupy");
		sls2.Owner = this;
		sls2.Show();
	}

	/// <summary>
	/// Hides the side panel and calls ZamknijPanel on each hosted document, contractor or
	/// representative control, matched by control Name.
	/// </summary>
	private void ZasobnikUsun()
	{
		panWczytaj.Visible = false;
		karFORMS ws1; karSWKON ws2; karSWPRZ ws3;

		// Throw (skip) already open documents
		foreach (System.Windows.Forms.Control ctl in panWczytaj.Controls)
		{
		if (ctl.Name == "karFORMS") { ws1 = (karFORMS)ctl; ws1.ZamknijPanel(); }
		if (ctl.Name == "karSWKON") { ws2 = (karSWKON)ctl; ws2.ZamknijPanel(); }
		if (ctl.Name == "karSWPRZ") { ws3 = (karSWPRZ)ctl; ws3.ZamknijPanel(); }
		}
	}

	/// <summary>
	/// Opens the representatives window the same way the contractor window is opened.
	/// </summary>
	private void mnuSloPrzedstawiciele_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		
		ZasobnikUsun();
		ZamknijOknaMDI("");
		if (form_prz != null)
		{ if (form_prz.IsDisposed) form_prz = null; }
		
		if (form_prz == null)
		{
			FunSys.LockWindowUpdate(this.Handle);
			form_prz = new karSWPRZ(panWczytaj, panPanel, this, 0);
			form_prz.MdiParent = this;
			form_prz.WindowState = FormWindowState.Maximized;
			form_prz.Show();
			Update();
			FunSys.LockWindowUpdate(System.IntPtr.Zero);
		}
		else
		{ SuspendLayout(); Update(); 
			form_prz.Show(); form_prz.BringToFront();
			Update(); ResumeLayout();
		}
	}

	/// <summary>
	/// Public entry point that opens the representative-group dictionary.
	/// </summary>
	public void OtworzPrzedGrupy()
	{
		mnuSloPrzedGrupy_Click(null, EventArgs.Empty);
	}

	private void mnuSloPrzedGrupy_Click(object sender, EventArgs e)
	{
		Form sls2 = new sloSLOWNIK("slo_przedstawiciele_grupy");
		sls2.Owner = this;
		sls2.Show();
	}

	/// <summary>
	/// The toolbar button toggles between the two modes, after a 200 ms pause under the wait
	/// cursor.
	/// </summary>
	private void toolTreeTryb_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		System.Threading.Thread.Sleep(200);
		if (ParProg.TrybAdmin == true)
		{ mnuWidokTrybUser_Click(sender, e); }
		else
		{ mnuWidokTrybAdmin_Click(sender, e); }
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// The Widoki menu items select fixed view tags. These nodes exist only in user mode with
	/// TreeMenuWidPokaz on.
	/// </summary>
	private void mnuKartotekaWidPola_Click(object sender, EventArgs e)
	{
		FunProg.TreeMenuSelectNode(treeMenu, "wpo0");
	}

	private void mnuKartotekaWidDecyzje_Click(object sender, EventArgs e)
	{
		FunProg.TreeMenuSelectNode(treeMenu, "wde0");
	}

	private void mnuKartotekaWidPliki_Click(object sender, EventArgs e)
	{
		FunProg.TreeMenuSelectNode(treeMenu, "wpl0");
	}

	private void mnuKartotekaWidObieg_Click(object sender, EventArgs e)
	{
		FunProg.TreeMenuSelectNode(treeMenu, "wob0");
	}
		
	}
}
