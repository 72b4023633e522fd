using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DMSForms.Tests
{
    public class FunSysPlikiTests
    {
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dms_pliki_" + Guid.NewGuid().ToString("N"))).FullName;

        public FunSysPlikiTests()
        {
            // The SMTP server is local on port 8025, with no credentials or SSL. Delivered
            // messages land in /tmp/dms-poczta/new.
            ParBaza.SMTPSerwer = "127.0.0.1"; ParBaza.SMTPPort = "8025"; ParBaza.SMTPMail = "dms@firma.pl";
            ParBaza.SMTPCredentials = false; ParBaza.SMTPSSL = false;
        }

        // Słowa zakodowane w nagłówkach (=?utf-8?Q?...?=, =?utf-8?B?...?=) jako tekst.
        static string Naglowki(string tekst)
        {
            // In Q words "_" stands for a space and =XX for one byte. For example, "=C5=BC" gives
            // the bytes C5 BC, which is "ż" in UTF-8.
            return Regex.Replace(tekst, @"=\?utf-8\?([QB])\?(.*?)\?=", m => Encoding.UTF8.GetString(m.Groups[1].Value.ToUpper() == "B"
                ? Convert.FromBase64String(m.Groups[2].Value)
                : Regex.Matches(m.Groups[2].Value.Replace('_', ' '), "=([0-9A-F]{2})|.").Cast<Match>()
                    .Select(z => z.Groups[1].Success ? Convert.ToByte(z.Groups[1].Value, 16) : (byte)z.Value[0]).ToArray()), RegexOptions.IgnoreCase);
        }

        static string Base64(string tekst) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(tekst)); }

        [Fact]
        public void EMailWyslijDeliversPolishSubjectAndAttachment()
        {
            // The unique address picks out this test's message among the others in the mail
            // folder.
            string adres = "jan." + Guid.NewGuid().ToString("N") + "@firma.pl";
            string zalacznik = Path.Combine(folder, "załącznik.txt");
            File.WriteAllText(zalacznik, "Treść załącznika");
            bool wyslano = false;
            Okna.Obsluz(() => wyslano = FunSys.EMailWyslij(null, false, adres, "Jan Łęcki", "Dokument zażółć gęślą jaźń", "Treść\r\nwiadomości", zalacznik));
            Assert.True(wyslano, string.Join("\n", Okna.Komunikaty));
            string wiadomosc = Naglowki(Directory.GetFiles("/tmp/dms-poczta/new").Select(File.ReadAllText).Single(t => t.Contains(adres)));
            Assert.Contains("From: dms@firma.pl", wiadomosc);
            Assert.Contains("Subject: Dokument zażółć gęślą jaźń", wiadomosc);
            Assert.Contains(Base64("Treść\r\nwiadomości"), wiadomosc);
            Assert.Contains("filename=\"załącznik.txt\"", wiadomosc);
            Assert.Contains(Base64("Treść załącznika"), wiadomosc);
        }

        [Fact]
        public void EMailWyslijReportsWrongServer()
        {
            // Port 1 makes the connection fail. Exactly one message is expected, and it must name
            // host:port.
            ParBaza.SMTPPort = "1";
            bool wyslano = true;
            Okna.Obsluz(() => wyslano = FunSys.EMailWyslij(null, false, "jan@firma.pl", "Jan", "Temat", "Treść", ""));
            Assert.False(wyslano);
            Assert.Contains("127.0.0.1:1", Okna.Komunikaty.Single());
        }

        [Fact]
        public void PlikOtworzAndEMailOtworzNowyReachDesktop()
        {
            string stuby = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary's folder until it finds stubs/bin.
            while (!Directory.Exists(Path.Combine(stuby, "stubs", "bin")))
                stuby = Path.GetDirectoryName(stuby);
            // The stubs are put first on PATH so that xdg-open and xdg-email run them. They append
            // their arguments to the DMS_XDG file.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stuby, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            string zapis = Path.Combine(folder, "xdg.txt"), plik = Path.Combine(folder, "umowa 1.pdf");
            Environment.SetEnvironmentVariable("DMS_XDG", zapis);
            File.WriteAllText(plik, "%PDF-1.4");
            // The programs start without being waited on, so the file is polled for up to 5
            // seconds.
            Func<string, bool> czekaj = t => SpinWait.SpinUntil(() => File.Exists(zapis) && File.ReadAllText(zapis).EndsWith(t), 5000);
            Okna.Obsluz(() => FunSys.PlikOtworz(plik));
            Assert.True(czekaj("xdg-open\n" + plik + "\n\n"));
            Okna.Obsluz(() => FunSys.EMailOtworzNowy("jan@firma.pl", "umowa 1.pdf", "Wysyłam plik: \"umowa 1.pdf\"", new[] { plik, "" }));
            // The empty attachment entry adds no --attach, and the log appends after the first
            // call's lines.
            Assert.True(czekaj("\n\nxdg-email\n--utf8\n--subject\numowa 1.pdf\n--body\nWysyłam plik: \"umowa 1.pdf\"\n--attach\n" + plik + "\njan@firma.pl\n\n"), File.ReadAllText(zapis));
        }

        [Fact]
        public void PlikNazwaValidReplacesForbiddenCharacters()
        {
            // The characters : / " ? each become "_", e.g. "1/2" becomes "1_2".
            Assert.Equal("Umowa_ 1_2 _nr_ 5_.pdf", FunSys.PlikNazwaValid("Umowa: 1/2 \"nr\" 5?.pdf"));
        }

        [Fact]
        public void GridViewRowsToClipboardCopiesSelectedRows()
        {
            DataGridView grid = new DataGridView { SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
            grid.Columns.Add("nr", "Nr");
            grid.Columns.Add("ukryta", "Ukryta");
            grid.Columns.Add("nazwa", "Nazwa");
            grid.Columns["ukryta"].Visible = false;
            foreach (string wiersz in new[] { "1 x Faktura", "2 x Umowa", "3 x Pismo" })
                grid.Rows.Add(wiersz.Split(' '));
            grid.ClearSelection();
            // Rows are selected in the order 2 then 0, but they are copied in grid order. The
            // hidden column is left out, and the text ends with a newline.
            grid.Rows[2].Selected = true;
            grid.Rows[0].Selected = true;
            FunSys.GridViewRowsToClipboard(grid, true);
            Assert.Equal(string.Join(Environment.NewLine, "Nr\tNazwa", "1\tFaktura", "3\tPismo", ""), Clipboard.GetText());
        }
    }
}
