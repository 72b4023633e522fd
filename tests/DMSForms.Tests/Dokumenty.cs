/*
 * Builds a test database on top of Baza with one register, one document type with two fields, one
 * workflow stage with a decision, three users and their access rows. It also drives a karFORMS
 * register window through its own event handlers. Otworz logs a user in and returns a window
 * hosted in a small MDI main form it builds, and Nowy and Zaznacz then act on that window. Each
 * window step runs inside Okna.Obsluz and is followed by a check that Okna.Komunikaty stayed
 * empty, so any message the window raises fails the test.
 */
using System;
using System.Windows.Forms;

namespace DMSForms.Tests
{
    /// <summary>
    /// Baza z rejestrem "Pisma" (numeracja Numer[3]/Rok[4]), dokumentem "Pismo" z dwoma polami,
    /// etapem obiegu do użytkownika Jan i decyzją na tym etapie; użytkownicy admin, Jan i Ewa.
    /// </summary>
    public class BazaDokumentow : Baza
    {
        /// <summary>
        /// The base constructor runs before this one, so these statements work on the database Baza
        /// has already prepared; user 1 is updated, not inserted.
        /// </summary>
        public BazaDokumentow()
        {
            // The rows are linked by id: the fields and workflow belong to document 1, the stage-1
            // row routes to user 2, and the decision is attached to stage 1. The result of
            // ExecuteNonQuery is ignored, so a failed statement does not stop the rest of the
            // setup.
            foreach (string sql in new[] {
                "UPDATE db_users SET symbol = 'ADM' WHERE user_id = 1",
                "INSERT INTO db_users_grupy (grupa_id, nazwa, symbol) VALUES (1, 'Sekretariat', 'SEK')",
                "INSERT INTO db_users (user_id, nazwa, login, symbol, grupa_id, haslo) VALUES (2, 'Jan Kos', 'jan', 'JK', 1, '')",
                "INSERT INTO db_users (user_id, nazwa, login, symbol, grupa_id, haslo) VALUES (3, 'Ewa Nowak', 'ewa', 'EN', 1, '')",
                "INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, dokumenty, numer_szablon, numer_separator, numer_zerowanie, modyfikacja) VALUES (1, 'Pisma', 'PI', 0, '1', 'Numer[3]/Rok[4]', '/', 'R', 'MA')",
                "INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id, tytul) VALUES (1, 'Pismo', 'PS', 0, 'Pismo przychodzące')",
                "INSERT INTO slo_dokumenty_pola (dok_id, lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja) VALUES (1, 1, 'Nadawca', 'Tekst[60]', '', 1, 1, 0)",
                "INSERT INTO slo_dokumenty_pola (dok_id, lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja) VALUES (1, 2, 'Data wpływu', 'Data', '@AktualnaData', 0, 2, 0)",
                "INSERT INTO slo_dokumenty_obieg (dok_id, etap_lp, user_id, user_grupa_id, edycja, przekazanie) VALUES (1, 1, 2, 0, 1, 'sugerowane')",
                "INSERT INTO slo_dokumenty_decyzje (dok_id, lp, etap_lp, akceptacja) VALUES (1, 1, 1, 'Akceptuję wydatek')" })
                FunBaza.ExecuteNonQuery(sql);
            // This writes 3 users × 4 tables = 12 access rows, all 'wszystkie'. Only user 1 on
            // db_users gets 'nadrzędny'; every other row gets an empty string.
            for (int user = 1; user <= 3; user++)
                foreach (string tablica in new[] { "for_rejestry", "for_rejestry_wpr", "db_users", "db_users_do" })
                    FunBaza.ExecuteNonQuery("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + user + ", '" + tablica + "', 'wszystkie', '" + (user == 1 && tablica == "db_users" ? "nadrzędny" : "") + "')");
        }

        /// <summary>
        /// Nowy dokument zapisany w oknie rejestru, bez dyspozycji (zostaje u wprowadzającego).
        /// </summary>
        public static void Nowy(karFORMS okno, string numer)
        {
            // The order matters: the new-document click comes first, then the fields are filled,
            // then the save click.
            Okna.Obsluz(() =>
            {
                Okna.Wywolaj(okno, "butKarNowy_Click", null, EventArgs.Empty);
                Okna.Pole<TextBox>(okno, "txtdok_numer").Text = numer;
                // Row 0 is the field set up with lp 1 and marked required, so it gets a value
                // built from the number, e.g. numer "7" gives "Nadawca 7".
                Okna.Pole<DataGridView>(okno, "gridPola").Rows[0].Cells["colParWartosc"].Value = "Nadawca " + numer;
                Okna.Pole<ComboBox>(okno, "cmbdo").SelectedIndex = 0;
                Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
            });
            // This runs after Obsluz returns, so any message shown during creating or saving fails
            // the test.
            Xunit.Assert.Empty(Okna.Komunikaty);
        }

        /// <summary>
        /// Zaznaczenie w kartotece wiersza dokumentu o danym numerze.
        /// </summary>
        public static void Zaznacz(karFORMS okno, string numer)
        {
            // Clearing the selection first leaves only the matching rows selected. Every row whose
            // dok_numer text equals numer is selected, none if nothing matches, and a null cell
            // makes ToString throw.
            DataGridView lista = Okna.Pole<DataGridView>(okno, "gridFORMS");
            lista.ClearSelection();
            foreach (DataGridViewRow wiersz in lista.Rows)
                if (wiersz.Cells["dok_numer"].Value.ToString() == numer) wiersz.Selected = true;
        }

        /// <summary>
        /// Zalogowanie użytkownika i okno rejestru dla węzła menu, otwarte tak, jak okno główne
        /// otwiera je przy wyborze węzła (konstruktor, Show, UstawRejestr).
        /// </summary>
        private static Form glowne;

        /// <summary>
        /// The static field glowne is shared by all instances, so each call disposes the previous
        /// main form and only the latest window stays alive. tag must have at least three
        /// characters, because characters 0, 1 and 2 are passed as separate arguments; e.g. "ABC"
        /// gives "A", "B", "C", and a shorter tag makes Substring throw.
        /// </summary>
        public karFORMS Otworz(string login, string tag, int id)
        {
            // The login uses an empty password, and the user and report parameters are read before
            // any window exists.
            Baza.Zaloguj(Nazwa, login, "");
            ParBaza.OdczytUser(login);
            ParBaza.OdczytRaport();
            // Okno główne poprzedniego otwarcia jest zamykane razem z jego oknami.
            if (glowne != null)
                glowne.Dispose();
            // Both panels are hidden, and the tree holds a single node whose text and Tag are both
            // tag; that node is selected, as the window is opened for the chosen node.
            glowne = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            Panel wczytaj = new Panel { Dock = DockStyle.Left, Visible = false };
            Panel panel = new Panel { Dock = DockStyle.Right, Visible = false };
            TreeView drzewo = new TreeView { Dock = DockStyle.Left };
            glowne.Controls.AddRange(new Control[] { wczytaj, panel, drzewo });
            TreeNode wezel = drzewo.Nodes.Add(tag);
            wezel.Tag = tag;
            drzewo.SelectedNode = wezel;
            karFORMS okno = null;
            Okna.Obsluz(() =>
            {
            glowne.Show();
            okno = new karFORMS(wczytaj, panel, drzewo, id, tag, tag, tag, tag.Substring(0, 1), 0, tag.Substring(1, 1), tag.Substring(2, 1), 0, "", "");
            // WinForms only accepts an MdiParent that is an MDI container, which is why glowne
            // sets IsMdiContainer.
            okno.MdiParent = glowne;
            okno.WindowState = FormWindowState.Maximized;
            okno.Show();
            // These are the constructor's arguments without the two panels and the tree, with
            // false added at the end.
            okno.UstawRejestr(id, tag, tag, tag, tag.Substring(0, 1), 0, tag.Substring(1, 1), tag.Substring(2, 1), 0, "", "", false);
            });
            Xunit.Assert.Empty(Okna.Komunikaty);
            return okno;
        }
    }
}
