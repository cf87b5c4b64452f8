using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportService.Tests
{
    /// <summary>
    /// The audit report plug-in (119) as the export service (125) runs it: loaded from Plugins/ by Assembly.LoadFile and
    /// the IExport interface name, given its events, DB helper and delivery method, initialized on the sample; then a
    /// waiting audit report submission is exported with the status the service hands in and delivered by the plug-in
    /// (DeliverPackageInternally), as ExportService.DoWork does.
    /// </summary>
    public class AuditReportPluginTests
    {
        private static readonly DateTime Yesterday = DateTime.Today.AddDays(-1);

        private static void AddSubmission(Sample sample, string id, SubmissionType type, SubmissionStatus status, DateTime created, string troop = "", string barracks = "")
        {
            // Without timestamps, so that the record keeps the created date it is given.
            using (SubmitDALC dalc = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT"), " ", false, BtrFileMode.Normal, -1, " "))
            {
                Submit submit = new Submit { SubmissionId = id, SubmissionType = ((int)type).ToString(), TransactionStatus = ((int)status).ToString(),
                    TransactionType = "0", Casenumber = "2026000" + id.Length, CaseType = ((int)CaseType.Arrest).ToString(),
                    CreatedDate = DateTimeHelper.ConvertToZalveroDate(created), CreatedTime = DateTimeHelper.ConvertToZalveroTime(created), Troop = troop, Barracks = barracks };
                Assert.True(dalc.InsertOrUpdate(submit, 0));
            }
        }

        private static void Configure(Sample sample, ExportDeliveryType delivery, string folder, string ftpServer)
        {
            string xml = "<ExportServicePluginSettings pluginId=\"AUDITRPT\"><Common><DeliveryType>" + delivery + "</DeliveryType>"
                + "<TimeDelayAfterInsert>0</TimeDelayAfterInsert><TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic>"
                + "<FtpPassword Type=\"System.String\">secret</FtpPassword><FtpServerAddress Type=\"System.String\">" + ftpServer + "</FtpServerAddress>"
                + "<FtpUsername Type=\"System.String\">export</FtpUsername><LastRunTime Type=\"System.DateTime\"></LastRunTime>"
                + "<PortNumber Type=\"System.Int32\"></PortNumber><ReportStartTime Type=\"System.DateTime\">02:00</ReportStartTime>"
                + "<UncExportPath Type=\"System.String\">" + folder + "</UncExportPath></Dynamic></ExportServicePluginSettings>";
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("AUDITRPT", xml, "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
            }
        }

        private static IExport Load(Sample sample)
        {
            Assembly assembly = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "QuaveVik.Zalvero.Export.AuditReport.Plugin.dll"));
            Type type = assembly.GetTypes().First(t => t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IExport") != null);
            IExport export = (IExport)assembly.CreateInstance(type.FullName);
            export.SendNotification += (eventType, message, caseType, caseNumber, sequence) => { };
            export.DatabaseHelper = new DBHelper(sample.Environment);
            export.DeliveryMethod = new ExportDeliveryMethod();
            export.Initialize(sample.Environment, true);
            return export;
        }

        /// <summary>Export with the service's status, then delivery by the plug-in; the error text as the service fails it with.</summary>
        private static string Run(IExport export, string submissionId, out DeliveryPackage package)
        {
            SubmissionStatus status = SubmissionStatus.Processing;
            package = export.Export(string.Empty, submissionId, ref status);
            Assert.Equal(SubmissionStatus.Processing, status);
            Assert.NotNull(package.Data);
            string errors = string.Concat(package.Errors.Select(e => e.ErrorPrint));
            if (errors.Length == 0)
            {
                Assert.True(export.DeliverPackageInternally);
                Assert.True(export.DeliverPackage(package, export.DeliveryMethod, ref errors), errors);
            }
            return errors;
        }

        [Fact]
        public void WaitingAuditReportListsYesterdaysSubmissionsAndIsDeliveredToTheFolder()
        {
            using (Sample sample = new Sample())
            {
                string folder = Path.Combine(sample.Folder, "reports");
                Configure(sample, ExportDeliveryType.File, folder, "");
                AddSubmission(sample, "CASE1", SubmissionType.ECitation, SubmissionStatus.Success, Yesterday.AddHours(10));
                AddSubmission(sample, "IGNORED", SubmissionType.Ibr, SubmissionStatus.Success, Yesterday.AddHours(11));
                AddSubmission(sample, "TODAY", SubmissionType.ECitation, SubmissionStatus.Success, DateTime.Now);
                AddSubmission(sample, "REPORT", SubmissionType.AuditReport, SubmissionStatus.Pending, DateTime.Now);

                IExport export = Load(sample);
                Assert.Equal(SubmissionType.AuditReport, export.ExportSubmissionType);
                DeliveryPackage package;
                Assert.Equal("", Run(export, "REPORT", out package));

                string report = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Contains("<CaseNumber>2026000" + "CASE1".Length + "</CaseNumber>", report);
                Assert.Contains("<CreatedTime>1000</CreatedTime>", report);
                Assert.Contains("<J1OrganizationOri>PA0000000</J1OrganizationOri>", report);
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(report, "<Transaction>").Cast<object>());
            }
        }

        // The first submission (no troop) carries the agency's ORI; the next one's troop and barracks match no AGENCY record.
        [Fact]
        public void SubmissionWhoseTroopHasNoAgencyRecordGetsNoOriFromTheOneBefore()
        {
            using (Sample sample = new Sample())
            {
                string folder = Path.Combine(sample.Folder, "reports");
                Configure(sample, ExportDeliveryType.File, folder, "");
                AddSubmission(sample, "CASE1", SubmissionType.ECitation, SubmissionStatus.Success, Yesterday.AddHours(10));
                AddSubmission(sample, "CASE22", SubmissionType.ECitation, SubmissionStatus.Success, Yesterday.AddHours(11), "SPD", "001");
                DeliveryPackage package;
                Assert.Equal("", Run(Load(sample), "REPORT", out package));

                string report = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(report, "<AgencyOri>PA0000000</AgencyOri>").Cast<object>());
                Assert.Contains("<AgencyOri />", report);
            }
        }

        [Fact]
        public void ReportWithNoSubmissionsInItsWindowGivesTheErrorAndTheNextWindowStartsToday()
        {
            using (Sample sample = new Sample())
            {
                Configure(sample, ExportDeliveryType.File, Path.Combine(sample.Folder, "reports"), "");
                IExport export = Load(sample);
                DeliveryPackage package;
                Assert.Equal("Error: No Submission records found for specified time period.\r\n", Run(export, "REPORT", out package));

                // The run was stamped, so yesterday's submission added now falls before the next window.
                AddSubmission(sample, "CASE1", SubmissionType.ECitation, SubmissionStatus.Success, Yesterday.AddHours(10));
                Assert.Contains("No Submission records", Run(export, "REPORT", out package));
            }
        }

        [Fact]
        public void ReportIsDeliveredByFtp()
        {
            string root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Debian's pyftpdlib (python3-pyftpdlib), a real FTP server, on this machine.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + root + " -u export -P secret")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            try
            {
                for (int i = 0; i < 50 && !Listening(port); i++)
                {
                    Thread.Sleep(100);
                }
                using (Sample sample = new Sample())
                {
                    Configure(sample, ExportDeliveryType.FTP, "", "127.0.0.1:" + port);
                    AddSubmission(sample, "CASE1", SubmissionType.ECitation, SubmissionStatus.Success, Yesterday.AddHours(10));
                    DeliveryPackage package;
                    Assert.Equal("", Run(Load(sample), "REPORT", out package));
                    Assert.Contains("<CaseNumber>2026000" + "CASE1".Length + "</CaseNumber>", File.ReadAllText(Path.Combine(root, package.Name)));
                }
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void SettingStoredUnderAnOldNameIsReplacedByThePluginsOwn()
        {
            using (Sample sample = new Sample())
            {
                string folder = Path.Combine(sample.Folder, "reports");
                Configure(sample, ExportDeliveryType.File, folder, "");
                // As many stored settings as the plug-in offers, one of them under a name it no longer has.
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    string xml = settings.GetSetting("AUDITRPT", "RMS", "#AGENCY", "#CURRENT AGENCY#").Replace("FtpPassword", "FtpPass");
                    settings.SaveSetting("AUDITRPT", xml, "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
                }
                IExport export = Load(sample);
                Assert.Equal(folder, ((FileSettings)export.DeliveryMethod.Settings).ServerFolder);
            }
        }

        [Fact]
        public void UnconfiguredPluginDoesNotInitialize()
        {
            using (Sample sample = new Sample())
            {
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    settings.DeleteSetting("AUDITRPT", "RMS", "#AGENCY");
                }
                Exception error = Assert.ThrowsAny<Exception>(() => Load(sample));
                Assert.Equal("AUDITRPT plugin is not configured.", error.Message);
            }
        }

        private static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
