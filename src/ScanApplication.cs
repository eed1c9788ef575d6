using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace EVLAVEL
{
    /// <summary>
    /// The main MDI window: one Childwindow per open document, and the menus that act on the
    /// active one.
    /// </summary>
    public partial class ScanApplication : Form
    {
        /// <summary>
        /// Every document window records its deleted pages here; the stack behind it is shared.
        /// </summary>
        public UnDo m_UndoObj = new UnDo();

        private ScrollLessMDIclient m_scrollLessMdiClient;
        private InitINIFile m_iniFile = new InitINIFile();

        /// <summary>
        /// Opens each of files, in order, in its own document window.
        /// </summary>
        public ScanApplication(ArrayList files)
        {
            InitializeComponent();
            LoadLocStringVal();

            // The MDI area loses its scroll bars: ScrollLessMDIclient subclasses it and lets go
            // of its handle when the handle is destroyed.
            foreach (Control control in Controls)
            {
                MdiClient mdiClient = control as MdiClient;
                if (mdiClient != null)
                {
                    m_scrollLessMdiClient = new ScrollLessMDIclient(mdiClient);
                    mdiClient.HandleDestroyed += new EventHandler(m_scrollLessMdiClient.OnHandleDestroyed);
                }
            }

            foreach (string file in files)
            {
                OpenDocument(file);
            }
        }

        /// <summary>
        /// Load the localization strings
        /// </summary>
        private void LoadLocStringVal()
        {
            fileToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_FILE", DefaultLocalizationStrings.IDS_FILE);
            openToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_OPEN", DefaultLocalizationStrings.IDS_OPEN);
            sendToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_SEND", DefaultLocalizationStrings.IDS_SEND);
            exitToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_EXIT", DefaultLocalizationStrings.IDS_EXIT);
            editToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_EDIT", DefaultLocalizationStrings.IDS_EDIT);
            undoToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_UNDO", DefaultLocalizationStrings.IDS_UNDO);
            deletePagesToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_DELETE_PAGES", DefaultLocalizationStrings.IDS_DELETE_PAGES);
            selectAllToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_SELECT_ALL", DefaultLocalizationStrings.IDS_SELECT_ALL);
            toolsToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_TOOLS", DefaultLocalizationStrings.IDS_TOOLS);
            arrangePagesToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_ARRANGE_PAGES", DefaultLocalizationStrings.IDS_ARRANGE_PAGES);
            helpToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_HELP", DefaultLocalizationStrings.IDS_HELP);
            aboutToolStripMenuItem.Text = m_iniFile.IniReadValue("STRINGS", "IDS_ABOUT", DefaultLocalizationStrings.IDS_ABOUT);
        }

        /// <summary>
        /// Opens file in a new document window titled with the file's name, one page tile per
        /// page.
        /// </summary>
        public Childwindow OpenDocument(string file)
        {
            Childwindow child = new Childwindow();
            child.MdiParent = this;
            child.Text = Path.GetFileName(file);
            child.Show();
            child.LoadPages(file);
            updatemainEditmenu();
            return child;
        }

        /// <summary>
        /// Enables the Edit and Tools items that have something to act on in the active document.
        /// </summary>
        public void updatemainEditmenu()
        {
            Childwindow child = ActiveMdiChild as Childwindow;
            bool hasPages = (child != null) && (child.listOfusercntl.Count > 0);
            deletePagesToolStripMenuItem.Enabled = hasPages && (child.selectedControls.Count > 0);
            selectAllToolStripMenuItem.Enabled = hasPages;
            arrangePagesToolStripMenuItem.Enabled = hasPages;
            undoToolStripMenuItem.Enabled = m_UndoObj.IsUndoPossible();
        }

        private void ScanApplication_MdiChildActivate(object sender, EventArgs e)
        {
            updatemainEditmenu();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sSupported = m_iniFile.IniReadValue("STRINGS", "IDS_SUPPORTED_IMAGE_FILE", DefaultLocalizationStrings.IDS_SUPPORTED_IMAGE_FILE);
            string sTiff = m_iniFile.IniReadValue("STRINGS", "IDS_TIFF", DefaultLocalizationStrings.IDS_TIFF);
            string sJpeg = m_iniFile.IniReadValue("STRINGS", "IDS_JPEG", DefaultLocalizationStrings.IDS_JPEG);
            string sPng = m_iniFile.IniReadValue("STRINGS", "IDS_PNG", DefaultLocalizationStrings.IDS_PNG);
            string sBmp = m_iniFile.IniReadValue("STRINGS", "IDS_BMP", DefaultLocalizationStrings.IDS_BMP);
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = m_iniFile.IniReadValue("STRINGS", "IDS_FILTER", DefaultLocalizationStrings.IDS_FILTER);
                dialog.Filter = string.Format("{0}|*.tif;*.tiff;*.jpg;*.jpeg;*.png;*.bmp|{1}|*.tif;*.tiff|{2}|*.jpg;*.jpeg|{3}|*.png|{4}|*.bmp",
                    sSupported, sTiff, sJpeg, sPng, sBmp);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenDocument(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Mails a copy of each page of the active document, in page order, through the
        /// configured mail program.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Childwindow child = ActiveMdiChild as Childwindow;
            if ((child == null) || (child.listOfusercntl.Count == 0))
            {
                MessageBox.Show(m_iniFile.IniReadValue("STRINGS", "IDS_NO_IMG_FILE_SEND", DefaultLocalizationStrings.IDS_NO_IMG_FILE_SEND),
                    GlobalErrorString.ERROR_WINDOW_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            MapiMailMessage mail = new MapiMailMessage(child.DocumentName,
                m_iniFile.IniReadValue("STRINGS", "IDS_DOC_SOLVIMEX_APP", DefaultLocalizationStrings.IDS_DOC_SOLVIMEX_APP));
            // Cleanup deletes the attached files once they are sent, so the pages go as copies.
            for (int i = 0; i < child.listOfusercntl.Count; ++i)
            {
                string copy = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1}{2}",
                    Path.GetFileNameWithoutExtension(child.DocumentName), i + 1, Childwindow.PageFileExtension));
                File.Copy(child.GetPageFile(child.listOfusercntl[i]), copy, true);
                mail.AddAttachment(copy);
            }
            mail.SetEmailClient(Win10.Instance.DefaultConfiguredMailApp);
            mail.ShowDialog(Handle);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_UndoObj.Undo();
            updatemainEditmenu();
        }

        private void deletePagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Childwindow child = ActiveMdiChild as Childwindow;
            if (child != null)
            {
                child.DeleteSelectedPages();
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Childwindow child = ActiveMdiChild as Childwindow;
            if (child != null)
            {
                child.SelectAllPages();
            }
        }

        private void arrangePagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Childwindow child = ActiveMdiChild as Childwindow;
            if (child == null)
            {
                return;
            }
            // The item is enabled only for a document with pages. Its handlers read the document through Owner.ActiveMdiChild.
            using (ArrangePageWindow arrangePageWindow = new ArrangePageWindow(child, child.listOfusercntl))
            {
                arrangePageWindow.ShowDialog(this);
            }
            updatemainEditmenu();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (HelpAboutForm about = new HelpAboutForm())
            {
                about.ShowDialog(this);
            }
        }
    }
}
