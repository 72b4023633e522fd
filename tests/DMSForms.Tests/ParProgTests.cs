using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class ParProgTests
    {
        public ParProgTests()
        {
            Rejestr.Ustaw();
        }

        [Fact]
        public void StartWithDefaults()
        {
            ParProg.OdczytStart();
            Assert.Equal("", ParProg.LicencjaKod);
            Assert.Equal(1, ParProg.LicencjaLiczba);
            Assert.False(ParProg.UpdateAuto);
            Assert.True(Directory.Exists(ParProg.FolderTemp));
            Assert.Equal(Application.StartupPath, FunReg.StanKeyRead("Folder programu", ""));
            Assert.NotEqual("", FunReg.StanKeyRead("Wersja programu", ""));
        }

        [Fact]
        public void StartStopsAtDamagedStoredNumber()
        {
            FunReg.StanKeySave("Liczba", "dwa");
            Assert.Throws<FormatException>(() => ParProg.OdczytStart());
            Assert.Equal("", FunReg.StanKeyRead("Wersja programu", ""));
        }
    }
}
