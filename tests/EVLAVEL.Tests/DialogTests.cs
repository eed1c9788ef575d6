/*
 * Drives modal dialogs by running an action and answering, in a callback, each box the action
 * shows. It covers the about box reached through the Help menu, and a MessageBoxEx answered by a
 * button, by Escape or by closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVLAVEL;
using Xunit;

namespace EVLAVEL.Tests
{
    public class DialogTests
    {
        [Fact]
        public void HelpAboutShowsTheVersionModallyUntilOk()
        {
            using (ScanApplication app = TestDocuments.Open())
            {
                string[] versionTexts = null;
                // The menu items are found by the Name values the designer assigns them.
                ToolStripItem about = ((ToolStripMenuItem)app.menuStrip1.Items["helpToolStripMenuItem"]).DropDownItems["aboutToolStripMenuItem"];
                Form[] shown = TestDocuments.AnswerModalBoxes(about.PerformClick, box =>
                {
                    // Single fails the test unless exactly one control, searched through nested
                    // controls, bears each name.
                    versionTexts = new[] { "Version", "VersionNumber" }.Select(name => box.Controls.Find(name, true).Single().Text).ToArray();
                    ((Button)box.Controls.Find("OK", true).Single()).PerformClick();
                });
                Assert.IsType<HelpAboutForm>(shown.Single());
                // The version caption is IDS_NEEDEDVERSION followed by " :".
                Assert.Equal(new[] { DefaultLocalizationStrings.IDS_NEEDEDVERSION + " :", "1.1.2.0" }, versionTexts);
            }
        }

        /// <summary>
        /// Shows a box with the standard OK button and a Retry button, answered by answer.
        /// </summary>
        static string ShowMessageBoxEx(Action<MessageBoxEx> answer)
        {
            MessageBoxEx messageBox = MessageBoxExManager.CreateMessageBox("test");
            messageBox.Message = "Message";
            messageBox.AddButtons(MessageBoxExButtons.Ok);
            MessageBoxExButton retry = new MessageBoxExButton();
            retry.Text = "Retry";
            retry.Value = "RETRY";
            messageBox.AddButton(retry);
            string result = null;
            // Show blocks until the box is answered, so the result is stored inside the action and
            // read only after the box has gone.
            TestDocuments.AnswerModalBoxes(delegate { result = messageBox.Show(); }, box => answer((MessageBoxEx)box));
            return result;
        }

        static void Click(MessageBoxEx messageBox, string buttonText)
        {
            // The buttons sit in the box's one FlowLayoutPanel and are picked by their caption.
            messageBox.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Button>().Single(b => b.Text == buttonText).PerformClick();
        }

        [Fact]
        public void MessageBoxExReturnsTheClickedButtonsValueElseTheCancelButtons()
        {
            Assert.Equal("RETRY", ShowMessageBoxEx(box => Click(box, "Retry")));
            // Escape, sent through ProcessDialogKey, and closing the window both yield Ok, the
            // box's only standard button.
            Assert.Equal(MessageBoxExResult.Ok, ShowMessageBoxEx(box => TestDocuments.Raise(box, "ProcessDialogKey", Keys.Escape)));
            Assert.Equal(MessageBoxExResult.Ok, ShowMessageBoxEx(box => box.Close()));
        }
    }
}
