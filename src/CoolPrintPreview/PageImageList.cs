namespace CoolPrintPreview
{
    using System.Drawing;
    using System.Collections.Generic;

    /// <summary>
    /// A list of images to be displayed across multiple pages.
    /// Support for paging functionailty provided by List<Image>.
    /// </summary>
    class PageImageList : List<Image>
    {
        /// <summary>
        /// Initialise a new instance of PageImageList
        /// </summary>
        public PageImageList()
        {
        }
    }
}
