/*
 * Opens generated image files in a ScanApplication and checks the document windows it creates.
 * Each file gets its own window titled with its name and one numbered tile per page, up to 150
 * pages. Left clicks, right clicks and Select All change the selection and enable the menu items
 * that act on it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVLAVEL;
using Xunit;

namespace EVLAVEL.Tests
{
    public class DocumentTests
    {
        [Fact]
        public void EachFileOpensInItsOwnWindowWithOneLabelledTilePerPage()
        {
            string tiff = TestDocuments.Tiff(3);
            string png = TestDocuments.Save(new Bitmap(50, 40), "one.png");
            using (ScanApplication app = TestDocuments.Open(tiff, png))
            {
                Childwindow[] documents = app.MdiChildren.Cast<Childwindow>().ToArray();
                // The windows appear in the order in which the files were given.
                Assert.Equal(new[] { "3pages.tif", "one.png" }, documents.Select(d => d.Text));
                Assert.Equal(new[] { 3, 1 }, documents.Select(d => d.listOfusercntl.Count));

                Childwindow document = documents[0];
                Assert.Equal(new[] { "1", "2", "3" }, TestDocuments.Labels(document));
                // listOfusercntl holds the tiles in the same order as the flow layout shows them.
                Assert.Equal(document.GetElementsOfFlowLayout(), document.listOfusercntl);
                Assert.Equal(3, document.numOfUserCtrl);
                // The tiles show the pages in file order, checked against the colours made for
                // pages 1 to 3.
                Assert.Equal(TestDocuments.Colors(1, 2, 3), TestDocuments.ColorsOf(document));
                foreach (Picboxwitlabelcontrol tile in document.listOfusercntl)
                {
                    using (Image thumbnail = Image.FromFile(tile.picbox.ImageLocation))
                    {
                        // Each thumbnail is at least 8 pixels narrower and shorter than its
                        // picture box.
                        Assert.True(thumbnail.Width <= tile.picbox.Width - 8 && thumbnail.Height <= tile.picbox.Height - 8);
                    }
                }
            }
        }

        [Fact]
        public void AFileOfMoreThan150PagesOpensItsFirst150AndSaysSoOnce()
        {
            string tiff = TestDocuments.WriteTiff(151, "long.tif");
            ScanApplication app = null;
            // Opening runs inside AnswerModalBoxes because the page-limit notice is modal and
            // would block; closing the notice lets loading finish.
            Form[] shown = TestDocuments.AnswerModalBoxes(delegate { app = TestDocuments.Open(tiff); }, box => box.Close());
            // app is assigned inside the delegate, so the using takes charge of it only after the
            // open has returned.
            using (app)
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                // Page 151 is dropped, so the labels run from 1 to 150.
                Assert.Equal(Enumerable.Range(1, 150).Select(n => n.ToString()), TestDocuments.Labels(document));
                Assert.Equal(document.GetElementsOfFlowLayout(), document.listOfusercntl);
                Assert.Equal(150, document.numOfUserCtrl);
                // Exactly one notice is shown, and it carries IDS_MAX_PAGES.
                Assert.Equal(DefaultLocalizationStrings.IDS_MAX_PAGES, TestDocuments.MessageOf(shown.Single()));
            }
        }

        [Fact]
        public void ClicksAndSelectAllSelectPagesAndEnableWhatActsOnThem()
        {
            using (ScanApplication app = TestDocuments.Open())
            {
                // With no document open there is no active child, so updatemainEditmenu disables
                // the page items.
                Assert.False(app.selectAllToolStripMenuItem.Enabled);
                Assert.False(app.arrangePagesToolStripMenuItem.Enabled);

                Childwindow document = app.OpenDocument(TestDocuments.Tiff(3));
                Picboxwitlabelcontrol[] tiles = document.listOfusercntl.ToArray();
                // OpenDocument refreshes the menu, so Arrange is enabled once pages exist, while
                // Delete waits for a selection.
                Assert.True(app.arrangePagesToolStripMenuItem.Enabled);
                Assert.False(app.deletePagesToolStripMenuItem.Enabled);
                Assert.False(document.deleteToolStripMenuItem.Enabled);

                // The badge that a click replaces is released.
                Image badge = tiles[1].labelpageno.Image;
                TestDocuments.Click(tiles[1], MouseButtons.Left);
                // In GDI+, reading Width from a disposed Image throws ArgumentException.
                Assert.Throws<ArgumentException>(() => badge.Width);
                Assert.Equal(new[] { tiles[1] }, document.selectedControls);
                // Only the selected tile's picture box takes the highlight colour.
                Assert.Equal(new[] { SystemColors.Control, SystemColors.Highlight, SystemColors.Control }, tiles.Select(t => t.picbox.BackColor));
                // The selection enables Delete both in the main Edit menu and in the document's
                // context menu.
                Assert.True(app.deletePagesToolStripMenuItem.Enabled);
                Assert.True(document.deleteToolStripMenuItem.Enabled);

                app.selectAllToolStripMenuItem.PerformClick();
                Assert.Equal(tiles, document.selectedControls);
                Assert.All(tiles, t => Assert.Equal(SystemColors.Highlight, t.picbox.BackColor));

                // A right-click keeps the selection for the context menu; a left click selects one page.
                TestDocuments.Click(tiles[0], MouseButtons.Right);
                Assert.Equal(3, document.selectedControls.Count);
                TestDocuments.Click(tiles[2], MouseButtons.Left);
                Assert.Equal(new[] { tiles[2] }, document.selectedControls);
                // A left click also clears the highlight from the tiles it deselects.
                Assert.Equal(SystemColors.Control, tiles[0].picbox.BackColor);
            }
        }
    }
}
