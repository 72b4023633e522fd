namespace CoolPrintPreview
{
    /// <summary>
    /// Sposób dopasowania stron w podglądzie wydruku.
    /// </summary>
    public enum ZoomMode
    {
        /// <summary>Strona w rzeczywistym rozmiarze.</summary>
        ActualSize,
        /// <summary>Cała strona w oknie.</summary>
        FullPage,
        /// <summary>Strona na szerokość okna.</summary>
        PageWidth,
        /// <summary>Dwie strony obok siebie.</summary>
        TwoPages
    }
}
