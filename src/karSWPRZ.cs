/*
 * Shows the representatives table in a grid and edits one record at a time in a card beside it.
 * The load handler fills the group list, then refreshes twice: the first pass binds the table, and
 * the second applies the filter saved at last close. Every refresh goes through KartotekaOdswiez.
 * It builds SQL from the filter toolbar and the current sort, and refills the one shared
 * DataTable; blok_odswiez blocks it while the filter combo is being rebuilt. While the card is
 * open, the list and toolbars are disabled until Save or Cancel. Search and print open in
 * pan_panel and hide the right toolbar; ZamknijPanel(opcja, zrodlo) shows it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Słownik przedstawicieli kontrahentów: lista z filtrem i karta przedstawiciela (z kopią
    /// nazwy, adresu i telefonu jego kontrahenta). Okno MDI menu Słowniki albo, gdy otwiera je
    /// dokument (karFORMS), okno wyboru w panelu wczytywania: wybrany przedstawiciel jest
    /// wpisywany do pól dokumentu.
    /// </summary>
    public partial class karSWPRZ : Form
    {
        /// <summary>
        /// par_id: przedstawiciel zaznaczony po otwarciu (0 - bez zaznaczenia).
        /// </summary>
        public karSWPRZ(Panel par_wczytaj, Panel par_panel, Form par_parent, int par_id)
        {
            InitializeComponent();
            pan_wczytaj = par_wczytaj;
            pan_panel = par_panel;
            akt_parent = par_parent;
            akt_id = par_id;
            // Selection mode holds only when the parent form is named karFORMS. The casts of
            // akt_parent to karFORMS run only on paths reachable in this mode: the Wybierz button
            // and a double-click in selection mode.
            tryb_wybor = par_parent != null && par_parent.Name == "karFORMS";
            butKarWybierz.Visible = tryb_wybor;

            ExtensionMethods.DoubleBuffered(gridPRZ, true);
            // The value box and operator stay hidden until cmbfiltr_SelectedIndexChanged selects a
            // column filter.
            txtfiltr.Visible = false;
            cmbznak.Visible = false;
            FunSys.ToolboxSetStyle(toolFiltr);
            FunSys.ToolboxSetStyle(toolKartoteka);
        }

        #region ZmiennePrywatne...................................................
        /// <summary>
        /// "WHERE 1 = 1" lets KartotekaOdswiez append a condition that starts with " And ". A
        /// column alias such as s__nazwa becomes s.nazwa when used in a filter, because "__" is
        /// replaced with a dot.
        /// </summary>
        private const string komSELECT = "SELECT s.przed_id, s.kon_id, s.grupa_id, g.nazwa AS g__nazwa, s.nazwa AS s__nazwa, s.stanowisko, s.miejsce, s.telefon AS s__telefon, s.email, s.www, s.kon_nazwa, s.kon_adres, s.kon_telefon, s.uwagi FROM slo_przedstawiciele AS s LEFT JOIN slo_przedstawiciele_grupy AS g ON s.grupa_id = g.grupa_id WHERE 1 = 1 ";
        /// <summary>
        /// This is not a constant, because gridPRZ_ColumnHeaderMouseClick rewrites it on each
        /// header click.
        /// </summary>
        private string komORDER = " ORDER BY s.nazwa";
        // pola karty: kolumny tablicy i pola tekstowe "txt" + kolumna
        private static readonly string[] pola = { "nazwa", "stanowisko", "miejsce", "telefon", "email", "www", "uwagi" };
        private ParametryFiltra akt_filtr;
        private OleDbDataAdapter adapter;
        private BindingSource bindPRZ;
        private DataTable tablica;
        /// <summary>
        /// While this is true, KartotekaOdswiez returns false without querying, so events raised
        /// while filling cmbfiltr do not start refreshes.
        /// </summary>
        private bool blok_odswiez = false;
        private bool tryb_wybor;
        private int akt_id;
        private Form akt_parent;
        private Panel pan_wczytaj;
        private Panel pan_panel;
        #endregion

        private void karSWPRZ_Load(object sender, EventArgs e)
        {
            FunBaza.ComboBoxPopulate(cmbgrupa, "SELECT grupa_id, nazwa FROM slo_przedstawiciele_grupy ORDER BY nazwa", "(brak)", "0");
            // cmbfiltr has no selection yet, so this first pass runs without a filter. It binds
            // the table, which gives gridPRZ the columns that the layout and filter list below are
            // built from.
            KartotekaOdswiez(akt_id, false);
            blok_odswiez = true;
            FunSys.WygladGridOdczyt("Przedstawiciele", gridPRZ);
            FunSys.ComboFiltrPopulate(cmbfiltr, gridPRZ, "przed_id");
            FunBaza.ComboFiltrPopulate(cmbfiltr, this.Name);
            // The saved filter name must match exactly; if it is not found (-1), the combo falls
            // back to its first item.
            int lp = cmbfiltr.FindStringExact(FunReg.ProgKeyRead(this.Name + " filtr", ""));
            cmbfiltr.SelectedIndex = lp < 0 ? 0 : lp;
            string znak = FunReg.ProgKeyRead(this.Name + " operator filtr", "");
            // The operator is restored only when it is one character ("=" or "~"); otherwise the
            // designer default "~" stays.
            if (znak.Length == 1)
                cmbznak.Text = znak;
            blok_odswiez = false;
            // This second pass applies the restored filter and again selects akt_id.
            KartotekaOdswiez(akt_id, false);
        }

        /// <summary>
        /// Filtr zdefiniowany w oknie dlgFiltr.
        /// </summary>
        public bool KartotekaOdswiezFiltr(ParametryFiltra par_filtr)
        {
            blok_odswiez = true;
            akt_filtr = par_filtr;
            if (akt_filtr.odswiez)
            {
                FunSys.ComboFiltrPopulate(cmbfiltr, gridPRZ, "przed_id");
                FunBaza.ComboFiltrPopulate(cmbfiltr, this.Name);
            }
            // The temporary filter is inserted at position 1 only once, so repeated definitions do
            // not add duplicates.
            if (akt_filtr.nazwa == "#tymczasowy" && cmbfiltr.Items[1].ToString() != "#tymczasowy")
                cmbfiltr.Items.Insert(1, new CmbItmStr("#tymczasowy", "#tymczasowy"));
            // FindString matches by prefix, not exactly. A name that is not found selects the
            // first item.
            int lp = cmbfiltr.FindString(akt_filtr.nazwa);
            cmbfiltr.SelectedIndex = lp < 0 ? 0 : lp;
            blok_odswiez = false;
            // After a new filter, the selection goes to the first row (par_id 0).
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
            // The "(brak)" item means no condition at all.
            if (cmbfiltr.SelectedIndex >= 0 && cmbfiltr.Text != "(brak)")
            {
                // Names starting with "#" are stored filters. "#tymczasowy" takes its text from
                // akt_filtr.komenda and the others from the item's Value. The text is placed
                // between the WHERE clause and komORDER.
                if (cmbfiltr.Text.Substring(0, 1) == "#")
                    order = cmbfiltr.Text == "#tymczasowy" ? akt_filtr.komenda : ((CmbItmStr)cmbfiltr.SelectedItem).Value;
                else if (txtfiltr.Text.Length > 0)
                {
                    // Example with operator "~": typing "kow*" gives "kow%", then "%kow%". For an
                    // item whose value is s__nazwa, this produces " And s.nazwa LIKE '%kow%%' ".
                    // With "=" the value is not prefixed, so it matches from the left. Single
                    // quotes are doubled.
                    string tekst = txtfiltr.Text.Replace("*", "%");
                    if (cmbznak.Text == "~" && tekst.Substring(0, 1) != "%")
                        tekst = "%" + tekst;
                    filtr = " And " + ((CmbItmStr)cmbfiltr.SelectedItem).Value.Replace("__", ".") + " LIKE '" + tekst.Replace("'", "''") + "%' ";
                }
            }
            string komenda = komSELECT + filtr + " " + order + komORDER;
            try
            {
                // The table and BindingSource are created once. Later refreshes clear and refill
                // the same table, so binding and KartotekaKolumny run only on the first pass.
                bool pierwszy = tablica == null;
                if (pierwszy)
                {
                    tablica = new DataTable();
                    bindPRZ = new BindingSource();
                }
                tablica.Clear();
                // A new adapter is created on every refresh. Wydruk reads its SelectCommand text,
                // so a printout repeats exactly the query behind the grid.
                adapter = new OleDbDataAdapter(komenda, ParBaza.BazaConStr);
                adapter.Fill(tablica);
                if (pierwszy)
                {
                    bindPRZ.DataSource = tablica;
                    gridPRZ.DataSource = bindPRZ;
                    KartotekaKolumny();
                }
                // Find returns -1 when the id is no longer listed, which leaves nothing selected.
                // par_id 0 selects row 0, and the bounds check covers an empty list.
                int wiersz = par_id > 0 ? bindPRZ.Find("przed_id", par_id) : 0;
                gridPRZ.ClearSelection();
                if (wiersz >= 0 && wiersz < gridPRZ.Rows.Count)
                {
                    bindPRZ.Position = wiersz;
                    gridPRZ.ClearSelection();
                    gridPRZ.Rows[wiersz].Selected = true;
                }
                butKarDrukuj.Enabled = gridPRZ.Rows.Count > 0;
                // If the print panel is open, its preview is rebuilt from the new result.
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
            // With Programmatic sort mode the grid does not sort locally. A header click
            // re-queries with ORDER BY instead.
            foreach (DataGridViewColumn kol in gridPRZ.Columns)
                kol.SortMode = DataGridViewColumnSortMode.Programmatic;
            gridPRZ.Columns["kon_id"].Visible = false;
            gridPRZ.Columns["grupa_id"].Visible = false;
            string[,] naglowki = {
                { "przed_id", "Numer" }, { "g__nazwa", "Grupa" }, { "s__nazwa", "Imię i nazwisko" }, { "stanowisko", "Tytuł/stanowisko" }, { "miejsce", "Siedziba" },
                { "s__telefon", "Telefon" }, { "email", "E-mail" }, { "www", "Strona www" }, { "kon_nazwa", "Kontrahent" }, { "kon_adres", "Adres kontrahenta" },
                { "kon_telefon", "Telefon kontrahenta" }, { "uwagi", "Uwagi" } };
            for (int i = 0; i < naglowki.GetLength(0); i++)
                gridPRZ.Columns[naglowki[i, 0]].HeaderText = naglowki[i, 1];
            gridPRZ.Columns["przed_id"].Width = 50;
        }

        #region Karta przedstawiciela
        /// <summary>
        /// Karta obok listy (w oknie wyboru zamiast listy): wiersz listy albo null - nowy przedstawiciel.
        /// </summary>
        private void KartaOtworz(DataGridViewRow par_wiersz)
        {
            // akt_id 0 is how KartaZapisz recognizes a new representative and chooses INSERT.
            akt_id = par_wiersz == null ? 0 : (int)par_wiersz.Cells["przed_id"].Value;
            FunBaza.ComboBoxSetValue(cmbgrupa, par_wiersz == null ? "0" : par_wiersz.Cells["grupa_id"].Value.ToString());
            FunBaza.ComboBoxPopulate(cmbkontrahent, "SELECT kon_id, nazwa FROM slo_kontrahenci ORDER BY nazwa", "(brak)", "0");
            // A null kon_id is shown as "0", the "(brak)" entry.
            FunBaza.ComboBoxSetValue(cmbkontrahent, par_wiersz == null ? "0" : FunSys.PodstawNullInt(par_wiersz.Cells["kon_id"].Value, "0"));
            foreach (string pole in pola)
                panKarta.Controls["txt" + pole].Text = par_wiersz == null ? "" : par_wiersz.Cells[pole == "nazwa" || pole == "telefon" ? "s__" + pole : pole].Value.ToString();
            KartaPokaz(true);
            txtnazwa.Focus();
        }

        private void KartaPokaz(bool par_pokaz)
        {
            if (par_pokaz)
            {
                // In selection mode the list is collapsed, so the card fills the window.
                splitPRZ.Panel2Collapsed = false;
                splitPRZ.Panel1Collapsed = tryb_wybor;
                // Example: with no saved width and an 870 px split, the splitter goes to 440. A
                // width is applied only when it is more than 100 px from either edge.
                int szerokosc = ParProg.PrzOknoSzerokosc > 0 ? ParProg.PrzOknoSzerokosc : splitPRZ.Width - 430;
                if (!tryb_wybor && szerokosc > 100 && szerokosc < splitPRZ.Width - 100)
                    splitPRZ.SplitterDistance = szerokosc;
            }
            else
            {
                splitPRZ.Panel1Collapsed = false;
                splitPRZ.Panel2Collapsed = true;
            }
            // Disabling the list and both toolbars forces the user to leave the card through
            // Zapisz or Anuluj.
            splitPRZ.Panel1.Enabled = !par_pokaz;
            toolKartoteka.Enabled = !par_pokaz;
            toolFiltr.Enabled = !par_pokaz;
        }

        /// <summary>
        /// Zapis karty: nowy przedstawiciel z numerem max + 1 oraz datą i użytkownikiem wprowadzenia,
        /// zmieniony z datą i użytkownikiem modyfikacji. Nazwa, adres i telefon kontrahenta są
        /// kopiowane z jego danych.
        /// </summary>
        private bool KartaZapisz()
        {
            if (txtnazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Wprowadź imię i nazwisko (nazwę) przedstawiciela.", "Przedstawiciel", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtnazwa.Focus();
                return false;
            }
            // The order of values matches the column order below. It starts with grupa_id, kon_id
            // (null for "(brak)") and three copied counterparty fields.
            int kon_id = FunSys.PodstawNullValue(cmbkontrahent.SelectedValue, 0);
            List<object> wartosci = new List<object> { FunSys.PodstawNullValue(cmbgrupa.SelectedValue, 0), kon_id > 0 ? (object)kon_id : null, "", "", "" };
            // When no counterparty row is read, the three copies stay empty strings.
            OleDbDataReader kon = FunBaza.ExecuteReader("SELECT nazwa, kodpocz, miejscowosc, ulica, telefon FROM slo_kontrahenci WHERE kon_id = ?", kon_id);
            if (kon != null)
            {
                if (kon.Read())
                {
                    wartosci[2] = kon["nazwa"].ToString();
                    // The address is built as postcode, town and street, joined by single spaces.
                    wartosci[3] = kon["kodpocz"].ToString() + " " + kon["miejscowosc"].ToString() + " " + kon["ulica"].ToString();
                    wartosci[4] = kon["telefon"].ToString();
                }
                kon.Close();
            }
            foreach (string pole in pola)
                wartosci.Add(panKarta.Controls["txt" + pole].Text);
            // After the seven card fields, the user id completes 13 values. akt_id added below
            // makes 14, matching the 14 placeholders of the UPDATE.
            wartosci.Add(ParBaza.UserID);
            string kolumny = "grupa_id, kon_id, kon_nazwa, kon_adres, kon_telefon, " + string.Join(", ", pola);
            // The Replace turns "a, b" into "a = ?, b", and the appended " = ?" closes the last
            // column. This gives SET grupa_id = ?, ..., uwagi = ?.
            string sql = "UPDATE slo_przedstawiciele SET " + kolumny.Replace(", ", " = ?, ") + " = ?, mod_user_id = ?, mod_data = GETDATE() WHERE przed_id = ?";
            if (akt_id == 0)
            {
                // The new number is MAX + 1. A lookup result of -1 makes akt_id 0, which stops the
                // save.
                akt_id = FunBaza.ExecuteSelectInt("SELECT MAX(przed_id) FROM slo_przedstawiciele", 0, -1) + 1;
                if (akt_id == 0)
                    return false;
                // At this point there are 13 values, so 14 "?, " markers are written before
                // GETDATE(). The 14th marker is filled by akt_id, matching wpr_user_id, przed_id,
                // wpr_data after the 12 columns.
                sql = "INSERT INTO slo_przedstawiciele (" + kolumny + ", wpr_user_id, przed_id, wpr_data) VALUES (" + new String('?', wartosci.Count + 1).Replace("?", "?, ") + "GETDATE())";
            }
            wartosci.Add(akt_id);
            return FunBaza.ExecuteNonQuery(sql, wartosci.ToArray());
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (KartaZapisz())
            {
                KartaPokaz(false);
                // The refresh selects the row just saved, including a newly numbered one.
                KartotekaOdswiez(akt_id, true);
            }
        }

        private void butAnuluj_Click(object sender, EventArgs e)
        {
            KartaPokaz(false);
        }

        private void butGrupy_Click(object sender, EventArgs e)
        {
            Form grupy = new sloSLOWNIK("slo_przedstawiciele_grupy");
            // The groups dictionary is modeless and owned by the top-level form, so it stays above
            // that form.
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
            if (gridPRZ.SelectedRows.Count > 0)
                KartaOtworz(gridPRZ.SelectedRows[0]);
        }

        private void butKarUsun_Click(object sender, EventArgs e)
        {
            if (gridPRZ.SelectedRows.Count == 0)
                return;
            DataGridViewRow wiersz = gridPRZ.SelectedRows[0];
            // The default button is No, so pressing Enter does not delete.
            if (MessageBox.Show(this, "Przedstawiciel " + wiersz.Cells["s__nazwa"].Value.ToString() + " zostanie usunięty ze słownika. Usunąć przedstawiciela?", "Usunięcie przedstawiciela", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The list is reloaded only when the DELETE succeeds, and the selection returns to
                // the first row.
                if (FunBaza.ExecuteNonQuery("DELETE FROM slo_przedstawiciele WHERE przed_id = ?", wiersz.Cells["przed_id"].Value))
                    KartotekaOdswiez(0, false);
            }
        }

        /// <summary>
        /// Okno wyboru: wybrany przedstawiciel trafia do pól dokumentu, dokument wraca na miejsce.
        /// </summary>
        private void butKarWybierz_Click(object sender, EventArgs e)
        {
            if (gridPRZ.SelectedRows.Count == 0)
                return;
            ((karFORMS)akt_parent).DokumentWpiszPrzedstawiciela((int)gridPRZ.SelectedRows[0].Cells["przed_id"].Value);
            ZamknijPanel();
        }

        private void gridPRZ_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row (index -1) is ignored.
            if (e.RowIndex < 0)
                return;
            if (tryb_wybor)
                butKarWybierz_Click(sender, e);
            else
                butKarEdycja_Click(sender, e);
        }

        private void gridPRZ_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string col = gridPRZ.Columns[e.ColumnIndex].Name;
            // The sort cycles through ascending, then descending, then ascending again. For
            // example, clicking s__nazwa over " ORDER BY s.nazwa" gives " ORDER BY s__nazwa". A
            // second click adds DESC, and a third click removes it because DESC is present.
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

        private void mnuPRZOdswiez_Click(object sender, EventArgs e)
        {
            KartotekaOdswiez(0, false);
        }

        private void butKarZnajdz_Click(object sender, EventArgs e)
        {
            // The toolbar stays hidden while the search panel is open, until ZamknijPanel(opcja,
            // zrodlo) restores it.
            toolKartoteka.Visible = false;
            pan_panel.Width = 240;
            FunSys.ZasobnikZnajdzOtworz(pan_panel, pan_wczytaj, this, "kartoteka", gridPRZ);
            pan_panel.Visible = true;
        }

        private void butKarDrukuj_Click(object sender, EventArgs e)
        {
            Wydruk("kartoteka");
        }

        private void mnuPRZWydrukInfo_Click(object sender, EventArgs e)
        {
            if (gridPRZ.SelectedRows.Count > 0)
                Wydruk("dokument");
        }

        /// <summary>
        /// Wydruk listy ("kartoteka": raport Przedstawiciele, zaznaczone wiersze albo cała lista)
        /// albo zaznaczonego przedstawiciela ("dokument": Informacja o przedstawicielu).
        /// </summary>
        private void Wydruk(string par_rodzaj)
        {
            ParametryRaportu parp;
            parp.raprodzaj = par_rodzaj;
            parp.rapnazwa = par_rodzaj == "dokument" ? "Informacja o przedstawicielu" : "Przedstawiciele";
            parp.rej_id = 0;
            // In "dokument" mode the id is read from the first selected row; mnuPRZWydrukInfo
            // checks that one exists.
            parp.dok_id = par_rodzaj == "dokument" ? (int)gridPRZ.SelectedRows[0].Cells["przed_id"].Value : 0;
            parp.dok_szablon = "";
            parp.rej_nrod = "";
            parp.rej_nrdo = "";
            // The list printout gets ids only when several rows are selected; an empty string
            // means the whole list.
            parp.rej_docs = par_rodzaj == "dokument" ? "" : KartotekaSelectedCells(gridPRZ, "przed_id");
            parp.raptytul = parp.rapnazwa;
            parp.karnazwa = this.Name;
            parp.kartreepath = "Słowniki\\Przedstawiciele";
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
            // Example: selected rows with ids 3 and 7 give "3,7". A single selected row gives "",
            // so the report covers the whole list.
            if (grid.SelectedRows.Count > 1)
            {
                foreach (DataGridViewRow item in grid.SelectedRows)
                    tekst += item.Cells[kol_nazwa].Value.ToString() + ",";
                tekst = tekst.Substring(0, tekst.Length - 1);
            }
            return tekst;
        }

        private void mnuPRZWyglad_Click(object sender, EventArgs e)
        {
            string sekcja = "Przedstawiciel";
            // Yes saves the splitter width and grid layout, No restores the defaults, and Cancel
            // changes nothing.
            DialogResult zwrot = MessageBox.Show(this, "Zapamiętany zostanie wygląd okna przedstawicieli. Zapisana zostanie szerokość listy oraz kolejność i szerokość kolumn.\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (zwrot == DialogResult.Yes)
            {
                FunReg.ProgSubKeySave(sekcja, "Ustaw", "1");
                FunReg.ProgSubKeySave(sekcja, "Szerokość okna", splitPRZ.SplitterDistance.ToString());
                ParProg.PrzOknoUstaw = true;
                // ParProg is updated here, so KartaPokaz uses the new width on the next card
                // opening.
                ParProg.PrzOknoSzerokosc = splitPRZ.SplitterDistance;
                FunSys.WygladGridZapisz("Przedstawiciele", gridPRZ, "1", "0");
            }
            else if (zwrot == DialogResult.No)
            {
                FunReg.ProgSubKeySave(sekcja, "Ustaw", "0");
                ParProg.PrzOknoUstaw = false;
                ParProg.PrzOknoSzerokosc = 0;
                FunSys.WygladGridZapisz("Przedstawiciele", gridPRZ, "0", "0");
            }
        }
        #endregion

        #region Filtr
        private void cmbfiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbfiltr.Text.Length > 0)
            {
                // Stored "#" filters and "(brak)" need no typed value, so the value box is hidden
                // and cleared. The button then opens dlgFiltr; for column filters it becomes
                // "Zastosuj" and reruns the query.
                bool bez_wartosci = cmbfiltr.Text.Substring(0, 1) == "#" | cmbfiltr.Text == "(brak)";
                cmbznak.Visible = !bez_wartosci;
                txtfiltr.Visible = !bez_wartosci;
                if (bez_wartosci)
                    txtfiltr.Clear();
                butfiltr.Text = bez_wartosci ? "Definiuj..." : "Zastosuj";
                // For a column filter with an empty value box, no condition is added until text is
                // entered.
                KartotekaOdswiez(0, false);
            }
        }

        private void zmbznakrowna_Click(object sender, EventArgs e)
        {
            // Changing the operator does not refresh the list; it takes effect on Enter or
            // Zastosuj.
            cmbznak.Text = "=";
        }

        private void cmbznakpodobna_Click(object sender, EventArgs e)
        {
            cmbznak.Text = "~";
        }

        private void butfiltr_Click(object sender, EventArgs e)
        {
            if (butfiltr.Text == "Definiuj...")
            {
                akt_filtr.nazwa = cmbfiltr.Text;
                dlgFiltr filtr = new dlgFiltr(this, this.Name, gridPRZ.Columns, akt_filtr);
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
            // In selection mode the document form gets its panel back, unless that form is already
            // disposed.
            if (tryb_wybor && !akt_parent.IsDisposed)
                ((karFORMS)akt_parent).ZamknijPanel();
            // Close raises FormClosing, which hides both panels and saves the filter.
            this.Close();
        }

        /// <summary>
        /// Zamknięty panel wyszukiwania lub wydruku: wraca pasek przycisków listy.
        /// </summary>
        public void ZamknijPanel(string opcja, string zrodlo)
        {
            // Both arguments are ignored; only the list toolbar is restored.
            toolKartoteka.Visible = true;
            this.Update();
        }

        private void karSWPRZ_FormClosing(object sender, FormClosingEventArgs e)
        {
            pan_panel.Visible = false;
            pan_wczytaj.Visible = false;
            // These keys are the ones karSWPRZ_Load reads back to restore the filter and operator.
            if (cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave(this.Name + " filtr", cmbfiltr.Text);
                FunReg.ProgKeySave(this.Name + " operator filtr", cmbznak.Text);
            }
        }
        #endregion
    }
}
