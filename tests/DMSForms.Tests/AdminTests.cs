/*
 * Drives the main window's tree menu in admin mode against a database shared by the class. Each
 * step calls the window's own handlers by name: a right click, a menu command, the end of a label
 * edit, or a drop. The test then checks the rows those handlers wrote with T-SQL queries. Menu,
 * Nowy, Etykieta and Przeciagnij are those steps, and Stan turns a one-column result into one
 * comma-joined string. Both tests use the same class fixture, so rows added by one are still there
 * for the other.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class AdminTests : IClassFixture<BazaDokumentow>
    {
        private readonly BazaDokumentow baza;
        /// <summary>
        /// Set at the start of each test; xUnit builds a new instance for every test, so these
        /// carry nothing over between tests.
        /// </summary>
        private mdiMenu okno;
        private TreeView drzewo;

        public AdminTests(BazaDokumentow baza)
        {
            this.baza = baza;
        }

        [Fact]
        public void AdminAddsRenamesCopiesMovesAndDeletesTreeEntries()
        {
            // A document in register 1 is why deleting rdx1 at the end is refused with the message
            // that the register holds documents.
            FunBaza.ExecuteNonQuery("INSERT INTO for_dokumenty (for_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_numer, user_id_wpr, user_id_ma, wpr_data) VALUES (1, 1, '1', '0', GETDATE(), 1, GETDATE(), '1', 1, 1, GETDATE())");
            // Admin mode is set before Glowne.Otworz, so the window is opened with it.
            ParProg.TrybAdmin = true;
            okno = Glowne.Otworz();
            drzewo = Okna.Pole<TreeView>(okno, "treeMenu");

            // Rejestry: grupa, nowy rejestr, zmiana nazwy, kopia w grupie, przeniesienie do grupy.
            Assert.Equal("gdx1", Nowy("pdx0", "MenuTreeItemNowaGrupa_Click", "Archiwa").Tag);
            // The new register gets tag rdx2 because register 1 already exists; its copy made
            // below becomes rdx3, the tag deleted later.
            Assert.Equal("rdx2", Nowy("pdx0", "MenuTreeItemNowy_Click", "Umowy").Tag);
            Menu("rdx2", "MenuTreeItemNazwa_Click");
            Etykieta(Glowne.Wezel(drzewo.Nodes, "rdx2"), "Umowy 2026");
            // rdx2 is selected before Kopiuj and gdx1 before Wklej, alongside the right click that
            // Menu makes on each.
            drzewo.SelectedNode = Glowne.Wezel(drzewo.Nodes, "rdx2");
            Menu("rdx2", "MenuTreeItemKopiuj_Click");
            drzewo.SelectedNode = Glowne.Wezel(drzewo.Nodes, "gdx1");
            Menu("gdx1", "MenuTreeItemWklej_Click");
            Przeciagnij("rdx2", "gdx1");
            // Both rows end in grupa_id 1: the copy was pasted into group gdx1, and the original
            // was then dragged there.
            Assert.Equal("Umowy 2026|1,Kopia Umowy 2026|1", Stan("SELECT nazwa + '|' + CONVERT(nvarchar(10), grupa_id) FROM for_rejestry WHERE rej_id > 1 ORDER BY rej_id"));

            // Użytkownik i typ dokumentu: dodanie, przeniesienie do grupy.
            Assert.Equal("rux4", Nowy("pux0", "MenuTreeItemNowy_Click", "Piotr Zając").Tag);
            // The user group gux1 is not created here; its tag is used as it stands.
            Przeciagnij("rux4", "gux1");
            Assert.Equal("rsx2", Nowy("psx0", "MenuTreeItemNowy_Click", "Umowa").Tag);
            Assert.Equal("gsx1", Nowy("psx0", "MenuTreeItemNowaGrupa_Click", "Kadry").Tag);
            Przeciagnij("rsx2", "gsx1");
            Assert.Equal("Piotr Zając|1,Umowa|1", Stan("SELECT nazwa + '|' + CONVERT(nvarchar(10), grupa_id) FROM db_users WHERE user_id = 4 UNION SELECT nazwa + '|' + CONVERT(nvarchar(10), grupa_id) FROM slo_dokumenty WHERE dok_id = 2"));

            // Usuwanie: rejestr z dokumentami odmowa; pozostałe wpisy znikają.
            Okna.Odpowiedz = DialogResult.Yes;
            // The Yes answer set just before goes to the delete question; the refusal is then the
            // first message.
            Menu("rdx1", "MenuTreeItemUsun_Click");
            Assert.Equal("W rejestrze: Pisma istnieją dokumenty. Usuń dokumenty i spróbuj ponownie.", Okna.Komunikaty[0]);
            // The answer is set again before every deletion.
            foreach (string tag in new[] { "rdx3", "rux4", "rsx2" })
            {
                Okna.Odpowiedz = DialogResult.Yes;
                Menu(tag, "MenuTreeItemUsun_Click");
                Assert.Null(Glowne.Wezel(drzewo.Nodes, tag));
            }
            // Only registers 1 and 2 remain: the copy rdx3 was deleted and rdx1 was refused.
            Assert.Equal("1,2", Stan("SELECT CONVERT(nvarchar(10), rej_id) FROM for_rejestry ORDER BY rej_id"));
            // No rows give an empty string, since Stan joins an empty list.
            Assert.Equal("", Stan("SELECT nazwa FROM db_users WHERE user_id = 4 UNION SELECT nazwa FROM slo_dokumenty WHERE dok_id = 2"));
            okno.Close();
        }

        [Fact]
        public void UsersRootOpensUsersGroupDictionary()
        {
            ParProg.TrybAdmin = true;
            okno = Glowne.Otworz();
            drzewo = Okna.Pole<TreeView>(okno, "treeMenu");
            Menu("pux0", "MenuTreeItemWlas_Click");
            // Single fails unless exactly one sloSLOWNIK is owned by the main window.
            Assert.Equal("Grupy pracowników", okno.OwnedForms.OfType<sloSLOWNIK>().Single().Text);
            okno.Close();
        }

        /// <summary>
        /// Prawy klik na węźle (menu dla jego rodzaju) i polecenie tego menu.
        /// </summary>
        private void Menu(string tag, string polecenie)
        {
            TreeNode wezel = Glowne.Wezel(drzewo.Nodes, tag);
            Okna.Obsluz(() =>
            {
                // The right click goes to the tree first so that the command that follows has its
                // node; the context menu is closed after the command.
                Okna.Wywolaj(okno, "treeMenu_NodeMouseClick", drzewo, new TreeNodeMouseClickEventArgs(wezel, MouseButtons.Right, 1, 0, 0));
                Okna.Wywolaj(okno, polecenie, null, EventArgs.Empty);
                Okna.Pole<ContextMenuStrip>(okno, "menuTree").Close();
            });
        }

        /// <summary>
        /// Returns the selected node after naming it, relying on the command having moved the
        /// selection to the new entry, as the tag checks show.
        /// </summary>
        private TreeNode Nowy(string rodzic, string polecenie, string nazwa)
        {
            Menu(rodzic, polecenie);
            Etykieta(drzewo.SelectedNode, nazwa);
            return drzewo.SelectedNode;
        }

        /// <summary>
        /// Koniec edycji nazwy węzła (AfterLabelEdit z wpisaną nazwą).
        /// </summary>
        private void Etykieta(TreeNode wezel, string nazwa)
        {
            // A rejected name would leave a message, so none is expected after the edit ends.
            Okna.Obsluz(() => Okna.Wywolaj(okno, "treeMenu_AfterLabelEdit", drzewo, new NodeLabelEditEventArgs(wezel, nazwa)));
            Assert.Empty(Okna.Komunikaty);
        }

        /// <summary>
        /// Przeciągnięcie wpisu na grupę myszą: ItemDrag zapamiętuje źródło, DragDrop upuszcza je
        /// w punkcie ekranu nad grupą.
        /// </summary>
        private void Przeciagnij(string zrodlo, string cel)
        {
            TreeNode wezel = Glowne.Wezel(drzewo.Nodes, zrodlo), grupa = Glowne.Wezel(drzewo.Nodes, cel);
            // The drag source is stored directly in the field that ItemDrag would fill.
            Glowne.Ustaw(okno, "treeMenu_DragSourceTag", zrodlo);
            // DragEventArgs takes screen coordinates, so a point 2 pixels inside the group's
            // bounds is converted with PointToScreen.
            Point punkt = drzewo.PointToScreen(new Point(grupa.Bounds.X + 2, grupa.Bounds.Y + 2));
            Okna.Obsluz(() => Okna.Wywolaj(okno, "treeMenu_DragDrop", drzewo, new DragEventArgs(new DataObject(wezel), 0, punkt.X, punkt.Y, DragDropEffects.Move, DragDropEffects.Move)));
            Assert.Empty(Okna.Komunikaty);
        }

        /// <summary>
        /// Joins the rows of a one-column query with commas, e.g. rows 1 and 2 give "1,2".
        /// </summary>
        private static string Stan(string sql)
        {
            return string.Join(",", FunBaza.TabFromSql(sql, ""));
        }
    }
}
