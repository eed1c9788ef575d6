/*
 * Implements one page thumbnail of a Childwindow's flow layout: a picture box with a page-number
 * badge label, sortable by the number in that label. Mouse events from the control, its picture
 * box and its label all go to the same handlers. Each handler first resolves the sender to the
 * thumbnail that owns it. It then rewrites the Childwindow's shared selection state (the static
 * pictureBoxusercntlSelected, selectedControls, the multiselect and select-all flags, and the
 * click anchor indices) and repaints each affected thumbnail. A page is drawn as selected by
 * setting its picture box back colour to Highlight and its badge through SelLabelCtrl, and as
 * unselected with Control and changeLabelShape; both widen the badge for longer page numbers via
 * ResizeImage. A single left press arms a drag that the first pointer movement starts, and the
 * selection handlers end by refreshing the child's context menu and the main form's edit menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace EVLAVEL
{
    public partial class Picboxwitlabelcontrol : UserControl, IComparable<Picboxwitlabelcontrol>
    {
        public int dhcntrol, dwcntrol, dxcntrol, dycntrol;
        /// <summary>
        /// Set on a single left press to arm dragging; cleared by the first move away from
        /// point_clicked, by mouse up and by a double click.
        /// </summary>
        bool mousePressed;
        /// <summary>
        /// point_clicked is recorded at press time and point_drag at each move while armed; both
        /// pass through the same PointToClient conversion, so comparing them detects any pointer
        /// movement, even one pixel.
        /// </summary>
        Point point_clicked, point_drag;
        /// <summary>
        /// Snapshot of the thumbnails from child.GetElementsOfFlowLayout, fetched again by each
        /// handler before it is indexed.
        /// </summary>
        List<Picboxwitlabelcontrol> listofdata;
        /// <summary>
        /// Supplies the unselected badge image that changeLabelShape reloads; both constructors
        /// create it.
        /// </summary>
        System.ComponentModel.ComponentResourceManager resources ;
        private IntPtr ptrHnd;

        /// <summary>
        /// Full path of the localization INI file beside the executing assembly, set by
        /// LocalizeToOSLanguage.
        /// </summary>
        private string m_sCurrentDirectoryPath;

        /// <summary>
        /// Shared by every instance: the size of the most recently parented thumbnail, read through
        /// GetItemHeight and GetItemWidth.
        /// </summary>
        static int nHeight;
        static int nWidth;

        /// <summary>
        /// Builds a thumbnail without touching any Childwindow page counter; the mouse handlers use
        /// such instances only as type samples.
        /// </summary>
        public Picboxwitlabelcontrol()
        {
            resources = new System.ComponentModel.ComponentResourceManager(typeof(Picboxwitlabelcontrol));
            InitializeComponent();
        }
        /// <summary>
        /// Rejects construction with ScanAppException once the child already holds the page limit,
        /// setting child.bException to report the outcome either way; the message text comes from
        /// the INI file, with the built-in default as fallback.
        /// </summary>
        public Picboxwitlabelcontrol(Childwindow child) // Constructor
        {
            LocalizeToOSLanguage();
            DefaultLocalizationStrings defltstrings = new DefaultLocalizationStrings();
            // Example: with 149 pages the check passes and the count becomes 150; the next
            // construction throws.
            if (child.numOfUserCtrl >= 150) // Max limit of pages is only 150 for RAW formats 
            {
                child.bException = true;
                InitINIFile settingini = new InitINIFile();
                throw new ScanAppException(settingini.IniReadValue("STRINGS", "IDS_MAX_PAGES", DefaultLocalizationStrings.IDS_MAX_PAGES));
            }
            else
                child.bException = false;

            // Counted only after the limit check passes, so a rejected construction leaves the
            // count unchanged; Dispose decrements it again when the control is still on a
            // Childwindow.
            child.numOfUserCtrl++;

            resources = new System.ComponentModel.ComponentResourceManager(typeof(Picboxwitlabelcontrol));
            InitializeComponent();
        }
        
        /// <summary>
        /// Returns 0 until some thumbnail has been given a parent.
        /// </summary>
        public static int GetItemHeight()
        {
            return nHeight;
        }
        public static int GetItemWidth()
        {
            return nWidth;
        }
        /// <summary>
        /// Only computes and stores the path; it reads no file itself.
        /// </summary>
        public void LocalizeToOSLanguage()
        {
            m_sCurrentDirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            m_sCurrentDirectoryPath = string.Format("{0}\\{1}", m_sCurrentDirectoryPath, DefaultLocalizationStrings.IDS_INI_FILE_NAME);
        }
        /// <summary>
        /// Orders thumbnails by the integer in their page labels, so selectedControls.Sort() keeps
        /// the selection in page order; for example "9" sorts before "10", unlike a string
        /// comparison. A label that is not a number makes Convert.ToInt32 throw FormatException
        /// during the sort.
        /// </summary>
        public int CompareTo(Picboxwitlabelcontrol b)
        {
            int thisPage = Convert.ToInt32(this.labelpageno.Text);
            int otherPage = Convert.ToInt32(b.labelpageno.Text);

            return thisPage.CompareTo(otherPage);
        }

        private void LabelPageno_paint(object sender, PaintEventArgs e)
        {
         
        }
                        
        /// <summary>
        /// Restores the unselected badge: reloads the resource image, widens it by 1.2 for
        /// two-character page numbers and by 1.4 for three or more, keeps it unscaled for one
        /// character, and sizes the label to the image. The old badge is disposed only after the
        /// new one is assigned, so the label never holds a disposed image.
        /// </summary>
        public void changeLabelShape(System.Windows.Forms.Label label)       // For unselect border label image Use this function
        {
            if (label != null)
            {
                // The badge image replaced below belongs to this label alone, so it is released.
                System.Drawing.Image replaced = label.Image;
                // Example: page "12" takes this 1.2 path, page "105" the 1.4 path below, and page
                // "7" the unscaled path.
                if (label.Text.Length == 2)
                {
                        System.Drawing.Image img1 = ((System.Drawing.Image)(resources.GetObject("labelpageno.Image")));
                        label.BackColor = System.Drawing.SystemColors.Control;
                        // ResizeImage disposes img1, so only the returned bitmap survives and the
                        // label owns it.
                        label.Image = ResizeImage(img1, label, 1.2);
                        label.Width = label.Image.Width;
                        label.Height = label.Image.Height;
                    }
                else if (label.Text.Length > 2)
                {
                    System.Drawing.Image img = ((System.Drawing.Image)(resources.GetObject("labelpageno.Image")));
                    label.BackColor = System.Drawing.SystemColors.Control;
                    label.Image = ResizeImage(img, label, 1.4);
                    label.Width = label.Image.Width;
                    label.Height = label.Image.Height;
                }
                else
                {
                    label.BackColor = System.Drawing.SystemColors.Control;
                    label.Image = ((System.Drawing.Image)(resources.GetObject("labelpageno.Image")));
                    label.Width = label.Image.Width;
                    label.Height = label.Image.Height;
                }
                if (replaced != null)
                    replaced.Dispose();
            }

        }
        /// <summary>
        /// Returns a new bitmap copied from img in which every pixel of exactly the colour below is
        /// replaced by the system highlight colour; the caller owns both the copy and the original.
        /// Each pixel is read once, so the cost grows with width times height.
        /// </summary>
        public System.Drawing.Bitmap SetHighlightColor(System.Drawing.Image img)
        {
            System.Drawing.Bitmap coloredImage = new System.Drawing.Bitmap(img);
          
            for (int i = 0; i < coloredImage.Width; i++)
            {
                for (int j = 0; j < coloredImage.Height; j++)
                {
                    // Color.FromArgb with three arguments has alpha 255, so only fully opaque
                    // pixels of exactly this value are recoloured; pixels of any other value, such
                    // as blended edges, keep their colour.
                    if (coloredImage.GetPixel(i, j) == Color.FromArgb(78, 166, 254))
                    {
                        coloredImage.SetPixel(i, j, SystemColors.Highlight);
                    }
                }
            }
            return coloredImage;
        }
        /// <summary>
        /// Draws the selected badge with the same length rules and scale factors as
        /// changeLabelShape, but starting from the SelLabelCtrl resource recoloured to the system
        /// highlight colour by SetHighlightColor.
        /// </summary>
        public void SelLabelCtrl(System.Windows.Forms.Label label)             // For border Select label this function will call
        {
            if (label != null)
            {
                // The badge image replaced below belongs to this label alone, so it is released.
                System.Drawing.Image replaced = label.Image;
                if (label.Text.Length == 2)
                {
                        System.Drawing.Image img1 = EVLAVEL.Properties.Resources.SelLabelCtrl;
                        // The using block disposes the resource image once the recoloured copy
                        // exists; ResizeImage then consumes and disposes that copy.
                        using (System.Drawing.Image resource = img1)
                            img1 = SetHighlightColor(resource);
                        label.BackColor = System.Drawing.SystemColors.Control;
                        label.Image = ResizeImage(img1, label, 1.2);
                        label.Width = label.Image.Width;
                        label.Height = label.Image.Height;
                }
                
                else if (label.Text.Length > 2)
                {
                    System.Drawing.Image img = EVLAVEL.Properties.Resources.SelLabelCtrl;
                    using (System.Drawing.Image resource = img)
                        img = SetHighlightColor(resource);
                    label.BackColor = System.Drawing.SystemColors.Control;
                    label.Image = ResizeImage(img, label, 1.4);
                    label.Width = label.Image.Width;
                    label.Height = label.Image.Height;
                }
               
                else
                {
                    label.BackColor = System.Drawing.SystemColors.Control;
                    System.Drawing.Image img = EVLAVEL.Properties.Resources.SelLabelCtrl;
                    using (System.Drawing.Image resource = img)
                        img = SetHighlightColor(resource);
                    // A one-character number keeps the recoloured copy unscaled, and the label now
                    // owns it.
                    label.Image = img;
                    label.Width = label.Image.Width;
                    label.Height = label.Image.Height;
                }
                if (replaced != null)
                    replaced.Dispose();
            }
        }   
        
        /// <summary>
        /// Stretches only the width by scaleFactor and keeps the height; for example a 20-pixel
        /// badge becomes 24 at 1.2 and 28 at 1.4, and the cast truncates, so 23 at 1.2 gives 27.
        /// The input image is disposed, so callers must not use it afterwards.
        /// </summary>
        public static Image ResizeImage(Image imageFile, System.Windows.Forms.Label label, double scaleFactor)
        {
            using (Image image = imageFile)
            {
                // the new width is originally image.Width
                int newWidth = (int)(image.Width * scaleFactor);// e.g. for 10% increase.
                int newHeight = image.Height;

                Bitmap newImage = new Bitmap(newWidth, newHeight);
                using (Graphics gr = Graphics.FromImage(newImage))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // Drawing happens inside the using block, before the input image is disposed.
                    gr.DrawImage(imageFile, 0, 0, newWidth, newHeight);
                }
                return newImage;
            }
        }
        
        /// <summary>
        /// MouseClick handler for the thumbnail, its picture box and its label: resolves the
        /// clicked page, then applies Ctrl toggle, Shift range or plain single selection to the
        /// Childwindow's selection state.
        /// </summary>
        private void GetImageSelected(object sender, MouseEventArgs e)
        {

            //parent class object

            Childwindow child = (Childwindow)this.ParentForm;
            ScanApplication father = (ScanApplication)child.MdiParent;

            // we cannot type cast the object to another object so we create new object of user control....!
            Picboxwitlabelcontrol typeSample = new Picboxwitlabelcontrol();
            // A throwaway instance built with the parameterless constructor, so no page counter
            // changes; its runtime types are compared against the sender to learn whether the
            // click came from the thumbnail itself, its picture box or its label.
            Childwindow.pictureBoxusercntlSelected = typeSample;
            
            if (sender.GetType() == Childwindow.pictureBoxusercntlSelected.GetType())
            {
                Childwindow.pictureBoxusercntlSelected = ((Picboxwitlabelcontrol)sender);
            }
            else if (sender.GetType() == Childwindow.pictureBoxusercntlSelected.picbox.GetType())
            {
                // The sender is parked in the temporary's field only to reach its Parent, which is
                // the thumbnail that owns it.
                Childwindow.pictureBoxusercntlSelected.picbox = ((PictureBox)sender);
                Childwindow.pictureBoxusercntlSelected = (Picboxwitlabelcontrol)Childwindow.pictureBoxusercntlSelected.picbox.Parent;
            }
            else if (sender.GetType() == Childwindow.pictureBoxusercntlSelected.labelpageno.GetType())
            {
                Childwindow.pictureBoxusercntlSelected.labelpageno = ((Label)sender);
                Childwindow.pictureBoxusercntlSelected = (Picboxwitlabelcontrol)Childwindow.pictureBoxusercntlSelected.labelpageno.Parent;
            
            }
            // The temporary instance is needed only for the type checks above.
            typeSample.Dispose();
         
            // With select-all active, the selection is first rebuilt from every page, so the
            // branches below start from the full set.
            if (child.selectallfromchild)
            {
                 child.selectedControls.Clear();
                 child.selectedControls.AddRange(child.listOfusercntl);
            }
            int selectedIndex = 0;
            listofdata = child.GetElementsOfFlowLayout();

            // GET IMAGE SELECTED
            child.mouseEvent = true;
            child.formevent = false;
            
            // Ctrl+left toggles the clicked page: a page already selected is unhighlighted and
            // removed, otherwise it is added and the list re-sorted by page number. The clicked
            // page also becomes the anchor for later Shift clicks.
            if ((e.Button == MouseButtons.Left) && (ModifierKeys & Keys.Control) == Keys.Control )
            {
                child.multiselect = true;
                child.selectallfromchild = false;
                List<Picboxwitlabelcontrol> data;
                bool colourchange = false;
                data = child.GetElementsOfFlowLayout();

                for (int i = 0; i <data.Count; i++)
                {
                    if (data[i].picbox.ImageLocation == Childwindow.pictureBoxusercntlSelected.picbox.ImageLocation)
                    {
                        selectedIndex = i;

                        for (int j = 0; j < child.selectedControls.Count; j++)
                        {
                            if (child.selectedControls[j].picbox.ImageLocation == Childwindow.pictureBoxusercntlSelected.picbox.ImageLocation)
                            {
                                child.selectedControls[j].picbox.BackColor = System.Drawing.SystemColors.Control;
                                changeLabelShape(child.selectedControls[j].labelpageno);
                                child.selectedControls.Remove(child.selectedControls[j]);
                                // Childwindow.index drops here and rises once at the end of the
                                // branch, so a single removal nets zero and an addition nets one.
                                Childwindow.index--;
                                colourchange = true;
                            }
                        }

                        if (!colourchange)
                        {
                            child.selectedControls.Add( Childwindow.pictureBoxusercntlSelected);
                            child.selectedControls.Sort();
                        }
                        child.firstClickIndex = child.flowLayoutPanel1.Controls.GetChildIndex(Childwindow.pictureBoxusercntlSelected);
                        child.LastkeyClickIndex = child.firstClickIndex;

                    }


                }

                child.imageselectedvar = true;
                // Repaints as selected each page found in selectedControls, matched by
                // ImageLocation; a page removed above was already reset.
                for (int i = 0; i < child.selectedControls.Count; i++)
                {
                    for (int j = 0; j < data.Count; j++)
                    {
                        if (child.selectedControls[i].picbox.ImageLocation == data[j].picbox.ImageLocation)
                        {

                            data[j].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                            SelLabelCtrl(data[j].labelpageno);
                        }
                    }
                }

                Childwindow.index++;

            }

            else if ((e.Button == MouseButtons.Left) && ModifierKeys == Keys.Shift)
            {

                // Shift+left replaces the selection with the contiguous range between the anchor
                // firstClickIndex and the clicked page. When select-all was on, selectedControls
                // holds every page here, so this loop and the next both reset highlights before
                // the list is cleared.
                if (child.selectallfromchild)
                {
                    for ( int i = 0; i < child.selectedControls.Count; i++ )
                    {
                        child.selectedControls[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                        changeLabelShape(child.selectedControls[i].labelpageno);
                    }
                        
                        child.selectedControls.Clear();
                }

                for (int i = 0; i < child.selectedControls.Count; i++)
                {
                    child.selectedControls[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                    changeLabelShape(child.selectedControls[i].labelpageno);
                }
           
                child.selectedControls.Clear();
               
                child.multiselect = true;
                child.selectallfromchild = false;
                int currentClickedIndex;

                // Flow layout child indices are used to index listOfusercntl, so both must list
                // pages in the same order. Example: anchor 2 and a click on index 5 select indices
                // 2 to 5; anchor 3 and a click on 0 select 0 to 3.
                currentClickedIndex = child.flowLayoutPanel1.Controls.GetChildIndex(Childwindow.pictureBoxusercntlSelected);
                if (currentClickedIndex > child.firstClickIndex)
                {
                    for (int i = child.firstClickIndex; i <= currentClickedIndex; i++)
                    {
                        child.listOfusercntl[i].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                        SelLabelCtrl(child.listOfusercntl[i].labelpageno);

                        child.selectedControls.Add(child.listOfusercntl[i]);
                        child.selectedControls.Sort();

                    }
                }
                else if (currentClickedIndex < child.firstClickIndex)
                {
                    for (int i = currentClickedIndex; i <= child.firstClickIndex; i++)
                    {

                        child.listOfusercntl[i].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                        SelLabelCtrl(child.listOfusercntl[i].labelpageno);

                        child.selectedControls.Add(child.listOfusercntl[i]);
                        child.selectedControls.Sort();

                    }
                    // After a backward range, every page past the anchor is also unhighlighted.
                    for (int i = child.firstClickIndex + 1; i < child.listOfusercntl.Count; i++)
                    {
                        child.listOfusercntl[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                        changeLabelShape(child.listOfusercntl[i].labelpageno);

                    }
                }
                else
                {
                    child.listOfusercntl[currentClickedIndex].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                    SelLabelCtrl(child.listOfusercntl[currentClickedIndex].labelpageno);

                    child.selectedControls.Add(child.listOfusercntl[currentClickedIndex]);
                    child.selectedControls.Sort();

                }

                child.imageselectedvar = true;
                // The anchor itself is kept, so further Shift clicks re-span from it, while
                // LastkeyClickIndex moves to the clicked page.
                child.LastkeyClickIndex = currentClickedIndex;

            }

            else if (ModifierKeys == Keys.Up)
            {
                // Runs when ModifierKeys equals Keys.Up; with nothing selected and at least one
                // page present, the first page is selected.
                if (child.selectedControls.Count == 0 && child.listOfusercntl.Count != 0)
                {


                    child.listOfusercntl[0].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                    SelLabelCtrl(child.listOfusercntl[0].labelpageno);

                    child.selectedControls.Add(child.listOfusercntl[0]);
                    child.selectedControls.Sort();

                }

            }

            else if (e.Button == MouseButtons.Left)
            {
                // Any other left click, such as Alt+left, makes the clicked page the only
                // selection.
                child.selectedControls.Clear();
                child.multiselect = false;
                child.selectallfromchild = false;

                for (int i = 0; i < listofdata.Count; i++)
                {
                    // Pages are matched by ImageLocation; if none matches, selectedIndex stays 0
                    // and the first page is highlighted.
                    if (listofdata[i].picbox.ImageLocation == Childwindow.pictureBoxusercntlSelected.picbox.ImageLocation)
                    {
                        selectedIndex = i;
                    }
                }

                if (child.SelectionPictureBoxusercntl == null)
                {
                    child.SelectionPictureBoxusercntl = Childwindow.pictureBoxusercntlSelected;
                }

                // SelectionPictureBoxusercntl remembers the last single-selected page so its
                // highlight can be reset when another page is clicked.
                if (Childwindow.pictureBoxusercntlSelected != child.SelectionPictureBoxusercntl)
                {
                    child.SelectionPictureBoxusercntl.picbox.BackColor = System.Drawing.SystemColors.Control;
                    changeLabelShape(child.SelectionPictureBoxusercntl.labelpageno);
                    child.SelectionPictureBoxusercntl = Childwindow.pictureBoxusercntlSelected;
                }

                for (int i = 0; i < listofdata.Count; i++)
                {
                    if (i != selectedIndex)
                    {
                        listofdata[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                        changeLabelShape(listofdata[i].labelpageno);
                    }
                }
                listofdata[selectedIndex].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                SelLabelCtrl(listofdata[selectedIndex].labelpageno);

                child.selectedControls.Add( Childwindow.pictureBoxusercntlSelected);

                child.imageselectedvar = true;

                // Only a single click arms a drag; the second click of a double click does not.
                if (e.Clicks == 1)
                {
                    mousePressed = true;
                    point_clicked = this.PointToClient(new Point(e.X, e.Y));
                }
                // The clicked page's position in the flow layout becomes both the Shift anchor and
                // the last key index.
                child.firstClickIndex = child.flowLayoutPanel1.Controls.GetChildIndex(Childwindow.pictureBoxusercntlSelected);
                child.LastkeyClickIndex = child.firstClickIndex;
            }

            // Menus are refreshed after every branch so their commands reflect the new selection.
            child.UpdateContextMenuStripDetails();
           

            father.updatemainEditmenu();
        }

        /// <summary>
        /// Disarms any pending drag so the double click opens a preview instead of starting one,
        /// then hands the event to the Childwindow.
        /// </summary>
        private void GetImagePreview(object sender, MouseEventArgs e)
        {
            mousePressed = false;
            Childwindow child = (Childwindow)this.ParentForm;

            child.GetImagePreview(sender, e);
        }
      
        //--- Handling draging user control ----------
        private void picbox_MouseMove(object sender, MouseEventArgs e)
        {
            // While armed, the first move whose point differs from the press point starts the
            // drag.
            if (mousePressed)
            {
                point_drag = this.PointToClient(new Point(e.X, e.Y));
                if (point_clicked.Equals(point_drag))
                    return;

                // Disarmed before starting so the drag is requested once per press; the page label
                // text identifies the dragged page to the child.
                mousePressed = false;
                Childwindow.isDragged = true;
                Childwindow child = (Childwindow)this.ParentForm;
                child.startDragEvent(labelpageno.Text);
                
            }
        }
        private void picbox_MouseUp(object sender, MouseEventArgs e)
        {
            mousePressed = false;
            // Shortcut key is not working sometimes.
            // So giving focus to main menubar for shortcut working
            Childwindow child = (Childwindow)this.ParentForm;
            // ParentForm is null when the control is not on a form, in which case nothing is
            // focused.
            if ((child != null ) && (child.contextMenuStrip1.Visible))
            {
                ScanApplication father = (ScanApplication)child.MdiParent;
                father.menuStrip1.Focus();
            }

        }
        /// <summary>
        /// Runs before the MouseClick handler for the same press. It resolves the sender as
        /// GetImageSelected does, then adjusts the selection for right clicks, which show the
        /// context menu, and for plain left presses, which may arm a drag.
        /// </summary>
        private void picbox_MouseDown(object sender, MouseEventArgs e)
        {

            Childwindow child = (Childwindow)this.ParentForm;
            ScanApplication father = (ScanApplication)child.MdiParent;

            Picboxwitlabelcontrol typeSample = new Picboxwitlabelcontrol();
            Childwindow.pictureBoxusercntlSelected = typeSample;
            
            if (sender.GetType() == Childwindow.pictureBoxusercntlSelected.GetType())
            {

                Childwindow.pictureBoxusercntlSelected = (Picboxwitlabelcontrol)sender;

                
            }
            else if (sender.GetType() == Childwindow.pictureBoxusercntlSelected.picbox.GetType())
            {
                Childwindow.pictureBoxusercntlSelected.picbox = (PictureBox)sender;
                Childwindow.pictureBoxusercntlSelected = (Picboxwitlabelcontrol)Childwindow.pictureBoxusercntlSelected.picbox.Parent;
            }
            else if (sender.GetType() == Childwindow.pictureBoxusercntlSelected.labelpageno.GetType())
            {
                Childwindow.pictureBoxusercntlSelected.labelpageno = (Label)sender;
                Childwindow.pictureBoxusercntlSelected = (Picboxwitlabelcontrol)Childwindow.pictureBoxusercntlSelected.labelpageno.Parent;

            }
            // The temporary instance is needed only for the type checks above.
            typeSample.Dispose();

            // GET IMAGE SELECTED

            bool selectAllWasOn = child.selectallfromchild;
            int selectedIndex = 0;
            child.formevent = false;


            if (e.Button == MouseButtons.Right)
            {

                listofdata = child.GetElementsOfFlowLayout();
                if (child.multiselect)
                {
                    // multiselect ends true only if the right-clicked page matches a selected page
                    // by ImageLocation; the loop stops at the first match, so a right click
                    // outside the multi-selection falls to a single selection below.
                    for (int i = 0; i < child.selectedControls.Count; i++)
                    {

                        if (Childwindow.pictureBoxusercntlSelected.picbox.ImageLocation != child.selectedControls[i].picbox.ImageLocation)
                        {
                            child.multiselect = false;

                        }
                        else
                        {

                            child.multiselect = true;
                            break;
                        }
                    }
                }

                // When select-all was on together with selectallpasteover, a right click ends
                // select-all.
                if (selectAllWasOn == true && child.selectallpasteover == true)
                {
                    child.selectallfromchild = false;
                }

                if (child.selectedControls.Count == 0)
                {
                    child.multiselect = false;
                }

                // Single-selection path: the right-clicked page becomes the only selected and
                // highlighted page, so the context menu acts on it.
                if ((child.multiselect == false) && (child.selectallfromchild == false))
                {

                    for (int i = 0; i < listofdata.Count; i++)
                    {
                        if (listofdata[i].picbox.ImageLocation == Childwindow.pictureBoxusercntlSelected.picbox.ImageLocation)
                        {
                            selectedIndex = i;
                        }
                    }
                    listofdata[selectedIndex].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                    SelLabelCtrl(listofdata[selectedIndex].labelpageno);

                    if (!child.multiselect)
                    {
                        child.selectedControls.Clear();
                        child.selectedControls.Add(Childwindow.pictureBoxusercntlSelected);
                    }

                    for (int i = 0; i < listofdata.Count; i++)
                    {
                        if (i != selectedIndex)
                        {
                            listofdata[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                            changeLabelShape(listofdata[i].labelpageno);
                        }
                    }

                }

                else
                {
                    List<Picboxwitlabelcontrol> data = child.GetElementsOfFlowLayout();
                    // Otherwise the existing selection is kept and repainted; with select-all
                    // still on and no paste-over, every page is highlighted first.
                    if (selectAllWasOn && child.selectallpasteover == false)
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            data[i].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                            SelLabelCtrl(data[i].labelpageno);
                        }
                    }
                    for (int i = 0; i < child.selectedControls.Count; i++)
                    {
                        for (int j = 0; j < data.Count; j++)
                        {
                            if (child.selectedControls[i].picbox.ImageLocation == data[j].picbox.ImageLocation)
                            {
                                data[j].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                                SelLabelCtrl(data[j].labelpageno);
                            }
                        }
                    }
                }
            }

            else if ((e.Button == MouseButtons.Left) && ModifierKeys == Keys.None)
            { 

                // When Multiple Pages handled with Shift Key , Mouse Left click should not reset the selected Pages.
                if (child.selectallfromchild || ((child.multiselect == true) &&
                    (child.selectedControls.Contains(Childwindow.pictureBoxusercntlSelected))))
                {
                    // A press on a page that is part of a select-all or multi-selection keeps the
                    // selection intact and only arms a drag; the early return also skips the
                    // BringToFront and the menu refresh at the end.
                    if (e.Clicks == 1)
                    {
                        mousePressed = true;
                        point_clicked = this.PointToClient(new Point(e.X, e.Y));
                    }
                    return;
                }
                else
                {
                    // Otherwise the previous selection is cleared and repainted, and the pressed
                    // page becomes the sole selection, following the same steps as a plain left
                    // click in GetImageSelected.
                    for (int i = 0; i < child.selectedControls.Count; i++)
                    {
                        child.selectedControls[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                        changeLabelShape(child.selectedControls[i].labelpageno);
                    }
                    child.selectedControls.Clear();

                    child.selectallfromchild = false;
                    child.multiselect = false;

                    listofdata = child.GetElementsOfFlowLayout();
                    for (int i = 0; i < listofdata.Count; i++)
                    {
                        if (listofdata[i].picbox.ImageLocation == Childwindow.pictureBoxusercntlSelected.picbox.ImageLocation)
                        {
                            selectedIndex = i;
                        }
                    }
                    if (child.SelectionPictureBoxusercntl == null)
                    {
                        child.SelectionPictureBoxusercntl = Childwindow.pictureBoxusercntlSelected;
                    }
                    if (Childwindow.pictureBoxusercntlSelected != child.SelectionPictureBoxusercntl)
                    {
                        child.SelectionPictureBoxusercntl.picbox.BackColor = System.Drawing.SystemColors.Control;
                        changeLabelShape(child.SelectionPictureBoxusercntl.labelpageno);

                        child.SelectionPictureBoxusercntl = Childwindow.pictureBoxusercntlSelected;
                    }

                    for (int i = 0; i < listofdata.Count; i++)
                    {
                        if (i != selectedIndex)
                        {
                            listofdata[i].picbox.BackColor = System.Drawing.SystemColors.Control;
                            changeLabelShape(listofdata[i].labelpageno);
                        }
                    }
                    listofdata[selectedIndex].picbox.BackColor = System.Drawing.SystemColors.Highlight;
                    SelLabelCtrl(listofdata[selectedIndex].labelpageno);

                    child.selectedControls.Add(Childwindow.pictureBoxusercntlSelected);

                    child.imageselectedvar = true;

                    if (e.Clicks == 1)
                    {
                        mousePressed = true;
                        point_clicked = this.PointToClient(new Point(e.X, e.Y));
                    }



                }

            }
            // Reached after right clicks, single-selecting left presses and any other button: the
            // flow layout's container is brought to the front and the menus are refreshed.
            Control p = child.flowLayoutPanel1.Parent;
            p.BringToFront();
            child.imageselectedvar = true;
            child.UpdateContextMenuStripDetails();
            father.updatemainEditmenu();
        }


        private void labelpageno_TextChanged(object sender, EventArgs e)
        {
            // Only texts of two or more characters are reshaped, and always to the unselected
            // badge, even on a selected page; a change to a one-character text leaves the current
            // badge as it is.
            if (labelpageno.Text.Length >= 2)
                changeLabelShape(labelpageno);

        }

        private void Picboxwitlabelcontrol_ParentChanged(object sender, EventArgs e)
        {
            // Every thumbnail whose parent changes overwrites the shared size, so the last one
            // decides what GetItemHeight and GetItemWidth return.
            nHeight = this.Height;
            nWidth = this.Width;
        }
    }
}
