using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class LicencjaTests
    {
        public LicencjaTests()
        {
            // xUnit builds a new instance for every test, so the stored state is reset before each
            // one.
            Rejestr.Ustaw();
        }

        [Fact]
        public void LicenceIsRefusedAndStoredActivationCodeStaysRefused()
        {
            bool wynik = true;
            // The second callback drives the dlgDemo shown by Sprawdz: the code is refused and the
            // dialog closed.
            Okna.Obsluz(() => wynik = FunLic.Sprawdz(null),
                okno =>
                {
                    Assert.IsType<dlgDemo>(okno);
                    Okna.Pole<TextBox>(okno, "txtkod").Text = "ABCD-1234";
                    Okna.Pole<Button>(okno, "butAktywuj").PerformClick();
                    Assert.Equal(UslugaLicencji.Odmowa, Okna.Pole<Label>(okno, "labStatus").Text);
                    Okna.Pole<Button>(okno, "butZamknij").PerformClick();
                });
            Assert.False(wynik);
            Assert.Equal(new[] { UslugaLicencji.Odmowa }, Okna.Komunikaty);
            // The refused code is still stored under "Kod aktywacyjny".
            Assert.Equal("ABCD-1234", FunReg.StanKeyRead("Kod aktywacyjny", ""));

            // LicencjaKod is cleared before OdczytStart, so the code the dialog shows must come
            // from storage.
            ParProg.LicencjaKod = "";
            ParProg.OdczytStart();
            Okna.Obsluz(() => wynik = FunLic.Sprawdz(null),
                okno =>
                {
                    Assert.Equal("ABCD-1234", Okna.Pole<TextBox>(okno, "txtkod").Text);
                    Okna.Pole<Button>(okno, "butZamknij").PerformClick();
                });
            Assert.False(wynik);
            // A refused licence leaves ProgramWersja at "Standard".
            Assert.Equal("Standard", ParProg.ProgramWersja);
        }

        [Fact]
        public void AboutShowsVersionDatabaseAndContact()
        {
            ParBaza.BazaPolaczenie = "Połączenie 1"; ParBaza.UserNazwa = "Jan Kowalski";
            Okna.Obsluz(() => { using (frmAbout dlg = new frmAbout()) dlg.ShowDialog(); },
                okno =>
                {
                    Assert.Equal("DMS Forms 12.0.0", Okna.Pole<Label>(okno, "labProgram").Text);
                    Assert.Equal("Połączenie 1", Okna.Pole<Label>(okno, "labBaza").Text);
                    Assert.Equal("Jan Kowalski", Okna.Pole<Label>(okno, "labUser").Text);
                    Assert.Equal("dms@vendor.example", Okna.Pole<Label>(okno, "labKontakt").Text);
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });
        }

        [Fact]
        public void UpdateCheckFindsNewerVersionAndReportsUpToDate()
        {
            string sql = null, pliki = null;
            bool jest = false;
            // The root of this endpoint offers 12.1.0, while /aktualna offers the installed
            // 12.0.0.
            ParProg.UpdateFolder = "http://127.0.0.1:8780";
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => jest = FunSys.AktualizacjaJest(true, out sql, out pliki));
            Assert.True(jest);
            Assert.StartsWith("Dostępna jest nowa wersja programu: 12.1.0 (zainstalowana: 12.0.0)", Okna.Komunikaty.Single());
            Assert.Equal("UPDATE db_wersja SET wersja = wersja\r\n", sql);
            Assert.Equal(@"Pomoc\dms_forms_stary.txt", pliki);

            ParProg.UpdateFolder = "http://127.0.0.1:8780/aktualna";
            Okna.Obsluz(() => jest = FunSys.AktualizacjaJest(true, out sql, out pliki));
            Assert.False(jest);
            Assert.Equal("Program jest aktualny (wersja 12.0.0).", Okna.Komunikaty.Single());
            // UpdateData is reset first, so OdczytStart must read back the date stored by the
            // check, which is today.
            ParProg.UpdateData = DateTime.MinValue;
            ParProg.OdczytStart();
            Assert.Equal(DateTime.Today, ParProg.UpdateData.Date);
            Assert.Equal("12.0.0", ParProg.UpdateOdczyt);
        }
    }
}
