/*
 * Shows the About dialog. The designer creates the labels, the constructor replaces some of their
 * text with INI translations or the built-in defaults, and OK closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace EVLAVEL
{
    /// <summary>
    /// A simple About dialog.
    /// </summary>
    public partial class HelpAboutForm : Form
    {
        public HelpAboutForm()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because the labels it sets are
            // created there.
            LoadLocStringVal();
        }

        /// <summary>
        /// Load the localization strings
        /// </summary>
        private void LoadLocStringVal()
        {
            InitINIFile inst = new InitINIFile();
            // The colon is added in code and not read from the INI, so translations hold only the
            // word.
            Version.Text = inst.IniReadValue("STRINGS", "IDS_NEEDEDVERSION", DefaultLocalizationStrings.IDS_NEEDEDVERSION) + " :";

            Copyright.Text = inst.IniReadValue("STRINGS", "IDS_COPYRIGHT", DefaultLocalizationStrings.IDS_COPYRIGHT);

            this.Text = inst.IniReadValue("STRINGS", "IDS_VERSION_INFORMATION", DefaultLocalizationStrings.IDS_VERSION_INFORMATION);

            LocalizeVersion.Text = inst.IniReadValue("STRINGS", "IDS_LOCALIZE_VERSION", DefaultLocalizationStrings.IDS_LOCALIZE_VERSION) + " :";
            // Labels this method does not set, such as AppName and SoftwareCopyright, keep their
            // designer text.
            LocalizeVerNum.Text = inst.IniReadValue("STRINGS", "IDS_LOCALIZE_VERSION_NO", DefaultLocalizationStrings.IDS_LOCALIZE_VERSION_NO);
        }

        /// <summary>
        /// OK button click - close the dialog
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
