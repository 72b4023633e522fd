using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DMSForms.Tests
{
    /// <summary>
    /// Odpowiada na okna modalne otwierane przez kod programu: komunikat (MessageBox) jest
    /// zapisywany i zamykany przyciskiem Odpowiedz (lub pierwszym), każde inne okno dostaje
    /// kolejną obsługę z listy.
    /// </summary>
    static class Okna
    {
        public static List<string> Komunikaty = new List<string>();
        public static DialogResult Odpowiedz = DialogResult.OK;

        public static void Obsluz(Action akcja, params Action<Form>[] obslugi)
        {
            Komunikaty.Clear();
            int nr = 0;
            Exception blad = null;
            // Okna już obsłużone, dopóki są widoczne: okno spod zamkniętego nie jest nowym oknem.
            HashSet<Form> obsluzone = new HashSet<Form>();
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                obsluzone.RemoveWhere(f => !f.Visible);
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (okno == null || !obsluzone.Add(okno))
                    return;
                if (okno.GetType().Name == "MessageBoxForm")
                {
                    Komunikaty.Add((string)okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno));
                    List<Button> przyciski = okno.Controls.OfType<Button>().ToList();
                    // Mono's message box buttons carry no DialogResult: matched by text too.
                    (przyciski.FirstOrDefault(b => b.DialogResult == Odpowiedz || b.Text.Replace("&", "") == Odpowiedz.ToString()) ?? przyciski[0]).PerformClick();
                    return;
                }
                Action<Form> obsluga = nr < obslugi.Length ? obslugi[nr++] : null;
                // Run outside the tick, so that a window the handler opens is answered too.
                okno.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        if (obsluga == null)
                            throw new InvalidOperationException("Nieoczekiwane okno: " + okno.Text);
                        obsluga(okno);
                    }
                    catch (Exception ex)
                    {
                        blad = blad ?? ex;
                        okno.DialogResult = DialogResult.Cancel;
                    }
                }));
            };
            zegar.Start();
            try
            {
                akcja();
            }
            finally
            {
                zegar.Stop();
                zegar.Dispose();
                Odpowiedz = DialogResult.OK;
            }
            if (blad != null)
                throw blad;
        }

        /// <summary>
        /// Obsługa okna wyboru pliku: wpisuje ścieżkę i zatwierdza.
        /// </summary>
        public static Action<Form> WybierzPlik(string plik)
        {
            return okno =>
            {
                // The dialog reads its folder in the background; it is left to finish first.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Kontrolki(okno).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = plik;
                Kontrolki(okno).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            };
        }

        private static IEnumerable<Control> Kontrolki(Control rodzic)
        {
            foreach (Control k in rodzic.Controls)
            {
                yield return k;
                foreach (Control p in Kontrolki(k))
                    yield return p;
            }
        }

        /// <summary>
        /// Zastępniki pulpitu (stubs/bin) na początku PATH; zwraca plik, w którym zapisują, co
        /// dostały.
        /// </summary>
        public static string Pulpit()
        {
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(katalog, "stubs", "bin")))
                katalog = Path.GetDirectoryName(katalog);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(katalog, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            string zapis = Path.Combine(Path.GetTempPath(), "dms_xdg_" + Guid.NewGuid().ToString("N") + ".txt");
            Environment.SetEnvironmentVariable("DMS_XDG", zapis);
            return zapis;
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obiekt);
        }

        public static void Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obiekt, argumenty);
        }
    }
}
