using System;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Funkcje ogólne programu: obsługa błędów, tekst SQL, wartości z list wyboru, uprawnienia.
    /// </summary>
    static partial class FunSys
    {
        /// <summary>
        /// Ogólna obsługa błędów: pokazuje komunikat i szczegóły (np. polecenie SQL). Program
        /// działa dalej.
        /// </summary>
        /// <param name="ex">Wyjątek</param>
        /// <param name="tytul">Tytuł komunikatu</param>
        /// <param name="szczegoly">Szczegóły: polecenie SQL, parametry, ścieżka lub ""</param>
        public static void ErrorHandler(Exception ex, string tytul, string szczegoly)
        {
            string tekst = ex.Message;
            if (!string.IsNullOrEmpty(szczegoly))
                tekst += Environment.NewLine + Environment.NewLine + szczegoly;
            MessageBox.Show(tekst, tytul, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Tekst do wstawienia w literał SQL: apostrofy podwojone, null jako "".
        /// </summary>
        public static string SqlText(string tekst)
        {
            if (tekst == null)
                return "";
            return tekst.Replace("'", "''");
        }

        /// <summary>
        /// Wartość wybrana na liście jako liczba; brak wyboru lub wartość nieliczbowa daje wartość
        /// domyślną.
        /// </summary>
        public static int PodstawNullValue(object wartosc, int domyslna)
        {
            int wynik;
            if (wartosc == null || wartosc == DBNull.Value || !int.TryParse(wartosc.ToString(), out wynik))
                return domyslna;
            return wynik;
        }

        /// <summary>
        /// Wartość jako tekst; null, DBNull i wartość 0 pozycji "(brak …)" list wyboru
        /// (CmbItmNumVal) dają tekst domyślny (zwykle "null" do SQL).
        /// </summary>
        public static string PodstawNullStr(object wartosc, string domyslna)
        {
            if (wartosc == null || wartosc == DBNull.Value || wartosc.Equals(0L))
                return domyslna;
            return wartosc.ToString();
        }

        /// <summary>
        /// Wartość jako tekst liczby do SQL; brak wartości lub wartość nieliczbowa daje tekst
        /// domyślny.
        /// </summary>
        public static string PodstawNullNumber(object wartosc, string domyslna)
        {
            long wynik;
            if (wartosc == null || wartosc == DBNull.Value || !long.TryParse(wartosc.ToString(), out wynik))
                return domyslna;
            return wynik.ToString();
        }

        /// <summary>
        /// Wartość kolumny czytnika jako tekst liczby; DBNull daje tekst domyślny.
        /// </summary>
        public static string PodstawNullInt(object wartosc, string domyslna)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return domyslna;
            return Convert.ToInt32(wartosc).ToString();
        }

        /// <summary>
        /// Czy element (np. "12u" - rejestr 12, tylko własne) jest na liście uprawnień ("12u,15o").
        /// Słowa "własne" i "obce" obejmują wszystkie rejestry z przyrostkiem "u" lub "o".
        /// </summary>
        public static bool JestDostep(string element, string lista)
        {
            if (lista == null)
                return false;
            if (lista == "własne")
                return element.EndsWith("u");
            if (lista == "obce")
                return element.EndsWith("o");
            return ("," + lista + ",").IndexOf("," + element + ",") >= 0;
        }

        /// <summary>
        /// Po zmianie słownika grup odświeża listy wyboru otwartych okien, których Tag jest nazwą
        /// tej tablicy; wybrana wartość zostaje.
        /// </summary>
        public static void ComboBoxRefresh(string tablica)
        {
            foreach (Form okno in Application.OpenForms)
                ComboBoxRefresh(tablica, okno.Controls);
        }

        private static void ComboBoxRefresh(string tablica, Control.ControlCollection kontrolki)
        {
            foreach (Control kontrolka in kontrolki)
            {
                ComboBox cmb = kontrolka as ComboBox;
                if (cmb != null && tablica.Equals(cmb.Tag))
                {
                    string wartosc = Convert.ToString(cmb.SelectedValue);
                    FunBaza.ComboBoxPopulate(cmb, "SELECT grupa_id, nazwa FROM " + tablica + " ORDER BY nazwa", "(brak)", "0");
                    FunBaza.ComboBoxSetValue(cmb, wartosc);
                }
                ComboBoxRefresh(tablica, kontrolka.Controls);
            }
        }
    }
}
