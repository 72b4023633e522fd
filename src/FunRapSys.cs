/*
 * Lays out multi-page printed reports: styled text, images, blank gaps, signature blocks and
 * database-backed tables are drawn on the GDI+ page of a PrintPageEventArgs and, when a PDFsharp
 * XGraphics is passed, copied into a PDF through the pdf* helpers. All state is static and shared:
 * wsp_y is the running vertical position, wys_strony the usable height and list_wydrukowany one
 * status per element index. A print handler calls RaportReset once, then on every page
 * RaportNaglowek, RaportStopka and the same sequence of Drukuj* calls, each taking the previous
 * call's bool result. Once one call returns false the rest return false, and on the next page
 * elements already marked printed are skipped, so output resumes where it stopped. Tables are
 * defined with TabKolAdd, filled per reader row by TabWiersz and drawn by Wiersz, which can split
 * a tall row across pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using PdfSharp;
using System.Globalization;


namespace DMSForms {
    /// <summary>
    /// Element indices (par_lp) are positions in the print sequence and are matched against
    /// list_wydrukowany on every page, so callers must issue the same elements in the same order
    /// each time.
    /// </summary>
    public static class FunRapSys {
        //podstawowe funkcje u¿ywane w raportach, mechnizm drukowania (wiele stron)

        private static Font StylFont(string styl) {
            // Overload for callers that only need the font: spacing, alignment and colours worked
            // out by the full overload are discarded.
            int przes_przed = 0, przes_po = 0;
            Color fore_color = Color.Black, back_color = Color.Transparent;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            return StylFont(styl, ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);
        }   //StylFont
        /// <summary>
        /// Returns the font plus the spacing before and after; alignment and colours are dropped.
        /// </summary>
        private static Font StylFont(string styl, ref int przes_przed, ref int przes_po) {
            Color fore_color = Color.Black, back_color = Color.Transparent;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            return StylFont(styl, ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);
        }   //StylFont    
        /// <summary>
        /// Maps a style name to a new Font plus spacing in pixels before and after, alignment and
        /// colours taken from ParBaza settings. All outputs are reset first, so a style that sets
        /// nothing keeps black text, transparent background, near alignment and zero spacing; an
        /// unknown name falls to the last branch, with one pixel after. The returned Font belongs
        /// to the caller, who disposes it.
        /// </summary>
        private static Font StylFont(string styl, ref int przes_przed, ref int przes_po, ref StringFormat format, ref Color fore_color, ref Color back_color) {
            przes_przed = 0;
            przes_po = 0;
            fore_color = Color.Black;
            back_color = Color.Transparent;
            // format is the caller's object, so only Alignment is reset here; LineAlignment is set
            // only by PodpisNad.
            format.Alignment = StringAlignment.Near;
            Font drukFont;
            if (styl == "Tytul0") {
                //tytul, font bold, odstep 10,5
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTytulSize, FontStyle.Bold, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTytulForeColor);
                back_color = Color.FromName(ParBaza.RaportEleTytulBackColor);
                przes_przed = 10;
                przes_po = 5;
            } else if (styl == "Tytul1") {
                //podtytul, font bold, odstep 8,3
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportElePodtytulSize, FontStyle.Bold, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportElePodtytulForeColor);
                back_color = Color.FromName(ParBaza.RaportElePodtytulBackColor);
                przes_przed = 8;
                przes_po = 3;
            } else if (styl == "Sekcja") {
                //sekcja, font bold, odstep 16,1
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleSekcjaSize, FontStyle.Bold, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleSekcjaForeColor);
                back_color = Color.FromName(ParBaza.RaportEleSekcjaBackColor);
                przes_przed = 16;
                przes_po = 1;
            } else if (styl == "Naglowek") {
                //naglowek tabeli, font bold
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTabNaglowekSize, FontStyle.Bold, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTabNaglowekForeColor);
                back_color = Color.FromName(ParBaza.RaportEleTabNaglowekBackColor);
            } else if (styl == "Wiersz") {
                //wiersz tabeli, font regular
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTabWierszSize, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTabWierszForeColor);
                back_color = Color.FromName(ParBaza.RaportEleTabWierszBackColor);
            } else if (styl == "Header") {
                //naglowek strony, font regular
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleNaglowekSize, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleNaglowekForeColor);
                back_color = Color.FromName(ParBaza.RaportEleNaglowekBackColor);
            } else if (styl == "Footer") {
                //stopka strony, font regular
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleStopkaSize, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleStopkaForeColor);
                back_color = Color.FromName(ParBaza.RaportEleStopkaBackColor);
            } else if (styl == "Maly") {
                //tekst mniejszy, regular
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTekstSize - 2, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTekstForeColor);
            } else if (styl == "PodpisNad") {
                //tekst nad linia, regular, place Center.Far i na odleglosci 80
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Far;
                przes_przed = 80;
                przes_po = 0;
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTekstSize, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTekstForeColor);
            } else if (styl == "PodpisPod") {
                //tekst mniejszy pod linia, regular, place Center.Near
                format.Alignment = StringAlignment.Center;
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTekstSize - 2, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTekstForeColor);
            } else if (styl == "Odstep") {
                //odstep, font 1/3 podstawowego
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTekstSize / 3f, FontStyle.Regular, GraphicsUnit.Point);
            } else if (styl == "Prawo") {
                //tekst wyrownany do prawej, regular
                format.Alignment = StringAlignment.Far;
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTekstSize, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTekstForeColor);
                przes_przed = 0;
                przes_po = 0;
            } else {
                //podstawowy font regular, odstep 0,1
                drukFont = new Font(ParBaza.RaportFont, ParBaza.RaportEleTekstSize, FontStyle.Regular, GraphicsUnit.Point);
                fore_color = Color.FromName(ParBaza.RaportEleTekstForeColor);
                przes_przed = 0;
                przes_po = 1;
            }
            // A colour name that resolves to alpha 0 would give invisible text, so the fore colour
            // falls back to black; the back colour is left as it is.
            if (fore_color.A == 0) {
                fore_color = Color.Black;
            }
            return drukFont;
        }   //StylFont


        /// <summary>
        /// Prints a text block at a horizontal position and width given as percentages of the
        /// margin width, splitting it across pages when it does not fit. max_lini 0 sizes the block
        /// to the measured text; a positive value fixes it to that many font lines. Returns true
        /// when the block is done now or was done earlier, false when the page is full.
        /// </summary>
        public static bool DrukujText(string styl, int x_proc, int szer_proc, int max_lini, string tekst,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool par_dalej, int par_lp) {
            if (!par_dalej) { return false; }
            int przes_przed = 0, przes_po = 0, lp = 0;
            ListyRange(par_lp);
            Color fore_color = Color.Black, back_color = Color.Transparent;
            StringFormat format = new StringFormat();
            if (!par_dalej) { return false; }
            // Index 0 is the page-header slot: it is always reset so it prints on every page, and
            // its end sets wys_naglowek.
            if (par_lp == 0) { list_wydrukowany[par_lp] = 0; }
            if (list_wydrukowany[par_lp] > 0) { return true; }
            // A negative status is minus the number of characters already printed on earlier
            // pages; the rest is printed now and lp keeps that offset so the next split stays
            // absolute. Example: 500 characters with 200 fitting give -200; the next page prints
            // from 200, and if 150 more fit the status becomes -350.
            if (list_wydrukowany[par_lp] < 0) {
                tekst = tekst.Substring(-list_wydrukowany[par_lp]);
                lp = -list_wydrukowany[par_lp];
                list_wydrukowany[par_lp] = 0;
            }
            list_wydrukowany[par_lp] = 0;

            Font drukFont = StylFont(styl, ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);
            // x starts x_proc percent into the margin and wys is a width, szer_proc percent of the
            // margin width. Example: a margin 600 wide with x_proc 10 and szer_proc 50 gives x =
            // Left + 60 and a width of 300.
            int x = e.MarginBounds.Left + (int)(x_proc * e.MarginBounds.Width / 100);
            int wys = (int)(szer_proc * e.MarginBounds.Width / 100);
            // y is the room left on the page, taken before przes_przed is added to wsp_y.
            int y = e.MarginBounds.Top + wys_strony - wsp_y;
            wsp_y += przes_przed;
            Rectangle prostokat = new Rectangle(x, wsp_y, wys, 0);
            SizeF ile = e.Graphics.MeasureString(tekst, drukFont, wys, format);
            // max_lini 0 uses the wrapped text height; otherwise the box is exactly max_lini font
            // lines high, whatever the text needs.
            if (max_lini == 0) { prostokat.Height = (int)ile.Height; } else { prostokat.Height = max_lini * drukFont.Height; }
            if (prostokat.Height <= y) {
                // With a background colour the box is narrowed to the single-line text width plus
                // a quarter of the font height, so the fill covers the text rather than the whole
                // column.
                if (back_color != Color.Transparent) {
                    ile = e.Graphics.MeasureString(tekst, drukFont);
                    prostokat.Width = (int)(ile.Width + drukFont.GetHeight(e.Graphics) / 4f);
                    SolidBrush fillBrush = new SolidBrush(back_color);
                    Pen pn = new Pen(fillBrush);
                    e.Graphics.FillRectangle(fillBrush, prostokat);
                    e.Graphics.DrawRectangle(pn, prostokat);
                    pdfFillRectangle(gfx, new SolidBrush(back_color), prostokat);
                    fillBrush.Dispose();
                    pn.Dispose();
                }
                e.Graphics.DrawString(tekst, drukFont, new SolidBrush(fore_color), prostokat, format);
                pdfDrawString(gfx, tekst, drukFont, new SolidBrush(fore_color), prostokat, format);
                // wsp_y moves past the block and then past przes_po, so the next element starts
                // below both.
                wsp_y += prostokat.Height;
                list_wydrukowany[par_lp] = 1;
                wsp_y += przes_po;
                // Index 0 is set back to 0 so it prints again on the next page, and the header
                // height it reached is stored for TabWiersz.
                if (par_lp == 0) {
                    list_wydrukowany[par_lp] = 0;
                    wys_naglowek = wsp_y - e.MarginBounds.Top;
                }
                drukFont.Dispose();
                return true;
            } else {
                if (prostokat.Height > y) {
                    // Only whole font lines are used for the part that fits; with none left the
                    // block is left untouched for the next page.
                    int linie = y / drukFont.Height;
                    if (linie > 0) {
                        max_lini = (int)Math.Round((decimal)prostokat.Height / (decimal)drukFont.Height, 0);
                        prostokat.Height = linie * drukFont.Height;
                        int miezcha, chcha;
                        // This overload returns in miezcha how many characters fit in the cut
                        // rectangle; that prefix is drawn and re-measured so wsp_y moves by its
                        // real height.
                        e.Graphics.MeasureString(tekst, drukFont, prostokat.Size, format, out miezcha, out chcha);
                        ile = e.Graphics.MeasureString(tekst.Substring(0, miezcha), drukFont, wys, format);
                        prostokat.Height = (int)ile.Height;
                        if (back_color != Color.Transparent) {
                            e.Graphics.FillRectangle(new SolidBrush(back_color), prostokat);
                            e.Graphics.DrawRectangle(new Pen(back_color), prostokat);
                            pdfFillRectangle(gfx, new SolidBrush(back_color), prostokat);
                        }
                        e.Graphics.DrawString(tekst.Substring(0, miezcha), drukFont, new SolidBrush(fore_color), prostokat, format);
                        pdfDrawString(gfx, tekst.Substring(0, miezcha), drukFont, new SolidBrush(fore_color), prostokat, format);
                        wsp_y += prostokat.Height;
                        // The new absolute offset is stored as a negative status; if the remaining
                        // text fit after all, the block is marked done instead.
                        list_wydrukowany[par_lp] = -miezcha - lp;
                        if (tekst.Length <= miezcha) {
                            list_wydrukowany[par_lp] = 1;
                            drukFont.Dispose();
                            return true;
                        }
                    }
                    drukFont.Dispose();
                    // false tells the caller and every following call to stop for this page.
                    return false;
                } else {
                    drukFont.Dispose();
                    return true;
                }
            }
        }   //DrukujText


        //--------------------------------------------------------------------------------------------
        public static bool DrukujGrafike(string styl, string tekst, int x_proc, int szer_proc, int max_lini, Image obraz,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool par_dalej, ref int par_lp) {
            // Draws an image, with an optional caption above it in the given style, as one unit
            // that is never split: if it does not fit, status goes back to 0 and it is tried whole
            // on the next page.
            if (!par_dalej) { return false; }
            int przes_przed = 0, przes_po = 0;
            // par_lp is advanced before use and passed back through ref, so the image takes the
            // index after the caller's last element.
            par_lp = par_lp + 1;
            ListyRange(par_lp);
            Color fore_color = Color.Black, back_color = Color.Transparent;
            StringFormat format = new StringFormat();
            if (!par_dalej) { return false; }
            if (par_lp == 0) { list_wydrukowany[par_lp] = 0; }
            if (list_wydrukowany[par_lp] > 0) { return true; }
            // A negative status is cleared, since images are never continued part way.
            if (list_wydrukowany[par_lp] < 0) { list_wydrukowany[par_lp] = 0; }

            Font drukFont = StylFont(styl, ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);
            int x = e.MarginBounds.Left + (int)(x_proc * e.MarginBounds.Width / 100);
            int wys = (int)(szer_proc * e.MarginBounds.Width / 100);
            int y = e.MarginBounds.Top + wys_strony - wsp_y;
            wsp_y += przes_przed;
            Rectangle prostokat = new Rectangle(x, wsp_y, wys, 0);
            // max_lini 0 or below takes the rest of the page less przes_po; a positive value
            // reserves that many font lines.
            if (max_lini <= 0) { prostokat.Height = y - przes_po; } else { prostokat.Height = max_lini * drukFont.Height; }
            Rectangle prostrekt = new Rectangle(x, wsp_y, wys, 0);
            // The caption's measured height is taken from the top of the area and the image box
            // moves down by it.
            if (tekst.Length > 0) {
                SizeF ile = e.Graphics.MeasureString(tekst, drukFont, wys, format);
                prostrekt.Height = (int)ile.Height;
                prostokat.Y += prostrekt.Height;
                prostokat.Height -= prostrekt.Height;
            }
            // An area taken from the remaining room (max_lini zero or below) under half a page is
            // raised to a full page so a large image is not squeezed; it then fails to fit and is
            // moved to the next page.
            if (max_lini <= 0 && prostokat.Height < wys_strony / 2) { prostokat.Height = wys_strony; }
            // A negative max_lini keeps the image's aspect ratio by shrinking one side of the box.
            // Example: a 400x200 image (ratio 0.5) in a 600x600 box (ratio 1.0) keeps width 600
            // and gets height 300; with other values the image is stretched to the box.
            if (max_lini < 0) {
                float wsp1, wsp2;
                wsp1 = (float)obraz.Height / (float)obraz.Width;
                wsp2 = (float)prostokat.Height / (float)prostokat.Width;
                if (wsp1 > wsp2) {
                    prostokat.Width = (int)(prostokat.Height / wsp1);
                } else {
                    prostokat.Height = (int)(prostokat.Width * wsp1);
                }
            }
            // Both operands of & are evaluated: the box must fit in the room left and the current
            // position must be above wys_strony.
            if (prostokat.Height <= y & wsp_y < wys_strony) {
                if (tekst.Length > 0) {
                    e.Graphics.DrawString(tekst, drukFont, new SolidBrush(fore_color), prostrekt, format);
                    pdfDrawString(gfx, tekst, drukFont, new SolidBrush(fore_color), prostrekt, format);
                    wsp_y += prostrekt.Height;
                }
                e.Graphics.DrawImage(obraz, prostokat);
                pdfDrawImage(gfx, obraz, prostokat);
                // No przes_po is added after the image.
                wsp_y += prostokat.Height;
                list_wydrukowany[par_lp] = 1;
                drukFont.Dispose();
                return true;
            } else {
                drukFont.Dispose();
                list_wydrukowany[par_lp] = 0;
                return false;
            }
        }   //DrukujGrafike

        /// <summary>
        /// Adds vertical blank space equal to the height of the letter "A" in the style's font;
        /// nothing is drawn.
        /// </summary>
        public static bool DrukujOdstep(string styl, PrintPageEventArgs e, bool par_dalej,
            int par_lp) {
            if (!par_dalej) { return false; }
            ListyRange(par_lp);
            if (list_wydrukowany[par_lp] > 0) { return true; }
            list_wydrukowany[par_lp] = 0;

            Font drukFont = StylFont(styl);
            int y = e.MarginBounds.Top + wys_strony - wsp_y;
            SizeF ile = e.Graphics.MeasureString("A", drukFont, e.MarginBounds.Width);
            if ((int)ile.Height <= y) {
                wsp_y += (int)ile.Height;
                list_wydrukowany[par_lp] = 1;
                if (par_lp == 0) {
                    list_wydrukowany[par_lp] = 0;
                    wys_naglowek = wsp_y - e.MarginBounds.Top;
                }
                drukFont.Dispose();
                return true;
            } else {
                // A gap that does not fit is still marked done, so the next page does not start
                // with blank space; index 0 stays 0.
                list_wydrukowany[par_lp] = 1;
                if (par_lp == 0) { list_wydrukowany[par_lp] = 0; }
                drukFont.Dispose();
                return false;
            }
        }   //DrukujOdstep

        /// <summary>
        /// Draws a row of signature fields: for each entry a label (tekst_nad) above a horizontal
        /// rule and a smaller caption (tekst_pod) below it, with the columns sharing the width
        /// equally.
        /// </summary>
        public static bool DrukujPodpis(int x_proc, int szer_proc, List<string> tekst_nad, List<string> tekst_pod,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool par_dalej, int par_lp) {

            int przes_przed = 0, przes_po = 0;
            Color fore_color = Color.Black, back_color = Color.Transparent;
            StringFormat format = new StringFormat();
            Color fore_colort = Color.Black, back_colort = Color.Transparent;
            StringFormat formatt = new StringFormat();
            if (!par_dalej) { return false; }
            ListyRange(par_lp);
            if (par_lp == 0) { list_wydrukowany[par_lp] = 0; }
            if (list_wydrukowany[par_lp] > 0) { return true; }
            list_wydrukowany[par_lp] = 0;

            // PodpisNad gives przes_przed 80, the height of the area above the rule. prostrekt is
            // the last font line of that area and is used for the PDF copy, because pdfDrawString
            // lays text from the top of its rectangle whatever the line alignment.
            Font drukFont = StylFont("PodpisNad", ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);
            int x = e.MarginBounds.Left + (int)(x_proc * e.MarginBounds.Width / 100);
            int wys = (int)(szer_proc * e.MarginBounds.Width / 100);
            int y = e.MarginBounds.Top + wys_strony - wsp_y;
            Rectangle prostokat = new Rectangle(x, wsp_y, wys, przes_przed);
            Rectangle prostrekt = new Rectangle(x, wsp_y + przes_przed - drukFont.Height, wys, drukFont.Height);
            int przes_prz = 0;
            Font drukFontl = StylFont("PodpisPod", ref przes_prz, ref przes_po, ref formatt, ref fore_colort, ref back_colort);
            Rectangle prosteg = new Rectangle(x, wsp_y + przes_przed, wys, drukFontl.Height);
            // When the block does not fit but more than 50 pixels remain, the area above the rule
            // shrinks to fit. Example: y 70 and a caption 15 high give an area of 50.
            if (prostokat.Height + prosteg.Height > y & y > 50) {
                prostokat.Height = y - prosteg.Height - 5;
                przes_przed = prostokat.Height;
                prosteg.Y = wsp_y + przes_przed;
            }
            wsp_y += przes_przed;
            if (prostokat.Height + prosteg.Height <= y) {
                // tekst_pod sets the number of columns and must not be empty, as its count divides
                // the width; tekst_nad needs at least as many items. Example: a width of 600 and
                // three captions give columns 200 wide.
                int il = tekst_pod.Count;
                int dl = wys / il;
                prostokat.Width = dl;
                prosteg.Width = dl;
                for (int i = 0; i < il; i++) {
                    prostokat.X = x + i * dl;
                    prosteg.X = x + i * dl;
                    e.Graphics.DrawString(tekst_nad[i], drukFont, new SolidBrush(fore_color), prostokat, format);
                    prostrekt.X = prostokat.X; prostrekt.Width = prostokat.Width;
                    pdfDrawString(gfx, tekst_nad[i], drukFont, new SolidBrush(fore_color), prostrekt, format);
                    Point pocz, konc;
                    // The rule is drawn at wsp_y, which now lies at the bottom of the area above.
                    pocz = new Point(prostokat.Left, wsp_y);
                    // Every rule after the first starts 10 percent of a column in, leaving a gap
                    // between neighbours; with columns 200 wide, the second rule runs from x+220
                    // to x+400.
                    if (i > 0) pocz.X += (int)(0.1*dl);
                    konc = new Point(prostokat.Left + dl, wsp_y);
                    Pen pn = new Pen(Color.FromName(ParBaza.RaportLinLinieColor), ParBaza.RaportLinLinieSize);
                    e.Graphics.DrawLine(pn, pocz, konc);
                    pdfDrawLine(gfx, pn, pocz, konc);
                    pn.Dispose();
                    e.Graphics.DrawString(tekst_pod[i], drukFontl, new SolidBrush(fore_colort), prosteg, formatt);
                    pdfDrawString(gfx, tekst_pod[i], drukFontl, new SolidBrush(fore_colort), prosteg, formatt);
                }
                list_wydrukowany[par_lp] = 1;
                // The block ends below the captions plus przes_po.
                wsp_y += prosteg.Height;
                wsp_y += przes_po;
                if (par_lp == 0) {
                    list_wydrukowany[par_lp] = 0;
                    wys_naglowek = wsp_y - e.MarginBounds.Top;
                }
                drukFont.Dispose();
                drukFontl.Dispose();
                return true;
            } else {
                if (par_lp == 0) { list_wydrukowany[par_lp] = 0; }
                drukFont.Dispose();
                drukFontl.Dispose();
                return false;
            }
        }   //DrukujPodpis



        /// <summary>
        /// Appends a table column definition. "|" in the title becomes a line break; par_szerokosc
        /// is a pixel width, "0" for a width taken from the header text, or a percentage such as
        /// "30%" resolved in TabNaglowek. par_pole and par_typ are the source field spec and its
        /// format, read by PodstawPole.
        /// </summary>
        public static void TabKolAdd(List<Kolumna> lista, string par_nazwa, string par_szerokosc, string par_pole, string par_typ) {
            Kolumna skol = new Kolumna();
            skol.nazwa = par_nazwa.Replace("|", "\r\n");
            skol.szertxt = par_szerokosc;
            if (par_szerokosc.IndexOf("%") < 0) {
                // Widths without "%" must be whole numbers; Convert.ToInt32 throws on other text.
                // Percentage columns keep szernum 0 until TabNaglowek.
                skol.szernum = Convert.ToInt32(par_szerokosc);
            }
            skol.pole = par_pole;
            skol.typ = par_typ;
            lista.Add(skol);
        }   //TabKolAdd
        /// <summary>
        /// Fills every column's text from the reader's current row.
        /// </summary>
        public static void TabWiersz(List<Kolumna> lista, OleDbDataReader rd) {
            string s = "";
            for (int i = 0; i < lista.Count; i++) {
                // A field list joined with "|" gives one value per line; par_typ is split the same
                // way and needs at least as many parts.
                if (lista[i].pole.IndexOf("|") > 0) {
                    string[] sps = lista[i].pole.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] sts = lista[i].typ.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    s = "";
                    for (int j = 0; j < sps.Length; j++) {
                        s += PodstawPole(sps[j], sts[j], rd);
                        // j < sps.Length always holds here, so a line break follows every part;
                        // the last one is removed by the Trim in TabKolWart.
                        if (j < sps.Length) s += "\r\n";
                    }
                } else {
                    s = PodstawPole(lista[i].pole, lista[i].typ, rd);
                }
                TabKolWart(lista, i + 1, s);
            }
        }   //TabWiersz
        /// <summary>
        /// Turns one field spec into display text. A combined spec is split on the first separator
        /// found after position 0, tried in the order +, -, ;, :, and comma, and the parts are
        /// formatted recursively and joined. Example: pole "a+b" with typ "tekst+tekst" gives the
        /// two values joined by a space. An empty spec gives an empty string.
        /// </summary>
        private static string PodstawPole(string par_pole, string par_typ, OleDbDataReader rd) {
            string s = "";
            string ss = "";
            if (par_pole.Length > 0) {
                string separator = "";
                // A hyphen anywhere after the first character counts as a separator, so it splits
                // the spec there.
                if (par_pole.IndexOf("+") > 0) { separator = "+"; ss = " "; }
                else if (par_pole.IndexOf("-") > 0) { separator = "-"; ss = " - "; }
                else if (par_pole.IndexOf(";") > 0) { separator = ";"; ss = "; "; }
                else if (par_pole.IndexOf(":") > 0) { separator = ":"; ss = ": "; }
                else if (par_pole.IndexOf(",") > 0) { separator = ","; ss = ", "; }
                if (separator.Length > 0) {
                    string[] sps = par_pole.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
                    string[] sts = par_typ.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
                    s = "";
                    for (int j = 0; j < sps.Length; j++) {
                        s += PodstawPole(sps[j], sts[j], rd);
                        if (j < sps.Length - 1) s += ss;
                    }
                   
                } else if (par_typ.StartsWith("data", StringComparison.Ordinal)) {
                    if (!Convert.IsDBNull(rd[par_pole])) {
                        DateTime wd = (DateTime)rd[par_pole];
                        s = wd.ToShortDateString();
                        if (par_typ == "dataczas") { s += " " + wd.ToShortTimeString(); }
                    }else
                        s = "";

                } else if (par_typ.StartsWith("tak", StringComparison.Ordinal)) {
                    if (!Convert.IsDBNull(rd[par_pole])) {
                        if ((bool)rd[par_pole]) {
                            s = "Tak";
                        } else if (par_typ == "tak/nie") {
                            s = "Nie";
                        } else {
                            s = "";
                        }
                    } else {
                        s = "";
                    }
                } else if (par_pole.Substring(0, 1) == "#") {
                    s = FunRapPrg.WyliczPole(par_pole, rd);
                } else if (par_pole.Substring(0, 1) == "@") {
                    // The column is looked up without "@" and its trimmed text is passed, together
                    // with the spec, to FunRapPrg.RaportPole.
                    s = FunRapPrg.RaportPole(par_pole, rd[par_pole.Replace("@", "")].ToString().Trim());
                } else {
                    if (!Convert.IsDBNull(rd[par_pole]))
                        s = rd[par_pole].ToString().Trim();
                    else
                        s= "";

                }
            }
            return s;
        }   //PodstawPole
        /// <summary>
        /// Kolumna is a struct, so the list element is copied, changed and written back; par_index
        /// is 1-based.
        /// </summary>
        public static void TabKolWart(List<Kolumna> lista, int par_index, string par_wartosc) {
            Kolumna skol = lista[par_index - 1];
            skol.text = par_wartosc.Trim();
            lista[par_index - 1] = skol;
        }   //TabKolWart

        /// <summary>
        /// Builds a key for a reader from its column names run together; DrukujSubTabele uses it to
        /// recognise a subtable across pages, so two readers with the same columns share one key.
        /// </summary>
        private static string NazwaTabeli(OleDbDataReader rd) {
            string s = "";
            for (int i = 0; i < rd.FieldCount; i++) { s += rd.GetName(i); };
            return s;
        }
        //--------------------------------------------------------
        public static bool DrukujRapTabele(int x_proc, int szer_proc, int max_lini, List<Kolumna> lista,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool dalej, OleDbDataReader rd, int max_lp, ref int par_lp) {

            // Prints a whole table: the header at par_lp, then one index per row, then one more
            // index at the end. A row that does not fit is left as the reader's current row, so
            // when the same reader is passed on the next page that row prints first.
            dalej = TabNaglowek("", "Naglowek", x_proc, szer_proc, max_lini, true, lista, e, gfx, dalej, par_lp++);
            if (rd == null) { return dalej; }
            ListyRange(par_lp);
            // Status 0 at the first row index means the table has not started: move to the first
            // row, or finish at once when there is none.
            if (list_wydrukowany[par_lp] == 0) {
                if (!rd.Read()) {
                    par_lp++;
                    return dalej;
                }
            } else if (list_wydrukowany[par_lp] == 1) {
                // Rows printed on earlier pages are skipped by index only; the reader does not
                // move, so its current row is the first one still to print.
                while (list_wydrukowany[par_lp] == 1) {
                    par_lp++;
                    ListyRange(par_lp);
                }
            } else if (list_wydrukowany[par_lp] < 0) {
                TabWiersz(lista, rd);
                dalej = TabWiersz("", x_proc, szer_proc, 0, true, lista, e, gfx, dalej, par_lp++);
                if (dalej && !rd.Read()) {
                    par_lp++;
                    return dalej;
                }
            }
            if (dalej) {
                // Each pass loads the current row into lista and prints it, stopping when the page
                // is full (that row stays current) or the rows run out.
                do {
                    TabWiersz(lista, rd);
                    dalej = TabWiersz("", x_proc, szer_proc, 0, true, lista, e, gfx, dalej, par_lp++);
                }
                while (dalej && rd.Read());
            }
            par_lp++;
            return dalej;
        }   //DrukujRapTabele

        public static bool DrukujSubTabele(string sekcja, int x_proc, int szer_proc, int max_lini, List<Kolumna> lista,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool dalej, OleDbDataReader rd, int max_lp, ref int par_lp) {
            // Prints a table whose reader may be passed again on each page. Tables finished
            // earlier are found by NazwaTabeli in list_tabdruk and skipped; tab_przes counts rows
            // printed from the table cut by the page break, named in tab_ost.
            if (!dalej) { return dalej; }
            if (list_tabdruk.IndexOf(NazwaTabeli(rd)) >= 0) { return dalej; }
            dalej = TabNaglowek(sekcja, "Naglowek", x_proc, szer_proc, max_lini, true, lista, e, gfx, dalej, par_lp++);
            if (!dalej) { return dalej; }
            if (rd == null) { return dalej; }
            ListyRange(par_lp);
            // The first row is read on every call, so a reader passed again is moved below past
            // the rows already printed.
            if (!rd.Read()) {
                par_lp++;
                return dalej;
            }
            if (list_wydrukowany[par_lp] == 1) {
                while (list_wydrukowany[par_lp] == 1) {
                    par_lp++;
                    ListyRange(par_lp);
                }
                // Example: with five rows printed before the break, the first Read plus five more
                // leave the reader on row six, the one that did not fit.
                if (tab_ost == NazwaTabeli(rd)) {
                    for (int i = 0; i < tab_przes; i++) {
                        dalej = rd.Read();
                    }
                }
            } else if (list_wydrukowany[par_lp] < 0) {
                TabWiersz(lista, rd);
                dalej = TabWiersz(sekcja, x_proc, szer_proc, 0, true, lista, e, gfx, dalej, par_lp++);
                if (dalej) {
                    tab_przes++;
                    // When the rows run out the table is recorded as done and the counters are
                    // cleared for the next subtable.
                    if (!rd.Read()) { list_tabdruk.Add(NazwaTabeli(rd)); tab_przes = 0; tab_ost = ""; return dalej; }
                }
            }
            bool rdok;      //uwaga: dzwigniki otwierane dwa razy byly problemy z poprawo przejsciem do nast rekordu
            rdok = true;
            if (dalej) {
                do {
                    TabWiersz(lista, rd);
                    dalej = TabWiersz(sekcja, x_proc, szer_proc, 0, true, lista, e, gfx, dalej, par_lp++);
                    // The table name is kept so that next page the reader is moved past the
                    // tab_przes rows already printed.
                    if (!dalej) { tab_ost = NazwaTabeli(rd); break; }
                    tab_przes++;
                    rdok = rd.Read();
                }
                while (rdok);
                if (!rdok) { list_tabdruk.Add(NazwaTabeli(rd)); tab_przes = 0; tab_ost = ""; };
            }
            if (rdok & dalej) {
                par_lp++;
            }
            return dalej;
        }   //DrukujSubTabele

        /// <summary>
        /// Works out column widths and prints the header row. Fixed widths add to szerokosc; "0"
        /// widths are sized to the header text, or to a sample date or date-time when typ contains
        /// "data", plus 2 x tabela_pad + 3; percentage columns then share what is left of the area
        /// in proportion to their numbers.
        /// </summary>
        public static bool TabNaglowek(string sekcja, string styl, int x_proc, int szer_proc, int max_lini, bool linie, List<Kolumna> lista,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool par_dalej, int par_lp) {
            if (!par_dalej) { return false; }
            int szerokosc = 0, suma = 0;
            for (int i = 0; i < lista.Count; i++) {
                Kolumna kol = lista[i];
                // IndexOf > 0 needs at least one character before "%".
                if (kol.szertxt.IndexOf("%") > 0) {
                    suma += Convert.ToInt32(kol.szertxt.Replace("%", ""));
                } else {
                    if (kol.szertxt == "0") {
                        //ustawienie autosize dla calego wiersza
                        //szerokosc na naglowek
                        Font drukFont = StylFont(styl);
                        SizeF ilen = e.Graphics.MeasureString(kol.nazwa, drukFont);
                        if (kol.typ == "data" | kol.typ.IndexOf("data") >= 0) {
                            //jezeli jest data to tez wyliczyc na data, wziac wieksza szerokosc
                            SizeF ilet = e.Graphics.MeasureString(DateTime.Now.ToShortDateString(), drukFont);
                            if (kol.typ.IndexOf("czas") >= 0) {
                                SizeF ileg = e.Graphics.MeasureString(" " + DateTime.Now.ToShortTimeString(), drukFont);
                                ilet.Width = ilet.Width + ileg.Width;
                            }
                            ilen.Width = Math.Max(ilen.Width, ilet.Width);
                        }
                        kol.szernum = (int)ilen.Width + (2 * tabela_pad) + 3;
                        lista[i] = kol;
                        szerokosc += kol.szernum;
                    } else {
                        szerokosc += kol.szernum;
                    }
                }
            }
            int max_wys = (int)(szer_proc * e.MarginBounds.Width / 100);
            //szerokosc procentowa jezeli jest i wyliczenie dynamiczne na bazie maksymalnej szerokoci obszaru
            if (suma > 0) {
                for (int i = 0; i < lista.Count; i++) {
                    Kolumna kol = lista[i];
                    if (kol.szertxt.IndexOf("%") > 0) {
                        kol.szernum = Convert.ToInt32(kol.szertxt.Replace("%", ""));
                        // Percentages are divided by their sum, so they need not total 100.
                        // Example: an area of 600, fixed widths 100 and 50, and columns "30%" and
                        // "70%" leave 450, giving 135 and 315; a negative result becomes 0.
                        kol.szernum = (int)((float)kol.szernum / (float)suma * (max_wys - szerokosc));
                        if (kol.szernum < 0) kol.szernum = 0;
                        lista[i] = kol;
                    } else {
                        kol.szernum = Convert.ToInt32(kol.szertxt);
                    }
                }
            }
            return Wiersz(true, sekcja, styl, x_proc, szer_proc, max_lini, linie, lista, e, gfx, par_dalej, par_lp);
        }   //TabNaglowek
        /// <summary>
        /// Prints one data row. If the row would be the first thing under the page header (wsp_y at
        /// Top + wys_naglowek) and is not yet printed, the table header is printed first through
        /// index 0, so the header repeats on each page.
        /// </summary>
        public static bool TabWiersz(string sekcja, int x_proc, int szer_proc, int max_lini, bool linie, List<Kolumna> lista,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool par_dalej, int par_lp) {
            bool b = true;
            ListyRange(par_lp);
            if (wsp_y == e.MarginBounds.Top + wys_naglowek && list_wydrukowany[par_lp] != 1 && b) {
                list_wydrukowany[0] = 0;
                Wiersz(true, sekcja, "Naglowek", x_proc, szer_proc, max_lini, linie, lista, e, gfx, par_dalej, 0);
            }
            return Wiersz(false, "", "Wiersz", x_proc, szer_proc, max_lini, linie, lista, e, gfx, par_dalej, par_lp);
        }   //TabWiersz

        /// <summary>
        /// Draws one table row, or the header row when naglowek is true, with cells from left to
        /// right at the widths in szernum. A header is never split; a data row taller than the room
        /// left is cut at whole font lines and word breaks, the characters printed go to
        /// list_chardruk and status -1 marks the row for continuation.
        /// </summary>
        public static bool Wiersz(bool naglowek, string sekcja, string styl, int x_proc, int szer_proc, int max_lini, bool linie, List<Kolumna> lista,
            PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx, bool par_dalej, int par_lp) {

            if (!par_dalej) { return false; }
            ListyRange(par_lp);
            if (list_wydrukowany[par_lp] > 0) { return true; }

            int x = e.MarginBounds.Left + (int)(x_proc * e.MarginBounds.Width / 100);
            int wys = (int)(szer_proc * e.MarginBounds.Width / 100);
            int y = e.MarginBounds.Top + wys_strony - wsp_y;
            bool zwykla = false;
            int xp = x, xk = x + wys;

            // Continuation: each column's text, loaded again in full by the caller, is cut by the
            // characters already printed, and list_charprzes keeps that offset so the next cut is
            // stored as an absolute position. Example: 300 characters with 120 printed before
            // leave 180; if 100 more print, list_chardruk becomes 220.
            if (list_wydrukowany[par_lp] < 0) {
                for (int i = 0; i < lista.Count; i++) {
                    Kolumna kol = lista[i];
                    if (kol.text.Length >= list_chardruk[i]) {
                        kol.text = kol.text.Substring(list_chardruk[i]).Trim();
                    } else {
                        kol.text = "";
                    }
                    list_charprzes[i] = list_chardruk[i];
                    list_chardruk[i] = 0;
                    lista[i] = kol;
                }
                zwykla = true;
                list_wydrukowany[par_lp] = 0;
            } else {
                // A new row: offsets start at 0 and the lists are grown to cover every column.
                for (int i = 0; i < lista.Count; i++) {
                    ListyRange(i);
                    list_charprzes[i] = 0;
                }
            }

            list_wydrukowany[par_lp] = 0;
            int przes_przed = 0, przes_po = 0;
            Color fore_color = Color.Black, back_color = Color.Transparent;
            StringFormat format = new StringFormat();
            Font drukFont = StylFont(styl, ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);

            // A header with a section title reserves 16 pixels above and one font line for the
            // title.
            if (naglowek & sekcja.Length > 0) {
                //naglowek z sekcja
                przes_przed = 16;
                przes_po = drukFont.Height;
            }
            wsp_y = wsp_y + przes_przed;
            y = y + przes_przed;
            int wysoki = max_lini * drukFont.Height;
            // max_lini 0 sizes the row to its tallest cell as measured at the column width.
            if (max_lini == 0) {
                foreach (Kolumna kol in lista) {
                    Rectangle prostokat = new Rectangle(x, wsp_y, kol.szernum - 2 * tabela_pad, 0);
                    format.Alignment = StringAlignment.Near;
                    string s;
                    if (naglowek) {
                        s = kol.nazwa;
                    } else {
                        s = kol.text;
                    }
                    SizeF ile = e.Graphics.MeasureString(s, drukFont, kol.szernum - tabela_pad, format);
                    wysoki = Math.Max(wysoki, (int)ile.Height);
                }
            }
            if (wysoki + przes_po <= y) {
                if (naglowek & sekcja.Length > 0) {
                    //naglowek z sekcja 
                    wsp_y -= przes_przed;
                    DrukujText("Sekcja", x_proc, szer_proc, 0, sekcja, e, gfx, par_dalej, par_lp);
                }
                //rysowanie bez wysokosci
                foreach (Kolumna kol in lista) {
                    if (back_color != Color.Transparent && styl != "Sekcja") {
                        Rectangle tlo = new Rectangle(x, wsp_y, kol.szernum, wysoki + 2 * tabela_pad);
                        e.Graphics.FillRectangle(new SolidBrush(back_color), tlo);
                        pdfFillRectangle(gfx, new SolidBrush(back_color), tlo);
                    }

                    // Text sits tabela_pad inside each cell, while background and border cover the
                    // whole cell, wysoki + 2 x tabela_pad high.
                    Rectangle prostokat = new Rectangle(x + tabela_pad, wsp_y + tabela_pad, kol.szernum - 2 * tabela_pad, wysoki);
                    format.Alignment = StringAlignment.Near;
                    string s;
                    if (naglowek) {
                        s = kol.nazwa;
                        // Header text sits at the bottom of its cell; "liczba" headers align right
                        // and types containing "center" are centred.
                        format.LineAlignment = StringAlignment.Far;
                        if (kol.typ == "liczba") {
                            format.Alignment = StringAlignment.Far;
                        } else if (kol.typ.IndexOf("center") >= 0) {
                            format.Alignment = StringAlignment.Center;
                        }
                        if (back_color != Color.Transparent) {
                            SizeF ile = e.Graphics.MeasureString(s, drukFont);

                            // Without grid lines the header fill shrinks to the text width plus a
                            // quarter of the font height.
                            if (!linie) prostokat.Width = (int)(ile.Width + drukFont.GetHeight(e.Graphics) / 4);

                            SolidBrush fillBrush = new SolidBrush(back_color);
                            Pen pn = new Pen(fillBrush);
                            e.Graphics.FillRectangle(fillBrush, prostokat);
                            e.Graphics.DrawRectangle(pn, prostokat);
                            pdfFillRectangle(gfx, new SolidBrush(back_color), prostokat);
                            fillBrush.Dispose();
                            pn.Dispose();

                        }
                    } else {
                        s = kol.text;
                        format.LineAlignment = StringAlignment.Near;
                        if (kol.typ == "prawo" | kol.typ == "liczba" | kol.typ == "liczba|liczba") {
                            format.Alignment = StringAlignment.Far;
                        } else if (kol.typ.IndexOf("center") >= 0) {
                            format.Alignment = StringAlignment.Center;
                        }
                    }
                    SizeF rozm = e.Graphics.MeasureString(s, drukFont, kol.szernum, format);
                    e.Graphics.DrawString(s, drukFont, new SolidBrush(fore_color), prostokat, format);
                    pdfDrawString(gfx, s, drukFont, new SolidBrush(fore_color), prostokat, format);

                    if (linie) {
                        Rectangle prosta = new Rectangle(x, wsp_y, kol.szernum, wysoki + 2 * tabela_pad);
                        Pen linia = new Pen(Color.FromName(ParBaza.RaportLinLinieColor), ParBaza.RaportLinLinieSize);
                        if (ParBaza.RaportLinLinieType.Length > 1)
                            linia.DashPattern = DashDecode(ParBaza.RaportLinLinieType);
                        e.Graphics.DrawRectangle(linia, prosta);
                        pdfDrawRectangle(gfx, linia, prosta);
                        linia.Dispose();
                    }
                    x += kol.szernum;
                }
                // A continued row gets a white dotted line over its top border, on the GDI+ page
                // only, breaking up that border.
                if (zwykla) {
                    if (linie) {
                        float[] dashValues2 = { 1, 1};
                        Pen cieniasta = new Pen(Color.White, ParBaza.RaportLinLinieSize);
                        cieniasta.DashPattern = dashValues2;
                        e.Graphics.DrawLine(cieniasta, xp, wsp_y, xk, wsp_y);
                        cieniasta.Dispose();
                    }
                }

                wsp_y += wysoki + 2 * tabela_pad;
                list_wydrukowany[par_lp] = 1;
            } else {
                // Headers are not split: they move whole to the next page.
                if (wysoki + przes_po > y & naglowek) {
                    list_wydrukowany[par_lp] = 0;
                    drukFont.Dispose();
                    return false;
                }
                if (wysoki > y) {
                    // Whole font lines that fit; with none the row moves whole to the next page
                    // with status 0.
                    int ile_lini = y / drukFont.Height;
                    if (ile_lini > 0) {
                        max_lini = (int)Math.Round((decimal)wysoki / (decimal)drukFont.Height, 0);
                        int wys_lini = ile_lini * drukFont.Height;
                        wysoki = 0;
                        for (int i = 0; i < lista.Count; i++) {
                            Kolumna kol = lista[i];
                            Rectangle prostokat = new Rectangle(x + tabela_pad, wsp_y + tabela_pad, kol.szernum - 2 * tabela_pad, wys_lini);
                            format.Alignment = StringAlignment.Near;
                            string s;
                            if (naglowek) {
                                s = kol.nazwa;
                                format.LineAlignment = StringAlignment.Far;
                            } else {
                                s = kol.text;
                                format.LineAlignment = StringAlignment.Near;
                            }
                            int miezcha, chcha;
                            // Counts how many characters fit in ile_lini lines, moves that back to
                            // a word break with OstatniaSpacja, and stores the absolute end in the
                            // full text in list_chardruk.
                            e.Graphics.MeasureString(s, drukFont, prostokat.Size, format, out miezcha, out chcha);
                            miezcha = OstatniaSpacja(s, miezcha);
                            s = s.Substring(0, miezcha);
                            SizeF ile = e.Graphics.MeasureString(s, drukFont, kol.szernum - 2 * tabela_pad, format);
                            wysoki = Math.Max(wysoki, (int)ile.Height);
                            list_chardruk[i] = miezcha + list_charprzes[i];
                            lista[i] = kol;
                        }
                        list_wydrukowany[par_lp] = 0;
                        for (int i = 0; i < lista.Count; i++) {
                            Kolumna kol = lista[i];
                            Rectangle prostokat = new Rectangle(x + tabela_pad, wsp_y + tabela_pad, kol.szernum - 2 * tabela_pad, wysoki);
                            StringFormat drukFormat = new StringFormat();
                            drukFormat.Alignment = StringAlignment.Near;
                            string s;
                            if (naglowek) {
                                s = kol.nazwa;
                                drukFormat.LineAlignment = StringAlignment.Far;
                            } else {
                                s = kol.text;
                                drukFormat.LineAlignment = StringAlignment.Near;
                                if (kol.typ == "prawo" | kol.typ == "liczba") {
                                    drukFormat.Alignment = StringAlignment.Far;
                                } else if (kol.typ == "center") {
                                    drukFormat.Alignment = StringAlignment.Center;
                                }
                            }
                            // Draws exactly the part measured above, list_chardruk less the offset
                            // the part started at.
                            s = s.Substring(0, list_chardruk[i] - list_charprzes[i]);
                            e.Graphics.DrawString(s, drukFont, new SolidBrush(fore_color), prostokat, drukFormat);
                            pdfDrawString(gfx, s, drukFont, new SolidBrush(fore_color), prostokat, drukFormat);
                            if (linie) {
                                Rectangle prosta = new Rectangle(x, wsp_y, kol.szernum, wysoki + 2 * tabela_pad);
                                Pen linia = new Pen(Color.FromName(ParBaza.RaportLinLinieColor), ParBaza.RaportLinLinieSize);
                                if (ParBaza.RaportLinLinieType.Length > 1)
                                    linia.DashPattern = DashDecode(ParBaza.RaportLinLinieType);
                                e.Graphics.DrawRectangle(linia, prosta);
                                pdfDrawRectangle(gfx, linia, prosta);
                                linia.Dispose();
                            }
                            x = x + kol.szernum;
                            drukFormat.Dispose();
                        }
                        // White dotted lines over the bottom border, and over the top one for a
                        // continued row, on the GDI+ page only.
                        if (linie) {
                            float[] dashValues2 = { 1, 1 };
                            Pen cieniasta = new Pen(Color.White, ParBaza.RaportLinLinieSize);
                            cieniasta.DashPattern = dashValues2;
                            e.Graphics.DrawLine(cieniasta, xp, wsp_y + wysoki + 2 * tabela_pad, xk, wsp_y + wysoki + 2 * tabela_pad);
                            if (zwykla) {

                                cieniasta.DashPattern = dashValues2;
                                e.Graphics.DrawLine(cieniasta, xp, wsp_y, xk, wsp_y);

                            }
                            cieniasta.Dispose();
                        }
                        // No padding is added after a split row; status -1 sends the next call to
                        // the continuation branch.
                        wsp_y += wysoki;
                        list_wydrukowany[par_lp] = -1;
                    }
                    drukFont.Dispose();
                    return false;
                }
            }
            return true;
        }   //Wiersz
        //--------------------------------------------------------
        public static void RaportReset(PrintPageEventArgs e) {
            // Starts a new report: all element and column statuses and the list of finished
            // subtables are cleared; wsp_y is set again by RaportNaglowek on each page.
            wsp_y = e.MarginBounds.Top;
            //wys is set using header only
            wys_naglowek = 0;
            list_wydrukowany.Clear();
            list_chardruk.Clear();
            list_charprzes.Clear();
            list_tabdruk.Clear();
        }   //RaportReset
        public static void RaportNaglowek(string par_rodzaj, int strona, PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx) {
            // Must run first on every page: it stores the page's Graphics for measuring in
            // pdfDrawString and resets wsp_y and wys_strony, even when the header is off ("brak")
            // or limited to the first page ("pierwsza").
            pdfGraphics = e.Graphics;
            wsp_y = e.MarginBounds.Top;
            wys_strony = e.MarginBounds.Height;
            if (ParBaza.RaportNaglowekWydruk == "brak") { return; }
            if (strona > 1 & ParBaza.RaportNaglowekWydruk == "pierwsza") { return; }

            string tekst1 = ParBaza.RaportNaglowek1;
            string tekst2 = ParBaza.RaportNaglowek2;
            string tekst3 = ParBaza.RaportNaglowek3;
            string tekst4 = ParBaza.RaportNaglowek4;
            int przes = 3;

            StringFormat format = new StringFormat();
            int przes_przed = 0, przes_po = 0;
            Color fore_color = Color.Black, back_color = Color.Transparent;
            Font drukFont = StylFont("Header", ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);

            Rectangle prostokat = new Rectangle(e.MarginBounds.Left, wsp_y, e.MarginBounds.Width, 0);
            SizeF rozmiar = e.Graphics.MeasureString(tekst1, drukFont, e.MarginBounds.Width - 2 * przes, format);
            // Starting box height: three lines of tekst1, four for "dokument", plus przes above
            // and below; it is replaced at the end by the heights of the stacked lines.
            prostokat.Height = (int)(3 * rozmiar.Height);
            if (par_rodzaj == "dokument")
                prostokat.Height = (int)(4 * rozmiar.Height);
            prostokat.Height += 2 * przes;           //ramka na wierzchu

            Rectangle prostrekt1 = new Rectangle(e.MarginBounds.Left + przes, wsp_y + przes, e.MarginBounds.Width - 2 * przes, 0);    
            Rectangle prostrekt2 = new Rectangle(e.MarginBounds.Left + przes, wsp_y + przes, e.MarginBounds.Width - 2 * przes, 0);
            Rectangle prostrekt3 = new Rectangle(e.MarginBounds.Left + przes, wsp_y + przes, e.MarginBounds.Width - 2 * przes, 0);
            Rectangle prostrekt4 = new Rectangle(e.MarginBounds.Left + przes, wsp_y + przes, e.MarginBounds.Width - 2 * przes, 0);

            //wyliczenie zwymiarow i miejsca logo, format to width/height
            int logoszer = 0;
            // The logo is as tall as that box and RaportLogoFormat (width over height) times as
            // wide. Example: a line height of 15 gives 3 x 15 + 6 = 51, and a format of 2.5 gives
            // a width of 127.
            int logowys = (int)(3 * rozmiar.Height);
            if (par_rodzaj == "dokument")
                logowys = (int)(4 * rozmiar.Height);
            logowys = logowys + 2 * przes;
            logoszer = (int)(logowys * ParBaza.RaportLogoFormat);
            Rectangle prostlogo = new Rectangle(e.MarginBounds.Left, wsp_y, logoszer, logowys);
            // With a logo, every text rectangle starts after it and loses its width plus przes.
            if (ParBaza.RaportLogo != null) {
                prostrekt1.X += logoszer;
                prostrekt1.Width -= (logoszer + przes);
                prostrekt2.X = prostrekt1.X;
                prostrekt2.Width = prostrekt1.Width;
                prostrekt3.X = prostrekt1.X;
                prostrekt3.Width = prostrekt1.Width;
                prostrekt4.X = prostrekt1.X;
                prostrekt4.Width = prostrekt1.Width;
            }
            //wyliczenie zwymiarow i miejsca linii nazwy firmy
            prostrekt1.Height = (int)rozmiar.Height + przes;
            wsp_y = wsp_y + (int)rozmiar.Height + przes;
            prostrekt2.Y = wsp_y;
            SizeF rozmiar2 = e.Graphics.MeasureString(tekst2, drukFont, e.MarginBounds.Width - 2 * przes, format);
            prostrekt2.Height = (int)rozmiar2.Height;
            wsp_y = wsp_y + (int)rozmiar2.Height;
            prostrekt3.Y = wsp_y;
            SizeF rozmiar3 = e.Graphics.MeasureString(tekst3, drukFont, e.MarginBounds.Width - 2 * przes, format);
            prostrekt3.Height = (int)rozmiar3.Height;
            wsp_y = wsp_y + (int)rozmiar3.Height;
            if (par_rodzaj == "dokument") {
                //linia tekstowa 4 nazwa regulaminu
                prostrekt4.Y = wsp_y;
                SizeF rozmiar4 = e.Graphics.MeasureString(tekst4, drukFont, e.MarginBounds.Width, format);
                prostrekt4.Height = (int)rozmiar4.Height;
                wsp_y = wsp_y + (int)rozmiar4.Height;
            }
            //ramka na wierzchu
            prostokat.Height = wsp_y - prostokat.Top + przes;       //ramka na wierzchu
            //podklad pod logo i nazwe firmy
            if (back_color != Color.Transparent) {
                e.Graphics.FillRectangle(new SolidBrush(back_color), prostokat);
                pdfFillRectangle(gfx, new SolidBrush(back_color), prostokat);
            }
            if (ParBaza.RaportLogo != null) {
                // The logo is stretched to the final box height.
                prostlogo.Height = prostokat.Height;
                e.Graphics.DrawImage(ParBaza.RaportLogo, prostlogo);
                pdfDrawImage(gfx, ParBaza.RaportLogo, prostlogo);
            }
            //rysowanie ramki na wierzchu, nazwy firmy i nazwy regulaminu
            Pen lin = new Pen(Color.FromName(ParBaza.RaportLinNaglowekColor), ParBaza.RaportLinNaglowekSize);
            if (ParBaza.RaportLinNaglowekType.Length > 1)
                lin.DashPattern = DashDecode(ParBaza.RaportLinNaglowekType);
            e.Graphics.DrawRectangle(lin, prostokat);
            pdfDrawRectangle(gfx, lin, prostokat);
            lin.Dispose();
            e.Graphics.DrawString(tekst1, drukFont, new SolidBrush(fore_color), prostrekt1, format);
            pdfDrawString(gfx, tekst1, drukFont, new SolidBrush(fore_color), prostrekt1, format);
            e.Graphics.DrawString(tekst2, drukFont, new SolidBrush(fore_color), prostrekt2, format);
            pdfDrawString(gfx, tekst2, drukFont, new SolidBrush(fore_color), prostrekt2, format);
            e.Graphics.DrawString(tekst3, drukFont, new SolidBrush(fore_color), prostrekt3, format);
            pdfDrawString(gfx, tekst3, drukFont, new SolidBrush(fore_color), prostrekt3, format);
            if (par_rodzaj == "dokument") {
                e.Graphics.DrawString(tekst4, drukFont, new SolidBrush(fore_color), prostrekt4, format);
                pdfDrawString(gfx, tekst4, drukFont, new SolidBrush(fore_color), prostrekt4, format);
            }
            // One font line is left under the box; wys_naglowek then marks where body content
            // starts, which TabWiersz uses to spot the top of a page.
            wsp_y = wsp_y + drukFont.Height;
            wys_naglowek = wsp_y - e.MarginBounds.Top;
        }   //RaportNaglowek

        public static void RaportStopka(string par_rodzaj, int strona, PrintPageEventArgs e, PdfSharp.Drawing.XGraphics gfx) {
            //przygotowanie tekstow do wydruku
            string tekst1 = "";
            // Builds the footer text from the enabled parts (program name, connection, user, date
            // and time), each followed by ", ", then drops a trailing separator.
            if (ParBaza.RaportStopkaProgram) tekst1 = System.Windows.Forms.Application.ProductName + ", ";
            if (ParBaza.RaportStopkaBaza) tekst1 = tekst1 + ParBaza.BazaPolaczenie + ", ";
            if (ParBaza.RaportStopkaUser) tekst1 = tekst1 + ParBaza.UserNazwa + ", ";
            if (ParBaza.RaportStopkaData) tekst1 = tekst1 + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            if (tekst1.Length > 2 && tekst1.Substring(tekst1.Length - 2, 2) == ", ") tekst1 = tekst1.Substring(0, tekst1.Length - 2);

            string tekst2 = "Strona: " + strona.ToString();

            StringFormat format = new StringFormat();
            int przes_przed = 0, przes_po = 0;
            Color fore_color = Color.Black, back_color = Color.Transparent;
            Font drukFont = StylFont("Footer", ref przes_przed, ref przes_po, ref format, ref fore_color, ref back_color);
            
            // The page number is right-aligned. The left text's rectangle ends where the page
            // number begins, and its height is measured at a narrower width (margin less 1.5
            // page-number widths) so wrapping is allowed for.
            Rectangle prostrekt = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top + e.MarginBounds.Height - drukFont.Height, e.MarginBounds.Width, drukFont.Height);
            StringFormat format2 = new StringFormat();
            format2.Alignment = StringAlignment.Far;
            SizeF rozmiar = e.Graphics.MeasureString(tekst2, drukFont);
            prostrekt.Height = (int)rozmiar.Height;
            int szerstr = (int)rozmiar.Width;
            Rectangle prostrekl = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top + e.MarginBounds.Height, e.MarginBounds.Width - szerstr, 0);
            format.Alignment = StringAlignment.Near;
            rozmiar = e.Graphics.MeasureString(tekst1, drukFont, e.MarginBounds.Width - (int)(1.5 * szerstr), format);
            prostrekl.Height = (int)rozmiar.Height;
            // The footer sits on the bottom margin edge and grows upward by its measured height.
            prostrekl.Y = e.MarginBounds.Top + e.MarginBounds.Height - prostrekl.Height;
            if (back_color != Color.Transparent) {
                // The background fill is drawn on the GDI+ page only.
                e.Graphics.FillRectangle(new SolidBrush(back_color), e.MarginBounds.Left, prostrekl.Y - 1, e.MarginBounds.Width, prostrekl.Height + 2);
            }
            e.Graphics.DrawString(tekst1, drukFont, new SolidBrush(fore_color), prostrekl, format);
            pdfDrawString(gfx, tekst1, drukFont, new SolidBrush(fore_color), prostrekl, format);
            prostrekt.Y = prostrekl.Y;
            e.Graphics.DrawString(tekst2, drukFont, new SolidBrush(fore_color), prostrekt, format2);
            pdfDrawString(gfx, tekst2, drukFont, new SolidBrush(fore_color), prostrekt, format2);

            Point punkt, punkk;
            // A rule 2 pixels above the footer text spans the margin width.
            punkt = new Point(e.MarginBounds.Left, prostrekl.Y - 2);
            punkk = new Point(e.MarginBounds.Left + e.MarginBounds.Width, prostrekl.Y - 2);
            Pen lin = new Pen(Color.FromName(ParBaza.RaportLinStopkaColor), ParBaza.RaportLinStopkaSize);
            if (ParBaza.RaportLinStopkaType.Length > 1)
                lin.DashPattern = DashDecode(ParBaza.RaportLinStopkaType);
            e.Graphics.DrawLine(lin, punkt, punkk);
            pdfDrawLine(gfx, lin, punkt, punkk);
            lin.Dispose();

            // Shrinks the usable height by the footer and one font line, so it must run after
            // RaportNaglowek, which resets wys_strony, only once per page and before any body
            // element.
            wys_strony = wys_strony - prostrekl.Height - drukFont.Height;
        }   //RaportStopka
        //--------------------------------------------------------
        private static float[] DashDecode(string par_kod) {
            // Turns a digit string into a dash pattern, one digit per length. Example: "31" gives
            // {3, 1}. Callers use it only for codes longer than one character; a non-digit makes
            // Convert.ToSingle throw.
            float[] tab = new float[0];
            tab = new float[par_kod.Length];
            for (int i = 0; i < par_kod.Length; i++) {
                tab[i] = Convert.ToSingle(par_kod.Substring(i, 1));
            }

            return tab;
        }   //DashDecode
        public static int Wydrukowany(int par_lp) {
            // Lets callers read an element's status, growing the lists first so any index is
            // valid; indices not yet used read 0.
            ListyRange(par_lp);
            return list_wydrukowany[par_lp];
        }   //Wydrukowany
        public static string ParametryWarunek(DataGridView grid, ref string opis_warunek) {
            // Builds an SQL condition from grid rows whose symbol starts with "#", each part
            // starting with "And " so it can follow an existing WHERE clause, and extends
            // opis_warunek with readable "name=value" pairs. A ", " is added to a non-empty
            // description and the last two characters are cut at the end, so with nothing added
            // the description comes back unchanged.
            if (opis_warunek.Length > 0) { opis_warunek = opis_warunek + ", "; }
            string warunek = "";
            string nazwa = "";
            string symbol = "";
            string wartstr = "";
            foreach (DataGridViewRow row in grid.Rows) {
                symbol = row.Cells["colParSymbol"].Value.ToString();
                nazwa = row.Cells["colParNazwa"].Value.ToString();
                if (symbol.Substring(0, 1) == "#") {
                    // A symbol "#tab__pole" becomes the column reference "tab.pole".
                    symbol = symbol.Replace("#", "");
                    symbol = symbol.Replace("__", ".");
                    if (row.Cells["colParWartosc"].Value != null) {
                        wartstr = row.Cells["colParWartosc"].Value.ToString();
                        if (wartstr.Length > 0) {
                            if (row.Cells["colParTyp"].Value.ToString() == "Tak/Nie") {
                                if (wartstr == "True") {
                                    warunek = warunek + "And " + symbol + " = true ";
                                    opis_warunek = opis_warunek + nazwa + "= Tak, ";
                                } else {
                                    warunek = warunek + "And " + symbol + " = false ";
                                    opis_warunek = opis_warunek + nazwa + "= Nie, ";
                                }
                            } else if (row.Cells["colParTyp"].Value.ToString() == "Liczba" | row.Cells["colParTyp"].Value.ToString() == "Waluta") {
                                decimal wartnum;
                                // Numbers are parsed in the current culture and written in
                                // invariant culture for the SQL; a value that does not parse adds
                                // no condition and no description.
                                if (decimal.TryParse(wartstr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out wartnum)) {
                                    warunek = warunek + "And " + symbol + " = " + wartnum.ToString(CultureInfo.InvariantCulture) + " ";
                                    opis_warunek = opis_warunek + nazwa + "=" + wartstr + ", ";
                                }
                            } else {
                                // Other types match by prefix with LIKE; single quotes are doubled
                                // inside the SQL literal.
                                warunek = warunek + "And " + symbol + " LIKE '" + wartstr.Replace("'", "''") + "%' ";
                                opis_warunek = opis_warunek + nazwa + "=" + wartstr + ", ";
                            }
                        }
                    }
                }
            }
            if (opis_warunek.Length > 0) { opis_warunek = opis_warunek.Substring(0, opis_warunek.Length - 2); }
            return warunek;
        }   //ParametryWarunek
        public static string ParametrOdczyt(string par_symbol, DataGridView grid) {
            // Returns the value of the row with the given symbol as text: "Tak" or "Nie" for
            // Tak/Nie rows, apostrophes turned into spaces, and an empty string when no row
            // matches or the value is null; with duplicate symbols the last row wins.
            string s = "";
            foreach (DataGridViewRow row in grid.Rows) {
                if (row.Cells["colParSymbol"].Value.ToString() == par_symbol) {
                    if (row.Cells["colParWartosc"].Value != null) {
                        s = row.Cells["colParWartosc"].Value.ToString();
                        if (row.Cells["colParTyp"].Value.ToString() == "Tak/Nie") {
                            if (s == "True") s = "Tak"; else s = "Nie";
                        }
                        s = s.Replace("'", " ");
                    }

                }
            }
            return s;
        }   //ParametrOdczyt
        public static void ParamertDodaj(DataGridView grid, string par_szablon, string par_symbol, string par_nazwa, string par_typ, string par_lista, string par_wartosc, string par_wymagany) {
            //uzupelnienie odczytu wartosci parametrow wydruku
            string pooo = FunReg.ProgSubKeyRead("Raport\\" + par_szablon, par_nazwa, "");
            // Grid column order: symbol, name, value, list, required, type.
            string[] rw = { par_symbol, par_nazwa, par_wartosc, par_lista, par_wymagany, par_typ };
            grid.Rows.Add(rw);
            int i = grid.Rows.Count;
            grid.Rows[i - 1].Cells[1].ReadOnly = true;
            // Lista: a combo box filled from par_lista split on ";", set to the first item, then
            // to par_wartosc, then to the stored value, each later one winning when present.
            if (par_typ == "Lista") {
                var cell = new DataGridViewComboBoxCell();
                string[] tab = par_lista.Split(';');
                cell.Items.AddRange(tab);
                // RemoveAt + Insert: under Mono the Cells[] setter inserts instead of replacing.
                grid.Rows[i - 1].Cells.RemoveAt(2); grid.Rows[i - 1].Cells.Insert(2, cell);
                if (tab.Length > 0)
                    grid.Rows[i - 1].Cells[2].Value = tab[0];
                if (par_wartosc.Length > 0)
                    grid.Rows[i - 1].Cells[2].Value = par_wartosc;
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = pooo;
            } else if (par_typ == "Tak/Nie") {
                var cell = new DataGridViewCheckBoxCell();
                grid.Rows[i - 1].Cells.RemoveAt(2); grid.Rows[i - 1].Cells.Insert(2, cell);
                grid.Rows[i - 1].Cells[2].Value = false;
                // Tak/Nie: a check box, ticked when par_lista or par_wartosc is "Tak"; a stored
                // "True" or "False" wins.
                if (par_lista == "Tak" | par_wartosc == "Tak")
                    grid.Rows[i - 1].Cells[2].Value = true;
                if (pooo == "True")
                    grid.Rows[i - 1].Cells[2].Value = true;
                if (pooo == "False")
                    grid.Rows[i - 1].Cells[2].Value = false;
            } else if (par_typ == "Liczba") {
                grid.Rows[i - 1].Cells[2].ValueType = typeof(float);
                grid.Rows[i - 1].Cells[2].Style.Format = "G";
                if (par_lista.Length > 0) {
                    // A default containing "." is rewritten with the current currency decimal
                    // separator and used only if float.TryParse accepts it.
                    par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                    float wsp = -1;
                    if (float.TryParse(par_lista, out wsp))
                        grid.Rows[i - 1].Cells[2].Value = par_lista;
                }
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = Convert.ToDecimal(pooo);
            } else if (par_typ == "Waluta") {
                grid.Rows[i - 1].Cells[2].ValueType = typeof(decimal);
                grid.Rows[i - 1].Cells[2].Style.Format = "###,##0.00";
                float wsp = -1;
                if (par_lista.Length > 0) {
                    par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                    wsp = -1;
                    if (float.TryParse(par_lista, out wsp))
                        grid.Rows[i - 1].Cells[2].Value = par_lista;
                }
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = Convert.ToDecimal(pooo);
            } else if (par_typ == "Data]") {
                // For "Data]" the cell holds a DateTime shown as a short date, and a default is
                // kept only if DateTime.TryParse accepts it.
                grid.Rows[i - 1].Cells[2].ValueType = typeof(DateTime);
                grid.Rows[i - 1].Cells[2].Style.Format = "d";
                if (par_lista.Length > 0) {
                    par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                    DateTime wd = DateTime.Now;
                    if (DateTime.TryParse(par_lista, out wd)) {
                        grid.Rows[i - 1].Cells[2].Value = par_lista;
                    }
                }
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = pooo;
            } else if (par_typ == "Tekst[10]") {
                // Tekst[10] and Tekst[50] cap input at that length and cut the default to match.
                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)grid.Rows[i - 1].Cells[2];
                cell0.MaxInputLength = 10;
                if (par_lista.Length > 0)
                    grid.Rows[i - 1].Cells[2].Value = par_lista.Substring(0, Math.Min(10, par_lista.Length));
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = pooo;
            } else if (par_typ == "Tekst[50]") {
                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)grid.Rows[i - 1].Cells[2];
                cell0.MaxInputLength = 50;
                if (par_lista.Length > 0)
                    grid.Rows[i - 1].Cells[2].Value = par_lista.Substring(0, Math.Min(50, par_lista.Length));
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = pooo;
            } else if (par_typ == "Tekst[255]") {
                // Tekst[255] caps input at 255, wraps text top-left and doubles the row height.
                grid.Rows[i - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                grid.Rows[i - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                DataGridViewTextBoxCell cell0 = (DataGridViewTextBoxCell)grid.Rows[i - 1].Cells[2];
                cell0.MaxInputLength = 255;
                cell0.Style.WrapMode = DataGridViewTriState.True;
                cell0.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                grid.Rows[i - 1].Height = 2 * grid.Rows[i - 1].Height;
                if (par_lista.Length > 0)
                    grid.Rows[i - 1].Cells[2].Value = par_lista.Substring(0, Math.Min(255, par_lista.Length));
                if (pooo.Length > 0) grid.Rows[i - 1].Cells[2].Value = pooo;
            }
        }   //ParamertDodaj

        private static void pdfDrawString(PdfSharp.Drawing.XGraphics gfx, string linia_text, Font font, SolidBrush brush, Rectangle rect, StringFormat format) {
            // Copies a GDI+ DrawString into the PDF; with no gfx nothing is drawn.
            if (gfx == null) { return; }
            int margin = 1;
            rect.X += margin;
            rect.Width -= 2 * margin;
            var options = new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode, PdfSharp.Pdf.PdfFontEmbedding.EmbedCompleteFontFile);
            // The PDF font takes the GDI+ font name at its point size plus 3, in regular style,
            // with the whole font file embedded for Unicode text.
            var pdfDrawfont = new PdfSharp.Drawing.XFont(font.Name, (font.SizeInPoints + 3), PdfSharp.Drawing.XFontStyleEx.Regular, options);
            // Right-aligned and centred text are wrapped by XTextFormatter inside the rectangle.
            if (format.Alignment == StringAlignment.Far) {
                var txtfrm = new PdfSharp.Drawing.Layout.XTextFormatter(gfx);
                txtfrm.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Right;
                txtfrm.DrawString(linia_text, pdfDrawfont, new PdfSharp.Drawing.XSolidBrush(pdfColor(brush.Color)), pdfRect(rect), PdfSharp.Drawing.XStringFormats.TopLeft);
            } else if (format.Alignment == StringAlignment.Center) {
                var txtfrm = new PdfSharp.Drawing.Layout.XTextFormatter(gfx);
                txtfrm.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Center;
                txtfrm.DrawString(linia_text, pdfDrawfont, new PdfSharp.Drawing.XSolidBrush(pdfColor(brush.Color)), pdfRect(rect), PdfSharp.Drawing.XStringFormats.TopLeft);
            } else {
                int drln = 0, drys = 0;
                // Near-aligned text is broken by hand: each pass uses the page's GDI+ Graphics
                // (pdfGraphics) to count the characters fitting in one GDI+ line, backs up to a
                // word break, draws that line without line breaks and moves down by the PDF font
                // height. Passes stop when the text runs out or the rectangle height, counted in
                // GDI+ font heights, is used up.
                for (int i = rect.Y, n = rect.Y + rect.Height; linia_text.Length > 0 & i < n - 1; i += font.Height) {
                    Rectangle pk = new Rectangle(rect.X, rect.Y, rect.Width, font.Height);
                    pdfGraphics.MeasureString(linia_text, font, pk.Size, format, out drln, out drys);
                    if (drln < linia_text.Length) drln = OstatniaSpacja(linia_text, drln);
                    gfx.DrawString(linia_text.Substring(0, drln).Replace("\r\n", ""), pdfDrawfont, new PdfSharp.Drawing.XSolidBrush(pdfColor(brush.Color)), pdfRect(rect), PdfSharp.Drawing.XStringFormats.TopLeft);
                    linia_text = linia_text.Substring(drln).Trim();
                    rect.Y += pdfDrawfont.Height;
                }
            }
        }
        private static int OstatniaSpacja(string par_text, int par_dlugosc) {
            // Moves a cut position back to a word break. Below 2 gives 0; a cut just before a
            // space, or just after a CRLF, stands; otherwise it moves to the last space before it,
            // or stays when there is none after position 0. Example: "one two three" cut at 9
            // falls back to 7, the space before "three".
            if (par_dlugosc < 2) { return 0; }
            int wyn = par_dlugosc;
            if ((par_text.Length > par_dlugosc) && (par_text.Substring(par_dlugosc, 1) == " ")) {
                //jest przerwa opodal
                return wyn;
                //jezeli koniec linii to zwrocic te same wartosci
            } else if ((par_text.Length > par_dlugosc + 1) && (par_text.Substring(par_dlugosc - 2, 2) == "\r\n")) {
                //jest prznieśenie linii opodal
                return wyn;
            } else {
                //tniemy i szukamy ostatniej przerwy
                string str = par_text.Substring(0, par_dlugosc);
                int ile = str.LastIndexOf(' ');
                if (ile > 0) { wyn = ile; }
                return wyn;
            }
        }   //OstatniaSpacja
        private static void pdfDrawImage(PdfSharp.Drawing.XGraphics gfx, Image parImage, Rectangle rect) {
            if (gfx == null) { return; }
            // PDFsharp 6 (Core) takes no GDI+ image: it goes through a PNG stream.
            using (var ms = new System.IO.MemoryStream()) {
                parImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                gfx.DrawImage(PdfSharp.Drawing.XImage.FromStream(ms), pdfRect(rect));
            }
        }
        private static void pdfDrawRectangle(PdfSharp.Drawing.XGraphics gfx, Pen pn, Rectangle rect) {
            if (gfx == null) { return; }
            gfx.DrawRectangle(pdfPen(pn), pdfRect(rect));
        }
        private static void pdfFillRectangle(PdfSharp.Drawing.XGraphics gfx, SolidBrush br, Rectangle rect) {
            // A colour with alpha 0 (e.g. Color.FromName("")) draws nothing in GDI+; PDFsharp would
            // fill it black.
            if (gfx == null || br.Color.A == 0) { return; }
            // The fill is drawn as a four-point polygon with a 1-point outline in the same colour.
            PdfSharp.Drawing.XPen pn = new PdfSharp.Drawing.XPen(pdfColor(br.Color), 1);
            PdfSharp.Drawing.XPoint[] points = new PdfSharp.Drawing.XPoint[] {
                new PdfSharp.Drawing.XPoint(rect.Left , rect.Top), new PdfSharp.Drawing.XPoint(rect.Right, rect.Top),
                new PdfSharp.Drawing.XPoint(rect.Right, rect.Bottom), new PdfSharp.Drawing.XPoint(rect.Left, rect.Bottom) };
            gfx.DrawPolygon(pn, new PdfSharp.Drawing.XSolidBrush(pdfColor(br.Color)), points, PdfSharp.Drawing.XFillMode.Winding);
        }
        private static void pdfDrawLine(PdfSharp.Drawing.XGraphics gfx, Pen pn, Point pocz, Point konc) {
            if (gfx == null) { return; }
            gfx.DrawLine(pdfPen(pn), pocz.X, pocz.Y, konc.X, konc.Y);
        }
        private static void pdfDrawLine(PdfSharp.Drawing.XGraphics gfx, Pen pn, int x1, int y1, int x2, int y2) {
            if (gfx == null) { return; }
            Point punkt1 = new Point(x1, y1), punkt2 = new Point(x2, y2);
            gfx.DrawLine(pdfPen(pn), punkt1.X, punkt1.Y, punkt2.X, punkt2.Y);
        }   //pdfDrawLine
        // PDFsharp 6 has no conversions from System.Drawing: colour, rectangle and pen are converted here.
        private static PdfSharp.Drawing.XColor pdfColor(Color kolor) {
            // ToArgb keeps alpha, so a transparent colour stays transparent in the PDF.
            return PdfSharp.Drawing.XColor.FromArgb(kolor.ToArgb());
        }
        private static PdfSharp.Drawing.XRect pdfRect(Rectangle rect) {
            return new PdfSharp.Drawing.XRect(rect.X, rect.Y, rect.Width, rect.Height);
        }
        private static PdfSharp.Drawing.XPen pdfPen(Pen pn) {
            // Colour and width are copied, and for non-solid pens, such as those given a pattern
            // by DashDecode, the dash pattern too.
            PdfSharp.Drawing.XPen xpn = new PdfSharp.Drawing.XPen(pdfColor(pn.Color), pn.Width);
            if (pn.DashStyle != System.Drawing.Drawing2D.DashStyle.Solid)
                xpn.DashPattern = Array.ConvertAll(pn.DashPattern, d => (double)d);
            return xpn;
        }
        private static void ListyRange(int indeks) {
            // Grows the three lists together with zeros until indeks is valid; only RaportReset
            // empties them. list_wydrukowany is indexed by element, list_chardruk and
            // list_charprzes by column, and both uses share this growth.
            if (list_wydrukowany.Count < (indeks + 1)) {
                while (list_wydrukowany.Count < (indeks + 1)) {
                    list_wydrukowany.Add(0);
                    list_chardruk.Add(0);
                    list_charprzes.Add(0);
                }
            }
        }   //ListyRange
        public static bool OstatniWydrukowany() {
            // Reports whether the last entry in list_wydrukowany has status 1; the list must not
            // be empty.
            if (FunRapSys.list_wydrukowany[FunRapSys.list_wydrukowany.Count - 1] == 1) {
                return true;
            } else {
                return false;
            }
        }






        //--------------------------------------------------------------
        private static Graphics pdfGraphics;   //grafika GDI+ strony: pomiar tekstu PDF (XGraphics nie ma już Graphics)
        public static int tabela_pad = 1;       //odstep od lini w tabelach
        public static int linie_szer = 1;
        public static Color linie_kolor = Color.DarkGray;
        /// <summary>
        /// Current vertical drawing position in page coordinates, top margin included.
        /// </summary>
        public static int wsp_y = 0;
        /// <summary>
        /// Height from the top margin to the end of the page header, 0 until a header is printed.
        /// </summary>
        public static int wys_naglowek = 0;
        /// <summary>
        /// Usable body height from the top margin, set by RaportNaglowek and reduced by
        /// RaportStopka.
        /// </summary>
        public static int wys_strony = 0;
        /// <summary>
        /// Status per element: 0 not yet printed, 1 printed, negative partly printed (minus the
        /// characters printed for DrukujText, -1 for a split table row).
        /// </summary>
        public static List<int> list_wydrukowany = new List<int>();
        /// <summary>
        /// Per column: end of the printed part of a split row, as an offset into the full text.
        /// </summary>
        public static List<int> list_chardruk = new List<int>();
        /// <summary>
        /// Per column: offset already printed when the current part began.
        /// </summary>
        public static List<int> list_charprzes = new List<int>();
        /// <summary>
        /// Rows of the subtable named in tab_ost printed before the page break.
        /// </summary>
        public static int tab_przes = 0;
        public static string tab_ost = "";
        /// <summary>
        /// Keys from NazwaTabeli of subtables printed to the end.
        /// </summary>
        public static List<string> list_tabdruk = new List<string>();
        /// <summary>
        /// Column definition and current cell: nazwa is the header title, text the current value,
        /// szertxt the width as given, szernum the width in pixels, pole the field spec and typ its
        /// format.
        /// </summary>
        public struct Kolumna {
            public string nazwa;
            public string text;
            public string szertxt;
            public int szernum;
            public string pole;
            public string typ;
        };
    }

}
