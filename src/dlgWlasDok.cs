/*
 * The form edits one document definition: its header row in slo_dokumenty plus its field, workflow
 * stage, decision and pattern-file rows, which are shown in four grids. Load first fills the
 * participant dictionary, and only then calls Odczyt, because Odczyt maps each stored
 * user_id/user_grupa_id pair back to a display text through that dictionary. Zapisz maps the texts
 * back to ids. It collects the workflow stage numbers and uses them as the set that every other
 * stage cell is checked against. Only then does it rewrite the header and all child rows for
 * dok_id in a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Właściwości dokumentu (slo_dokumenty): nazwa, symbol, grupa, tytuł, szablon wydruku oraz
    /// pola, etapy obiegu, decyzje i pliki wzorów. Zapis przepisuje wiersze definicji dok_id.
    /// </summary>
    public partial class dlgWlasDok : Form
    {
        /// <summary>
        /// Document key used by every query and write. It is set once by the constructor.
        /// </summary>
        private int akt_dokid;
        /// <summary>
        /// Initial name shown in the text box until Odczyt replaces it with the stored name.
        /// </summary>
        private string akt_nazwa;

        // Pozycje kolumny "Użytkownik, grupa lub rola" etapu obiegu: tekst -> {user_id, user_grupa_id}.
        private Dictionary<string, int[]> akt_kto = new Dictionary<string, int[]>();

        /// <summary>
        /// Only stores the arguments; the database is read later, in the Load handler.
        /// </summary>
        public dlgWlasDok(int par_dokid, string par_nazwa)
        {
            InitializeComponent();
            akt_dokid = par_dokid;
            akt_nazwa = par_nazwa;
        }

        private void dlgWlasDok_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            txtiddok.Text = akt_dokid.ToString();
            txtnazwa.Text = akt_nazwa;
            // Groups are listed by name. Odczyt later selects the stored grupa_id in this combo by
            // its text value.
            FunBaza.ComboBoxPopulate(cmbgrupa, "SELECT grupa_id, nazwa FROM slo_dokumenty_grupy ORDER BY nazwa", "(brak)", "0");

            // Role jak w karFORMS (user_grupa_id ujemne), grupy (user_id = 0), użytkownicy.
            string[] role = { "[Wystawca dokumentu]", "[Bezpośredni przełożony]", "[Kontroler]", "[Bezpośredni przełożony 2]", "[Bezpośredni przełożony 3]" };
            // Roles get user_id 0 and a negative group id: the first role is {0, -1}, the fifth is
            // {0, -5}.
            for (int i = 0; i < role.Length; i++)
                akt_kto[role[i]] = new int[] { 0, -1 - i };
            // Group rows come as (0, grupa_id, name + " /..."); user rows come as (user_id, 0,
            // "group / user"). Column 3, the display text, is both the sort key and the dictionary
            // key.
            OleDbDataReader dbR = FunBaza.ExecuteReader("SELECT 0, grupa_id, nazwa + ' /...' FROM db_users_grupy UNION " +
                "SELECT u.user_id, 0, COALESCE(g.nazwa,'') + ' / ' + u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id ORDER BY 3");
            if (dbR != null)
            {
                while (dbR.Read())
                    akt_kto[dbR[2].ToString()] = new int[] { Convert.ToInt32(dbR[0]), Convert.ToInt32(dbR[1]) };
                dbR.Close();
            }
            // The column's list is exactly the dictionary keys, so any text picked in the grid can
            // be mapped back to ids in Zapisz.
            foreach (string kto in akt_kto.Keys)
                colKto.Items.Add(kto);

            // Must run after akt_kto is filled, since stage rows are resolved through it.
            Odczyt();
            Cursor.Current = Cursors.Default;
        }

        //Odczyt z bazy danych
        private void Odczyt()
        {
            // With no reader, the method returns before any grid is filled.
            OleDbDataReader dbR = FunBaza.ExecuteReader("SELECT * FROM slo_dokumenty WHERE dok_id = ?", akt_dokid);
            if (dbR == null)
                return;
            if (dbR.Read())
            {
                txtnazwa.Text = dbR["nazwa"].ToString();
                txtsymbol.Text = dbR["symbol"].ToString();
                FunBaza.ComboBoxSetValue(cmbgrupa, dbR["grupa_id"].ToString());
                txttytul.Text = dbR["tytul"].ToString();
                txtszab_nazwa.Text = dbR["szab_nazwa"].ToString();
                // The template is kept compressed in the table. Zapisz compresses the text box
                // contents again with StringCompress.
                txtszab_html.Text = FunSys.StringDecompress(dbR["szab_html"].ToString());
            }
            dbR.Close();

            // Ordering by lp restores the grid order that Zapisz wrote as lp 1, 2, 3 and so on.
            dbR = FunBaza.ExecuteReader("SELECT nazwa, typ, lista, wymagane, kolumna, etap_edycja FROM slo_dokumenty_pola WHERE dok_id = ? ORDER BY lp", akt_dokid);
            while (dbR != null && dbR.Read())
                gridPola.Rows.Add(dbR["nazwa"].ToString(), dbR["typ"].ToString(), dbR["lista"].ToString(), FunBaza.ToBoolean(dbR["wymagane"]),
                    FunSys.PodstawNullStr(dbR["kolumna"], "(brak)"), FunSys.PodstawNullStr(dbR["etap_edycja"], "0"));
            // Zamknij is used from here on because the reader may be null.
            Zamknij(dbR);

            dbR = FunBaza.ExecuteReader("SELECT etap_lp, user_id, user_grupa_id, edycja, goto_lp, przekazanie FROM slo_dokumenty_obieg WHERE dok_id = ? ORDER BY etap_lp", akt_dokid);
            while (dbR != null && dbR.Read())
            {
                // Użytkownik etapu po user_id, grupa lub rola po user_grupa_id.
                string kto = null;
                foreach (KeyValuePair<string, int[]> poz in akt_kto)
                {
                    // When user_id > 0, the entry with that user id matches. Otherwise an entry
                    // with user_id 0 whose second id equals user_grupa_id matches; groups are
                    // positive and roles negative. For example, (0, -2) matches "[Bezpośredni
                    // przełożony]". The loop does not stop early, so the last match wins, and no
                    // match leaves kto null.
                    if ((int)dbR["user_id"] > 0 ? poz.Value[0] == (int)dbR["user_id"] : poz.Value[0] == 0 && poz.Value[1] == (int)dbR["user_grupa_id"])
                        kto = poz.Key;
                }
                // A null przekazanie is shown as "sugerowane", the same default Zapisz writes.
                gridObieg.Rows.Add(dbR["etap_lp"].ToString(), kto, FunBaza.ToBoolean(dbR["edycja"]), dbR["goto_lp"].ToString(), FunSys.PodstawNullStr(dbR["przekazanie"], "sugerowane"));
            }
            Zamknij(dbR);

            dbR = FunBaza.ExecuteReader("SELECT etap_lp, akceptacja FROM slo_dokumenty_decyzje WHERE dok_id = ? ORDER BY lp", akt_dokid);
            // A null stage is shown as "0", which Etap in Zapisz accepts.
            while (dbR != null && dbR.Read())
                gridDecyzje.Rows.Add(FunSys.PodstawNullStr(dbR["etap_lp"], "0"), dbR["akceptacja"].ToString());
            Zamknij(dbR);

            // Zawartość pliku wzoru w Tag wiersza, zapisywana ponownie przy zapisie.
            dbR = FunBaza.ExecuteReader("SELECT nazwa, plik FROM slo_dokumenty_pliki WHERE dok_id = ? ORDER BY lp", akt_dokid);
            // The grid shows only the name; the stored content is kept in the row's Tag and
            // written back unchanged on save.
            while (dbR != null && dbR.Read())
                gridPliki.Rows[gridPliki.Rows.Add(dbR["nazwa"].ToString())].Tag = dbR["plik"];
            Zamknij(dbR);
        }

        /// <summary>
        /// Closes a reader only when there is one, so it can follow loops that may have run on a
        /// null reader.
        /// </summary>
        private static void Zamknij(OleDbDataReader dbR)
        {
            if (dbR != null)
                dbR.Close();
        }

        /// <summary>
        /// Loads a template file as text, replacing the current template and its name. The file
        /// name alone, without a folder, goes to szab_nazwa.
        /// </summary>
        private void butSzablon_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Szablony HTML (*.htm;*.html)|*.htm;*.html|Wszystkie pliki (*.*)|*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtszab_html.Text = File.ReadAllText(openFileDialog1.FileName);
                txtszab_nazwa.Text = Path.GetFileName(openFileDialog1.FileName);
            }
        }

        private void butPlikDodaj_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Wszystkie pliki (*.*)|*.*";
            // The whole file is read into the row's Tag as bytes; the grid shows only its name.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                gridPliki.Rows[gridPliki.Rows.Add(Path.GetFileName(openFileDialog1.FileName))].Tag = File.ReadAllBytes(openFileDialog1.FileName);
        }

        /// <summary>
        /// The removed row is not written back, so its file disappears from the database on the
        /// next successful save.
        /// </summary>
        private void butPlikUsun_Click(object sender, EventArgs e)
        {
            if (gridPliki.CurrentRow != null)
                gridPliki.Rows.Remove(gridPliki.CurrentRow);
        }

        //Zapis dokumentu
        private void butZapisz_Click(object sender, EventArgs e)
        {
            // On failure the form stays open; Blad or ErrorHandler has already shown the reason.
            if (Zapisz() == true)
            {
                Close();
                DialogResult = DialogResult.OK;
            }
        }

        //Wyjście bez zapisywania
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            // Jak w dlgWlasRejestr: po Cancel przycisku wywołujący dostaje Ignore.
            DialogResult = DialogResult.Ignore;
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Zapisany typ lub odbiorca spoza listy zostaje w komórce; Zapisz go nie przyjmie.
        }

        /// <summary>
        /// Resets the cursor that Load set to waiting.
        /// </summary>
        private void dlgWlasDok_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns the trimmed text of the named cell, substituting "" for a null value.
        /// </summary>
        private static string Tekst(DataGridViewRow wiersz, string kolumna)
        {
            return FunSys.PodstawNullStr(wiersz.Cells[kolumna].Value, "").Trim();
        }

        /// <summary>
        /// Numer etapu z komórki: 0 albo numer etapu obiegu; puste daje pusty_wynik.
        /// </summary>
        private static bool Etap(string tekst, List<int> etapy, int? pusty_wynik, out int? wynik)
        {
            // wynik is set even when the check fails. For "" it gets pusty_wynik and returns true;
            // "abc" returns false; "3" with stages {1,2} gives 3 but returns false; "0" always
            // passes.
            int nr;
            wynik = pusty_wynik;
            if (tekst.Length == 0)
                return true;
            if (!int.TryParse(tekst, out nr))
                return false;
            wynik = nr;
            return nr == 0 || etapy.Contains(nr);
        }

        /// <summary>
        /// Switches to the tab holding the bad data before showing the message. It returns false so
        /// callers can write return Blad(...).
        /// </summary>
        private bool Blad(string komunikat, int strona)
        {
            tabDef.SelectedIndex = strona;
            MessageBox.Show(this, komunikat, "Błąd danych dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private bool Zapisz()
        {
            if (txtsymbol.Text.Trim().Length == 0)
            {
                txtsymbol.Focus();
                // The symbol is not on a grid tab, so the current tab is kept.
                return Blad("Wprowadź symbol dokumentu. Symbol może być używany przy tworzeniu numeru rejestru.", tabDef.SelectedIndex);
            }

            // Etapy obiegu: różne numery większe od 0, każdy z użytkownikiem, grupą lub rolą.
            List<int> etapy = new List<int>();
            // Each entry is {stage, user_id, user_grupa_id, edit flag, return text, handover}. The
            // return text is replaced by a checked number below.
            List<object[]> obieg = new List<object[]>();
            foreach (DataGridViewRow wiersz in gridObieg.Rows)
            {
                if (wiersz.IsNewRow)
                    continue;
                int nr;
                string kto = Tekst(wiersz, "colKto");
                // Rejects a missing or non-numeric stage, stage 0 or less, a repeated number, and
                // empty or unknown participant text, including the null left by Odczyt when no
                // participant matched.
                if (!int.TryParse(Tekst(wiersz, "colEtap"), out nr) || nr <= 0 || etapy.Contains(nr) || !akt_kto.ContainsKey(kto))
                    return Blad("Każdy etap obiegu musi mieć inny numer większy od 0 oraz wskazanego użytkownika, grupę użytkowników lub rolę.", 1);
                etapy.Add(nr);
                obieg.Add(new object[] { nr, akt_kto[kto][0], akt_kto[kto][1], wiersz.Cells["colEdycja"].Value, Tekst(wiersz, "colGoto"), FunSys.PodstawNullStr(wiersz.Cells["colPrzekazanie"].Value, "sugerowane") });
            }
            string bladEtapu = "Numer etapu (edycji pola, powrotu, decyzji) musi być numerem etapu obiegu albo 0.";
            int? etap;
            // Returns are checked only after all stage numbers are known, so a stage may point to
            // a later one. An empty return becomes null; "2" with stages {1,2} becomes 2.
            foreach (object[] poz in obieg)
            {
                if (!Etap((string)poz[4], etapy, null, out etap))
                    return Blad(bladEtapu, 1);
                poz[4] = etap;
            }

            // Pola: nazwa bez gwiazdki (program dodaje ją przy polach wymaganych) i typ z listy.
            List<object[]> pola = new List<object[]>();
            foreach (DataGridViewRow wiersz in gridPola.Rows)
            {
                if (wiersz.IsNewRow)
                    continue;
                string nazwa = Tekst(wiersz, "colNazwa");
                // The type must be one of the column's list items. A stored value outside the
                // list, which DataError leaves in the cell, fails here.
                if (nazwa.Length == 0 || nazwa.IndexOf("*") >= 0 || !colTyp.Items.Contains(Tekst(wiersz, "colTyp")))
                    return Blad("Wprowadź nazwę i typ każdego pola dokumentu. Nazwa pola nie może zawierać znaku *, program dodaje go przy polach wymaganych.", 0);
                // An empty edit stage is stored as 0.
                if (!Etap(Tekst(wiersz, "colEtapEdycja"), etapy, 0, out etap))
                    return Blad(bladEtapu, 0);
                int kolumna;
                // A non-numeric or empty column number is stored as NULL; the required flag is
                // stored as 1 or 0.
                pola.Add(new object[] { nazwa, Tekst(wiersz, "colTyp"), Tekst(wiersz, "colLista"), FunBaza.ToBoolean(wiersz.Cells["colWymagane"].Value) ? 1 : 0,
                    int.TryParse(Tekst(wiersz, "colKolumna"), out kolumna) ? (object)kolumna : null, etap });
            }

            List<object[]> decyzje = new List<object[]>();
            foreach (DataGridViewRow wiersz in gridDecyzje.Rows)
            {
                // Decision rows without acceptance text are skipped even when a stage is filled
                // in.
                if (wiersz.IsNewRow || Tekst(wiersz, "colAkceptacja").Length == 0)
                    continue;
                if (!Etap(Tekst(wiersz, "colDecEtap"), etapy, 0, out etap))
                    return Blad(bladEtapu, 2);
                decyzje.Add(new object[] { etap, Tekst(wiersz, "colAkceptacja") });
            }

            Cursor.Current = Cursors.WaitCursor;
            OleDbConnection con = null;
            OleDbTransaction tran = null;
            try
            {
                FunBaza.TransBegin(ref con, ref tran);
                // With no selected group, 0 is written.
                Wykonaj(con, tran, "UPDATE slo_dokumenty SET nazwa = ?, symbol = ?, grupa_id = ?, tytul = ?, szab_nazwa = ?, szab_html = ? WHERE dok_id = ?",
                    txtnazwa.Text, txtsymbol.Text.Trim(), Convert.ToInt32(cmbgrupa.SelectedValue ?? 0), txttytul.Text, txtszab_nazwa.Text,
                    FunSys.StringCompress(txtszab_html.Text), akt_dokid);
                // All child rows are deleted and reinserted, so lp is renumbered 1, 2, 3 and so on
                // from the current grid order. Any failure later rolls the deletes back with the
                // rest.
                foreach (string tablica in new[] { "slo_dokumenty_pola", "slo_dokumenty_obieg", "slo_dokumenty_decyzje", "slo_dokumenty_pliki" })
                    Wykonaj(con, tran, "DELETE FROM " + tablica + " WHERE dok_id = ?", akt_dokid);
                for (int i = 0; i < pola.Count; i++)
                    Wykonaj(con, tran, "INSERT INTO slo_dokumenty_pola (dok_id, lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                        akt_dokid, i + 1, pola[i][0], pola[i][1], pola[i][2], pola[i][3], pola[i][4], pola[i][5]);
                foreach (object[] poz in obieg)
                    Wykonaj(con, tran, "INSERT INTO slo_dokumenty_obieg (dok_id, etap_lp, user_id, user_grupa_id, edycja, goto_lp, przekazanie) VALUES (?, ?, ?, ?, ?, ?, ?)",
                        akt_dokid, poz[0], poz[1], poz[2], FunBaza.ToBoolean(poz[3]) ? 1 : 0, poz[4], poz[5]);
                for (int i = 0; i < decyzje.Count; i++)
                    Wykonaj(con, tran, "INSERT INTO slo_dokumenty_decyzje (dok_id, lp, etap_lp, akceptacja) VALUES (?, ?, ?, ?)",
                        akt_dokid, i + 1, decyzje[i][0], decyzje[i][1]);
                // A row whose Tag is null gets NULL in plik through Wykonaj.
                for (int i = 0; i < gridPliki.Rows.Count; i++)
                    Wykonaj(con, tran, "INSERT INTO slo_dokumenty_pliki (dok_id, lp, nazwa, plik) VALUES (?, ?, ?, ?)",
                        akt_dokid, i + 1, Tekst(gridPliki.Rows[i], "colPlikNazwa"), gridPliki.Rows[i].Tag);
                tran.Commit();
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the transaction still has a connection. The
                // method then returns false and the form stays open.
                if (tran != null && tran.Connection != null)
                    tran.Rollback();
                FunSys.ErrorHandler(ex, "Błąd zapisu dokumentu", "");
                return false;
            }
            finally
            {
                // The connection is closed on success and on failure.
                if (con != null)
                    con.Close();
                Cursor.Current = Cursors.Default;
            }
            return true;
        }

        /// <summary>
        /// Polecenie w transakcji z parametrami "?" podanymi po kolei (null jako NULL).
        /// </summary>
        private static void Wykonaj(OleDbConnection con, OleDbTransaction tran, string sql, params object[] parametry)
        {
            // OleDb binds parameters by position, so the "?" names are ignored and the argument
            // order must follow the placeholders in the SQL.
            using (OleDbCommand cmd = new OleDbCommand(sql, con, tran))
            {
                foreach (object par in parametry)
                    cmd.Parameters.AddWithValue("?", par ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
