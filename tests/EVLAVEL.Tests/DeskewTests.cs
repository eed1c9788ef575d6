/*
 * Checks that the skew measurement finds a drawn tilt and that the preview window's tilt-skew
 * button levels the page file in place. A generated page is saved, opened as a document, measured,
 * straightened and measured again.
 */
using System.Drawing;
using EVLAVEL;
using Xunit;

namespace EVLAVEL.Tests
{
    public class DeskewTests
    {
        /// <summary>
        /// A white page of dark lines that fall towards the right by degrees.
        /// </summary>
        static Bitmap LinesAt(float degrees)
        {
            Bitmap page = new Bitmap(600, 500);
            using (Graphics g = Graphics.FromImage(page))
            using (Pen pen = new Pen(Color.Black, 3))
            {
                g.Clear(Color.White);
                // Turning about the page centre, (300, 250), keeps all thirteen 480-pixel lines
                // inside the 600 by 500 page at small angles.
                g.TranslateTransform(300, 250);
                g.RotateTransform(degrees);
                for (int y = -180; y <= 180; y += 30)
                {
                    g.DrawLine(pen, -240, y, 240, y);
                }
            }
            return page;
        }

        static double SkewOf(string file)
        {
            // A Bitmap loaded from a file keeps that file open until it is disposed, so disposing
            // it here lets the page file be rewritten.
            using (Bitmap page = new Bitmap(file))
            {
                gmseDeskew deskew = new gmseDeskew();
                deskew.New(page);
                return deskew.GetSkewAngle();
            }
        }

        [Fact]
        public void TiltSkewLevelsAPageDrawnAtThreeDegrees()
        {
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Save(LinesAt(3f), "tilted.png")))
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                Picboxwitlabelcontrol tile = document.listOfusercntl[0];
                string pageFile = document.GetPageFile(tile);
                // The 2.7 to 3.3 window allows three 0.1-degree steps of the angle search either
                // way.
                Assert.InRange(SkewOf(pageFile), 2.7, 3.3);
                using (PreviewWindow preview = new PreviewWindow(document, tile))
                {
                    preview.Show(app);
                    preview.tiltSkewToolStripButton.PerformClick();
                }
                Assert.InRange(SkewOf(pageFile), -0.5, 0.5);
                using (Image page = Image.FromFile(pageFile))
                {
                    // The straightened page keeps its size rather than growing to hold the turned
                    // content.
                    Assert.Equal(new Size(600, 500), page.Size);
                }
                // Changing the page adds a trailing asterisk to the document title.
                Assert.Equal("tilted.png*", document.Text);
            }
        }
    }
}
