using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Wygląd menu drzewa: stan rozwinięcia węzłów, element startowy i szerokość menu.
    /// </summary>
    static partial class FunSys
    {
        /// <summary>
        /// Stan węzłów drzewa, po kolei: pełna ścieżka węzła + "1" (rozwinięty) albo "0"
        /// (zwinięty).
        /// </summary>
        public static void TreeViewToList(TreeView tree, ref List<string> lista)
        {
            lista.Clear();
            TreeViewToList(tree.Nodes, lista);
        }

        private static void TreeViewToList(TreeNodeCollection wezly, List<string> lista)
        {
            foreach (TreeNode wezel in wezly)
            {
                lista.Add(wezel.FullPath + (wezel.IsExpanded ? "1" : "0"));
                TreeViewToList(wezel.Nodes, lista);
            }
        }

        /// <summary>
        /// Zapamiętanie wyglądu menu ("1") albo powrót do ustawień standardowych ("0").
        /// </summary>
        public static void WygladTreeMenuZapisz(string sekcja, TreeView tree, string ustaw, int szerokosc, string tag)
        {
            List<string> lista = new List<string>();
            if (ustaw == "1")
                TreeViewToList(tree, ref lista);
            FunReg.ProgSubKeySave(sekcja, "Ustaw wyglad", ustaw);
            FunReg.ProgSubKeySave(sekcja, "Szerokosc", szerokosc.ToString());
            FunReg.ProgSubKeySave(sekcja, "Rozwiniecie", string.Join("\n", lista));
            FunReg.ProgSubKeySave(sekcja, "Element startowy", tag);
        }

        /// <summary>
        /// Przywrócenie zapamiętanego wyglądu menu: szerokość, rozwinięcie węzłów i wybór
        /// elementu startowego.
        /// </summary>
        public static void WygladTreeMenuOdczyt(string sekcja, TreeView tree)
        {
            if (FunReg.ProgSubKeyRead(sekcja, "Ustaw wyglad", "0") != "1")
                return;
            int szerokosc = Convert.ToInt32(FunReg.ProgSubKeyRead(sekcja, "Szerokosc", "0"));
            // Drzewo wypełnia swój panel, więc szerokość menu to szerokość panelu.
            if (szerokosc > 0 && tree.Parent != null)
                tree.Parent.Width = szerokosc;
            List<string> lista = new List<string>(FunReg.ProgSubKeyRead(sekcja, "Rozwiniecie", "").Split('\n'));
            WygladTreeMenuUstaw(tree, tree.Nodes, lista, FunReg.ProgSubKeyRead(sekcja, "Element startowy", ""));
        }

        private static void WygladTreeMenuUstaw(TreeView tree, TreeNodeCollection wezly, List<string> lista, string tag)
        {
            foreach (TreeNode wezel in wezly)
            {
                if (lista.Contains(wezel.FullPath + "1"))
                    wezel.Expand();
                else if (lista.Contains(wezel.FullPath + "0"))
                    wezel.Collapse();
                if (tag.Length > 0 && wezel.Tag != null && wezel.Tag.ToString() == tag)
                    tree.SelectedNode = wezel;
                WygladTreeMenuUstaw(tree, wezel.Nodes, lista, tag);
            }
        }
    }
}
