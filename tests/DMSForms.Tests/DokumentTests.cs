/*
 * Tests the document window karFORMS end to end. Each class takes a BazaDokumentow fixture, opens
 * the window as a given user with baza.Otworz, calls its handlers by name through Okna.Wywolaj and
 * reads its controls with Okna.Pole. Results are checked on screen and in the tables, through
 * T-SQL queries run by FunBaza. Steps that can show dialogs run inside Okna.Obsluz, whose extra
 * arguments handle the windows shown, such as the file dialog through Okna.WybierzPlik.
 * Okna.Odpowiedz is set before questions, and Okna.Komunikaty is checked afterwards for the
 * messages shown. Tests of one class share one fixture, so each test uses its own document
 * numbers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class DokumentObiegTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public DokumentObiegTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void NewDocumentGoesThroughItsCirculation()
        {
            // Adds a third field to document type 1: an optional Tak/Nie field whose list value
            // Tak makes it start checked, as the grid's third row shows below.
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_pola (dok_id, lp, nazwa, typ, lista, wymagane, kolumna, etap_edycja) VALUES (1, 3, 'Pilne', 'Tak/Nie', 'Tak', 0, NULL, 0)");
            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butKarNowy_Click", null, EventArgs.Empty));
            Assert.Empty(Okna.Komunikaty);
            // The register number is 001 and the current year, because this is the first document
            // of the register.
            Assert.Equal("001/" + DateTime.Today.Year, Okna.Pole<TextBox>(okno, "txtrej_numer").Text);
            DataGridView pola = Okna.Pole<DataGridView>(okno, "gridPola");
            // The star marks the required field that the second save attempt below refuses to pass
            // over.
            Assert.Equal("Nadawca*", pola.Rows[0].Cells["colParNazwa"].Value);
            ComboBox cmbdo = Okna.Pole<ComboBox>(okno, "cmbdo");
            // The recipient box is prefilled with the next person, Jan Kos.
            Assert.StartsWith("---> ", cmbdo.Text);
            Assert.Contains("Jan Kos", cmbdo.Text);

            // Save checks the document number first and the required fields second. Each check
            // gives a one-item message list, so the messages are counted afresh for each Obsluz
            // call.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "Wprowadź numer dokumentu i spróbuj ponownie." }, Okna.Komunikaty);
            Okna.Pole<TextBox>(okno, "txtdok_numer").Text = "UM/7";
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "Wprowadź wymagane dane i spróbuj ponownie" }, Okna.Komunikaty);
            pola.Rows[0].Cells["colParWartosc"].Value = "Urząd Miasta";
            // Pole nieobowiązkowe bez daty i odznaczone pole Tak/Nie (domyślnie Tak).
            pola.Rows[1].Cells["colParWartosc"].Value = null;
            Assert.Equal(true, pola.Rows[2].Cells["colParWartosc"].Value);
            pola.Rows[2].Cells["colParWartosc"].Value = false;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty));
            Assert.Empty(Okna.Komunikaty);

            // The reader holds the whole result, so it is read and then closed before other
            // queries run.
            var dok = FunBaza.ExecuteReader("SELECT * FROM for_dokumenty");
            Assert.True(dok.Read());
            Assert.Equal("001/" + DateTime.Today.Year, dok["rej_numer"]);
            Assert.Equal("UM/7", dok["dok_numer"]);
            Assert.Equal("Urząd Miasta", dok["dok_pole1"]);
            // user_id_ma is the author, the admin with id 1, and user_id_do is the recipient, Jan
            // with id 2.
            Assert.Equal(1, dok["user_id_ma"]);
            Assert.Equal(2, dok["user_id_do"]);
            dok.Close();
            // The sender's text is also stored as field lp 1 of the document.
            Assert.Equal("Urząd Miasta", FunBaza.ExecuteSelectStr("SELECT wartosc FROM for_dokumenty_pola WHERE lp = 1", ""));
            okno.Close();

            // Jan przyjmuje dokument z listy "Mam do odbioru" i wydaje decyzję.
            okno = baza.Otworz("jan", "ruo2", 2);
            DataGridView lista = Okna.Pole<DataGridView>(okno, "gridFORMS");
            Assert.Equal(1, lista.Rows.Count);
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butKarEdycja_Click", null, EventArgs.Empty));
            Button zapisz = Okna.Pole<Button>(okno, "butZapisz");
            // The save button reads Przyjmuję while the document is still to be accepted.
            Assert.Equal("Przyjmuję", zapisz.Text);
            Okna.Obsluz(() => zapisz.PerformClick());
            Assert.Empty(Okna.Komunikaty);
            // After acceptance Jan holds the document and no recipient is left; a null user_id_do
            // becomes the empty text, giving "2|".
            Assert.Equal("2|", FunBaza.ExecuteSelectStr("SELECT CONVERT(nvarchar(10), user_id_ma) + '|' + COALESCE(CONVERT(nvarchar(10), user_id_do), '') FROM for_dokumenty", ""));
            pola = Okna.Pole<DataGridView>(okno, "gridPola");
            // The unchecked Pilne field was saved as false and comes back so.
            Assert.Equal(false, pola.Rows[2].Cells["colParWartosc"].Value);
            DataGridViewRow decyzja = null;
            // The decision row is found by its Tag rather than its position in the grid.
            foreach (DataGridViewRow wiersz in pola.Rows)
                if (wiersz.Tag.ToString() == "decyzja") decyzja = wiersz;
            Assert.Contains("Akceptuję wydatek", decyzja.Cells["colParNazwa"].Value.ToString());
            decyzja.Cells["colParWartosc"].Value = true;
            // After the decision is checked, the recipient box shows no onward recipient.
            Assert.Equal("(brak dyspozycji)", Okna.Pole<ComboBox>(okno, "cmbdo").Text);
            Okna.Obsluz(() => zapisz.PerformClick());
            Assert.Empty(Okna.Komunikaty);
            Assert.True(FunBaza.ExecuteSelectBool("SELECT tak FROM for_dokumenty_decyzje WHERE for_id = 1", false, false));
            okno.Close();

            // Administrator kończy obieg dokumentu.
            okno = baza.Otworz("admin", "rdx1", 1);
            // The Yes answer goes to the question that ending the circulation asks.
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuFORMSZakoncz_Click", null, EventArgs.Empty));
            Assert.True(FunBaza.ExecuteSelectBool("SELECT dok_obieg_end FROM for_dokumenty WHERE for_id = 1", false, false));
        }
    }

    public class DokumentNadzorTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public DokumentNadzorTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void SuperiorTakesOverCancelsAndArchivesDocuments()
        {
            // Jan creates P1 to P3, so each starts held by Jan (id 2).
            karFORMS okno = baza.Otworz("jan", "rdx1", 1);
            foreach (string numer in new[] { "P1", "P2", "P3" })
                BazaDokumentow.Nowy(okno, numer);
            okno.Close();
            // Both parameters name user 3, which Stan shows as the holder of cancelled and
            // archived documents.
            FunBaza.ExecuteNonQuery("UPDATE db_parametry SET wartosc = '3' WHERE nazwa IN ('UserDoAnuluj', 'UserDoArchiwum')");

            okno = baza.Otworz("admin", "rdx1", 1);
            Okna.Odpowiedz = DialogResult.Yes;
            // P1 is taken over and P2 is cancelled; each action leaves exactly one message.
            foreach (string[] akcja in new[] { new[] { "P1", "mnuFORMSPrzejmij_Click" }, new[] { "P2", "mnuFORMSAnuluj_Click" } })
            {
                BazaDokumentow.Zaznacz(okno, akcja[0]);
                Okna.Odpowiedz = DialogResult.Yes;
                Okna.Obsluz(() => Okna.Wywolaj(okno, akcja[1], null, EventArgs.Empty));
                Assert.Single(Okna.Komunikaty);
            }
            // P1 belongs to the admin and is still in circulation, P2 went to user 3 and ended,
            // and P3 is still with Jan.
            Assert.Equal("1|0,3|1,2|0", Stan());
            // The takeover records the previous holder, Jan, in user_id_od.
            Assert.Equal(2, FunBaza.ExecuteSelectInt("SELECT user_id_od FROM for_dokumenty WHERE dok_numer = 'P1'", 0, 0));

            // An undecided decision keeps a document out of the archive.
            BazaDokumentow.Zaznacz(okno, "P3");
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuFORMSArchiwum_Click", null, EventArgs.Empty));
            // The refusal is the second message of that call.
            Assert.Equal("Nie wszystkie decyzje dokumentu zostały podjęte. Dokument nie może zostać przeniesiony do archiwum.", Okna.Komunikaty[1]);
            // With P3's decisions accepted directly in the table, the second archive attempt
            // succeeds.
            FunBaza.ExecuteNonQuery("UPDATE for_dokumenty_decyzje SET tak = 1 WHERE for_id IN (SELECT for_id FROM for_dokumenty WHERE dok_numer = 'P3')");
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuFORMSArchiwum_Click", null, EventArgs.Empty));
            // P3 now also belongs to user 3 and has ended.
            Assert.Equal("1|0,3|1,3|1", Stan());

            // Przejęcie etapu z dwiema decyzjami: kopie decyzji stają za decyzjami tego etapu.
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_decyzje (dok_id, lp, etap_lp, akceptacja) VALUES (1, 2, 1, 'Akceptuję termin')");
            Okna.Obsluz(() =>
            {
                Okna.Wywolaj(okno, "butKarNowy_Click", null, EventArgs.Empty);
                Okna.Pole<TextBox>(okno, "txtdok_numer").Text = "D4";
                Okna.Pole<DataGridView>(okno, "gridPola").Rows[0].Cells["colParWartosc"].Value = "Nadawca D4";
                Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
            });
            okno = baza.Otworz("jan", "ruo2", 2);
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butKarEdycja_Click", null, EventArgs.Empty));
            Okna.Obsluz(() => Okna.Pole<Button>(okno, "butZapisz").PerformClick());
            okno = baza.Otworz("admin", "rdx1", 1);
            BazaDokumentow.Zaznacz(okno, "D4");
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuFORMSPrzejmij_Click", null, EventArgs.Empty));
            // Jan's two stage-1 decisions keep lp 1 and 2; the takeover adds copies as lp 3 and 4,
            // with etap_lp 2 and user 1.
            Assert.Equal(new[] { "1|1|2", "2|1|2", "3|2|1", "4|2|1" }, FunBaza.TabFromSql("SELECT CONVERT(nvarchar(10), d.lp) + '|' + CONVERT(nvarchar(10), d.etap_lp) + '|' + CONVERT(nvarchar(10), d.user_id) FROM for_dokumenty_decyzje d JOIN for_dokumenty f ON d.for_id = f.for_id WHERE f.dok_numer = 'D4' ORDER BY d.lp", ""));
        }

        private static string Stan()
        {
            // Lists the P documents by number as holder|ended, with the ended flag given as 0 or
            // 1.
            return string.Join(",", FunBaza.TabFromSql("SELECT CONVERT(nvarchar(10), user_id_ma) + '|' + CONVERT(nvarchar(10), dok_obieg_end) FROM for_dokumenty WHERE dok_numer LIKE 'P%' ORDER BY dok_numer", ""));
        }
    }

    public class ZalacznikiTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public ZalacznikiTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void AttachmentsAreAddedScannedOpenedRenamedAndDeleted()
        {
            // Each run gets its own temporary folder through a new GUID.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dms_zal_" + Guid.NewGuid().ToString("N"))).FullName;
            string plik = Path.Combine(folder, "umowa.txt");
            File.WriteAllText(plik, "treść umowy");
            Directory.CreateDirectory(Path.Combine(folder, "skaner"));
            using (Bitmap obraz = new Bitmap(20, 10))
                obraz.Save(Path.Combine(folder, "skaner", "1.png"), ImageFormat.Png);
            Environment.SetEnvironmentVariable("DMS_SKANER", Path.Combine(folder, "skaner"));
            // With JPG set, the scanned page is stored with type .jpg even though the scanner
            // hands over a PNG.
            ParProg.SkanerPlikFormat = "JPG";

            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            ListView pliki = Okna.Pole<ListView>(okno, "lstPliki");
            Okna.Obsluz(() =>
            {
                Okna.Wywolaj(okno, "butKarNowy_Click", null, EventArgs.Empty);
                Okna.Wywolaj(okno, "menuPlikiDodajPlik_Click", null, EventArgs.Empty);
                Okna.Wywolaj(okno, "butSkanuj_Click", null, EventArgs.Empty);
                Okna.Wywolaj(okno, "butSkanDodaj_Click", null, EventArgs.Empty);
                Okna.Pole<TextBox>(okno, "txtdok_numer").Text = "Z1";
                Okna.Pole<DataGridView>(okno, "gridPola").Rows[0].Cells["colParWartosc"].Value = "Kancelaria";
                // Picks the first recipient so the save has one.
                Okna.Pole<ComboBox>(okno, "cmbdo").SelectedIndex = 0;
                Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
            }, Okna.WybierzPlik(plik));
            Assert.Empty(Okna.Komunikaty);
            // Names are stored without the extension and types with the dot; the scanned page is
            // named after its place in the list, Strona 2.
            Assert.Equal("umowa|.txt,Strona 2|.jpg", string.Join(",", FunBaza.TabFromSql("SELECT nazwa + '|' + typ FROM for_dokumenty_pliki ORDER BY lp", "")));
            // File 1 is umowa.txt; its stored bytes read back as the original text.
            Assert.Equal("treść umowy", new StreamReader(FunBaza.DokPlikFromDatabase(1)).ReadToEnd());

            // Otwarcie zapisanego pliku przez pulpit, zmiana nazwy i usunięcie drugiego pliku.
            string zapis = Okna.Pulpit();
            Okna.Wywolaj(okno, "mnuFORMSOdswiez_Click", null, EventArgs.Empty);
            BazaDokumentow.Zaznacz(okno, "Z1");
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butKarEdycja_Click", null, EventArgs.Empty));
            Assert.Equal(2, pliki.Items.Count);
            Okna.Pole<TabControl>(okno, "tabFORMS").SelectedIndex = 1;
            pliki.Items[0].Selected = true;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "lstPliki_DoubleClick", null, EventArgs.Empty));
            // Polls for up to 5 seconds, since the record may be written after the handler
            // returns.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(zapis) && File.ReadAllText(zapis).Contains("umowa.txt"), 5000));
            // The handler is called directly, so the item's own text is set by hand, as the
            // control would do after an edit.
            Okna.Wywolaj(okno, "lstPliki_AfterLabelEdit", pliki, new LabelEditEventArgs(0, "umowa najmu"));
            pliki.Items[0].Text = "umowa najmu";
            pliki.SelectedItems.Clear();
            pliki.Items[1].Selected = true;
            Okna.Wywolaj(okno, "menuPlikiUsun_Click", null, EventArgs.Empty);
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty));
            Assert.Empty(Okna.Komunikaty);
            // After saving, only the renamed first file is left.
            Assert.Equal("umowa najmu|.txt", string.Join(",", FunBaza.TabFromSql("SELECT nazwa + '|' + typ FROM for_dokumenty_pliki ORDER BY lp", "")));
        }
    }

    public class KartotekaTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public KartotekaTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void ListIsFilteredAndSearched()
        {
            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            foreach (string numer in new[] { "F1", "F2", "F3" })
                BazaDokumentow.Nowy(okno, numer);
            // A saved filter whose SQL fragment is appended to the list query; the doubled quotes
            // give 'F1' inside the literal.
            FunBaza.ExecuteNonQuery("INSERT INTO db_filtry (user_id, widok, nazwa, komenda) VALUES (1, 'karFORMS', 'bez F1', ' And d.dok_numer <> ''F1'' ')");
            // The window is opened again so that it loads the new filter, which the combo lists
            // with a leading #.
            okno = baza.Otworz("admin", "rdx1", 1);
            DataGridView lista = Okna.Pole<DataGridView>(okno, "gridFORMS");
            ToolStripComboBox filtr = Okna.Pole<ToolStripComboBox>(okno, "cmbfiltr");
            // Sorts the numbers so that the grid's row order does not matter.
            Func<string> numery = () => string.Join(",", lista.Rows.Cast<DataGridViewRow>().Select(w => w.Cells["dok_numer"].Value).OrderBy(n => n));
            Assert.Equal("F1,F2,F3", numery());

            filtr.SelectedIndex = filtr.FindStringExact("#bez F1");
            Assert.Equal("F2,F3", numery());
            filtr.SelectedIndex = filtr.FindStringExact("Nr dokumentu");
            Okna.Pole<ToolStripTextBox>(okno, "txtfiltr").Text = "F3";
            // For the Nr dokumentu column filter, the text is applied on Enter.
            Okna.Wywolaj(okno, "txtfiltr_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("F3", numery());

            filtr.SelectedIndex = 0;
            Okna.Wywolaj(okno, "butKarZnajdz_Click", null, EventArgs.Empty);
            // The search panel is looked up by name among the controls of pan_panel.
            panZnajdz znajdz = (panZnajdz)Okna.Pole<Panel>(okno, "pan_panel").Controls["panZnajdz"];
            Okna.Pole<TextBox>(znajdz, "txtSzukaj").Text = "F2";
            Okna.Pole<Button>(znajdz, "butSzukaj").PerformClick();
            Assert.Equal("F2", lista.SelectedRows[0].Cells["dok_numer"].Value);
        }
    }

    public class KartotekaPrzyciskiTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public KartotekaPrzyciskiTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void OwnNewDocumentCanBeDeleted()
        {
            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            BazaDokumentow.Nowy(okno, "U1");
            Okna.Wywolaj(okno, "mnuFORMSOdswiez_Click", null, EventArgs.Empty);
            ToolStripButton usun = Okna.Pole<ToolStripButton>(okno, "butKarUsun");
            // Delete is enabled for a new document of one's own.
            Assert.True(usun.Enabled);
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => usun.PerformClick());
            // A deleted document gives no row, so the default empty text comes back.
            Assert.Equal("", FunBaza.ExecuteSelectStr("SELECT dok_numer FROM for_dokumenty WHERE dok_numer = 'U1'", ""));
        }

        [Fact]
        public void DocumentPreviewPanelIsWideEnoughForThePage()
        {
            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            BazaDokumentow.Nowy(okno, "W1");
            Okna.Wywolaj(okno, "mnuFORMSOdswiez_Click", null, EventArgs.Empty);
            BazaDokumentow.Zaznacz(okno, "W1");
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuFORMSWydrukDok_Click", null, EventArgs.Empty));
            Assert.Empty(Okna.Komunikaty);
            // The preview panel takes half the MDI parent's width, e.g. 600 for a parent 1200
            // pixels wide.
            Assert.Equal(okno.MdiParent.Width / 2, Okna.Pole<Panel>(okno, "pan_panel").Width);
        }

        [Fact]
        public void SeveralFilesAreAddedAtOnceAndLaterAddsWork()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dms_zal_" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (string nazwa in new[] { "a.png", "c.png" })
                using (Bitmap obraz = new Bitmap(20, 10))
                    obraz.Save(Path.Combine(folder, nazwa), ImageFormat.Png);
            File.WriteAllText(Path.Combine(folder, "b.txt"), "nie obraz");
            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butKarNowy_Click", null, EventArgs.Empty));
            Okna.Pole<TabControl>(okno, "tabFORMS").SelectedIndex = 1;
            // The dialog is handled twice: first with the folder, then with the quoted names
            // "a.png" "b.txt", the form a file dialog uses for several files.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "menuPlikiDodajPlik_Click", null, EventArgs.Empty), okno2 => { Okna.WybierzPlik(folder)(okno2); Okna.WybierzPlik("\"a.png\" \"b.txt\"")(okno2); });
            Assert.NotNull(Okna.Pole<PictureBox>(okno, "pboxPodglad").Image);
            // Podgląd przechodzi na b.txt (nie obraz: pusty podgląd), potem dodany zostaje c.png.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "menuPlikiDodajPlik_Click", null, EventArgs.Empty), Okna.WybierzPlik(Path.Combine(folder, "c.png")));
            // Items show names without extensions in the order added: a and b from the first
            // dialog, c from the second.
            Assert.Equal("a,b,c", string.Join(",", Okna.Pole<ListView>(okno, "lstPliki").Items.Cast<ListViewItem>().Select(i => i.Text)));
        }

        [Fact]
        public void StoredImageIsOpenedWithFromThePreviewMenu()
        {
            string obraz = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dms_zal_" + Guid.NewGuid().ToString("N"))).FullName, "skan.png");
            using (Bitmap bitmapa = new Bitmap(20, 10))
                bitmapa.Save(obraz, ImageFormat.Png);
            byte[] zawartosc = File.ReadAllBytes(obraz);
            karFORMS okno = baza.Otworz("admin", "rdx1", 1);
            Okna.Obsluz(() =>
            {
                Okna.Wywolaj(okno, "butKarNowy_Click", null, EventArgs.Empty);
                Okna.Wywolaj(okno, "menuPlikiDodajPlik_Click", null, EventArgs.Empty);
                Okna.Pole<TextBox>(okno, "txtdok_numer").Text = "O1";
                Okna.Pole<DataGridView>(okno, "gridPola").Rows[0].Cells["colParWartosc"].Value = "Kancelaria";
                Okna.Pole<ComboBox>(okno, "cmbdo").SelectedIndex = 0;
                Okna.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
            }, Okna.WybierzPlik(obraz));
            // The source file is deleted, so the file opened later can only come from what was
            // stored.
            File.Delete(obraz);
            string zapis = Okna.Pulpit();
            Okna.Wywolaj(okno, "mnuFORMSOdswiez_Click", null, EventArgs.Empty);
            BazaDokumentow.Zaznacz(okno, "O1");
            Okna.Obsluz(() => Okna.Wywolaj(okno, "butKarEdycja_Click", null, EventArgs.Empty));
            Okna.Pole<TabControl>(okno, "tabFORMS").SelectedIndex = 1;
            Okna.Pole<ListView>(okno, "lstPliki").Items[0].Selected = true;
            Assert.NotNull(Okna.Pole<PictureBox>(okno, "pboxPodglad").Image);
            Okna.Obsluz(() => Okna.Wywolaj(okno, "menuObrazOtworzZ_Click", null, EventArgs.Empty));
            Assert.Empty(Okna.Komunikaty);
            // Waits until the record ends with an empty line; its first line is the command and
            // its second the path of the file handed to it.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(zapis) && File.ReadAllText(zapis).EndsWith("\n\n"), 5000));
            string[] wpis = File.ReadAllLines(zapis);
            Assert.Equal("xdg-open", wpis[0]);
            // The opened copy holds the same bytes as the deleted source.
            Assert.Equal(zawartosc, File.ReadAllBytes(wpis[1]));
        }
    }
}
