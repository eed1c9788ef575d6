/*
 * Shows the active document's pages as thumbnail controls in a flow panel and lets the user select
 * them from the keyboard, move the selection up or down, delete it, or rebuild it from the
 * document; OK hands the new order back. The panel's Controls and listarrangepagecontrol are kept
 * in the same order, so a child index from GetChildIndex is also the list index, and every move
 * and delete changes both at the same position. arrSelctrl holds the selection, listtempcopy the
 * document's page controls in original order, and arrangedPages the order to send back. Each move
 * or delete rebuilds arrangedPages and clears bReset, which is what makes OK_Click call
 * UpdateWorkspace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
namespace EVLAVEL
{
    public partial class ArrangePageWindow : Form
    {
        /// <summary>
        /// After LoadLocStringVal runs this holds the full path of the strings INI file in the
        /// assembly's folder, not a directory; IniReadValue reads from it, so localization must run
        /// first.
        /// </summary>
        string m_sCurrentDirectoryPath;
        /// <summary>
        /// The page control created last by Arrangepagedatashow; the other handlers use it only to
        /// call EnableDisableMoveUpButton and EnableDisableMoveDownButton with this form.
        /// </summary>
        arrangepagecontrol arrangepagecontrolobj;
        
        public void LocalizeToOSLanguage()
        {
            LoadLocStringVal();
        }

        bool LoadLocStringVal()
        {
            m_sCurrentDirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_sCurrentDirectoryPath = string.Format("{0}\\{1}", m_sCurrentDirectoryPath, DefaultLocalizationStrings.IDS_INI_FILE_NAME);
            // Each caption passes its DefaultLocalizationStrings value as the default, so the
            // dialog still has text when the file or key is missing.
            Moveup.Text = IniReadValue("STRINGS", "IDS_MOVE_UP", DefaultLocalizationStrings.IDS_MOVE_UP);
            Movedown.Text = IniReadValue("STRINGS", "IDS_MOVE_DOWN", DefaultLocalizationStrings.IDS_MOVE_DOWN);
            Reset.Text = IniReadValue("STRINGS", "IDS_RESET", DefaultLocalizationStrings.IDS_RESET);
            Delete.Text = IniReadValue("STRINGS", "IDS_DELETE", DefaultLocalizationStrings.IDS_DELETE);
            this.Text = IniReadValue("STRINGS", "IDS_ARRANGE_PAGES_MO", DefaultLocalizationStrings.IDS_ARRANGE_PAGES_MO);
            OK.Text = IniReadValue("STRINGS", "IDS_OK", DefaultLocalizationStrings.IDS_OK);
            Cancel.Text = IniReadValue("STRINGS", "IDS_CANCEL", DefaultLocalizationStrings.IDS_CANCEL);
            // Returns false on every path, and LocalizeToOSLanguage ignores the result.
            return false;
        }

        public string IniReadValue(string Section, string Key, string sDefaultVal)
        {
            // The 50000-character buffer bounds how much of a value can be read;
            // GetPrivateProfileString fills it and its text is returned.
            StringBuilder temp = new StringBuilder("", 50000);

            InitINIFile.GetPrivateProfileString(Section, Key, sDefaultVal, temp, temp.Capacity, m_sCurrentDirectoryPath);
            return temp.ToString();
        }
        public List<Picboxwitlabelcontrol> listtemp = new List<Picboxwitlabelcontrol>();
        /// <summary>
        /// The document's page controls in their original order; SaveArrangePageListToMainList maps
        /// page numbers back to entries here.
        /// </summary>
        public List<Picboxwitlabelcontrol> listtempcopy = new List<Picboxwitlabelcontrol>();
        /// <summary>
        /// Thumbnail controls in the same order as flowLayoutPanelarrangepages.Controls, so index i
        /// here is child index i in the panel.
        /// </summary>
        public List<arrangepagecontrol> listarrangepagecontrol = new List<arrangepagecontrol>();
        public List<arrangepagecontrol> listarrangepagecontrolinitial;
        /// <summary>
        /// The selected thumbnails; the key and move code treat element 0 as the first selected
        /// page and the last element as the last one, which is why the list is sorted after
        /// changes.
        /// </summary>
        public List<arrangepagecontrol> arrSelctrl = new List<arrangepagecontrol>();
        public Image thumb;

        public string arrangepagewindowpagenumber;
        public int prevPosOnMove;
        public int curPosOnMove;
        public bool moveUp;
        public bool moveDown;
        public int shiftClickPos;

        /// <summary>
        /// True while nothing has been moved or deleted since the dialog opened or Reset ran;
        /// OK_Click only sends a new page order when it is false.
        /// </summary>
        private bool bReset = true;

        public int clickPos = -1;
        public bool bMoveOnForm = true;
        /// <summary>
        /// When set, the next MouseLeave of the panel re-evaluates the move buttons and clears it.
        /// </summary>
        public bool bMoveOnUserCtrl;

        public ArrangePageWindow(object childobj, List<Picboxwitlabelcontrol> listOfusercntl)
        {
            // Controls must exist before LocalizeToOSLanguage writes their captions and before the
            // panel is filled.
            InitializeComponent();

            LocalizeToOSLanguage();

            // Replaces the borderless style set in InitializeComponent with a fixed dialog frame.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            Arrangepagedatashow(childobj, listOfusercntl);

            // Copied after the panel is filled, so it keeps the opening order as later moves
            // change listarrangepagecontrol; only the list is new, the controls in it are shared.
            listarrangepagecontrolinitial = new List<arrangepagecontrol>(listarrangepagecontrol); 
        }

        /// <summary>
        /// Pages in the order to send to UpdateWorkspace; rebuilt after each move or delete and
        /// left untouched by Reset.
        /// </summary>
        List<Picboxwitlabelcontrol> arrangedPages = new List<Picboxwitlabelcontrol>();

        /// <summary>
        /// Creates one thumbnail control per page in listOfusercntl and adds it to both the panel
        /// and listarrangepagecontrol, or disables the buttons when there are no pages.
        /// </summary>
        private void Arrangepagedatashow(object childobj, List<Picboxwitlabelcontrol> listOfusercntl)
        {
            listtempcopy.Clear();

            listtempcopy.AddRange(listOfusercntl);
            try
            {                
                if (listtempcopy.Count != 0)
                {                    
                    for (int i = 0; i < listtempcopy.Count; i++)
                    {
                        // Fallback file beside the page's image with the same base name and a .png
                        // extension, e.g. dir\p3.tif becomes dir\p3.png; it is opened only when
                        // the picture box holds no image.
                        string pngFilename = Path.GetDirectoryName(listtempcopy[i].picbox.ImageLocation) + "\\" + Path.GetFileNameWithoutExtension(listtempcopy[i].picbox.ImageLocation) + ".png";

                        arrangepagecontrolobj = new arrangepagecontrol();                        

                        arrangepagecontrolobj.pictureBoxarrpg.SizeMode = PictureBoxSizeMode.CenterImage;
                        // A page whose image cannot be read keeps its place without a thumbnail,
                        // so it is not dropped from the document on OK.
                        try
                        {
                            Image img = listtempcopy[i].picbox.Image;
                            if (img == null)
                            {
                                img = Image.FromFile(pngFilename);
                            }
                            int w = img.Width;
                            int h = img.Height;
                            int imgWidth = arrangepagecontrolobj.pictureBoxarrpg.Width;
                            int imgHeight = arrangepagecontrolobj.pictureBoxarrpg.Height;
                            double widthRatio = (double)imgWidth / w;
                            double heightRatio = (double)imgHeight / h;
                            // The smaller ratio fits the whole image inside the box while keeping
                            // its aspect: a 400x200 image in a 100x100 box gives ratios 0.25 and
                            // 0.5, so 0.25 and a 100x50 thumbnail.
                            double ratio = widthRatio <= heightRatio ? widthRatio : heightRatio;
                            // A side that scales below one pixel is clamped to 1 so the thumbnail
                            // size stays positive; a 1x5000 image scaled by 0.02 keeps width 1.
                            w = ((int)(w * ratio) == 0) ? 1 : (int)(w * ratio);
                            h = ((int)(h * ratio) == 0) ? 1 : (int)(h * ratio);

                            arrangepagecontrolobj.dhcntrol = h;
                            arrangepagecontrolobj.dwcntrol = w;                      

                            thumb = img.GetThumbnailImage(w, h, new Image.GetThumbnailImageAbort(delegate { return false; }), IntPtr.Zero);
                            // An image loaded from the file here is released, so the file is not held.
                            if (img != listtempcopy[i].picbox.Image)
                            {
                                img.Dispose();
                            }
                            arrangepagecontrolobj.pictureBoxarrpg.Image = thumb;
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.ToString());
                        }
                        arrangepagewindowpagenumber = listtempcopy[i].labelpageno.Text;
                        string lsValue = IniReadValue("STRINGS", "IDS_PAGE_NO", DefaultLocalizationStrings.IDS_PAGE_NO);
                        // The localized page format gets the source label's text, e.g. a format
                        // "Page {0}" with label "3" gives "Page 3"; SaveArrangePageListToMainList
                        // later reads the number back out of this text.
                        lsValue = string.Format(lsValue, arrangepagewindowpagenumber);
                        arrangepagecontrolobj.labelrrpg.Text = lsValue;
                        arrangepagecontrolobj.Invalidate();
                        flowLayoutPanelarrangepages.Controls.Add(arrangepagecontrolobj);
                        // The new control is the panel's last child, so inserting at Count - 1
                        // keeps its list index equal to its child index.
                        listarrangepagecontrol.Insert(flowLayoutPanelarrangepages.Controls.Count - 1, arrangepagecontrolobj);
                    }
                }
                else
                {
                    Moveup.Enabled = false;
                    Movedown.Enabled = false;
                    Delete.Enabled = false;
                    Reset.Enabled = false;
                }
            }
            catch (Exception e)
            {
                // Any other failure stops the loop. Pages already added stay in both the panel
                // and the list, still in step.
                MessageBox.Show(e.ToString());
            }            
        }

        /// <summary>
        /// Requires Owner to be the ScanApplication and takes its active MDI child as the document
        /// to update.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            Childwindow childobject = (Childwindow)((ScanApplication)Owner).ActiveMdiChild;
            // Any move or delete since opening or the last Reset marks the child changed and gives
            // it arrangedPages; otherwise ClearControls is called on it.
            if (!bReset)
            {
                childobject.MarkChanged();

                childobject.UpdateWorkspace(arrangedPages);
            }

            else if (childobject != null)
            {
                childobject.ClearControls();
            }
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds arrangedPages as the original page controls in their current arranged order.
        /// Deleted pages are left out because the loop runs over the arranged list only.
        /// </summary>
        public void SaveArrangePageListToMainList(List<arrangepagecontrol> listarrangepagecontrolarg)
        {
            
            Childwindow childobject = (Childwindow)((ScanApplication)Owner).ActiveMdiChild;

            arrangedPages.Clear();
            for (int i = 0; i < listarrangepagecontrolarg.Count; ++i)
            {
                string inputString = listarrangepagecontrolarg[i].labelrrpg.Text;
                // Takes the first run of digits in the label, which Arrangepagedatashow filled
                // with the page's original number.
                string str = Regex.Match(inputString, @"\d+").Value;
                // Deletes only shrink the arranged list, so i stays inside listtempcopy. Original
                // page n sits at index n-1: with labels "2","1" arranged over originals "1","2",
                // i=0 picks listtempcopy[1] and i=1 picks listtempcopy[0].
                if (listtempcopy[i].labelpageno.Text != str)
                {
                    int numStr = Convert.ToInt32(str) - 1;
                    arrangedPages.Insert(i, listtempcopy[numStr]);
                }
                else
                {
                    arrangedPages.Insert(i, listtempcopy[i]);
                }
            }

        }

        /// <summary>
        /// Moves every selected page one place toward the start in three passes: record targets,
        /// remove, reinsert. With A B C D and B, C selected, targets are 0 and 1; removing leaves A
        /// D, and inserting B at 0 and C at 1 gives B C A D.
        /// </summary>
        private void Moveup_Click(object sender, EventArgs e)
        {
            int len = arrSelctrl.Count;

            List<int> indexes = new List<int>();

            int idx = 0;
            int count = 0;
            for (int i = 0; i < len; ++i)
            {
                idx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[i]);
                // Targets are taken before anything moves, since removals shift the child indexes
                // the later passes read.
                indexes.Add(idx - 1);
            }

            for (int i = 0; i < len; ++i)
            {
                idx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[i]);
                // A page already at the top stays in place; its target of -1 is skipped below.
                if (idx != 0)
                {
                    flowLayoutPanelarrangepages.Controls.Remove(arrSelctrl[i]);

                    // The index is read fresh for each page, so the list entry removed matches the
                    // panel child just removed.
                    listarrangepagecontrol.RemoveAt(idx);
                    ++count;
                }
            }

            for (int i = 0; i < len; ++i)
            {
                if (indexes[i] != -1)
                {
                    if (count == 0)
                    {
                        break;
                    }
                    // Add appends at the end, SetChildIndex then moves it to the target, and the
                    // list insert at the same index keeps both in step; count stops this once
                    // every removed page is back.
                    flowLayoutPanelarrangepages.Controls.Add(arrSelctrl[i]);

                    flowLayoutPanelarrangepages.Controls.SetChildIndex(arrSelctrl[i], indexes[i]);
                    listarrangepagecontrol.Insert(indexes[i], arrSelctrl[i]);
                    --count;
                }
            }

            // arrSelctrl[0] is read, so the handler expects at least one selected page.
            arrSelctrl.Sort();
            arrSelctrl[0].Focus();
            arrangepagecontrolobj.EnableDisableMoveUpButton(this);
            arrangepagecontrolobj.EnableDisableMoveDownButton(this);

            // The new order is saved into arrangedPages and bReset cleared so OK applies it.
            SaveArrangePageListToMainList(listarrangepagecontrol);
            bReset = false;
        }

        /// <summary>
        /// Mirror of Moveup_Click with targets one place later. With A B C D and B, C selected,
        /// targets are 2 and 3; removing leaves A D, then B goes to 2 and C to 3, giving A D B C.
        /// </summary>
        private void Movedown_Click(object sender, EventArgs e)
        {
            int len = arrSelctrl.Count;

            List<int> indexes = new List<int>();

            int idx = 0;
            int count = 0;
            for (int i = 0; i < len; ++i)
            {
                idx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[i]);
                indexes.Add(idx + 1);
            }

            for (int i = 0; i < len; ++i)
            {
                idx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[i]);
                if (idx != (flowLayoutPanelarrangepages.Controls.Count - 1))
                {
                    flowLayoutPanelarrangepages.Controls.Remove(arrSelctrl[i]);

                    listarrangepagecontrol.RemoveAt(idx);
                    ++count;
                }
            } 

            for (int i = 0; i < len; ++i)
            {
                // A target of Count + 1 is skipped, and count limits reinsertion to the pages
                // removed above.
                if (indexes[i] != flowLayoutPanelarrangepages.Controls.Count + 1)
                {
                    if (count == 0)
                    {
                        break;
                    }
                    flowLayoutPanelarrangepages.Controls.Add(arrSelctrl[i]);

                    flowLayoutPanelarrangepages.Controls.SetChildIndex(arrSelctrl[i], indexes[i]);
                    listarrangepagecontrol.Insert(indexes[i], arrSelctrl[i]);
                    --count;
                }
            }

            arrSelctrl.Sort();
            arrSelctrl[0].Focus();
            arrangepagecontrolobj.EnableDisableMoveDownButton(this);
            arrangepagecontrolobj.EnableDisableMoveUpButton(this);

            SaveArrangePageListToMainList(listarrangepagecontrol);
            bReset = false;
        }

        /// <summary>
        /// Rebuilds the panel from the active child's current listOfusercntl, dropping every move
        /// and delete made in this dialog.
        /// </summary>
        private void Reset_Click(object sender, EventArgs e)
        {
            Childwindow childobject = (Childwindow)((ScanApplication)Owner).ActiveMdiChild;

            // With no pages in the document only the flag is set, so OK calls ClearControls.
            if (childobject.listOfusercntl.Count == 0)
            {
                bReset = true;
                return;
            }
            
            arrSelctrl.Clear();
            // The page controls shown are rebuilt below, so they and their thumbnails are released.
            foreach (arrangepagecontrol page in listarrangepagecontrol)
            {
                if (page.pictureBoxarrpg.Image != null)
                {
                    page.pictureBoxarrpg.Image.Dispose();
                }
                page.Dispose();
            }
            listarrangepagecontrol.Clear();
            flowLayoutPanelarrangepages.Controls.Clear();
            // Arrangepagedatashow also refills listtempcopy from the same list, so page numbers
            // map to the document's current pages again.
            Arrangepagedatashow(childobject, childobject.listOfusercntl);            
            bReset = true;
           
            Delete.Enabled = false;
            Moveup.Enabled = false;
            Movedown.Enabled = false;
        }

        /// <summary>
        /// Removes the selected pages from the panel and the list; the removed pages are shown
        /// again only after Reset.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            int len = arrSelctrl.Count;

            int idx = 0;
            for (int i = 0; i < len; ++i)
            {
                // Each index is read after the previous removal, so RemoveAt drops the entry
                // matching the panel child just removed.
                idx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[i]);

                flowLayoutPanelarrangepages.Controls.Remove(arrSelctrl[i]);

                listarrangepagecontrol.RemoveAt(idx);
            }
            arrSelctrl.Clear();
            Delete.Enabled = false;
            Movedown.Enabled = false;
            Moveup.Enabled = false;
            SaveArrangePageListToMainList(listarrangepagecontrol);
            bReset = false;
        }

        /// <summary>
        /// Handles Escape and the arrow keys for selection before the focused control sees them;
        /// returning true marks a key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            // Every branch below indexes listarrangepagecontrol, so an empty panel goes straight
            // to default handling.
            if (listarrangepagecontrol.Count == 0)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            
            // Shift with Up or Left grows or shrinks the selection at the page before the first
            // selected one.
            if (keyData == (Keys.Shift | Keys.Up) ||
                keyData == (Keys.Shift | Keys.Left))
            {
                if (arrSelctrl.Count == 0)
                {
                    return true;
                }
                
                int cntrlIdx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[0]);
                if (cntrlIdx == 0)
                {
                    return true;                    
                }
                // The pre-decrement makes cntrlIdx the page before, used by every line below; if
                // that page is already selected it is deselected and restored to normal colours,
                // otherwise it is highlighted, focused and added.
                if (arrSelctrl.Contains(listarrangepagecontrol[--cntrlIdx]))
                {
                    arrSelctrl.Remove(listarrangepagecontrol[cntrlIdx]);
                    listarrangepagecontrol[cntrlIdx].labelrrpg.ForeColor = System.Drawing.SystemColors.ControlText;
                    listarrangepagecontrol[cntrlIdx].BackColor = System.Drawing.SystemColors.Control;
                    return true;
                }
                listarrangepagecontrol[cntrlIdx].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                listarrangepagecontrol[cntrlIdx].BackColor = System.Drawing.SystemColors.Highlight;
                listarrangepagecontrol[cntrlIdx].Focus();                
                arrSelctrl.Add(listarrangepagecontrol[cntrlIdx]);

                arrSelctrl.Sort();
                arrangepagecontrolobj.EnableDisableMoveUpButton(this);
                arrangepagecontrolobj.EnableDisableMoveDownButton(this);

                return true;
            }
            
            // Shift with Down or Right adds the page after the last selected one, unless the last
            // selected one is already the final page.
            if (keyData == (Keys.Shift | Keys.Down) ||
                keyData == (Keys.Shift | Keys.Right))
            {
                if (arrSelctrl.Count == 0)
                {
                    return true;
                }

                int lastIdx = arrSelctrl.Count - 1;
                int cntrlIdx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[lastIdx]);
                if (cntrlIdx == (flowLayoutPanelarrangepages.Controls.Count - 1))
                {
                    return true;                    
                }
                listarrangepagecontrol[cntrlIdx+1].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                listarrangepagecontrol[cntrlIdx+1].BackColor = System.Drawing.SystemColors.Highlight;
                listarrangepagecontrol[cntrlIdx+1].Focus();
                arrSelctrl.Add(listarrangepagecontrol[cntrlIdx+1]);
                
                arrSelctrl.Sort();
                arrangepagecontrolobj.EnableDisableMoveUpButton(this);
                arrangepagecontrolobj.EnableDisableMoveDownButton(this);

                return true;
            }

            // Plain arrows replace the selection with a single page, then set the move buttons
            // from its position.
            if (keyData == Keys.Up || keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Down)
            {
                if (keyData == Keys.Up ||
                    keyData == Keys.Left)
                {
                    if (arrSelctrl.Count == 0)
                    {
                        listarrangepagecontrol[0].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                        listarrangepagecontrol[0].BackColor = System.Drawing.SystemColors.Highlight;
                        listarrangepagecontrol[0].Focus();
                        arrSelctrl.Add(listarrangepagecontrol[0]);
                    }
                    else
                    {
                        for (int i = 0; i < arrSelctrl.Count; ++i)
                        {
                            arrSelctrl[i].labelrrpg.ForeColor = System.Drawing.SystemColors.ControlText;
                            arrSelctrl[i].BackColor = System.Drawing.SystemColors.Control;
                        }

                        // The page before the first selected one is chosen, or the first page
                        // again when the selection starts there.
                        int cntrlIdx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[0]);
                        if (cntrlIdx == 0)
                        {
                            arrSelctrl.Clear();
                            listarrangepagecontrol[0].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                            listarrangepagecontrol[0].BackColor = System.Drawing.SystemColors.Highlight;
                            listarrangepagecontrol[0].Focus();
                            arrSelctrl.Add(listarrangepagecontrol[0]);
                            arrSelctrl.Sort();
                        }
                        else
                        {
                            arrSelctrl.Clear();
                            listarrangepagecontrol[cntrlIdx-1].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                            listarrangepagecontrol[cntrlIdx-1].BackColor = System.Drawing.SystemColors.Highlight;
                            listarrangepagecontrol[cntrlIdx-1].Focus();
                            arrSelctrl.Add(listarrangepagecontrol[cntrlIdx-1]);
                            arrSelctrl.Sort();
                        }
                    }
                    Delete.Enabled = true;
                }

                if (keyData == Keys.Down ||
                    keyData == Keys.Right)
                {
                    
                    // With nothing selected, Down or Right picks the second page, or the first
                    // when there is only one.
                    if (arrSelctrl.Count == 0)
                    {
                        if (listarrangepagecontrol.Count > 1)
                        {
                            listarrangepagecontrol[1].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                            listarrangepagecontrol[1].BackColor = System.Drawing.SystemColors.Highlight;
                            listarrangepagecontrol[1].Focus();
                            arrSelctrl.Add(listarrangepagecontrol[1]);
                        }
                        else
                        {
                            listarrangepagecontrol[0].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                            listarrangepagecontrol[0].BackColor = System.Drawing.SystemColors.Highlight;
                            listarrangepagecontrol[0].Focus();
                            arrSelctrl.Add(listarrangepagecontrol[0]);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < arrSelctrl.Count; ++i)
                        {
                            arrSelctrl[i].labelrrpg.ForeColor = System.Drawing.SystemColors.ControlText;
                            arrSelctrl[i].BackColor = System.Drawing.SystemColors.Control;
                        }

                        int len = arrSelctrl.Count;
                        int cntrlIdx = 0;

                        // When every page is selected the last page is chosen, e.g. 3 of 3
                        // selected gives index 2; otherwise the page after the last selected one,
                        // staying put at the end.
                        if (len == listarrangepagecontrol.Count)
                        {
                            cntrlIdx = len - 1;
                        }
                        else
                        {
                            cntrlIdx = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[len - 1]);
                            if (cntrlIdx != flowLayoutPanelarrangepages.Controls.Count - 1)
                            {
                                ++cntrlIdx;
                            }
                        }

                        listarrangepagecontrol[cntrlIdx].labelrrpg.ForeColor = System.Drawing.SystemColors.Window;
                        listarrangepagecontrol[cntrlIdx].BackColor = System.Drawing.SystemColors.Highlight;
                        listarrangepagecontrol[cntrlIdx].Focus();
                        arrSelctrl.Clear();
                        arrSelctrl.Add(listarrangepagecontrol[cntrlIdx]);
                        arrSelctrl.Sort();
                    }
                    Delete.Enabled = true;
                }

                int len_1 = arrSelctrl.Count;

                int indexcntrl = flowLayoutPanelarrangepages.Controls.GetChildIndex(arrSelctrl[len_1 - 1]);

                clickPos = indexcntrl;


                // Middle pages enable both buttons, the first only Move Down, the last only Move
                // Up; a single page that is both first and last enables neither.
                if (indexcntrl != 0 && indexcntrl != flowLayoutPanelarrangepages.Controls.Count - 1)
                {
                    Moveup.Enabled = true;
                    Movedown.Enabled = true;
                }
                else if (indexcntrl == 0)
                {
                    Moveup.Enabled = false;
                    Movedown.Enabled = true;
                    if (indexcntrl == flowLayoutPanelarrangepages.Controls.Count - 1)
                    {
                        Moveup.Enabled = false;
                        Movedown.Enabled = false;
                    }
                }
                else if (indexcntrl == flowLayoutPanelarrangepages.Controls.Count - 1)
                {
                    Movedown.Enabled = false;
                    Moveup.Enabled = true;
                }
                return true;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// When a mouse button is released over the form with a selection, the selection is sorted
        /// and the page control re-evaluates the move buttons.
        /// </summary>
        private void ArrangePageWindow_MouseUp(object sender, MouseEventArgs e)
        {
            if (arrSelctrl.Count != 0)
            {                
                arrSelctrl.Sort();
                arrangepagecontrolobj.EnableDisableMoveUpButton(this);
                arrangepagecontrolobj.EnableDisableMoveDownButton(this);
            }           
        }

        /// <summary>
        /// Sets bMoveOnForm on every move; while dragging with the left button and a selection, the
        /// move buttons are re-evaluated as in MouseUp.
        /// </summary>
        private void ArrangePageWindow_MouseMove(object sender, MouseEventArgs e)
        {
            bMoveOnForm = true;
            if (e.Button == MouseButtons.Left && arrSelctrl.Count != 0)
            {                
                arrSelctrl.Sort();
                arrangepagecontrolobj.EnableDisableMoveUpButton(this);
                arrangepagecontrolobj.EnableDisableMoveDownButton(this);
            }
        }

        private void ArrangePageWindow_MouseEnter(object sender, EventArgs e)
        {
            flowLayoutPanelarrangepages.Focus();
        }

        /// <summary>
        /// Acts only when bMoveOnUserCtrl is set, then clears it, so the buttons are re-evaluated
        /// once each time the flag is set.
        /// </summary>
        private void flowLayoutPanelarrangepages_MouseLeave(object sender, EventArgs e)
        {
            if (bMoveOnUserCtrl)
            {
                if (arrSelctrl.Count != 0)
                {
                    arrSelctrl.Sort();
                    arrangepagecontrolobj.EnableDisableMoveUpButton(this);
                    arrangepagecontrolobj.EnableDisableMoveDownButton(this);
                }
                bMoveOnUserCtrl = false;
            }
        }
    }
}
