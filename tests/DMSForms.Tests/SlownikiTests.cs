/*
 * Drives the contractor and representative dictionary windows through add, edit and delete the way
 * a user would. It checks both the grid and the stored rows, and also that a row picked in a
 * dictionary fills a document field. Each window is hosted in a throwaway MDI form that has two
 * hidden side panels. Every click that may raise a message box runs inside Okna.Obsluz, and the
 * asserts then name exactly which messages were expected.
 */
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class SlownikiTests : IClassFixture<Baza>
    {
        public SlownikiTests(Baza baza)
        {
            // The Baza fixture is shared by all tests of the class, so these tables are emptied
            // before each test. The fixed ids asserted below rely on that.
            foreach (string t in new[] { "slo_kontrahenci", "slo_kontrahenci_grupy", "slo_przedstawiciele", "slo_dokumenty", "slo_dokumenty_pola", "for_rejestry" })
                FunBaza.ExecuteNonQuery("DELETE FROM " + t);
        }

        /// <summary>
        /// Okno słownika jak z menu Słowniki: okno MDI okna głównego z panelami wczytywania i zasobnika.
        /// </summary>
        private static T Otworz<T>(System.Func<Panel, Panel, Form, T> nowe) where T : Form
        {
            Form mdi = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            // Both panels are right-docked and hidden. They are passed to the window, and keeping
            // wczytaj lets a test find later the form the window places there.
            Panel wczytaj = new Panel { Dock = DockStyle.Right, Visible = false }, panel = new Panel { Dock = DockStyle.Right, Visible = false };
            mdi.Controls.AddRange(new Control[] { wczytaj, panel });
            // The parent is shown before the child gets MdiParent and Maximized, so the child
            // opens inside a visible MDI client.
            mdi.Show();
            T okno = nowe(wczytaj, panel, mdi);
            okno.MdiParent = mdi;
            okno.WindowState = FormWindowState.Maximized;
            // Show and DoEvents run inside Obsluz, so a message box raised while the window loads
            // its data is captured. None is allowed.
            Okna.Obsluz(() => { okno.Show(); Application.DoEvents(); });
            Assert.Empty(Okna.Komunikaty);
            return okno;
        }

        /// <summary>
        /// Karta wiersza: Nowy (wiersz -1) albo Popraw, pola karty, Zapisz.
        /// </summary>
        private static void Zapisz(Form okno, string grid, int wiersz, params string[] pola)
        {
            // A negative row means a new record. Otherwise the row is selected first, so
            // butKarEdycja opens that record.
            if (wiersz < 0)
                Okna.Pole<ToolStripButton>(okno, "butKarNowy").PerformClick();
            else
            {
                Okna.Pole<DataGridView>(okno, grid).Rows[wiersz].Selected = true;
                Okna.Pole<ToolStripButton>(okno, "butKarEdycja").PerformClick();
            }
            // pola holds name and value pairs and must have an even length. For example,
            // "txtnazwa", "Hurtownia Żak" sets the txtnazwa field's text.
            for (int i = 0; i < pola.Length; i += 2)
            {
                Control pole = Okna.Pole<Control>(okno, pola[i]);
                // Combo boxes are set by stored key through FunBaza.ComboBoxSetValue, such as
                // group id "1" or contractor id "7", not by their shown text.
                if (pole is ComboBox)
                    FunBaza.ComboBoxSetValue((ComboBox)pole, pola[i + 1]);
                else
                    pole.Text = pola[i + 1];
            }
            // Saving runs inside Obsluz so that validation messages are captured. A valid card
            // must produce none.
            Okna.Obsluz(() => Okna.Pole<Button>(okno, "butZapisz").PerformClick());
            Assert.Empty(Okna.Komunikaty);
        }

        /// <summary>
        /// Always deletes the first row and then expects an empty grid, so callers must leave
        /// exactly one row. Odpowiedz = Yes answers the single confirmation box, and Obsluz puts
        /// Odpowiedz back to OK afterwards.
        /// </summary>
        private static void Usun(Form okno, string grid)
        {
            Okna.Pole<DataGridView>(okno, grid).Rows[0].Selected = true;
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Pole<ToolStripButton>(okno, "butKarUsun").PerformClick());
            Assert.Single(Okna.Komunikaty);
            Assert.Equal(0, Okna.Pole<DataGridView>(okno, grid).Rows.Count);
        }

        [Fact]
        public void ContractorIsAddedEditedAndDeleted()
        {
            // The grid's g__nazwa column is expected to show this group's name, Hurtownie, for the
            // contractor saved in group 1.
            FunBaza.ExecuteNonQuery("INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) VALUES (1, 'Hurtownie')");
            karSWKON kon = Otworz((w, p, m) => new karSWKON(w, p, m, 0));
            DataGridView grid = Okna.Pole<DataGridView>(kon, "gridKON");

            Zapisz(kon, "gridKON", -1, "cmbgrupa", "1", "txtnazwa", "Hurtownia Żak", "txtmiejscowosc", "Łódź", "txttelefon", "42 111");
            Assert.Equal("Hurtownie", grid.Rows[0].Cells["g__nazwa"].Value);
            // A freshly inserted contractor carries wpr_user_id 1 and no mod_data.
            Assert.Equal("Łódź", FunBaza.ExecuteSelectStr("SELECT miejscowosc FROM slo_kontrahenci WHERE kon_id = 1 And grupa_id = 1 And wpr_user_id = 1 And mod_data IS NULL", ""));

            Zapisz(kon, "gridKON", 0, "txtnazwa", "Hurtownia Żak i syn");
            Assert.Equal("Hurtownia Żak i syn", grid.Rows[0].Cells["s__nazwa"].Value);
            // Editing sets mod_user_id and mod_data and keeps the columns not touched, such as
            // telefon 42 111.
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT mod_user_id FROM slo_kontrahenci WHERE kon_id = 1 And telefon = '42 111' And mod_data IS NOT NULL", 0, 0));

            Usun(kon, "gridKON");
            Assert.False(FunBaza.Exists("SELECT * FROM slo_kontrahenci"));
            kon.Close();
        }

        [Fact]
        public void RepresentativeIsAddedEditedAndDeletedWithContractorData()
        {
            // The grid address is expected as kodpocz, miejscowosc and ulica joined by spaces:
            // 90-001 Łódź Piotrkowska 1.
            FunBaza.ExecuteNonQuery("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, kodpocz, miejscowosc, ulica, telefon, wpr_data) VALUES (7, 0, 'Żak', '90-001', 'Łódź', 'Piotrkowska 1', '42 111', GETDATE())");
            karSWPRZ prz = Otworz((w, p, m) => new karSWPRZ(w, p, m, 0));
            DataGridView grid = Okna.Pole<DataGridView>(prz, "gridPRZ");

            Zapisz(prz, "gridPRZ", -1, "cmbkontrahent", "7", "txtnazwa", "Jan Kowalski", "txtstanowisko", "Prezes");
            Assert.Equal("90-001 Łódź Piotrkowska 1", grid.Rows[0].Cells["kon_adres"].Value);
            // The contractor's name and phone are expected to be copied into the representative
            // row on save. wpr_user_id is converted to text so it can be concatenated.
            Assert.Equal("Żak|42 111|1", FunBaza.ExecuteSelectStr("SELECT kon_nazwa + '|' + kon_telefon + '|' + CONVERT(nvarchar(10), wpr_user_id) FROM slo_przedstawiciele WHERE przed_id = 1 And kon_id = 7", ""));

            Zapisz(prz, "gridPRZ", 0, "txttelefon", "600 100 200");
            Assert.Equal("600 100 200", grid.Rows[0].Cells["s__telefon"].Value);
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT mod_user_id FROM slo_przedstawiciele WHERE stanowisko = 'Prezes' And mod_data IS NOT NULL", 0, 0));

            Usun(prz, "gridPRZ");
            Assert.False(FunBaza.Exists("SELECT * FROM slo_przedstawiciele"));
            prz.Close();
        }

        [Theory]
        [InlineData("butDokKontrahent", "karSWKON", "@SłownikKontrahentNazwa, NIP @SłownikKontrahentNIP", "Żak, NIP 725-00-11-222")]
        [InlineData("butDokPrzedstawiciel", "karSWPRZ", "@SłownikPrzedstawicielNazwa, tel. @SłownikPrzedstawicielTelefon", "Jan Kowalski, tel. 600 100 200")]
        public void RowPickedInDictionaryLandsInDocumentFields(string przycisk, string slownik, string lista, string wartosc)
        {
            // ParProg is static and shared by later tests, so the test sets Premium here and puts
            // back Standard at its end.
            ParProg.ProgramWersja = "Premium";
            FunBaza.ExecuteNonQuery("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, nip, wpr_data) VALUES (3, 0, 'Żak', '725-00-11-222', GETDATE())");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_przedstawiciele (przed_id, grupa_id, nazwa, telefon, wpr_data) VALUES (5, 0, 'Jan Kowalski', '600 100 200', GETDATE())");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id) VALUES (1, 'Zamówienie', 'ZAM', 0)");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_pola (dok_id, lp, nazwa, typ, lista) VALUES (1, 1, 'Dostawca', 'Tekst', '" + lista + "')");
            // The dokumenty value '1' ties register 1 to document type 1, whose single field
            // Dostawca carries the list template.
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, modyfikacja, dokumenty) VALUES (1, 'Zamówienia', 'ZA', 0, 'MA', '1')");
            Panel wczytaj = null;
            // The wczytaj panel is captured so the dictionary window opened later can be found
            // among its controls.
            karFORMS dok = Otworz((w, p, m) => { wczytaj = w; return new karFORMS(w, p, new TreeView(), 1, "rdx1", "Zamówienia", "Zamówienia", "r", 0, "d", "x", 0, "", ""); });
            Okna.Obsluz(() =>
            {
                // Setting the register, creating a new document and opening the dictionary run
                // inside one Obsluz, so any message from the three steps is caught.
                dok.UstawRejestr(1, "rdx1", "Zamówienia", "Zamówienia", "r", 0, "d", "x", 0, "", "", false);
                Okna.Pole<ToolStripButton>(dok, "butKarNowy").PerformClick();
                Okna.Pole<ToolStripButton>(dok, przycisk).PerformClick();
            });
            Assert.Empty(Okna.Komunikaty);
            // Controls[string] looks a control up by Name, so the dictionary window must be added
            // to wczytaj named after its class.
            Form wybor = (Form)wczytaj.Controls[slownik];

            Okna.Pole<ToolStripButton>(wybor, "butKarWybierz").PerformClick();
            Assert.Equal(wartosc, Okna.Pole<DataGridView>(dok, "gridPola").Rows[0].Cells["colParWartosc"].Value);
            Assert.True(wybor.IsDisposed);
            // After the pick, wczytaj must be hidden again and splitFORMS must keep Panel1
            // expanded.
            Assert.False(wczytaj.Visible || Okna.Pole<SplitContainer>(dok, "splitFORMS").Panel1Collapsed);
            dok.Close();
            ParProg.ProgramWersja = "Standard";
        }
    }
}
