using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Funkcje ogólne: aktualizacja programu z serwera producenta (ParProg.UpdateFolder). Opis
    /// aktualizacji (ParProg.UpdatePlikInf) to wiersze "klucz=wartość": wersja (nowa wersja
    /// programu), sql (polecenie SQL dla bazy, po jednym w wierszu), usun (pliki programu do
    /// usunięcia, rozdzielone ";").
    /// </summary>
    static partial class FunSys
    {
        /// <summary>
        /// Czy na serwerze jest nowsza wersja programu. interaktywnie: pytanie o instalację, a gdy
        /// nowszej nie ma (lub przy błędzie) komunikat. Data sprawdzenia i odczytana wersja
        /// zapisywane na stanowisku ("Update data", "Update odczyt").
        /// </summary>
        public static bool AktualizacjaJest(bool interaktywnie, out string sql_text, out string pliki_usun)
        {
            sql_text = ""; pliki_usun = "";
            string adres = ParProg.UpdateFolder + "/" + ParProg.UpdatePlikInf;
            try
            {
                string inf, wersja = "";
                using (WebClient klient = new WebClient { Encoding = Encoding.UTF8 })
                    inf = klient.DownloadString(adres);
                foreach (string linia in inf.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int i = linia.IndexOf('=');
                    if (i < 0) continue;
                    string klucz = linia.Substring(0, i).Trim(), wartosc = linia.Substring(i + 1).Trim();
                    if (klucz == "wersja") wersja = wartosc;
                    else if (klucz == "sql") sql_text += wartosc + "\r\n";
                    else if (klucz == "usun") pliki_usun = wartosc;
                }
                ParProg.UpdateData = DateTime.Now;
                ParProg.UpdateOdczyt = wersja;
                FunReg.StanKeySave("Update data", ParProg.UpdateData.ToString("yyyy-MM-dd HH:mm:ss"));
                FunReg.StanKeySave("Update odczyt", wersja);

                if (new Version(wersja) > new Version(Application.ProductVersion))
                {
                    return !interaktywnie || MessageBox.Show("Dostępna jest nowa wersja programu: " + wersja + " (zainstalowana: " + Application.ProductVersion +
                        ").\nZainstalować aktualizację? Program zostanie zamknięty.", "Aktualizacja programu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                if (interaktywnie)
                    MessageBox.Show("Program jest aktualny (wersja " + Application.ProductVersion + ").", "Aktualizacja programu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            catch (Exception ex)
            {
                if (interaktywnie)
                    ErrorHandler(ex, "Błąd sprawdzania aktualizacji", adres);
                return false;
            }
        }

        /// <summary>
        /// Aktualizacja: pobranie programu aktualizacji (ParProg.UpdatePlik) do ParProg.FolderTemp,
        /// polecenia SQL na bieżącej bazie, usunięcie zbędnych plików programu, uruchomienie
        /// aktualizacji i zamknięcie programu, którego pliki aktualizacja podmienia.
        /// </summary>
        public static void AktualizacjaWykonaj(string sql_text, string pliki_usun)
        {
            string plik = ParProg.FolderTemp + ParProg.UpdatePlik;
            try
            {
                using (WebClient klient = new WebClient())
                    klient.DownloadFile(ParProg.UpdateFolder + "/" + ParProg.UpdatePlik, plik);
                foreach (string sql in sql_text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    if (!FunBaza.ExecuteNonQuery(sql))
                        return;
                foreach (string usun in pliki_usun.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    File.Delete(Path.Combine(Application.StartupPath, usun.Trim()));
                Process.Start(plik);
            }
            catch (Exception ex)
            {
                ErrorHandler(ex, "Błąd aktualizacji programu", plik);
                return;
            }
            Application.Exit();
        }
    }
}
