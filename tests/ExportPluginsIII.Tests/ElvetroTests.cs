using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// 141: an arrest's criminal complaint as a waiting ELVETRO submission, transformed to the dcjis/ECF request and posted
    /// by SOAP to the MA CJIS stand-in (stubs/MaCjis), then marked as the export service's (125) web-service branch marks it.
    /// </summary>
    public class ElvetroTests
    {
        private static IExport Load(Sample sample, string url)
        {
            sample.AddArrestFiles();
            sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
            sample.AddFile<Alias1, Alias1DALC>("ALIAS1", "SSN*");
            sample.AddFile<Suspect2, Suspect2DALC>("SUSPECT2", "IncidentNum*");
            sample.AddFile<Suspect3, Suspect3DALC>("SUSPECT3", "IncidentNum*");
            sample.AddFile<Relation, RelationDALC>("RELATION", "IncidentNum*");
            sample.AddFile<OffenQst, OffenQstDALC>("OFFENQST", "Casenumber+OffenseSeq*");
            sample.AddFile<RelatOff, RelatOffDALC>("RELATOFF", "Casenum+Seq", "OffenseGUID*", "CourtComplaintCode+SmartCode*");
            sample.AddFile<XtrnlIDs, XtrnlIDsDALC>("XTRNLIDS", "IDType+ExternalID+ID", "ID+IDType*", "ID*", "ModifiedDate+ModifiedTime*");
            sample.AddFile<TranCode, TranCodeDALC>("TRANCODE", "ForApi+Table+YourCode", "ForApi+Table+YourCode+PrimaryGoingOutYN*", "ForApi+Table+TheirCode+PrimaryCodeYN*");
            foreach (string folder in new[] { Path.Combine(sample.Environment.Disk(16), @"DOTNET\Exporter\MA\EACC\"), Path.Combine(sample.Environment.Disk(16), "DOTNET", "Exporter", "MA", "EACC") })
            {
                Directory.CreateDirectory(folder);
                foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "DotNet", "Exporter", "MA", "EACC")))
                {
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
                }
            }
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("ELVETRO", "<ExportServicePluginSettings pluginId=\"ELVETRO\"><Common><DeliveryType>WebServiceDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert><TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic>"
                    + "<SubmissionThrottleValue Type=\"System.Int16\">10</SubmissionThrottleValue><CJISOutgoingWebServiceURL Type=\"System.String\">" + url + "</CJISOutgoingWebServiceURL>"
                    + "<CJISIncomingInternalWebServiceURL Type=\"System.String\">http://127.0.0.1/CJISIncoming</CJISIncomingInternalWebServiceURL><SubmissionRetryCount Type=\"System.Int16\">3</SubmissionRetryCount>"
                    + "<SubmissionRetryInterval Type=\"System.Int16\">5</SubmissionRetryInterval><SubmissionCJISOri Type=\"System.String\">MA0130100</SubmissionCJISOri></Dynamic></ExportServicePluginSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", false);
            }
            return ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.ELVETRO.Plugin", new ExportDeliveryMethod());
        }

        /// <summary>An arrest with its offender, arresting officer, one offense for the complaint in Springfield court and its attachment.</summary>
        private static string AddComplaint(Sample sample, IExport export, string number)
        {
            Insert(new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")), new FFCodes { ID = "O123", FirstName = "ANN", LastName = "OFFICER" });
            Insert(new ArrestDALC(sample.Environment.DataFilePath("ARREST")), new Arrest { ArrestNum = number, Troop = "SPD", Barracks = "001", ArrestDate = "20240601", TypeOfArrest = "O", ArrestingID = "O123" });
            Insert(new Suspect1DALC(sample.Environment.DataFilePath("SUSPECT1")), new Suspect1 { IncidentNum = number, Seq = "1", SuspectID = "P1", LastName = "DOE", FirstName = "JOHN", Race = "W", Sex = "M", Ethnicity = "N" });
            Insert(new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")), new Offense { Casenum = number, Seq = "1", IncludeOnComplaint = "Y", CourtComplaintCode = "266/30/A", City = "SPRINGFIELD", OffenseOccurDate = "20240601" });
            Insert(new OffensExDALC(sample.Environment.DataFilePath("OFFENSEX")), new OffensEx { CaseNum = number, Seq = "1", SIN = "S24000031", OffenseGUID = "G-OFF-1" });
            Insert(new DocketDALC(sample.Environment.DataFilePath("DOCKET")), new Docket { Casenum = number, OffenseNum = "1", CourtCode = "SPD1" });
            Insert(new TranCodeDALC(sample.Environment.DataFilePath("TRANCODE")), new TranCode { ForApi = "MCC", Table = "R1900", YourCode = "SPD1", TheirCode = "0211", PrimaryGoingOutYN = "Y" });
            Insert(new AttLinksDALC(sample.Environment.DataFilePath("ATTLINKS")), new AttLinks { CaseType = ((int)CaseType.Arrest).ToString(), CaseNumber = number, AttachmentGUID = "G-ATT-1" });
            Insert(new AttachmtDALC(sample.Environment.DataFilePath("ATTACHMT")), new Attachmt { AttachmentGUID = "G-ATT-1", IncludeOnComplaint = "Y", OriginalFileName = "complaint.pdf", FileDescription = "APPLICATION" });
            // The sample's DISK.DAT has no attachments slot (Disk(28)), so the attachment lies in the working folder.
            File.WriteAllText(Path.Combine(sample.Environment.Disk(28), "G-ATT-1.pdf"), "%PDF-1.4 complaint");
            return ServiceLoop.AddSubmission(sample, export, number, CaseType.Arrest);
        }

        private static void Insert<T>(dynamic dalc, T record)
        {
            using (dalc)
            {
                Assert.Equal(BtrStatus.Ok, (BtrStatus)dalc.Insert(ref record));
            }
        }

        /// <summary>125's DoWork for one submission of a web-service plug-in: Processing, Export, then DeliverPackage and the plug-in's SuccessStatus, a failure, or (on RETRY) nothing.</summary>
        internal static Submit ServicePass(Sample sample, IExport export, string id, out DeliveryPackage package)
        {
            using (SubmissionManager manager = new SubmissionManager(sample.Environment))
            {
                manager.SetSubmissionStatus(id, SubmissionStatus.Processing);
                SubmissionStatus status = SubmissionStatus.Processing;
                package = export.Export(manager.GetSubmissionRecord(id).Casenumber.Trim(), id, ref status);
                string errorMessage = string.Concat(package.Errors.Select(e => e.ErrorPrint));
                Assert.Equal(ExportDeliveryType.WebServiceDelivery, export.DeliveryMethod.Type);
                if (status != SubmissionStatus.Processing || package.Data == null || errorMessage.Length > 0)
                {
                    manager.FailSubmission(id, errorMessage + export.ErrorMessage, SubmissionError.Export);
                }
                else if (export.DeliverPackage(package, export.DeliveryMethod, ref errorMessage))
                {
                    manager.SetSubmissionStatus(id, export.SuccessStatus);
                }
                else if (errorMessage != "RETRY")
                {
                    manager.FailSubmission(id, "(WebServiceDelivery failed) " + errorMessage, SubmissionError.Delivery);
                }
                return manager.GetSubmissionRecord(id);
            }
        }

        [Fact]
        public void WaitingComplaintIsPostedToMaCjisAndMarkedSuccessful()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string received = Path.Combine(Path.GetTempPath(), "macjis-" + Guid.NewGuid().ToString("N"));
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "MaCjis", "bin", "Debug", "net48", "MaCjis.exe"));
            Process cjis = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + received + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            try
            {
                cjis.StandardOutput.ReadLine();
                using (var sample = new Sample())
                {
                    IExport export = Load(sample, "http://127.0.0.1:" + port + "/CJISService");
                    string id = AddComplaint(sample, export, "24A1-00000031-AR");

                    DeliveryPackage package;
                    Submit done = ServicePass(sample, export, id, out package);

                    Assert.Empty(package.Errors);
                    Assert.Equal(((int)SubmissionStatus.Success).ToString(), done.TransactionStatus.Trim());
                    string xml = File.ReadAllText(Assert.Single(Directory.GetFiles(received)));
                    Assert.Contains(">MA0130100</", xml);
                    Assert.Contains(">0211</", xml);
                    Assert.Contains(">266/30/A</", xml);
                    Assert.Contains(">DOE</", xml);

                    // The service unreachable: the submission waits for its retry.
                    cjis.Kill();
                    cjis.WaitForExit();
                    id = ServiceLoop.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest);
                    Submit retry = ServicePass(sample, export, id, out package);
                    Assert.Equal(((int)SubmissionStatus.WaitingResubmit).ToString(), retry.TransactionStatus.Trim());
                    Assert.Equal("1", retry.RetryAttempts.Trim());
                }
            }
            finally
            {
                if (!cjis.HasExited)
                {
                    cjis.Kill();
                }
                File.Delete("G-ATT-1.pdf");
                if (Directory.Exists(received))
                {
                    Directory.Delete(received, true);
                }
            }
        }
    }
}
