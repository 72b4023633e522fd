using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class GlowneTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public GlowneTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void TreeShowsRegistersAndUsersAndRegisterOpensItsDocuments()
        {
            // Adds document G1 to register rdx1 so the register window opened later has a row to
            // show.
            karFORMS rejestr = baza.Otworz("admin", "rdx1", 1);
            BazaDokumentow.Nowy(rejestr, "G1");
            // With TrybAdmin false the tree shows registers and users; admin mode is switched on
            // only at the end of the test.
            ParProg.TrybAdmin = false;
            mdiMenu okno = Glowne.Otworz();
            TreeView drzewo = Okna.Pole<TreeView>(okno, "treeMenu");
            Assert.Equal(new[] { "Rejestry", "Użytkownicy" }, drzewo.Nodes.Cast<TreeNode>().Select(w => w.Text));
            Assert.Equal("Pisma", Glowne.Wezel(drzewo.Nodes, "rdx1").Text);
            Assert.StartsWith("Administrator (ja)", Glowne.Wezel(drzewo.Nodes, "rux1").Text);

            // Selecting the node is enough to open the register, and exactly one karFORMS child
            // must appear.
            Okna.Obsluz(() => drzewo.SelectedNode = Glowne.Wezel(drzewo.Nodes, "rdx1"));
            karFORMS dokumenty = okno.MdiChildren.OfType<karFORMS>().Single();
            Assert.Equal("G1", Okna.Pole<DataGridView>(dokumenty, "gridFORMS").Rows[0].Cells["dok_numer"].Value);

            // Switching admin mode rebuilds the tree, and only after that is rsx1 present.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "mnuWidokTrybAdmin_Click", null, EventArgs.Empty));
            Assert.Equal("Pismo", Glowne.Wezel(drzewo.Nodes, "rsx1").Text);
            okno.Close();
        }
    

        [Fact]
        public void EachReportMenuItemOpensItsReport()
        {
            ParProg.TrybAdmin = true;
            mdiMenu okno = Glowne.Otworz();
            // Each row pairs a click handler with the title its report window must have.
            string[,] raporty = {
                { "mnuRapRejDokumenty_Click", "Kartoteka dokumentów" }, { "mnuRapGrupyRej_Click", "Grupy rejestrów" },
                { "mnuRapGrupyUzyt_Click", "Grupy użytkowników" }, { "mnuRapGrupyDok_Click", "Grupy dokumentów" },
                { "mnuRapRejestry_Click", "Rejestry" }, { "mnuRapUzytkownicy_Click", "Użytkownicy" }, { "mnuRapDokumenty_Click", "Dokumenty" },
                { "mnuRapStatDok_Click", "Statystyka wg dokumentów" }, { "mnuRapStatUzyt_Click", "Statystyka wg użytkowników" } };
            for (int i = 0; i < raporty.GetLength(0); i++)
            {
                Okna.Obsluz(() => Okna.Wywolaj(okno, raporty[i, 0], null, EventArgs.Empty));
                Assert.Empty(Okna.Komunikaty);
                // Single() needs exactly one panWydruk after each click, so report windows must
                // not pile up from row to row.
                panWydruk wydruk = okno.MdiChildren.OfType<panWydruk>().Single();
                Assert.Equal(new[] { raporty[i, 1], "raport" }, new[] { wydruk.Text, wydruk.RapZrodlo });
            }
            okno.Close();
        }

        [Fact]
        public void SavedTreeLookIsRestored()
        {
            ParProg.TrybAdmin = false;
            mdiMenu okno = Glowne.Otworz();
            TreeView drzewo = Okna.Pole<TreeView>(okno, "treeMenu");
            // pdx0 is collapsed and rux1 is selected before saving, so the reopened tree can show
            // whether both states come back.
            Glowne.Wezel(drzewo.Nodes, "pdx0").Collapse();
            Okna.Obsluz(() => drzewo.SelectedNode = Glowne.Wezel(drzewo.Nodes, "rux1"));
            // Yes answers any question asked while the look is saved.
            Okna.Odpowiedz = DialogResult.Yes;
            Okna.Obsluz(() => Okna.Wywolaj(okno, "menuTree2Szerokosc_Click", null, EventArgs.Empty));
            okno.Close();

            okno = Glowne.Otworz();
            drzewo = Okna.Pole<TreeView>(okno, "treeMenu");
            Assert.False(Glowne.Wezel(drzewo.Nodes, "pdx0").IsExpanded);
            // pux0 was not touched and must stay expanded, so restoring does not simply collapse
            // everything.
            Assert.True(Glowne.Wezel(drzewo.Nodes, "pux0").IsExpanded);
            Assert.Equal("rux1", drzewo.SelectedNode.Tag);
            okno.Close();
        }

        [Fact]
        public void HiddenStatusLineAndSideMenuStayHiddenAtNextStart()
        {
            // TrybAdmin is not set here, so it keeps whatever an earlier test left.
            mdiMenu okno = Glowne.Otworz();
            string[] przelaczniki = { "mnuWidokStatus", "mnuWidokMenu" };
            // Each click hides its item, and the hidden state is checked after the next
            // Glowne.Otworz.
            foreach (string pozycja in przelaczniki)
                Okna.Pole<ToolStripMenuItem>(okno, pozycja).PerformClick();
            okno.Close();

            okno = Glowne.Otworz();
            Assert.Equal(new[] { false, false, false, false }, new[] { Okna.Pole<StatusStrip>(okno, "statusMenu").Visible, Okna.Pole<Panel>(okno, "panTree").Visible,
                Okna.Pole<ToolStripMenuItem>(okno, "mnuWidokStatus").Checked, Okna.Pole<ToolStripMenuItem>(okno, "mnuWidokMenu").Checked });
            // Clicking again shows both items, so the stored look does not carry into later tests
            // that open the main window.
            foreach (string pozycja in przelaczniki)
                Okna.Pole<ToolStripMenuItem>(okno, pozycja).PerformClick();
            okno.Close();
        }

        [Fact]
        public void HelpPanelClosesAndOpensAgain()
        {
            mdiMenu okno = Glowne.Otworz();
            Panel wczytaj = Okna.Pole<Panel>(okno, "panWczytaj");
            // Two rounds check that the help panel can be opened again after butPomocZamknij, not
            // just once.
            for (int i = 0; i < 2; i++)
            {
                Okna.Obsluz(() => Okna.Wywolaj(okno, "menuPomocSpis_Click", null, EventArgs.Empty));
                panPomoc pomoc = wczytaj.Controls.OfType<panPomoc>().Single();
                Okna.Obsluz(() => Okna.Pole<ToolStripButton>(pomoc, "butPomocZamknij").PerformClick());
                Assert.Equal(new[] { true, false }, new[] { pomoc.IsDisposed, wczytaj.Visible });
            }
            okno.Close();
        }
    }

    public class DrzewoTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;

        public DrzewoTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void DocumentWithoutRecipientCountsUnderOwned()
        {
            // Document B1 has no recipient, so it must count under rum2 as one owned document
            // while rud2 shows no count.
            BazaDokumentow.Nowy(baza.Otworz("jan", "rdx1", 1), "B1");
            ParProg.TrybAdmin = false;
            mdiMenu okno = Glowne.Otworz();
            TreeView drzewo = Okna.Pole<TreeView>(okno, "treeMenu");
            Assert.Equal(new[] { "Posiadam (1)", "Zadysponowane" }, new[] { Glowne.Wezel(drzewo.Nodes, "rum2").Text, Glowne.Wezel(drzewo.Nodes, "rud2").Text });
            okno.Close();
        }

        [Fact]
        public void UserWithRightsSeesRegisterAndUsersInTheirGroups()
        {
            // Adds group 1 with register 2 in it, and gives user 3 access '2' to registers and
            // users.
            foreach (string sql in new[] {
                "INSERT INTO for_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'Kancelaria')",
                "INSERT INTO for_rejestry (rej_id, nazwa, symbol, grupa_id, dokumenty, numer_szablon, numer_separator, numer_zerowanie, modyfikacja) VALUES (2, 'Umowy', 'UM', 1, '1', 'Numer[3]', '/', 'R', 'MA')",
                "UPDATE db_users_dostep SET dostep = '2' WHERE user_id = 3 And tablica IN ('for_rejestry', 'db_users')" })
                FunBaza.ExecuteNonQuery(sql);
            // ewa must then see exactly one register under gdx1 and one user under gux1.
            Assert.True(Baza.Zaloguj(baza.Nazwa, "ewa", ""));
            ParProg.TrybAdmin = false;
            mdiMenu okno = Glowne.Otworz();
            TreeView drzewo = Okna.Pole<TreeView>(okno, "treeMenu");
            Assert.Equal("Umowy", Glowne.Wezel(drzewo.Nodes, "gdx1").Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("Jan Kos", Glowne.Wezel(drzewo.Nodes, "gux1").Nodes.Cast<TreeNode>().Single().Text);
            okno.Close();
        }
    }
}
