using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Funkcje systemowe: pliki i powłoka, ikony plików, schowek, poczta, odświeżanie okien.
    /// </summary>
    static partial class FunSys
    {
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdateWin(IntPtr hWnd);

        /// <summary>
        /// Wstrzymuje odświeżanie okna (IntPtr.Zero wznawia). Bez user32 (Mono) nic nie robi.
        /// </summary>
        public static bool LockWindowUpdate(IntPtr par_okno)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            return LockWindowUpdateWin(par_okno);
        }

        /// <summary>
        /// Otwiera plik programem skojarzonym (powłoka).
        /// </summary>
        public static void PlikOtworz(string par_plik)
        {
            PowlokaWykonaj(par_plik, "open");
        }

        /// <summary>
        /// Okno "Otwórz za pomocą" dla pliku (powłoka Windows; poza nią jak PlikOtworz).
        /// </summary>
        public static void OtworzZaPomoca(string par_plik)
        {
            PowlokaWykonaj(par_plik, "openas");
        }

        /// <summary>
        /// Okno właściwości pliku (powłoka Windows; poza nią jak PlikOtworz).
        /// </summary>
        public static void ShowFileProperties(string par_plik)
        {
            PowlokaWykonaj(par_plik, "properties");
        }

        //	Czynność powłoki Windows na pliku; poza Windows xdg-open z pełną ścieżką (Mono nie uruchamia go sam).
        private static void PowlokaWykonaj(string par_plik, string par_czynnosc)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(new ProcessStartInfo(par_plik) { UseShellExecute = true, Verb = par_czynnosc });
                else
                    Process.Start(new ProcessStartInfo("xdg-open", Argument(Path.GetFullPath(par_plik))) { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                ErrorHandler(ex, "Błąd otwierania pliku", par_plik);
            }
        }

        /// <summary>
        /// Dodaje ikonę typu pliku (wg rozszerzenia) do list ikon małych i dużych.
        /// </summary>
        public static void IkonyDodaj(string par_plik, ImageList par_male, ImageList par_duze)
        {
            string roz = Path.GetExtension(par_plik).ToLower();
            if (par_male.Images.ContainsKey(roz))
                return;
            Icon ikona = Icon.ExtractAssociatedIcon(par_plik);
            par_male.Images.Add(roz, ikona);
            par_duze.Images.Add(roz, ikona);
        }

        /// <summary>
        /// Indeks ikony dla rozszerzenia (np. ".pdf"); nieznane rozszerzenie dostaje ikonę domyślną.
        /// </summary>
        public static int IkonyIndeks(ImageList par_male, ImageList par_duze, string par_roz)
        {
            if (par_male.Images.ContainsKey(par_roz))
                return par_male.Images.IndexOfKey(par_roz);
            if (!par_male.Images.ContainsKey("*"))
            {
                par_male.Images.Add("*", SystemIcons.WinLogo);
                par_duze.Images.Add("*", SystemIcons.WinLogo);
            }
            return par_male.Images.IndexOfKey("*");
        }

        /// <summary>
        /// Nazwa pliku bez znaków niedozwolonych w nazwach plików (zastąpionych przez "_").
        /// </summary>
        public static string PlikNazwaValid(string par_nazwa)
        {
            foreach (char znak in "\\/:*?\"<>|".Concat(Path.GetInvalidFileNameChars()))
                par_nazwa = par_nazwa.Replace(znak, '_');
            return par_nazwa;
        }

        /// <summary>
        /// Kopiuje zaznaczone wiersze tabeli do schowka: kolumny widoczne, rozdzielone tabulatorem.
        /// </summary>
        public static void GridViewRowsToClipboard(DataGridView par_grid, bool par_naglowki)
        {
            DataGridViewColumn[] kolumny = par_grid.Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).OrderBy(k => k.DisplayIndex).ToArray();
            StringBuilder tekst = new StringBuilder();
            if (par_naglowki)
                tekst.AppendLine(string.Join("\t", kolumny.Select(k => k.HeaderText)));
            foreach (DataGridViewRow wiersz in par_grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(w => w.Index))
                tekst.AppendLine(string.Join("\t", kolumny.Select(k => PodstawNullStr(wiersz.Cells[k.Index].FormattedValue, ""))));
            if (tekst.Length > 0)
                Clipboard.SetText(tekst.ToString());
        }

        /// <summary>
        /// Wysyła wiadomość przez serwer SMTP z parametrów bazy (ParBaza.SMTP*). Błąd jest tylko
        /// pokazywany: funkcja działa w otwartych transakcjach i nie może przerwać zapisu.
        /// </summary>
        /// <param name="par_parent">Okno wywołujące</param>
        /// <param name="par_html">Czy treść w HTML</param>
        /// <param name="par_adres">Adres odbiorcy</param>
        /// <param name="par_nazwa">Nazwa odbiorcy</param>
        /// <param name="par_temat">Temat</param>
        /// <param name="par_tresc">Treść</param>
        /// <param name="par_zalacznik">Plik załącznika lub ""</param>
        /// <returns>Czy wysłano</returns>
        public static bool EMailWyslij(Form par_parent, bool par_html, string par_adres, string par_nazwa, string par_temat, string par_tresc, string par_zalacznik)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (MailMessage wiadomosc = new MailMessage(new MailAddress(ParBaza.SMTPMail), new MailAddress(par_adres, par_nazwa, Encoding.UTF8)))
                using (SmtpClient klient = new SmtpClient(ParBaza.SMTPSerwer))
                {
                    wiadomosc.Subject = par_temat;
                    wiadomosc.SubjectEncoding = Encoding.UTF8;
                    wiadomosc.Body = par_tresc;
                    wiadomosc.BodyEncoding = new UTF8Encoding(false);
                    wiadomosc.IsBodyHtml = par_html;
                    if (!string.IsNullOrEmpty(par_zalacznik))
                        wiadomosc.Attachments.Add(new Attachment(par_zalacznik));
                    if (!string.IsNullOrEmpty(ParBaza.SMTPPort))
                        klient.Port = Convert.ToInt32(ParBaza.SMTPPort);
                    klient.EnableSsl = ParBaza.SMTPSSL;
                    if (ParBaza.SMTPCredentials)
                        klient.Credentials = new NetworkCredential(ParBaza.SMTPKonto, ParBaza.SMTPHaslo);
                    klient.Send(wiadomosc);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler(ex, "Błąd wysyłania poczty", "Serwer: " + ParBaza.SMTPSerwer + ":" + ParBaza.SMTPPort + ", adresat: " + par_adres);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Nowa wiadomość w programie pocztowym użytkownika (xdg-email) do dokończenia i wysłania.
        /// Puste pozycje listy załączników są pomijane.
        /// </summary>
        public static void EMailOtworzNowy(string par_adres, string par_temat, string par_tresc, string[] par_zalaczniki)
        {
            string argumenty = "--utf8 --subject " + Argument(par_temat) + " --body " + Argument(par_tresc);
            foreach (string plik in par_zalaczniki.Where(p => !string.IsNullOrEmpty(p)))
                argumenty += " --attach " + Argument(Path.GetFullPath(plik));
            if (!string.IsNullOrEmpty(par_adres))
                argumenty += " " + Argument(par_adres);
            try
            {
                Process.Start(new ProcessStartInfo("xdg-email", argumenty) { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                ErrorHandler(ex, "Błąd otwierania programu pocztowego", "xdg-email " + argumenty);
            }
        }

        //	Argument wiersza poleceń w cudzysłowie.
        private static string Argument(string par_tekst)
        {
            return "\"" + par_tekst.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
