/*
 * Loads document records for a chosen menu node into a grid and builds the recipient list for a
 * document's next workflow step. UstawRejestr turns the node's tags into the komWHERE clause and
 * copies them into ParRej. On the first call it makes KartotekaOdswiez create the DataTable and
 * BindingSource and set up the columns, then restores the saved filter while blok_odswiez blocks
 * refreshes, and then refreshes again. KartotekaOdswiez joins komSELECT, komWHERE, the filter text
 * and komORDER, fills the table through OleDb and reselects a row. UstawDo fills cmbdo from the
 * UNION query that CmbdoKomenda returns, and reads the ParDok fields that CmbdoKomenda sets along
 * the way. blok_start is saved, raised and restored around each programmatic fill.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Timers;
using PdfSharp;
using PdfSharp.Drawing;
using System.Data.Odbc;
using System.Data.OleDb;

namespace DMSForms
{
    public partial class karFORMS : Form
    {
        /// <summary>
        /// Okno rejestru dla węzła menu (parametry jak w UstawRejestr); lista dokumentów jest
        /// wczytywana przez UstawRejestr, które okno główne wywołuje zaraz po Show.
        /// </summary>
        public karFORMS(Panel par_wczytaj, Panel par_panel, TreeView par_treemenu, int par_id, string par_tag, string par_nazwa, string par_sciezka,
            string par_tag1, int par_id2, string par_tag2, string par_tag3, int par_status, string par_tip, string par_uprawnione)
        {
            // InitializeComponent has to run first, because every line below touches
            // designer-created controls.
            InitializeComponent();
            pan_wczytaj = par_wczytaj;
            pan_panel = par_panel;
            akt_treemenu = par_treemenu;

            // Turns on double buffering for the grid, which is refilled on every refresh.
            ExtensionMethods.DoubleBuffered(gridFORMS, true);
            // The filter text box and the operator combo start hidden.
            txtfiltr.Visible = false;
            cmbznak.Visible = false;
            FunSys.ToolboxSetStyle(toolFiltr);
            FunSys.ToolboxSetStyle(toolKartoteka);
            FunSys.ToolboxSetStyle(toolDokument);
            // The Apply button is shown unless ParBaza.UkryjZastosuj is set.
            butZastosuj.Visible = !ParBaza.UkryjZastosuj;
            // The preview box's Tag starts as an empty string rather than null.
            pboxPodglad.Tag = "";
            // Szerokość karty dokumentu: nagłówek dokumentu z paskiem narzędzi.
            szer_dokument = panNaglowek.Width + toolDokument.Width + 30;
        }

        #region ZmiennePrywatne...................................................
        /// <summary>
        /// Workflow state of the current document. CmbdoKomenda resets and fills its user_tak,
        /// grupa_tak, user_nie, grupa_nie, wymag_tak, goto_lp and substitute fields, and UstawDo
        /// reads wymag_tak after it runs.
        /// </summary>
        private ParametryDokumentu ParDok = new ParametryDokumentu();
        /// <summary>
        /// Register and user identifiers of the current node, set by UstawRejestr.
        /// </summary>
        private ParametryRejestru ParRej = new ParametryRejestru();
        /// <summary>
        /// Filter last passed in by KartotekaOdswiezFiltr. Its komenda is used as the SQL text when
        /// "#tymczasowy" is selected in cmbfiltr.
        /// </summary>
        private ParametryFiltra akt_filtr;
        /// <summary>
        /// A new adapter is created on every refresh, holding that refresh's command text.
        /// </summary>
        private OleDbDataAdapter adapter;
        private BindingSource bindFORMS;
        /// <summary>
        /// Stays null until the first KartotekaOdswiez. UstawRejestr uses the null to tell a first
        /// load from later ones. The same instance is cleared and refilled afterwards, so the grid
        /// binding is made only once.
        /// </summary>
        private DataTable tablica;
        /// <summary>
        /// While true, KartotekaOdswiez returns false without querying. It is raised while the
        /// filter combo is repopulated or reselected.
        /// </summary>
        private bool blok_odswiez = false;
        private bool akt_poprawa = false;
        /// <summary>
        /// Raised during fills and combo population. Each method saves the old value and restores
        /// it, so nested calls keep the outer setting.
        /// </summary>
        private bool blok_start = false;
        private bool blok_podglad = false;
        /// <summary>
        /// Width of the document card: the header panel plus the document toolbar plus a 30-pixel
        /// margin.
        /// </summary>
        private int szer_dokument;
        private int ost_wiersz;
        private Panel pan_wczytaj;
        private Panel pan_panel;
        private TreeView akt_treemenu;
        #endregion

        /// <summary>
        /// Ustawienie okna dla wybranego węzła menu: rejestru (znacznik "rd", "gd", "pd") albo
        /// użytkownika i jego dokumentów ("ru", "gu", "pu"; trzeci znak: x - wszystkie,
        /// w - wprowadzone, o - do odbioru, m - posiadane, d - zadysponowane, b - w obiegu,
        /// p - zakończone, g/k - do odbioru od grupy / posiadane od grupy).
        /// </summary>
        public void UstawRejestr(int par_id, string par_tag, string par_nazwa, string par_sciezka,
            string par_tag1, int par_id2, string par_tag2, string par_tag3, int par_status, string par_tip, string par_uprawnione, bool par_modyfikacja)
        {
            DokumentZamknij();
            ParRej.rej_rodzaj = par_tag1;
            ParRej.grupa_rodzaj = par_tag2;
            ParRej.rej_obieg = par_tag3;
            ParRej.grupa_id = par_id2;
            ParRej.dok_id = par_status;
            // The identifier goes to rej_id only for "rd" nodes and to user_id only for "ru"
            // nodes; otherwise each stays 0. For example, node "rd" with par_id 7 gives rej_id 7
            // and user_id 0.
            ParRej.rej_id = (par_tag1 == "r" & par_tag2 == "d") ? par_id : 0;
            ParRej.user_id = (par_tag1 == "r" & par_tag2 == "u") ? par_id : 0;
            this.Text = par_sciezka;

            // Lista identyfikatorów rejestrów lub użytkowników węzła.
            string lista = par_id.ToString();
            // An "r" node filters by its own id. A "g" or "p" node uses a comma list: par_tip for
            // "gu" and par_uprawnione for the others.
            if (par_tag1 != "r")
            {
                lista = (par_tag1 == "g" & par_tag2 == "u") ? par_tip : par_uprawnione;
                // An empty list becomes "-1" so the IN (...) clauses below remain valid SQL.
                if (lista.Length == 0) lista = "-1";
            }
            // Register nodes filter on rej_id, and on dok_id when par_status is positive. For
            // example, list "3,5" and status 2 give " WHERE d.rej_id IN (3,5)  And d.dok_id = 2 ".
            if (par_tag2 == "d")
            {
                komWHERE = " WHERE d.rej_id IN (" + lista + ") ";
                if (par_status > 0) komWHERE += " And d.dok_id = " + par_status.ToString() + " ";
            }
            else if (par_tag3 == "w")
                komWHERE = " WHERE d.user_id_wpr IN (" + lista + ") ";
            else if (par_tag3 == "o")
                komWHERE = " WHERE d.user_id_do IN (" + lista + ") ";
            else if (par_tag3 == "g")
                komWHERE = " WHERE d.user_id_do IN (" + lista + ") And u2.grupa_id = " + FunSys.PodstawNullNumber(par_tip, "-1") + " ";
            else if (par_tag3 == "m")
                komWHERE = " WHERE d.user_id_ma IN (" + lista + ") And d.user_id_do IS NULL ";
            else if (par_tag3 == "k")
                komWHERE = " WHERE d.user_id_ma IN (" + lista + ") And d.user_id_do IS NULL And u1.grupa_id = " + FunSys.PodstawNullNumber(par_tip, "-1") + " ";
            else if (par_tag3 == "d")
                komWHERE = " WHERE d.user_id_ma IN (" + lista + ") And d.user_id_do IS NOT NULL ";
            else if (par_tag3 == "b")
                komWHERE = " WHERE d.dok_obieg_end = 0 And d.dok_obieg > 0 And d.for_id IN (SELECT o.for_id FROM for_dokumenty_obieg As o WHERE o.obieg_lp IS NOT NULL And o.user_id_ma IN (" + lista + ")) ";
            else if (par_tag3 == "p")
                komWHERE = " WHERE d.dok_obieg_end = 1 And (d.user_id_wpr IN (" + lista + ") Or d.user_id_ma IN (" + lista + ")) ";
            else
                komWHERE = " WHERE (d.user_id_wpr IN (" + lista + ") Or d.user_id_ma IN (" + lista + ") Or d.user_id_do IN (" + lista + ")) ";

            // On first use the query runs twice. The first run creates the table so grid columns
            // exist for the layout and the filter list, and the final refresh at the end then
            // applies the restored filter.
            if (tablica == null)
            {
                // Pierwsze wczytanie: kolumny siatki, ich wygląd i lista filtrów.
                KartotekaOdswiez(0, false);
                // Blocks refreshes while cmbfiltr is repopulated and the saved filter is selected,
                // so only the refresh below queries with the final selection.
                blok_odswiez = true;
                FunSys.WygladGridOdczyt("Dokumenty", gridFORMS);
                // Offers the grid's columns as filter choices, apart from the listed identifier
                // columns, and FunBaza then adds the saved filters for this form.
                FunSys.ComboFiltrPopulate(cmbfiltr, gridFORMS, "for_id,rej_id,rej_order,dok_wersja,dok_id");
                FunBaza.ComboFiltrPopulate(cmbfiltr, this.Name);
                PoczatkoweOdczyt();
                blok_odswiez = false;
            }
            // Runs on every call, so a node change requeries with the new komWHERE.
            KartotekaOdswiez(0, false);
        }

        private void PoczatkoweOdczyt()
        {
            // Restores the filter name saved under the form name plus " filtr". An exact match is
            // required, and an unknown or empty name falls back to the first entry.
            int lp = cmbfiltr.FindStringExact(FunReg.ProgKeyRead(this.Name + " filtr", ""));
            cmbfiltr.SelectedIndex = lp < 0 ? 0 : lp;
            string znak = FunReg.ProgKeyRead(this.Name + " operator filtr", "");
            // The operator is restored only when the saved value is exactly one character.
            if (znak.Length == 1)
                cmbznak.Text = znak;
        }

        private void PoczatkoweZapisz()
        {
            // Saves the filter and operator only when an entry is selected, so a cleared combo
            // does not overwrite the stored values.
            if (cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave(this.Name + " filtr", cmbfiltr.Text);
                FunReg.ProgKeySave(this.Name + " operator filtr", cmbznak.Text);
            }
        }

        /// <summary>
        /// Filtr zdefiniowany w oknie dlgFiltr.
        /// </summary>
        public bool KartotekaOdswiezFiltr(ParametryFiltra par_filtr)
        {
            blok_odswiez = true;
            akt_filtr = par_filtr;
            // When the dialog reports changed filter definitions, the filter list is rebuilt from
            // the grid columns and the database.
            if (akt_filtr.odswiez)
            {
                FunSys.ComboFiltrPopulate(cmbfiltr, gridFORMS, "for_id,rej_id,rej_order,dok_wersja,dok_id");
                FunBaza.ComboFiltrPopulate(cmbfiltr, this.Name);
            }
            // The temporary filter is inserted at position 1 unless it is already there, so
            // repeated temporary filters do not add duplicates.
            if (akt_filtr.nazwa == "#tymczasowy" && cmbfiltr.Items[1].ToString() != "#tymczasowy")
                cmbfiltr.Items.Insert(1, new CmbItmStr("#tymczasowy", "#tymczasowy"));
            // FindString matches by prefix. If no entry matches, the first entry is selected.
            int lp = cmbfiltr.FindString(akt_filtr.nazwa);
            cmbfiltr.SelectedIndex = lp < 0 ? 0 : lp;
            blok_odswiez = false;
            // Refreshes after blok_odswiez is cleared and returns the refresh result.
            return KartotekaOdswiez(0, false);
        }

        /// <summary>
        /// Odświeżenie kartoteki dokumentów zapytaniem komSELECT + komWHERE + filtr + komORDER;
        /// wiersz par_forid zostaje zaznaczony (par_nowy: rekord dopiero dodany).
        /// </summary>
        private bool KartotekaOdswiez(long par_forid, bool par_nowy)
        {
            // Returns false before UstawRejestr has set komWHERE, and while blok_odswiez is
            // raised.
            if (blok_odswiez || komWHERE.Length == 0)
                return false;
            Cursor.Current = Cursors.WaitCursor;
            // Remembers the scroll position so an ordinary refresh can restore it after the table
            // is refilled.
            int firstscroll = gridFORMS.FirstDisplayedScrollingRowIndex;
            string filtr = "";
            string order = "";
            // Filter text without a chosen column shows a message and aborts without querying.
            if (txtfiltr.Text != "" && cmbfiltr.SelectedItem == null)
            {
                MessageBox.Show(this, "Wybierz kolumnę, do której zastosowany zostanie filtr i spróbuj ponownie.", "Błąd filtrowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbfiltr.Focus();
                return false;
            }
            // "(brak)" means no filter.
            if (cmbfiltr.SelectedIndex >= 0 && cmbfiltr.Text != "(brak)")
            {
                // Entries beginning with "#" are stored filters whose SQL text goes into order and
                // is appended before komORDER. "#tymczasowy" takes its text from akt_filtr instead
                // of the item value.
                if (cmbfiltr.Text.Substring(0, 1) == "#")
                    order = cmbfiltr.Text == "#tymczasowy" ? akt_filtr.komenda : ((CmbItmStr)cmbfiltr.SelectedItem).Value;
                else if (txtfiltr.Text.Length > 0)
                {
                    // A column filter turns * into the SQL wildcard, doubles single quotes and
                    // always appends a trailing %. With operator "~" a leading % is added too. For
                    // example, "ab*c" with "~" gives LIKE '%ab%c%'.
                    string tekst = txtfiltr.Text.Replace("*", "%");
                    if (cmbznak.Text == "~" && tekst.Substring(0, 1) != "%")
                        tekst = "%" + tekst;
                    // The item value names the column with "__" in place of the dot, so
                    // "sd__symbol" becomes "sd.symbol".
                    filtr = " And " + ((CmbItmStr)cmbfiltr.SelectedItem).Value.Replace("__", ".") + " LIKE '" + tekst.Replace("'", "''") + "%' ";
                }
            }

            string komenda = komSELECT + komWHERE + filtr + " " + order + komORDER;
            bool blok = blok_start;
            try
            {
                // The table and BindingSource are created once. They are bound after the first
                // Fill so the grid generates columns that KartotekaKolumny can find by name.
                bool pierwszy = tablica == null;
                if (pierwszy)
                {
                    tablica = new DataTable();
                    bindFORMS = new BindingSource();
                }
                blok_start = true;
                // Clearing rows keeps the schema, so later fills reuse the bound table and its
                // columns.
                tablica.Clear();
                adapter = new OleDbDataAdapter(komenda, ParBaza.BazaConStr);
                adapter.Fill(tablica);
                if (pierwszy)
                {
                    bindFORMS.DataSource = tablica;
                    gridFORMS.DataSource = bindFORMS;
                    KartotekaKolumny();
                }
                // Zaznaczony zostaje wiersz par_forid, a bez niego pierwszy; wiersz, którego już
                // nie ma, nie jest zastępowany innym.
                int wiersz = par_forid > 0 ? bindFORMS.Find("for_id", par_forid) : 0;
                gridFORMS.ClearSelection();
                // The bounds check also covers an empty result, where no row gets selected.
                if (wiersz >= 0 && wiersz < gridFORMS.Rows.Count)
                {
                    bindFORMS.Position = wiersz;
                    gridFORMS.ClearSelection();
                    gridFORMS.Rows[wiersz].Selected = true;
                    // The earlier scroll offset is restored only for an existing record and only
                    // when it is still within the row count.
                    if (firstscroll > 0 && firstscroll < gridFORMS.Rows.Count && !par_nowy)
                        gridFORMS.FirstDisplayedScrollingRowIndex = firstscroll;
                }
                // blok_start is restored before RowUstawDostep, so that call sees the caller's
                // value.
                blok_start = blok;
                // Passes the selected row index, or -1 when nothing is selected, together with the
                // selection count.
                RowUstawDostep(gridFORMS.SelectedRows.Count > 0 ? gridFORMS.SelectedRows[0].Index : -1, gridFORMS.SelectedRows.Count);
                // Printing is allowed only when the result has rows.
                butKarDrukuj.Enabled = gridFORMS.Rows.Count > 0;
                //odświezenie zawartości panelu
                if (pan_panel.Visible && pan_panel.Tag != null && pan_panel.Tag.ToString() == "wydruk")
                    WydrukKartoteka("kartoteka");
            }
            catch (Exception blad)
            {
                // On a failed query, blok_start is restored, the error is reported with the full
                // SQL text, and the method returns false.
                blok_start = blok;
                FunSys.ErrorHandler(blad, "Błąd połączenia lub błędna komenda SQL", komenda);
                return false;
            }
            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Nagłówki i ukryte kolumny kartoteki dokumentów.
        /// </summary>
        private void KartotekaKolumny()
        {
            // Programmatic sort mode keeps a header click from sorting the bound rows by itself.
            foreach (DataGridViewColumn kol in gridFORMS.Columns)
                kol.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Hides identifier columns. Each listed name must be a column of the query result,
            // because the collection indexer yields null for an unknown name.
            foreach (string kol in new[] { "for_id", "rej_order", "rej_id", "dok_id", "dok_obieg", "dok_wersja", "user_id_wpr", "user_id_od", "user_id_ma", "user_id_do" })
                gridFORMS.Columns[kol].Visible = false;
            string[,] naglowki = {
                { "r__symbol", "Rejestr" }, { "rej_numer", "Lp. rejestru" }, { "rej_data", "Data rejestracji" }, { "xobieg", "Obieg" },
                { "sd__symbol", "Dokument" }, { "sd__nazwa", "Nazwa dokumentu" }, { "dok_numer", "Nr dokumentu" }, { "dok_data", "Data dokumentu" },
                { "dok_pole1", "Pole 1" }, { "dok_pole2", "Pole 2" }, { "dok_pole3", "Pole 3" }, { "dok_pole4", "Pole 4" }, { "dok_pole5", "Pole 5" },
                { "u0__symbol", "Wprowadził" }, { "u1__symbol", "Otrzymany od" }, { "u2__symbol", "Ma" }, { "u3__symbol", "Do" }, { "u4__symbol", "W imieniu" } };
            // Sets captions by column name; columns not in the table keep their database names as
            // headers.
            for (int i = 0; i < naglowki.GetLength(0); i++)
                gridFORMS.Columns[naglowki[i, 0]].HeaderText = naglowki[i, 1];
        }

        /// <summary>
        /// Lista odbiorców dokumentu (cmbdo) z obiegu dokumentu i uprawnień użytkownika; wybrany
        /// zostaje sugerowany następny akceptujący.
        /// </summary>
        private void UstawDo(long par_forid, int par_obieg, int par_dokid, string par_users_do, string par_users_dobez, bool par_nowy)
        {
            // Raises blok_start while cmbdo is filled and preselected, then restores the previous
            // value.
            bool blok = blok_start;
            blok_start = true;
            // CmbdoKomenda is evaluated before the combo is filled, so ParDok holds this
            // document's workflow state by the next line. The text "(brak dyspozycji)" and the
            // value "0" are passed alongside the query.
            FunBaza.ComboBoxPopulate(cmbdo, CmbdoKomenda(par_users_do, par_users_dobez, par_obieg, par_forid, par_dokid, par_nowy), "(brak dyspozycji)", "0");
            // The marker matches the prefix CmbdoKomenda gives the forward entry: "===" when the
            // step requires acceptance, "---" otherwise.
            string skok = ParDok.wymag_tak ? "===" : "---";
            CmbdoSetText(skok);
            // If the text does not begin with the marker after CmbdoSetText, the first entry is
            // selected, provided the list is not empty.
            if (cmbdo.Text.IndexOf(skok) != 0 && cmbdo.Items.Count > 0)
                cmbdo.SelectedIndex = 0;
            blok_start = blok;
        }

        private void butZastosuj_Click(object sender, EventArgs e)
        {
            // Runs DokumentAllZapisz with false. The button is hidden when ParBaza.UkryjZastosuj
            // is set.
            DokumentAllZapisz(false);
        }

        /// <summary>
        /// Returns a UNION query with columns user_id, unazwa, gnazwa, kolejnosc and kolejnosc2.
        /// kolejnosc sorts forward candidates (0), return candidates (1), workflow participants (2)
        /// and other users (3). The unazwa prefix marks the role: "---&gt;" forward, "&lt;---"
        /// back, "-z-&gt;" and "&lt;-z-" substitutes, "-&gt;&gt;" participants, "  -&gt;" others,
        /// with "=" in place of "-" when the step requires acceptance.
        /// </summary>
        private string CmbdoKomenda(string par_users_do, string par_users_dobez, int par_obieg, long par_forid, int par_dokid, bool par_nowy)
        {
            string kom = "";
            string kom_cor = "";
            string kom_gr = "";
            // With par_obieg 0 the document has no circulation step yet. A new document reads the
            // template steps by dok_id, and a saved one reads its own steps by for_id.
            if (par_obieg == 0)
             {
                if (par_nowy)
                 {
                    // kom lists the remaining steps by etap_lp, and only its first row is read
                    // below. kom_cor lists named step users other than the current user, and
                    // kom_gr lists members of groups assigned to steps whose user_id is 0.
                    kom = "SELECT user_id, user_grupa_id, goto_lp, przekazanie FROM slo_dokumenty_obieg WHERE dok_id = " + par_dokid.ToString() + " And etap_lp > 0 ORDER BY etap_lp ";
                    kom_cor = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id JOIN slo_dokumenty_obieg AS o ON u.user_id = o.user_id WHERE o.dok_id = " + par_dokid.ToString() + " And u.user_id != " + ParBaza.UserID.ToString();
                    kom_gr = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM slo_dokumenty_obieg as o JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id JOIN db_users AS u ON u.grupa_id = g.grupa_id WHERE o.dok_id = " + par_dokid.ToString() + " And o.user_id = 0 ";
                }
                else
                 {
                    kom = "SELECT user_id, user_grupa_id, goto_lp, przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp > 0 ORDER BY etap_lp ";
                    kom_cor = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id JOIN for_dokumenty_obieg AS o ON u.user_id = o.user_id WHERE o.for_id = " + par_forid.ToString() + " And o.etap_lp is not null And user_id_do is null And u.user_id != " + ParBaza.UserID.ToString();
                    kom_gr = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM for_dokumenty_obieg as o JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id JOIN db_users AS u ON u.grupa_id = g.grupa_id WHERE o.for_id = " + par_forid.ToString() + " And o.user_id = 0 ";
                }
            }
            else
             {
                // m_lp is the etap_lp of the current step (default 0). Only later steps with
                // obieg_lp null or -1 count as next.
                int m_lp = FunBaza.ExecuteSelectInt("SELECT etap_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString(), 0,0);
                kom = "SELECT user_id, user_grupa_id, goto_lp, przekazanie FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And (obieg_lp is null Or obieg_lp = -1) And etap_lp > " + m_lp.ToString() + " ORDER BY etap_lp ";
                kom_cor = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id JOIN for_dokumenty_obieg AS o ON u.user_id = o.user_id WHERE o.for_id = " + par_forid.ToString() + " And o.etap_lp is not null And user_id_do is null And u.user_id != " + ParBaza.UserID.ToString();
                kom_gr = "SELECT u.user_id, '->> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 2 as kolejnosc, o.etap_lp as kolejnosc2 FROM for_dokumenty_obieg as o JOIN db_users_grupy AS g ON o.user_grupa_id = g.grupa_id JOIN db_users AS u ON u.grupa_id = g.grupa_id WHERE o.for_id = " + par_forid.ToString() + " And o.user_id = 0 ";
            }
            // Reset before reading, so a document with no further step leaves -1 values rather
            // than those of the previous document.
            ParDok.user_tak = -1;
            ParDok.grupa_tak = -1;
            ParDok.user_nie = -1;
            ParDok.grupa_nie = -1;
            ParDok.wymag_tak = false;
            ParDok.user_tak_zas = -1;
            ParDok.user_nie_zas = -1;
            OleDbDataReader mms = FunBaza.ExecuteReader(kom);
            if (mms != null)
             {
                if (mms.Read())
                 {
                    // goto_lp, the step to return to, is taken from the row of the current step,
                    // default 0.
                    ParDok.goto_lp = FunBaza.ExecuteSelectInt("SELECT goto_lp FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And obieg_lp = " + par_obieg.ToString(), 0, 0);
                    // The first remaining step gives the forward user and group, with a null group
                    // read as 0.
                    ParDok.user_tak = (int)mms["user_id"];
                    ParDok.grupa_tak = FunBaza.ToIntNull(mms["user_grupa_id"], 0);
                    // Group codes -2 to -5 point at the user's nad, kon, nad2 or nad3 identifier.
                    // On the first step, if that identifier is 0, NastepnyUserTak gets the step
                    // query and may overwrite user_tak and grupa_tak by reference.
                    if (par_obieg == 0)
                     {
                        if (ParBaza.PoleWImieniu)
                         {
                            if ((ParDok.grupa_tak == -2 & ParDok.UserIDNad == 0) | (ParDok.grupa_tak == -3 & ParDok.UserIDKon == 0) | (ParDok.grupa_tak == -4 & ParDok.UserIDNad2 == 0) | (ParDok.grupa_tak == -5 & ParDok.UserIDNad3 == 0)) NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak);
                        }
                        else
                        {
                            // Without PoleWImieniu, codes -2 and -3 are checked against ParBaza
                            // while -4 and -5 still use ParDok.
                            if ((ParDok.grupa_tak == -2 & ParBaza.UserIDNad == 0) | (ParDok.grupa_tak == -3 & ParBaza.UserIDKon == 0) | (ParDok.grupa_tak == -4 & ParDok.UserIDNad2 == 0) | (ParDok.grupa_tak == -5 & ParDok.UserIDNad3 == 0)) NastepnyUserTak(kom, ParDok.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak);
                        }
                    }
                    ParDok.user_nie = -1;
                    ParDok.grupa_nie = -1;
                    // goto_lp 0 makes the return target code 0. A positive goto_lp reads that
                    // step's user and group. A negative one leaves both at -1.
                    if (ParDok.goto_lp == 0)                     { ParDok.user_nie = 0; ParDok.grupa_nie = 0; }
                    else if (ParDok.goto_lp > 0) {
                        if (par_obieg == 0) ParDok.user_nie = FunBaza.ExecuteSelectInt2("SELECT user_id, user_grupa_id FROM slo_dokumenty_obieg WHERE dok_id = " + par_dokid.ToString() + " And etap_lp = " + ParDok.goto_lp.ToString(), 0, 0, ref ParDok.grupa_nie);
                        else ParDok.user_nie = FunBaza.ExecuteSelectInt2("SELECT user_id, user_grupa_id FROM for_dokumenty_obieg WHERE for_id = " + par_forid.ToString() + " And etap_lp = " + ParDok.goto_lp.ToString(), 0, 0, ref ParDok.grupa_nie);
                    }
                    // The przekazanie values "bezwzględne" and "stop" set wymag_tak, which
                    // switches the arrows to "=" and narrows the list further down.
                    if (mms["przekazanie"].ToString() == "bezwzględne" | mms["przekazanie"].ToString() == "stop")   { ParDok.wymag_tak = true; }

                    // Looks up the substitute: urlop_user_do of the user, or of a member of the
                    // group, whose urlop_user_tak is 1 and whose urlop_od to urlop_do period
                    // covers now. The default is -1.
                    if (ParDok.user_tak > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + ParDok.user_tak.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);
                    else if (ParDok.grupa_tak > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE grupa_id = " + ParDok.grupa_tak.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);

                    if (ParDok.user_nie > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + ParDok.user_nie.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);
                    else if (ParDok.grupa_nie > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE grupa_id = " + ParDok.grupa_nie.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.ToString("s") + "'", -1, -1);
                }
                // The reader is closed before the further lookups below.
                mms.Close();
                mms.Dispose();
             }
            string kom_tak = "";
            string kom_tak_zas = "";
            string skok = "---> ";
            string gskok = "<--- ";
            string zskok = "-z-> ";
            string zgskok = "<-z- ";
            if (ParDok.wymag_tak) { skok = "===> "; gskok = "<=== "; zskok = "=z=> "; zgskok = "<=z= "; }
            // A zero forward user means the step names a group or a group code instead of a
            // person.
            if (ParDok.user_tak == 0)
            {
                // Code -1 offers the user who entered the document, unless that is the current
                // user.
                if (ParDok.grupa_tak == -1) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id != " + ParBaza.UserID.ToString() + " And u.user_id = " + ParDok.user_id_wpr.ToString();
                else if (ParDok.grupa_tak == -2)
                {
                    // With PoleWImieniu the base user is the one selected in cmbod (0 if none);
                    // otherwise it is user_id_wpr.
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apd = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apdn = FunBaza.ExecuteSelectInt("SELECT user_id_nad FROM db_users WHERE user_id = " + t_apd.ToString(), 0, 0);
                        // If that user has no nad id, NastepnyUserTak supplies one. An entry and a
                        // substitute lookup are added only for a positive id, and this lookup
                        // compares with today's date rather than the current time.
                        if (t_apdn == 0) { t_apdn = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apdn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apdn.ToString();
                        if (t_apdn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apdn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apdn = FunBaza.ExecuteSelectInt("SELECT user_id_nad FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apdn == 0) { t_apdn = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apdn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apdn.ToString();
                        if (t_apdn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apdn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                else if (ParDok.grupa_tak == -3)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apk = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apkn = FunBaza.ExecuteSelectInt("SELECT user_id_kon FROM db_users WHERE user_id = " + t_apk.ToString(), 0, 0);
                        if (t_apkn == 0) { t_apkn = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apkn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apkn.ToString();
                        if (t_apkn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apkn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apkn = FunBaza.ExecuteSelectInt("SELECT user_id_kon FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apkn == 0) { t_apkn = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apkn > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apkn.ToString();
                        if (t_apkn > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apkn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                else if (ParDok.grupa_tak == -4)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apd2 = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apd2n = FunBaza.ExecuteSelectInt("SELECT user_id_nad2 FROM db_users WHERE user_id = " + t_apd2.ToString(), 0, 0);
                        if (t_apd2n == 0) { t_apd2n = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd2n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd2n.ToString();
                        if (t_apd2n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd2n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apd2n = FunBaza.ExecuteSelectInt("SELECT user_id_nad2 FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apd2n == 0) { t_apd2n = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd2n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd2n.ToString();
                        if (t_apd2n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd2n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                else if (ParDok.grupa_tak == -5)
                {
                    if (ParBaza.PoleWImieniu)
                    {
                        int t_apd3 = FunSys.PodstawNullValue(cmbod.SelectedValue, 0);
                        int t_apd3n = FunBaza.ExecuteSelectInt("SELECT user_id_nad3 FROM db_users WHERE user_id = " + t_apd3.ToString(), 0, 0);
                        if (t_apd3n == 0) { t_apd3n = NastepnyUserTak(kom, ParDok.UserIDNad, ParDok.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd3n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd3n.ToString();
                        if (t_apd3n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd3n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else
                    {
                        int t_apd3n = FunBaza.ExecuteSelectInt("SELECT user_id_nad3 FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apd3n == 0) { t_apd3n = NastepnyUserTak(kom, ParBaza.UserIDNad, ParBaza.UserIDKon, ParDok.UserIDNad2, ParDok.UserIDNad3, ref ParDok.user_tak, ref ParDok.grupa_tak); }
                        if (t_apd3n > 0) kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apd3n.ToString();
                        if (t_apd3n > 0) ParDok.user_tak_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apd3n.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                }
                // A real group with no named user offers every group member whose ukryj is 0, plus
                // substitutes when ZastepstwaDlaGrupy returns a non-empty id list.
                if (ParDok.grupa_tak > 0 & ParDok.user_tak == 0)
                {
                    kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.ukryj = 0 And u.grupa_id = " + ParDok.grupa_tak.ToString();
                    string t_zas_gr = ZastepstwaDlaGrupy(ParDok.grupa_tak);
                    if (t_zas_gr.Length > 0) kom_tak_zas = "SELECT u.user_id, '" + zskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id IN (" + t_zas_gr + ") ";
                }
                else if (ParDok.user_tak_zas > 0) kom_tak_zas = "SELECT u.user_id, '" + zskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak_zas.ToString();
             }
            else if (ParDok.user_tak > 0) {
                // When par_users_dobez is exactly this user id followed by "b", the arrow shows
                // "|" instead of ">". For example, user 12 with "12b" gives "---| ".
                if (ParDok.user_tak.ToString() + "b" == par_users_dobez) skok = skok.Replace(">", "|");
                kom_tak = "SELECT u.user_id, '" + skok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak.ToString();
                if (ParDok.user_tak_zas > 0) kom_tak_zas = "SELECT u.user_id, '" + zskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 0 as kolejnosc, 0 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_tak_zas.ToString();
            }

            string kom_nie = "";
            string kom_nie_zas = "";
            // Return entries are offered only after the document has entered circulation. A
            // group-coded return target is used only when the step does not require acceptance.
            if (par_obieg > 0)
            {
                if (ParDok.user_nie == 0 & ParDok.wymag_tak == false)
                {
                    // Codes 0 and -1 return the document to the user who entered it, unless that
                    // is the current user.
                    if (ParDok.grupa_nie == 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id != " + ParBaza.UserID.ToString() + " And u.user_id = " + ParDok.user_id_wpr.ToString();
                    else if (ParDok.grupa_nie == -1) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id != " + ParBaza.UserID.ToString() + " And u.user_id = " + ParDok.user_id_wpr.ToString();
                    else if (ParDok.grupa_nie == -2)
                    {
                        int t_apdn = FunBaza.ExecuteSelectInt("SELECT user_id_nad FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apdn > 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apdn.ToString();
                        if (t_apdn > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apdn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    else if (ParDok.grupa_nie == -3)
                    {
                        int t_apkn = FunBaza.ExecuteSelectInt("SELECT user_id_kon FROM db_users WHERE user_id = " + ParDok.user_id_wpr.ToString(), 0, 0);
                        if (t_apkn > 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + t_apkn.ToString();
                        if (t_apkn > 0) ParDok.user_nie_zas = FunBaza.ExecuteSelectInt("SELECT urlop_user_do FROM db_users WHERE user_id = " + t_apkn.ToString() + " And urlop_user_tak = 1 And urlop_od <= GetDATE() And urlop_do >= '" + DateTime.Now.Date.ToString("s") + "'", -1, -1);
                    }
                    // A positive group code offers every member of that group.
                    if (ParDok.grupa_nie > 0 & ParDok.user_nie == 0) kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.grupa_id = " + ParDok.grupa_nie.ToString();
                    // A substitute for the return target is offered unless it is the current user.
                    if (ParDok.user_nie_zas > 0 & ParDok.user_nie_zas != ParBaza.UserID) kom_nie_zas = "SELECT u.user_id, '" + zgskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie_zas.ToString();
                }
                else if (ParDok.user_nie > 0)
                {
                    kom_nie = "SELECT u.user_id, '" + gskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie.ToString();
                    if (ParDok.user_nie_zas > 0) kom_nie_zas = "SELECT u.user_id, '" + zgskok + "' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 1 as kolejnosc, 1 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParDok.user_nie_zas.ToString();
                }
            }

            string kom_di_war = " WHERE 1 = 1 ";
            // The holder of the document is left out of the general list.
            if (ParDok.user_id_ma == ParBaza.UserID)  kom_di_war = " WHERE u.user_id != " + ParBaza.UserID.ToString() + " ";
            // The general list is limited only when ParBaza.UserDoUser is neither empty nor
            // "wszystkie" and par_users_dobez is not "bezakcept". In that case par_users_do must
            // be a non-empty id list.
            if ((ParBaza.UserDoUser == "" | ParBaza.UserDoUser == "wszystkie" | par_users_dobez == "bezakcept") == false) 
            {
                if (par_users_dobez == "" ) kom_di_war = kom_di_war + " And u.user_id IN (" + par_users_do + ") ";
                else {
                    // Ids marked with "b" are removed from the main set and added back through a
                    // UNION with kolejnosc2 4, so they sort after the others. For example, "3,4,5"
                    // with "5b" keeps 3 and 4 and puts 5 last.
                    par_users_dobez = par_users_dobez.Replace("b", "");
                    kom_di_war = kom_di_war + " And u.user_id IN (" + par_users_do + ") And u.user_id NOT IN (" + par_users_dobez + ") ";
                    kom_di_war = kom_di_war + " UNION SELECT u2.user_id, '  -> ' + COALESCE(g2.nazwa,'') + ' / ' +  u2.nazwa, g2.nazwa, 3 as kolejnosc, 4 as kolejnosc2 FROM db_users AS u2 LEFT JOIN db_users_grupy AS g2 ON u2.grupa_id = g2.grupa_id WHERE u2.user_id IN (" + par_users_dobez + ") ";
                }
            }
            string kom_di = "SELECT u.user_id, '  -> ' + COALESCE(g.nazwa,'') + ' / ' +  u.nazwa as unazwa, g.nazwa as gnazwa, 3 as kolejnosc, 3 as kolejnosc2 FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " + kom_di_war;
            // For a step that requires acceptance, participants are limited to steps with etap_lp
            // -1, and the general list is dropped unless this is a preliminary registration.
            if (ParDok.wymag_tak)
            {
                kom_cor = kom_cor + " And o.etap_lp = -1 ";
                kom_gr = kom_gr + " And o.etap_lp = -1 ";
                if (ParDok.wstepna_rejestracja == false) kom_di = "";
            }

            // kom_cor and kom_gr are always part of the UNION, and the other parts are added only
            // when non-empty.
            kom = kom_cor + " UNION " + kom_gr;
            if (kom_tak.Length > 0) kom = kom + " UNION " + kom_tak;
            if (kom_tak_zas.Length > 0) kom = kom + " UNION " + kom_tak_zas;
            if (kom_nie.Length > 0) kom = kom + " UNION " + kom_nie;
            if (kom_nie_zas.Length > 0) kom = kom + " UNION " + kom_nie_zas;
            if (kom_di.Length > 0) kom = kom + " UNION " + kom_di;
            // A preliminary registration replaces the whole query with the general user list.
            if (ParDok.wstepna_rejestracja) kom = kom_di;
            // ORDER BY applies to the whole UNION, so the kolejnosc values group the entries in
            // the list.
            if (kom.Length > 0) kom = kom + " ORDER BY kolejnosc, kolejnosc2, gnazwa, unazwa ";

            // After the query is built, a zero forward user with code -2 to -5 is replaced by the
            // matching nad, kon, nad2 or nad3 id. The id comes from ParDok under PoleWImieniu and
            // from ParBaza otherwise, and it can still be 0.
            if (ParBaza.PoleWImieniu)
            {
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -2) ParDok.user_tak = ParDok.UserIDNad;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -3) ParDok.user_tak = ParDok.UserIDKon;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -4) ParDok.user_tak = ParDok.UserIDNad2;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -5) ParDok.user_tak = ParDok.UserIDNad3;
            }
            else
            {
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -2) ParDok.user_tak = ParBaza.UserIDNad;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -3) ParDok.user_tak = ParBaza.UserIDKon;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -4) ParDok.user_tak = ParBaza.UserIDNad2;
                if (ParDok.user_tak == 0 & ParDok.grupa_tak == -5) ParDok.user_tak = ParBaza.UserIDNad3;
            }
            return kom;
        }
    }
}
