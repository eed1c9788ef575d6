using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EVLAVEL
{
    /// <summary>
    /// A document window: one Picboxwitlabelcontrol tile per page, in page order. Each page is its
    /// own image file in the window's work folder, beside a PNG thumbnail of the same base name
    /// that the tile shows (picbox.ImageLocation). listOfusercntl[i] is always
    /// flowLayoutPanel1.Controls[i], labelled i + 1.
    /// </summary>
    public partial class Childwindow : Form
    {
        public const string PageFileExtension = ".tif";

        public List<Picboxwitlabelcontrol> listOfusercntl = new List<Picboxwitlabelcontrol>();
        public List<Picboxwitlabelcontrol> selectedControls = new List<Picboxwitlabelcontrol>();
        /// <summary>
        /// The number of live tiles; the tiles count themselves in and out.
        /// </summary>
        public int numOfUserCtrl;
        public bool bException;
        public bool multiselect;
        public bool selectallfromchild;
        public bool selectallpasteover;
        public bool mouseEvent;
        public bool formevent;
        public bool imageselectedvar;
        public bool haschildpic;
        public bool spawnfirstform;
        public int firstClickIndex;
        public int LastkeyClickIndex;
        public Picboxwitlabelcontrol SelectionPictureBoxusercntl;

        public static Picboxwitlabelcontrol pictureBoxusercntlSelected;
        public static bool isDragged;
        public static int index;

        /// <summary>
        /// The opened file's name.
        /// </summary>
        public string DocumentName;

        /// <summary>
        /// Identifies this window's records in the undo stack.
        /// </summary>
        private readonly string m_sChildId = Guid.NewGuid().ToString();
        private readonly string m_sWorkFolder;

        public Childwindow()
        {
            InitializeComponent();
            InitINIFile iniFile = new InitINIFile();
            deleteToolStripMenuItem.Text = iniFile.IniReadValue("STRINGS", "IDS_DELETE", DefaultLocalizationStrings.IDS_DELETE);
            m_sWorkFolder = Path.Combine(Path.GetTempPath(), "eStudioScanEditor", m_sChildId);
            Directory.CreateDirectory(m_sWorkFolder);
        }

        /// <summary>
        /// Makes one tile per page of file: every frame of a TIFF, the one image of other formats.
        /// Past the tiles' page limit the limit's message is shown and the pages before it stay.
        /// </summary>
        public void LoadPages(string file)
        {
            DocumentName = Path.GetFileName(file);
            using (Image image = Image.FromFile(file))
            {
                FrameDimension frames = new FrameDimension(image.FrameDimensionsList[0]);
                int pageCount = image.GetFrameCount(frames);
                for (int i = 0; i < pageCount; ++i)
                {
                    Picboxwitlabelcontrol tile;
                    try
                    {
                        tile = new Picboxwitlabelcontrol(this);
                    }
                    catch (ScanAppException scanAppEx)
                    {
                        MessageBox.Show(scanAppEx.Message, GlobalErrorString.ERROR_WINDOW_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    image.SelectActiveFrame(frames, i);
                    string baseName = Path.Combine(m_sWorkFolder, string.Format("Page{0:D4}", i + 1));
                    string thumbnailFile = baseName + ".png";
                    using (Bitmap page = new Bitmap(image))
                    {
                        page.Save(baseName + PageFileExtension, ImageFormat.Tiff);
                        SaveThumbnail(page, thumbnailFile, tile);
                    }
                    tile.Name = Path.GetFileName(baseName);
                    tile.picbox.ImageLocation = thumbnailFile;
                    tile.labelpageno.Text = (i + 1).ToString();
                    tile.changeLabelShape(tile.labelpageno);
                    flowLayoutPanel1.Controls.Add(tile);
                    listOfusercntl.Add(tile);
                }
            }
            haschildpic = listOfusercntl.Count > 0;
        }

        /// <summary>
        /// Writes the page's thumbnail, fitted like ImageHandler.Savethumbimage fits it: the
        /// tile's picture less 8 pixels, aspect kept.
        /// </summary>
        private static void SaveThumbnail(Image page, string thumbnailFile, Picboxwitlabelcontrol tile)
        {
            double ratio = Math.Min((tile.picbox.Width - 8) / (double)page.Width, (tile.picbox.Height - 8) / (double)page.Height);
            int width = Math.Max(1, (int)(page.Width * ratio));
            int height = Math.Max(1, (int)(page.Height * ratio));
            using (Image thumbnail = page.GetThumbnailImage(width, height, delegate { return false; }, IntPtr.Zero))
            {
                thumbnail.Save(thumbnailFile, ImageFormat.Png);
            }
        }

        /// <summary>
        /// The image file of the page that tile shows.
        /// </summary>
        public string GetPageFile(Picboxwitlabelcontrol tile)
        {
            return Path.ChangeExtension(tile.picbox.ImageLocation, PageFileExtension);
        }

        /// <summary>
        /// The page tiles in the panel's order.
        /// </summary>
        public List<Picboxwitlabelcontrol> GetElementsOfFlowLayout()
        {
            List<Picboxwitlabelcontrol> tiles = new List<Picboxwitlabelcontrol>();
            foreach (Control control in flowLayoutPanel1.Controls)
            {
                Picboxwitlabelcontrol tile = control as Picboxwitlabelcontrol;
                if (tile != null)
                {
                    tiles.Add(tile);
                }
            }
            return tiles;
        }

        /// <summary>
        /// The context menu's Delete acts on the selected pages.
        /// </summary>
        public void UpdateContextMenuStripDetails()
        {
            deleteToolStripMenuItem.Enabled = selectedControls.Count > 0;
        }

        /// <summary>
        /// Makes listOfusercntl follow the panel again and labels the pages from 1.
        /// </summary>
        private void RenumberPages()
        {
            listOfusercntl.Clear();
            listOfusercntl.AddRange(GetElementsOfFlowLayout());
            for (int i = 0; i < listOfusercntl.Count; ++i)
            {
                listOfusercntl[i].labelpageno.Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Marks the document as changed: '*' after the title, once.
        /// </summary>
        public void MarkChanged()
        {
            if (!Text.Contains("*"))
            {
                Text = Text + "*";
            }
        }

        /// <summary>
        /// Shows exactly the tiles of arrangedPages, in that order; the pages left out are gone.
        /// </summary>
        public void UpdateWorkspace(List<Picboxwitlabelcontrol> arrangedPages)
        {
            flowLayoutPanel1.SuspendLayout();
            foreach (Picboxwitlabelcontrol tile in GetElementsOfFlowLayout())
            {
                if (!arrangedPages.Contains(tile))
                {
                    // Dispose takes the tile off the panel and off numOfUserCtrl.
                    tile.Dispose();
                }
            }
            for (int i = 0; i < arrangedPages.Count; ++i)
            {
                flowLayoutPanel1.Controls.SetChildIndex(arrangedPages[i], i);
            }
            flowLayoutPanel1.ResumeLayout();
            RenumberPages();
            ClearControls();
        }

        /// <summary>
        /// Clears the page selection and its highlights.
        /// </summary>
        public void ClearControls()
        {
            foreach (Picboxwitlabelcontrol tile in listOfusercntl)
            {
                tile.picbox.BackColor = SystemColors.Control;
                tile.changeLabelShape(tile.labelpageno);
            }
            selectedControls.Clear();
            multiselect = false;
            selectallfromchild = false;
            imageselectedvar = false;
            SelectionPictureBoxusercntl = null;
            UpdateContextMenuStripDetails();
            ((ScanApplication)MdiParent).updatemainEditmenu();
        }

        /// <summary>
        /// Edit > Select All: every page is selected until a click on a page changes it.
        /// </summary>
        public void SelectAllPages()
        {
            selectedControls.Clear();
            selectedControls.AddRange(listOfusercntl);
            foreach (Picboxwitlabelcontrol tile in listOfusercntl)
            {
                tile.picbox.BackColor = SystemColors.Highlight;
                tile.SelLabelCtrl(tile.labelpageno);
            }
            selectallfromchild = true;
            selectallpasteover = false;
            multiselect = true;
            imageselectedvar = true;
            UpdateContextMenuStripDetails();
            ((ScanApplication)MdiParent).updatemainEditmenu();
        }

        /// <summary>
        /// Removes the selected pages. Each is recorded for Undo at its index at the moment it
        /// goes, so Undo (last in, first out) puts every page back at its own place.
        /// </summary>
        public void DeleteSelectedPages()
        {
            List<Picboxwitlabelcontrol> pages = new List<Picboxwitlabelcontrol>(selectedControls);
            ScanApplication scanApp = (ScanApplication)MdiParent;
            foreach (Picboxwitlabelcontrol tile in pages)
            {
                int pageIndex = listOfusercntl.IndexOf(tile);
                scanApp.m_UndoObj.MakeChangeObjectForDelete(tile, this, pageIndex, m_sChildId);
                listOfusercntl.RemoveAt(pageIndex);
                tile.Dispose();
            }
            if (pages.Count > 0)
            {
                MarkChanged();
            }
            RenumberPages();
            ClearControls();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedPages();
        }

        /// <summary>
        /// Opens the preview of the double-clicked page.
        /// </summary>
        public void GetImagePreview(object sender, MouseEventArgs e)
        {
            using (PreviewWindow preview = new PreviewWindow(this, TileOf((Control)sender)))
            {
                preview.ShowDialog(MdiParent);
            }
        }

        private static Picboxwitlabelcontrol TileOf(Control control)
        {
            while ((control != null) && !(control is Picboxwitlabelcontrol))
            {
                control = control.Parent;
            }
            return (Picboxwitlabelcontrol)control;
        }

        /// <summary>
        /// Drags the page labelled pageNumber; a drop on another page of this document moves it
        /// to that page's place.
        /// </summary>
        public void startDragEvent(string pageNumber)
        {
            Picboxwitlabelcontrol tile = listOfusercntl[Convert.ToInt32(pageNumber) - 1];
            try
            {
                tile.DoDragDrop(tile, DragDropEffects.Move);
            }
            finally
            {
                isDragged = false;
            }
        }

        /// <summary>
        /// Every tile, however it is made (opening a file, Undo), and its picture and badge take
        /// drops and show the context menu.
        /// </summary>
        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
            Picboxwitlabelcontrol tile = e.Control as Picboxwitlabelcontrol;
            if (tile == null)
            {
                return;
            }
            foreach (Control part in new Control[] { tile, tile.picbox, tile.labelpageno })
            {
                part.AllowDrop = true;
                part.ContextMenuStrip = contextMenuStrip1;
                part.DragEnter += new DragEventHandler(page_DragOver);
                part.DragOver += new DragEventHandler(page_DragOver);
                part.DragDrop += new DragEventHandler(page_DragDrop);
            }
        }

        /// <summary>
        /// The page being dragged, when it is a page of this document.
        /// </summary>
        private Picboxwitlabelcontrol DraggedPage(DragEventArgs e)
        {
            Picboxwitlabelcontrol dragged = e.Data.GetData(typeof(Picboxwitlabelcontrol)) as Picboxwitlabelcontrol;
            return listOfusercntl.Contains(dragged) ? dragged : null;
        }

        private void page_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = (DraggedPage(e) != null) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void page_DragDrop(object sender, DragEventArgs e)
        {
            Picboxwitlabelcontrol dragged = DraggedPage(e);
            Picboxwitlabelcontrol target = TileOf((Control)sender);
            if ((dragged == null) || (dragged == target))
            {
                return;
            }
            flowLayoutPanel1.Controls.SetChildIndex(dragged, flowLayoutPanel1.Controls.GetChildIndex(target));
            RenumberPages();
            MarkChanged();
        }

        /// <summary>
        /// Undo never restores into a closed window, and the window's page files go with it.
        /// </summary>
        private void Childwindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((ScanApplication)MdiParent).m_UndoObj.Remove(m_sChildId);
            Directory.Delete(m_sWorkFolder, true);
        }
    }
}
