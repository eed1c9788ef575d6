/*
 * Tests the Send menu command and the lookup of the default mail program. The mail program runs on
 * its own thread, so the first test polls until the outbox exists and the per-page temporary
 * copies are gone. It then checks the recorded message and each attached page's colour. The
 * registry test writes a value to the current user's hive and a setting to the settings file, and
 * removes both in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EVLAVEL;
using Microsoft.Win32;
using Xunit;

namespace EVLAVEL.Tests
{
    public class MailTests
    {
        [Fact]
        public void SendMailsACopyOfEachPageInPageOrder()
        {
            string outbox = Path.Combine(TestDocuments.NewFolder(), "outbox");
            // Sent mail is looked for under the folder this variable names, so each test points it
            // at a fresh folder.
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            using (ScanApplication app = TestDocuments.Open(TestDocuments.Tiff(2)))
            {
                app.sendToolStripMenuItem.PerformClick();
                // The mail program runs on its own thread; Cleanup deletes the copies after it.
                for (int wait = 0; wait < 100 && (!Directory.Exists(outbox) || Directory.GetFiles(Path.GetTempPath(), "2pages_*.tif").Any()); ++wait)
                {
                    Thread.Sleep(100);
                }
                // Each sent message is one subfolder, and Single fails if none or several were
                // written.
                string sent = Directory.GetDirectories(outbox).Single();
                Assert.Equal(new[]
                {
                    "Subject: 2pages.tif",
                    "Body: " + DefaultLocalizationStrings.IDS_DOC_SOLVIMEX_APP,
                    "Attachment: 2pages_1.tif",
                    "Attachment: 2pages_2.tif"
                }, File.ReadAllLines(Path.Combine(sent, "message.txt")));
                // Attachments must be the split pages in page order, sampled at pixel (10, 10).
                // Colors(1, 2) gives red, then the darker green.
                Assert.Equal(TestDocuments.Colors(1, 2), new[] { "2pages_1.tif", "2pages_2.tif" }.Select(name =>
                {
                    using (Bitmap page = new Bitmap(Path.Combine(sent, name)))
                    {
                        return page.GetPixel(10, 10).ToArgb();
                    }
                }));
                Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "2pages_*.tif"));
            }
        }

        [Fact]
        public void SendWithNoDocumentSaysSoAndMailsNothing()
        {
            string outbox = Path.Combine(TestDocuments.NewFolder(), "outbox");
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
            using (ScanApplication app = TestDocuments.Open())
            {
                // Closing the box lets the menu handler return, and exactly one box must have
                // appeared.
                Form[] shown = TestDocuments.AnswerModalBoxes(app.sendToolStripMenuItem.PerformClick, box => box.Close());
                Assert.Equal(DefaultLocalizationStrings.IDS_NO_IMG_FILE_SEND, TestDocuments.MessageOf(shown.Single()));
            }
            // Either no outbox was created or it holds nothing.
            Assert.False(Directory.Exists(outbox) && Directory.EnumerateFileSystemEntries(outbox).Any());
        }

        [Fact]
        public void TheDefaultMailProgramIsReadFromTheCurrentUsersRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DefaultLocalizationStrings.IDS_MAILTO_REG_PATH))
            {
                key.SetValue("", "Test Mail");
                try
                {
                    Assert.Equal("Test Mail", Win10.Instance.DefaultConfiguredMailApp);
                }
                finally
                {
                    // Only the default value is removed; the key created above stays.
                    key.DeleteValue("");
                }
            }

            // A longer mail path in the settings is read up to the 499 characters that the buffer holds.
            File.WriteAllText(TestDocuments.IniFile, "[STRINGS]\r\nIDS_MAILTO_REG_PATH=" + new string('m', 600) + "\r\n");
            try
            {
                // A separate instance is built through the non-public constructor so that it reads
                // the settings file just written.
                Win10 win10 = (Win10)Activator.CreateInstance(typeof(Win10), true);
                // The subkey is only reachable through the private _regVar field.
                RegistryUtil registry = (RegistryUtil)typeof(Win10).GetField("_regVar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(win10);
                Assert.Equal(new string('m', 499), registry.SubKey);
            }
            finally
            {
                File.Delete(TestDocuments.IniFile);
            }
        }
    }
}
