/*
 * Checks the printout panel: report windows opened the way the Reports menu opens them, a document
 * printed straight to a file, the find panel, and conversion of an image to PDF. Reports are
 * checked by the page count of the preview control and by text that pdftotext extracts from the
 * exported file, so that tool must be on PATH. xUnit builds the class anew for each test, so the
 * constructor reloads report settings and empties the tables the tests fill before every test,
 * while the fixture database is shared.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoolPrintPreview;
using Xunit;

namespace DMSForms.Tests
{
    public class WydrukTests : IClassFixture<Baza>
    {
        public WydrukTests(Baza baza)
        {
            ParProg.OdczytStart();
            // Report settings are read and the tables cleared inside Obsluz, so any message box
            // raised here is answered instead of blocking.
            Okna.Obsluz(() =>
            {
                ParBaza.OdczytRaport();
                foreach (string t in new[] { "for_rejestry_grupy", "for_rejestry", "db_users_grupy", "slo_dokumenty_grupy", "slo_dokumenty", "for_dokumenty" })
                    FunBaza.ExecuteNonQuery("DELETE FROM " + t);
                // Rows with user_id 1 are kept; only rows the tests add are removed.
                FunBaza.ExecuteNonQuery("DELETE FROM db_users WHERE user_id > 1");
            });
        }

        /// <summary>
        /// Okno wydruku jak z menu Raporty: okno MDI, zrodlo "raport".
        /// </summary>
        private static panWydruk Raport(string rapnazwa, string karnazwa, string karkomenda)
        {
            // default() leaves the string fields null, so those the report does not use are set to
            // empty strings.
            ParametryRaportu parp = default(ParametryRaportu);
            parp.raprodzaj = "raport";
            parp.rapnazwa = parp.raptytul = rapnazwa;
            parp.karnazwa = karnazwa;
            parp.karkomenda = karkomenda;
            parp.dok_szablon = parp.rej_nrod = parp.rej_nrdo = parp.rej_docs = parp.kartreepath = parp.rapfiltr = "";
            // The MDI host is shown before the report window is attached to it.
            Form mdi = new Form { IsMdiContainer = true, Width = 900, Height = 800 };
            mdi.Show();
            panWydruk wydruk = new panWydruk(new Panel(), new Panel(), "raport", mdi, parp);
            wydruk.MdiParent = mdi;
            // The report is built while the window is shown; DoEvents lets that finish inside
            // Obsluz, and the next line requires that it raised no message.
            Okna.Obsluz(() => { wydruk.Show(); Application.DoEvents(); });
            Assert.Empty(Okna.Komunikaty);
            return wydruk;
        }

        private static int Strony(panWydruk wydruk)
        {
            return Okna.Pole<CoolPrintPreviewControl>(wydruk, "podglad").PageCount;
        }

        /// <summary>
        /// Tekst PDF (pdftotext), strony od-do (0: wszystkie).
        /// </summary>
        private static string PdfTekst(string plik, int od = 0, int doStrony = 0)
        {
            // A range is passed only when od is positive: od = 2, doStrony = 2 gives "-f 2 -l 2 ".
            // Backslashes are turned into slashes, and "-" makes pdftotext write to standard
            // output, which is read in full.
            string zakres = od > 0 ? "-f " + od + " -l " + doStrony + " " : "";
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", zakres + "\"" + plik.Replace('\\', '/') + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                return p.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// Each row gives the report title, the report kind, its SQL and a text from the inserted
        /// data that must appear in the PDF; the joined queries expose the group name as
        /// grupa_nazwa.
        /// </summary>
        [Theory]
        [InlineData("Grupy rejestrów", "rapGRUPA", "SELECT * FROM for_rejestry_grupy", "Rejestry księgowe")]
        [InlineData("Grupy użytkowników", "rapGRUUZYT", "SELECT * FROM db_users_grupy", "Księgowość")]
        [InlineData("Grupy dokumentów", "rapGRUPA", "SELECT * FROM slo_dokumenty_grupy", "Pisma przychodzące")]
        [InlineData("Rejestry", "rapREJESTRY", "SELECT g.nazwa as grupa_nazwa, r.* FROM for_rejestry r JOIN for_rejestry_grupy g ON r.grupa_id = g.grupa_id ", "Rejestr żądań")]
        [InlineData("Użytkownicy", "rapUSERS", "SELECT g.nazwa as grupa_nazwa, u.* FROM db_users u JOIN db_users_grupy g ON u.grupa_id = g.grupa_id ", "Łukasz Żółw")]
        [InlineData("Dokumenty", "rapDOKUMENTY", "SELECT g.nazwa as grupa_nazwa, d.* FROM slo_dokumenty d JOIN slo_dokumenty_grupy g ON d.grupa_id = g.grupa_id ", "Faktura zakupu")]
        [InlineData("Statystyka wg dokumentów", "rapSTATDOKUM", "SELECT g.nazwa as grupa_nazwa, d.* FROM slo_dokumenty d JOIN slo_dokumenty_grupy g ON d.grupa_id = g.grupa_id ", "Faktura zakupu")]
        [InlineData("Statystyka wg użytkowników", "rapSTATUSERS", "SELECT g.nazwa as grupa_nazwa, u.* FROM db_users u JOIN db_users_grupy g ON u.grupa_id = g.grupa_id ", "Łukasz Żółw")]
        public void MenuReportShowsItsDataAndExportsPdf(string rapnazwa, string karnazwa, string karkomenda, string tekst)
        {
            // Every inserted row points at a group with id 1, so each join in the data rows
            // returns exactly one row.
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'Rejestry księgowe')");
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, modyfikacja, dokumenty) VALUES (1, 'Rejestr żądań', 'RZ', 1, 'MA', '1')");
            FunBaza.ExecuteNonQuery("INSERT INTO db_users_grupy (grupa_id, symbol, nazwa) VALUES (1, 'KSI', 'Księgowość')");
            FunBaza.ExecuteNonQuery("INSERT INTO db_users (user_id, nazwa, login, haslo, grupa_id, symbol) VALUES (2, 'Łukasz Żółw', 'lukasz', '', 1, 'ŁŻ')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_grupy (grupa_id, nazwa) VALUES (1, 'Pisma przychodzące')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id) VALUES (1, 'Faktura zakupu', 'FZ', 1)");

            panWydruk wydruk = Raport(rapnazwa, karnazwa, karkomenda);
            Assert.Equal(1, Strony(wydruk));
            // RaportDoPliku returns the path of the exported file, which is then read back as
            // text.
            string pdf = wydruk.RaportDoPliku();
            string tresc = PdfTekst(pdf);
            Assert.Contains(rapnazwa, tresc);
            Assert.Contains(tekst, tresc);
            // Page numbering in the footer starts at "Strona: 1".
            Assert.Contains("Strona: 1", tresc);
            wydruk.MdiParent.Close();
        }

        [Fact]
        public void ReportOverNoDataHasOnlyItsTitle()
        {
            panWydruk wydruk = Raport("Grupy dokumentów", "rapGRUPA", "SELECT * FROM slo_dokumenty_grupy");
            Assert.Equal(1, Strony(wydruk));
            string tresc = PdfTekst(wydruk.RaportDoPliku());
            Assert.Contains("Grupy dokumentów", tresc);
            // With no rows, the title and the column header are still printed.
            Assert.Contains("Nazwa grupy", tresc);

            // Wygląd okna zapamiętany (Tak) wraca w następnym oknie wydruku; Nie przywraca standard.
            Okna.Wywolaj(wydruk, "mnuWidok_Click", Okna.Pole<ToolStripMenuItem>(wydruk, "mnuWidokDwie"), null);
            // The appearance question is answered Yes; Obsluz sets Odpowiedz back to OK
            // afterwards, so No is set again below.
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Wywolaj(wydruk, "butWyglad_Click", null, null));
            Assert.True(ParProg.RapOknoUstaw);
            wydruk.MdiParent.Close();
            wydruk = Raport("Grupy dokumentów", "rapGRUPA", "SELECT * FROM slo_dokumenty_grupy");
            // The next report window opens in the saved two-page zoom.
            Assert.Equal(ZoomMode.TwoPages, Okna.Pole<CoolPrintPreviewControl>(wydruk, "podglad").ZoomMode);
            Okna.Odpowiedz = DialogResult.No;
            Okna.Obsluz(() => Okna.Wywolaj(wydruk, "butWyglad_Click", null, null));
            Assert.False(ParProg.RapOknoUstaw);
            wydruk.MdiParent.Close();
        }

        [Fact]
        public void LongTableRepeatsItsHeaderOnNextPageAndSortsByParameter()
        {
            // Seventy groups, named Grupa 1001 to Grupa 1070, so names sort in the same order as
            // ids; this is enough rows for two pages.
            for (int i = 1; i <= 70; i++)
                FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry_grupy (grupa_id, nazwa) VALUES (" + i + ", 'Grupa " + (1000 + i) + "')");
            panWydruk wydruk = Raport("Grupy rejestrów", "rapGRUPA", "SELECT * FROM for_rejestry_grupy");
            Assert.Equal(2, Strony(wydruk));

            DataGridView grid = Okna.Pole<DataGridView>(wydruk, "gridParametry");
            // The second parameter row sets the sort direction; after refresh, page 2 holds the
            // first names in the descending order: 1001 is there and 1070 is not.
            grid.Rows[1].Cells["colParWartosc"].Value = "malejąco";
            Okna.Wywolaj(wydruk, "butOdswiez_Click", null, null);
            string pdf = wydruk.RaportDoPliku();
            string strona2 = PdfTekst(pdf, 2, 2);
            // The column header is repeated at the top of page 2.
            Assert.Contains("Nazwa grupy", strona2);
            Assert.Contains("Strona: 2", strona2);
            Assert.Contains("Grupa 1001", strona2);
            Assert.DoesNotContain("Grupa 1070", strona2);
            // The chosen direction is kept in the registry under the report's name.
            Assert.Equal("malejąco", FunReg.ProgSubKeyRead(@"Raport\Grupy rejestrów", "Kierunek sortowania", ""));
            wydruk.MdiParent.Close();
        }

        [Fact]
        public void DocumentPrintoutGoesToFileWithoutShowingPanel()
        {
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, modyfikacja) VALUES (1, 'Pisma', 'PI', 0, 'MA')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id, tytul) VALUES (1, 'Pismo', 'P', 0, 'Pismo przewodnie')");
            // The document has register number 1/2021 and its own number A-1; the title and the
            // HTML template below use these.
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_numer, user_id_wpr, user_id_ma, wpr_data) VALUES (1, 1, '1/2021', '2021030000000010001', GETDATE(), 1, GETDATE(), 'A-1', 1, 1, GETDATE())");
            ParametryRaportu parp = default(ParametryRaportu);
            parp.raprodzaj = "dokument";
            parp.rapnazwa = "Dokument";
            parp.raptytul = "Pismo Nr 1/2021";
            parp.dok_id = 1;
            parp.karnazwa = "karFORMS";
            parp.dok_szablon = parp.rej_nrod = parp.rej_nrdo = parp.rej_docs = parp.kartreepath = parp.karkomenda = parp.rapfiltr = "";
            // The card form's name matches karnazwa.
            Form karta = new Form { Name = "karFORMS" };
            Panel panel = new Panel { Width = 500 };
            karta.Controls.Add(panel);

            string pdf = "";
            Okna.Obsluz(() =>
            {
                // The panel gets a printout control named panWydruk and is tagged "wydruk"; the
                // control stays hidden.
                FunSys.ZasobnikWydrukOtworz(panel, new Panel(), karta, "kartoteka", parp, true);
                panWydruk wydruk = (panWydruk)panel.Controls["panWydruk"];
                Assert.Equal("wydruk", panel.Tag);
                Assert.False(wydruk.Visible);
                // The panel is never shown, so the Shown handler is called directly to build the
                // report before export.
                wydruk.panWydruk_Shown(null, System.EventArgs.Empty);
                pdf = wydruk.RaportDoPliku();
            });
            Assert.Empty(Okna.Komunikaty);
            // The file name comes from the title with "/" replaced: "Pismo Nr 1/2021" gives "Pismo
            // Nr 1-2021.pdf".
            Assert.EndsWith("Pismo Nr 1-2021.pdf", pdf);
            string tresc = PdfTekst(pdf);
            Assert.Contains("Pismo przewodnie", tresc);
            Assert.Contains("1/2021", tresc);

            // Dokument z szablonem HTML (zapisanym skompresowanym) idzie do pliku HTML z polami.
            parp.dok_szablon = FunSys.StringDecompress(FunSys.StringCompress("<p>@FirmaNazwa: @DokumentNumer</p>"));
            // The first report header fills @FirmaNazwa, and @DokumentNumer takes the document's
            // own number A-1, not 1/2021.
            ParBaza.RaportNaglowek1 = "Firma Żuraw";
            // Reopened on the same panel; the control is looked up again by name.
            FunSys.ZasobnikWydrukOtworz(panel, new Panel(), karta, "kartoteka", parp, true);
            string html = ((panWydruk)panel.Controls["panWydruk"]).RaportDoPliku();
            Assert.EndsWith(".html", html);
            Assert.Equal("<p>Firma Żuraw: A-1</p>", File.ReadAllText(html));
        }

        [Fact]
        public void FindPanelSelectsMatchingRow()
        {
            Form karta = new Form { Name = "karWIDOK" };
            // No new-row line, so the grid has exactly three rows, indices 0 to 2.
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
            grid.Columns.Add("nazwa", "Nazwa");
            grid.Rows.Add("Faktura");
            grid.Rows.Add("Pismo żółte");
            grid.Rows.Add("Umowa");
            Panel panel = new Panel { Dock = DockStyle.Right, Width = 240 };
            karta.Controls.Add(grid);
            karta.Controls.Add(panel);
            karta.Show();
            FunSys.ZasobnikZnajdzOtworz(panel, new Panel(), karta, "kartoteka", grid);
            panZnajdz znajdz = (panZnajdz)panel.Controls[0];
            Assert.Equal("znajdz", znajdz.Tag);

            // Upper-case "ŻÓŁ" must find row 1, so matching ignores case for Polish letters too.
            Okna.Pole<TextBox>(znajdz, "txtSzukaj").Text = "ŻÓŁ";
            Okna.Pole<Button>(znajdz, "butSzukaj").PerformClick();
            Assert.Equal(1, grid.SelectedRows[0].Index);

            // Trafienie w ostatnim wierszu: szukaj dalej i znajdź wszystkie.
            Okna.Pole<TextBox>(znajdz, "txtSzukaj").Text = "umowa";
            Okna.Pole<Button>(znajdz, "butSzukaj").PerformClick();
            // A hit in the last row leaves the result label empty.
            Assert.Equal("2|", grid.SelectedRows[0].Index + "|" + Okna.Pole<Label>(znajdz, "labWynik").Text);
            Okna.Pole<TextBox>(znajdz, "txtSzukaj").Text = "a";
            Okna.Pole<Button>(znajdz, "butSzukaj").PerformClick();
            // Row 1 has no "a", so landing on row 0 after row 2 shows the search going on from the
            // top.
            Assert.Equal(0, grid.SelectedRows[0].Index);
            Okna.Pole<CheckBox>(znajdz, "cbWszystkie").Checked = true;
            Okna.Pole<CheckBox>(znajdz, "cbPoczatek").Checked = true;
            Okna.Pole<TextBox>(znajdz, "txtSzukaj").Text = "a";
            Okna.Pole<Button>(znajdz, "butSzukaj").PerformClick();
            // With both options set, every matching row is selected (0 and 2) and the label stays
            // empty.
            Assert.Equal("0,2|", string.Join(",", grid.SelectedRows.Cast<DataGridViewRow>().Select(w => w.Index).OrderBy(i => i)) + "|" + Okna.Pole<Label>(znajdz, "labWynik").Text);

            // Ukryty wiersz startowy: szukanie kończy się bez wyjątku.
            grid.Rows[0].Visible = false;
            Okna.Pole<CheckBox>(znajdz, "cbPoczatek").Checked = true;
            // The only check is that this click does not throw while the start row is hidden.
            Okna.Pole<Button>(znajdz, "butSzukaj").PerformClick();
            karta.Close();
        }

        [Fact]
        public void ImageBecomesOnePagePdf()
        {
            // W folderze tymczasowym programu, jak zapisany załącznik (ścieżka z "\\").
            string png = ParProg.FolderTemp + Guid.NewGuid().ToString("N") + ".png";
            using (Bitmap obraz = new Bitmap(200, 100))
            using (FileStream plik = File.Create(png))
                obraz.Save(plik, System.Drawing.Imaging.ImageFormat.Png);
            // The conversion must return true, and the next lines require a PDF with exactly one
            // page.
            Okna.Obsluz(() => Assert.True(FunSys.PlikGrafToPdf(png, png + ".pdf")));
            using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(png + ".pdf"))
                Assert.Equal(1, pdf.PageCount);

            // A missing source file gives false and exactly one message.
            Okna.Obsluz(() => Assert.False(FunSys.PlikGrafToPdf(png + ".brak", png + ".pdf")));
            Assert.Single(Okna.Komunikaty);
        }
    }
}
