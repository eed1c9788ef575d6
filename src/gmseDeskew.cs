using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace EVLAVEL
{
    /// <summary>
    /// Measures how far the dark lines of a scanned page lean, and turns a bitmap by an angle.
    /// The angle is found with a Hough transform over the lower edges of dark pixels: the angle
    /// at which those edges line up best is the skew.
    /// </summary>
    public class gmseDeskew
    {
        const double MaxAngle = 20.0;    // degrees either way
        const double AngleStep = 0.1;    // degrees
        const int DarkLevel = 140;       // luminance below this is ink

        Bitmap m_bitmap;

        public void New(Bitmap bitmap)
        {
            m_bitmap = bitmap;
        }

        /// <summary>
        /// Returns the lean of the page's lines in degrees; positive when they fall towards the
        /// right (y grows downwards). A page with no dark pixels gives 0.
        /// </summary>
        public double GetSkewAngle()
        {
            int width = m_bitmap.Width;
            int height = m_bitmap.Height;
            bool[] dark = new bool[width * height];
            using (Bitmap argb = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                {
                    g.Clear(Color.White);
                    g.DrawImage(m_bitmap, 0, 0, width, height);
                }
                BitmapData data = argb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] row = new int[width];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, width);
                    for (int x = 0; x < width; x++)
                    {
                        int p = row[x];
                        int luminance = (((p >> 16) & 0xFF) * 299 + ((p >> 8) & 0xFF) * 587 + (p & 0xFF) * 114) / 1000;
                        dark[y * width + x] = luminance < DarkLevel;
                    }
                }
                argb.UnlockBits(data);
            }

            int steps = (int)(2 * MaxAngle / AngleStep) + 1;
            double[] sin = new double[steps];
            double[] cos = new double[steps];
            for (int a = 0; a < steps; a++)
            {
                double radians = (-MaxAngle + a * AngleStep) * Math.PI / 180.0;
                sin[a] = Math.Sin(radians);
                cos[a] = Math.Cos(radians);
            }
            // A line y = x * tan(angle) + c keeps d = y * cos(angle) - x * sin(angle) constant.
            // |x * sin(angle)| stays below width, so d + width lies in [0, 2 * width + height].
            int offset = width;
            int distances = 2 * width + height + 2;
            int[,] votes = new int[steps, distances];
            for (int y = 0; y < height - 1; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (!dark[y * width + x] || dark[(y + 1) * width + x])
                        continue;
                    for (int a = 0; a < steps; a++)
                    {
                        int d = (int)Math.Round(y * cos[a] - x * sin[a]) + offset;
                        votes[a, d]++;
                    }
                }
            }

            // The angle whose edges gather on the fewest, fullest lines scores highest.
            int best = steps / 2;
            double bestScore = 0;
            for (int a = 0; a < steps; a++)
            {
                double score = 0;
                for (int d = 0; d < distances; d++)
                    score += (double)votes[a, d] * votes[a, d];
                if (score > bestScore)
                {
                    bestScore = score;
                    best = a;
                }
            }
            return -MaxAngle + best * AngleStep;
        }

        /// <summary>
        /// Returns a new bitmap holding bitmap turned clockwise by angle degrees about its centre,
        /// the uncovered corners filled with background. With expand the new bitmap grows to hold
        /// the whole turned page, else it keeps the old size; highQuality uses bicubic sampling.
        /// </summary>
        public Bitmap RotateImage(Bitmap bitmap, float angle, bool expand, bool highQuality, Color background)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            if (expand)
            {
                double radians = angle * Math.PI / 180.0;
                double c = Math.Abs(Math.Cos(radians));
                double s = Math.Abs(Math.Sin(radians));
                width = (int)Math.Ceiling(bitmap.Width * c + bitmap.Height * s);
                height = (int)Math.Ceiling(bitmap.Width * s + bitmap.Height * c);
            }
            Bitmap rotated = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.Clear(background);
                g.InterpolationMode = highQuality ? InterpolationMode.HighQualityBicubic : InterpolationMode.Bilinear;
                g.TranslateTransform(width / 2f, height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-bitmap.Width / 2f, -bitmap.Height / 2f);
                g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            }
            return rotated;
        }
    }
}
