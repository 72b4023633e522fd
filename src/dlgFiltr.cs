/*
 * Builds a filter for a list window from grid rows of column header, comparison and value. The
 * filter is kept as an SQL fragment appended after the list's WHERE and as a tab-separated
 * definition that refills the grid. The constructor offers the visible columns and restores
 * conditions from the temporary filter or from db_filtry. Warunki writes komenda and definicja
 * into akt_filtr. Apply, Save and Delete then set nazwa and odswiez and pass akt_filtr to the
 * opening window through Przekaz. Wykonaj runs each database statement on its own connection.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Filtr listy okna (karFORMS, karWIDOK): warunki na widocznych kolumnach tablicy (kolumna,
    /// porównanie, wartość), spełnione wszystkie. Zastosowany bez zapisu jako "#tymczasowy" albo
    /// zapisany w db_filtry jako "#nazwa"; okno dostaje go przez KartotekaOdswiezFiltr.
    /// </summary>
    public partial class dlgFiltr : Form
    {
        public dlgFiltr(Form par_okno, string par_widok, DataGridViewColumnCollection par_kolumny, ParametryFiltra par_filtr)
        {
            InitializeComponent();
            akt_okno = par_okno;
            akt_kolumny = par_kolumny;
            akt_filtr = par_filtr;
            // widok must be set before the db_filtry lookup below, because it is part of the key
            // there and in Save and Delete.
            akt_filtr.widok = par_widok;
            this.Text = "Filtr - " + par_widok;
            foreach (DataGridViewColumn kol in par_kolumny)
            {
                // Only visible columns are offered, matching Warunki, which resolves headers
                // against visible columns only.
                if (kol.Visible)
                    colKolumna.Items.Add(kol.HeaderText);
            }

            // Warunki filtra zapisanego z bazy, tymczasowego - z ostatniego zastosowania.
            string definicja = "";
            // "#tymczasowy" reuses the definition kept in memory. Any other "#name" loads the
            // saved one for this user and view. A name without "#", such as "(brak)", leaves the
            // grid empty.
            if (akt_filtr.nazwa == "#tymczasowy")
                definicja = akt_filtr.definicja;
            else if (akt_filtr.nazwa.StartsWith("#"))
            {
                // Substring drops the leading "#", so "#Moje" shows as "Moje".
                txtnazwa.Text = akt_filtr.nazwa.Substring(1);
                object wynik;
                if (Wykonaj("SELECT definicja FROM db_filtry WHERE user_id = ? And widok = ? And nazwa = ?", out wynik, ParBaza.UserID, akt_filtr.widok, txtnazwa.Text))
                    definicja = FunSys.PodstawNullStr(wynik, "");
            }
            // Rows are separated by "\n" and empty pieces are skipped, so the trailing "\n" that
            // Warunki writes adds no row.
            foreach (string wiersz in definicja.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // wiersz definicji: nazwa kolumny, porównanie, wartość rozdzielone tabulatorem
                string[] pola = wiersz.Split('\t');
                // pola[0] holds the column Name that Warunki stored, looked up in the collection
                // and shown by its header text.
                gridWarunki.Rows.Add(par_kolumny[pola[0]].HeaderText, pola[1], pola[2]);
            }
        }

        #region ZmiennePrywatne...................................................
        private Form akt_okno;
        private DataGridViewColumnCollection akt_kolumny;
        private ParametryFiltra akt_filtr;
        #endregion

        /// <summary>
        /// Polecenie SQL (komenda, dopisywana po WHERE listy) i definicja z warunków tablicy;
        /// false, gdy nie ma żadnego warunku.
        /// </summary>
        private bool Warunki()
        {
            // Both strings are cleared so results from an earlier click do not carry over.
            akt_filtr.komenda = "";
            akt_filtr.definicja = "";
            foreach (DataGridViewRow wiersz in gridWarunki.Rows)
            {
                // The new-row placeholder and rows without a chosen column add no condition.
                if (wiersz.IsNewRow || wiersz.Cells["colKolumna"].Value == null)
                    continue;
                string kolumna = "";
                foreach (DataGridViewColumn kol in akt_kolumny)
                {
                    // If several visible columns share a header, the last one found wins.
                    if (kol.Visible && kol.HeaderText == wiersz.Cells["colKolumna"].Value.ToString())
                        kolumna = kol.Name;
                }
                // A missing comparison defaults to "=" and a missing value to "".
                string znak = FunSys.PodstawNullStr(wiersz.Cells["colZnak"].Value, "=");
                // The value is always quoted as text. Column rej__nazwa with "zawiera" and abc
                // gives " And rej.nazwa LIKE '%abc%'"; with ">=" and 5 it gives " And rej.nazwa >=
                // '5'".
                string tekst = FunSys.PodstawNullStr(wiersz.Cells["colWartosc"].Value, "");
                // kolumna x__y listy to x.y w SQL
                if (znak == "zawiera")
                    akt_filtr.komenda += " And " + kolumna.Replace("__", ".") + " LIKE '%" + FunSys.SqlText(tekst) + "%'";
                else
                    akt_filtr.komenda += " And " + kolumna.Replace("__", ".") + " " + znak + " '" + FunSys.SqlText(tekst) + "'";
                // The definition stores the column Name, not the header, in the form the
                // constructor splits again.
                akt_filtr.definicja += kolumna + "\t" + znak + "\t" + tekst + "\n";
            }
            // An empty komenda means no row named a column.
            if (akt_filtr.komenda.Length == 0)
            {
                MessageBox.Show(this, "Określ co najmniej jeden warunek filtra: kolumnę, porównanie i wartość.", "Filtr", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polecenie z parametrami "?" podanymi po kolei; błąd jest pokazywany.
        /// </summary>
        private bool Wykonaj(string sql, out object wynik, params object[] parametry)
        {
            wynik = null;
            try
            {
                // Each call opens and disposes its own connection.
                using (OleDbConnection con = new OleDbConnection(ParBaza.BazaConStr))
                {
                    con.Open();
                    OleDbCommand cmd = new OleDbCommand(sql, con);
                    foreach (object par in parametry)
                        cmd.Parameters.AddWithValue("?", par);
                    // For a SELECT this is the first column of the first row, or null when no row
                    // matches. For DELETE and INSERT only success matters.
                    wynik = cmd.ExecuteScalar();
                }
                return true;
            }
            catch (Exception ex)
            {
                // On error the message is shown and false is returned, which stops the caller's
                // next step.
                FunSys.ErrorHandler(ex, "Błąd zapisu lub odczytu filtra", sql);
                return false;
            }
        }

        /// <summary>
        /// Filtr do okna, które otworzyło dialog (karFORMS, karWIDOK).
        /// </summary>
        private void Przekaz()
        {
            // Windows of other types receive nothing.
            if (akt_okno is karFORMS) ((karFORMS)akt_okno).KartotekaOdswiezFiltr(akt_filtr);
            else if (akt_okno is karWIDOK) ((karWIDOK)akt_okno).KartotekaOdswiezFiltr(akt_filtr);
            else if (akt_okno is karSWKON) ((karSWKON)akt_okno).KartotekaOdswiezFiltr(akt_filtr);
            else if (akt_okno is karSWPRZ) ((karSWPRZ)akt_okno).KartotekaOdswiezFiltr(akt_filtr);
        }

        private void butZastosuj_Click(object sender, EventArgs e)
        {
            if (Warunki())
            {
                // komenda and definicja were just set by Warunki; only the name and refresh flag
                // change here.
                akt_filtr.nazwa = "#tymczasowy";
                akt_filtr.odswiez = false;
                Przekaz();
            }
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            string nazwa = txtnazwa.Text.Trim();
            object wynik;
            if (nazwa.Length == 0)
            {
                MessageBox.Show(this, "Wprowadź nazwę, pod którą filtr zostanie zapisany.", "Filtr", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtnazwa.Focus();
                return;
            }
            if (!Warunki())
                return;
            // Save replaces any filter with the same name. The INSERT runs only after the DELETE
            // succeeds, because && short-circuits.
            if (Wykonaj("DELETE FROM db_filtry WHERE user_id = ? And widok = ? And nazwa = ?", out wynik, ParBaza.UserID, akt_filtr.widok, nazwa)
                && Wykonaj("INSERT INTO db_filtry (user_id, widok, nazwa, komenda, definicja) VALUES (?, ?, ?, ?, ?)", out wynik, ParBaza.UserID, akt_filtr.widok, nazwa, akt_filtr.komenda, akt_filtr.definicja))
            {
                // The "#" prefix matches the form the constructor expects when the dialog is
                // reopened.
                akt_filtr.nazwa = "#" + nazwa;
                akt_filtr.odswiez = true;
                Przekaz();
            }
        }

        private void butUsun_Click(object sender, EventArgs e)
        {
            string nazwa = txtnazwa.Text.Trim();
            object wynik;
            // An empty name returns without asking, because || short-circuits before the question.
            if (nazwa.Length == 0 || MessageBox.Show(this, "Usunąć zapisany filtr #" + nazwa + "?", "Filtr", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (Wykonaj("DELETE FROM db_filtry WHERE user_id = ? And widok = ? And nazwa = ?", out wynik, ParBaza.UserID, akt_filtr.widok, nazwa))
            {
                txtnazwa.Clear();
                // "(brak)" has no "#", so the next opening starts with an empty grid.
                akt_filtr.nazwa = "(brak)";
                akt_filtr.komenda = "";
                akt_filtr.definicja = "";
                akt_filtr.odswiez = true;
                Przekaz();
            }
        }

        private void butZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
