using System;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    /// <summary>
    /// Nowa baza danych (stand-in PostgreSQL) dla klasy testów, utworzona przez FunBaza.BazaUtworz
    /// i zapisana jako połączenie; administrator jest zalogowany przez okno logowania.
    /// </summary>
    public class Baza
    {
        public const string Lokalizacja = "127.0.0.1,5432";
        public readonly string Nazwa = "dms_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public Baza()
        {
            Rejestr.Ustaw();
            ParProg.OdczytStart();
            bool utworzona = false;
            Okna.Obsluz(() => utworzona = FunBaza.BazaUtworz("express2008", Lokalizacja, Nazwa, "postgres", "postgres"));
            Assert.True(utworzona, string.Join("\n", Okna.Komunikaty));
            FunReg.BaseKeySaveLogin(Nazwa, "express2008", Lokalizacja, Nazwa, "postgres", "postgres");
            Assert.True(Zaloguj(Nazwa, "admin", ""));
            ParBaza.OdczytUser(ParBaza.UserLogin);
        }

        /// <summary>
        /// Logowanie przez okno logowania; gdy się nie uda, okno pokazane ponownie jest zamykane.
        /// </summary>
        public static bool Zaloguj(string polaczenie, string login, string haslo)
        {
            bool wynik = false;
            Okna.Obsluz(() => wynik = FunBaza.Login(),
                okno =>
                {
                    Okna.Pole<ComboBox>(okno, "cmbPolaczenie").SelectedItem = polaczenie;
                    Okna.Pole<TextBox>(okno, "txtLogin").Text = login;
                    Okna.Pole<TextBox>(okno, "txtHaslo").Text = haslo;
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                },
                okno => Okna.Pole<Button>(okno, "butAnuluj").PerformClick());
            return wynik;
        }
    }
}
