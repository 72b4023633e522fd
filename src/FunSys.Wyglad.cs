using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Funkcje ogólne: zapamiętany wygląd tablic (kolejność i szerokość kolumn).
    /// </summary>
    static partial class FunSys
    {
        /// <summary>
        /// Zapis wyglądu tablicy w rejestrach (sekcja "Wygląd " + nazwa): dla każdej kolumny
        /// "kolejność;szerokość". ustaw "0" przywraca wygląd standardowy przy następnym otwarciu.
        /// Porządek sortowania trzyma okno (komORDER), opcja (zawsze "0") nie jest używana.
        /// </summary>
        public static void WygladGridZapisz(string sekcja, DataGridView grid, string ustaw, string opcja)
        {
            sekcja = "Wygląd " + sekcja;
            if (ustaw == "1")
            {
                foreach (DataGridViewColumn kol in grid.Columns)
                    FunReg.ProgSubKeySave(sekcja, kol.Name, kol.DisplayIndex.ToString() + ";" + kol.Width.ToString());
            }
            FunReg.ProgSubKeySave(sekcja, "Ustaw", ustaw);
        }

        /// <summary>
        /// Odczyt zapamiętanego wyglądu tablicy; false, gdy wygląd nie był zapisany.
        /// </summary>
        public static bool WygladGridOdczyt(string sekcja, DataGridView grid)
        {
            sekcja = "Wygląd " + sekcja;
            if (FunReg.ProgSubKeyRead(sekcja, "Ustaw", "0") != "1")
                return false;
            // Kolejność ustawiana od pierwszej kolumny, aby późniejsze nie przesuwały wcześniejszych.
            SortedList<int, DataGridViewColumn> kolejnosc = new SortedList<int, DataGridViewColumn>();
            foreach (DataGridViewColumn kol in grid.Columns)
            {
                string[] wartosc = FunReg.ProgSubKeyRead(sekcja, kol.Name, "").Split(';');
                int indeks, szerokosc;
                if (wartosc.Length == 2 && int.TryParse(wartosc[0], out indeks) && int.TryParse(wartosc[1], out szerokosc))
                {
                    kol.Width = szerokosc;
                    kolejnosc.Add(indeks, kol);
                }
            }
            foreach (KeyValuePair<int, DataGridViewColumn> k in kolejnosc)
                k.Value.DisplayIndex = k.Key;
            return true;
        }
    }
}
