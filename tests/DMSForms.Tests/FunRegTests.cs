/*
 * Saves and reads FunReg program, workstation and connection settings. xUnit builds a new instance
 * for each test, so Rejestr.Ustaw runs before every test. Each save must report true and then read
 * back the same value.
 */
using Xunit;

namespace DMSForms.Tests
{
    public class FunRegTests
    {
        public FunRegTests()
        {
            Rejestr.Ustaw();
        }

        [Fact]
        public void ProgramAndWorkstationKeysRoundTrip()
        {
            Assert.True(FunReg.ProgKeySave("Ostatni tryb admin", "1"));
            Assert.Equal("1", FunReg.ProgKeyRead("Ostatni tryb admin", "0"));
            Assert.True(FunReg.ProgSubKeySave("Raport", "Zoom", "1,5"));
            Assert.Equal("1,5", FunReg.ProgSubKeyRead("Raport", "Zoom", "0"));
            // A missing section returns the given default.
            Assert.Equal("brak", FunReg.ProgSubKeyRead("Brak sekcji", "Zoom", "brak"));
            Assert.True(FunReg.StanKeySave("Liczba", "3"));
            Assert.Equal("3", FunReg.StanKeyRead("Liczba", "1"));
        }

        [Fact]
        public void ConnectionIsSavedReadRenamedAndDeleted()
        {
            // The connection is saved under the name Firma, together with one extra value in its
            // section.
            Assert.True(FunReg.BaseKeySaveLogin("Firma", "express2008", "127.0.0.1,5432", "dms", "sa", "tajne'hasło"));
            Assert.True(FunReg.BaseKeySave("Firma", "Folder user", "jan"));
            Assert.Equal("jan", FunReg.BaseKeyRead("Firma", "Folder user", ""));

            Assert.True(FunReg.BaseKeyRename("Firma", "Firma 2"));
            string[] bazy = new string[0];
            // The test requires the renamed connection to be the only entry listed.
            Assert.True(FunReg.BaseKeyEnum(ref bazy));
            // Mono's registry keeps key names in lower case.
            Assert.Equal("firma 2", Assert.Single(bazy).ToLower());

            string rodzaj = "", lokalizacja = "", baza = "", login = "", haslo = "";
            // All five login values come back under the new name, including the apostrophe in the
            // password.
            Assert.True(FunReg.BaseKeyReadLogin("Firma 2", ref rodzaj, ref lokalizacja, ref baza, ref login, ref haslo));
            Assert.Equal(new[] { "express2008", "127.0.0.1,5432", "dms", "sa", "tajne'hasło" }, new[] { rodzaj, lokalizacja, baza, login, haslo });
            // After the rename the old name can no longer be read.
            Assert.False(FunReg.BaseKeyReadLogin("Firma", ref rodzaj, ref lokalizacja, ref baza, ref login, ref haslo));

            Assert.True(FunReg.BaseKeyDelete("Firma 2"));
            // After the delete, listing still succeeds but returns an empty array.
            Assert.True(FunReg.BaseKeyEnum(ref bazy));
            Assert.Empty(bazy);
        }
    }
}
