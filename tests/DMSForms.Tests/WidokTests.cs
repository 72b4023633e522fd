/*
 * Checks the karWIDOK views over document data. Each view kind must list the seeded rows. A saved
 * filter must be storable, reapplied after reopening, changed without saving and then deleted. The
 * grid column look must be savable and resettable. The constructor reseeds register 1 with two
 * documents before every test, and Widok opens a view inside a throwaway MDI form whose tree has
 * one node named after the view kind. Private event handlers are called through Okna.Wywolaj, and
 * message boxes are answered through Okna.Obsluz and Okna.Odpowiedz.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class WidokTests : IClassFixture<Baza>
    {
        public WidokTests(Baza baza)
        {
            // Seed data: document 1 has fields Kwota 100 and Opis Zakup, one accepted decision and
            // one flow step. Document 2 has Kwota 250 and one attached file. The expected column
            // values below come from these rows.
            foreach (string t in new[] { "for_rejestry", "slo_dokumenty", "for_dokumenty", "for_dokumenty_pola", "for_dokumenty_decyzje", "for_dokumenty_pliki", "for_dokumenty_obieg", "db_filtry" })
                FunBaza.ExecuteNonQuery("DELETE FROM " + t);
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, modyfikacja) VALUES (1, 'Rejestr pism', 'RP', 0, 'MA')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id) VALUES (1, 'Pismo', 'PI', 0)");
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, user_id_wpr, user_id_od, user_id_ma) VALUES "
                + "(1, 1, '1/2024', '0000000000000000001', '2024-01-02', 1, '2024-01-02', 1, 1, 1), (2, 1, '2/2024', '0000000000000000002', '2024-01-03', 1, '2024-01-03', 1, 1, 1)");
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_pola (for_id, lp, nazwa, wartosc) VALUES (1, 1, 'Kwota', '100'), (1, 2, 'Opis', 'Zakup'), (2, 1, 'Kwota', '250')");
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_decyzje (for_id, lp, obieg_lp, user_id, akceptacja, tak) VALUES (1, 1, 1, 1, 'Zatwierdzam', 1)");
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_pliki (plik_id, for_id, lp, user_id, nazwa, typ, data) VALUES (1, 2, 1, 1, 'Skan umowy', '.jpg', '2024-01-03')");
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_obieg (for_id, lp, obieg_lp, user_id_ma, user_id_do, data_ma, uwagi_ma) VALUES (1, 1, 1, 1, 1, '2024-01-02', 'Do akceptacji')");
        }

        /// <summary>
        /// Widok jak z menu okna głównego: okno MDI z panelami i menu, w którym wybrany jest widok.
        /// </summary>
        private static karWIDOK Widok(string rodzaj)
        {
            Form mdi = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            Panel wczytaj = new Panel { Dock = DockStyle.Right, Visible = false }, panel = new Panel { Dock = DockStyle.Right, Visible = false };
            TreeView tree = new TreeView { Dock = DockStyle.Left };
            // The view kind reaches karWIDOK twice: as the selected tree node and as the rodzaj
            // argument.
            tree.SelectedNode = tree.Nodes.Add(rodzaj);
            mdi.Controls.AddRange(new Control[] { wczytaj, panel, tree });
            mdi.Show();
            karWIDOK okno = new karWIDOK(wczytaj, panel, tree, rodzaj) { MdiParent = mdi };
            okno.Show();
            // Loading runs inside Obsluz, and the assert message joins the captured texts, so a
            // failed load shows what the program reported.
            Okna.Obsluz(() => okno.UstawWidok(rodzaj, "1"));
            Assert.True(Okna.Komunikaty.Count == 0, string.Join("\n", Okna.Komunikaty));
            return okno;
        }

        private static string[] Kolumna(karWIDOK okno, string kolumna)
        {
            // ToString is called on every cell value, so the column must hold no null cell.
            return Okna.Pole<DataGridView>(okno, "gridWIDOK").Rows.Cast<DataGridViewRow>().Select(w => w.Cells[kolumna].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Pola dokumentów lists the field rows of both documents in seed order: Kwota, Opis,
        /// Kwota. The decision view shows tak = 1 as Tak.
        /// </summary>
        [Theory]
        [InlineData("Pola dokumentów", "p__nazwa", "Kwota,Opis,Kwota")]
        [InlineData("Decyzje, akceptacje", "booltak", "Tak")]
        [InlineData("Załączone pliki", "p__nazwa", "Skan umowy")]
        [InlineData("Obieg dokumentów", "uwagi_ma", "Do akceptacji")]
        public void ViewListsItsRows(string rodzaj, string kolumna, string wartosci)
        {
            karWIDOK okno = Widok(rodzaj);
            Assert.Equal(wartosci.Split(','), Kolumna(okno, kolumna));
            okno.MdiParent.Close();
        }

        [Fact]
        public void SavedFilterIsListedAppliedReopenedAndDeleted()
        {
            karWIDOK okno = Widok("Pola dokumentów");
            ToolStripComboBox cmbfiltr = Okna.Pole<ToolStripComboBox>(okno, "cmbfiltr");
            // The filter dialog is found in OpenForms right after the call, without Obsluz, so it
            // opens without blocking. Single fails if an earlier dialog is still open.
            Okna.Wywolaj(okno, "butzastosuj_Click", null, null);
            dlgFiltr dlg = Application.OpenForms.OfType<dlgFiltr>().Single();
            DataGridView warunki = Okna.Pole<DataGridView>(dlg, "gridWarunki");
            // Saving without a name yields exactly one message asking for a name.
            Okna.Obsluz(() => Okna.Wywolaj(dlg, "butZapisz_Click", null, null));
            Assert.Equal(new[] { "Wprowadź nazwę, pod którą filtr zostanie zapisany." }, Okna.Komunikaty);

            Okna.Pole<TextBox>(dlg, "txtnazwa").Text = "Kwoty od 200";
            // The two conditions are field name = Kwota and value >= 200. Of the rows Kwota 100,
            // Opis Zakup and Kwota 250, only 250 remains.
            warunki.Rows.Add("Nazwa pola", "=", "Kwota");
            warunki.Rows.Add("Wartość pola", ">=", "200");
            Okna.Obsluz(() => Okna.Wywolaj(dlg, "butZapisz_Click", null, null));
            Assert.Empty(Okna.Komunikaty);
            // A saved filter appears in cmbfiltr under its name prefixed with #.
            Assert.Equal("#Kwoty od 200", cmbfiltr.Text);
            Assert.Equal(new[] { "250" }, Kolumna(okno, "wartosc"));
            dlg.Close();

            // Filtr wybrany z listy po ponownym otwarciu widoku; dialog pokazuje jego warunki.
            okno.MdiParent.Close();
            okno = Widok("Pola dokumentów");
            cmbfiltr = Okna.Pole<ToolStripComboBox>(okno, "cmbfiltr");
            // Selecting the saved filter by its exact text applies it at once, without the dialog.
            cmbfiltr.SelectedIndex = cmbfiltr.FindStringExact("#Kwoty od 200");
            Assert.Equal(new[] { "250" }, Kolumna(okno, "wartosc"));
            Okna.Wywolaj(okno, "butzastosuj_Click", null, null);
            dlg = Application.OpenForms.OfType<dlgFiltr>().Single();
            warunki = Okna.Pole<DataGridView>(dlg, "gridWarunki");
            // Row 1 is the second condition, so the reopened dialog must show the value condition
            // as saved.
            Assert.Equal(new object[] { "Wartość pola", ">=", "200" }, warunki.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

            // Zmieniony warunek zastosowany bez zapisu, potem filtr usunięty.
            warunki.Rows[1].Cells["colWartosc"].Value = "1";
            // The value is now 1 and applied without saving, so the combo shows #tymczasowy. Both
            // Kwota rows pass (100 and 250), while Opis stays out through the name condition.
            Okna.Wywolaj(dlg, "butZastosuj_Click", null, null);
            Assert.Equal("#tymczasowy", cmbfiltr.Text);
            Assert.Equal(new[] { "100", "250" }, Kolumna(okno, "wartosc"));
            Okna.Odpowiedz = DialogResult.Yes;
            // Yes answers the delete confirmation. The filter then leaves the combo and db_filtry,
            // and the view drops back to (brak).
            Okna.Obsluz(() => Okna.Wywolaj(dlg, "butUsun_Click", null, null));
            Assert.Equal("(brak)", cmbfiltr.Text);
            Assert.Equal(-1, cmbfiltr.FindStringExact("#Kwoty od 200"));
            Assert.False(FunBaza.Exists("SELECT * FROM db_filtry"));
            // Three rows is the unfiltered list: Kwota 100, Opis Zakup and Kwota 250.
            Assert.Equal(3, Kolumna(okno, "wartosc").Length);
            okno.MdiParent.Close();
        }

        [Fact]
        public void GridLookIsSavedRestoredAndReset()
        {
            karWIDOK okno = Widok("Obieg dokumentów");
            DataGridView grid = Okna.Pole<DataGridView>(okno, "gridWIDOK");
            grid.Columns["uwagi_ma"].Width = 321;
            grid.Columns["uwagi_ma"].DisplayIndex = 3;
            Okna.Odpowiedz = DialogResult.Yes;
            // Answering Yes saves the changed width 321 and display index 3. The reload below must
            // restore both.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuWIDOKWyglad_Click", null, null));

            okno.UstawWidok("Obieg dokumentów", "1");
            Assert.Equal(new[] { 321, 3 }, new[] { grid.Columns["uwagi_ma"].Width, grid.Columns["uwagi_ma"].DisplayIndex });

            Okna.Odpowiedz = DialogResult.No;
            // Answering No resets the look. After the reload, uwagi_ma has lost width 321 and is
            // back at the last display index, Columns.Count - 1.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuWIDOKWyglad_Click", null, null));
            okno.UstawWidok("Obieg dokumentów", "1");
            Assert.NotEqual(321, grid.Columns["uwagi_ma"].Width);
            Assert.Equal(grid.Columns.Count - 1, grid.Columns["uwagi_ma"].DisplayIndex);
            okno.MdiParent.Close();
        }
    }
}
