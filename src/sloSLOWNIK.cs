/*
 * Edits the rows of one small lookup table, chosen by the name passed to the constructor, in a
 * grid, and writes the changes back with SQL text built per row. Load picks the layout and the SQL
 * templates for the table, fills a DataTable through an OleDb adapter, rebuilds the grid columns
 * from that table's schema and copies the rows in. Each grid row carries a state in its Tag: ""
 * unchanged, "N" new, "E" edited, "X" marked for deletion. Add, delete and cell edits only change
 * these tags. Save then runs INSERT, UPDATE or DELETE for each tagged row and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DMSForms
{
    public partial class sloSLOWNIK : Form
    {
        public sloSLOWNIK(string nazwa)
        {
            InitializeComponent();
            // The name selects the SQL, layout and captions in SlownikUstaw, SlownikKomendy and
            // SlownikNaglowki; a name none of them matches leaves the command strings null.
            akt_slownik = nazwa;
        }

        /// <summary>
        /// Holds the schema and rows read by adapter; its column types and AutoIncrement flags
        /// decide how rows are added and saved.
        /// </summary>
        DataTable tablica = new DataTable();
        private string akt_slownik;
        private string komSELECT;
        private string komMAX;
        private string komINSERT;
        private string komUPDATE;
        private string komDELETE;

        /// <summary>
        /// Created once in Load and reused by every SlownikOdswiez call, so a refresh needs Load to
        /// have got past creating it.
        /// </summary>
        private OleDbDataAdapter adapter;


        private void sloSLOWNIK_Load(object sender, EventArgs e)
        {
            this.Tag = akt_slownik;    // potrzebne do odświeżenia słownika po dodaniu nowych danych
            // Runs while gridSlo still holds the designer's two columns, so its column 0 setting
            // applies to those; the columns are rebuilt below.
            SlownikUstaw();
            SlownikKomendy();

            try
            {
                adapter = new OleDbDataAdapter(komSELECT, ParBaza.BazaConStr);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                tablica.TableName = akt_slownik;
                // FillSchema loads column types and string lengths before the data, which the loop
                // below copies into the grid column tags and MaxInputLength.
                adapter.FillSchema(tablica, SchemaType.Mapped);
                adapter.Fill(tablica);

                gridSlo.Columns.Clear();
                foreach (DataColumn col in tablica.Columns)
                {
                    // Grid columns are created in the table's column order with the same names,
                    // which SlownikOdswiez relies on when it builds rows from ItemArray and
                    // SlownikZapisz relies on when it looks up "@" + column name.
                    gridSlo.Columns.Add(col.ColumnName, col.Caption);
                    DataGridViewTextBoxColumn cli = (DataGridViewTextBoxColumn)gridSlo.Columns[gridSlo.Columns.Count - 1];
                    // The type name, e.g. "Int32" or "String", is what SlownikZapisz tests to
                    // decide whether a value is written bare or inside quotes.
                    cli.Tag = col.DataType.Name;

                    if (col.DataType.Name == "String")
                    {
                        cli.MaxInputLength = col.MaxLength;
                    }
                }

                gridSlo.Columns[0].Width = 80;
                // Must follow the rebuild, because it looks grid columns up by the names
                // "grupa_id" and "nazwa" that come from the SELECT.
                SlownikNaglowki();
                SlownikOdswiez();
            }
            catch (Exception err)
            {
                // With no data loaded, adding and deleting are switched off.
                butDodaj.Enabled = false;
                butUsun.Enabled = false;
                FunSys.ErrorHandler(err, "Błąd dostępu do danych", "Tablica: " + tablica.TableName);
            }
        }

        private void sloSLOWNIK_Shown(object sender, EventArgs e)
        {
            
        }

        private void butDodaj_Click(object sender, EventArgs e)
        {
            gridSlo.Rows.Add();
            int lp = gridSlo.Rows.Count - 1;
            // The tag is set before any cell value, so the CellValueChanged events raised by the
            // assignments below leave the row as "N" rather than turning it into "E".
            gridSlo.Rows[lp].Tag = "N";
            gridSlo.Focus();

            // jeżeli identifikator liczbowy AUTOINC to go pomija
            if (tablica.Columns[0].AutoIncrement)
            {
                // On an auto-numbered table the first cell finally shows "+"; the number the row
                // gets is the one read back from the database when the grid is reloaded after
                // saving.
                int nowe_id = FunBaza.ExecuteSelectInt(komMAX, 0, -1);

                gridSlo.Rows[lp].Cells[0].Value = nowe_id + 1;
                gridSlo.Rows[lp].Cells[0].Value = "+";
                gridSlo.CurrentCell = gridSlo.Rows[lp].Cells[1];
            } // if (tablica.Columns[0].AutoIncrement)
            else
            {
                gridSlo.Columns[0].ReadOnly = true;
                // Without auto-numbering the cursor starts in the key cell of the new row.
                gridSlo.CurrentCell = gridSlo.Rows[lp].Cells[0];
            }
        }

        private void sloSLOWNIK_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the form at least 400 wide, the width SlownikUstaw also sets.
            if (Width < 400)
            {
                Width = 400;
            }
            // Places the buttons relative to the right edge: at Width 560 Save goes to 381 and
            // Cancel to 462, both 81 apart.
            butOK.Left = Width - 179;
            butAnuluj.Left = Width - 98;
        }

        private void butUsun_Click(object sender, EventArgs e)
        {
            // Deletion works only on whole selected rows; a selected cell alone is not enough.
            if (gridSlo.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "Aby usunąć dane musisz zaznaczyć cały wiersz.\nKliknij na nagłówku wiersza i spróbuj ponownie.", "Błąd usuwania wiersza", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (DataGridViewRow dg in gridSlo.SelectedRows)
            {
                // A row whose first cell is still empty is left as it is.
                if (dg.Cells[0].Value != null)
                {
                    if (dg.Tag.ToString() == "N")
                    {
                        // usunięcie nowego zapisu przed zapisaniem danych
                        gridSlo.Rows.Remove(dg);
                    }
                    else 
                    {
                        // usunięcie starego zapisu po zapisaniu danych
                        dg.Tag = "X";
                        // An existing row is only struck through and tagged "X"; the DELETE is run
                        // by SlownikZapisz on save, and a later edit of the row retags it "E".
                        Font fo = new Font(gridSlo.Font.FontFamily, gridSlo.Font.Size, FontStyle.Strikeout);
                        dg.DefaultCellStyle.Font = fo;
                    }
                }
            }
        }

        private void gridSlo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report a row index of -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // Any row that is not a new one becomes "E", including rows just tagged "X" or ""
                // by a refresh.
                if (gridSlo.Rows[e.RowIndex].Tag == null)
                {
                    gridSlo.Rows[e.RowIndex].Tag = "E";
                }
                else if (gridSlo.Rows[e.RowIndex].Tag.ToString() != "N")
                {
                    gridSlo.Rows[e.RowIndex].Tag = "E";
                }
            }
        }

        private void mnuSloOdswiez_Click(object sender, EventArgs e)
        {
            SlownikOdswiez();
        }

        private void mnuSlownik_Opening(object sender, CancelEventArgs e)
        {
            // Mirrors butUsun_Click, which refuses to run without a whole selected row.
            if (gridSlo.SelectedRows.Count > 0)
            {
                mnuSloUsun.Enabled = true;
            }
            else 
            {
                mnuSloUsun.Enabled = false;
            }
        }

        private void mnuSloDodaj_Click(object sender, EventArgs e)
        {
            butDodaj_Click(sender, e);
        }

        private void mnuSloUsun_Click(object sender, EventArgs e)
        {
            butUsun_Click(sender, e);
        }

        private void butAnuluj_Click(object sender, EventArgs e)
        {
            // Closing and disposing discards all tagged changes that were not saved.
            this.Close();
            this.Dispose();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The form stays open after saving; ComboBoxRefresh is given the dictionary name only
            // when no exception occurred.
            if (SlownikZapisz())
            {
                FunSys.ComboBoxRefresh(akt_slownik);
            }
        }

        private bool SlownikZapisz()
        {
            /* ---------------------- ZASADA ------------------------
             * Nowe rekordy:        Tag = N
             * Modyfikowane         Tag = E
             * Usuwane:             Tag = X
             *                      Tag = ""
             * ------------------------------------------------------ */

            bool wynik = true;

            // zapisuje zmiany z tablicy widocznej na zakładce dane do bazy danych
            bool zapis = false;
            // Commits a cell still being edited so its value and its "E" tag are in place before
            // the rows are read.
            gridSlo.EndEdit();
            // Each placeholder "@col" in the template is replaced by that row's cell text; for a
            // row with grupa_id 12 and nazwa O'Neil the UPDATE becomes SET nazwa = 'O''Neil' WHERE
            // grupa_id = 12.
            string sql = "";   // komenda SQL - aktualizacja
            try
            {
                foreach (DataGridViewRow row in gridSlo.Rows)
                {
                    // Rows tagged "" are skipped; the three checks below each clear the tag on
                    // success, so one row runs at most one statement per save, while a failed
                    // statement leaves its tag for the next save.
                    if (row.Tag != null)
                    {
                        if (row.Tag.ToString() == "N")           // Nowe rekordy
                        {
                            sql = komINSERT;
                            foreach (DataGridViewColumn col in gridSlo.Columns)
                            {
                                // Column tags hold type names such as "Int32"; their first three
                                // letters pick number handling, any other type is written as text.
                                if (col.Tag.ToString().Substring(0, 3) == "Int")
                                {
                                    int val;
                                    // Text that is not a whole number is written as SQL null, e.g.
                                    // an empty cell or "abc".
                                    if (int.TryParse(row.Cells[col.Name].EditedFormattedValue.ToString(), out val))
                                    {
                                        sql = sql.Replace("@" + col.Name, val.ToString());
                                    }
                                    else
                                    {
                                        sql = sql.Replace("@" + col.Name, "null");
                                    }
                                }
                                else  // Tag == "String"
                                {
                                    // Single quotes are doubled so the value stays inside the
                                    // quoted literal of the template.
                                    sql = sql.Replace("@" + col.Name, row.Cells[col.Name].EditedFormattedValue.ToString().Replace("'", "''"));
                                }
                            }  // foreach (DataGridViewColumn col in gridSlo.Columns)  INSERT

                            // Auto-numbered tables go through ExecuteInsertAutoId with komMAX;
                            // only a result above zero counts as saved.
                            if (tablica.Columns[0].AutoIncrement)
                            {
                                int nowy_auto = FunBaza.ExecuteInsertAutoId(sql, komMAX);
                                if (nowy_auto > 0)
                                {
                                    gridSlo.Rows[row.Index].Tag = "";
                                    zapis = true;
                                }
                            }
                            else
                            {
                                if (FunBaza.ExecuteNonQuery(sql))
                                {
                                    gridSlo.Rows[row.Index].Tag = "";
                                    zapis = true;
                                }
                            }
                        }  // if (row.Tag.ToString() == "N")  INSERT

                        if (row.Tag.ToString() == "E")           // Modyfikowane rekordy
                        {
                            sql = komUPDATE;
                            foreach (DataGridViewColumn col in gridSlo.Columns)
                            {
                                if (col.Tag.ToString().Substring(0, 3) == "Int")
                                {
                                    int val;
                                    if (int.TryParse(row.Cells[col.Name].EditedFormattedValue.ToString(), out val))
                                    {
                                        sql = sql.Replace("@" + col.Name, val.ToString());
                                    }
                                    else
                                    {
                                        sql = sql.Replace("@" + col.Name, "null");
                                    }
                                }
                                else  // Tag == "String"
                                {
                                    sql = sql.Replace("@" + col.Name, row.Cells[col.Name].EditedFormattedValue.ToString().Replace("'", "''"));
                                }
                            }

                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                gridSlo.Rows[row.Index].Tag = "";
                                zapis = true;
                            }
                        }  // if (row.Tag.ToString() == "E")  UPDATE

                        if (row.Tag.ToString() == "X")           // Usuwane rekordy
                        {
                            sql = komDELETE;
                            foreach (DataGridViewColumn col in gridSlo.Columns)
                            {
                                if (col.Tag.ToString().Substring(0, 3) == "Int")
                                {
                                    int val;
                                    if (int.TryParse(row.Cells[col.Name].EditedFormattedValue.ToString(), out val))
                                    {
                                        sql = sql.Replace("@" + col.Name, val.ToString());
                                    }
                                    else
                                    {
                                        sql = sql.Replace("@" + col.Name, "null");
                                    }
                                }
                                else  // Tag == "String"
                                {
                                    sql = sql.Replace("@" + col.Name, row.Cells[col.Name].EditedFormattedValue.ToString().Replace("'", "''"));
                                }
                            }

                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                gridSlo.Rows[row.Index].Tag = "";
                                zapis = true;
                            }
                        }  // if (row.Tag.ToString() == "X")  DELETE
                    }  // if (row.Tag != null) 
                }  // foreach (DataGridViewRow row in gridSlo.Rows)
            }
            catch (Exception err)
            {
                FunSys.ErrorHandler(err, "Błąd zapisu danych", "Tablica: " + tablica.TableName);
                wynik = false;
            }
            // The grid is reloaded only when at least one statement succeeded and nothing threw.
            if (zapis && wynik)
            {
                SlownikOdswiez();
            }

            return wynik; 
        }

        private void SlownikOdswiez()
        {
            // Reloading replaces all grid rows, so every unsaved tag and strikeout is lost.
            gridSlo.Rows.Clear();
            tablica.Clear();
            adapter.Fill(tablica);

            foreach (DataRow row in tablica.Rows)
            {
                DataGridViewRow rw = new DataGridViewRow();
                // CreateCells fills cells by position from ItemArray, which relies on the grid
                // columns being in the table's order.
                rw.CreateCells(gridSlo, row.ItemArray);
                // "" marks a row as unchanged for SlownikZapisz.
                rw.Tag = "";
                gridSlo.Rows.Add(rw);
            }

            gridSlo.Columns[0].ReadOnly = true;
        }

        private void SlownikUstaw()
        {
            // ======================= slo_kontrahenci_grupy ==========================
            if (akt_slownik == "slo_kontrahenci_grupy" | akt_slownik == "slo_przedstawiciele_grupy"
                | akt_slownik == "db_users_grupy")
            {
                // For the three known group tables the right-hand property grid is hidden and only
                // the name column of the list is editable.
                splitSLOWNIK.Panel2Collapsed = true;
                gridSlo.ReadOnly = false;
                gridSlo.Columns[0].ReadOnly = true;
                this.Width = 400;
            }
        } // private void SlownikUstaw()

        private void SlownikKomendy()
        {
            // ======================= slo_kontrahenci_grupy ==========================
            if (akt_slownik == "slo_kontrahenci_grupy")
            {
                // Each branch sets all five commands for one table; @nazwa sits inside quotes
                // because SlownikZapisz inserts text values without adding quotes.
                komSELECT = "SELECT grupa_id, nazwa FROM slo_kontrahenci_grupy ORDER BY grupa_id ";
                komMAX = "SELECT max(grupa_id) FROM slo_kontrahenci_grupy ";
                komINSERT = "INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) "
                           + "VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE slo_kontrahenci_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE slo_kontrahenci_grupy WHERE grupa_id = @grupa_id ";
            }

            // ======================= slo_przedstawiciele_grupy ==========================
            if (akt_slownik == "slo_przedstawiciele_grupy")
            {
                komSELECT = "SELECT grupa_id, nazwa FROM slo_przedstawiciele_grupy ORDER BY grupa_id ";
                komMAX = "SELECT max(grupa_id) FROM slo_przedstawiciele_grupy ";
                komINSERT = "INSERT INTO slo_przedstawiciele_grupy (grupa_id, nazwa) "
                           + "VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE slo_przedstawiciele_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE slo_przedstawiciele_grupy WHERE grupa_id = @grupa_id ";
            }

            // ======================= db_users_grupy ==========================
            if (akt_slownik == "db_users_grupy")
            {
                komSELECT = "SELECT grupa_id, nazwa FROM db_users_grupy ORDER BY grupa_id ";
                komMAX = "SELECT max(grupa_id) FROM db_users_grupy ";
                komINSERT = "INSERT INTO db_users_grupy (grupa_id, nazwa) "
                           + "VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE db_users_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE db_users_grupy WHERE grupa_id = @grupa_id ";
            }

        } // private void SlownikKomendy()

        private void SlownikNaglowki()
        {
            // ======================= slo_kontrahenci_grupy ==========================
            if (akt_slownik == "slo_kontrahenci_grupy")
            {
                this.Text = "Grupy kontrahentów";
                // AutoIncrement is set on the DataTable by hand; butDodaj_Click and SlownikZapisz
                // read this flag to pick the auto-numbered path.
                tablica.Columns["grupa_id"].AutoIncrement = true;
                gridSlo.Columns["grupa_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The number is left to the database, so the user cannot type it.
                gridSlo.Columns["grupa_id"].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy kontrahentów";
                gridSlo.Columns["nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // ======================= slo_przedstawiciele_grupy ==========================
            if (akt_slownik == "slo_przedstawiciele_grupy")
            {
                this.Text = "Grupy przedstawicieli";
                tablica.Columns["grupa_id"].AutoIncrement = true;
                gridSlo.Columns["grupa_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns["grupa_id"].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy przedstawicieli kontrahentów";
                gridSlo.Columns["nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // ======================= db_users_grupy ==========================
            if (akt_slownik == "db_users_grupy")
            {
                this.Text = "Grupy pracowników";
                tablica.Columns["grupa_id"].AutoIncrement = true;
                gridSlo.Columns["grupa_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns["grupa_id"].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy pracowników (komórka organizacyjna)";
                gridSlo.Columns["nazwa"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

        } // private void SlownikNaglowki()
    }
}
