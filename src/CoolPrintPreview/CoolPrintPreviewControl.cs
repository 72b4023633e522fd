/*
 * Shows a print document as page images and can print those images. RefreshPreview swaps a preview
 * controller into the document and runs its print job, so each drawn page lands in a bitmap in
 * img. UkladUstaw derives zoom and the scroll area from ZoomMode and the window size, and OnPaint
 * draws one or two pages from startPage. Setting Document renders nothing, so RefreshPreview must
 * follow it; Print reuses the cached images.
 */
namespace CoolPrintPreview
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Podgląd wydruku: strony dokumentu (PrintDocument) rysowane do obrazów (PageImageList)
    /// i pokazywane wg ZoomMode i Zoom; przewijanie stron, wydruk.
    /// </summary>
    public class CoolPrintPreviewControl : UserControl
    {
        // piksele obrazu strony na jednostkę strony (1/100 cala): obraz 150 dpi
        private const float Skala = 1.5f;
        // odstęp stron od brzegu i od siebie, w pikselach ekranu
        private const int Odstep = 10;

        private PrintDocument doc;
        private PageImageList img = new PageImageList();
        private ZoomMode zoomMode = ZoomMode.FullPage;
        private double zoom = 1;
        private int startPage;

        public event EventHandler StartPageChanged;
        public event EventHandler PageCountChanged;
        public event EventHandler ZoomModeChanged;

        public CoolPrintPreviewControl()
        {
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        /// <summary>
        /// Dokument podglądu; strony są rysowane w RefreshPreview.
        /// </summary>
        public PrintDocument Document
        {
            get { return doc; }
            set { doc = value; }
        }

        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                // An unchanged mode returns early, with no layout and no event. That is why the
                // Zoom setter calls UkladUstaw itself when the mode is already ActualSize.
                if (value == zoomMode)
                    return;
                zoomMode = value;
                UkladUstaw();
                if (ZoomModeChanged != null)
                    ZoomModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Skala strony (1 = rzeczywisty rozmiar). W trybach FullPage, PageWidth i TwoPages
        /// wyliczana z rozmiaru okna; ustawienie przełącza na ActualSize z tą skalą.
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                if (value <= 0)
                    return;
                // Values of zero or less are ignored. The new scale is stored before the mode
                // switch, because UkladUstaw leaves zoom unchanged only in ActualSize.
                zoom = value;
                if (zoomMode != ZoomMode.ActualSize)
                    ZoomMode = ZoomMode.ActualSize;
                else
                    UkladUstaw();
            }
        }

        /// <summary>
        /// Pierwsza pokazana strona (od 0).
        /// </summary>
        public int StartPage
        {
            get { return startPage; }
            set
            {
                // The request is clamped to the valid pages. With 5 pages, 9 gives 4 and -2 gives
                // 0; with no pages, Min gives -1 and Max turns it into 0.
                int strona = Math.Max(0, Math.Min(value, img.Count - 1));
                if (strona == startPage)
                    return;
                startPage = strona;
                AutoScrollPosition = Point.Empty;
                Invalidate();
                if (StartPageChanged != null)
                    StartPageChanged(this, EventArgs.Empty);
            }
        }

        public int PageCount
        {
            get { return img.Count; }
        }

        /// <summary>
        /// Rysuje wszystkie strony dokumentu od nowa (Document.Print z kontrolerem podglądu).
        /// </summary>
        public void RefreshPreview()
        {
            // Old bitmaps are disposed before the list is cleared. startPage is set on the field,
            // skipping the clamp and the event; the event is raised once at the end.
            foreach (Image obraz in img)
                obraz.Dispose();
            img.Clear();
            startPage = 0;
            if (doc != null)
            {
                PrintController kontroler = doc.PrintController;
                // The document's own controller is restored in finally, even if Print fails. Print
                // raises the document's PrintPage handlers, which draw into the graphics returned
                // by KontrolerPodgladu.
                doc.PrintController = new KontrolerPodgladu(img);
                try
                {
                    doc.Print();
                }
                finally
                {
                    doc.PrintController = kontroler;
                }
            }
            AutoScrollPosition = Point.Empty;
            UkladUstaw();
            if (PageCountChanged != null)
                PageCountChanged(this, EventArgs.Empty);
            if (StartPageChanged != null)
                StartPageChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wydruk stron podglądu (obrazów) na drukarce dokumentu (PrinterSettings): wydruk jest
        /// taki jak podgląd. Pod Mono (CUPS) tekst rysowany w prostokącie nie trafia na
        /// drukarkę, obraz tak.
        /// </summary>
        public void Print()
        {
            if (doc == null)
                return;
            if (img.Count == 0)
                RefreshPreview();
            if (img.Count == 0)
                return;
            int strona = 0;
            using (PrintDocument druk = new PrintDocument())
            {
                druk.DocumentName = doc.DocumentName;
                druk.PrinterSettings = doc.PrinterSettings;
                druk.DefaultPageSettings = doc.DefaultPageSettings;
                // The handler captures the page counter. With 3 images it draws 0, 1 and 2; after
                // the third page ++strona gives 3, so HasMorePages becomes false.
                druk.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawImage(img[strona], e.PageBounds);
                    e.HasMorePages = ++strona < img.Count;
                };
                druk.Print();
            }
        }

        //**********************************************************************
        // Układ i rysowanie
        //**********************************************************************
        private int StronNaEkranie
        {
            get { return zoomMode == ZoomMode.TwoPages ? 2 : 1; }
        }

        /// <summary>
        /// Rozmiar strony na ekranie przy skali 1 (piksele ekranu).
        /// </summary>
        private SizeF StronaRozmiar()
        {
            if (img.Count == 0)
                return new SizeF(827, 1169);
            // Pixels divided by Skala give hundredths of an inch, and multiplying by screen DPI
            // over 100 gives screen pixels. A 1275 by 1650 bitmap at 96 DPI gives 816 by 1056.
            // Every page is drawn at the first page's size.
            using (Graphics g = CreateGraphics())
                return new SizeF(img[0].Width / Skala * g.DpiX / 100f, img[0].Height / Skala * g.DpiY / 100f);
        }

        /// <summary>
        /// Skala wg trybu i rozmiar przewijanego obszaru.
        /// </summary>
        private void UkladUstaw()
        {
            SizeF strona = StronaRozmiar();
            int szer = ClientSize.Width - 2 * Odstep;
            int wys = ClientSize.Height - 2 * Odstep;
            // FullPage example: a client area of 820 by 1000 leaves 800 by 980 after margins. With
            // an 816 by 1056 page the ratios are about 0.980 and 0.928, so zoom is 0.928.
            // PageWidth leaves room for a vertical scroll bar, and TwoPages fits two widths plus
            // one gap.
            if (zoomMode == ZoomMode.FullPage)
                zoom = Math.Min(szer / strona.Width, wys / strona.Height);
            else if (zoomMode == ZoomMode.PageWidth)
                zoom = (szer - SystemInformation.VerticalScrollBarWidth) / strona.Width;
            else if (zoomMode == ZoomMode.TwoPages)
                zoom = Math.Min((szer - Odstep) / (2 * strona.Width), wys / strona.Height);
            // A window smaller than its margins gives no positive space, so zoom is held at a
            // small positive minimum.
            if (zoom <= 0)
                zoom = 0.01;
            Size obszar = Size.Empty;
            if (img.Count > 0)
                obszar = new Size((int)(StronNaEkranie * strona.Width * zoom) + (StronNaEkranie + 1) * Odstep, (int)(strona.Height * zoom) + 2 * Odstep);
            AutoScrollMinSize = obszar;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UkladUstaw();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (img.Count == 0)
                return;
            SizeF strona = StronaRozmiar();
            int szer = (int)(strona.Width * zoom);
            int wys = (int)(strona.Height * zoom);
            int razem = StronNaEkranie * szer + (StronNaEkranie - 1) * Odstep;
            // strony na środku, gdy mieszczą się w oknie
            int x = Math.Max(Odstep, (ClientSize.Width - razem) / 2) + AutoScrollPosition.X;
            // AutoScrollPosition is zero or negative, so adding it shifts the pages up and left as
            // the view scrolls.
            int y = Math.Max(Odstep, (ClientSize.Height - wys) / 2) + AutoScrollPosition.Y;
            // The loop stops at the last image, so in TwoPages a start on the last page shows one
            // page.
            for (int i = startPage; i < startPage + StronNaEkranie && i < img.Count; i++)
            {
                Rectangle prost = new Rectangle(x, y, szer, wys);
                // A gray rectangle offset by 3 pixels is drawn first, as a shadow behind the image
                // and its border.
                e.Graphics.FillRectangle(Brushes.Gray, prost.X + 3, prost.Y + 3, prost.Width, prost.Height);
                e.Graphics.DrawImage(img[i], prost);
                e.Graphics.DrawRectangle(Pens.Black, prost);
                x += szer + Odstep;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // These keys are not normally delivered to a control as input. Returning true lets
            // them reach OnKeyDown.
            if (keyData == Keys.PageUp || keyData == Keys.PageDown || keyData == Keys.Home || keyData == Keys.End)
                return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The StartPage setter clamps, so paging past either end stops at the first or last
            // page.
            if (e.KeyCode == Keys.PageDown) StartPage += StronNaEkranie;
            else if (e.KeyCode == Keys.PageUp) StartPage -= StronNaEkranie;
            else if (e.KeyCode == Keys.Home) StartPage = 0;
            else if (e.KeyCode == Keys.End) StartPage = img.Count - 1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }

        /// <summary>
        /// Kontroler wydruku rysujący każdą stronę do obrazu zamiast na drukarkę. Jednostką
        /// grafiki jest 1/100 cala, jak przy wydruku (PageUnit Display drukarki).
        /// </summary>
        private class KontrolerPodgladu : PrintController
        {
            private readonly PageImageList lista;

            public KontrolerPodgladu(PageImageList lista)
            {
                this.lista = lista;
            }

            public override bool IsPreview
            {
                get { return true; }
            }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // The bitmap is Skala times the page bounds: 850 by 1100 hundredths of an inch
                // give 1275 by 1650 pixels. It is added before drawing, so the list keeps print
                // order.
                Bitmap obraz = new Bitmap((int)(e.PageBounds.Width * Skala), (int)(e.PageBounds.Height * Skala), PixelFormat.Format24bppRgb);
                // 100 dpi: punkty czcionek liczone w jednostkach 1/100 cala, potem skala obrazu
                obraz.SetResolution(100, 100);
                lista.Add(obraz);
                Graphics g = Graphics.FromImage(obraz);
                g.Clear(Color.White);
                // The scale transform lets the document draw in hundredths of an inch while
                // filling the larger bitmap.
                g.ScaleTransform(Skala, Skala);
                return g;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Only the graphics is disposed here. The bitmap stays in the list until the next
                // RefreshPreview.
                e.Graphics.Dispose();
            }
        }
    }
}
