/*
 * Opens a preview of one Childwindow tile. The constructor asks the Childwindow for the tile's
 * page file, copies it into ImageHandler's CurrentBitmap and shows a copy of that bitmap. Each
 * toolbar button changes CurrentBitmap through ImageHandler. SaveChangedPage then writes the
 * result back to the page file, regenerates the tile's thumbnail, refreshes the preview and marks
 * the Childwindow changed, so the file on disk follows every edit made here.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EVLAVEL
{
    /// <summary>
    /// Shows one page whole, and rotates, flips, mirrors or straightens it through ImageHandler.
    /// Every change is written to the page's file and to its tile's thumbnail at once.
    /// </summary>
    public partial class PreviewWindow : Form
    {
        private readonly Childwindow m_child;
        private readonly Picboxwitlabelcontrol m_tile;
        private readonly ImageHandler m_imageHandler = new ImageHandler();

        public PreviewWindow(Childwindow child, Picboxwitlabelcontrol tile)
        {
            InitializeComponent();
            LoadLocStringVal();
            m_child = child;
            m_tile = tile;
            m_imageHandler.BitmapPath = child.GetPageFile(tile);
            // Image.FromFile keeps the file locked while the Image lives, so the page is copied
            // into a new Bitmap and the loaded Image is disposed; SaveBitmap can later rewrite the
            // same file.
            using (Image page = Image.FromFile(m_imageHandler.BitmapPath))
            {
                m_imageHandler.CurrentBitmap = new Bitmap(page);
            }
            // The title comes from the STRINGS section of the localization file, falling back to
            // the built-in default, with the tile's page number label filled into the format.
            Text = string.Format(m_imageHandler.IniReadValue("STRINGS", "IDS_PAGE_NO", DefaultLocalizationStrings.IDS_PAGE_NO), tile.labelpageno.Text);
            ShowPage();
        }

        /// <summary>
        /// Load the localization strings
        /// </summary>
        private void LoadLocStringVal()
        {
            rotateClockwiseToolStripButton.Text = m_imageHandler.IniReadValue("STRINGS", "IDS_ROTATE_90_DEGREES_CLOCKWISE", DefaultLocalizationStrings.IDS_ROTATE_90_DEGREES_CLOCKWISE);
            rotateAntiClockwiseToolStripButton.Text = m_imageHandler.IniReadValue("STRINGS", "IDS_ROTATE_90_DEGREES_ANTI", DefaultLocalizationStrings.IDS_ROTATE_90_DEGREES_ANTI);
            flipToolStripButton.Text = m_imageHandler.IniReadValue("STRINGS", "IDS_FLIP", DefaultLocalizationStrings.IDS_FLIP);
            mirrorToolStripButton.Text = m_imageHandler.IniReadValue("STRINGS", "IDS_MIRROR", DefaultLocalizationStrings.IDS_MIRROR);
            tiltSkewToolStripButton.Text = m_imageHandler.IniReadValue("STRINGS", "IDS_TILT_SKEW", DefaultLocalizationStrings.IDS_TILT_SKEW);
        }

        private void ShowPage()
        {
            // The picture box gets its own copy, so edits to CurrentBitmap aren't shown until
            // ShowPage runs again; the old image is disposed only after it has been swapped out.
            Image shown = pictureBoxPreview.Image;
            pictureBoxPreview.Image = new Bitmap(m_imageHandler.CurrentBitmap);
            if (shown != null)
            {
                shown.Dispose();
            }
        }

        /// <summary>
        /// Writes the changed page to its file and to its tile's thumbnail, and marks the
        /// document as changed.
        /// </summary>
        private void SaveChangedPage(int iDeskewCount)
        {
            string pageFile = m_imageHandler.BitmapPath;
            // If SaveBitmap reports failure the method stops here, leaving the thumbnail, the
            // preview and the changed mark as they were.
            if (!m_imageHandler.SaveBitmap(pageFile, Path.ChangeExtension(pageFile, ".tmp"), iDeskewCount))
            {
                return;
            }
            // The thumbnail is rewritten in place at the tile's ImageLocation and then reloaded,
            // so the tile shows the new page.
            string thumbnailFile = m_tile.picbox.ImageLocation;
            m_imageHandler.Savethumbimage(thumbnailFile, Path.ChangeExtension(pageFile, ".thumb.tmp"), m_tile);
            m_tile.picbox.Load(thumbnailFile);
            ShowPage();
            m_child.MarkChanged();
        }

        private void RotateFlipPage(RotateFlipType rotateFlipType)
        {
            m_imageHandler.RotateFlip(rotateFlipType);
            SaveChangedPage(0);
        }

        private void rotateClockwiseToolStripButton_Click(object sender, EventArgs e)
        {
            // Rotate90FlipNone turns the page clockwise, so a 200x100 page becomes 100x200.
            RotateFlipPage(RotateFlipType.Rotate90FlipNone);
        }

        private void rotateAntiClockwiseToolStripButton_Click(object sender, EventArgs e)
        {
            RotateFlipPage(RotateFlipType.Rotate270FlipNone);
        }

        private void flipToolStripButton_Click(object sender, EventArgs e)
        {
            // RotateNoneFlipY swaps top and bottom, while mirroring with RotateNoneFlipX swaps
            // left and right.
            RotateFlipPage(RotateFlipType.RotateNoneFlipY);
        }

        private void mirrorToolStripButton_Click(object sender, EventArgs e)
        {
            RotateFlipPage(RotateFlipType.RotateNoneFlipX);
        }

        private void tiltSkewToolStripButton_Click(object sender, EventArgs e)
        {
            // Straightening goes through DeSkew rather than RotateFlip, and it passes 1 instead of
            // 0 to SaveChangedPage.
            m_imageHandler.DeSkew(RotateFlipType.RotateNoneFlipNone);
            SaveChangedPage(1);
        }
    }
}
