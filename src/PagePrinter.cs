/*
 * Prints one image per page, scaled into the page margins. Assigning the image also sets the page
 * orientation, so orientation is decided before printing starts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
namespace App
{
    class PagePrinter:ReportPrintDocument
     {
        public PagePrinter()
        {

        }
        /// <summary>
        /// Goes through the PageImage setter, so the orientation is already set when construction
        /// finishes; the image must not be null.
        /// </summary>
        public PagePrinter(Image image)
        {
            PageImage = image; 
        }
        /// <summary>
        /// Without an image there is nothing to draw, so printing fails; the parameterless
        /// constructor leaves PageImage null until it is set. DrawImage stretches the image to fill
        /// the whole margin rectangle, and HasMorePages stays false, so each job prints one page.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            if (PageImage == null )
            {
                throw new ArgumentNullException();
            }
            e.Graphics.DrawImage(PageImage, e.MarginBounds);
        }

        private Image pageImage;
        public Image PageImage
        {
            get
            {
                return pageImage;
            }
            set
            {
                pageImage = value;
                // Reads pageImage.Size, so assigning null throws here. For example, 800x600 gives
                // landscape, while 600x800 or a square image gives portrait.
                Size imageSize = pageImage.Size;
                int imageWidth = imageSize.Width;
                Size compareSize = pageImage.Size;
                if (imageWidth > compareSize.Height)
                {
                    DefaultPageSettings.Landscape = true;
                }
                else
                {
                    DefaultPageSettings.Landscape = false;
                }
            }
        }


        
     }
}
