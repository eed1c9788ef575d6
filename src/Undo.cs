using System.Windows.Forms;

using System.Collections.Generic;
using System;

namespace EVLAVEL
{
    #region UnDoStruct


    public enum ActionType
    {
        Delete,
        Insert,
        Draganddrop,
        Add,
        CutandPaste
    }

    /// <summary>
    /// One undo record; nIndex is the zero-based page position and mChildId identifies the window
    /// for Remove.
    /// </summary>
    public class ChangeObject
    {
        public Childwindow mchild;
        public string mChildId = string.Empty;
        public Picboxwitlabelcontrol mUsercntl;
        public ActionType Action;
        public int nIndex;
        public int multiSelectCount;
        public bool bMultiForm;
    }

    #endregion UnDoStruct
    public class UnDo : IUndo
    {
        private Picboxwitlabelcontrol Picboxwitlabelcontrolnew;

        /// <summary>
        /// Static, so all UnDo instances and all child windows share one stack; Remove purges a
        /// single window's records.
        /// </summary>
        private static Stack<ChangeObject> UndoActionsCollection = new Stack<ChangeObject>();

        #region IUndo Members

        /// <summary>
        /// performs undo of the action stored in top of UndoActionsCollection stack
        /// if nothing is present in the stack then return false
        /// </summary>
        /// <returns>return true if Undo is successful else false</returns>
        public bool Undo()
        {
            //check undo is possible
            if (!IsUndoPossible())
                return false;

            //get the object stored in top of stack
            ChangeObject tempUNDOStruct = UndoActionsCollection.Pop();
            if (tempUNDOStruct.Action == ActionType.Delete)//last action was delete, so call AddPictureBox() to restore
            {
                return AddPictureBox(tempUNDOStruct);
            }
            else if (tempUNDOStruct.Action == ActionType.Insert)
            {
                // all single image insert undo cases will fall into this category.
                // there is no need to perform anything. all the info required is available
                // in tempUNDOStruct and nothing is to be created.
                return true;
            }
            else if(tempUNDOStruct.Action == ActionType.Draganddrop)
            {
                // Drag-and-drop records are popped and discarded without changing any page.
                return true;
            }
            else if (tempUNDOStruct.Action == ActionType.CutandPaste)//last action was cut and paste, so call AddPictureBox() to restore
            {
                return AddPictureBox(tempUNDOStruct);
            }
            // Any other action, such as Add, returns false after its record has been popped.
            return false;
        }

        #endregion IUndo Members

        /// <summary>
        /// Used to add pic box during undo process
        /// </summary>
        /// <param name="Undostruct">undo structure object</param>
        /// <returns>false if the page control could not be built and the record was kept</returns>
        public bool AddPictureBox(ChangeObject Undostruct)
        {
            try
            {
                // A new control is built for the restored page instead of reusing mUsercntl; only
                // its image location and name are copied over.
                Picboxwitlabelcontrolnew = new Picboxwitlabelcontrol(Undostruct.mchild);
            }
            catch (ScanAppException scanAppEx)
            {
                MessageBox.Show(scanAppEx.Message, GlobalErrorString.ERROR_WINDOW_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The record is pushed back so the same undo can be tried again.
                UndoActionsCollection.Push(Undostruct);
                return false;
            }

            Picboxwitlabelcontrolnew.picbox.ImageLocation = Undostruct.mUsercntl.picbox.ImageLocation;
            Picboxwitlabelcontrolnew.Name = Undostruct.mUsercntl.Name;
            Picboxwitlabelcontrolnew.picbox.SizeMode = PictureBoxSizeMode.CenterImage;
            Picboxwitlabelcontrolnew.picbox.Padding = new Padding(0);

            if (Undostruct.Action == ActionType.CutandPaste)
            {
                // For cut-and-paste, nIndex is moved back by the size of the selection less one,
                // e.g. nIndex 7 with multiSelectCount 3 gives 5; a count of 1 leaves it unchanged,
                // and index 0 is never moved.
                if (Undostruct.nIndex > 0)
                {
                    Undostruct.nIndex -= Undostruct.multiSelectCount - 1;
                }
            }


            #region "Add pic box in flow layout panel"
            // The panel is re-added when it is not on the child form, so the restored page has a
            // container.
            if (!Undostruct.mchild.Contains(Undostruct.mchild.flowLayoutPanel1))
            {
                    Undostruct.mchild.Controls.Add(Undostruct.mchild.flowLayoutPanel1);
            }

            int controlCount = Undostruct.mchild.flowLayoutPanel1.Controls.Count;
            // An index past the current page count is clamped to the end: with 3 pages and nIndex
            // 5 the page goes into the list at 3 and is labelled 4.
            if (controlCount >= Undostruct.nIndex + 1)
            {
                Picboxwitlabelcontrolnew.labelpageno.Text = (Undostruct.nIndex + 1).ToString();
                Undostruct.mchild.listOfusercntl.Insert(Undostruct.nIndex, Picboxwitlabelcontrolnew);
            }
            else
            {
                Picboxwitlabelcontrolnew.labelpageno.Text = (controlCount + 1).ToString();
                Undostruct.mchild.listOfusercntl.Insert(controlCount, Picboxwitlabelcontrolnew);
            }
        
            Undostruct.mchild.flowLayoutPanel1.Controls.Add(Picboxwitlabelcontrolnew);
            Undostruct.mchild.flowLayoutPanel1.Controls.SetChildIndex(Picboxwitlabelcontrolnew, Undostruct.nIndex);

            #endregion

            // Pages after the insert point have shifted, so all labels are renumbered from 1.
            for(int i = 0; i < Undostruct.mchild.listOfusercntl.Count; ++i)
            {
                Undostruct.mchild.listOfusercntl[i].labelpageno.Text = (i + 1).ToString(); 
            }

            // Undo leaves no page selected, and every page is redrawn with the unselected
            // background.
            Undostruct.mchild.selectedControls.Clear();
            Undostruct.mchild.haschildpic = true;
            Undostruct.mchild.spawnfirstform = false;
            Undostruct.mchild.UpdateContextMenuStripDetails();
            for (int j = 0; j < Undostruct.mchild.listOfusercntl.Count; ++j)
            {
                Undostruct.mchild.listOfusercntl[j].picbox.BackColor = System.Drawing.SystemColors.Control;
                Undostruct.mchild.listOfusercntl[j].changeLabelShape(Undostruct.mchild.listOfusercntl[j].labelpageno);
            }
          
            #region Builds the title of the MDI child - related to save 

            // The asterisk marks unsaved changes and is added only once.
            Undostruct.mchild.MarkChanged();

            #endregion //Builds the title of the MDI child - related to save            

            // The Undo menu is disabled only when the stack is empty; MdiParent must be a
            // ScanApplication for the cast to succeed.
            if ((UndoActionsCollection.Count == 0) && (null != Undostruct.mchild))
            {
                ScanApplication scanApp = (ScanApplication)Undostruct.mchild.MdiParent;
                scanApp.undoToolStripMenuItem.Enabled = false;
                Undostruct.mchild.imageselectedvar = false;
                scanApp.updatemainEditmenu();
            }
            return true;
        }


        public void InsertObjectforUndo(ChangeObject dataobject)
        {
            //push the undo structure into the stack
            UndoActionsCollection.Push(dataobject);
        }
       
        /// <summary>
        /// Pushes the record straight away and enables the Undo menu; child.MdiParent must be a
        /// ScanApplication.
        /// </summary>
        public ChangeObject MakeChangeObjectForDelete(Picboxwitlabelcontrol PicBox, Childwindow child, int Index, string ChildId)
        {
            //create undo structure object
            ChangeObject tempUNDOStruct = new ChangeObject();
            tempUNDOStruct.Action = ActionType.Delete;
            tempUNDOStruct.mUsercntl = PicBox;
            tempUNDOStruct.nIndex = Index;
            tempUNDOStruct.mchild = child;
            tempUNDOStruct.mChildId = ChildId;

            //insert into undo stack
            this.InsertObjectforUndo(tempUNDOStruct);
            //menu item undo in edit
            ((ScanApplication)child.MdiParent).undoToolStripMenuItem.Enabled = true;

            return tempUNDOStruct;
        }
        /// <summary>
        /// checks if Undo is possible or not
        /// </summary>
        /// <returns>true if Undo stack is not empty else false</returns>
        public bool IsUndoPossible()
        {
            if (UndoActionsCollection.Count != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Drops every record whose mChildId equals ChildID and keeps the rest in their original
        /// order, since moving them through tempStack reverses them twice. child ends up as the
        /// window of the bottom record and is used only to reach the main form.
        /// </summary>
        public void Remove(string ChildID)
        {
            int counter = UndoActionsCollection.Count;
            Childwindow child = null;
            Stack<ChangeObject> tempStack = new Stack<ChangeObject>();
            while (counter-- > 0)
            {
                ChangeObject tempUNDOStruct = UndoActionsCollection.Pop();
                child = tempUNDOStruct.mchild;
                if (!ChildID.Equals(tempUNDOStruct.mChildId))
                {
                    tempStack.Push(tempUNDOStruct);
                }
            }

            while (tempStack.Count > 0)
            {
                ChangeObject tempUNDOStruct = tempStack.Pop();
                UndoActionsCollection.Push(tempUNDOStruct);
            }

            if ((UndoActionsCollection.Count == 0) && (null != child))
            {
                ScanApplication scanApp = (ScanApplication)child.MdiParent;
                scanApp.undoToolStripMenuItem.Enabled = false;
            }
        }

    }
}
