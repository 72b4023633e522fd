using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DMSForms
{
    /// <summary>
    /// Funkcje ogólne: panele boczne (wydruk, wyszukiwanie, pomoc), paski narzędzi, listy filtrów,
    /// pliki PDF i szablony wydruku.
    /// </summary>
    static partial class FunSys
    {
        //**********************************************************************
        // Panele boczne (zasobnik)
        //**********************************************************************
        /// <summary>
        /// Okno osadzone w panelu: bez ramki, na całą szerokość panelu.
        /// </summary>
        private static void ZasobnikDodaj(Panel panel, Form okno, string tag)
        {
            okno.TopLevel = false;
            okno.FormBorderStyle = FormBorderStyle.None;
            okno.AutoScroll = true;
            okno.Width = panel.Width;
            okno.Dock = DockStyle.Fill;
            okno.Tag = tag;
            panel.Controls.Add(okno);
            panel.Tag = tag;
        }

        /// <summary>
        /// Panel wydruku (panWydruk) w panelu okna; otwarty już panel dostaje nowe parametry.
        /// doPliku: panel nie jest pokazywany, wywołujący buduje raport i zapisuje go do pliku.
        /// </summary>
        public static void ZasobnikWydrukOtworz(Panel panel, Panel wczytaj, Form parent, string opcja_from, ParametryRaportu par, bool doPliku)
        {
            panWydruk wydruk = panel.Controls["panWydruk"] as panWydruk;
            if (wydruk != null && wydruk.RapZrodlo == opcja_from)
            {
                panel.Tag = "wydruk";
                wydruk.RaportOdczyt(par, true);
                return;
            }
            if (wydruk != null)
            {
                panel.Controls.Remove(wydruk);
                wydruk.Dispose();
            }
            wydruk = new panWydruk(wczytaj, panel, opcja_from, parent, par);
            ZasobnikDodaj(panel, wydruk, "wydruk");
            if (!doPliku)
            {
                wydruk.Show();
                wydruk.BringToFront();
            }
        }

        /// <summary>
        /// Panel wyszukiwania (panZnajdz) w tablicy okna; otwarty już panel szuka w nowej tablicy.
        /// </summary>
        public static void ZasobnikZnajdzOtworz(Panel panel, Panel wczytaj, Form parent, string opcja_from, DataGridView grid)
        {
            foreach (Control c in panel.Controls)
            {
                panZnajdz otwarty = c as panZnajdz;
                if (otwarty != null)
                {
                    panel.Tag = "znajdz";
                    otwarty.GridOdczyt(grid);
                    otwarty.BringToFront();
                    return;
                }
            }
            panZnajdz znajdz = new panZnajdz(panel, parent, grid);
            ZasobnikDodaj(panel, znajdz, "znajdz");
            znajdz.Show();
            znajdz.BringToFront();
        }

        /// <summary>
        /// Panel pomocy (panPomoc) w panelu wczytywania.
        /// </summary>
        public static void ZasobnikPomocOtworz(Panel wczytaj, Form parent)
        {
            panPomoc pomoc = new panPomoc(wczytaj, parent);
            ZasobnikDodaj(wczytaj, pomoc, "pomoc");
            pomoc.Show();
            pomoc.BringToFront();
        }

        /// <summary>
        /// Zamknięcie panelu zgłaszane oknu, które go otworzyło: ZamknijPanel(opcja, zrodlo) okien
        /// kartotek.
        /// </summary>
        public static void ZasobnikZamknij(Form parent, string opcja, string zrodlo)
        {
            if (parent is karFORMS) ((karFORMS)parent).ZamknijPanel(opcja, zrodlo);
            else if (parent is karSWKON) ((karSWKON)parent).ZamknijPanel(opcja, zrodlo);
            else if (parent is karSWPRZ) ((karSWPRZ)parent).ZamknijPanel(opcja, zrodlo);
            else if (parent is karWIDOK) ((karWIDOK)parent).ZamknijPanel(opcja, zrodlo);
        }

        //**********************************************************************
        // Wygląd i listy
        //**********************************************************************
        /// <summary>
        /// Styl paska narzędzi wg ParProg.ToolStyl: "Windows 7" - systemowy, inne - standardowy.
        /// </summary>
        public static void ToolboxSetStyle(ToolStrip tool)
        {
            if (ParProg.ToolStyl == "Windows 7")
                tool.RenderMode = ToolStripRenderMode.System;
            else
                tool.RenderMode = ToolStripRenderMode.ManagerRenderMode;
        }

        /// <summary>
        /// Lista kolumn do filtrowania: "(brak)", potem kolumny tablicy poza pominiętymi (lista
        /// nazw rozdzielonych przecinkami).
        /// </summary>
        public static void ComboFiltrPopulate(ToolStripComboBox cmb, DataGridView grid, string pominiete)
        {
            string lista = "," + pominiete + ",";
            cmb.Items.Clear();
            cmb.Items.Add(new CmbItmStr("", "(brak)"));
            foreach (DataGridViewColumn kol in grid.Columns)
            {
                if (kol.Visible && lista.IndexOf("," + kol.Name + ",") < 0)
                    cmb.Items.Add(new CmbItmStr(kol.Name, kol.HeaderText));
            }
        }

        /// <summary>
        /// Opis filtra do wydruku: "kolumna = tekst" (znak "~": zawiera), nazwa zapisanego filtra
        /// "#..." albo "" bez filtra.
        /// </summary>
        public static string ComboFiltrOpis(string kolumna, string znak, string tekst)
        {
            if (kolumna.Length == 0 || kolumna == "(brak)")
                return "";
            if (kolumna.StartsWith("#"))
                return kolumna;
            if (tekst.Length == 0)
                return "";
            return kolumna + (znak == "~" ? " zawiera " : " = ") + tekst;
        }

        //**********************************************************************
        // Pliki
        //**********************************************************************
        /// <summary>
        /// Obraz (jpg, png, bmp, gif, tif - pierwsza strona) jako jednostronicowy PDF w rozmiarze
        /// obrazu; false przy błędzie.
        /// </summary>
        public static bool PlikGrafToPdf(string plikObrazu, string plikPdf)
        {
            try
            {
                using (FileStream plik = File.OpenRead(plikObrazu))
                using (Image obraz = Image.FromStream(plik))
                using (MemoryStream ms = new MemoryStream())
                using (PdfDocument pdf = new PdfDocument())
                {
                    // PDFsharp 6 nie czyta GIF i TIFF: obraz idzie przez PNG.
                    obraz.Save(ms, ImageFormat.Png);
                    ms.Position = 0;
                    XImage ximg = XImage.FromStream(ms);
                    PdfPage strona = pdf.AddPage();
                    strona.Width = XUnit.FromPoint(ximg.PointWidth);
                    strona.Height = XUnit.FromPoint(ximg.PointHeight);
                    using (XGraphics gfx = XGraphics.FromPdfPage(strona))
                        gfx.DrawImage(ximg, 0, 0, ximg.PointWidth, ximg.PointHeight);
                    pdf.Save(plikPdf);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler(ex, "Błąd zapisu pliku PDF", plikObrazu);
                return false;
            }
        }

        //**********************************************************************
        // Szablony wydruku
        //**********************************************************************
        /// <summary>
        /// Tekst zapisywany w bazie jako szablon: UTF-8, GZip, Base64; "" zostaje "".
        /// </summary>
        public static string StringCompress(string tekst)
        {
            if (string.IsNullOrEmpty(tekst))
                return "";
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] dane = Encoding.UTF8.GetBytes(tekst);
                    gz.Write(dane, 0, dane.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Szablon odczytany z bazy (StringCompress) jako tekst; "" zostaje "".
        /// </summary>
        public static string StringDecompress(string tekst)
        {
            if (string.IsNullOrEmpty(tekst))
                return "";
            using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(tekst)), CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(gz, Encoding.UTF8))
                return sr.ReadToEnd();
        }
    }
}
