using System;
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
                g.TranslateTransform(300, 250);
                g.RotateTransform(degrees);
                for (int y = -180; y <= 180; y += 30)
                {
                    g.DrawLine(pen, -240, y, 240, y);
                }
            }
            return page;
        }

        static double SkewOf(Bitmap page)
        {
            gmseDeskew deskew = new gmseDeskew();
            deskew.New(page);
            return deskew.GetSkewAngle();
        }

        [Fact]
        public void DeSkrewLevelsAPageDrawnAtThreeDegrees()
        {
            using (Bitmap page = LinesAt(3f))
            {
                Assert.InRange(SkewOf(page), 2.7, 3.3);
                ImageHandler handler = new ImageHandler();
                handler.CurrentBitmap = page;
                handler.DeSkrew(RotateFlipType.RotateNoneFlipNone);
                Assert.InRange(SkewOf(handler.CurrentBitmap), -0.5, 0.5);
                Assert.Equal(page.Size, handler.CurrentBitmap.Size);
            }
        }
    }
}
