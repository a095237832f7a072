/*
 * Exercises the config helpers against a small appSettings file that each test writes into the
 * application's startup folder, passing only the bare file name so that Helper resolves it there.
 * The load test checks lookups, and the save test rereads the XML directly to see which entries
 * changed.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MivaTro;
using Xunit;

namespace MivaTro.Tests
{
    public class HelperTests
    {
        private const string Config =
            "<configuration><appSettings>" +
            "<add key=\"CompanyName\" value=\"Acme\" />" +
            "<add key=\"Port\" value=\"8080\" />" +
            "</appSettings></configuration>";

        /// <summary>
        /// Overwrites any earlier copy, so each test starts from the same two entries.
        /// </summary>
        private static string WriteConfig(string fileName)
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, fileName), Config);
            return fileName;
        }

        [Fact]
        public void LoadAppConfig_ReadsValueByKeyIgnoringCase()
        {
            string file = WriteConfig("load.config");

            Assert.Equal("Acme", Helper.LoadAppConfig(file, "companyname"));
            // A key with no entry yields an empty string rather than an error, while a missing
            // file throws.
            Assert.Equal("", Helper.LoadAppConfig(file, "Missing"));
            Assert.Throws<FileNotFoundException>(() => Helper.LoadAppConfig("absent.config", "Port"));
        }

        [Fact]
        public void SaveAppConfig_RewritesOnlyTheMatchingEntry()
        {
            string file = WriteConfig("save.config");

            Helper.SaveAppConfig(file, "COMPANYNAME", "Globex");
            Helper.SaveAppConfig(file, "Missing", "x");

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Path.Combine(Application.StartupPath, file));
            XmlNodeList entries = xDoc.GetElementsByTagName("add");
            Assert.Equal(2, entries.Count);
            Assert.Equal("Globex", entries[0].Attributes["value"].Value);
            Assert.Equal("8080", entries[1].Attributes["value"].Value);
        }
    }
}
