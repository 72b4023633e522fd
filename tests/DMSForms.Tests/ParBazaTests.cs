/*
 * Checks the user and report settings read from a freshly prepared database: the admin account,
 * its group and the report defaults. It also checks that values edited straight in db_parametry
 * show up after the settings are read again, and that a parameter missing from the table gets
 * stored with its description.
 */
using Xunit;

namespace DMSForms.Tests
{
    public class ParBazaTests : IClassFixture<Baza>
    {
        public ParBazaTests(Baza baza)
        {
        }

        [Fact]
        public void UserAndReportSettingsOfNewDatabase()
        {
            // The reads run inside Okna.Obsluz, so any message box they raise is recorded and
            // closed. The assert that follows requires that none appeared.
            Okna.Obsluz(() =>
            {
                ParBaza.OdczytUser("admin");
                ParBaza.OdczytRaport();
            });
            Assert.Empty(Okna.Komunikaty);
            Assert.Equal(1, ParBaza.UserID);
            Assert.True(ParBaza.UserAdmin);
            Assert.Equal(" / Administrator", ParBaza.UserNazwaGrupa);
            Assert.Equal("?KOM", ParBaza.UserKomSymbol);
            Assert.False(ParBaza.RejDataSerwer);
            Assert.Equal(16, ParBaza.RaportEleTytulSize);
            Assert.Null(ParBaza.RaportLogo);
            // Missing parameters are stored with their description and default.
            Assert.Equal("Czcionka raportów", FunBaza.ExecuteSelectStr("SELECT opis FROM db_parametry WHERE nazwa = 'RaportFont'", ""));

            // The static ParBaza properties change only through a fresh OdczytUser and
            // OdczytRaport pair. A value of 20 written here must come back as RaportEleTytulSize
            // 20 after the second read.
            FunBaza.ExecuteNonQuery("UPDATE db_parametry SET wartosc = '20' WHERE nazwa = 'RaportEleTytulSize'");
            FunBaza.ExecuteNonQuery("UPDATE db_parametry SET wartosc = 'smtp.example' WHERE nazwa = 'SMTPSerwer'");
            ParBaza.OdczytUser("admin");
            ParBaza.OdczytRaport();
            Assert.Equal(20, ParBaza.RaportEleTytulSize);
            Assert.Equal("smtp.example", ParBaza.SMTPSerwer);
        }
    }
}
