/*
 * Drives the page-editing windows the way a user would and checks the result on the open document:
 * arranging pages in ArrangePageWindow, drag selection there, deleting and undoing, dropping
 * tiles, and the preview buttons. Each test opens files through TestDocuments and identifies pages
 * by the colours TestDocuments.Colors gives them. It compares these against ColorsOf, the page
 * labels, the flow layout order, numOfUserCtrl and the title, whose trailing asterisk marks
 * unsaved changes. Handlers that aren't public are invoked by name through TestDocuments.Raise.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVLAVEL;
using Xunit;

namespace EVLAVEL.Tests
{
    public class PageEditingTests
    {
        /// <summary>
        /// Picks a page in the dialog by its label text, as a left-button single click at (5,5) on
        /// the label; First throws if no page carries that label.
        /// </summary>
        static void SelectInDialog(ArrangePageWindow dialog, string label)
        {
            arrangepagecontrol page = dialog.listarrangepagecontrol.First(c => c.labelrrpg.Text == label);
            TestDocuments.Raise(page, "arrangepagecontrol_MouseDown", page.labelrrpg, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void ArrangePagesAppliesTheDialogsOrderAndDeletionsOnOkOnly()
        {
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Tiff(4)))
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                using (ArrangePageWindow dialog = new ArrangePageWindow(document, document.listOfusercntl))
                {
                    dialog.Show(app);
                    // Deleting and then cancelling must leave the document untouched, with four
                    // pages still in order and no asterisk in the title.
                    SelectInDialog(dialog, "Page: 1");
                    dialog.Delete.PerformClick();
                    dialog.Cancel.PerformClick();
                }
                Assert.Equal(TestDocuments.Colors(1, 2, 3, 4), TestDocuments.ColorsOf(document));
                Assert.Equal("4pages.tif", document.Text);

                using (ArrangePageWindow dialog = new ArrangePageWindow(document, document.listOfusercntl))
                {
                    dialog.Show(app);
                    // Worked order: moving page 3 up in 1,2,3,4 gives 1,3,2,4, and deleting page 1
                    // leaves 3,2,4; this is applied only on OK and then renumbered 1 to 3.
                    SelectInDialog(dialog, "Page: 3");
                    dialog.Moveup.PerformClick();
                    SelectInDialog(dialog, "Page: 1");
                    dialog.Delete.PerformClick();
                    dialog.OK.PerformClick();
                }
                Assert.Equal(TestDocuments.Colors(3, 2, 4), TestDocuments.ColorsOf(document));
                Assert.Equal(new[] { "1", "2", "3" }, TestDocuments.Labels(document));
                // After the rearrangement, the list of tiles must follow the flow layout's order,
                // not just hold the same tiles.
                Assert.Equal(document.GetElementsOfFlowLayout(), document.listOfusercntl);
                Assert.Equal(3, document.numOfUserCtrl);
                Assert.Equal("4pages.tif*", document.Text);
            }
        }

        static void MoveOver(arrangepagecontrol page)
        {
            // A mouse move with the left button held and no click stands for dragging across the
            // page.
            TestDocuments.Raise(page, "arrangepagecontrol_MouseMove", page, new MouseEventArgs(MouseButtons.Left, 0, 20, 20, 0));
        }

        [Fact]
        public void DraggingOverPagesSelectsThemAndDraggingBackOrShiftUpDropsThemAgain()
        {
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Tiff(4)))
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                using (ArrangePageWindow dialog = new ArrangePageWindow(document, document.listOfusercntl))
                {
                    dialog.Show(app);
                    arrangepagecontrol[] pages = dialog.listarrangepagecontrol.ToArray();
                    // Down from page 1 over pages 2 and 3, then back onto page 2 and within it.
                    SelectInDialog(dialog, "Page: 1");
                    // The indexes are positions in pages: the drag starts on the first page,
                    // passes the second and third, comes back to the second and moves within it.
                    // Going back drops the third page, and staying on the second adds nothing.
                    foreach (int page in new[] { 0, 1, 2, 1, 1 })
                    {
                        MoveOver(pages[page]);
                    }
                    Assert.Equal(new[] { pages[0], pages[1] }, dialog.arrSelctrl);

                    // Up from page 3 onto page 2, then Shift+Up: page 2, above the first page chosen, is dropped.
                    SelectInDialog(dialog, "Page: 3");
                    MoveOver(pages[2]);
                    MoveOver(pages[1]);
                    TestDocuments.Raise(dialog, "ProcessCmdKey", new Message(), Keys.Shift | Keys.Up);
                    Assert.Equal(new[] { pages[2] }, dialog.arrSelctrl);
                    // Only the page still selected keeps the highlight colour, and every dropped
                    // page returns to the normal control colour.
                    Assert.Equal(new[] { SystemColors.Control, SystemColors.Control, SystemColors.Highlight, SystemColors.Control }, pages.Select(p => p.BackColor));
                }
            }
        }

        [Fact]
        public void APageWhoseThumbnailCannotBeReadStaysInTheArrangement()
        {
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Tiff(3)))
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                // Page 2 holds no image yet, and its thumbnail file is not an image.
                Picboxwitlabelcontrol tile = document.listOfusercntl[1];
                tile.picbox.Image = null;
                File.WriteAllText(tile.picbox.ImageLocation, "not an image");
                ArrangePageWindow dialog = null;
                // Building the dialog may show modal boxes, which would block the test, so
                // AnswerModalBoxes closes each one and lets the constructor finish. The dialog is
                // declared outside the delegate so that the using block below can dispose it.
                TestDocuments.AnswerModalBoxes(delegate { dialog = new ArrangePageWindow(document, document.listOfusercntl); }, box => box.Close());
                using (dialog)
                {
                    dialog.Show(app);
                    // All three pages must still be listed, and deleting page 1 must leave 2 and
                    // 3, so the page with the unreadable thumbnail is carried through.
                    Assert.Equal(new[] { "Page: 1", "Page: 2", "Page: 3" }, dialog.listarrangepagecontrol.Select(c => c.labelrrpg.Text));
                    SelectInDialog(dialog, "Page: 1");
                    dialog.Delete.PerformClick();
                    dialog.OK.PerformClick();
                }
                Assert.Equal(TestDocuments.Colors(2, 3), TestDocuments.ColorsOf(document));
            }
        }

        [Fact]
        public void UndoPutsDeletedPagesBackInPlaceUntilTheirWindowCloses()
        {
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Tiff(2), TestDocuments.Tiff(5)))
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                // Selects pages 2 and 3 of the five-page document, which is the active child.
                // updatemainEditmenu runs next because the designer leaves Delete disabled, and
                // PerformClick has no effect on a disabled item.
                document.selectedControls.AddRange(document.listOfusercntl.Skip(1).Take(2));
                app.updatemainEditmenu();
                app.deletePagesToolStripMenuItem.PerformClick();
                Assert.Equal(TestDocuments.Colors(1, 4, 5), TestDocuments.ColorsOf(document));
                Assert.Equal(new[] { "1", "2", "3" }, TestDocuments.Labels(document));
                Assert.Equal(3, document.numOfUserCtrl);
                Assert.Equal("5pages.tif*", document.Text);
                Assert.True(app.undoToolStripMenuItem.Enabled);

                // Each undo restores one deleted page, so after two undos pages 2 and 3 are back
                // between 1 and 4 and nothing is left to undo.
                app.undoToolStripMenuItem.PerformClick();
                app.undoToolStripMenuItem.PerformClick();
                Assert.Equal(TestDocuments.Colors(1, 2, 3, 4, 5), TestDocuments.ColorsOf(document));
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, TestDocuments.Labels(document));
                Assert.Equal(document.GetElementsOfFlowLayout(), document.listOfusercntl);
                Assert.Equal(5, document.numOfUserCtrl);
                Assert.False(app.undoToolStripMenuItem.Enabled);

                document.selectedControls.Add(document.listOfusercntl[0]);
                document.DeleteSelectedPages();
                Assert.True(app.undoToolStripMenuItem.Enabled);
                // Closing the window drops its pending undo, so the menu item is disabled and Undo
                // itself returns false.
                document.Close();
                Assert.False(app.undoToolStripMenuItem.Enabled);
                Assert.False(app.m_UndoObj.Undo());
            }
        }

        [Fact]
        public void DroppingAPageOnAnotherPageOfItsDocumentMovesItThere()
        {
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Tiff(2), TestDocuments.Tiff(3)))
            {
                Childwindow[] documents = app.MdiChildren.Cast<Childwindow>().ToArray();
                Childwindow document = documents[1];
                Picboxwitlabelcontrol[] tiles = document.listOfusercntl.ToArray();
                // Dropping a tile on itself, or on a tile of the other document, must change
                // nothing: the order stays the same and no asterisk appears.
                Drop(document, tiles[0], tiles[0].picbox);
                Drop(documents[0], tiles[0], documents[0].listOfusercntl[1].picbox);
                Assert.Equal(TestDocuments.Colors(1, 2, 3), TestDocuments.ColorsOf(document));
                Assert.Equal("3pages.tif", document.Text);

                // The page label counts as a drop target too, and dropping page 1 onto page 3's
                // place gives 2,3,1.
                Drop(document, tiles[0], tiles[2].labelpageno);
                Assert.Equal(TestDocuments.Colors(2, 3, 1), TestDocuments.ColorsOf(document));
                Assert.Equal(new[] { "1", "2", "3" }, TestDocuments.Labels(document));
                Assert.Equal(document.GetElementsOfFlowLayout(), document.listOfusercntl);
                Assert.Equal("3pages.tif*", document.Text);
            }
        }

        static void Drop(Childwindow document, Picboxwitlabelcontrol dragged, Control target)
        {
            // Wraps the dragged tile as the drag data, with no keys held, at point (0,0), allowing
            // Move.
            DragEventArgs e = new DragEventArgs(new DataObject(dragged), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
            TestDocuments.Raise(document, "page_DragDrop", target, e);
        }

        [Fact]
        public void PreviewButtonsRewriteThePageFileAndItsThumbnail()
        {
            // The page is 200x100 and white, with a black 20x20 square in its top-left corner, so
            // its orientation can be read back from the corners.
            Bitmap marked = new Bitmap(200, 100);
            using (Graphics g = Graphics.FromImage(marked))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 20, 20);
            }
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Save(marked, "marked.png")))
            {
                Childwindow document = (Childwindow)app.ActiveMdiChild;
                Picboxwitlabelcontrol tile = document.listOfusercntl[0];
                using (PreviewWindow preview = new PreviewWindow(document, tile))
                {
                    preview.Show(app);
                    preview.rotateClockwiseToolStripButton.PerformClick();
                    // After a clockwise turn, the file, the thumbnail and the preview must all be
                    // upright, at 100 wide and 200 high.
                    Assert.Equal(new Size(100, 200), PageSize(document, tile));
                    Assert.True(tile.picbox.Image.Height > tile.picbox.Image.Width);
                    Assert.Equal(new Size(100, 200), preview.pictureBoxPreview.Image.Size);

                    preview.rotateAntiClockwiseToolStripButton.PerformClick();
                    Assert.Equal(new Size(200, 100), PageSize(document, tile));
                    // Back at 200x100, flipping moves the square to the bottom-left, and mirroring
                    // then moves it to the bottom-right.
                    preview.flipToolStripButton.PerformClick();
                    Assert.Equal(new[] { false, true, false }, MarkAt(document, tile));
                    preview.mirrorToolStripButton.PerformClick();
                    Assert.Equal(new[] { false, false, true }, MarkAt(document, tile));
                }
                Assert.Equal("marked.png*", document.Text);
            }
        }

        static Size PageSize(Childwindow document, Picboxwitlabelcontrol tile)
        {
            // The file is opened in a using block so it isn't left locked; Size is a struct, so
            // the returned value outlives the Image.
            using (Image page = Image.FromFile(document.GetPageFile(tile)))
            {
                return page.Size;
            }
        }

        /// <summary>
        /// Whether the page is dark at its top-left, bottom-left and bottom-right corners.
        /// </summary>
        static bool[] MarkAt(Childwindow document, Picboxwitlabelcontrol tile)
        {
            // Samples 5 pixels in from each corner and counts brightness below 0.5 as dark. On the
            // 200x100 test page the square covers rows and columns 0 to 19, so (5,5) hits it;
            // after a flip it covers rows 80 to 99, and (5,95) hits it.
            using (Bitmap page = new Bitmap(document.GetPageFile(tile)))
            {
                return new[] { page.GetPixel(5, 5), page.GetPixel(5, page.Height - 5), page.GetPixel(page.Width - 5, page.Height - 5) }
                    .Select(c => c.GetBrightness() < 0.5f).ToArray();
            }
        }
    }
}
