using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// 142 (TorraNex) on cases put into a sample: its window is made as Program makes it, with its settings pointed at
// the sample, temp folders and the ValdeRa listener stand-in (stubs/ValdeRa, started here on a free port), and its
// Load run; the polling pass then exports the approved case, converts it to GJXDM and publishes it encrypted.
public class TorraNexTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly string Output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

    static void AddCase(Sample sample, string caseNumber)
    {
        sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
        using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT"), " ", false))
        {
            var incident = new Incident { IncidentNum = caseNumber, IncidentDate = "20240105", CreatedDate = "20240105", ApprovalDate = "20240110" };
            Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
        }
        using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
        {
            var submit = new Submit { SubmissionId = "S" + caseNumber, SubmissionType = "13", TransactionType = "0", TransactionStatus = "0", Casenumber = caseNumber, CaseType = "1", CreatedDate = DateTime.Now.ToString("yyyyMMdd"), CreatedTime = "0900" };
            Assert.Equal(BtrStatus.OK, submissions.Insert(ref submit));
        }
    }

    static string Status(Sample sample, string submissionId)
    {
        using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
        {
            var submit = new Submit { SubmissionId = submissionId };
            submissions.GetEqual(ref submit, 0);
            return submit.TransactionStatus.Trim();
        }
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Runs one polling pass of the window, approval rule on, publishing to listenerUrl. With a submission to wait for,
    /// the rule is saved as the TorraNex record through the program's ZalveroSettings, Load starts the service by
    /// itself, and the pass ends when that submission has left pending.
    /// </summary>
    static void Poll(Sample sample, string listenerUrl, string startedFor = null)
    {
        string work = Path.Combine(sample.Folder, "work") + "/";
        foreach (string folder in new[] { "export", "generic", "result", "logs" })
        {
            Directory.CreateDirectory(work + folder);
        }
        var settings = (SettingsBase)typeof(TorraNex.Forms.frmContainer).Assembly.GetType("TorraNex.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["RMSPath"] = sample.Folder + "/";
        settings["ExportPath"] = work + "export/";
        settings["ZALVEROGenericSource"] = work + "generic/";
        settings["DestinationPath"] = work + "result/";
        settings["LogPath"] = work + "logs/";
        settings["XMLRulesSource"] = Output + "XML Rules/XMLParseRules.xml";
        settings["XSLTRulesSource"] = Output + "XSLT Rules/GJXDM.xslt";
        settings["TorraNex_ValdeRaWebServiceEncrypted_Listener"] = listenerUrl;
        var cmn = (SettingsBase)typeof(SelsaNia.SelsaNia).Assembly.GetType("SelsaNia.Properties.Settings").GetProperty("Default").GetValue(null);
        cmn["CMNPath"] = sample.Folder + "/COMMON/";
        cmn["CMNDataPath"] = sample.Folder + "/COMMON/DATA/";

        if (startedFor != null)
        {
            using (var torraNex = new TorraNex.Utility.ZalveroSettings())
            {
                torraNex.StartTime = "12:00 AM";
                torraNex.EndTime = "11:59 PM";
                torraNex.PollingInterval = 5;
                torraNex.SubmissionByApproval = true;
                torraNex.Save();
            }
        }
        using (var form = new TorraNex.Forms.frmContainer())
        {
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            // An error box at Load would wait for a click: the timer closes it, and the test fails on the closed window.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList()) dialog.Close(); };
            timer.Start();
            form.GetType().GetMethod("frmContainer_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
            timer.Stop();
            if (startedFor != null)
            {
                // The window stays open, and its worker polls: wait (pumping its log messages) for the case to leave pending.
                for (int i = 0; Status(sample, startedFor) == "0" && i < 600; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.False(form.IsDisposed);
                form.GetType().GetMethod("StopService", Private).Invoke(form, new object[] { string.Empty });
                return;
            }
            var configuration = form.GetType().GetField("usrConfiguration1", Private).GetValue(form);
            foreach (var rule in new (string, object)[] { ("StartTime", "12:00 AM"), ("EndTime", "11:59 PM"), ("PollingInterval", 0), ("SubmissionByApproval", true), ("SubmissionByTimePeriod", false) })
            {
                configuration.GetType().GetProperty(rule.Item1).SetValue(configuration, rule.Item2);
            }
            form.GetType().GetField("m_pollingEnabled", Private).SetValue(form, true);
            form.GetType().GetMethod("ProcessSubmission", Private).Invoke(form, new object[] { string.Empty });
        }
    }

    [Fact]
    public void PollingPublishesTheApprovedCaseEncryptedAsGjxdmToTheListener()
    {
        using (var sample = new Sample())
        {
            AddCase(sample, "24-0101");
            string received = Path.Combine(sample.Folder, "received");
            int port = FreePort();
            var listener = Process.Start(new ProcessStartInfo("mono", $"\"{Output}ValdeRa.exe\" {port} \"{received}\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            try
            {
                listener.StandardOutput.ReadLine();
                Poll(sample, $"http://127.0.0.1:{port}/Listener.asmx");
            }
            finally
            {
                listener.StandardInput.Close();
                listener.WaitForExit(5000);
            }

            string published = File.ReadAllText(Directory.GetFiles(received).Single());
            Assert.Contains("<j:ID>PA00000</j:ID>", published);
            Assert.Contains("<j:ID>24-0101</j:ID>", published);
            Assert.Equal("2", Status(sample, "S24-0101"));
        }
    }

    [Fact]
    public void AConfiguredInstallStartsAtLoadAndPublishesTheApprovedCase()
    {
        using (var sample = new Sample())
        {
            AddCase(sample, "24-0103");
            string received = Path.Combine(sample.Folder, "received");
            int port = FreePort();
            var listener = Process.Start(new ProcessStartInfo("mono", $"\"{Output}ValdeRa.exe\" {port} \"{received}\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            try
            {
                listener.StandardOutput.ReadLine();
                Poll(sample, $"http://127.0.0.1:{port}/Listener.asmx", "S24-0103");
            }
            finally
            {
                listener.StandardInput.Close();
                listener.WaitForExit(5000);
            }

            Assert.Equal("2", Status(sample, "S24-0103"));
            Assert.Contains("<j:ID>24-0103</j:ID>", File.ReadAllText(Directory.GetFiles(received).Single()));
        }
    }

    // The document is compressed and encrypted as the window publishes it and opened as the listener opens it (131):
    // accented letters come back as they were.
    [Fact]
    public void PublishedDocumentKeepsItsAccentedLetters()
    {
        int keyIndex;
        byte[] iv;
        string document = "<j:PersonSurName>Pe\u00f1a</j:PersonSurName><j:PersonGivenName>Jos\u00e9</j:PersonGivenName>";
        string sent = new Rallezo.CompressionEncryption.Encrypt().CompressAndEncrypt(document, out keyIndex, out iv);
        Assert.Equal(document, new Rallezo.CompressionEncryption.Decrypt().DecryptAndDecompress(sent, keyIndex, Convert.ToBase64String(iv)));
    }

    [Fact]
    public void AnUnreachableListenerFailsTheSubmission()
    {
        using (var sample = new Sample())
        {
            AddCase(sample, "24-0102");

            Poll(sample, $"http://127.0.0.1:{FreePort()}/Listener.asmx");

            Assert.Equal("3", Status(sample, "S24-0102"));
        }
    }
}
