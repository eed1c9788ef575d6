/*
 * Checks that localised strings come from the settings file beside the program and otherwise fall
 * back to built-in defaults. It tests this both through InitINIFile.IniReadValue directly and
 * through the menu texts of a new ScanApplication.
 */
using System;
using System.Collections;
using System.IO;
using EVLAVEL;
using Xunit;

namespace EVLAVEL.Tests
{
    /// <summary>
    /// xUnit disposes each test's instance afterwards, so the settings file written here cannot
    /// carry over into other tests.
    /// </summary>
    public class LocalisationTests : IDisposable
    {
        readonly string m_iniFile = TestDocuments.IniFile;

        public void Dispose()
        {
            File.Delete(m_iniFile);
        }

        [Fact]
        public void StringsComeFromTheIniFileBesideTheProgramElseFromTheDefaults()
        {
            InitINIFile iniFile = new InitINIFile();
            // With no file present, the default passed in is what comes back.
            File.Delete(m_iniFile);
            Assert.Equal("&File", iniFile.IniReadValue("STRINGS", "IDS_FILE", DefaultLocalizationStrings.IDS_FILE));

            // Section and key match despite case and padding, and the value is trimmed and
            // unquoted. The same key under another section is ignored.
            File.WriteAllText(m_iniFile, "; translation\r\n[OTHER]\r\nIDS_FILE=Autre\r\n[strings]\r\n  ids_file = Fichier \r\nIDS_EDIT=\"Édition\"\r\n");
            Assert.Equal("Fichier", iniFile.IniReadValue("STRINGS", "IDS_FILE", DefaultLocalizationStrings.IDS_FILE));
            Assert.Equal("Édition", iniFile.IniReadValue("STRINGS", "IDS_EDIT", DefaultLocalizationStrings.IDS_EDIT));
            Assert.Equal("&Tools", iniFile.IniReadValue("STRINGS", "IDS_TOOLS", DefaultLocalizationStrings.IDS_TOOLS));
            File.WriteAllText(m_iniFile, "[STRINGS]\r\nIDS_TOOLS=" + new string('T', 60000) + "\r\n");
            // From a value of 60000 characters, only the first 49999 come back.
            Assert.Equal(new string('T', 49999), iniFile.IniReadValue("STRINGS", "IDS_TOOLS", DefaultLocalizationStrings.IDS_TOOLS));
            File.WriteAllText(m_iniFile, "[STRINGS]\r\nIDS_FILE=Fichier\r\n");
            // The menu texts are read when the window is built, so the file must be written before
            // this.
            using (ScanApplication app = new ScanApplication(new ArrayList()))
            {
                Assert.Equal("Fichier", app.menuStrip1.Items[0].Text);
                Assert.Equal("&Tools", app.menuStrip1.Items[2].Text);
            }
        }
    }
}
