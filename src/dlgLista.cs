/*
 * Lets the user list, add, rename, delete and edit named database connection definitions kept
 * through FunReg, each either a Compact file database ("sdf") or a server ("express2008"). Load
 * fills the type combo and the connection list. Selecting an item reads its stored values into the
 * group box fields and locks the fields that define the database. Any edit to a field or to the
 * type enables Zastosuj, which writes the fields back under the selected item's name. OK does the
 * same write while Zastosuj is still enabled and closes only if it succeeds. FunBaza creates and
 * tests databases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Microsoft.Win32; 
using System.IO;


namespace DMSForms {
	public partial class dlgLista : Form {
		/// <summary>
		/// Name of the connection to preselect on Load; if no list item matches it exactly, the
		/// first item is selected instead.
		/// </summary>
		private string start_baza;		// identyfikator polączenia bazy
		private int start_karta;		// wstępna karta
		/// <summary>
		/// When true, Load disables the list, New, Delete, Test and the password box, so only the
		/// preselected connection can be viewed.
		/// </summary>
		private bool blok_inna;			// blokada innego połączenia
		
		public dlgLista(string par_baza, int par_karta, bool par_blok_inna) {
			start_baza = par_baza;
			start_karta = par_karta;
			blok_inna = par_blok_inna;
			InitializeComponent();
		}
		
		// WCZYTAJ -----------------------------------------------------------------------------------------
		private void dlgBazaLista_Load(object sender, EventArgs e) {
			// typy baz danych
			cmbRodzaj.Items.Add(new CmbItmStr("sdf","Microsoft SQL Server Compact 3.5"));
			// Order matters: index 0 is "sdf" and index 1 the server type, and the selection
			// handler maps stored types onto these two indices.
			cmbRodzaj.Items.Add(new CmbItmStr("express2008","Microsoft SQL Server"));
			// This fires cmbRodzaj_SelectedIndexChanged, which clears location and name and
			// enables Zastosuj; Load disables Zastosuj again at its end.
			cmbRodzaj.SelectedIndex = 0;
			// połączenia
			string[] katalogi = new string[0];
			// BaseKeyEnum fills the array with stored connection names; when it returns false the
			// list stays empty.
			if (FunReg.BaseKeyEnum(ref katalogi)) {
				ListViewItem ListItem;
				foreach (string katalog in katalogi) {
					ListItem = new ListViewItem();
					ListItem.Text = katalog;
					if (start_baza == katalog) {
						ListItem.Selected = true;
					}
					lstPolaczenia.Items.Add(ListItem);
				}
			
			}
			// zaznacz połączenie wejściowe
			if (lstPolaczenia.Items.Count>0) {
				// Falls back to the first entry when the start name was not found, so some
				// connection is selected whenever any exist.
				if (lstPolaczenia.SelectedItems.Count==0) {
					lstPolaczenia.Items[0].Selected = true;
				}
			} else {
				// With no connections the detail fields stay disabled until butNowe enables them.
				grpBaza.Enabled = false;
			}
			// blokowanie zmian
			butZastosuj.Enabled = false;
			// Set after Zastosuj is disabled, so in this mode only the fields left enabled can
			// still be edited.
			if (blok_inna) {
				lstPolaczenia.Enabled = false;
				butNowe.Enabled = false;
				butUsun.Enabled = false;
				butBazaTest.Enabled = false;
				txtBazaHaslo.Enabled = false;
			}
		}
		
		// ZMIANA WYBRANEGO POLACZENIA -------------------------------------------------------------------
		private void lstPolaczenia_SelectedIndexChanged(object sender, EventArgs e) {
			// sprawdz zaznaczenie
			if (lstPolaczenia.SelectedItems.Count>0) {
				butUsun.Enabled = true;

				// Out values for BaseKeyReadLogin. When the read fails, the else branch treats the
				// entry as a new definition and clears and unlocks the fields.
				string rodzaj = "";
				string lokalizacja = "";
				string nazwa = "";
				string login = "";
				string haslo = "";
				
				// rozkoduj dane zaznaczenia (polączenia)
				if (FunReg.BaseKeyReadLogin(lstPolaczenia.SelectedItems[0].Text, ref rodzaj, ref lokalizacja, ref nazwa, ref login, ref haslo)) {
					// Any stored type other than "sdf" maps to index 1. Setting the index fires
					// the combo handler, which clears location and name, so those are filled only
					// after this.
					if (rodzaj=="sdf") {
						cmbRodzaj.SelectedIndex = 0;
					} else {
						cmbRodzaj.SelectedIndex = 1;
					}
					// For a stored connection the type, location and name are locked; only login
					// and password stay editable.
					cbNowa.Checked = false;
					cbNowa.Enabled = false;
					txtBazaNazwa.Text = nazwa;
					txtBazaLokalizacja.Text = lokalizacja;
					txtBazaLogin.Text = login;
					txtBazaHaslo.Text = haslo;
					butBazaUtworz.Enabled = false;
					cmbRodzaj.Enabled = false;
					txtBazaLokalizacja.ReadOnly = true;
					txtBazaNazwa.ReadOnly = true;
					butPrzegladaj.Enabled = true;
					
					butBazaUtworz.Enabled = false;
					butPrzegladaj.Enabled = false;
				
					// musi byc zrodlo
					string z_port = "";
					string z_folder = "";
					
					FunReg.BaseKeyReadZrodlo(lstPolaczenia.SelectedItems[0].Text, ref z_port, ref z_folder, ref login, ref haslo);
					
				} else {
					cbNowa.Checked = false;
					cbNowa.Enabled = true;
					txtBazaNazwa.Clear();
					txtBazaLokalizacja.Clear();
					txtBazaLogin.Clear();
					txtBazaHaslo.Clear();

					butBazaUtworz.Enabled = true;
					cmbRodzaj.Enabled = true;
					// Resets to the file type; the combo handler then clears the login and makes
					// it read-only.
					cmbRodzaj.SelectedIndex = 0;
					txtBazaLokalizacja.ReadOnly = false;
					txtBazaNazwa.ReadOnly = false;
					butPrzegladaj.Enabled = true;
					butBazaUtworz.Enabled = false;
				}
			} else {
				butUsun.Enabled = false;
			}

			// Placed last because the assignments above fire TextChanged and combo handlers that
			// enable Zastosuj; a freshly selected connection starts with nothing to apply.
			butZastosuj.Enabled = false;
		}
		
		// DODAJ NOWE POLACZENIE ----------------------------------------------------------------------
		private void butNowe_Click(object sender, EventArgs e) {
			grpBaza.Enabled = true;
			ListViewItem ListItem = new ListViewItem();
			// The default name counts existing items: with two entries the new one is "Połączenie
			// 3", or the next higher number not already in the list.
			int nr = (lstPolaczenia.Items.Count)+1;
			while (NazwaZajeta("Połączenie "+ nr.ToString())) {
				nr++;
			}
			ListItem.Text = "Połączenie "+ nr.ToString();
			lstPolaczenia.Items.Add(ListItem);
			// Selecting the new item moves the selection away from the previous connection.
			lstPolaczenia.Items[(lstPolaczenia.Items.Count)-1].Selected = true;
			// wstepne wpisy podstawowych znanych
			if (txtBazaLogin.ReadOnly==false && txtBazaLogin.Text=="") {
				txtBazaLogin.Text = "sa";
			}
			
			// Called directly so the fields are set up for the new, not yet stored entry.
			lstPolaczenia_SelectedIndexChanged(sender, e);
			
			// Starts in-place rename so the default name can be replaced; AfterLabelEdit then
			// renames the stored entry.
			lstPolaczenia.Items[(lstPolaczenia.Items.Count)-1].BeginEdit();
		}

		/// <summary>
		/// Case-insensitive, so "połączenie 3" counts as taken when "Połączenie 3" exists.
		/// </summary>
		private bool NazwaZajeta(string nazwa) {
			foreach (ListViewItem item in lstPolaczenia.Items) {
				if (string.Equals(item.Text, nazwa, StringComparison.OrdinalIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		// USUWANIE POLACZENIA DANYCH
		private void butUsun_Click(object sender, EventArgs e) {
			if (lstPolaczenia.Items.Count>0) {
				if (lstPolaczenia.SelectedItems.Count>0) {
					// No is the default button. The message shows the database name field, not the
					// connection's list name.
					if (MessageBox.Show(this, "Definicja połącznia z bazą danych "+txtBazaNazwa.Text+" zostanie usunięta. Usunąć definicję połączenia?" , "Usuwanie połączenia z bazą danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
						// The list entry is removed only when BaseKeyDelete reports success, so
						// list and store stay in step.
						if (FunReg.BaseKeyDelete(lstPolaczenia.SelectedItems[0].Text)) {
							lstPolaczenia.SelectedItems[0].Remove();
						}
					}
				}
			}
		}

		// ZMIANA TYPU BAZY ---------------------------------------------------------------------
		private void cmbRodzaj_SelectedIndexChanged(object sender, EventArgs e) {
			// The cast relies on every combo item being a CmbItmStr, as added in Load.
			CmbItmStr rodzaj = (CmbItmStr)cmbRodzaj.SelectedItem;
			// For the file type the location is a folder and no login is used; for the server type
			// the location is "server,port" and the login defaults to "sa" when empty.
			if (rodzaj.Value=="sdf") {
				labZrodlo.Text = "Lokalizacja (folder)";
				butPrzegladaj.Enabled = true;
				txtBazaLogin.Text = "";
				txtBazaLogin.ReadOnly = true;
			} else if (rodzaj.Value=="express2008") {
				labZrodlo.Text = "Lokalizacja (nazwa lub ip serwera,port)";
				butPrzegladaj.Enabled = false;
				txtBazaLogin.ReadOnly = false;
				if (txtBazaLogin.Text=="") {
					txtBazaLogin.Text = "sa";
				}
			}
			// Any type change clears location and name, since one type's values do not fit the
			// other.
			txtBazaLokalizacja.Text = "";
			txtBazaNazwa.Text = "";
			butZastosuj.Enabled = true;
		}
		
		// PRZEGLADAJ ---------------------------------------------------------------------
		private void butPrzegladaj_Click(object sender, EventArgs e) {
			// For a new database a folder is picked, starting at common application data;
			// otherwise an existing .sdf file is picked and split into folder and file name.
			if (cbNowa.Checked) {
				FolderBrowserDialog dlgZrodlaFolder = new FolderBrowserDialog();
				dlgZrodlaFolder.SelectedPath =	Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				if (dlgZrodlaFolder.ShowDialog() == DialogResult.OK) {
					txtBazaLokalizacja.Text = dlgZrodlaFolder.SelectedPath;
				}
				dlgZrodlaFolder.Dispose();
			} else {
				OpenFileDialog dlgOtworz = new OpenFileDialog();
				dlgOtworz.Filter = "Bazy SQL Server CE (*.sdf)|*.sdf|Wszystkie pliki (*.*)|*.*";
				dlgOtworz.Title = "Wskaż bazę danych";
				if (dlgOtworz.ShowDialog() == DialogResult.OK) { // Test result.
					// daj znać, że praca trwa
					Cursor.Current = Cursors.WaitCursor;
					// folder z bazą
					string folder;
					string nazwa;
					// For example C:\Dane\baza.sdf gives folder C:\Dane and name baza.sdf.
					folder = Path.GetDirectoryName(dlgOtworz.FileName);
					nazwa = Path.GetFileName(dlgOtworz.FileName);
					// ustaw informacje w oknie nowe połączenie
					txtBazaLokalizacja.Text = folder;
					txtBazaNazwa.Text = nazwa;
					Cursor.Current = Cursors.Default;
				}
				dlgOtworz.Dispose();
			}
		}


		// TESTUJ POLACZENIE Z BAZA DANYCH
		private void butBazaTest_Click(object sender, EventArgs e) {
			
			CmbItmStr rodzaj = (CmbItmStr)cmbRodzaj.SelectedItem;
			
			// On failure only the location and Browse are unlocked so the user can correct the
			// database's place and test again.
			if (FunBaza.TestujPolaczenie(
				rodzaj.Value,
				txtBazaLokalizacja.Text,
				txtBazaNazwa.Text,
				txtBazaLogin.Text,
				txtBazaHaslo.Text
			)) {
				MessageBox.Show(this, "Połącznie z bazą danych: "+txtBazaNazwa.Text+" zostało poprawnie skonfigurowane." , "Połącznie z bazą", MessageBoxButtons.OK ,MessageBoxIcon.Asterisk);
			} else {
				// odblokuj pola zmiany bazy
				butPrzegladaj.Enabled = true;
				txtBazaLokalizacja.ReadOnly = false;
			}
		}
		
		// ZMIANA NAZWY POLACZENIA
		private void lstPolaczenia_AfterLabelEdit(object sender, LabelEditEventArgs e) {
			// A null label means the user cancelled the edit, so nothing is renamed.
			if (e.Label==null) {		// zmiana nazwy przerwana
				return;
			}
			// The item still carries its old text here, so the stored entry is renamed from old to
			// new; CancelEdit on failure keeps the old text in the list, matching the store.
			if (FunReg.BaseKeyRename(lstPolaczenia.SelectedItems[0].Text, e.Label)==false) {
				e.CancelEdit = true;
			}
			
		}
		private void contextMenuPolaczeniaZmienNazwe_Click(object sender, EventArgs e) {
			lstPolaczenia.SelectedItems[0].BeginEdit();
		}
		private void lstPolaczenia_MouseClick(object sender, MouseEventArgs e) {
			// The menu opens at the click point, relative to the list.
			if (e.Button==MouseButtons.Right) {
				contextMenuPolaczenia.Show(lstPolaczenia, e.Location);
			}
		}

		// utworz nowa baze danych
		private void butBazaUtworz_Click(object sender, EventArgs e) {
			// A database name is required for both types.
			if (txtBazaNazwa.Text.Length==0) {
				MessageBox.Show(this, "Wprowadź nazwę bazy danych i spróbuj ponownie.", "Nowa baza", MessageBoxButtons.OK ,MessageBoxIcon.Exclamation);
				txtBazaNazwa.Focus();
				return;
			}

			CmbItmStr rodzaj = (CmbItmStr)cmbRodzaj.SelectedItem;

			if (rodzaj.Value=="sdf") {
				// dodaj rozszerzenie do bazy
				if (txtBazaNazwa.Text.ToUpper().IndexOf(".SDF")<0) {
					txtBazaNazwa.Text = txtBazaNazwa.Text+".sdf";
				}

				// sprawdz czy podano folder
				if (txtBazaLokalizacja.Text.Length==0) {
					// The default folder is common application data plus the product name; it is
					// created if missing, and a creation error is reported through
					// FunSys.ErrorHandler and stops the creation.
					string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);		// folder danych aplikacji
					folder = folder + @"\"+Application.ProductName;
					DialogResult dr =  MessageBox.Show(this, "Nie podano folderu, w którym ma zostać utworzona baza danych. Zostanie zastosowany domyślny folder baz: "+folder+". Zastosować domyślny folder baz?", "Nowa baza", MessageBoxButtons.YesNo ,MessageBoxIcon.Question);
					if (dr==DialogResult.Yes) {
						// sprawdz czy folder istnieje
						if (!Directory.Exists(folder)) {
							try {
								Directory.CreateDirectory(folder);
							} catch (Exception ex) {
								FunSys.ErrorHandler(ex, "Błąd tworzenia folderu.", folder);
								return;
							}
						}
						// ustaw informacje w oknie nowe połączenie
						txtBazaLokalizacja.Text = folder;
					} else {
						butPrzegladaj.Focus();
						return;
					}
				}
			} else {
				// The server type needs a location in the form "server,port".
				if (txtBazaLokalizacja.Text.Length==0) {
					MessageBox.Show(this, "Nie podano nazwy serwera oraz portu przez który program będzie się łączył z bazą danych. Podaj nazwę serwera oraz port w postaci: nazwa_serwera, nr_portu, np.: server1,49172 lub 203.0.113.141,52800 i spróbuj ponownie?", "Nowa baza", MessageBoxButtons.OK ,MessageBoxIcon.Hand);
					txtBazaLokalizacja.Focus();
					return;
				}
			}
			
			
			// utworz baze danych
			if (FunBaza.BazaUtworz(
				rodzaj.Value,
				txtBazaLokalizacja.Text,
				txtBazaNazwa.Text,
				txtBazaLogin.Text,
				txtBazaHaslo.Text
			)) {
				MessageBox.Show("Baza danych: "+txtBazaNazwa.Text+" została poprawnie utworzona.", "Baza została utworzona", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// After a successful creation the new database is tested at once with the same
				// field values.
				butBazaTest_Click(sender, e);	// test nowej bazy
			}
		}

		// obsługa końca okna
		private void dlgBazaLista_Shown(object sender, EventArgs e) {
			// Resets the cursor to the default once the dialog has been shown.
			Cursor.Current = Cursors.Default;
		}

		private void cbNowa_CheckedChanged(object sender, EventArgs e) {
			// Create is enabled only while "Nowa baza" is checked.
			butBazaUtworz.Enabled = cbNowa.Checked;
		}
		
		//  zmiana parametru 
		private void txtBazaLokalizacja_TextChanged(object sender, EventArgs e) {
			// Each field edit enables Zastosuj; OK uses this to tell whether unsaved edits exist.
			butZastosuj.Enabled = true;
		}
		
		private void txtBazaNazwa_TextChanged(object sender, EventArgs e) {
			butZastosuj.Enabled = true;
		}
		
		private void txtBazaLogin_TextChanged(object sender, EventArgs e) {
			butZastosuj.Enabled = true;
		}
		
		private void txtBazaHaslo_TextChanged(object sender, EventArgs e) {
			butZastosuj.Enabled = true;
		}
		
		private void txtZrodlaFolder_TextChanged(object sender, EventArgs e) {
			butZastosuj.Enabled = true;
		}
		
		private void butZastosuj_Click(object sender, EventArgs e) {
			CmbItmStr rodzaj = (CmbItmStr)cmbRodzaj.SelectedItem;
			// Saves under the selected item's list name, so a selected item is required. On
			// success the type, location and name are locked as for a stored connection; on
			// failure Zastosuj stays enabled.
			if (FunReg.BaseKeySaveLogin(
				lstPolaczenia.SelectedItems[0].Text,
				rodzaj.Value,
				txtBazaLokalizacja.Text,
				txtBazaNazwa.Text,
				txtBazaLogin.Text,
				txtBazaHaslo.Text
			)) {
				butBazaUtworz.Enabled = false;
				cmbRodzaj.Enabled = false;
				txtBazaLokalizacja.ReadOnly = true;
				txtBazaNazwa.ReadOnly = true;
				butPrzegladaj.Enabled = false;
				
				butZastosuj.Enabled = false;
			}
		}
		
		private void butOK_Click(object sender, EventArgs e) {
			// Unsaved edits are saved first, and the dialog stays open if saving fails.
			if (butZastosuj.Enabled) {
				// wymuś zastosowanie
				CmbItmStr rodzaj = (CmbItmStr)cmbRodzaj.SelectedItem;
				if (FunReg.BaseKeySaveLogin(
					lstPolaczenia.SelectedItems[0].Text,
					rodzaj.Value,
					txtBazaLokalizacja.Text,
					txtBazaNazwa.Text,
					txtBazaLogin.Text,
					txtBazaHaslo.Text
				)) {
					DialogResult = DialogResult.OK;
					Close();
				}
			} else {
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		
		private void butAnuluj_Click(object sender, EventArgs e) {
			// Discards only unsaved field edits; deletions, renames and applied changes were
			// already stored.
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
	}
}
