/*
 * Shows a read-only grid of rows from one of four document detail tables (fields, decisions,
 * attached files, circulation), joined with document, register, document-type and user data and
 * limited to documents linked to a list of user ids. UstawWidok picks the SQL for the chosen kind,
 * rebuilds the table, adapter and binding, names the columns, fills the filter combo, restores the
 * saved filter and then runs one refresh. KartotekaOdswiez builds the query from komSELECT,
 * komWHERE, the filter from the toolbar and komORDER, then refills the same DataTable; the filter
 * toolbar, header clicks, F5 and the filter dialog all end up calling it. The blok_odswiez flag
 * stops refreshes while the filter combo is being rebuilt. The search and print-preview side
 * panels are opened in pan_panel, and the chosen filter column and operator are saved on closing
 * and read back on the next setup.
 */
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace DMSForms
{
    public partial class karWIDOK : Form
    {
        /// <summary>
        /// Only stores the host's panels and tree menu. No data is loaded until UstawWidok is
        /// called.
        /// </summary>
        public karWIDOK(Panel par_wczytaj, Panel par_panel, TreeView par_treemenu, string par_rodzaj)
        {
            InitializeComponent();
            pan_wczytaj = par_wczytaj;
            pan_panel = par_panel;
            akt_treemenu = par_treemenu;
            akt_rodzaj = par_rodzaj;
        }

        #region ZmiennePrywatne...................................................
        /// <summary>
        /// komSELECT holds the column list and joins for the current kind, komWHERE the user
        /// restriction, and komORDER the sort that header clicks change. KartotekaOdswiez always
        /// joins them in that order, with the toolbar filter inserted between WHERE and ORDER.
        /// </summary>
        private string komSELECT = "";
        private string komWHERE = "";
        private string komORDER = "";
        /// <summary>
        /// While true, KartotekaOdswiez returns false at once. It starts true, so combo events
        /// fired before UstawWidok has built the query and the table do nothing.
        /// </summary>
        private Boolean blok_odswiez = true;
        /// <summary>
        /// The adapter, binding and table are recreated on each UstawWidok. KartotekaOdswiez clears
        /// and refills the same tablica, so the grid stays bound to one source.
        /// </summary>
        private OleDbDataAdapter adapter;
        private BindingSource bindWIDOK;
        private DataTable tablica;
        #endregion

        #region ZmienneArkusza....................................................
        /// <summary>
        /// Holds the name, view, SQL fragment and definition of the current filter. UstawWidok
        /// resets it, and KartotekaOdswiezFiltr replaces it. Its komenda is the SQL used when
        /// "#tymczasowy" is selected.
        /// </summary>
        private ParametryFiltra akt_filtr;
        private string akt_rodzaj;
        /// <summary>
        /// Detail table of the current kind. It is used as the DataTable name and, for a short
        /// time, as the form's Tag.
        /// </summary>
        private string akt_tablica;
        #endregion

        #region ZmienneWigetów....................................................
        /// <summary>
        /// pan_panel is the side panel that holds the search and print views, and its Tag is read
        /// on refresh. pan_wczytaj is passed to the panel openers and hidden on close.
        /// </summary>
        private Panel pan_wczytaj;
        private Panel pan_panel;
        private TreeView akt_treemenu;
        #endregion

        /// <summary>
        /// this.Parent is read, so the form must already sit inside a parent control when it loads,
        /// or the size lines throw. The filter text and operator stay hidden until a plain column
        /// is chosen in the filter combo.
        /// </summary>
        private void karWIDOK_Load(object sender, EventArgs e)
        {
            ExtensionMethods.DoubleBuffered(gridWIDOK, true);
            txtfiltr.Visible = false;
            cmbznak.Visible = false;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.WindowState = FormWindowState.Maximized;
            FunSys.ToolboxSetStyle(toolFiltr);
            FunSys.ToolboxSetStyle(toolKartoteka);

            this.Width = this.Parent.Width;
            this.Height = this.Parent.Height;
            this.WindowState = FormWindowState.Maximized;
            this.Update();
        }

        /// <summary>
        /// par_rejchild is a comma-separated list of user ids put as it stands into three IN lists.
        /// For example, "3,7" keeps documents where the user who entered it, the "ma" user or the
        /// "do" user is 3 or 7. An empty list becomes rej_id = -1 instead, which avoids an empty IN
        /// ().
        /// </summary>
        public void UstawWidok(string par_rodzaj, string par_rejchild)
        {
            akt_rodzaj = par_rodzaj;
            akt_filtr.nazwa = "";
            akt_filtr.widok = akt_rodzaj;
            akt_filtr.komenda = "";
            akt_filtr.definicja = "";
            this.Text = "Widok - " + akt_rodzaj;
            // The default sort follows rej_order. Header clicks replace it later.
            komORDER = " ORDER BY rej_order ";
            if (par_rejchild.Length == 0)
            {
                komWHERE = " WHERE d.rej_id = -1 ";
            }
            else
            {
                komWHERE = " WHERE (d.user_id_wpr in (" + par_rejchild + ") Or d.user_id_ma in (" + par_rejchild + ") Or d.user_id_do in (" + par_rejchild + ") )";
            }

            // Every kind selects for_id, rej_order, rej_id, r__symbol, rej_numer, rej_data,
            // u0__symbol, u2__symbol, sd__symbol, sd__nazwa, dok_numer and dok_data, and the
            // shared header code below looks these names up. An alias such as u0__symbol means
            // table u0, column symbol, and the filter turns "__" back into "." to rebuild the
            // column reference.
            if (akt_rodzaj == "Pola dokumentów")
            {
                akt_tablica = "for_dokumenty_pola";
                // REPLACE turns CR LF pairs in a field value into ", ", so multi-line values fit
                // on one grid line. The users are LEFT JOINed here, so fields still appear when a
                // user id has no match, while the other kinds use inner joins.
                komSELECT = "SELECT p.for_id, d.rej_order As rej_order, d.rej_id, r.symbol As r__symbol" +
                    ", d.rej_numer, d.rej_data, u0.symbol As u0__symbol, u2.symbol As u2__symbol" +
                    ", sd.symbol as sd__symbol, sd.nazwa as sd__nazwa" +
                    ", d.dok_numer, d.dok_data, p.lp, p.nazwa as p__nazwa, REPLACE(p.wartosc,NCHAR(13)+NCHAR(10),', ') AS wartosc, p.typ, p.lista" +
                    " FROM for_dokumenty As d JOIN for_dokumenty_pola As p On d.for_id = p.for_id" +
                    " JOIN for_rejestry As r ON d.rej_id = r.rej_id JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id" +
                    " LEFT JOIN db_users As u0 ON d.user_id_wpr = u0.user_id" +
                    " LEFT JOIN db_users As u1 ON d.user_id_od = u1.user_id" +
                    " LEFT JOIN db_users As u2 ON d.user_id_ma = u2.user_id ";
            }
            else if (akt_rodzaj == "Decyzje, akceptacje")
            {
                akt_tablica = "for_dokumenty_decyzje";
                // The CASE turns tak values 1 and 0 into 'Tak' and 'Nie', and any other value into
                // an empty string. The decision date comes from the circulation step matched by
                // for_id and obieg_lp, which is LEFT JOINed, so a decision with no matching step
                // shows an empty date.
                komSELECT = "SELECT p.for_id, d.rej_order As rej_order, d.rej_id, r.symbol As r__symbol" +
                    ", d.rej_numer, d.rej_data, u0.symbol As u0__symbol, u2.symbol As u2__symbol" +
                    ", sd.symbol as sd__symbol, sd.nazwa as sd__nazwa, d.dok_numer, d.dok_data, o.obieg_lp" +
                    ", u3.symbol As u3__symbol, u3.nazwa As u3__nazwa, p.akceptacja, case tak when 1 then 'Tak' when 0 then 'Nie' else '' end as booltak" +
                    ", o.data_do As o__data_do" +
                    " FROM for_dokumenty As d JOIN for_dokumenty_decyzje As p On d.for_id = p.for_id" +
                    " JOIN for_rejestry As r ON d.rej_id = r.rej_id JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id" +
                    " JOIN db_users As u0 ON d.user_id_wpr = u0.user_id" +
                    " JOIN db_users As u1 ON d.user_id_od = u1.user_id" +
                    " JOIN db_users As u2 ON d.user_id_ma = u2.user_id" +
                    " JOIN db_users As u3 ON p.user_id = u3.user_id" +
                    " LEFT JOIN for_dokumenty_obieg As o ON p.for_id = o.for_id And p.obieg_lp = o.obieg_lp ";
            }
            else if (akt_rodzaj == "Załączone pliki")
            {
                akt_tablica = "for_dokumenty_pliki";
                komSELECT = "SELECT plik_id, for_id, lp, dok_wersja, obieg_lp, user_id, nazwa, typ, data " +
                    " FROM for_dokumenty_pliki ";
                // The file row is joined to its document, register, document type and, as u3, the
                // user who added the file. The three document users are inner joins, so a document
                // missing any of them drops out.
                komSELECT = "SELECT p.for_id, d.rej_order As rej_order, d.rej_id, r.symbol As r__symbol" +
                    ", d.rej_numer, d.rej_data, u0.symbol As u0__symbol, u2.symbol As u2__symbol" +
                    ", sd.symbol as sd__symbol, sd.nazwa as sd__nazwa, d.dok_numer, d.dok_data, p.obieg_lp" +
                    ", p.nazwa as p__nazwa, p.typ, u3.symbol As u3__symbol, p.data" +
                    " FROM for_dokumenty As d JOIN for_dokumenty_pliki As p On d.for_id = p.for_id" +
                    " JOIN for_rejestry As r ON d.rej_id = r.rej_id JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id" +
                    " JOIN db_users As u0 ON d.user_id_wpr = u0.user_id" +
                    " JOIN db_users As u1 ON d.user_id_od = u1.user_id" +
                    " JOIN db_users As u2 ON d.user_id_ma = u2.user_id" +
                    " JOIN db_users As u3 ON p.user_id = u3.user_id ";
            }
            else if (akt_rodzaj == "Obieg dokumentów")
            {
                akt_tablica = "for_dokumenty_obieg";
                komSELECT = "SELECT for_id, dok_wersja, lp, etap_lp, user_id, user_grupa_id, edycja, goto_lp, obieg_lp, przekazanie, user_id_ma, user_id_do, data_ma, data_do, uwagi_ma " +
                    " FROM for_dokumenty_obieg ";
                // u3 is the user who received the step (user_id_ma) and u4 the user it was passed
                // to (user_id_do). Both are LEFT JOINs, so steps with no such user still appear.
                komSELECT = "SELECT o.for_id, d.rej_order As rej_order, d.rej_id, r.symbol As r__symbol" +
                    ", d.rej_numer, d.rej_data, u0.symbol As u0__symbol, u2.symbol As u2__symbol" +
                    ", sd.symbol as sd__symbol, sd.nazwa as sd__nazwa, d.dok_numer, d.dok_data, obieg_lp" +
                    ", u3.symbol As u3__symbol, u3.nazwa As u3__nazwa, o.data_ma" +
                    ", u4.symbol As u4__symbol, u4.nazwa As u4__nazwa, o.data_do, o.uwagi_ma" +
                    " FROM for_dokumenty As d JOIN for_dokumenty_obieg As o On d.for_id = o.for_id" +
                    " JOIN for_rejestry As r ON d.rej_id = r.rej_id JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id" +
                    " JOIN db_users As u0 ON d.user_id_wpr = u0.user_id" +
                    " JOIN db_users As u1 ON d.user_id_od = u1.user_id" +
                    " JOIN db_users As u2 ON d.user_id_ma = u2.user_id" +
                    " LEFT JOIN db_users As u3 ON o.user_id_ma = u3.user_id" +
                    " LEFT JOIN db_users As u4 ON o.user_id_do = u4.user_id";
            }
            else
            {
                // An unknown kind leaves the previous query, table and grid unchanged, but the
                // title and akt_filtr have already been reset above.
                return;
            }
            // The Tag holds the table name while loading and is replaced by "nowy" once setup
            // ends.
            this.Tag = akt_tablica;

            try
            {
                // Columns are cleared so the new kind's columns are generated fresh from the new
                // table, and the old table, adapter and binding are disposed before being
                // replaced.
                gridWIDOK.Columns.Clear();
                if (tablica != null)
                {
                    tablica.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }
                if (bindWIDOK != null)
                {
                    bindWIDOK.Dispose();
                }
                tablica = new DataTable();
                tablica.TableName = akt_tablica;
                adapter = new OleDbDataAdapter();
                bindWIDOK = new BindingSource();
                OleDbConnection con = new OleDbConnection(ParBaza.BazaConStr);
                OleDbCommand komenda = new OleDbCommand(komSELECT + komWHERE + komORDER, con);
                con.Open();
                adapter.SelectCommand = komenda;
                adapter.Fill(tablica);
                bindWIDOK.DataSource = tablica;
                // Binding to the table creates one grid column per result column, named after its
                // SQL alias, which is why all lookups below use alias names.
                gridWIDOK.DataSource = bindWIDOK;
                con.Close();

                // With Programmatic mode a header click does not sort the loaded rows.
                // gridWIDOK_ColumnHeaderMouseClick rebuilds ORDER BY and queries again.
                for (int i = 0; i < gridWIDOK.Columns.Count; i++)
                {
                    gridWIDOK.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                gridWIDOK.Columns["for_id"].HeaderCell.Value = "Rekord id";
                // Kolumny ukryte bez Width = 0: pod Mono szerokość poniżej MinimumWidth to wyjątek.
                gridWIDOK.Columns["for_id"].Visible = false;

                gridWIDOK.Columns["rej_order"].HeaderCell.Value = "Rejestr order";
                gridWIDOK.Columns["rej_order"].Visible = false;

                // rej_id is right-aligned in case it is shown again, for example through a saved
                // layout.
                gridWIDOK.Columns["rej_id"].HeaderCell.Value = "Rejestr id";
                gridWIDOK.Columns["rej_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridWIDOK.Columns["rej_id"].Visible = false;
                gridWIDOK.Columns["r__symbol"].HeaderCell.Value = "Rejestr";

                gridWIDOK.Columns["rej_data"].HeaderText = "Data rejestracji";
                gridWIDOK.Columns["rej_numer"].HeaderText = "Lp. rejestru";
                gridWIDOK.Columns["u0__symbol"].HeaderText = "Wprowadził";
                gridWIDOK.Columns["u2__symbol"].HeaderText = "Ma";
                gridWIDOK.Columns["sd__symbol"].HeaderText = "Dokument (symbol)";
                gridWIDOK.Columns["sd__nazwa"].HeaderText = "Nazwa dokumentu";
                gridWIDOK.Columns["dok_numer"].HeaderCell.Value = "Nr dokumentu";
                gridWIDOK.Columns["dok_data"].HeaderCell.Value = "Data dokumentu";
                
                // Headers for the columns only this kind selects. Each name must match an alias in
                // this kind's komSELECT, or the lookup fails and setup falls into the catch below.
                switch (akt_rodzaj)
                {
                    case "Pola dokumentów":
                        gridWIDOK.Columns["lp"].HeaderText = "Lp. pola";
                        gridWIDOK.Columns["p__nazwa"].HeaderText = "Nazwa pola";
                        gridWIDOK.Columns["wartosc"].HeaderText = "Wartość pola";
                        gridWIDOK.Columns["typ"].HeaderText = "Typ pola";
                        gridWIDOK.Columns["lista"].HeaderText = "Wartość początkowa, lista";
                        break;
                    case "Decyzje, akceptacje":
                        gridWIDOK.Columns["obieg_lp"].HeaderText = "Lp. obiegu";
                        gridWIDOK.Columns["akceptacja"].HeaderText = "Treść decyzji, akceptacji";
                        gridWIDOK.Columns["booltak"].HeaderText = "Decyzja";
                        gridWIDOK.Columns["u2__symbol"].HeaderText = "Ma";
                        gridWIDOK.Columns["u3__symbol"].HeaderText = "Decyzje wydał (symbol)";
                        gridWIDOK.Columns["u3__nazwa"].HeaderText = "Decyzje wydał";
                        gridWIDOK.Columns["o__data_do"].HeaderText = "Data wydania decyzji";
                        break;
                    case "Załączone pliki":
                        gridWIDOK.Columns["obieg_lp"].HeaderText = "Lp. decyzji";
                        gridWIDOK.Columns["p__nazwa"].HeaderText = "Nazwa pliku";
                        gridWIDOK.Columns["typ"].HeaderText = "Typ pliku";
                        gridWIDOK.Columns["u3__symbol"].HeaderText = "Dodał";
                        gridWIDOK.Columns["data"].HeaderText = "Data dodania";
                        break;
                    case "Obieg dokumentów":
                        gridWIDOK.Columns["obieg_lp"].HeaderText = "Lp. obiegu";
                        gridWIDOK.Columns["data_ma"].HeaderText = "Data przyjęcia";
                        gridWIDOK.Columns["data_do"].HeaderText = "Data dyspozycji";
                        gridWIDOK.Columns["u3__symbol"].HeaderText = "Przyjął (symbol)";
                        gridWIDOK.Columns["u4__symbol"].HeaderText = "Zadysponował (symbol)";
                        gridWIDOK.Columns["u3__nazwa"].HeaderText = "Przyjął";
                        gridWIDOK.Columns["u4__nazwa"].HeaderText = "Zadysponował do";
                        gridWIDOK.Columns["uwagi_ma"].HeaderText = "Uwagi";
                        break;
                    default:
                        break;
                }

                gridWIDOK.ReadOnly = true;

                // Column 0 is for_id, which is hidden, so this width matters only if it is made
                // visible.
                gridWIDOK.Columns[0].Width = 40;
                gridWIDOK.RowHeadersWidth = 25;
                // When FunSys.WygladGridOdczyt returns false, columns are auto-sized to the cells
                // on screen, but only with more than 20 rows. With 20 or fewer rows the generated
                // widths remain.
                if (FunSys.WygladGridOdczyt(akt_rodzaj, gridWIDOK) == false)
                {
                    if (gridWIDOK.RowCount > 20)
                    {
                        gridWIDOK.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);
                    }
                }

                // Refresh is blocked while the combo is refilled and the saved filter is selected,
                // because each SelectedIndex change raises cmbfiltr_SelectedIndexChanged. Then it
                // is released and exactly one refresh runs.
                blok_odswiez = true;
                FunSys.ComboFiltrPopulate(cmbfiltr, gridWIDOK, "for_id");
                FunBaza.ComboFiltrPopulate(cmbfiltr, akt_rodzaj);
                PoczatkoweOdczyt();

                this.Tag = "nowy";
                blok_odswiez = false;
                KartotekaOdswiez(0, false);
            }
            catch (Exception blad)
            {
                // The error handler gets the whole SQL text for diagnosis.
                FunSys.ErrorHandler(blad, "Błąd dostępu do danych, widok: " + akt_rodzaj, komSELECT + komWHERE + komORDER);
            }
        }

        /// <summary>
        /// Reads the saved filter entry stored under "&lt;kind&gt; filtr" and matches it exactly. A
        /// missing or unknown name falls back to the first combo item.
        /// </summary>
        private void PoczatkoweOdczyt()
        {
            String nazwa = "";
            int lp = 0;

            //ustawienie filtra
            nazwa = FunReg.ProgKeyRead(akt_rodzaj + " filtr", "");
            lp = cmbfiltr.FindStringExact(nazwa);
            if (lp < 0)
            {
                lp = 0;
            }
            cmbfiltr.SelectedIndex = lp;

            //ustawienie znaku filtra
            nazwa = FunReg.ProgKeyRead(akt_rodzaj + " operator filtr", "");
            // Only a one-character value such as "=" or "~" is accepted. Otherwise the operator
            // keeps its current text.
            if (nazwa.Length == 1)
            {
                cmbznak.Text = nazwa;
            }
        }

        /// <summary>
        /// Nothing is saved when no filter item is selected, so the previously stored values
        /// remain.
        /// </summary>
        private void PoczatkoweZapisz()
        {
            if (cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave(akt_rodzaj + " filtr", cmbfiltr.Text);
                FunReg.ProgKeySave(akt_rodzaj + " operator filtr", cmbznak.Text);
            }
        }

        /// <summary>
        /// Takes new filter parameters and refreshes with them, returning the result of
        /// KartotekaOdswiez. When odswiez is set, the combo is rebuilt, this time leaving out more
        /// id columns than the initial setup does.
        /// </summary>
        public bool KartotekaOdswiezFiltr(ParametryFiltra par_filtr)
        {
            blok_odswiez = true;
            akt_filtr = par_filtr;
            
            if (akt_filtr.odswiez == true)
            {
                FunSys.ComboFiltrPopulate(cmbfiltr, gridWIDOK, "for_id,rej_id,rej_order,dok_wersja,dok_id");
                FunBaza.ComboFiltrPopulate(cmbfiltr, akt_rodzaj);
            }
            // A temporary filter gets its own "#tymczasowy" entry at position 1, inserted only
            // once.
            if (akt_filtr.nazwa == "#tymczasowy" && cmbfiltr.Items[1].ToString() != "#tymczasowy")
            {
                cmbfiltr.Items.Insert(1, new CmbItmStr("#tymczasowy", "#tymczasowy"));
            }
            // FindString matches the first item that begins with the name, unlike the exact match
            // in PoczatkoweOdczyt. No match selects the first item.
            int lp = cmbfiltr.FindString(akt_filtr.nazwa);
            if (lp < 0)
            {
                cmbfiltr.SelectedIndex = 0;
            }
            else
            {
                cmbfiltr.SelectedIndex = lp;
            }
            blok_odswiez = false;
            return KartotekaOdswiez(0, false);
        }

        /// <summary>
        /// Odświeżenie kartoteki dokumentów za pomocą zapytania SQLSELECT, zapamiętanego uprzednio w zmiennych:
        /// komSELECT, komWHERE, komORDER
        /// </summary>
        /// <param name="par_forid">identyfikator wiersza, który ma zostać wybrany po odświeżeniu kartoteki</param>
        /// <param name="par_nowy">rekord wykryty jako nowo dodany do kartoteki</param>
        /// <returns>true<-sukces, false<-błąd</returns>
        private bool KartotekaOdswiez(Int64 par_forid, Boolean par_nowy)
        {
            // Blocked while the combo is being rebuilt, so selection events do not start queries
            // halfway through.
            if (blok_odswiez == true)
            {
                return false;
            }
            Cursor.Current = Cursors.WaitCursor;
            Int32 sel_index = 0;
            // The current binding position is kept only when a row id is passed, so it can be
            // reselected after refilling.
            if (par_forid > 0)
            {
                sel_index = this.bindWIDOK.Position;
                if (this.gridWIDOK.CurrentRow != null && par_forid == 0 & this.gridWIDOK.SelectedRows.Count > 0)
                {
                    par_forid = (Int64)this.gridWIDOK.SelectedRows[0].Cells["for_id"].Value;
                }
            }
            // The scroll position is saved so the view can return to it after the table is
            // refilled.
            Int32 firstscroll = this.gridWIDOK.FirstDisplayedScrollingRowIndex;
            String filtr = "";
            String order = "";
            // Typed filter text with no column chosen cannot form a condition, so the user is
            // asked to pick a column.
            if (txtfiltr.Text != "" && cmbfiltr.SelectedItem == null)
            {
                MessageBox.Show(null, "Wybierz kolumnę, do której zastosowany zostanie filtr i spróbuj ponownie.", "Błąd filtrowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbfiltr.Focus();
                return false;
            }
            // Three cases: "(brak)" adds nothing; an item starting with "#" is a named filter
            // whose stored SQL is added; any other item builds a LIKE condition on that column.
            if (cmbfiltr.SelectedIndex >= 0)
            {
                if (cmbfiltr.Text == "(brak)")
                {
                    order = "";
                }
                else if (cmbfiltr.Text.Substring(0, 1) == "#")
                {
                    if (cmbfiltr.Text == "#tymczasowy")
                    {
                        // Although the variable is called order, it is placed between the WHERE
                        // filter and komORDER, so a stored filter fragment must read as a
                        // continuation of the WHERE clause.
                        order = akt_filtr.komenda;
                    }
                    else
                    {
                        CmbItmStr cmbwartosc = (CmbItmStr)(cmbfiltr.SelectedItem);
                        order = cmbwartosc.Value.ToString();
                    }
                }
                else if (txtfiltr.Text.Length > 0 & cmbfiltr.SelectedItem != null)
                {
                    if (txtfiltr.Text == "(brak)")
                    {
                        order = "";
                        if (cmbfiltr.Items[1].ToString() == "#tymczasowy")
                        {
                            cmbfiltr.Items.Remove(new CmbItmStr("#tymczasowy", "#tymczasowy"));
                        }
                    }
                    CmbItmStr cmbwartosc = (CmbItmStr)(cmbfiltr.SelectedItem);
                    // "*" is a wildcard and becomes "%". The "~" operator adds a leading "%" and
                    // every condition gets a trailing "%", so "~" with "abc" gives LIKE '%abc%',
                    // while "=" with "ab*c" gives LIKE 'ab%c%', a match from the left.
                    String tekst = txtfiltr.Text.Replace("*", "%");
                    if (cmbznak.Text == "~" && tekst.Substring(0, 1) != "%")
                    {
                        tekst = "%" + tekst;
                    }
                    // The column comes from the item's Value with "__" turned into ".", so a value
                    // u0__symbol becomes u0.symbol. Single quotes in the text are doubled.
                    filtr += " and " + cmbwartosc.Value.ToString().Replace("__", ".") + " LIKE '" + tekst.Replace("'", "''") + "%' ";
                }
            }

            //wczytanie danych do kartoteki
            tablica.Clear();
            // The parts are joined as SELECT, user WHERE, toolbar filter, named filter, then ORDER
            // BY.
            String komenda = komSELECT + komWHERE + filtr + " " + order + komORDER;
            try
            {
                // A new adapter is created on each refresh, and WydrukKartoteka reads its
                // SelectCommand text, so a print preview uses the same filtered and sorted query
                // as the grid.
                adapter = new OleDbDataAdapter(komenda, ParBaza.BazaConStr);
                adapter.Fill(tablica);
        
                // When a row id is given and the view was scrolled, or the row is new, the row is
                // found by for_id. If it is not found, the first row is used, and the old scroll
                // offset is restored.
                if (((par_forid > 0 & firstscroll > 0) || par_nowy == true))
                {
                    sel_index = this.bindWIDOK.Find("for_id", par_forid);
                    if (sel_index < 0)
                    {
                        sel_index = 0;
                    }
                    if (firstscroll > 0)
                    {
                        this.gridWIDOK.ClearSelection();
                        this.bindWIDOK.Position = sel_index;
                        this.gridWIDOK.FirstDisplayedScrollingRowIndex = firstscroll;
                    }
                }
                else if (((par_forid > 0) & sel_index > 0) & sel_index < this.gridWIDOK.Rows.Count)
                {
                    this.bindWIDOK.Position = sel_index;
                }
                // The first selected row is deselected and the row at sel_index is selected
                // instead, when that index is inside the grid.
                if (this.gridWIDOK.SelectedRows.Count > 0)
                {
                    this.gridWIDOK.SelectedRows[0].Selected = false;
                    if ((sel_index >= 0) & sel_index < this.gridWIDOK.Rows.Count)
                    {
                        this.gridWIDOK.Rows[sel_index].Selected = true;
                    }
                }
                if (this.gridWIDOK.Rows.Count > 0)
                {
                    if (sel_index == 0)
                    {
                        this.gridWIDOK.Rows[0].Selected = true;
                    }
                    else if (this.gridWIDOK.SelectedRows.Count > 0)
                    {
                        // The cast needs for_id to arrive as a 64-bit integer. A selected row
                        // whose id differs from par_forid is deselected.
                        Int64 tmp = (Int64)this.gridWIDOK.SelectedRows[0].Cells["for_id"].Value;
                        if (tmp != par_forid)
                        {
                            this.gridWIDOK.ClearSelection();
                        }
                    }
                    // Print preview is allowed only when there are rows.
                    butKarDrukuj.Enabled = true;
                }
                else
                {
                    butKarDrukuj.Enabled = false;
                }
                //odświezenie zawartości panelu
                if (pan_panel.Visible == true)
                {
                    if (pan_panel.Tag.ToString() == "wydruk")
                    {
                        WydrukKartoteka("kartoteka");
                    }
                }

            }
            catch (Exception blad)
            {
                // On failure the error is reported together with the SQL, and the method returns
                // false.
                FunSys.ErrorHandler(blad, "Błąd połączenia lub błędna komenda SQL", komenda);
                return false;
            }

            Cursor.Current = Cursors.Default;
            return true;
        }

        #region Zdarzeniazamkniecia................................................
        private void butDokZamknij_Click(object sender, EventArgs e)
        {
            // The form is closed first, and then the tree menu is moved to node "wid0".
            this.Close();
            FunProg.TreeMenuSelectNode(akt_treemenu, "wid0");
        }
        #endregion

        #region Zdarzeniakontrolek.................................................
        /// <summary>
        /// Filter items starting with "#" and "(brak)" hide the operator and the text box and turn
        /// the button into "Definiuj...", which opens the filter dialog. Column items show them
        /// again. Every change triggers a refresh unless it is blocked.
        /// </summary>
        private void cmbfiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbfiltr.Text.Length > 0)
            {
                if (cmbfiltr.Text.Substring(0, 1) == "#" || cmbfiltr.Text == "(brak)")
                {
                    cmbznak.Visible = false;
                    txtfiltr.Visible = false;
                    txtfiltr.Clear();
                    butzastosuj.Text = "Definiuj...";
                }
                else
                {
                    cmbznak.Visible = true;
                    txtfiltr.Visible = true;
                    butzastosuj.Visible = true;
                    butzastosuj.Text = "Zastosuj";
                }
                KartotekaOdswiez(0, false);
            }
        }

        private void zmbznakrowna_Click(object sender, EventArgs e)
        {
            // Only the button text changes here. KartotekaOdswiez reads it on the next refresh.
            cmbznak.Text = "=";
        }

        private void cmbznakpodobna_Click(object sender, EventArgs e)
        {
            cmbznak.Text = "~";
        }

        private void butzastosuj_Click(object sender, EventArgs e)
        {
            // The button text decides its role: it either defines a named filter or applies the
            // typed filter.
            if (butzastosuj.Text == "Definiuj...")
            {
                akt_filtr.nazwa = cmbfiltr.Text;
                // The dialog gets this form, the kind, the grid columns and the current filter
                // with the chosen name, and it is shown without blocking the form.
                dlgFiltr dlg_filtr = new dlgFiltr(this, akt_rodzaj, gridWIDOK.Columns, akt_filtr);
                dlg_filtr.Show(this);
            }
            else
            {
                KartotekaOdswiez(0, false);
            }
        }

        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                KartotekaOdswiez(0, false);
            }
        }

        private void gridWIDOK_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting by the register number sorts by rej_order instead.
            String colnazwa = gridWIDOK.Columns[e.ColumnIndex].Name;
            if (colnazwa == "rej_numer") { colnazwa = "rej_order"; }
            // The toggle works like this: with " ORDER BY rej_order ", a click on rej_numer finds
            // rej_order without DESC and switches to descending. The next click sees DESC and goes
            // back to ascending. A different column always starts ascending.
            if (komORDER.IndexOf("DESC") > 0 | komORDER.IndexOf(colnazwa) < 0)
            {
                komORDER = " ORDER BY " + colnazwa;
            }
            else
            {
                komORDER = " ORDER BY " + colnazwa + " DESC";
            }
            KartotekaOdswiez(0, false);
        }

        private void mnuWIDOKOdswiez_Click(object sender, EventArgs e)
        {
            // Also reachable through the F5 shortcut of the menu item.
            KartotekaOdswiez(0, false);
        }

        private void mnuWIDOKZnajdz_Click(object sender, EventArgs e)
        {
            // The right toolbar is hidden and the side panel is narrowed to 240 before the search
            // view is opened in it for this grid.
            toolKartoteka.Visible = false;
            pan_panel.Width = 240;
            pan_panel.Update();
            this.Parent.Update();
            FunSys.ZasobnikZnajdzOtworz(pan_panel, pan_wczytaj, this, "kartoteka", gridWIDOK);
            pan_panel.Visible = true;
            pan_wczytaj.Parent.Update();
            this.Update();
        }

        /// <summary>
        /// Called when a side panel closes. The right toolbar comes back, except when a print view
        /// opened from a "dokument" source closes.
        /// </summary>
        public void ZamknijPanel(String opcja, String zrodlo)
        {
            if (opcja == "znajdz")
            {
                toolKartoteka.Visible = true;
            }
            if (opcja == "wydruk")
            {
                if (zrodlo == "dokument")
                {
                    toolKartoteka.Visible = false;
                    this.Update();
                }
                else
                {
                    toolKartoteka.Visible = true;
                }
            }
            this.Update();
        }

        private void karWIDOK_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hides both side panels and stores the filter choice for the next UstawWidok.
            pan_panel.Visible = false;
            pan_wczytaj.Visible = false;
            PoczatkoweZapisz();
        }

        private void mnuWIDOKWyglad_Click(object sender, EventArgs e)
        {
            // As the message says, Yes stores the current column order, widths and sort, and No
            // restores the standard layout. Cancel does nothing.
            DialogResult dlgResult = MessageBox.Show(this, "Zapamiętany zostanie wygląd tablicy. Zapisane zostaną ustawienia kolejności i szerokości kolumn oraz porządek sortowania\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                FunSys.WygladGridZapisz(akt_rodzaj, gridWIDOK, "1", "0");
            }
            else if (dlgResult == DialogResult.No)
            {
                FunSys.WygladGridZapisz(akt_rodzaj, gridWIDOK, "0", "0");
            }
        }

        private void butKarDrukuj_Click(object sender, EventArgs e)
        {
            WydrukKartoteka("kartoteka");
        }

        private void mnuWIDOKWydrukKar_Click(object sender, EventArgs e)
        {
            WydrukKartoteka("kartoteka");
        }

        /// <summary>
        /// Builds the report parameters for the print view in the side panel. The tree menu must
        /// have a selected node, and the adapter must exist, so UstawWidok has to have run.
        /// </summary>
        public void WydrukKartoteka(String opcja_from)
        {
            toolKartoteka.Visible = false;
            ParametryRaportu par_wydruk;
            par_wydruk.raprodzaj = akt_rodzaj;
            par_wydruk.rapnazwa = akt_rodzaj;
            par_wydruk.rej_id = 0;
            par_wydruk.dok_id = 0;
            par_wydruk.dok_szablon = "";
            par_wydruk.rej_nrod = "";
            par_wydruk.rej_nrdo = "";
            par_wydruk.rej_docs = "";

            // The register number range runs from the first to the last entry of SelectedRows. The
            // id list is filled only when more than one row is selected.
            if (this.gridWIDOK.SelectedRows.Count > 0)
            {
                par_wydruk.rej_nrod = this.gridWIDOK.SelectedRows[0].Cells["rej_numer"].Value.ToString();
                par_wydruk.rej_nrdo = this.gridWIDOK.SelectedRows[this.gridWIDOK.SelectedRows.Count - 1].Cells["rej_numer"].Value.ToString();
                par_wydruk.rej_docs = KartotekaSelectedCells(gridWIDOK, "for_id");
            }

            par_wydruk.raptytul = akt_rodzaj;
            par_wydruk.karnazwa = this.Name;
            par_wydruk.kartreepath = akt_treemenu.SelectedNode.FullPath;
            par_wydruk.karkomenda = this.adapter.SelectCommand.CommandText;
            par_wydruk.karokno = this;
            // The filter description is built from the current combo, operator and text, so it
            // matches the query taken from the adapter.
            par_wydruk.rapfiltr = FunSys.ComboFiltrOpis(cmbfiltr.Text, cmbznak.Text, txtfiltr.Text);

            FunSys.ZasobnikWydrukOtworz(pan_panel, pan_wczytaj, this, opcja_from, par_wydruk, false);
            pan_panel.Visible = true;
        }

        /// <summary>
        /// Joins the column values of the selected rows with commas in SelectedRows order, so ids 5
        /// and 9 might give "9,5". With one row or no rows it returns an empty string.
        /// </summary>
        private String KartotekaSelectedCells(DataGridView grid, String kol_nazwa)
        {
            String tekst = "";
            if (grid.SelectedRows.Count > 1)
            {
                foreach (DataGridViewRow item in grid.SelectedRows)
                {
                    tekst += item.Cells[kol_nazwa].Value.ToString() + ",";
                }
                if (tekst.Length > 0) tekst = tekst.Substring(0,tekst.Length-1);
            }
            return tekst;
        }
        #endregion




    }
}
