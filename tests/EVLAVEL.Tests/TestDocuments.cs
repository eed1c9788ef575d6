using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVLAVEL;

namespace EVLAVEL.Tests
{
    /// <summary>
    /// Image files to open, and the program started on them.
    /// </summary>
    static class TestDocuments
    {
        public static readonly Color[] PageColors = { Color.Red, Color.FromArgb(0, 128, 0), Color.Blue, Color.Yellow, Color.Magenta };

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "evlavel-tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A TIFF of 2 to 5 pages of 60x80 (data/), page i filled with PageColors[i].
        /// </summary>
        public static string Tiff(int pages)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(TestDocuments).Assembly.Location), "data", pages + "pages.tif");
        }

        public static string Save(Bitmap image, string name)
        {
            string file = Path.Combine(NewFolder(), name);
            image.Save(file, ImageFormat.Png);
            return file;
        }

        public static ScanApplication Open(params string[] files)
        {
            ScanApplication app = new ScanApplication(new ArrayList(files));
            app.Show();
            Application.DoEvents();
            return app;
        }

        /// <summary>
        /// The colour of each page of the document, in page order (ARGB).
        /// </summary>
        public static int[] ColorsOf(Childwindow child)
        {
            return child.listOfusercntl.Select(tile =>
            {
                using (Bitmap page = new Bitmap(child.GetPageFile(tile)))
                {
                    return page.GetPixel(page.Width / 2, page.Height / 2).ToArgb();
                }
            }).ToArray();
        }

        /// <summary>
        /// The colours of the pages numbered (from 1) in the TIFF that Tiff writes (ARGB).
        /// </summary>
        public static int[] Colors(params int[] pageNumbers)
        {
            return pageNumbers.Select(n => PageColors[(n - 1) % PageColors.Length].ToArgb()).ToArray();
        }

        public static string[] Labels(Childwindow child)
        {
            return child.listOfusercntl.Select(tile => tile.labelpageno.Text).ToArray();
        }

        /// <summary>
        /// Calls a private handler, as the control's own event would.
        /// </summary>
        public static void Raise(object target, string handler, params object[] arguments)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
        }

        /// <summary>
        /// A mouse press and click on a tile's picture, as the tile receives them.
        /// </summary>
        public static void Click(Picboxwitlabelcontrol tile, MouseButtons button)
        {
            MouseEventArgs e = new MouseEventArgs(button, 1, 10, 10, 0);
            Raise(tile, "picbox_MouseDown", tile.picbox, e);
            Raise(tile, "GetImageSelected", tile.picbox, e);
        }
    }
}
