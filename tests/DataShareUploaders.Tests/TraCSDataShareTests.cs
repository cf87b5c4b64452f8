using System;
using System.Configuration;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Xml;
using TraCS_Data_Share;
using TraCS_Data_Share.ZALVEROConvertToXML;
using Xunit;

namespace DataShareUploaders.Tests
{
    /// <summary>
    /// 091 TraCS Data Share: a TraCS export text file, as the folder watcher hands it to the conversion
    /// (watched folder + "\" + name; MONO_IOMAP=all maps the backslash), becomes XML by the shipped rules and
    /// then the ZALVERO generic file by the shipped XSLT.
    /// </summary>
    public class TraCSDataShareTests : IDisposable
    {
        private static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string _root = Path.Combine(Path.GetTempPath(), "tracs" + Guid.NewGuid().ToString("N"));

        public TraCSDataShareTests()
        {
            foreach (var folder in new[] { "Source", "Generic", "Destination" })
                Directory.CreateDirectory(Path.Combine(_root, folder));
        }

        public void Dispose()
        {
            // rm, as a name with a backslash is mapped by MONO_IOMAP.
            System.Diagnostics.Process.Start("rm", "-rf " + _root).WaitForExit();
        }

        private ZALVERO_XMLConversion NewConversion(string rulesFile)
        {
            return new ZALVERO_XMLConversion
            {
                XMLRulesFile = rulesFile,
                ZALVEROGenericFilePath = Path.Combine(_root, "Generic"),
                XSLTRulesFile = Path.Combine(Output, "XSLT Rules", "TraCSToZalvero.xslt"),
                CustomerXMLFilePath = Path.Combine(_root, "Destination"),
                DeleteFiles = "False"
            };
        }

        private string Convert(ZALVERO_XMLConversion conversion, string name, string text)
        {
            // TraCS on Windows writes its exports in the ANSI code page, Windows-1252.
            File.WriteAllText(Path.Combine(_root, "Source", name), text, System.Text.Encoding.GetEncoding(1252));
            string outcome = null;
            var done = new ManualResetEventSlim();
            conversion.Complete += file => { outcome = "done " + file; done.Set(); };
            conversion.ApplicationError += (sender, message) => { outcome = sender + ": " + message; done.Set(); };
            conversion.DoConversion(Path.Combine(_root, "Source") + @"\" + name);
            Assert.True(done.Wait(10000));
            return outcome;
        }

        /// <summary>
        /// The program's window, loaded on a sample with its settings pointed at the shipped rules and temp
        /// folders, started from its configuration pane: a TraCS export dropped into the watched folder comes out
        /// as the ZALVERO generic file.
        /// </summary>
        [Fact]
        public void ExportDroppedInTheWatchedFolderBecomesTheGenericFile()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            using (var sample = new Sample())
            {
                var settings = (SettingsBase)typeof(frmContainer).Assembly.GetType("TraCS_Data_Share.My.MySettings").GetField("Default", Private).GetValue(null);
                settings["RMSPath"] = sample.Folder + "/";
                settings["ZALVEROGenericSource"] = Path.Combine(_root, "Generic");
                settings["XMLRulesSource"] = Path.Combine(Output, "XML Rules", "TraCSParseRules.xml");
                settings["XSLTRulesSource"] = Path.Combine(Output, "XSLT Rules", "TraCSToZalvero.xslt");
                settings["SourcePath"] = Path.Combine(_root, "Source");
                settings["DestinationPath"] = Path.Combine(_root, "Destination");
                var selsaNia = (SettingsBase)typeof(SelsaNia.SelsaNia).Assembly.GetType("SelsaNia.Properties.Settings").GetProperty("Default").GetValue(null);
                selsaNia["CMNPath"] = sample.Folder + "/COMMON/";
                selsaNia["CMNDataPath"] = sample.Folder + "/COMMON/DATA/";

                // The watcher is handed the folder with a trailing backslash, which Mono keeps as part of the name: the
                // watched folder bears that name, and the folder's own name is a link to it.
                Directory.Delete(Path.Combine(_root, "Source"));
                System.Diagnostics.Process.Start("sh", "-c \"cd '" + _root + "' && mkdir 'Source\\' && ln -s 'Source\\' Source\"").WaitForExit();

                using (var form = new frmContainer())
                {
                    Assert.NotEqual(IntPtr.Zero, form.Handle);
                    typeof(frmContainer).GetMethod("frmContainer_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                    var configuration = typeof(frmContainer).GetProperty("usrConfiguration1", Private).GetValue(form);
                    configuration.GetType().GetMethod("StartUploadLabel_Click", Private).Invoke(configuration, new object[] { null, EventArgs.Empty });

                    // TraCS on Windows writes its exports in the ANSI code page, Windows-1252 (the record mark \u00fb is one byte).
                    File.WriteAllText(Path.Combine(_root, "Source", "CN20261201.txt"),
                        "[HEADER]\n" +
                        "\u00fbCITATIONNUMBER,A1234567\n" +
                        "\u00fbDRIVER,M\u00dcLLER              JOHN           19800101\n" +
                        "\u00fbVIOLATION,46.2-862    SPEEDING 70/55\n" +
                        "\u00fbACTIVITY TYPE,ISSUED\n" +
                        "[END DATA SUBMISSION]\n", System.Text.Encoding.GetEncoding(1252));
                    // The window logs through Invoke from the watcher's thread: its messages are pumped while waiting
                    // for the finished file.
                    var document = new XmlDocument();
                    for (int i = 0; ; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        try
                        {
                            document.Load(Path.Combine(_root, "Destination", "ticket20261201.xml"));
                            break;
                        }
                        catch (Exception) when (i < 100)
                        {
                            Thread.Sleep(100);
                        }
                    }
                    var record = document.SelectSingleNode("/ZALVERO/Record[@Type='CN']");
                    Assert.Equal("A1234567", record.SelectSingleNode("CitationNumber").InnerText);
                    Assert.Equal("M\u00dcLLER|JOHN|19800101", record.SelectSingleNode("Driver/LastName").InnerText + "|" +
                        record.SelectSingleNode("Driver/FirstName").InnerText + "|" + record.SelectSingleNode("Driver/DateOfBirth").InnerText);
                    Assert.Equal("SPEEDING 70/55", record.SelectSingleNode("Violation/Description").InnerText);
                }
            }
        }

        [Fact]
        public void ExportEndingOnARecordLineIsConverted()
        {
            var conversion = NewConversion(Path.Combine(Output, "XML Rules", "TraCSParseRules.xml"));
            // No "[END DATA SUBMISSION]" line: the file ends on an ordinary record.
            var outcome = Convert(conversion, "CN20261202.txt", "[HEADER]\n\u00fbCITATIONNUMBER,B7654321\n\u00fbVIOLATION,46.2-862    SPEEDING 70/55\n");

            Assert.Equal("done CN20261202.xml", outcome);
            var document = new XmlDocument();
            document.Load(Path.Combine(_root, "Destination", "ticket20261202.xml"));
            var record = document.SelectSingleNode("/ZALVERO/Record[@Type='CN']");
            Assert.Equal("B7654321", record.SelectSingleNode("CitationNumber").InnerText);
            Assert.Equal("SPEEDING 70/55", record.SelectSingleNode("Violation/Description").InnerText);
        }

        [Fact]
        public void MissingRulesFileIsReportedAsAnError()
        {
            var conversion = NewConversion(Path.Combine(_root, "missing.xml"));
            var outcome = Convert(conversion, "AC1.txt", "[HEADER]\n[END DATA SUBMISSION]\n");

            // The rules are loaded before the conversion's own error handling: the reader reports it.
            Assert.Equal("ZALVERO_FileReader: Could not find file \"" + Path.Combine(_root, "missing.xml") + "\"", outcome);
            Assert.False(File.Exists(Path.Combine(_root, "Destination", "accident1.xml")));
        }
    }
}
