/*
 * Drives the program's connection, register, user and dictionary dialogs, and checks what reaches
 * the registry or the tables of the shared Baza fixture database. Each modal dialog is opened
 * inside Okna.Obsluz: its handler fills private controls found by reflection and presses buttons,
 * and any message box raised on the way is answered and recorded in Okna.Komunikaty. All tests of
 * the class use one database and one registry branch, so rows a test inserts stay visible to later
 * tests; parallel runs are switched off for the assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class OknaBazyTests : IClassFixture<Baza>
    {
        /// <summary>
        /// The fixture is taken only so xUnit creates it, which builds the database and logs in the
        /// administrator once for the whole class; nothing is kept from it.
        /// </summary>
        public OknaBazyTests(Baza baza)
        {
        }

        [Fact]
        public void ConnectionListSavesNewConnection()
        {
            string[] bazy = new string[0];
            // The count taken before the dialog fixes the expected name of the new connection:
            // with two saved connections it should be stored as "Połączenie 3".
            FunReg.BaseKeyEnum(ref bazy);
            // A single handler answers the list dialog; no further window is expected, so a second
            // one would make Obsluz throw.
            Okna.Obsluz(() => { using (dlgLista dlg = new dlgLista(ParBaza.BazaPolaczenie, 0, false)) dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<Button>(okno, "butNowe").PerformClick();
                    // The asserts below show that index 1 is the kind stored as "express2008".
                    Okna.Pole<ComboBox>(okno, "cmbRodzaj").SelectedIndex = 1;
                    Okna.Pole<TextBox>(okno, "txtBazaLokalizacja").Text = "127.0.0.1,5432";
                    Okna.Pole<TextBox>(okno, "txtBazaNazwa").Text = "archiwum";
                    Okna.Pole<TextBox>(okno, "txtBazaHaslo").Text = "postgres";
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });

            string rodzaj = "", lokalizacja = "", nazwa = "", login = "", haslo = "";
            Assert.True(FunReg.BaseKeyReadLogin("Połączenie " + (bazy.Length + 1), ref rodzaj, ref lokalizacja, ref nazwa, ref login, ref haslo));
            // No login was typed, yet "sa" is stored, so the dialog fills that login in itself for
            // this kind.
            Assert.Equal(new[] { "express2008", "127.0.0.1,5432", "archiwum", "sa", "postgres" }, new[] { rodzaj, lokalizacja, nazwa, login, haslo });

            // Po usunięciu wcześniejszego połączenia nowe nie dostaje nazwy istniejącego.
            FunReg.BaseKeySaveLogin("Połączenie " + (bazy.Length + 2), "sdf", "dane", "stara", "", "");
            // Deleting n+1 while n+2 exists leaves a gap. With one earlier connection, "Połączenie
            // 2" is removed and "Połączenie 3" stays, and the next new connection must not take
            // the name "Połączenie 3".
            FunReg.BaseKeyDelete("Połączenie " + (bazy.Length + 1));
            Okna.Obsluz(() => { using (dlgLista dlg = new dlgLista(ParBaza.BazaPolaczenie, 0, false)) dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<Button>(okno, "butNowe").PerformClick();
                    Okna.Pole<TextBox>(okno, "txtBazaNazwa").Text = "nowa";
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });
            // "Połączenie n+2" still holds "stara", so "nowa" was saved under another name.
            Assert.True(FunReg.BaseKeyReadLogin("Połączenie " + (bazy.Length + 2), ref rodzaj, ref lokalizacja, ref nazwa, ref login, ref haslo));
            Assert.Equal("stara", nazwa);
        }

        [Fact]
        public void RegisterIsSavedWithItsDocumentTypesAndNumbering()
        {
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (1, 'Faktura', 0)");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (2, 'Pismo', 0)");
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (1, 'Nowy rejestr', 0, 'MA')");

            Okna.Obsluz(() => { using (dlgWlasRejestr dlg = new dlgWlasRejestr(1, "Nowy rejestr")) dlg.ShowDialog(); },
                okno =>
                {
                    // The first save has no symbol and must raise exactly this one message.
                    // Checking Komunikaty here works because the handler runs outside the timer
                    // tick, so the message box opened during PerformClick is answered by the
                    // timer.
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                    Assert.Equal(new[] { "Wprowadź symbol rejestru. Symbol może być używany przy tworzeniu numeru rejestru." }, Okna.Komunikaty);
                    Okna.Pole<TextBox>(okno, "txtsymbol").Text = "FV";
                    Okna.Pole<ComboBox>(okno, "cmbsklad1").Text = "Numer[4]";
                    Okna.Pole<ComboBox>(okno, "cmbsklad2").Text = "Rok[4]";
                    CheckedListBox lstdok = Okna.Pole<CheckedListBox>(okno, "lstdok");
                    // Only the second document type is ticked, using the text the dialog shows for
                    // it.
                    lstdok.SetItemChecked(lstdok.FindStringExact(" / Pismo"), true);
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                });

            var reader = FunBaza.ExecuteReader("SELECT * FROM for_rejestry WHERE rej_id = 1");
            Assert.True(reader.Read());
            Assert.Equal("FV", reader["symbol"]);
            // Ticked document types are stored as their ids; only id 2 was ticked.
            Assert.Equal("2", reader["dokumenty"]);
            // The two numbering parts are joined with "/".
            Assert.Equal("Numer[4]/Rok[4]", reader["numer_szablon"]);
            // The reset option was never touched, so "N" is the value the dialog saves by default.
            Assert.Equal("N", reader["numer_zerowanie"]);
            reader.Close();
        }

        [Fact]
        public void UserIsSavedWithPasswordAndRights()
        {
            FunBaza.ExecuteNonQuery("INSERT INTO db_users (user_id, nazwa, login, grupa_id) VALUES (5, 'Anna Lis', 'uzytkownik5', 0)");
            Okna.Obsluz(() => { using (dlgWlasUser dlg = new dlgWlasUser(5)) dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<TextBox>(okno, "txtlogin").Text = "anna";
                    Okna.Pole<TextBox>(okno, "txtsymbol").Text = "AL";
                    // The password holds an apostrophe, so both the save and the later login must
                    // handle a quote inside the value.
                    Okna.Pole<TextBox>(okno, "txthaslo").Text = "Tajne'1";
                    Okna.Pole<TextBox>(okno, "txthaslo2").Text = "Tajne'1";
                    Okna.Pole<CheckBox>(okno, "cbRejWszystkie").Checked = true;
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                });
            // No message shows that the two passwords matched and the save went through.
            Assert.Empty(Okna.Komunikaty);
            Assert.Equal("wszystkie", FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = 5 And tablica = 'for_rejestry'", ""));
            string polaczenie = ParBaza.BazaPolaczenie;
            // The new login and password must work. Logging in again as admin restores the session
            // the fixture set up.
            Assert.True(Baza.Zaloguj(polaczenie, "anna", "Tajne'1"));
            Assert.True(Baza.Zaloguj(polaczenie, "admin", ""));

            // Poziom jednego rejestru z menu nie zostaje zapisany jako poziom wszystkich; zaznaczony
            // dokument zostaje po zmianie zakładki; przy różnych hasłach nic nie jest zapisane.
            FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (7, 'Wniosek', 0)");
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, grupa_id, modyfikacja, dokumenty) VALUES (7, 'R7', 0, 'MA', '7')");
            FunBaza.ExecuteNonQuery("INSERT INTO for_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (8, 'R8', 0, 'MA')");
            // Reads the comma list of register levels and keeps only the entries for registers 7
            // and 8, for example "7o,8u".
            Func<string> poziomy = () => string.Join(",", FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = 5 And tablica = 'for_rejestry_wpr'", "").Split(',').Where(p => p.StartsWith("7") || p.StartsWith("8")));
            Okna.Obsluz(() => { using (dlgWlasUser dlg = new dlgWlasUser(5)) dlg.ShowDialog(); },
                okno =>
                {
                    TabControl zakladki = Okna.Pole<TabControl>(okno, "tabDostep");
                    ListView rejestry = Okna.Pole<ListView>(okno, "lstWprowadzanie");
                    // Setting Checked raises no mouse event, so the MouseUp handler that applies
                    // the level to all registers is called directly.
                    Action<string> wszystkie = pole => { CheckBox cb = Okna.Pole<CheckBox>(okno, pole); cb.Checked = true; Okna.Wywolaj(okno, pole + "_MouseUp", cb, null); };
                    // Selects only the R8 row and runs a context-menu handler as if it had been
                    // clicked.
                    Action<string> r8 = polecenie => { foreach (ListViewItem r in rejestry.Items) r.Selected = r.Text == "R8"; Okna.Wywolaj(okno, polecenie, null, EventArgs.Empty); };
                    foreach (ListViewItem r in rejestry.Items)
                        r.Checked = true;
                    // Zapisz(5) saves without closing the dialog. Each round sets an all-registers
                    // level and then gives R8 a level from the menu; the asserts expect register 7
                    // to follow the all-registers level, and R8 either to be absent or to keep its
                    // own menu level.
                    wszystkie("cbWprowObce"); r8("ToolStripMenuItemEdycja_Click"); Okna.Wywolaj(okno, "Zapisz", 5);
                    Assert.Equal("7o", poziomy());
                    wszystkie("cbWprowWlasne"); r8("menuWprowObce_Click"); Okna.Wywolaj(okno, "Zapisz", 5);
                    Assert.Equal("7u,8o", poziomy());
                    wszystkie("cbWprowObce"); r8("menuWprowWlasne_Click"); Okna.Wywolaj(okno, "Zapisz", 5);
                    Assert.Equal("7o,8u", poziomy());

                    // Tick a document, move to another tab and back; the final assert expects the
                    // tick to survive as access to document 7.
                    zakladki.SelectedTab = Okna.Pole<TabPage>(okno, "tabWstrej");
                    Okna.Pole<ListView>(okno, "lstDokumenty").FindItemWithText("Wniosek").Checked = true;
                    zakladki.SelectedTab = Okna.Pole<TabPage>(okno, "tabWprowadzanie");
                    zakladki.SelectedTab = Okna.Pole<TabPage>(okno, "tabWstrej");
                    Okna.Pole<TextBox>(okno, "txtnazwa").Text = "Anna Nowak";
                    // With different passwords the save must stop: the name stays unchanged and
                    // only the mismatch message is shown.
                    Okna.Pole<TextBox>(okno, "txthaslo2").Text = "Inne";
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                    Assert.Equal("Anna Lis", FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = 5", ""));
                    Okna.Pole<TextBox>(okno, "txthaslo2").Text = "Tajne'1";
                    Okna.Pole<Button>(okno, "butZapisz").PerformClick();
                });
            // Over the whole dialog only one message was raised, the password mismatch; the second
            // save passed.
            Assert.Equal(new[] { "Błędne hasło. Wprowadź dwukrotnie takie samo hasło." }, Okna.Komunikaty);
            Assert.Equal("7", FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = 5 And tablica = 'slo_dokumenty'", ""));
        }

        [Fact]
        public void DictionaryGroupIsAddedEditedAndDeleted()
        {
            // The dictionary is shown modelessly, so its click handlers are called directly, with
            // no Obsluz.
            sloSLOWNIK slo = new sloSLOWNIK("slo_kontrahenci_grupy");
            slo.Show();
            DataGridView grid = Okna.Pole<DataGridView>(slo, "gridSlo");

            Okna.Wywolaj(slo, "butDodaj_Click", null, null);
            Wpisz(grid, "Hurtownie");
            Okna.Wywolaj(slo, "butOK_Click", null, null);
            // The first group added to an empty table is expected to get grupa_id 1.
            Assert.Equal("Hurtownie", FunBaza.ExecuteSelectStr("SELECT nazwa FROM slo_kontrahenci_grupy WHERE grupa_id = 1", ""));

            grid.CurrentCell = grid.Rows[0].Cells["nazwa"];
            Wpisz(grid, "Hurtownie krajowe");
            Okna.Wywolaj(slo, "butOK_Click", null, null);
            Assert.Equal("Hurtownie krajowe", FunBaza.ExecuteSelectStr("SELECT nazwa FROM slo_kontrahenci_grupy WHERE grupa_id = 1", ""));

            // The row is selected before the delete handler, then OK writes the deletion: the grid
            // and the table both end up empty.
            grid.Rows[0].Selected = true;
            Okna.Wywolaj(slo, "butUsun_Click", null, null);
            Okna.Wywolaj(slo, "butOK_Click", null, null);
            Assert.Equal(0, grid.Rows.Count);
            Assert.False(FunBaza.Exists("SELECT * FROM slo_kontrahenci_grupy"));
            slo.Close();
        }

        /// <summary>
        /// Puts text into the open cell editor without ending the edit; the asserts after
        /// butOK_Click show the text is saved from there.
        /// </summary>
        private static void Wpisz(DataGridView grid, string tekst)
        {
            grid.BeginEdit(true);
            grid.EditingControl.Text = tekst;
        }
    }
}
