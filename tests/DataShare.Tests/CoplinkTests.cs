using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Coplink_Interface.Forms;
using Coplink_Interface.Utility;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// 138 (Coplink Interface) on cases put into a sample: its window is made as Program makes it, with its settings
// pointed at the sample and at temp folders, and its Load run; the polling pass then picks the pending
// submissions, exports, converts and transforms the cases and hands each file to the SFTP upload (Chilkat's
// unlock refuses there, as the licence check stays in force).
public class CoplinkTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly string Output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

    static void SetSettings(string typeName, Assembly assembly, params string[] nameValues)
    {
        var settings = (SettingsBase)assembly.GetType(typeName).GetProperty("Default").GetValue(null);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            settings[nameValues[i]] = nameValues[i + 1];
        }
    }

    static object Field(object target, string name)
    {
        return target.GetType().GetField(name, Private).GetValue(target);
    }

    static object Call(object target, string method, params object[] arguments)
    {
        return target.GetType().GetMethods(Private).First(m => m.Name == method && m.GetParameters().Length == arguments.Length).Invoke(target, arguments);
    }

    static void AddCase(Sample sample, string caseNumber, string approvalDate, string createdDate)
    {
        using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT"), " ", false))
        {
            var incident = new Incident { IncidentNum = caseNumber, IncidentDate = "20240105", CreatedDate = createdDate, ApprovalDate = approvalDate };
            Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
        }
        using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
        {
            var submit = new Submit { SubmissionId = "S" + caseNumber, SubmissionType = "11", TransactionType = "0", TransactionStatus = "0", Casenumber = caseNumber, CaseType = "1", CreatedDate = DateTime.Now.ToString("yyyyMMdd"), CreatedTime = "0900" };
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

    /// <summary>
    /// Runs one polling pass of the window (made and loaded as Program does) with these rules on the sample's
    /// pending submissions; returns the names of the files handed to the upload.
    /// </summary>
    static string[] Poll(Sample sample, Dictionary<string, object> rules)
    {
        string work = Path.Combine(sample.Folder, "work") + "/";
        foreach (string folder in new[] { "export", "generic", "result", "logs" })
        {
            Directory.CreateDirectory(work + folder);
        }
        SetSettings("Coplink_Interface.Properties.Settings", typeof(frmContainer).Assembly,
            "RMSPath", sample.Folder + "/", "ExportPath", work + "export/", "ZALVEROGenericSource", work + "generic/",
            "DestinationPath", work + "result/", "LogPath", work + "logs/",
            "XMLRulesSource", Output + "XML Rules/XMLParseRules.xml", "XSLTRulesSource", Output + "XSLT Rules/PageTemplate.xslt");
        SetSettings("SelsaNia.Properties.Settings", typeof(SelsaNia.SelsaNia).Assembly,
            "CMNPath", sample.Folder + "/COMMON/", "CMNDataPath", sample.Folder + "/COMMON/DATA/");

        using (var form = new frmContainer())
        {
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            Call(form, "frmContainer_Load", form, EventArgs.Empty);
            var configuration = Field(form, "usrConfiguration1");
            rules["StartTime"] = "12:00 AM";
            rules["EndTime"] = "11:59 PM";
            rules["PollingInterval"] = 0;
            rules["HistoricalEndDate"] = "20241231";
            foreach (var setting in rules)
            {
                configuration.GetType().GetProperty(setting.Key).SetValue(configuration, setting.Value);
            }
            form.GetType().GetField("m_pollingEnabled", Private).SetValue(form, true);

            Call(form, "ProcessSubmission", string.Empty);
        }
        return Directory.GetFiles(work + "result");
    }

    [Fact]
    public void PollingSendsTheApprovedCaseAsCoplinkXmlAndLeavesTheUnapprovedOnePending()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            AddCase(sample, "24-0001", "20240110", "20240105");
            AddCase(sample, "24-0002", string.Empty, "20240105");

            string sent = Poll(sample, new Dictionary<string, object> { { "SubmissionByApproval", true }, { "SubmissionByTimePeriod", false } }).Single();

            // The upload names the file ORI_submission; Chilkat's unlock then refuses and the submission fails.
            Assert.EndsWith("/PA0000000_S24-0001.xml", sent);
            var xml = new XmlDocument();
            xml.Load(sent);
            Assert.Equal("PA00000", xml.DocumentElement.GetAttribute("ORI"));
            Assert.Equal("24-0001", xml.SelectSingleNode("/CoplinkSubmission/Case/Incident/IncidentNum").InnerText);
            Assert.Equal("0", Status(sample, "S24-0002"));
            Assert.Equal("3", Status(sample, "S24-0001"));
        }
    }

    /// <summary>
    /// A configured install (the Coplink record saved through the program's ZalveroSettings), its folders as the shipped
    /// .exe.config names them, under a work folder: Load starts the service by itself, and the approved case comes out
    /// in the destination folder and is handed to the SFTP upload.
    /// </summary>
    [Fact]
    public void AConfiguredInstallStartsAtLoadAndSendsTheApprovedCaseThroughTheShippedFolders()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            AddCase(sample, "24-0005", "20240110", "20240105");
            string work = Path.Combine(sample.Folder, "work") + "/";
            var shipped = ((ClientSettingsSection)ConfigurationManager.OpenExeConfiguration(Output + "Coplink_Interface.exe").GetSection("applicationSettings/Coplink_Interface.Properties.Settings")).Settings;
            foreach (string name in new[] { "ExportPath", "ZALVEROGenericSource", "DestinationPath", "LogPath" })
            {
                SetSettings("Coplink_Interface.Properties.Settings", typeof(frmContainer).Assembly, name, work + shipped.Get(name).Value.ValueXml.InnerText);
            }
            SetSettings("Coplink_Interface.Properties.Settings", typeof(frmContainer).Assembly, "RMSPath", sample.Folder + "/",
                "XMLRulesSource", Output + "XML Rules/XMLParseRules.xml", "XSLTRulesSource", Output + "XSLT Rules/PageTemplate.xslt");
            SetSettings("SelsaNia.Properties.Settings", typeof(SelsaNia.SelsaNia).Assembly,
                "CMNPath", sample.Folder + "/COMMON/", "CMNDataPath", sample.Folder + "/COMMON/DATA/");
            using (var coplink = new ZalveroSettings())
            {
                coplink.StartTime = "12:00 AM";
                coplink.EndTime = "11:59 PM";
                coplink.PollingInterval = 5;
                coplink.SubmissionByApproval = true;
                coplink.HostName = "127.0.0.1";
                coplink.PortNumber = 22;
                coplink.HistoricalStartDate = "20241231";
                coplink.Save();
            }

            using (var form = new frmContainer())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                // An error box at Load would wait for a click: the timer closes it, and the test fails on the closed window.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) => { foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.Close(); };
                timer.Start();
                Call(form, "frmContainer_Load", form, EventArgs.Empty);
                timer.Stop();
                for (int i = 0; Status(sample, "S24-0005") == "0" && i < 600; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.False(form.IsDisposed);
                Call(form, "StopService", string.Empty);
            }

            // Chilkat's unlock refuses the upload, and the submission fails.
            Assert.Equal(new[] { "PA0000000_S24-0005.xml" }, Directory.GetFiles(work + "Result XML").Select(Path.GetFileName));
            Assert.Equal("3", Status(sample, "S24-0005"));
        }
    }

    [Fact]
    public void ByTimePeriodOnlyACaseOlderThanTheDurationIsSent()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            AddCase(sample, "24-0003", string.Empty, DateTime.Now.AddDays(-40).ToString("yyyyMMdd"));
            AddCase(sample, "24-0004", string.Empty, DateTime.Now.AddDays(-5).ToString("yyyyMMdd"));

            string[] sent = Poll(sample, new Dictionary<string, object> { { "SubmissionByApproval", false }, { "SubmissionByTimePeriod", true }, { "DurationDays", 30 } });

            Assert.Equal(new[] { "PA0000000_S24-0003.xml" }, sent.Select(Path.GetFileName));
            Assert.Equal("0", Status(sample, "S24-0004"));
        }
    }

    [Fact]
    public void LoginTakesTheOperatorWithHisPasswordAndRefusesAWrongOne()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
            sample.AddFile<LogOnLog, LogOnLogDALC>("LOGONLOG", "LogOnId+LogonType+NetworkId+CreatedDate+CreatedTime+CreatedSec");
            using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
            using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
            using (var security = new SecurityDALC(sample.Environment.DataFilePath("SECURITY")))
            {
                var logon = new LOGON { LogOnID = "CLERK", Password = "CLERKPW", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", NumberOfConsecutiveFailures = "0" };
                var officer = new FFCodes { ID = "CLERK", LogOnID = "CLERK", LastName = "CLERK" };
                var rights = new Security { ID = "CLERK", SysType = "*" };
                Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                Assert.Equal(BtrStatus.OK, security.Insert(ref rights));
            }
            SetSettings("Coplink_Interface.Properties.Settings", typeof(frmContainer).Assembly, "RMSPath", sample.Folder + "/");

            var messages = new List<string>();
            foreach (string password in new[] { "WRONG", "CLERKPW" })
            {
                using (var login = new Login())
                {
                    var ok = (Button)Field(login, "OK");
                    ((TextBox)Field(login, "UsernameTextBox")).Text = "CLERK";
                    ((TextBox)Field(login, "PasswordTextBox")).Text = password;
                    ok.Enabled = true;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) => { foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add("message"); dialog.Close(); } };
                    timer.Start();
                    Call(login, "OK_Click", ok, EventArgs.Empty);
                    timer.Stop();
                    messages.Add(password + ":" + login.UserID);
                }
            }
            Assert.Equal(new[] { "message", "WRONG:", "CLERKPW:CLERK" }, messages);
        }
    }

    [Fact]
    public void ConversionReportsAFailureWithTheSubmissionId()
    {
        string folder = Path.Combine(Path.GetTempPath(), "coplink-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(folder);
        try
        {
            File.WriteAllText(folder + "S1.ZALVERO", "[HEADER]\r\nFILETYPE=INCIDENT\r\n\u00fbINCIDENT,24-0009\r\n[FOOTER]\r\n");
            var conversion = new ZalveroXmlConversion { XMLRulesFile = Output + "XML Rules/XMLParseRules.xml", ZALVEROGenericFilePath = folder, CustomerXMLFilePath = folder + "missing/" };
            conversion.CompiledXslt = new System.Xml.Xsl.XslCompiledTransform();
            conversion.CompiledXslt.Load(Output + "XSLT Rules/PageTemplate.xslt");
            var errors = new List<string>();
            conversion.XmlConversionError += (caseNumber, submissionId, message) => errors.Add(caseNumber + "|" + submissionId);
            conversion.CompleteForFTP += (caseNumber, fileName) => errors.Add("sent " + fileName);

            conversion.DoConversion("24-0009", folder + "S1.ZALVERO", string.Empty);

            Assert.Equal(new[] { "24-0009|S1" }, errors);
            Assert.Contains("<IncidentNum>24-0009</IncidentNum>", File.ReadAllText(folder + "S1.xml"));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
