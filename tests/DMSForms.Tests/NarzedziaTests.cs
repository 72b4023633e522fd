using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    /// <summary>
    /// Okna menu Narzędzia: parametry bazy i użytkownika, import i archiwizacja dokumentów.
    /// </summary>
    public class NarzedziaTests : IClassFixture<Baza>
    {
        public NarzedziaTests(Baza baza)
        {
        }

        [Fact]
        public void DatabaseParametersAreSavedAndReadByProgram()
        {
            // A unique file name keeps runs from sharing the logo. The bitmap is 30 wide, and that
            // width is checked after saving.
            string logo = Path.Combine(Path.GetTempPath(), "dms_logo_" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap obraz = new Bitmap(30, 20))
                obraz.Save(logo, ImageFormat.Png);
            Okna.Obsluz(() => { using (dlgParBaza dlg = new dlgParBaza("parametry", null)) dlg.ShowDialog(); },
                okno =>
                {
                    ListBox sekcje = Okna.Pole<ListBox>(okno, "lstSekcje");
                    Assert.Equal(new[] { "Forms", "Raport", "Rejestr", "SMTP" }, sekcje.Items.Cast<string>());
                    sekcje.SelectedItem = "SMTP";
                    DataGridView grid = Okna.Pole<DataGridView>(okno, "gridParametry");
                    // Picks the value cell of the outgoing server row; BeginEdit followed by
                    // EditingControl.Text types into it as a user would.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(w => w.Cells["colopis"].Value.ToString() == "Serwer poczty wychodzącej").Cells["colwartosc"];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "127.0.0.1";
                    // The password contains a quote, so saving must escape it.
                    Okna.Pole<TextBox>(okno, "txtsmtphaslo").Text = "Tajne'1";
                    sekcje.SelectedItem = "Raport";
                    Okna.Pole<Button>(okno, "butLogoWczytaj").PerformClick();
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                }, Okna.WybierzPlik(logo));
            Assert.Empty(Okna.Komunikaty);
            Assert.Equal("127.0.0.1", ParBaza.SMTPSerwer);
            Assert.Equal("Tajne'1", ParBaza.SMTPHaslo);
            // The database holds the encoded password, while ParBaza holds the plain value.
            Assert.Equal(FunHas.HasloKoduj("Tajne'1", "KEY_PLACEHOLDER"), FunBaza.ExecuteSelectStr("SELECT wartosc FROM db_parametry WHERE nazwa = 'SMTPHaslo'", ""));
            Assert.Equal(30, ParBaza.RaportLogo.Width);

            // The second save removes only the logo, and the password must survive a save where
            // its box was left alone.
            Okna.Obsluz(() => { using (dlgParBaza dlg = new dlgParBaza("parametry", null)) dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<ListBox>(okno, "lstSekcje").SelectedItem = "Raport";
                    Okna.Pole<Button>(okno, "butLogoUsun").PerformClick();
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });
            Assert.Null(ParBaza.RaportLogo);
            Assert.Equal("Tajne'1", ParBaza.SMTPHaslo);
        }

        [Fact]
        public void OwnPasswordNeedsConfirmation()
        {
            Okna.Obsluz(() => { using (dlgParUser dlg = new dlgParUser()) dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<TextBox>(okno, "txtemail").Text = "admin@example.com";
                    Okna.Pole<TextBox>(okno, "txthaslo").Text = "nowe";
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                    Assert.Equal(new[] { "Błędne hasło. Wprowadź dwukrotnie takie samo hasło." }, Okna.Komunikaty);
                    Okna.Pole<TextBox>(okno, "txthaslo2").Text = "nowe";
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });
            Assert.Equal("admin@example.com", ParBaza.UserEMail);
            Assert.True(Baza.Zaloguj(ParBaza.BazaPolaczenie, "admin", "nowe"));
        }

        [Fact]
        public void DocumentsAreArchivedAndImportedBack()
        {
            // The bytes include both ends of the byte range, so the stored file must come back
            // unchanged.
            byte[] skan = { 0, 1, 39, 255 };
            foreach (string sql in new[] {
                "INSERT INTO for_rejestry (rej_id, nazwa, grupa_id) VALUES (1, 'Pisma', 0)",
                "INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_obieg_end, user_id_wpr, user_id_ma, dok_szablon) VALUES (1, 1, '1/2020', '2020000001', '2020-03-05 14:30:00', 1, '2020-03-04', 1, 1, 1, 'O''Neil')",
                "INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_obieg_end, user_id_wpr, user_id_ma) VALUES (2, 1, '2/2020', '2020000002', '2020-03-06', 1, '2020-03-06', 0, 1, 1)",
                "INSERT INTO for_dokumenty_pola (for_id, lp, nazwa, wymagane, wartosc) VALUES (1, 1, 'Nadawca', 1, 'Kancelaria')",
                "INSERT INTO for_dokumenty_obieg (for_id, lp, user_id_ma, data_ma) VALUES (1, -1, 1, '2020-03-05')",
                "INSERT INTO for_dokumenty_obieg (for_id, lp, user_id_ma) VALUES (2, -1, 1)" })
                Assert.True(FunBaza.ExecuteNonQuery(sql));
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty_pliki (plik_id, for_id, nazwa, user_id, data, obraz) VALUES (1, 1, 'skan', 1, GETDATE(), ?)", skan));
            string archiwum = "dms_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Okna.Obsluz(() => FunBaza.BazaUtworz("express2008", Baza.Lokalizacja, archiwum, "postgres", "postgres"));
            FunReg.BaseKeySaveLogin(archiwum, "express2008", Baza.Lokalizacja, archiwum, "postgres", "postgres");

            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => { using (dlgArchiw dlg = new dlgArchiw()) dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<ComboBox>(okno, "cmbBaza").SelectedItem = archiwum;
                    Okna.Pole<DateTimePicker>(okno, "dtpData").Value = new DateTime(2021, 1, 1);
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });
            Assert.Equal("Przeniesiono do archiwum dokumentów: 1.", Okna.Komunikaty.Last());
            // The counts are documents, fields, files and flows; document 2 and its flow row stay
            // in the current database.
            Assert.Equal("1,0,0,1", Liczby());
            string biezaca = ParBaza.BazaConStr;
            ParBaza.BazaConStr = FunBaza.PolaczenieTekst(archiwum);
            // The archive holds document 1 with its field, file and flow.
            Assert.Equal("1,1,1,1", Liczby());
            // The connection is switched back before importing.
            ParBaza.BazaConStr = biezaca;

            // The first import brings back 1 document and the second 0, so an already imported
            // document is not added twice.
            for (int i = 1; i >= 0; i--)
            {
                Okna.Obsluz(() => { using (dlgImport dlg = new dlgImport()) dlg.ShowDialog(); },
                    okno =>
                    {
                        Okna.Pole<ComboBox>(okno, "cmbBaza").SelectedItem = archiwum;
                        Okna.Pole<Button>(okno, "butOK").PerformClick();
                    });
                Assert.Equal(new[] { "Zaimportowano dokumentów: " + i + "." }, Okna.Komunikaty);
            }
            Assert.Equal("2,1,1,2", Liczby());
            Assert.Equal(new DateTime(2020, 3, 5, 14, 30, 0), FunBaza.ExecuteSelectDate("SELECT rej_data FROM for_dokumenty WHERE for_id = 1", DateTime.MinValue));
            Assert.Equal("O'Neil", FunBaza.ExecuteSelectStr("SELECT dok_szablon FROM for_dokumenty WHERE for_id = 1", ""));
            Assert.True(FunBaza.ExecuteSelectBool("SELECT wymagane FROM for_dokumenty_pola WHERE for_id = 1", false, false));
            MemoryStream plik = new MemoryStream();
            FunBaza.DokPlikFromDatabase(1).CopyTo(plik);
            Assert.Equal(skan, plik.ToArray());
        }

        // Liczby wierszy dokumentu 1: dokumenty, pola, pliki, obiegi wszystkich dokumentów.
        private static string Liczby()
        {
            return string.Join(",", FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM for_dokumenty", 0, -1),
                FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM for_dokumenty_pola", 0, -1),
                FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM for_dokumenty_pliki", 0, -1),
                FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM for_dokumenty_obieg", 0, -1));
        }
    }
}
