/*
 * Shows a report as a preview, prints it, or saves it to a file, either as a standalone window or
 * inside a side panel of the window that opened it. Report pages come from one shared run.
 * RaportStart opens a data reader on SQL built from the parameter grid, RaportStrona draws one
 * page through FunRapPrg.RaportDrukuj, and RaportKoniec closes the reader. The print document's
 * BeginPrint, PrintPage and EndPrint handlers drive that run for the preview and the printer,
 * while RaportZapisz drives it in a loop onto PdfSharp pages. When akt_parp carries an HTML
 * template, the filled HTML is shown in a browser control and saved as .html instead. RaportOdczyt
 * must set akt_parp before any run.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DMSForms
{
    /// <summary>
    /// Podgląd, wydruk i zapis do PDF raportów (FunRapPrg): okno MDI menu Raporty (zrodlo "raport")
    /// albo panel okna kartoteki (FunSys.ZasobnikWydrukOtworz). Dokument z szablonem HTML
    /// (dok_szablon) jest pokazywany i drukowany jako HTML.
    /// </summary>
    public partial class panWydruk : Form
    {
        // strona A4 w jednostkach wydruku (1/100 cala), jak w podglądzie
        private static readonly Rectangle StronaA4 = new Rectangle(0, 0, 827, 1169);

        private Panel akt_wczytaj;
        /// <summary>
        /// Host panel when the form is not the "raport" window: its width stands in for the window
        /// width, and it is hidden on close.
        /// </summary>
        private Panel akt_zasobnik;
        /// <summary>
        /// "raport" means the standalone window. Any other value means panel mode, and the value is
        /// passed on to FunSys.ZasobnikZamknij on close.
        /// </summary>
        private string akt_zrodlo;
        private Form akt_parent;
        /// <summary>
        /// Replaced by each RaportOdczyt call; every run reads the title, card name, command and
        /// template from it.
        /// </summary>
        private ParametryRaportu akt_parp;

        // jeden przebieg (podgląd, wydruk, PDF): czytnik, numer strony, opis filtra
        private OleDbDataReader rap_rd;
        /// <summary>
        /// Page number of the current run: reset to 0 in RaportStart and incremented before each
        /// page, so the first page is 1.
        /// </summary>
        private int rap_strona;
        private string rap_opis = "";

        public panWydruk(Panel par_wczytaj, Panel par_panel, string par_zrodlo, Form par_karokno, ParametryRaportu par_parp)
        {
            akt_wczytaj = par_wczytaj;
            akt_zasobnik = par_panel;
            akt_zrodlo = par_zrodlo;
            akt_parent = par_karokno;
            akt_parp = par_parp;
            InitializeComponent();
            // 827 x 1169 hundredths of an inch is 8.27 x 11.69 inches (A4). The same rectangle
            // sizes the PDF pages, so the printout and the PDF match the preview.
            dokWydruk.DefaultPageSettings.PaperSize = new PaperSize("A4", StronaA4.Width, StronaA4.Height);
        }

        /// <summary>
        /// Rodzaj wydruku (parp.raprodzaj): dokument, kartoteka, grafika, raport, widok.
        /// </summary>
        public string RapRodzaj
        {
            get { return akt_parp.raprodzaj; }
        }

        /// <summary>
        /// Skąd otwarty: raport (menu), kartoteka, dokument.
        /// </summary>
        public string RapZrodlo
        {
            get { return akt_zrodlo; }
        }

        private bool SzablonHtml
        {
            // A null or empty template means an ordinary paged report.
            get { return !string.IsNullOrEmpty(akt_parp.dok_szablon); }
        }

        private void panWydruk_Load(object sender, EventArgs e)
        {
            FunSys.ToolboxSetStyle(toolWydruk);
        }

        /// <summary>
        /// Budowa raportu: ustawienia okna, szablony, parametry i podgląd. Wywoływane też wprost,
        /// bez pokazania panelu, przed RaportDoPliku.
        /// </summary>
        public void panWydruk_Shown(object sender, EventArgs e)
        {
            // Panel boczny bez zapamiętanej szerokości: połowa szerokości okna głównego.
            if (akt_zrodlo != "raport")
                akt_zasobnik.Width = akt_zasobnik.Parent.Width / 2;
            // Saved look is applied only when RapOknoUstaw is set. The stored zoom is used only
            // with ActualSize and a positive value, and the width goes to the form itself for
            // "raport", otherwise to the host panel.
            if (ParProg.RapOknoUstaw)
            {
                podglad.ZoomMode = ParProg.RapOknoWidok;
                if (ParProg.RapOknoWidok == CoolPrintPreview.ZoomMode.ActualSize && ParProg.RapOknoZoom > 0)
                    podglad.Zoom = ParProg.RapOknoZoom;
                if (ParProg.RapOknoSzerokosc > 0)
                {
                    if (akt_zrodlo == "raport") Width = ParProg.RapOknoSzerokosc;
                    else akt_zasobnik.Width = ParProg.RapOknoSzerokosc;
                }
            }
            // true, so the template list and the parameters are built anew for this report.
            RaportOdczyt(akt_parp, true);
        }

        /// <summary>
        /// Nowe parametry wydruku. par_nowy: szablony i parametry ustawiane od nowa (inny raport);
        /// false: wybrany szablon i wpisane parametry zostają (np. inny wiersz kartoteki).
        /// </summary>
        public void RaportOdczyt(ParametryRaportu par_parp, bool par_nowy)
        {
            akt_parp = par_parp;
            Text = par_parp.raptytul;
            dokWydruk.DocumentName = par_parp.raptytul;
            // An empty template list also forces refilling, so a first call with par_nowy false
            // still gets templates.
            if (par_nowy || cmbSzablon.Items.Count == 0)
            {
                gridParametry.Tag = null;
                FunRapPrg.SzablonyUstaw(cmbSzablon, par_parp.karnazwa, par_parp.rapnazwa, par_parp.raprodzaj);
            }
            // Parameters always follow the new akt_parp, even when the chosen template is kept.
            FunRapPrg.ParametryUstaw(par_parp, gridParametry);
            RaportPodglad();
        }

        /// <summary>
        /// Podgląd od nowa: strony raportu albo dokument HTML.
        /// </summary>
        private void RaportPodglad()
        {
            // Exactly one of the two views is visible, chosen by whether a template exists.
            wbSzablon.Visible = SzablonHtml;
            podglad.Visible = !SzablonHtml;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (SzablonHtml)
                    wbSzablon.DocumentText = FunRapPrg.PodstawPola(akt_parp.dok_id, akt_parp.dok_szablon);
                else
                    podglad.RefreshPreview();
            }
            catch (Exception ex)
            {
                // Preview errors are reported, not rethrown, and the wait cursor is still reset
                // afterwards.
                FunSys.ErrorHandler(ex, "Błąd wydruku", akt_parp.raptytul);
            }
            Cursor.Current = Cursors.Default;
        }

        //**********************************************************************
        // Przebieg raportu: wspólny dla podglądu, drukarki i PDF
        //**********************************************************************
        private void RaportStart()
        {
            // The out argument returns a description of the filter, which is handed to every page
            // of this run.
            string sql = FunRapPrg.KomendaWarunek(gridParametry, akt_parp.karnazwa, akt_parp.karkomenda, akt_parp.rej_docs, out rap_opis);
            rap_rd = FunBaza.ExecuteReader(sql);
            rap_strona = 0;
            ParProg.Liczrek = 0;
        }

        /// <summary>
        /// Jedna strona; true gdy potrzebna następna.
        /// </summary>
        private bool RaportStrona(PrintPageEventArgs e, XGraphics gfx)
        {
            rap_strona++;
            // Only the first page resets the report layout state, so later pages continue where
            // the previous one stopped.
            if (rap_strona == 1)
                FunRapPrg.RaportReset(e);
            // With no template selected an empty name is passed on.
            string szablon = cmbSzablon.SelectedItem == null ? "" : ((CmbItmStr)cmbSzablon.SelectedItem).Value;
            return FunRapPrg.RaportDrukuj(szablon, rap_strona, gridParametry, e, gfx, akt_parp, rap_rd, rap_opis);
        }

        private void RaportKoniec()
        {
            // The null check makes a second call, e.g. EndPrint followed by FormClosed, do
            // nothing.
            if (rap_rd != null)
                rap_rd.Close();
            rap_rd = null;
        }

        private void dokWydruk_BeginPrint(object sender, PrintEventArgs e)
        {
            RaportStart();
        }

        private void dokWydruk_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A null XGraphics means drawing goes to the printer or preview graphics; false ends
            // the job and raises EndPrint.
            e.HasMorePages = RaportStrona(e, null);
        }

        private void dokWydruk_EndPrint(object sender, PrintEventArgs e)
        {
            RaportKoniec();
        }

        /// <summary>
        /// Raport do pliku: PDF (dokument z szablonem HTML: plik HTML). Strony A4 jak w podglądzie:
        /// jednostki wydruku (1/100 cala) przeskalowane na punkty PDF.
        /// </summary>
        private void RaportZapisz(string plik)
        {
            // HTML documents skip the reader run entirely: the fields are substituted and the text
            // is written as UTF-8.
            if (SzablonHtml)
            {
                File.WriteAllText(plik, FunRapPrg.PodstawPola(akt_parp.dok_id, akt_parp.dok_szablon), Encoding.UTF8);
                return;
            }
            PdfCzcionki.Ustaw();
            Margins m = dokWydruk.DefaultPageSettings.Margins;
            // Printable area is the page minus the margins; with 100 on every side it is (100,
            // 100, 627, 969).
            Rectangle margines = new Rectangle(m.Left, m.Top, StronaA4.Width - m.Left - m.Right, StronaA4.Height - m.Top - m.Bottom);
            // The 1x1 bitmap only supplies a GDI+ Graphics for the page arguments, while the
            // visible output is drawn through gfx.
            using (PdfDocument pdf = new PdfDocument())
            using (Bitmap obraz = new Bitmap(1, 1))
            {
                pdf.Info.Title = akt_parp.raptytul;
                // tekst mierzony przez GDI+ w jednostkach wydruku: 100 dpi
                obraz.SetResolution(100, 100);
                RaportStart();
                try
                {
                    bool dalej = true;
                    // A page is added before each call, so even an empty result yields one PDF
                    // page.
                    while (dalej)
                    {
                        PdfPage strona = pdf.AddPage();
                        // 8.27 x 11.69 inches becomes 595.44 x 841.68 points.
                        strona.Width = XUnit.FromInch(StronaA4.Width / 100.0);
                        strona.Height = XUnit.FromInch(StronaA4.Height / 100.0);
                        using (Graphics g = Graphics.FromImage(obraz))
                        using (XGraphics gfx = XGraphics.FromPdfPage(strona))
                        {
                            // 72 points per inch over 100 print units per inch: a coordinate of
                            // 100 becomes 72 points, one inch.
                            gfx.ScaleTransform(72.0 / 100.0);
                            dalej = RaportStrona(new PrintPageEventArgs(g, margines, StronaA4, null), gfx);
                        }
                    }
                }
                finally
                {
                    // The reader is closed even if drawing throws; in that case pdf.Save is never
                    // reached.
                    RaportKoniec();
                }
                pdf.Save(plik);
            }
        }

        /// <summary>
        /// Raport zapisany w ParProg.FolderTemp (nazwa z tytułu); zwraca ścieżkę albo "" przy błędzie.
        /// </summary>
        public string RaportDoPliku()
        {
            // Characters that are invalid in file names become '-', e.g. "Sprzedaż: maj/czerwiec"
            // turns into "Sprzedaż- maj-czerwiec".
            string nazwa = akt_parp.raptytul.Replace("\\", "-");
            foreach (char znak in Path.GetInvalidFileNameChars())
                nazwa = nazwa.Replace(znak, '-');
            // FolderTemp is joined without a separator, so it has to end with one.
            string plik = ParProg.FolderTemp + nazwa + (SzablonHtml ? ".html" : ".pdf");
            try
            {
                RaportZapisz(plik);
                return plik;
            }
            catch (Exception ex)
            {
                // Errors are reported here, and the empty string tells the caller no file exists.
                FunSys.ErrorHandler(ex, "Błąd zapisu wydruku do pliku", plik);
                return "";
            }
        }

        //**********************************************************************
        // Przyciski
        //**********************************************************************
        private void butOdswiez_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its value is saved and used by the refreshed
            // preview.
            gridParametry.EndEdit();
            // wartości parametrów zapamiętane wg nazwy (FunRapSys.ParamertDodaj je odczytuje)
            foreach (DataGridViewRow row in gridParametry.Rows)
                FunReg.ProgSubKeySave(@"Raport\" + akt_parp.rapnazwa, row.Cells["colParNazwa"].Value.ToString(), Convert.ToString(row.Cells["colParWartosc"].Value));
            RaportPodglad();
        }

        private void cmbSzablon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag "ok": wybór użytkownika, nie wypełnianie listy (FunRapPrg.SzablonyUstaw)
            if (cmbSzablon.Tag == null || cmbSzablon.Tag.ToString() != "ok" || cmbSzablon.SelectedItem == null)
                return;
            // Both the flag and the template value are stored under the report name, beside the
            // saved parameter values.
            FunReg.ProgSubKeySave(@"Raport\" + akt_parp.rapnazwa, "Ustaw", "1");
            FunReg.ProgSubKeySave(@"Raport\" + akt_parp.rapnazwa, "Szablon", ((CmbItmStr)cmbSzablon.SelectedItem).Value);
            RaportPodglad();
        }

        private void butDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                // HTML goes through the browser control's own print dialog. Otherwise the printer
                // chosen in PrintDialog is set on dokWydruk before printing.
                if (SzablonHtml)
                {
                    wbSzablon.ShowPrintDialog();
                    return;
                }
                using (PrintDialog dlg = new PrintDialog())
                {
                    dlg.Document = dokWydruk;
                    dlg.UseEXDialog = true;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        podglad.Print();
                }
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd wydruku", akt_parp.raptytul);
            }
        }

        private void butPdf_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // File type follows the same template test as RaportZapisz, so the extension
                // matches the content written.
                dlg.Filter = SzablonHtml ? "Dokument HTML (*.html)|*.html" : "Dokument PDF (*.pdf)|*.pdf";
                dlg.FileName = akt_parp.raptytul.Replace("\\", "-").Replace("/", "-");
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // Cancelling the dialog writes nothing; write errors are reported, not
                    // rethrown.
                    RaportZapisz(dlg.FileName);
                }
                catch (Exception ex)
                {
                    FunSys.ErrorHandler(ex, "Błąd zapisu wydruku do pliku", dlg.FileName);
                }
            }
        }

        private void butStrona_Click(object sender, EventArgs e)
        {
            // Any sender other than the first three buttons jumps to the last page, PageCount - 1.
            if (sender == butPierwsza) podglad.StartPage = 0;
            else if (sender == butPoprzednia) podglad.StartPage--;
            else if (sender == butNastepna) podglad.StartPage++;
            else podglad.StartPage = podglad.PageCount - 1;
        }

        private void podglad_StartPageChanged(object sender, EventArgs e)
        {
            // Shows the page as 1-based, e.g. StartPage 0 of 5 pages gives "1 / 5", and no pages
            // gives "0 / 0".
            labStrona.Text = (podglad.PageCount == 0 ? 0 : podglad.StartPage + 1).ToString() + " / " + podglad.PageCount.ToString();
        }

        private void mnuWidok_Click(object sender, EventArgs e)
        {
            // Each menu item's Tag must hold a ZoomMode name, or Enum.Parse throws; ActualSize
            // also resets the zoom to 100%.
            podglad.ZoomMode = (CoolPrintPreview.ZoomMode)Enum.Parse(typeof(CoolPrintPreview.ZoomMode), ((ToolStripItem)sender).Tag.ToString());
            if (podglad.ZoomMode == CoolPrintPreview.ZoomMode.ActualSize)
                podglad.Zoom = 1;
        }

        private void butPowieksz_Click(object sender, EventArgs e)
        {
            // Each click multiplies by 1.25, e.g. 1 → 1.25 → 1.5625; zooming out divides by the
            // same factor.
            podglad.Zoom = podglad.Zoom * 1.25;
        }

        private void butPomniejsz_Click(object sender, EventArgs e)
        {
            podglad.Zoom = podglad.Zoom / 1.25;
        }

        /// <summary>
        /// Zapamiętanie wyglądu okna wydruku (szerokość, widok, powiększenie) albo powrót do
        /// ustawień standardowych; ParProg.OdczytRaport odczytuje je ponownie.
        /// </summary>
        private void butWyglad_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = MessageBox.Show(this, "Zapamiętany zostanie wygląd okna wydruku: szerokość, widok i powiększenie strony\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes stores the look under "Raport", No only clears the flag, and Cancel stores
            // nothing, but all three reload the settings afterwards.
            if (dlgResult == DialogResult.Yes)
            {
                FunReg.ProgSubKeySave("Raport", "Ustaw", "1");
                // Form width for "raport", panel width otherwise, matching where panWydruk_Shown
                // applies it.
                FunReg.ProgSubKeySave("Raport", "Szerokość okna", (akt_zrodlo == "raport" ? Width : akt_zasobnik.Width).ToString());
                FunReg.ProgSubKeySave("Raport", "Widok", podglad.ZoomMode.ToString());
                FunReg.ProgSubKeySave("Raport", "Zoom", ((float)podglad.Zoom).ToString());
            }
            else if (dlgResult == DialogResult.No)
            {
                FunReg.ProgSubKeySave("Raport", "Ustaw", "0");
            }
            ParProg.OdczytRaport();
        }

        /// <summary>
        /// Okno menu Raporty zamyka się samo; panel oddaje miejsce oknu, które go otworzyło.
        /// </summary>
        private void butWydrukZamknij_Click(object sender, EventArgs e)
        {
            if (akt_zrodlo == "raport")
            {
                Close();
                return;
            }
            // Panel mode: the panel is hidden and its Tag cleared before the opener is told the
            // "wydruk" panel has closed.
            akt_zasobnik.Visible = false;
            akt_zasobnik.Tag = "";
            Close();
            FunSys.ZasobnikZamknij(akt_parent, "wydruk", RapZrodlo);
        }

        private void panWydruk_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes any reader left open and detaches the document, so the emptied preview
            // refresh runs no report.
            RaportKoniec();
            podglad.Document = null;
            podglad.RefreshPreview();
        }
    }
}
