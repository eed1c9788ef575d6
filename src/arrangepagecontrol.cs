/*
 * Page tiles in ArrangePageWindow's flow panel, each a picture box and a number label, share one
 * selection list on that form, arrSelctrl, which these mouse handlers edit and recolour.
 * Mouse-down on a tile or either child finds the clicked tile and applies a plain, Ctrl or Shift
 * click. Mouse-move with the left button held adds the tiles the pointer passes over, and mouse-up
 * sorts the list into panel order and recomputes the Move up and Move down buttons. CompareTo
 * makes that sort follow each tile's child index in the panel, and the code assumes
 * listarrangepagecontrol holds the tiles at those same indices. The form fields clickPos and
 * prevPosOnMove carry the Shift-click anchor and the last drag position between events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace EVLAVEL
{
    public partial class arrangepagecontrol : UserControl , IComparable<arrangepagecontrol>
    {
        public int dhcntrol;
        public int dwcntrol;
        public int selectthisindex;
        public arrangepagecontrol arrangepagecontrolobj;
        /// <summary>
        /// Static, so every tile shares it; each mouse-down overwrites it with the tile that was
        /// clicked.
        /// </summary>
        public static  arrangepagecontrol arrangepagecontrolobjselected;
        public arrangepagecontrol arrangepagecontrolobjselectedcontrol;
        public arrangepagecontrol()
        {
            InitializeComponent();
            pictureBoxarrpg.Paint += new PaintEventHandler(pictureBoxarrpg_Paint);
        }

        /// <summary>
        /// Orders tiles by their current child index in the form's flow panel, so sorting
        /// arrSelctrl puts the selection in on-screen order. Both tiles must be children of that
        /// panel in an ArrangePageWindow; GetChildIndex throws ArgumentException for a control that
        /// is not in the collection.
        /// </summary>
        public int CompareTo(arrangepagecontrol b)
        {
            ArrangePageWindow arrangePageForm = (ArrangePageWindow)this.ParentForm;
            int thisPos = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(this);
            int otherPos = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(b);
            return thisPos.CompareTo(otherPos);
        }

        private void pictureBoxarrpg_Paint(object sender, PaintEventArgs e)
        {
        }
        private void arrangepagecontrol_MouseDown(object sender, MouseEventArgs e)
        {
            Type senderType = sender.GetType();

            // The tile must be hosted on an ArrangePageWindow; the cast throws otherwise.
            ArrangePageWindow arrangePageForm = (ArrangePageWindow)this.ParentForm;

            // A fresh instance is created so that the runtime types of the tile, its picture box
            // and its label can be compared with the sender's type.
            arrangepagecontrolobjselected = new arrangepagecontrol();

            // The same handler is wired to the tile, its picture box and its label, so the sender
            // may be any of them; for a child control, its Parent is the tile.
            if (senderType == arrangepagecontrolobjselected.GetType())
            {
                arrangepagecontrolobjselected = (arrangepagecontrol)sender;
            }
            else if (senderType == arrangepagecontrolobjselected.pictureBoxarrpg.GetType())
            {
                arrangepagecontrolobjselected.pictureBoxarrpg = (PictureBox)sender;
                arrangepagecontrolobjselected = (arrangepagecontrol)arrangepagecontrolobjselected.pictureBoxarrpg.Parent;
            }
            else if (senderType == arrangepagecontrolobjselected.labelrrpg.GetType())
            {
                arrangepagecontrolobjselected.labelrrpg = (Label)sender;
                arrangepagecontrolobjselected = (arrangepagecontrol)arrangepagecontrolobjselected.labelrrpg.Parent;
            }
            // Ctrl+click toggles the tile in or out of the selection and leaves the rest of the
            // selection alone.
            if (e.Button == MouseButtons.Left && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (arrangePageForm.arrSelctrl.Contains(arrangepagecontrolobjselected))
                {
                    arrangePageForm.arrSelctrl.Remove(arrangepagecontrolobjselected);
                    arrangepagecontrolobjselected.labelrrpg.ForeColor = SystemColors.ControlText;
                    arrangepagecontrolobjselected.BackColor = SystemColors.Control;
                }
                else
                {

                    // An added tile becomes the anchor for a later Shift+click; removing a tile
                    // leaves the anchor unchanged.
                    arrangePageForm.clickPos = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(arrangepagecontrolobjselected);

                    arrangePageForm.arrSelctrl.Add(arrangepagecontrolobjselected);

                    arrangePageForm.arrSelctrl.Sort();
                }
                // Repaints every selected tile, including ones kept from earlier clicks.
                for (int count = 0; count < arrangePageForm.arrSelctrl.Count; count++)
                {
                    arrangePageForm.arrSelctrl[count].labelrrpg.ForeColor = SystemColors.Window;
                    arrangePageForm.arrSelctrl[count].BackColor = SystemColors.Highlight;
                }

                EnableDisableMoveDownButton(arrangePageForm);
                EnableDisableMoveUpButton(arrangePageForm);


            }
            else if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift)
            {
                // Shift+click replaces the selection with the contiguous run from the anchor to
                // the clicked tile, both ends included. With anchor 2 and a click on 5, tiles 2,
                // 3, 4 and 5 are selected, and the anchor stays 2 for the next Shift+click.
                int Y = -1;
                int X = -1;
                for (int count = 0; count < arrangePageForm.arrSelctrl.Count; count++)
                {
                    arrangePageForm.arrSelctrl[count].labelrrpg.ForeColor = SystemColors.ControlText;
                    arrangePageForm.arrSelctrl[count].BackColor = SystemColors.Control;
                }
                arrangePageForm.arrSelctrl.Clear();

                X = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(arrangepagecontrolobjselected);
                // With no anchor yet, the clicked tile becomes the anchor and only it is selected.
                if (arrangePageForm.clickPos == -1)
                    arrangePageForm.clickPos = X;
                if (arrangePageForm.clickPos < X)
                {
                    for (Y = arrangePageForm.clickPos; Y <= X; Y++)
                        arrangePageForm.arrSelctrl.Add(arrangePageForm.listarrangepagecontrol[Y]);

                }
                else
                {
                    for (Y = X; Y <= arrangePageForm.clickPos; Y++)
                        arrangePageForm.arrSelctrl.Add(arrangePageForm.listarrangepagecontrol[Y]);
                }
                arrangePageForm.arrSelctrl.Sort();
                for (int count = 0; count < arrangePageForm.arrSelctrl.Count; count++)
                {
                    arrangePageForm.arrSelctrl[count].labelrrpg.ForeColor = SystemColors.Window;
                    arrangePageForm.arrSelctrl[count].BackColor = SystemColors.Highlight;
                }

                EnableDisableMoveDownButton(arrangePageForm);
                EnableDisableMoveUpButton(arrangePageForm);


            }
            else if (e.Button == MouseButtons.Left)
            {
                // Capture is set on mouse-down and released by the first left-button mouse-move,
                // which then starts the drag selection.
                this.Capture = true;

                // A plain click clears the old selection, highlights only this tile and makes it
                // the new anchor.
                for (int i = 0; i < arrangePageForm.arrSelctrl.Count; i++)
                {
                    arrangePageForm.arrSelctrl[i].labelrrpg.ForeColor = SystemColors.ControlText;
                    arrangePageForm.arrSelctrl[i].BackColor = SystemColors.Control;
                }
                arrangePageForm.arrSelctrl.Clear();
                arrangePageForm.arrSelctrl.Add(arrangepagecontrolobjselected);
                arrangePageForm.arrSelctrl.Sort();
                for (int count = 0; count < arrangePageForm.arrSelctrl.Count; count++)
                {
                    arrangePageForm.arrSelctrl[count].labelrrpg.ForeColor = SystemColors.Window;
                    arrangePageForm.arrSelctrl[count].BackColor = SystemColors.Highlight;
                }
                int iPos = arrangePageForm.arrSelctrl.Count;
                int index = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(arrangePageForm.arrSelctrl[iPos - 1]);
                arrangePageForm.clickPos = index;
                // With one tile selected, the buttons follow its position: in the middle both
                // moves are enabled, at the top only Move down, and at the bottom only Move up. A
                // lone tile that is both first and last disables both.
                if (index != 0 && index != arrangePageForm.flowLayoutPanelarrangepages.Controls.Count - 1)
                {
                    arrangePageForm.Moveup.Enabled = true;
                    arrangePageForm.Movedown.Enabled = true;

                }
                else if (index == 0)
                {
                    arrangePageForm.Moveup.Enabled = false;
                    arrangePageForm.Movedown.Enabled = true;
                    if (index == arrangePageForm.flowLayoutPanelarrangepages.Controls.Count - 1)
                    {
                    arrangePageForm.Moveup.Enabled = false;
                    arrangePageForm.Movedown.Enabled = false;
                    }


                }
                else if (index == arrangePageForm.flowLayoutPanelarrangepages.Controls.Count - 1)
                {
                    arrangePageForm.Movedown.Enabled = false;
                    arrangePageForm.Moveup.Enabled = true;


                }

                // Seeds the drag tracking with the clicked tile's position, so the first
                // mouse-move can tell which way the pointer travels.
                arrangePageForm.prevPosOnMove = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(arrangePageForm.arrSelctrl[0]);
            }

            // This only enables Delete; disabling it on an empty selection is left to the button
            // methods.
            if (arrangePageForm.arrSelctrl.Count > 0)
                arrangePageForm.Delete.Enabled = true;

        }

        /// <summary>
        /// Decides Move down from the lowest selected tile. It is enabled unless that tile is
        /// already last in the panel and every selected tile above it is contiguous with it. An
        /// empty selection disables all three buttons.
        /// </summary>
        public void EnableDisableMoveDownButton(ArrangePageWindow ArrangePageWindowfrm)
        {
            if (ArrangePageWindowfrm.arrSelctrl.Count == 0)
            {
                ArrangePageWindowfrm.Movedown.Enabled = false;
                ArrangePageWindowfrm.Moveup.Enabled = false;
                ArrangePageWindowfrm.Delete.Enabled = false;
                return;
            }
            // This is a list index, not a panel position; zero here means exactly one tile is
            // selected.
            int index = ArrangePageWindowfrm.arrSelctrl.Count - 1;
            int pos = ArrangePageWindowfrm.flowLayoutPanelarrangepages.Controls.GetChildIndex(ArrangePageWindowfrm.arrSelctrl[index]);
            if (pos == ArrangePageWindowfrm.flowLayoutPanelarrangepages.Controls.Count - 1)
            {

            // The only tile in the panel is selected, so it can move in neither direction.
            if (index == 0 && ArrangePageWindowfrm.listarrangepagecontrol.Count == 1)
            {
                ArrangePageWindowfrm.Movedown.Enabled = false;
                ArrangePageWindowfrm.Moveup.Enabled = false;
                return;

            }
                if (index == 0)
                {
                    ArrangePageWindowfrm.Movedown.Enabled = false;
                    return;
                }

                // Walks the selection upward from the bottom. A gap means some selected tile still
                // has room to move down. With six tiles and positions 3 and 5 selected, 3 is not
                // 4, so the button is enabled; with 4 and 5 selected the run is contiguous and it
                // stays disabled.
                for (int i = index - 1; i >= 0; i--)
                {
                    int nextPos = ArrangePageWindowfrm.flowLayoutPanelarrangepages.Controls.GetChildIndex(ArrangePageWindowfrm.arrSelctrl[i]);
                    if (nextPos != pos - 1)
                    {
                        ArrangePageWindowfrm.Movedown.Enabled = true;
                        return;
                    }
                    else
                    {
                        ArrangePageWindowfrm.Movedown.Enabled = false;
                        pos = nextPos;
                    }
                  }
             }
            else
                ArrangePageWindowfrm.Movedown.Enabled = true;

            }

        /// <summary>
        /// Mirror of the Move down check. It decides Move up from the highest selected tile,
        /// enabling it unless that tile is at position 0 and the selection below it is one
        /// contiguous run.
        /// </summary>
        public void EnableDisableMoveUpButton(ArrangePageWindow ArrangePageWindowfrm)
        {
            if (ArrangePageWindowfrm.arrSelctrl.Count == 0)
            {
                ArrangePageWindowfrm.Movedown.Enabled = false;
                ArrangePageWindowfrm.Moveup.Enabled = false;
                ArrangePageWindowfrm.Delete.Enabled = false;
                return;
            }
            int pos = ArrangePageWindowfrm.flowLayoutPanelarrangepages.Controls.GetChildIndex(ArrangePageWindowfrm.arrSelctrl[0]);
            if (pos == 0)
            {
                if (ArrangePageWindowfrm.arrSelctrl.Count == 1 && ArrangePageWindowfrm.listarrangepagecontrol.Count == 1)
                {
                    ArrangePageWindowfrm.Movedown.Enabled = false;
                    ArrangePageWindowfrm.Moveup.Enabled = false;
                    return;

                }
                // A single tile at the top can't move up, and the loop below does nothing for a
                // one-item selection.
                if (ArrangePageWindowfrm.arrSelctrl.Count == 1)
                    ArrangePageWindowfrm.Moveup.Enabled = false;

                // pos is 0 here, so the walk starts at the second selected tile.
                for (int i = pos + 1; i < ArrangePageWindowfrm.arrSelctrl.Count; i++)
                {
                    int nextPos = ArrangePageWindowfrm.flowLayoutPanelarrangepages.Controls.GetChildIndex(ArrangePageWindowfrm.arrSelctrl[i]);
                    // A gap after the top run means a selected tile lower down can still move up.
                    // Positions 0 and 2 give 2, not 1, so the button is enabled; positions 0 and 1
                    // keep it disabled.
                    if (nextPos != pos + 1)
                    {
                        ArrangePageWindowfrm.Moveup.Enabled = true;
                        return;
                    }
                    else
                    {
                        ArrangePageWindowfrm.Moveup.Enabled = false;
                        pos = nextPos;
                    }
                }
            }
            else
                ArrangePageWindowfrm.Moveup.Enabled = true;



        }
        /// <summary>
        /// Extends the selection while the left button is held, adding each tile the pointer enters
        /// and dropping the last one added when the pointer moves back.
        /// </summary>
        private void arrangepagecontrol_MouseMove(object sender, MouseEventArgs e)
        {
            ArrangePageWindow arrangePageForm = (ArrangePageWindow)this.ParentForm;
            if (e.Button == MouseButtons.Left)
            {
                // When the form has set bMoveOnForm, the previous selection is cleared and the
                // flag reset before this drag starts selecting.
                if (arrangePageForm.bMoveOnForm == true)
                {
                    for (int i = 0; i < arrangePageForm.arrSelctrl.Count; i++)
                    {
                        arrangePageForm.arrSelctrl[i].labelrrpg.ForeColor = SystemColors.ControlText;
                        arrangePageForm.arrSelctrl[i].BackColor = SystemColors.Control;
                    }
                    arrangePageForm.arrSelctrl.Clear();
                    arrangePageForm.bMoveOnForm = false;
                }


                // Only the tile itself, not its children, is wired to this handler, so the sender
                // is always a tile.
                arrangepagecontrol arrangepagecontrolobj = (arrangepagecontrol)sender;
                // Releasing capture lets the tiles that the pointer passes over receive their own
                // mouse-move events, and each of them runs this handler.
                if (arrangepagecontrolobj.Capture)
                    arrangepagecontrolobj.Capture = false;
                // e.Location is relative to the sender, so this holds only while the pointer is
                // inside that tile.
                if (arrangepagecontrolobj.ClientRectangle.Contains(e.Location))
                {
                    if (!arrangePageForm.arrSelctrl.Contains(arrangepagecontrolobj))
                    {
                        arrangePageForm.curPosOnMove = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(arrangepagecontrolobj);
                        arrangepagecontrolobj.labelrrpg.ForeColor = SystemColors.Window;
                        arrangepagecontrolobj.BackColor = SystemColors.Highlight;
                        arrangePageForm.arrSelctrl.Add(arrangepagecontrolobj);

                        // Works out the travel direction from the previous and current positions.
                        // A smaller position switches a downward drag to upward. An equal or
                        // larger one always sets downward. When neither flag is set and the
                        // position is smaller, both flags stay as they were.
                        if (arrangePageForm.prevPosOnMove > arrangePageForm.curPosOnMove)
                        {
                            if (arrangePageForm.moveDown == true)
                            {
                                arrangePageForm.moveUp = true;
                                arrangePageForm.moveDown = false;
                            }
                        }
                        else
                        {
                            arrangePageForm.moveUp = false;
                            arrangePageForm.moveDown = true;
                        }
                        arrangePageForm.prevPosOnMove = arrangePageForm.curPosOnMove;
                        // Gives focus to the next tile in the direction of travel, using the panel
                        // position as the list index. Nothing is focused at the top or bottom end.
                        if (arrangePageForm.moveUp == true)
                        {
                            if (arrangePageForm.curPosOnMove != 0)
                                arrangePageForm.listarrangepagecontrol[arrangePageForm.curPosOnMove - 1].Focus();
                        }
                        else if (arrangePageForm.moveDown == true)
                        {
                            if (arrangePageForm.curPosOnMove != arrangePageForm.flowLayoutPanelarrangepages.Controls.Count - 1)
                                arrangePageForm.listarrangepagecontrol[arrangePageForm.curPosOnMove + 1].Focus();
                        }
                    }
                    else
                    {
                        // When the pointer comes back onto an already selected tile at a new
                        // position, the most recently added tile is unhighlighted and removed.
                        // This shrinks the drag selection as the pointer retreats; the tile
                        // becomes the new position, so moves within it remove nothing more.
                        arrangePageForm.curPosOnMove = arrangePageForm.flowLayoutPanelarrangepages.Controls.GetChildIndex(arrangepagecontrolobj);
                        if (arrangePageForm.curPosOnMove != arrangePageForm.prevPosOnMove)
                        {
                            arrangePageForm.arrSelctrl[arrangePageForm.arrSelctrl.Count - 1].labelrrpg.ForeColor = SystemColors.ControlText;
                            arrangePageForm.arrSelctrl[arrangePageForm.arrSelctrl.Count - 1].BackColor = SystemColors.Control;
                            arrangePageForm.arrSelctrl.Remove(arrangePageForm.arrSelctrl[arrangePageForm.arrSelctrl.Count - 1]);
                            arrangePageForm.prevPosOnMove = arrangePageForm.curPosOnMove;

                        }
                    }
                    // Records that the drag has passed over a tile.
                    arrangePageForm.bMoveOnUserCtrl = true;
                }
                // With every tile selected there is nothing to reorder, so only Delete stays
                // usable.
                if (arrangePageForm.arrSelctrl.Count == arrangePageForm.listarrangepagecontrol.Count)
                {
                    arrangePageForm.Delete.Enabled = true;
                    arrangePageForm.Movedown.Enabled = false;
                    arrangePageForm.Moveup.Enabled = false;

                }
            }
        }

        /// <summary>
        /// A drag adds tiles in the order the pointer met them, so sorting first restores panel
        /// order. Both button checks read the first and last entries of the sorted list.
        /// </summary>
        private void arrangepagecontrol_MouseUp(object sender, MouseEventArgs e)
        {
            ArrangePageWindow arrangePageForm = (ArrangePageWindow)this.ParentForm;
            arrangePageForm.arrSelctrl.Sort();
            EnableDisableMoveUpButton(arrangePageForm);
            EnableDisableMoveDownButton(arrangePageForm);
        }
    }

    partial class arrangepagecontrol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose, then lets the
            // base class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxarrpg = new System.Windows.Forms.PictureBox();
            this.labelrrpg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxarrpg)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxarrpg
            // 
            this.pictureBoxarrpg.Location = new System.Drawing.Point(15, 14);
            this.pictureBoxarrpg.Name = "pictureBoxarrpg";
            this.pictureBoxarrpg.Size = new System.Drawing.Size(55, 48);
            this.pictureBoxarrpg.TabIndex = 0;
            this.pictureBoxarrpg.TabStop = false;
            this.pictureBoxarrpg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseDown);
            this.pictureBoxarrpg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseUp);
            // 
            // labelrrpg
            // 
            this.labelrrpg.AutoSize = true;
            this.labelrrpg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelrrpg.Location = new System.Drawing.Point(74, 29);
            this.labelrrpg.Name = "labelrrpg";
            this.labelrrpg.Size = new System.Drawing.Size(31, 13);
            this.labelrrpg.TabIndex = 1;
            this.labelrrpg.Text = "pgno";
            this.labelrrpg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseDown);
            this.labelrrpg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseUp);
            // 
            // arrangepagecontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelrrpg);
            this.Controls.Add(this.pictureBoxarrpg);
            this.Name = "arrangepagecontrol";
            this.Size = new System.Drawing.Size(165, 77);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.arrangepagecontrol_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxarrpg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

         /// <summary>
         /// Public so that the mouse handlers, running on any tile, can reassign and recolour
         /// another tile's picture box and label.
         /// </summary>
         public PictureBox pictureBoxarrpg;
         public Label labelrrpg;

    }

}
