/*
 * Lists contractors from slo_kontrahenci, joined to their group names, in a grid with a filter
 * bar, and edits one contractor on a card in the second panel of splitKON. Every list refresh goes
 * through KartotekaOdswiez. It builds SQL from komSELECT, the current filter and komORDER, refills
 * one DataTable that is kept between refreshes, and reselects a row by kon_id. Saving the card
 * runs an UPDATE or an INSERT built from the pola array and then refreshes the list on the saved
 * id. When the parent form is named karFORMS, the window works as a picker: the chosen kon_id goes
 * to the parent and the window closes. blok_odswiez holds off refreshes while the filter combo is
 * being refilled.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Słownik kontrahentów: lista z filtrem i karta kontrahenta. Okno MDI menu Słowniki albo,
    /// gdy otwiera je dokument (karFORMS), okno wyboru w panelu wczytywania: wybrany kontrahent
    /// jest wpisywany do pól dokumentu.
    /// </summary>
    public partial class karSWKON : Form
    {
        /// <summary>
        /// par_id: kontrahent zaznaczony po otwarciu (0 - bez zaznaczenia).
        /// </summary>
        public karSWKON(Panel par_wczytaj, Panel par_panel, Form par_parent, int par_id)
        {
            InitializeComponent();
            pan_wczytaj = par_wczytaj;
            pan_panel = par_panel;
            akt_parent = par_parent;
            akt_id = par_id;
            // Picker mode is decided by the parent's Name, not its type. The casts to karFORMS in
            // butKarWybierz_Click and ZamknijPanel rely on this flag.
            tryb_wybor = par_parent != null && par_parent.Name == "karFORMS";
            butKarWybierz.Visible = tryb_wybor;

            ExtensionMethods.DoubleBuffered(gridKON, true);
            // The value box and the operator stay hidden until cmbfiltr_SelectedIndexChanged
            // selects a filter that takes a value.
            txtfiltr.Visible = false;
            cmbznak.Visible = false;
            FunSys.ToolboxSetStyle(toolFiltr);
            FunSys.ToolboxSetStyle(toolKartoteka);
        }

        #region ZmiennePrywatne...................................................
        /// <summary>
        /// WHERE 1 = 1 lets each filter be appended as " And ..." with no check for an existing
        /// WHERE. The aliases g__nazwa and s__nazwa keep the two nazwa columns apart, and the
        /// filter code turns "__" back into "." to get the SQL column.
        /// </summary>
        private const string komSELECT = "SELECT s.kon_id, s.grupa_id, g.nazwa AS g__nazwa, s.nazwa AS s__nazwa, s.nip, s.kodpocz, s.miejscowosc, s.ulica, s.telefon, s.fax, s.email, s.www, s.uwagi FROM slo_kontrahenci AS s LEFT JOIN slo_kontrahenci_grupy AS g ON s.grupa_id = g.grupa_id WHERE 1 = 1 ";
        /// <summary>
        /// Not const, because header clicks rewrite it to sort by the clicked column and to toggle
        /// DESC.
        /// </summary>
        private string komORDER = " ORDER BY s.nazwa";
        // pola karty: kolumny tablicy i pola tekstowe "txt" + kolumna
        private static readonly string[] pola = { "nazwa", "nip", "kodpocz", "miejscowosc", "ulica", "telefon", "fax", "email", "www", "uwagi" };
        /// <summary>
        /// Filter last passed in from dlgFiltr. Its komenda supplies the SQL for the "#tymczasowy"
        /// entry, and its nazwa is set from the combo before the dialog opens again.
        /// </summary>
        private ParametryFiltra akt_filtr;
        /// <summary>
        /// Recreated on every refresh. Wydruk reads its SelectCommand text, so a printout repeats
        /// the query now shown, with its filter and order.
        /// </summary>
        private OleDbDataAdapter adapter;
        private BindingSource bindKON;
        /// <summary>
        /// Created on the first refresh only. Later refreshes clear and refill it, so the grid
        /// keeps its columns and their settings.
        /// </summary>
        private DataTable tablica;
        /// <summary>
        /// While true, KartotekaOdswiez returns false at once. Setting SelectedIndex during a combo
        /// refill fires SelectedIndexChanged, which would otherwise refresh again for every step.
        /// </summary>
        private bool blok_odswiez = false;
        private bool tryb_wybor;
        /// <summary>
        /// Holds the row to select at load, then the id of the card being edited; 0 makes
        /// KartaZapisz insert a new contractor.
        /// </summary>
        private int akt_id;
        private Form akt_parent;
        private Panel pan_wczytaj;
        private Panel pan_panel;
        #endregion

        /// <summary>
        /// The first refresh runs before the filter combo is filled, so the grid has its columns
        /// when the layout and the filter list are read from it. Then the saved filter is restored
        /// under the block, and a second refresh applies it.
        /// </summary>
        private void karSWKON_Load(object sender, EventArgs e)
        {
            // The "0" value is the one KartaOtworz selects on the card of a new contractor.
            FunBaza.ComboBoxPopulate(cmbgrupa, "SELECT grupa_id, nazwa FROM slo_kontrahenci_grupy ORDER BY nazwa", "(brak)", "0");
            KartotekaOdswiez(akt_id, false);
            blok_odswiez = true;
            FunSys.WygladGridOdczyt("Kontrahenci", gridKON);
            FunSys.ComboFiltrPopulate(cmbfiltr, gridKON, "kon_id");
            FunBaza.ComboFiltrPopulate(cmbfiltr, this.Name);
            // FindStringExact returns -1 when the saved filter name is no longer in the list;
            // index 0 is used instead.
            int lp = cmbfiltr.FindStringExact(FunReg.ProgKeyRead(this.Name + " filtr", ""));
            cmbfiltr.SelectedIndex = lp < 0 ? 0 : lp;
            string znak = FunReg.ProgKeyRead(this.Name + " operator filtr", "");
            // Only a one-character operator is restored, matching the "=" and "~" set by the
            // operator menu items.
            if (znak.Length == 1)
                cmbznak.Text = znak;
            blok_odswiez = false;
            KartotekaOdswiez(akt_id, false);
        }

        /// <summary>
        /// Filtr zdefiniowany w oknie dlgFiltr.
        /// </summary>
        public bool KartotekaOdswiezFiltr(ParametryFiltra par_filtr)
        {
            // The block keeps the refill and the selection below from each starting a refresh; a
            // single refresh on the first row runs at the end.
            blok_odswiez = true;
            akt_filtr = par_filtr;
            if (akt_filtr.odswiez)
            {
                FunSys.ComboFiltrPopulate(cmbfiltr, gridKON, "kon_id");
                FunBaza.ComboFiltrPopulate(cmbfiltr, this.Name);
            }
            // The temporary filter is inserted at index 1 only when it is not already there, so
            // FindString below can find it.
            if (akt_filtr.nazwa == "#tymczasowy" && cmbfiltr.Items[1].ToString() != "#tymczasowy")
                cmbfiltr.Items.Insert(1, new CmbItmStr("#tymczasowy", "#tymczasowy"));
            int lp = cmbfiltr.FindString(akt_filtr.nazwa);
            cmbfiltr.SelectedIndex = lp < 0 ? 0 : lp;
            blok_odswiez = false;
            // Returns false when the query fails, so the caller can tell that the filter did not
            // apply.
            return KartotekaOdswiez(0, false);
        }

        /// <summary>
        /// Odświeżenie listy zapytaniem komSELECT + filtr + komORDER; wiersz par_id zostaje
        /// zaznaczony. Wartość filtra jest w tekście zapytania, bo wydruk powtarza to zapytanie.
        /// </summary>
        private bool KartotekaOdswiez(int par_id, bool par_nowy)
        {
            if (blok_odswiez)
                return false;
            Cursor.Current = Cursors.WaitCursor;
            string filtr = "";
            string order = "";
            // "(brak)" means no filter, and then only komSELECT and komORDER are used.
            if (cmbfiltr.SelectedIndex >= 0 && cmbfiltr.Text != "(brak)")
            {
                // Names starting with "#" are stored filters. Their combo Value, or
                // akt_filtr.komenda for the temporary one, is SQL text placed after the WHERE
                // clause and before komORDER. Other entries name a column and need text in
                // txtfiltr.
                if (cmbfiltr.Text.Substring(0, 1) == "#")
                    order = cmbfiltr.Text == "#tymczasowy" ? akt_filtr.komenda : ((CmbItmStr)cmbfiltr.SelectedItem).Value;
                else if (txtfiltr.Text.Length > 0)
                {
                    string tekst = txtfiltr.Text.Replace("*", "%");
                    if (cmbznak.Text == "~" && tekst.Substring(0, 1) != "%")
                        tekst = "%" + tekst;
                    // A combo value such as g__nazwa becomes g.nazwa, and single quotes in the
                    // typed text are doubled inside the literal.
                    filtr = " And " + ((CmbItmStr)cmbfiltr.SelectedItem).Value.Replace("__", ".") + " LIKE '" + tekst.Replace("'", "''") + "%' ";
                }
            }
            string komenda = komSELECT + filtr + " " + order + komORDER;
            try
            {
                bool pierwszy = tablica == null;
                if (pierwszy)
                {
                    tablica = new DataTable();
                    bindKON = new BindingSource();
                }
                // Without Clear, Fill would add the new rows after the old ones, because the table
                // has no primary key.
                tablica.Clear();
                adapter = new OleDbDataAdapter(komenda, ParBaza.BazaConStr);
                adapter.Fill(tablica);
                // Binding and column setup are needed once only: the grid keeps its columns on
                // later refills.
                if (pierwszy)
                {
                    bindKON.DataSource = tablica;
                    gridKON.DataSource = bindKON;
                    KartotekaKolumny();
                }
                // Find gives -1 when the id is not in the result, for example when the filter
                // hides it, and then no row is selected. par_id 0 picks the first row; an empty
                // result fails the bounds check below.
                int wiersz = par_id > 0 ? bindKON.Find("kon_id", par_id) : 0;
                gridKON.ClearSelection();
                if (wiersz >= 0 && wiersz < gridKON.Rows.Count)
                {
                    bindKON.Position = wiersz;
                    gridKON.ClearSelection();
                    gridKON.Rows[wiersz].Selected = true;
                }
                butKarDrukuj.Enabled = gridKON.Rows.Count > 0;
                // An open print panel is rebuilt with the new query, so the printout matches the
                // list.
                if (pan_panel.Visible && pan_panel.Tag != null && pan_panel.Tag.ToString() == "wydruk")
                    Wydruk("kartoteka");
            }
            catch (Exception blad)
            {
                FunSys.ErrorHandler(blad, "Błąd połączenia lub błędna komenda SQL", komenda);
                return false;
            }
            Cursor.Current = Cursors.Default;
            return true;
        }

        private void KartotekaKolumny()
        {
            // Programmatic sorting stops header clicks from sorting the grid locally;
            // gridKON_ColumnHeaderMouseClick queries again with a new ORDER BY instead.
            foreach (DataGridViewColumn kol in gridKON.Columns)
                kol.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Hidden but still read by KartaOtworz to set the group on the card.
            gridKON.Columns["grupa_id"].Visible = false;
            string[,] naglowki = {
                { "kon_id", "Numer" }, { "g__nazwa", "Grupa" }, { "s__nazwa", "Nazwa kontrahenta" }, { "nip", "NIP" }, { "kodpocz", "Kod pocztowy" },
                { "miejscowosc", "Miejscowość" }, { "ulica", "Ulica, nr domu" }, { "telefon", "Telefon" }, { "fax", "Fax" }, { "email", "E-mail" },
                { "www", "Strona www" }, { "uwagi", "Uwagi" } };
            for (int i = 0; i < naglowki.GetLength(0); i++)
                gridKON.Columns[naglowki[i, 0]].HeaderText = naglowki[i, 1];
            gridKON.Columns["kon_id"].Width = 50;
        }

        #region Karta kontrahenta
        /// <summary>
        /// Karta obok listy (w oknie wyboru zamiast listy): wiersz listy albo null - nowy kontrahent.
        /// </summary>
        private void KartaOtworz(DataGridViewRow par_wiersz)
        {
            // akt_id 0 tells KartaZapisz to insert; any other value makes it update that row.
            akt_id = par_wiersz == null ? 0 : (int)par_wiersz.Cells["kon_id"].Value;
            FunBaza.ComboBoxSetValue(cmbgrupa, par_wiersz == null ? "0" : par_wiersz.Cells["grupa_id"].Value.ToString());
            foreach (string pole in pola)
                panKarta.Controls["txt" + pole].Text = par_wiersz == null ? "" : par_wiersz.Cells[pole == "nazwa" ? "s__nazwa" : pole].Value.ToString();
            KartaPokaz(true);
            txtnazwa.Focus();
        }

        private void KartaPokaz(bool par_pokaz)
        {
            if (par_pokaz)
            {
                splitKON.Panel2Collapsed = false;
                // In picker mode the list panel collapses and the card fills the window.
                splitKON.Panel1Collapsed = tryb_wybor;
                // Uses the saved width, otherwise the split width minus 430. For example, a width
                // of 1000 gives 570. The value is applied only between 100 and the width minus
                // 100.
                int szerokosc = ParProg.KonOknoSzerokosc > 0 ? ParProg.KonOknoSzerokosc : splitKON.Width - 430;
                if (!tryb_wybor && szerokosc > 100 && szerokosc < splitKON.Width - 100)
                    splitKON.SplitterDistance = szerokosc;
            }
            else
            {
                splitKON.Panel1Collapsed = false;
                splitKON.Panel2Collapsed = true;
            }
            // The list and both toolbars are disabled while the card is open, so the selection
            // cannot change under the card being edited.
            splitKON.Panel1.Enabled = !par_pokaz;
            toolKartoteka.Enabled = !par_pokaz;
            toolFiltr.Enabled = !par_pokaz;
        }

        /// <summary>
        /// Zapis karty: nowy kontrahent z numerem max + 1 oraz datą i użytkownikiem wprowadzenia,
        /// zmieniony z datą i użytkownikiem modyfikacji.
        /// </summary>
        private bool KartaZapisz()
        {
            if (txtnazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Wprowadź nazwę kontrahenta.", "Kontrahent", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtnazwa.Focus();
                return false;
            }
            // Layout: [0] grupa_id, [1..10] the pola fields, [11] the user id, [12] kon_id. OleDb
            // "?" parameters are positional, so this order must match both the UPDATE text and the
            // INSERT text.
            object[] wartosci = new object[pola.Length + 3];
            wartosci[0] = FunSys.PodstawNullValue(cmbgrupa.SelectedValue, 0);
            for (int i = 0; i < pola.Length; i++)
                wartosci[i + 1] = panKarta.Controls["txt" + pola[i]].Text;
            wartosci[pola.Length + 1] = ParBaza.UserID;
            // string.Join(" = ?, ", pola) gives "nazwa = ?, nip = ?, ... uwagi", and the " = ?"
            // after it completes the last field.
            string sql = "UPDATE slo_kontrahenci SET grupa_id = ?, " + string.Join(" = ?, ", pola) + " = ?, mod_user_id = ?, mod_data = GETDATE() WHERE kon_id = ?";
            if (akt_id == 0)
            {
                akt_id = FunBaza.ExecuteSelectInt("SELECT MAX(kon_id) FROM slo_kontrahenci", 0, -1) + 1;
                // A query result of -1 makes akt_id 0 here, and the save stops before any write.
                if (akt_id == 0)
                    return false;
                // new String('?', 13).Replace("?", "?, ") gives 13 "?, " placeholders for
                // grupa_id, the ten fields, wpr_user_id and kon_id, followed by GETDATE() for
                // wpr_data.
                sql = "INSERT INTO slo_kontrahenci (grupa_id, " + string.Join(", ", pola) + ", wpr_user_id, kon_id, wpr_data) VALUES (" + new String('?', pola.Length + 3).Replace("?", "?, ") + "GETDATE())";
            }
            // Set after the branch, so it holds the new id for an insert or the existing one for
            // an update.
            wartosci[pola.Length + 2] = akt_id;
            return FunBaza.ExecuteNonQuery(sql, wartosci);
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            // On a failed save the card stays open and the entries are kept.
            if (KartaZapisz())
            {
                KartaPokaz(false);
                // akt_id now holds the saved id, so the refresh selects that row if it passes the
                // current filter.
                KartotekaOdswiez(akt_id, true);
            }
        }

        private void butAnuluj_Click(object sender, EventArgs e)
        {
            KartaPokaz(false);
        }

        private void butGrupy_Click(object sender, EventArgs e)
        {
            // The groups editor is modeless. cmbgrupa is filled only in karSWKON_Load, so new
            // groups show on the card after the window is opened again.
            Form grupy = new sloSLOWNIK("slo_kontrahenci_grupy");
            grupy.Owner = this.TopLevelControl as Form;
            grupy.Show();
        }
        #endregion

        #region Zdarzenia kartoteki
        private void butKarNowy_Click(object sender, EventArgs e)
        {
            KartaOtworz(null);
        }

        private void butKarEdycja_Click(object sender, EventArgs e)
        {
            if (gridKON.SelectedRows.Count > 0)
                KartaOtworz(gridKON.SelectedRows[0]);
        }

        private void butKarUsun_Click(object sender, EventArgs e)
        {
            if (gridKON.SelectedRows.Count == 0)
                return;
            DataGridViewRow wiersz = gridKON.SelectedRows[0];
            // Button2 makes "No" the default answer.
            if (MessageBox.Show(this, "Kontrahent " + wiersz.Cells["s__nazwa"].Value.ToString() + " zostanie usunięty ze słownika. Usunąć kontrahenta?", "Usunięcie kontrahenta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (FunBaza.ExecuteNonQuery("DELETE FROM slo_kontrahenci WHERE kon_id = ?", wiersz.Cells["kon_id"].Value))
                    KartotekaOdswiez(0, false);
            }
        }

        /// <summary>
        /// Okno wyboru: wybrany kontrahent trafia do pól dokumentu, dokument wraca na miejsce.
        /// </summary>
        private void butKarWybierz_Click(object sender, EventArgs e)
        {
            if (gridKON.SelectedRows.Count == 0)
                return;
            ((karFORMS)akt_parent).DokumentWpiszKontrahenta((int)gridKON.SelectedRows[0].Cells["kon_id"].Value);
            ZamknijPanel();
        }

        private void gridKON_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex < 0)
                return;
            if (tryb_wybor)
                butKarWybierz_Click(sender, e);
            else
                butKarEdycja_Click(sender, e);
        }

        private void gridKON_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string col = gridKON.Columns[e.ColumnIndex].Name;
            // Sorts ascending on the clicked column when the current order is descending or on
            // another column, otherwise descending. Example: " ORDER BY s.nazwa", then a click on
            // s__nazwa gives ascending, a second click gives DESC, and a third gives ascending
            // again.
            if (komORDER.IndexOf("DESC") > 0 | komORDER.IndexOf(col) < 0)
                komORDER = " ORDER BY " + col;
            else
                komORDER = " ORDER BY " + col + " DESC";
            KartotekaOdswiez(0, false);
        }

        private void butDokZamknij_Click(object sender, EventArgs e)
        {
            ZamknijPanel();
        }

        private void mnuKONOdswiez_Click(object sender, EventArgs e)
        {
            KartotekaOdswiez(0, false);
        }

        private void butKarZnajdz_Click(object sender, EventArgs e)
        {
            // The list toolbar stays hidden while the side panel is open; ZamknijPanel(string,
            // string) shows it again.
            toolKartoteka.Visible = false;
            pan_panel.Width = 240;
            FunSys.ZasobnikZnajdzOtworz(pan_panel, pan_wczytaj, this, "kartoteka", gridKON);
            pan_panel.Visible = true;
        }

        private void butKarDrukuj_Click(object sender, EventArgs e)
        {
            Wydruk("kartoteka");
        }

        private void mnuKONWydrukInfo_Click(object sender, EventArgs e)
        {
            if (gridKON.SelectedRows.Count > 0)
                Wydruk("dokument");
        }

        /// <summary>
        /// Wydruk listy ("kartoteka": raport Kontrahenci, zaznaczone wiersze albo cała lista)
        /// albo zaznaczonego kontrahenta ("dokument": Informacja o kontrahencie).
        /// </summary>
        private void Wydruk(string par_rodzaj)
        {
            ParametryRaportu parp;
            parp.raprodzaj = par_rodzaj;
            parp.rapnazwa = par_rodzaj == "dokument" ? "Informacja o kontrahencie" : "Kontrahenci";
            parp.rej_id = 0;
            // The "dokument" print needs a selected row; mnuKONWydrukInfo_Click checks this before
            // calling.
            parp.dok_id = par_rodzaj == "dokument" ? (int)gridKON.SelectedRows[0].Cells["kon_id"].Value : 0;
            parp.dok_szablon = "";
            parp.rej_nrod = "";
            parp.rej_nrdo = "";
            // Empty unless more than one row is selected, so a single selection prints the whole
            // list.
            parp.rej_docs = par_rodzaj == "dokument" ? "" : KartotekaSelectedCells(gridKON, "kon_id");
            parp.raptytul = parp.rapnazwa;
            parp.karnazwa = this.Name;
            parp.kartreepath = "Słowniki\\Kontrahenci";
            parp.karkomenda = adapter.SelectCommand.CommandText;
            parp.karokno = this;
            parp.rapfiltr = FunSys.ComboFiltrOpis(cmbfiltr.Text, cmbznak.Text, txtfiltr.Text);
            toolKartoteka.Visible = false;
            FunSys.ZasobnikWydrukOtworz(pan_panel, pan_wczytaj, this, par_rodzaj, parp, false);
            pan_panel.Visible = true;
        }

        private string KartotekaSelectedCells(DataGridView grid, string kol_nazwa)
        {
            string tekst = "";
            // Example: selected rows with ids 3 and 7 give "3,7", in the order of SelectedRows;
            // the trailing comma is cut off.
            if (grid.SelectedRows.Count > 1)
            {
                foreach (DataGridViewRow item in grid.SelectedRows)
                    tekst += item.Cells[kol_nazwa].Value.ToString() + ",";
                tekst = tekst.Substring(0, tekst.Length - 1);
            }
            return tekst;
        }

        private void mnuKONWyglad_Click(object sender, EventArgs e)
        {
            string sekcja = "Kontrahent";
            DialogResult zwrot = MessageBox.Show(this, "Zapamiętany zostanie wygląd okna kontrahentów. Zapisana zostanie szerokość listy oraz kolejność i szerokość kolumn.\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (zwrot == DialogResult.Yes)
            {
                FunReg.ProgSubKeySave(sekcja, "Ustaw", "1");
                FunReg.ProgSubKeySave(sekcja, "Szerokość okna", splitKON.SplitterDistance.ToString());
                // ParProg is updated too, so KartaPokaz uses the new width without a restart.
                ParProg.KonOknoUstaw = true;
                ParProg.KonOknoSzerokosc = splitKON.SplitterDistance;
                FunSys.WygladGridZapisz("Kontrahenci", gridKON, "1", "0");
            }
            else if (zwrot == DialogResult.No)
            {
                FunReg.ProgSubKeySave(sekcja, "Ustaw", "0");
                ParProg.KonOknoUstaw = false;
                // Zero makes KartaPokaz fall back to the split width minus 430.
                ParProg.KonOknoSzerokosc = 0;
                FunSys.WygladGridZapisz("Kontrahenci", gridKON, "0", "0");
            }
        }
        #endregion

        #region Filtr
        private void cmbfiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbfiltr.Text.Length > 0)
            {
                // "#" filters and "(brak)" take no typed value, so the operator and the text box
                // are hidden.
                bool bez_wartosci = cmbfiltr.Text.Substring(0, 1) == "#" | cmbfiltr.Text == "(brak)";
                cmbznak.Visible = !bez_wartosci;
                txtfiltr.Visible = !bez_wartosci;
                // Cleared so that old text is not used when a value filter is chosen again.
                if (bez_wartosci)
                    txtfiltr.Clear();
                // The label also chooses what butfiltr_Click does.
                butfiltr.Text = bez_wartosci ? "Definiuj..." : "Zastosuj";
                KartotekaOdswiez(0, false);
            }
        }

        private void zmbznakrowna_Click(object sender, EventArgs e)
        {
            cmbznak.Text = "=";
        }

        private void cmbznakpodobna_Click(object sender, EventArgs e)
        {
            cmbznak.Text = "~";
        }

        private void butfiltr_Click(object sender, EventArgs e)
        {
            // The button label set in cmbfiltr_SelectedIndexChanged decides between opening the
            // filter dialog and applying the typed value.
            if (butfiltr.Text == "Definiuj...")
            {
                akt_filtr.nazwa = cmbfiltr.Text;
                dlgFiltr filtr = new dlgFiltr(this, this.Name, gridKON.Columns, akt_filtr);
                filtr.Show(this);
            }
            else
                KartotekaOdswiez(0, false);
        }

        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                KartotekaOdswiez(0, false);
        }
        #endregion

        #region Panele
        /// <summary>
        /// Zamknięcie okna; okno wyboru oddaje miejsce dokumentowi (karFORMS.ZamknijPanel).
        /// </summary>
        public void ZamknijPanel()
        {
            pan_wczytaj.Visible = false;
            // In picker mode the parent's own ZamknijPanel runs as well, unless the parent is
            // already disposed.
            if (tryb_wybor && !akt_parent.IsDisposed)
                ((karFORMS)akt_parent).ZamknijPanel();
            this.Close();
        }

        /// <summary>
        /// Zamknięty panel wyszukiwania lub wydruku: wraca pasek przycisków listy.
        /// </summary>
        public void ZamknijPanel(string opcja, string zrodlo)
        {
            toolKartoteka.Visible = true;
            // Repaints at once so the toolbar shows before further work.
            this.Update();
        }

        private void karSWKON_FormClosing(object sender, FormClosingEventArgs e)
        {
            pan_panel.Visible = false;
            pan_wczytaj.Visible = false;
            // Saved only when a filter is selected; karSWKON_Load reads these two keys back.
            if (cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave(this.Name + " filtr", cmbfiltr.Text);
                FunReg.ProgKeySave(this.Name + " operator filtr", cmbznak.Text);
            }
        }
        #endregion
    }
}
