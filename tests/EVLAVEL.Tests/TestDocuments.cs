using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVLAVEL;
using Xunit;

namespace EVLAVEL.Tests
{
    /// <summary>
    /// Image files to open, and the program started on them.
    /// </summary>
    static class TestDocuments
    {
        public static readonly Color[] PageColors = { Color.Red, Color.FromArgb(0, 128, 0), Color.Blue, Color.Yellow, Color.Magenta };

        /// <summary>
        /// The settings file that the program reads beside its assembly.
        /// </summary>
        public static readonly string IniFile = Path.Combine(Path.GetDirectoryName(typeof(InitINIFile).Assembly.Location), DefaultLocalizationStrings.IDS_INI_FILE_NAME);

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

        /// <summary>
        /// An uncompressed TIFF of pages of one grey pixel each (libgdiplus writes no multi-page TIFF).
        /// </summary>
        public static string WriteTiff(int pages, string name)
        {
            string file = Path.Combine(NewFolder(), name);
            // Tag, value: width, height, bits per sample, no compression, black is zero, strip offset,
            // samples per pixel, rows per strip, strip byte count.
            int[,] tags = { { 256, 1 }, { 257, 1 }, { 258, 8 }, { 259, 1 }, { 262, 1 }, { 273, 8 }, { 277, 1 }, { 278, 1 }, { 279, 1 } };
            using (BinaryWriter tiff = new BinaryWriter(File.Create(file)))
            {
                // Header with the first directory at 12, then the pixel at 8 that every page's strip is.
                tiff.Write(new byte[] { (byte)'I', (byte)'I', 42, 0, 12, 0, 0, 0, 128, 128, 128, 128 });
                for (int page = 0; page < pages; ++page)
                {
                    tiff.Write((short)tags.GetLength(0));
                    for (int tag = 0; tag < tags.GetLength(0); ++tag)
                    {
                        // Type SHORT, count 1, the value in the first two bytes of the field.
                        tiff.Write((short)tags[tag, 0]);
                        tiff.Write((short)3);
                        tiff.Write(1);
                        tiff.Write(tags[tag, 1]);
                    }
                    tiff.Write((page + 1 < pages) ? (int)tiff.BaseStream.Position + 4 : 0);
                }
            }
            return file;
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
        /// Calls show, which opens modal boxes, and hands each box to answer as soon as it is shown;
        /// answer must close it. Returns the boxes in the order that they were shown.
        /// </summary>
        public static Form[] AnswerModalBoxes(Action show, Action<Form> answer)
        {
            List<Form> shown = new List<Form>();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            bool leftOpen = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // A box that answer did not close is closed here, so that show returns.
                    foreach (Form box in shown.Where(b => b.Visible && b.DialogResult == DialogResult.None))
                    {
                        leftOpen = true;
                        box.Close();
                    }
                    Form next = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !before.Contains(f) && !shown.Contains(f));
                    if (next != null)
                    {
                        shown.Add(next);
                        answer(next);
                    }
                };
                timer.Start();
                show();
            }
            Assert.False(leftOpen, "a modal box stayed open after its answer");
            return shown.ToArray();
        }

        /// <summary>
        /// The message of a box that MessageBox.Show opened (Mono's form keeps it in a field).
        /// </summary>
        public static string MessageOf(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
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
