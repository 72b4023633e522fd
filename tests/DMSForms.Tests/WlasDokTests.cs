/*
 * Defines a document type through dlgWlasDok, reopens it and saves it again. It then checks the
 * stored template and decision, and that a new document in a register using that type starts with
 * the defined field and flow recipient. The first dialog gets two handlers, used in order: one
 * fills dlgWlasDok, and Okna.WybierzPlik answers the file dialog that butSzablon opens with a
 * temporary HTML template. The BazaDokumentow fixture opens the document window through its Otworz
 * method.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class WlasDokTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public WlasDokTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void DocumentTypeSavedInDialogIsUsedByNewDocument()
        {
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (2, 'Nowy dokument', 0)");
            // Register 2 lists document type 2 in dokumenty, so a new document in it uses the type
            // defined below.
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, dokumenty, numer_szablon, numer_separator, numer_zerowanie, modyfikacja) VALUES (2, 'Wnioski', 'WN', 0, '2', 'Numer[3]', '/', 'N', 'MA')");
            string szablon = Path.Combine(Path.GetTempPath(), "wniosek_" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(szablon, "<p>@Pole1Nazwa: @Pole1Wartosc</p>");
            DialogResult wynik = DialogResult.None;
            // wynik is read from dlg.DialogResult after ShowDialog returns, before using disposes
            // the dialog.
            Okna.Obsluz(() => { using (dlgWlasDok dlg = new dlgWlasDok(2, "Nowy dokument")) { dlg.ShowDialog(); wynik = dlg.DialogResult; } },
                okno =>
                {
                    Okna.Pole<TextBox>(okno, "txtnazwa").Text = "Wniosek";
                    Okna.Pole<TextBox>(okno, "txtsymbol").Text = "WN";
                    DataGridView pola = Okna.Pole<DataGridView>(okno, "gridPola");
                    // The first save must fail on the name Kwota*. The message box opens during
                    // the handler's click, the timer records and closes it, and so the message is
                    // asserted inside the handler.
                    pola.Rows.Add("Kwota*", "Waluta", "", true, "1", "0");
                    Okna.Pole<DataGridView>(okno, "gridObieg").Rows.Add("1", "Sekretariat / Ewa Nowak", true, "0", "bezwzględne");
                    Okna.Pole<DataGridView>(okno, "gridDecyzje").Rows.Add("1", "Zatwierdzam wniosek");
                    Okna.Pole<TabControl>(okno, "tabDef").SelectedIndex = 3;
                    // This click opens the file dialog, which the second handler,
                    // WybierzPlik(szablon), answers.
                    Okna.Pole<Button>(okno, "butSzablon").PerformClick();
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                    Assert.Equal(new[] { "Wprowadź nazwę i typ każdego pola dokumentu. Nazwa pola nie może zawierać znaku *, program dodaje go przy polach wymaganych." }, Okna.Komunikaty);
                    // Without the * the second save passes. The field was added with the required
                    // flag true, so the new document later shows it as Kwota*.
                    pola.Rows[0].Cells["colNazwa"].Value = "Kwota";
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                }, Okna.WybierzPlik(szablon));
            Assert.Equal(DialogResult.OK, wynik);

            // Ponowne otwarcie odczytuje definicję, a OK zapisuje ją jeszcze raz.
            Okna.Obsluz(() => { using (dlgWlasDok dlg = new dlgWlasDok(2, "Wniosek")) dlg.ShowDialog(); },
                okno =>
                {
                    // Reopening must read the flow back. Its recipient is the first check that the
                    // first save reached the database.
                    Assert.Equal("Sekretariat / Ewa Nowak", Okna.Pole<DataGridView>(okno, "gridObieg").Rows[0].Cells["colKto"].Value);
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                });
            // szab_html is stored compressed, and StringDecompress must return the template text
            // exactly as written to the file.
            Assert.Equal("<p>@Pole1Nazwa: @Pole1Wartosc</p>", FunSys.StringDecompress(FunBaza.ExecuteSelectStr("SELECT szab_html FROM slo_dokumenty WHERE dok_id = 2", "")));
            Assert.Equal("Zatwierdzam wniosek", FunBaza.ExecuteSelectStr("SELECT akceptacja FROM slo_dokumenty_decyzje WHERE dok_id = 2 And lp = 1 And etap_lp = 1", ""));

            karFORMS dokument = baza.Otworz("admin", "rdx2", 2);
            Okna.Obsluz(() => Okna.Wywolaj(dokument, "butKarNowy_Click", null, EventArgs.Empty));
            Assert.Empty(Okna.Komunikaty);
            Assert.Equal("Kwota*", Okna.Pole<DataGridView>(dokument, "gridPola").Rows[0].Cells["colParNazwa"].Value);
            ComboBox cmbdo = Okna.Pole<ComboBox>(dokument, "cmbdo");
            // The new document's recipient combo starts with ===> and names the flow recipient
            // from the definition.
            Assert.StartsWith("===> ", cmbdo.Text);
            Assert.Contains("Ewa Nowak", cmbdo.Text);
        }
    }
}
