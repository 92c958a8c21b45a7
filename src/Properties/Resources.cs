using System.Drawing;
using System.IO;

namespace App.Properties
{
    /// <summary>
    /// The images the Windows Forms dialogs show, embedded in the assembly as
    /// App.Properties.&lt;name&gt;.png. Each read gives a new Bitmap, so a caller may dispose
    /// what it gets.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap logo5
        {
            get { return GetBitmap("logo5"); }
        }

        internal static Bitmap NoImage
        {
            get { return GetBitmap("NoImage"); }
        }

        internal static Bitmap Settings
        {
            get { return GetBitmap("Settings"); }
        }

        private static Bitmap GetBitmap(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("App.Properties." + name + ".png"))
            using (Image image = Image.FromStream(stream))
            {
                // The copy no longer needs the stream, which GDI+ would otherwise keep open.
                return new Bitmap(image);
            }
        }
    }
}
