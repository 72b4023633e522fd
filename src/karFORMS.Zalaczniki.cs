/*
 * Routes the selected register rows to a new assignee inside one database transaction, and manages
 * the attachment list of the open document. It also handles the preview box, scanning, opening,
 * saving and e-mailing of attachment files. Each attachment row keeps its state in its Tag ("N"
 * added here, "E" renamed, "X" marked for deletion). Subitem 3 holds a record id: positive for
 * files stored in the database, negative for files added on this form. Subitem 4 holds the file
 * path. Actions on selected rows get local paths from PlikiTmpZalacznika, which first writes
 * database files into the temp folder. Setting ParDok.mod_zrodla and enabling butZastosuj marks
 * attachment changes as unsaved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfSharp;
using WIA;

namespace DMSForms
{
	public partial class karFORMS : Form
	{
	#region Dysponuj.
		
		//	Wykonaj dyspozycję.
		void mnuFORMSDysponuj_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// ok is passed into and returned from both DokumentObieg calls for every row, so a
			// single failure anywhere in the batch reaches the final decision and rolls back all
			// rows.
			bool ok = true;

			mnuFORMSDysponuj.HideDropDown();
			mnuFORMS.Close();
			// Menu items with no Tag or a Tag of "0" stand for no assignee and do nothing; the
			// menus are closed first so they are not left open while the work runs.
			if(e.ClickedItem.Tag == null || e.ClickedItem.Tag.ToString()=="0") return;
			
			Cursor.Current = Cursors.WaitCursor;

			string st_rej = "";
			OleDbConnection conn = null;
			OleDbTransaction trans = null;
			
			try
			{
				// One connection and one transaction are shared by every selected row and by every
				// call below.
				FunBaza.TransBegin(ref conn , ref trans);
				foreach(DataGridViewRow wiersz in gridFORMS.SelectedRows)
				{
					// st_rej is declared outside the loop so the error message names the row that
					// was being processed when an exception was thrown.
					st_rej = wiersz.Cells["rej_numer"].Value.ToString();
					long lp_id = (long)wiersz.Cells["for_id"].Value;				//	ID dokumentu
					int lp_dok_id = (int)wiersz.Cells["dok_id"].Value;
					int lp_dok_wersja = (int)wiersz.Cells["dok_wersja"].Value;
					int lp_dok_obieg = (int)wiersz.Cells["dok_obieg"].Value;		//	Stary obieg (wymaga zamkniecia)
					int ob_wpr = (int)wiersz.Cells["user_id_od"].Value;				//	Stary obieg (wymaga zamkniecia)
					// The unboxing cast requires the menu item Tag to hold a boxed int; any other
					// type throws here and ends in the catch, which rolls back.
					int ob_id  = (int)e.ClickedItem.Tag;							//	Nowe dysponowanie.
					string ob_nazwa = e.ClickedItem.Text;							//	Nowe dysponowanie. Opis wykonawcy.
					string ob_komen = "";											//	Komentarz dysponujacego.
 					int ob_stol = 0;												//	Secreatria (jak wykonawca to tak).
					// The first four characters of the item text act as a marker: "-z->" or "=z=>"
					// give ParDok.user_tak, "<-z-" or "<=z=" give ParDok.user_nie, and any other
					// prefix leaves 0. Text shorter than four characters makes Substring throw.
					string ob_wykonawca = ob_nazwa.Substring(0,4);					//	Flaga jak wykonawca należy do dOut
					if(ob_wykonawca == "-z->" || ob_wykonawca == "=z=>") ob_stol = ParDok.user_tak;
					if(ob_wykonawca == "<-z-" || ob_wykonawca == "<=z=") ob_stol = ParDok.user_nie;
					string ob_przebieg="";											//	Informacja o dyspozycjach
				
					// Wpisz runs before Zapisz for the same row; Zapisz also returns the
					// notification text in ob_przebieg.
					ok = DokumentObiegWpisz(ok , lp_id , lp_dok_wersja , false , lp_dok_id , ob_id , ob_komen , conn , trans);			//	Dodaj go wykonawcy odczyt i odpowiedź.
					ok = DokumentObiegZapisz(ok , lp_id , lp_dok_wersja , false , lp_dok_obieg , ob_wpr , ParBaza.UserID , ob_id , ob_komen , ob_nazwa , ob_stol , out ob_przebieg , conn , trans);
					if(ok == true)	
					{
						// The document's user_id_do is updated only while every step so far has
						// succeeded; the statement is built from the two numeric ids.
						FunBaza.ExecuteNonQueryInTrans("UPDATE for_dokumenty SET user_id_do = " + ob_id.ToString() + " WHERE for_id = " + lp_id.ToString() , conn , trans);
						if(ob_przebieg.Length>0)	FunProg.PowiadomieniaEmail(this , ob_przebieg , lp_id);
					}
				}
				// Commit or rollback is decided once, after all rows, so the batch is applied
				// whole or not at all.
				if(ok == true) trans.Commit();
				else trans.Rollback();
			}
			catch(Exception ex)
			{
				// Rollback sits in its own try so that the error handler below still runs; if
				// TransBegin failed and trans is null, the resulting exception is swallowed as
				// well.
				try{if(trans.Connection != null) trans.Rollback();}
				catch{}

				FunSys.ErrorHandler(ex, "Błąd dyspozycji dokumentu: " + st_rej, "");
			}
			// The connection is closed on both the success and the failure path, and the register
			// is then reloaded so its rows show the new assignee.
			if(conn!=null) conn.Close();

			KartotekaOdswiez(0 , false);
		
			Cursor.Current = Cursors.Default;
		}
		
	#endregion

	#region Definicje.
		
		//	Zakonczenie edycji pola.
		void gridPola_Leave(object sender, EventArgs e)
		{	
			// EndEdit commits a cell value still being typed when the grid loses focus; the
			// selection is then cleared.
			gridPola.EndEdit();
			foreach(DataGridViewCell zaz in gridPola.SelectedCells) zaz.Selected = false;
		}
		
	#endregion

	#region Pliki.
	#region Skanuj.
		
		//	Skanuj.
		void butSkanuj_Click(object sender, EventArgs e)
		{
			string plik = "";
			// Skanuj returns the path of the scanned image. That path is stored in the preview
			// Tag, where butSkanDodaj_Click reads it when the page is added to the list.
			if(FunSkan.Skanuj(out plik))
			{
				// The list selection is cleared so that the preview shows the new scan and not a
				// list item.
				lstPliki.SelectedItems.Clear();
				pboxPodglad.Image = null;
				pboxPodglad.Tag = "";
				// A default name is offered only if the box is empty, numbered one past the
				// current rows: with 3 rows it becomes "Strona 4".
				if(txtSkanNazwa.Text.Length==0) txtSkanNazwa.Text = "Strona " + (lstPliki.Items.Count + 1).ToString();
				pboxPodglad.Tag = plik;
				pboxPodglad.ImageLocation = plik;
				butSkanDodaj.Enabled = true;
			}
		}
		
		//	Tryb skalowania - normal.
		void pboxPodglad_DoubleClick(object sender, EventArgs e)
		{
			// Each double click moves to the next mode in the cycle CenterImage, Normal,
			// StretchImage, Zoom and back to CenterImage. AutoSize is not part of the cycle and
			// stays unchanged.
			if(pboxPodglad.SizeMode == PictureBoxSizeMode.CenterImage) pboxPodglad.SizeMode = PictureBoxSizeMode.Normal;
			else if(pboxPodglad.SizeMode == PictureBoxSizeMode.Normal) pboxPodglad.SizeMode = PictureBoxSizeMode.StretchImage;
			else if(pboxPodglad.SizeMode == PictureBoxSizeMode.StretchImage) pboxPodglad.SizeMode = PictureBoxSizeMode.Zoom;
			else if(pboxPodglad.SizeMode == PictureBoxSizeMode.Zoom) pboxPodglad.SizeMode = PictureBoxSizeMode.CenterImage;

			//	Zaznacz pole.
			ObrazPowUstaw(pboxPodglad.SizeMode);
		}
		
		//	Ustawia powiekszenie obrazu.
		void ObrazPowUstaw(PictureBoxSizeMode tryb)
		{	
			// All four marks are cleared and then the one matching the mode is set, so exactly one
			// is checked for the four handled modes and none for any other.
			menuObrazPowCenter.Checked = false;
			menuObrazPowNormal.Checked = false;
			menuObrazPowStrech.Checked = false;
			menuObrazPowZoom.Checked = false;
				if(tryb == PictureBoxSizeMode.CenterImage) menuObrazPowCenter.Checked = true;
			else if(tryb == PictureBoxSizeMode.Normal) menuObrazPowNormal.Checked = true;
			else if(tryb == PictureBoxSizeMode.StretchImage) menuObrazPowStrech.Checked = true;
			else if(tryb == PictureBoxSizeMode.Zoom) menuObrazPowZoom.Checked = true;
		}
		
		//	Powiekszenie obrazu.
		void menuObrazPowCenter_Click(object sender, EventArgs e)
		{
			pboxPodglad.SizeMode = PictureBoxSizeMode.CenterImage;
			
			//	Zaznacz pole.
			ObrazPowUstaw(pboxPodglad.SizeMode);
		}
		
		//	Powiekszenie obrazu.
		void menuObrazPowNormal_Click(object sender, EventArgs e)
		{
			pboxPodglad.SizeMode = PictureBoxSizeMode.Normal;
			
			//	Zaznacz pole.
			ObrazPowUstaw(pboxPodglad.SizeMode);
		}
		
		//	Powiekszenie obrazu.
		void menuObrazPowStrech_Click(object sender, EventArgs e)
		{
			pboxPodglad.SizeMode = PictureBoxSizeMode.StretchImage;
			
			//	Zaznacz pole.
			ObrazPowUstaw(pboxPodglad.SizeMode);
		}
		
		//	Powiekszenie obrazu.
		void menuObrazPowZoom_Click(object sender, EventArgs e)
		{
			pboxPodglad.SizeMode = PictureBoxSizeMode.Zoom;
			
			//	Zaznacz pole.
			ObrazPowUstaw(pboxPodglad.SizeMode);
		}
	#endregion
		
	#region Obraz.	
		
		//	Menu obrazu.
		void menuObraz_Opening(object sender, CancelEventArgs e)
		{
			// Actions that work on the shown picture are enabled only while the preview actually
			// holds an image.
			if(pboxPodglad.Image != null)
			{
				menuObrazOtworz.Enabled = true;
				menuObrazZapisz.Enabled = true;
				menuObrazWyslij.Enabled = true;
				menuObrazWyslijPdf.Enabled = true;
				menuObrazWlasciwosci.Enabled = true;
				menuObrazDrukuj.Enabled = true;
			}
			else
			{
				menuObrazOtworz.Enabled = false;
				menuObrazZapisz.Enabled = false;
				menuObrazWyslij.Enabled = false;
				menuObrazWyslijPdf.Enabled = false;
				menuObrazWlasciwosci.Enabled = false;
				menuObrazDrukuj.Enabled = false;
			}

			//	Procentuj.
			menuObrazPowCenter.Checked = false;
			menuObrazPowNormal.Checked = false;
			menuObrazPowZoom.Checked = false;
			menuObrazPowStrech.Checked = false;
				if(pboxPodglad.SizeMode == PictureBoxSizeMode.CenterImage) menuObrazPowCenter.Checked = true;
			else if(pboxPodglad.SizeMode == PictureBoxSizeMode.Normal) menuObrazPowNormal.Checked = true;
			else if(pboxPodglad.SizeMode == PictureBoxSizeMode.StretchImage) menuObrazPowStrech.Checked = true;
			else if(pboxPodglad.SizeMode == PictureBoxSizeMode.Zoom) menuObrazPowZoom.Checked = true;
		}
		
		//	Menu segregatora.
		void menuPliki_Opening(object sender, CancelEventArgs e)
		{
			// Every optional item is hidden first and then shown per condition, so each opening
			// starts from the same state.
			menuPlikiUsun.Visible = false;
			menuPlikiNazwa.Visible = false;
			menuPlikiOtworz.Visible = false;
			menuPlikiOtworzZ.Visible = false;
			menuZrodloSep1.Visible = false;
			menuZrodloSep2.Visible = false;
			menuZrodloSep3.Visible = false;
			menuPlikiWyslij.Visible = false;
			menuPlikiZapisz.Visible = false;
			menuZrodloSep5.Visible = false;
			menuPlikiDodajPlik.Visible = false;
			menuZrodloSep6.Visible = false;

			//	Załączniki można dodawać tylko w trybie edycji i tylko wtedy gdy dokumentem zajmuje się dysponujący.
			if(ParDok.user_id_ma == ParBaza.UserID && ParDok.user_id_do == 0)
			{
				// Adding files is offered only to the user who holds the document while no
				// assignee is set.
				menuZrodloSep5.Visible = true;
				menuPlikiDodajPlik.Visible = true;
				menuZrodloSep6.Visible = true;
			}
			
			if(lstPliki.SelectedItems.Count > 0)
			{	
				menuZrodloSep1.Visible = true;
				menuPlikiWyslij.Visible = true;
				menuZrodloSep2.Visible = true;
				menuPlikiOtworz.Visible = true;
				menuPlikiOtworzZ.Visible = true;
				menuZrodloSep2.Visible = true;
				menuPlikiZapisz.Visible = true;
				
				// Rename is allowed when the document has no circulation or the current user holds
				// it. Delete additionally requires that no assignee is set.
				if(ParDok.dok_obieg == 0 || ParDok.user_id_ma == ParBaza.UserID)
				{
					if(ParDok.user_id_do == 0) menuPlikiUsun.Visible = true;
					menuPlikiNazwa.Visible = true;
					menuZrodloSep3.Visible = true;
				}

				// Save works on the first selected file only, so it is enabled just for a single
				// selection.
				if(lstPliki.SelectedItems.Count == 1) menuPlikiZapisz.Enabled = true;
				else menuPlikiZapisz.Enabled = false;
			}
			
			//	Nowy dokument
			if(this.Tag != null && this.Tag.ToString() == "nowy")
			{
				// A form tagged "nowy" holds a new document, so adding files is always offered,
				// whatever the ownership check above decided.
				menuZrodloSep5.Visible = true;
				menuPlikiDodajPlik.Visible = true;
				menuZrodloSep6.Visible = true;
			}



			//	Procentuj.
			menuPlikiWidokDuze.Checked = lstPliki.View == View.LargeIcon;
			// The view check marks mirror the list's current View.
			menuPlikiWidokMale.Checked = lstPliki.View == View.SmallIcon;
			menuPlikiWidokSzczegoly.Checked = lstPliki.View == View.Details;
			menuPlikiWidokLista.Checked = lstPliki.View == View.List;
		}
		
		//	Parametry programu.
		void menuObrazParametry_Click(object sender, EventArgs e)
		{	
			Cursor.Current = Cursors.WaitCursor;
			
			//	Skan.
			if(butSkanDodaj.Enabled == true)
			{
				// A scan shown but not yet added to the list is discarded before the settings
				// dialog opens.
				pboxPodglad.Image = null;
				pboxPodglad.Tag = "";
				butSkanDodaj.Enabled = false;
				txtSkanNazwa.Text = "";
			}

			Form dlg = new dlgParProg(2);
			dlg.ShowDialog(this);
			// On OK the form is only repainted; the dialog's effects are applied elsewhere.
			if(dlg.DialogResult == DialogResult.OK) this.Update();
			dlg.Dispose();
			
			Cursor.Current = Cursors.Default;
		}
		
		//	Dodaj plik z dysku.
		void menuPlikiDodajPlik_Click(object sender, EventArgs e)
		{	
			OpenFileDialog dlg = new OpenFileDialog();
				dlg.Title = "Dodaj plik załącznika";
				string wzor = "Wszystkie pliki (*.*)|*.*|Pliki JPG (*.jpg)|*.jpg|Pliki JPEG (*.jpeg)|*.jpeg|Pliki PNG (*.png)|*.png|Pliki GIF (*.gif)|*.gif|Pliki BMP (*.bmp)|*.bmp";
					wzor += "|Pliki MS Word (*.doc)|*.doc|Pliki Ms Word (*.docx)|*.docx|Pliki Excel (*.xls)|*.xls|Pliki Excel (*.xlsx)|*.xlsx|Pliki PDF (*.pdf)|*.pdf|Pliki txt (*.txt)|*.txt";
				dlg.Filter = wzor;
				// Multiselect lets one dialog add several files, and each chosen file becomes its
				// own row.
				dlg.Multiselect = true;
			if(dlg.ShowDialog() == DialogResult.OK)  
			{					
				// Only the first selected row is deselected here; each new row is then selected as
				// it is added, so the last one added stays selected.
				if(lstPliki.SelectedItems.Count > 0) lstPliki.SelectedItems[0].Selected = false;
				foreach(string st_plik in dlg.FileNames)
				{	//	Stare pliki były dodawane z kluczem <1 do 1000000>. Teraz dodajemy z kluczem ujemnym. Dzięki temu moga byc nalozone pliki z bazy i pliki załączone na formatce.
					// The key is one past the row count, negated: with 5 rows the new file gets
					// -6. The negative id tells the preview and PlikiTmpZalacznika to read the
					// file from the path in subitem 4.
					int refkey = lstPliki.Items.Count + 1;
					
					//	Wczytaj obrazki.
					FunSys.IkonyDodaj(st_plik , lista16 , lista32);
					ListViewItem item = ListItemZrodla(- refkey , "N" , Path.GetFileNameWithoutExtension(st_plik) , ParBaza.UserID , ParBaza.UserSymbol , st_plik , DateTime.Now);
					item.Selected = true;
					lstPliki.Items.Add(item);
					item.EnsureVisible();
					ParDok.mod_zrodla = true;
				}
				butZastosuj.Enabled = true;
			}
			dlg.Dispose();
		}
		
		//	Rekord zródła.
		ListViewItem ListItemZrodla(long par_zroid , string par_tag , string par_nazwa , int par_userid , string par_usersymb , string par_plik , DateTime par_data)
		{
			// Subitems are added in a fixed order: 1 author symbol (with the user id in its Tag),
			// 2 date, 3 record id, 4 file path. Other handlers read them by these indexes, so the
			// order must not change.
			ListViewItem jeden_wiersz = new ListViewItem();
			jeden_wiersz.Text = par_nazwa;
			jeden_wiersz.Tag = par_tag;											//	Tag = "N" Nowy , "E" Edytowany , Skasowany
			jeden_wiersz.SubItems.Add(par_usersymb);							//	Nazwa autora..
				jeden_wiersz.SubItems[1].Tag = par_userid;						//	... i jego Tag.
			jeden_wiersz.SubItems.Add(par_data.ToShortDateString());			//	Data.
			jeden_wiersz.SubItems.Add(par_zroid.ToString());					//	ID aktualnego rekordu (do oznaczania jak plik żródlowy jest usuwany miekko).
			jeden_wiersz.SubItems.Add(par_plik);								//	Plik załacznika, ewentualnie informacja o tym czy plik pochodzi z bazy danych.
			// The icon is chosen by the lower-cased extension: "Scan.JPG" looks up ".jpg".
			string roz = Path.GetExtension(par_plik);
				roz = roz.ToLower();
			int jakaikona = FunSys.IkonyIndeks(lista16 , lista32 , roz);
			jeden_wiersz.ImageIndex = jakaikona;
			
			return jeden_wiersz;
		}
		
		//	Widok ikon.
		void menuPlikiWidokDuze_Click(object sender, EventArgs e)
		{
			lstPliki.View = View.LargeIcon;
		}
				
		//	Widok ikon.
		void menuPlikiWidokMale_Click(object sender, EventArgs e)
		{
			lstPliki.View = View.SmallIcon;
		}
				
		//	Widok listy.
		void menuPlikiWidokLista_Click(object sender, EventArgs e)
		{
			lstPliki.View = View.List;
		}
				
		//	Widok szczegółów.
		void menuPlikiWidokSzczegoly_Click(object sender, EventArgs e)
		{
			lstPliki.View = View.Details;
		}
		
		//	Zmiana nazwy.
		void menuPlikiNazwa_Click(object sender, EventArgs e)
		{
			// Editing starts only for a single selection; the new name is handled in
			// lstPliki_AfterLabelEdit.
			if(lstPliki.SelectedItems.Count == 1) lstPliki.SelectedItems[0].BeginEdit();
		}
		
		void lstPliki_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key runs the same removal as the menu item.
			if(e.KeyCode == Keys.Delete) menuPlikiUsun_Click(sender , EventArgs.Empty);
		}
		
		//	Usuniecie pliku.
		void menuPlikiUsun_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem jeden in lstPliki.SelectedItems)
			{
				// Rows tagged "N" exist only on this form, so they are dropped outright and the
				// preview is cleared. Other rows stay in the list, tagged "X" with the delete icon
				// and struck-out text, so that saving can remove them from the database.
				if(jeden.Tag.ToString() == "N")
				{
					jeden.Remove();
					pboxPodglad.Image = null;
					pboxPodglad.Tag = "";
					txtSkanNazwa.Text = "";
					pboxPodglad.Image = null;
				}
				else
				{	
					jeden.Tag = "X";			//	Skasuj
					jeden.ImageIndex = FunSys.IkonyIndeks(lista16 , lista32 , ".del");
					jeden.Font = new Font(jeden.Font , jeden.Font.Style | FontStyle.Strikeout);
					ParDok.mod_zrodla = true;
					butZastosuj.Enabled = true;
				}
			}
		}
		
		//	Dodaj skan do listy.
		void butSkanDodaj_Click(object sender, EventArgs e)
		{
			// A scan cannot be added without a name, because the name becomes the row text.
			if(txtSkanNazwa.Text.Length == 0)
			{
				MessageBox.Show(this , "Wprowadź nazwę załącznika i spróbuj ponownie." , "Błąd dodawania pliku" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				txtSkanNazwa.Focus();
			return;
			}
			
			Cursor.Current = Cursors.WaitCursor;
			
			// The path was stored in the Tag by butSkanuj_Click; the key is negative like that of
			// files added from disk.
			string st_plik = pboxPodglad.Tag.ToString();
			int refkey = lstPliki.Items.Count + 1;
			
			FunSys.IkonyDodaj(st_plik , lista16 , lista32);			
			ListViewItem item = ListItemZrodla(- refkey , "N" , txtSkanNazwa.Text , ParBaza.UserID , ParBaza.UserSymbol , st_plik , DateTime.Now);
			lstPliki.Items.Add(item);
			item.EnsureVisible();
			
			ParDok.mod_zrodla = true;
			butZastosuj.Enabled = true;
			// After adding, the scan area is reset and focus returns to the scan button, ready for
			// the next page.
			lstPliki.SelectedItems.Clear();
			pboxPodglad.Image = null;
			pboxPodglad.Tag = "";
			txtSkanNazwa.Text = "";
			butSkanDodaj.Enabled = false;
			butSkanuj.Focus();
			Cursor.Current = Cursors.Default;
		}
		
		//	Zaznaczenie pliku.
		void lstPliki_SelectedIndexChanged(object sender, EventArgs e)
		{				
			// While blok_podglad is set, selection changes load no preview.
			if(blok_podglad) return;
			Cursor.Current = Cursors.WaitCursor;
		
			if(lstPliki.SelectedItems.Count>0)
			{	//	Wg rekord id z bazy -> Podglad
				// A positive id in subitem 3 means the file is stored in the database and is read
				// as a stream. If it is not a readable image, the catch leaves the preview empty.
				string st_recid = lstPliki.SelectedItems[0].SubItems[3].Text;	//	Index 3
				long recid = Convert.ToInt64(st_recid);
				if(recid > 0)
				{	Stream str = null;
					try
				    {	
						str = FunBaza.DokPlikFromDatabase(recid);
						pboxPodglad.Image = Image.FromStream(str);			//	Konwersja na obraz !!!
						str.Close();
						pboxPodglad.Tag = lstPliki.SelectedItems[0].Text;			//	Ustaw nazwę pliku.
					}
					catch
					{	
						if(str!=null && str.Length>0) str.Close();
						pboxPodglad.Image = null;
					}
				}
				else
				{	//	Wg nazwy pliku np: C:\Temp\.jpg
					// A zero or negative id means a file added on this form, so the path in
					// subitem 4 is used.
					string st_nazwa = lstPliki.SelectedItems[0].SubItems[4].Text;
					if(st_nazwa.Length>0)
					{	pboxPodglad.Tag = st_nazwa;
						// Read at once, as from the database above: under Mono a second asynchronous
						// ImageLocation load while one runs throws, and a file that is no image shows nothing.
						try { pboxPodglad.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(st_nazwa))); }
						catch { pboxPodglad.Image = null; }
					}
				}
			}
			Cursor.Current = Cursors.Default;
		}
		
		//	Dziwny obrazek!!!
		void lstPliki_DoubleClick(object sender, EventArgs e)		//	Double click na obrazku.
		{
			// Double-clicking a row opens the selected files the same way as the Open menu item.
			if(lstPliki.SelectedItems.Count>0) menuPlikiOtworz_Click(sender,e);
		}

		//	Otwórz za pomoca z segregatora.
		void menuObrazOtworzZ_Click(object sender, EventArgs e)
		{
			menuPlikiOtworzZ_Click(sender , e);
		}
		
		//	Otwórz plik z segregatora.
		void menuObrazOtwórz_Click(object sender, EventArgs e)
		{
			menuPlikiOtworz_Click(sender , e);
		}
		
		//	Otwórz z segregatora.
		void menuPlikiOtworz_Click(object sender, EventArgs e)
		{
			// Paths that do not exist, for example after a failed database read, are skipped
			// without a message.
			string[] st_plik = PlikiTmpZalacznika();
			for(int i=0; i<st_plik.Length ; i++)
			{
				if(File.Exists(st_plik[i])) FunSys.PlikOtworz(st_plik[i]);
			}
		}
		
		//	Otwórz za pomoca z segregatora.
		void menuPlikiOtworzZ_Click(object sender, EventArgs e)
		{
			string[] st_plik = PlikiTmpZalacznika();
			for(int i=0; i<st_plik.Length ; i++)
			{
				if(File.Exists(st_plik[i])) FunSys.OtworzZaPomoca(st_plik[i]);
			}
		}
		
		//	Zapisz plik z segregatora.
		void menuObrazZapisz_Click(object sender, EventArgs e)
		{
			menuPlikiZapisz_Click(sender , e);
		}
		
		//	Zapisz segregatora.
		void menuPlikiZapisz_Click(object sender, EventArgs e)
		{
			string[] st_plik = PlikiTmpZalacznika();
			if(st_plik.Length == 0) return;
			// Only the first selected file is saved, even with several selected.
			string st_nowynazwa = st_plik[0];
			if(File.Exists(st_nowynazwa))
			{	
				SaveFileDialog dlg = new SaveFileDialog();
					dlg.Title = "Zapisz plik jako...";
					string st_nazwa = Path.GetFileName(st_nowynazwa);
					dlg.FileName = Path.GetFileNameWithoutExtension(st_nazwa);
					string st_roz = Path.GetExtension(st_nazwa).ToLower();
					// The filter offers the file's own extension. For image files a PDF entry is
					// added as a second choice: "scan.png" gives "Plik (*.png)|*.png|Plik
					// (*.pdf)|*.pdf".
					dlg.Filter = "Plik (*" + st_roz + ")|*" + st_roz;
					if(st_roz == ".jpg" || st_roz == ".jpeg" || st_roz == ".tif" || st_roz == ".tiff" || st_roz == ".gif" || st_roz == ".bmp" || st_roz == ".png") dlg.Filter += "|Plik (*.pdf)|*.pdf";
				if(dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0)  
				{
					try 
					{
						Cursor.Current = Cursors.WaitCursor;
						st_nazwa = dlg.FileName;
						// FilterIndex 2 exists only for image files and means PDF. The chosen name
						// is forced to a .pdf extension and the image is converted instead of
						// copied.
						if(dlg.FilterIndex == 2)
						{
							st_nazwa = Path.Combine(Path.GetDirectoryName(st_nazwa) , Path.GetFileNameWithoutExtension(st_nazwa) + ".pdf");
							FunSys.PlikGrafToPdf(st_nowynazwa , st_nazwa);
						}
						else File.Copy(st_nowynazwa , st_nazwa);
						Cursor.Current = Cursors.Default;
					} 
					catch(Exception ex)	{FunSys.ErrorHandler(ex, "Błąd kopiowania pliku" , "");}
				}
				dlg.Dispose();
			}
		}
		
		//	Otwórz w windows
		void menuObrazWlasciwosci_Click(object sender, EventArgs e)
		{
			string[] st_plik = PlikiTmpZalacznika();
			if(st_plik.Length == 0) return;
			string st_nowynazwa = st_plik[0];
			// Properties are shown for the first selected file only.
			if(File.Exists(st_nowynazwa)) FunSys.ShowFileProperties(st_nowynazwa);
		}
		
		//	Wyślij plik z segregatora
		void menuObrazWyslij_Click(object sender, EventArgs e)
		{
			menuPlikiWyslij_Click(sender , e);
		}
		
		//	Wyślij segregatora.
		void menuPlikiWyslij_Click(object sender, EventArgs e)
		{
			string[] st_plik = PlikiTmpZalacznika();

			if(st_plik.Length == 0) return;
			// Only the first path is checked for existence before the mail is prepared.
			if(File.Exists(st_plik[0])==false)
			{	MessageBox.Show(this , "Brak pliku lub dostępu do pliku: " + st_plik[0] + ". Sprawdź czy plik w podanej lokalizacji istnieje i czy masz wymagane uprawnienia dostępu." , "Brak pliku" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}
			
			string oryginal = "";
			string temat = "";
			// One file gives its name as the subject. Several files are joined with ", " into
			// "Wysyłam pliki: a.pdf, b.jpg".
			if(st_plik.Length == 1)
			{
				oryginal = Path.GetFileName(st_plik[0]);
				temat = "Wysyłam plik: " + oryginal;
			}
			else if(st_plik.Length > 1)
			{
			    for(int i=0 ; i< st_plik.Length ; i++)
			    {
			    	oryginal += Path.GetFileName(st_plik[i]);
			    	if(i<st_plik.Length-1) oryginal += ", ";
			    }
			    temat = "Wysyłam pliki: " + oryginal;
			}
			FunSys.EMailOtworzNowy("" , oryginal , temat , st_plik);
		}
		
		//	Wyślij obraz jako Pdf
		void menuObrazWyslijPdf_Click(object sender, EventArgs e)
		{
			string pliki_pdf = "";
			string temat = "";
			string[] orginal_plik = PlikiTmpZalacznika();
			string[] pdf_plik = new string[orginal_plik.Length];
			
			//	Czy coś jest w pbox.
			if(orginal_plik.Length == 0) return;
			if(File.Exists(orginal_plik[0])==false)
			{	MessageBox.Show(this , "Brak pliku lub dostępu do pliku: " + orginal_plik[0] + ". Sprawdź czy plik w podanej lokalizacji istnieje i czy masz wymagane uprawnienia dostępu." , "Brak pliku" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}
			
			//	Pojedynczy plik wysyłany jest z temetem: "Wysyłam: plik". W przeciwnym wypadku "Wysyłam: lista_plików".
			if(orginal_plik.Length == 1)
			{
				// The PDF is written next to the original with the same base name, and the mail is
				// opened only if the conversion succeeded.
				pdf_plik[0] = Path.GetDirectoryName(orginal_plik[0]) + @"\" + Path.GetFileNameWithoutExtension(orginal_plik[0]) + ".pdf";
				if(FunSys.PlikGrafToPdf(orginal_plik[0] , pdf_plik[0]))
				{
					temat = "Wysyłam plik: " + Path.GetFileName(pdf_plik[0]);
					FunSys.EMailOtworzNowy("" , Path.GetFileNameWithoutExtension(pdf_plik[0]) , temat , pdf_plik);
				}
			}
			else if(orginal_plik.Length > 1)
			{
			    for(int i=0 ; i< orginal_plik.Length ; i++)
			    {
			    	// In this branch the PDF name has no folder, so it is written relative to the
			    	// process's current directory. A failed conversion leaves an empty entry in
			    	// the array passed to the mail.
			    	pdf_plik[i] = Path.GetFileNameWithoutExtension(orginal_plik[i]) + ".pdf";
			    	pliki_pdf += Path.GetFileName(pdf_plik[i]);
					if(FunSys.PlikGrafToPdf(orginal_plik[i] , pdf_plik[i]))
					{	
						if(i < orginal_plik.Length- 1) pliki_pdf += ", ";
					}
					else pdf_plik[i] = "";
			    }
			    temat = "Wysyłam pliki: " + pliki_pdf;
			    FunSys.EMailOtworzNowy("" , pliki_pdf , temat , pdf_plik);
			}
		}
		
		//	Nazwy plików na dysku klient na podstawie recid rekordu z bazy danych. W razie potrzeby pliki na dysku klient są tworzone na podstawie obiektów z bazy.
		string[] PlikiTmpZalacznika()
		{	
			// There is one entry per selected row, and each starts as the path in subitem 4.
			string[] pliki_tmp = new string[lstPliki.SelectedItems.Count];
			
			for(int i=0; i<lstPliki.SelectedItems.Count ; i++)
			{
				pliki_tmp[i] = lstPliki.SelectedItems[i].SubItems[4].Text;
				string st_recid = lstPliki.SelectedItems[i].SubItems[3].Text;
				long recid = Convert.ToInt64(st_recid);
				// For database rows that text is made into a valid file name, prefixed with
				// ParProg.FolderTemp, and the stored stream is written there. If reading fails,
				// the entry keeps its unprefixed text, and callers that check File.Exists skip it.
				if(recid > 0)
				{	//	Plik z bazy danych.
					Stream str = null;
					try
				    {	//	Odczyt pliku z bazy danych.
						str = FunBaza.DokPlikFromDatabase(recid);
						string file_oryginal = lstPliki.SelectedItems[i].SubItems[2].Text;	//	Nazwa pliku oryginalu.
						pliki_tmp[i] = FunSys.PlikNazwaValid(pliki_tmp[i]);
						pliki_tmp[i] = ParProg.FolderTemp + pliki_tmp[i];
						FunBaza.StreamToFile(pliki_tmp[i], str);
					}
					catch
					{
						if(str!=null && str.Length>0) str.Close();
					}
				}
			}
			return pliki_tmp;
        }
		
		//	Nazwa zmieniona. Znak edycji.
		void lstPliki_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// A null Label means the edit ended without a change. An empty label is cancelled so a
			// row cannot lose its name.
			if(e.Label == null) return;		//	Brak zmiany.
			if(e.Label.Length == 0) {e.CancelEdit = true; return;}
			
			if(lstPliki.SelectedItems.Count>0)
			{	if(e.Label != lstPliki.SelectedItems[0].Text && lstPliki.SelectedItems[0].Tag.ToString()!="N" )
				{	lstPliki.SelectedItems[0].Tag = "E";			//	Edytuj
					ParDok.mod_zrodla = true;
				}
				butZastosuj.Enabled = true;
			}
		}
		
		void menuPlikiOdswiez_Click(object sender, EventArgs e)
		{
			// The attachment list is reloaded from the database for the current document id and
			// version.
			DokumentPlikiOdczyt(ParDok.for_id , ParDok.dok_wersja);
		}
		
		
	#endregion	
	#endregion

	#region Przyciski.
		void karFORMS_Activated(object sender, EventArgs e)
		{
			// The form is maximized again on every activation.
			this.WindowState = FormWindowState.Maximized;	
		}
		
		//	Znajdz dokument.
		void butKarZnajdz_Click(object sender, EventArgs e)
		{
			mnuFORMSZnajdz_Click(sender, e);
		}
		
		//	Znajdz.
		void mnuFORMSZnajdz_Click(object sender, EventArgs e)
		{
			// DokumentMoznaZamknac must approve leaving the current document before the search
			// panel replaces the document view.
			if(DokumentMoznaZamknac()==false) return;
			toolKartoteka.Visible = false;
			splitFORMS.Panel2Collapsed = true;
			pan_panel.Width = 240;
			pan_panel.Update();
			this.Parent.Update();
			FunSys.ZasobnikZnajdzOtworz(pan_panel , pan_wczytaj , this , "kartoteka" , gridFORMS);
			pan_panel.Visible = true;
			pan_wczytaj.Parent.Update();
			this.Update();
		}
		
		//	Klikanko po liczbie rekordow ==> wydruk wszystkich.
		void gridFORMS_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{	if(gridFORMS.SelectedRows.Count>1)
			{	if(pan_panel.Visible && pan_panel.Tag.ToString()=="wydruk")
				{	panWydruk pan_wydruk = (panWydruk)pan_panel.Controls["panWydruk"];
					// With several rows selected and the print panel open for the "kartoteka"
					// report, the printout is rebuilt from the new selection after each click.
					if(pan_wydruk.RapRodzaj=="kartoteka") WydrukKartoteka("kartoteka");
    			}
			}
		}
	#endregion
		
	#region Obraz. Wygląd.
		
		//	Zapamiętaj wygląd.
		void menuObrazZapamietaj_Click(object sender, EventArgs e)
		{
			menuPlikiZapamietaj_Click(sender , e);
		}
		
		//	Zapamiętaj wygląd.
		void menuPlikiZapamietaj_Click(object sender, EventArgs e)
		{	string folder = "Lista plików";
			// Yes stores the view, the splitter distance and the zoom mode under "Lista plików"
			// with Ustaw set to "1". No writes Ustaw "0", clears ParProg.DokListaUstaw and
			// reapplies the default layout. Cancel changes nothing.
			DialogResult dlg_res = MessageBox.Show(this , "Zapamiętany zostanie wygląd listy plików i okna podglądu. Zapisany zostanie widok listy, wysokość listy oraz rozmiar (powiększenie) obrazu podglądu.\n" +
			                                       "[Tak] - zapamiętać wygląd listy\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji" , "Wygląd listy plików" , MessageBoxButtons.YesNoCancel , MessageBoxIcon.Question);
			if(dlg_res == DialogResult.Yes)
			{
				FunReg.ProgSubKeySave(folder , "Ustaw" , "1");
				FunReg.ProgSubKeySave(folder , "Widok" , lstPliki.View.ToString());
				FunReg.ProgSubKeySave(folder , "Wysokość" , splitZalaczniki.SplitterDistance.ToString());
				FunReg.ProgSubKeySave(folder , "Zoom" , pboxPodglad.SizeMode.ToString());
			}
			else if(dlg_res == DialogResult.No)
			{
				FunReg.ProgSubKeySave(folder , "Ustaw" , "0");
				ParProg.DokListaUstaw = false;
				UstawDokumentWidok();
			}
		}
		
		//	Odswież Wygląd.
		void mnuWygladOdswiez_Click(object sender, EventArgs e)
		{	
			// Only a document that already has a database id can be reloaded.
			if(ParDok.for_id > 0) DokumentAllWczytaj(ParDok.for_id);
		}
		
		//	Wyglad.
		void mnuWyglad_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//	Tylko dysponujący,ewentualnie jego przełożony.
			if(( ParBaza.UserID == ParDok.user_id_wpr) & ParDok.user_id_wpr == ParDok.user_id_ma & ParDok.user_id_do == 0)
			{	mnuWygladEdycjaTresci.Enabled = true;
			}
			else if(("," + ParBaza.UserDosNadrzedny + ",").IndexOf("," + ParDok.user_id_wpr + "n,") >= 0 & ParDok.user_id_do == 0)
			{	mnuWygladEdycjaTresci.Enabled =true;
			}
			else
			{	mnuWygladEdycjaTresci.Enabled = false;
			}
			
			//	ParDok.dok_edycja = w trybie zapisywania zmian w bazie danych. 
			//	Wykluczony nadrzędny jeżeli ma edycję. Tryb edycji blokowany jest w 3 przypadkach. 1) Status obiegu, 2) Flaga zamiany obiegu na niejawny, 3) Dysponujący ma nadrzędnego
			if(ParDok.dok_obieg == 0 || ParDok.dok_edycja == true) mnuWygladEdycjaTresci.Enabled = false;
			
			//	Jak nie ma pliku to nie ma odswiezania.
			if(ParDok.for_id > 0) mnuWygladOdswiez.Enabled = true;
			else mnuWygladOdswiez.Enabled = false;
		}
		
		//	Kopiuj do schowka.
		void mnuWygladKopiuj_Click(object sender, EventArgs e)
		{
			// The values of the selected cells are joined with CRLF, and a null value adds an
			// empty line. Clipboard.SetText throws on empty text, so with nothing selected the
			// catch just leaves the clipboard unchanged.
			string txt = "";
			
			//	Zaznaczone w siatce
			if(gridPola.SelectedCells.Count > 0) foreach(DataGridViewCell zaz in gridPola.SelectedCells)
			{	if(txt.Length>0) txt += "\r\n";
				if(zaz.Value != null) txt += zaz.Value.ToString();
			}
			
			//	Do schowka.
			try {Clipboard.SetText(txt);}
			catch{}
		}
	#endregion
	}
}
