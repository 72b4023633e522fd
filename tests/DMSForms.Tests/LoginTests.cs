using System.IO;
using Xunit;

namespace DMSForms.Tests
{
    /// <summary>
    /// The Baza fixture leaves admin logged in; tests that log in as someone else log admin back in
    /// at the end.
    /// </summary>
    public class LoginTests : IClassFixture<Baza>
    {
        private readonly Baza baza;

        public LoginTests(Baza baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void ServerDatabaseAdministratorIsLoggedIn()
        {
            Assert.Equal("admin", ParBaza.UserLogin);
            Assert.Equal("Administrator", ParBaza.UserNazwa);
            Assert.True(ParBaza.UserAdmin);
            Assert.Equal(baza.Nazwa, ParBaza.BazaNazwa);
            Assert.Equal(baza.Nazwa, FunReg.ProgKeyRead("Baza danych", ""));
            Assert.Equal("admin", FunReg.ProgKeyRead("Uzytkownik programu", ""));
        }

        [Fact]
        public void CompactDatabaseIsCreatedAndItsAdministratorLogsIn()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dms_sdf");
            Directory.CreateDirectory(folder);
            string plik = baza.Nazwa + "sdf.sdf";
            Assert.True(FunBaza.BazaUtworz("sdf", folder, plik, "", ""));
            Assert.True(File.Exists(Path.Combine(folder, plik)));
            FunReg.BaseKeySaveLogin("lokalna", "sdf", folder, plik, "", "");

            Assert.True(Baza.Zaloguj("lokalna", "admin", ""));
            Assert.Equal("sdf", ParBaza.BazaRodzaj);
            Assert.True(FunBaza.Exists("SELECT * FROM db_users WHERE login = 'admin' And admin = 1"));
            // Returns to the server database so later tests in the class run against it.
            Assert.True(Baza.Zaloguj(baza.Nazwa, "admin", ""));
        }

        [Fact]
        public void WrongPasswordAndBlockedUserAreRefusedAndSessionStays()
        {
            // The password is stored as encoded by HasloKoduj with the login, which is the form
            // the login check accepts.
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO db_users (user_id, nazwa, login, haslo, blokada) VALUES (50, 'Jan', 'jan', '" + FunHas.HasloKoduj("tajne", "jan") + "', 0)"));
            // The connection string is kept to show that a refused login does not replace the
            // session.
            string sesja = ParBaza.BazaConStr;

            Assert.False(Baza.Zaloguj(baza.Nazwa, "jan", "zle"));
            Assert.Equal(new[] { "Błędny login lub hasło." }, Okna.Komunikaty);

            FunBaza.ExecuteNonQuery("UPDATE db_users SET blokada = 1 WHERE user_id = 50");
            Assert.False(Baza.Zaloguj(baza.Nazwa, "jan", "tajne"));
            Assert.Equal(new[] { "Logowanie użytkownika jan jest zablokowane." }, Okna.Komunikaty);
            // Neither refusal changes the current user.
            Assert.Equal("admin", ParBaza.UserLogin);
            Assert.Equal(sesja, ParBaza.BazaConStr);

            FunBaza.ExecuteNonQuery("UPDATE db_users SET blokada = 0 WHERE user_id = 50");
            Assert.True(Baza.Zaloguj(baza.Nazwa, "jan", "tajne"));
            Assert.True(Baza.Zaloguj(baza.Nazwa, "admin", ""));
        }
    }
}
