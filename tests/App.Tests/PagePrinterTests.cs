using System;
using System.Drawing;
using System.Drawing.Printing;
using Xunit;

namespace App.Tests
{
    // A prize ticket is printed by drawing the ticket's image into the page's margins.
    public class PagePrinterTests
    {
        /// <summary>
        /// This subclass exposes the protected OnPrintPage so a hand-built PrintPageEventArgs can
        /// be passed in.
        /// </summary>
        private sealed class Page : PagePrinter
        {
            public Page() { }

            public Page(Image image) : base(image) { }

            public void Print(PrintPageEventArgs e) => OnPrintPage(e);
        }

        [Fact]
        public void TicketImageFillsTheMargins()
        {
            Bitmap ticket = new Bitmap(40, 20);
            using (Graphics g = Graphics.FromImage(ticket))
            {
                g.Clear(Color.Red);
            }
            Bitmap sheet = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(sheet))
            {
                // MarginBounds span 10 to 59 on both axes; the 40x20 ticket must be scaled to fill
                // them.
                new Page(ticket).Print(new PrintPageEventArgs(g, new Rectangle(10, 10, 50, 50), new Rectangle(0, 0, 100, 100), null));
            }

            Assert.Equal(Color.Red.ToArgb(), sheet.GetPixel(30, 30).ToArgb());
            // A new Bitmap starts fully transparent, so alpha 0 means nothing was drawn outside
            // the margins.
            Assert.Equal(0, sheet.GetPixel(5, 5).A);
            Assert.Equal(0, sheet.GetPixel(65, 65).A);
        }

        [Fact]
        public void PrintingWithoutATicketImageFails()
        {
            using (Bitmap sheet = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                // The page is built without an image, so printing must throw
                // ArgumentNullException.
                Assert.Throws<ArgumentNullException>(() => new Page().Print(new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null)));
            }
        }
    }
}
