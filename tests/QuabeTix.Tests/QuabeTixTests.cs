using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuabeTix;
using Solrara;
using Xunit;

namespace QuabeTix.Tests
{
    /// <summary>
    /// 019 QuabeTix: the tray window loaded with its settings pointed at temp folders, the shipped XSLT rules and the
    /// SOLRARA stand-in (stubs/QuabeTix) on a free port of 127.0.0.1.
    /// </summary>
    public class QuabeTixTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        private static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string _root = Path.Combine(Path.GetTempPath(), "quabetix" + Guid.NewGuid().ToString("N"));
        private readonly SolraraService _solrara;
        private readonly SettingsBase _settings = (SettingsBase)typeof(frmContainer).Assembly.GetType("QuabeTix.My.MySettings").GetField("Default", Private).GetValue(null);

        public QuabeTixTests()
        {
            foreach (var folder in new[] { "Source", "Generic", "Destination", "COMMON" })
                Directory.CreateDirectory(Path.Combine(_root, folder));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _solrara = new SolraraService(port, null);
            _settings["CMNPath"] = _settings["CMNDataPath"] = Path.Combine(_root, "COMMON") + "/";
            _settings["ZALVEROGenericSource"] = Path.Combine(_root, "Generic");
            _settings["XSLTRulesSource"] = Path.Combine(Output, "XSLT Rules", "SOLRARA.xslt");
            _settings["SourcePath"] = Path.Combine(_root, "Source");
            _settings["DestinationPath"] = Path.Combine(_root, "Destination");
            // The size limit is the setting's own default.
            _settings["GZipMaximumFileSize"] = long.Parse((string)_settings.Properties["GZipMaximumFileSize"].DefaultValue);
            _settings["EnableGZip"] = _settings["EnableFTP"] = false;
            _settings["Username"] = "jdoe";
            _settings["Password"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("secret"));
            _settings["AgencyORI"] = "VA0010000";
            foreach (var service in new[] { "Upload", "Admin", "Search", "Detail" })
                _settings[service + "WebServiceURL"] = _solrara.Url + (service == "Admin" ? "Administrative" : service) + ".asmx";
        }

        public void Dispose()
        {
            _solrara.Dispose();
            if (File.Exists(_root + "/pg/data/postmaster.pid")) Run(PgBin + "pg_ctl", "-D " + _root + "/pg/data -m immediate -w stop", true);
            // rm, as a name with a backslash is mapped by MONO_IOMAP.
            System.Diagnostics.Process.Start("rm", "-rf " + _root).WaitForExit();
        }

        private static readonly string PgBin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d).Last() + "/bin/";

        // asNobody: initdb and postgres refuse root. A daemon (pg_ctl start) gets no pipes, which it would hold open.
        private static void Run(string exe, string args, bool asNobody = false, bool daemon = false)
        {
            bool root = Environment.UserName == "root";
            var start = new System.Diagnostics.ProcessStartInfo(asNobody && root ? "runuser" : exe, asNobody && root ? "-u nobody -- " + exe + " " + args : args)
            { UseShellExecute = false, RedirectStandardOutput = !daemon, RedirectStandardError = !daemon, WorkingDirectory = "/tmp" };
            using (var p = System.Diagnostics.Process.Start(start))
            {
                string output = daemon ? "" : p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, exe + " " + args + ": " + output);
            }
        }

        /// <summary>A private PostgreSQL holding 019's Database/QuabeTix.sql, named by the ConnectionString setting.</summary>
        private void StartDatabase()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string dir = _root + "/pg";
            Directory.CreateDirectory(dir);
            if (Environment.UserName == "root") Run("chown", "nobody " + dir);
            Run(PgBin + "initdb", "-D " + dir + "/data -U postgres -A trust", true);
            Run(PgBin + "pg_ctl", "-D " + dir + "/data -o \"-h 127.0.0.1 -p " + port + " -k " + dir + "\" -l " + dir + "/log -w start", true, true);
            Run(PgBin + "psql", "-v ON_ERROR_STOP=1 -h 127.0.0.1 -p " + port + " -U postgres -d postgres -f " + Path.Combine(Output, "..", "..", "..", "..", "..", "019_QuabeTix", "Database", "QuabeTix.sql"));
            _settings["ConnectionString"] = "Host=127.0.0.1:" + port + ";ServerDSN=postgres;User ID=postgres;Password=";
        }

        private static object Field(object owner, string name)
        {
            var type = owner.GetType();
            var property = type.GetProperty(name, Private);
            return property != null ? property.GetValue(owner) : type.GetField(name, Private).GetValue(owner);
        }

        private static void Click(object control, string handler)
        {
            control.GetType().GetMethod(handler, Private).Invoke(control, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Pumps the window's messages (the program writes through Invoke from its threads) until done.</summary>
        private static void Until(Func<bool> done)
        {
            for (int i = 0; !done(); i++)
            {
                Assert.True(i < 400, "timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private frmContainer Load()
        {
            var form = new frmContainer();
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            typeof(frmContainer).GetMethod("frmContainer_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
            return form;
        }

        private static readonly string Suspect = "\u00fbSUSPECT1," + "123456789".PadRight(20) + "001" + "SMITH".PadRight(20) + "JOHN", Offense = "\u00fbOFFENSE,18.2-95 LARCENY";

        /// <summary>
        /// Starts auto upload in the loaded window and drops an RMS export into the watched folder: the same warrant
        /// case twice (the export's records are fixed width), or a case of the records given. The working database is
        /// started first.
        /// </summary>
        private frmContainer DropExport(params string[] records)
        {
            // The watcher is handed the folder with a trailing backslash, which Mono keeps as part of the name: the
            // watched folder bears that name, and the folder's own name is a link to it.
            Directory.Delete(Path.Combine(_root, "Source"));
            System.Diagnostics.Process.Start("sh", "-c \"cd '" + _root + "' && mkdir 'Source\\' && ln -s 'Source\\' Source\"").WaitForExit();
            StartDatabase();
            var form = Load();
            Click(Field(form, "usrConfiguration1"), "StartUploadLabel_Click");
            if (records.Length == 0) records = new[] { "\u00fbWARRANT,W26-0042", Suspect, Offense };
            string warrantCase = "FILETYPE=WA\r\n" + string.Join("\r\n", records.Select(r => r.PadRight(400))) + "\r\n[FOOTER]\r\n";
            // Written beside the folder and moved in whole, so the watcher never sees it half written.
            File.WriteAllText(Path.Combine(_root, "WA0001.txt"), "NUMBEROFRECORDS=2\r\n" + warrantCase + warrantCase);
            File.Move(Path.Combine(_root, "WA0001.txt"), Path.Combine(_root, "Source", "WA0001.txt"));
            return form;
        }

        /// <summary>
        /// Auto upload: the export dropped into the watched folder is converted to XML, transformed and uploaded to the
        /// SOLRARA Upload service with the credentials of the settings. The working database gives the warrant met
        /// again in the same file its first source ID, marked repeated.
        /// </summary>
        [Fact]
        public void WatchedExportIsConvertedAndUploaded()
        {
            using (DropExport())
            {
                Until(() => _solrara.Received.Count > 0);
                var upload = _solrara.Received.Single();
                Assert.Equal("VA0010000|WA0001.xml|2", upload.Ori + "|" + upload.FileName + "|" + upload.Cases);
                var warrants = new System.Xml.XmlDocument();
                warrants.LoadXml(upload.Text);
                Assert.Equal("act|W26-0042|Warrant False W26-0042 SMITH;act|W26-0042|Warrant True W26-0042 SMITH", string.Join(";",
                    warrants.SelectNodes("/Cases/Case/WARRANT").Cast<System.Xml.XmlElement>().Select(w => w.GetAttribute("SourceIDText") + " " + w.GetAttribute("IsRepeated") + " " + w["WARRANTNUM"].InnerText + " " + w.SelectSingleNode("SUSPECT1/LASTNAME").InnerText)));
            }
        }

        /// <summary>A case whose last record is a narrative, last in the file too, is converted and uploaded.</summary>
        [Fact]
        public void ExportEndingInANarrativeIsUploaded()
        {
            using (DropExport("\u00fbWARRANT,W26-0042", Suspect, Offense, "\u00fbNARR,W26-0042\r\nSeen leaving the store."))
            {
                Until(() => _solrara.Received.Count > 0);
                Assert.Equal(2, _solrara.Received.Single().Cases);
            }
        }

        /// <summary>Each WARRANT record of a case gives a WARRANT element of the case; the sections go in the last.</summary>
        [Fact]
        public void TwoWarrantsOfACaseAreWrittenSideBySide()
        {
            using (DropExport("\u00fbWARRANT,W26-0042", "\u00fbWARRANT,W26-0043", Suspect, Offense))
            {
                Until(() => _solrara.Received.Count > 0);
                var warrants = new System.Xml.XmlDocument();
                warrants.LoadXml(_solrara.Received.Single().Text);
                Assert.Equal("W26-0042 ;W26-0043 SMITH;W26-0042 ;W26-0043 SMITH", string.Join(";", warrants.SelectNodes("/Cases/Case/WARRANT").Cast<System.Xml.XmlElement>()
                    .Select(w => w["WARRANTNUM"].InnerText + " " + w.SelectSingleNode("SUSPECT1/LASTNAME")?.InnerText)));
            }
        }

        /// <summary>A person with no employer is known by his own details, not with the work phone of the person before.</summary>
        [Fact]
        public void PersonWithoutEmployerGetsHisOwnMasterNameID()
        {
            string person = "\u00fbPERSONS," + "".PadRight(171);
            using (DropExport("\u00fbWARRANT,W26-0042", Suspect, Offense, person + "111111111".PadRight(32) + "ACME".PadRight(25) + "5405551234", person + "222222222"))
            {
                Until(() => _solrara.Received.Count > 0);
                var warrants = new System.Xml.XmlDocument();
                warrants.LoadXml(_solrara.Received.Single().Text);
                string hash = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("222222222")).Select(b => b.ToString("X2")));
                Assert.Equal("per|" + hash + "|WIT", ((System.Xml.XmlElement)warrants.SelectNodes("/Cases/Case[1]/WARRANT/PERSONS/WITNESSSOURCETEXTID")[1]).GetAttribute("SourceIDText"));
            }
        }

        /// <summary>
        /// With GZip on, a converted file over the maximum size is compressed and sent to the FTP address instead of the
        /// web service; its name is shown on the web-service screen as the last uploaded file.
        /// </summary>
        [Fact]
        public void OversizeExportIsZippedAndSentByFtp()
        {
            using (var ftp = new FtpReceiver(0, Path.Combine(_root, "ftp")))
            {
                _settings["EnableGZip"] = _settings["EnableFTP"] = true;
                _settings["GZipMaximumFileSize"] = 100L;
                _settings["FTPDestinationAddress"] = "ftp://127.0.0.1:" + ftp.Port + "/incoming";
                using (var form = DropExport())
                {
                    var lastUploaded = (TextBox)Field(Field(form, "UsrSOLRARAWebServices1"), "UploadQueryFilenameTextBox");
                    Until(() => lastUploaded.Text == "WA0001.gz");
                    Assert.Equal("incoming/WA0001.gz", ftp.Stored.Single());
                    using (var zip = new System.IO.Compression.GZipStream(File.OpenRead(Path.Combine(_root, "ftp", "incoming", "WA0001.gz")), System.IO.Compression.CompressionMode.Decompress))
                        Assert.Contains("<WARRANTNUM>W26-0042</WARRANTNUM>", new StreamReader(zip).ReadToEnd());
                    Assert.Empty(_solrara.Received);
                }
            }
        }

        /// <summary>The web-service screen: Test on a service shows the service's answer to the saved credentials.</summary>
        private string TestService(string service)
        {
            using (var form = Load())
            {
                var screen = Field(form, "UsrSOLRARAWebServices1");
                ((ComboBox)Field(screen, "CommonQueryComboBox")).Text = service;
                Click(screen, "CommonQueryTestButton_Click");
                var results = (TextBox)Field(screen, "CommonResultsTextBox");
                Until(() => results.Text.Contains("Message:"));
                return results.Text;
            }
        }

        [Fact]
        public void TestScreenShowsTheUploadServiceAnswer()
        {
            string text = TestService("Upload");
            Assert.Contains("Upload Service" + Environment.NewLine, text);
            Assert.Contains("Message: Upload service: connected as jdoe for VA0010000", text);
        }

        [Fact]
        public void ProviderListShowsTheAgenciesThatUploaded()
        {
            var upload = new QuabeTix.UploadService.Upload { Url = _solrara.Url + "Upload.asmx" };
            upload.SOLRARACredentialsValue = new QuabeTix.UploadService.SOLRARACredentials { Username = "asmith", Password = "x", ORINumber = "VA0020000" };
            upload.FileUpload(Encoding.UTF8.GetBytes("<Cases><Case /><Case /></Cases>"), "IN1.xml");
            using (var form = Load())
            {
                var screen = Field(form, "UsrSOLRARAWebServices1");
                Click(screen, "AdminGetProviderListButton_Click");
                var providers = (ListView)Field(screen, "AdminResponseListView");
                Until(() => providers.Items.Count > 0);
                var row = providers.Items.Cast<ListViewItem>().Single();
                Assert.Equal("VA0020000 2 0", row.Text + " " + row.SubItems[2].Text + " " + row.SubItems[3].Text);
            }
        }
    }
}
