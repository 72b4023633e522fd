/*
 * Tests how ParProg reads program start settings and user settings. Rejestr.Ustaw runs in the
 * constructor, and it gives each test instance its own registry branch named by a new Guid, so
 * keys saved by one test never reach another. The dialog test answers dlgParProg through
 * Okna.Obsluz and then compares what ParProg reads back.
 */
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
            // xUnit builds a new instance for every test, so each test starts with an empty key
            // branch.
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
            // A non-numeric value stored under Liczba makes OdczytStart throw FormatException. The
            // check on Wersja programu shows the read stops before the version is written.
            FunReg.StanKeySave("Liczba", "dwa");
            Assert.Throws<FormatException>(() => ParProg.OdczytStart());
            Assert.Equal("", FunReg.StanKeyRead("Wersja programu", ""));
        }

        [Fact]
        public void SettingsDialogWritesWhatParProgReads()
        {
            ParProg.OdczytUser();
            // With DMS_SKANER set, butSkanWybierz is expected to pick a scanner named Skaner
            // wirtualny (DMS_SKANER) at 150x150 DPI.
            Environment.SetEnvironmentVariable("DMS_SKANER", Path.GetTempPath());
            DialogResult wynik = DialogResult.None;
            // ShowDialog blocks inside the action. Obsluz's timer meanwhile runs the single
            // handler on the dialog, and wynik holds what ShowDialog returned.
            Okna.Obsluz(() => { using (dlgParProg dlg = new dlgParProg(2)) wynik = dlg.ShowDialog(); },
                okno =>
                {
                    Okna.Pole<Button>(okno, "butSkanWybierz").PerformClick();
                    // The value -2 is expected back as SkanerJasnosc -200, so the control value is
                    // scaled by 100 on its way to ParProg.
                    Okna.Pole<NumericUpDown>(okno, "numjasnosc").Value = -2;
                    Okna.Pole<ComboBox>(okno, "cmbokno").SelectedItem = "normalny";
                    Okna.Pole<NumericUpDown>(okno, "numszerokosc").Value = 250;
                    Okna.Pole<CheckBox>(okno, "cbwidoki").Checked = true;
                    Okna.Pole<Button>(okno, "butOK").PerformClick();
                });
            Assert.Equal(DialogResult.OK, wynik);
            // The six values are compared as one array, so a failure shows all of them at once.
            Assert.Equal(new object[] { "Skaner wirtualny (DMS_SKANER)", "150x150", -200, "normalny", 250, true },
                new object[] { ParProg.SkanerNazwa, ParProg.SkanerDPI, ParProg.SkanerJasnosc, ParProg.OknoProgramu, ParProg.TreeMenuSzerokosc, ParProg.TreeMenuWidPokaz });
        }
    }
}
