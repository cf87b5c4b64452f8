using System;
using System.IO;
using System.Linq;
using System.Text;
using NhJ1Crash;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using Xunit;

namespace CrashExport.Tests
{
    public class NewHampshireExportTests
    {
        private const int Port = 18898;
        private const string Delivery = "<ExportDelivery Type=\"WebService\"><WebServiceSettings><WebServiceUrl>http://127.0.0.1:18898/rms/1.0/J1CrashReportService.svc</WebServiceUrl>" +
            "<DeliverMethod>0</DeliverMethod></WebServiceSettings></ExportDelivery>";

        /// <summary>
        /// A property-damage crash as the crash entry keeps it (MMUCC codes): its pedestrian without apparent injury (05),
        /// no vehicle left the scene, agency (troop) 004, first harmful event 14, on the roadside (04), rain (04), dusk
        /// (03), a wet road (02), no school bus (01), no work zone (02), in town 011010 of county 011000.
        /// </summary>
        private static void AddNhCrash(CrashServiceSample sample, string caseNum, string crashDate, string injuryTypeCode = "05")
        {
            sample.AddCrash(caseNum, crashDate);
            using (var dalc = new CrashDALC(sample.Environment.DataFilePath("CRASH")))
            {
                var crash = new Crash { CaseNum = caseNum };
                dalc.GetEqual(ref crash);
                crash.Troop = "004";
                crash.StateReportYN = "Y";
                crash.FirstHarmfulEventCode = "14";
                crash.FirstHarmfulEventLocCode = "04";
                crash.WeatherConditionCode1 = "04";
                crash.LightConditionCode1 = "03";
                crash.RoadSurfaceConditionCode = "02";
                crash.SchoolBusRelatedCode = "01";
                crash.WorkZoneIndicationCode = "02";
                dalc.Update(ref crash);
            }
            using (var dalc = new CrPerInvDALC(sample.Environment.DataFilePath("CRPERINV")))
            {
                var person = dalc.GetList(new CrPerInv { CaseNum = caseNum }, 3).Single();
                dalc.GetEqual(ref person);
                person.InjuryTypeCode = injuryTypeCode;
                dalc.Update(ref person);
            }
            string guid = Guid.NewGuid().ToString("N").ToUpper();
            using (var dalc = new RmsLinkDALC(sample.Environment.DataFilePath("RMSLINK")))
            {
                var link = new RmsLink { CaseGUID = guid, LinkedCaseGUID = guid, CaseNum = caseNum, CaseType = ((int)CaseType.Crsh).ToString() };
                dalc.Insert(ref link);
            }
            using (var dalc = new CrLocDALC(sample.Environment.DataFilePath("CRLOC")))
            {
                var location = new CrLoc { ObjectGUID = guid, LocationReferenceType = "0", RelativeLocationYN = "N", OrderIndex = "01", StreetName = "ELM ST", State = "NH", CountyCode = "011000", CityVillageOrTownshipCode = "011010" };
                dalc.Insert(ref location);
            }
        }

        /// <summary>The state gets the crash's own values (J1Crash.xslt), not the first value of each J1 code list.</summary>
        [Fact]
        public void PendingCrashIsSentToTheJ1ServiceAndItsCrashIdStored()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                AddNhCrash(sample, "24A1-00000051-AC", "20240502");
                string id = sample.Submit("24A1-00000051-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Nh.dll", "NHCRSHEXPT", Delivery, id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                Assert.Equal("NH000001", sample.Submission(id).StateTransactionID.Trim());
                string xml = File.ReadAllText(Path.Combine(sample.Folder, "received", "NH000001.xml"));
                Assert.Contains("<CaseNumber>24A1-00000051-AC</CaseNumber>", xml);
                Assert.Contains("<CrashDateTime>202405021415</CrashDateTime>", xml);
                foreach (string field in new[] { "<Reportable>Y</Reportable>", "<HitAndRun>N</HitAndRun>", "<TownCode>011010</TownCode>", "<CountyCode>011000</CountyCode>",
                    "<ReportingAgencyCode>004</ReportingAgencyCode>", "<CrashSeverity>No Apparent Injury</CrashSeverity>", "<FirstHarmfulEvent>Motor Vehicle in Transport</FirstHarmfulEvent>",
                    "<WeatherCondition>Rain</WeatherCondition>", "<LightCondition>Dusk</LightCondition>", "<RoadSurfaceCondition>Wet</RoadSurfaceCondition>" })
                {
                    Assert.Contains(field, xml);
                }
                Assert.DoesNotContain("RelationToJunctionWithinInterchangeArea", xml);
            }
        }

        /// <summary>A crash whose injury status is not coded has no severity to send: the schema check refuses it before the state.</summary>
        [Fact]
        public void CrashWithoutItsSeverityIsRefusedBeforeTheState()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                AddNhCrash(sample, "24A1-00000054-AC", "20240502", "");
                string id = sample.Submit("24A1-00000054-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Nh.dll", "NHCRSHEXPT", Delivery, id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                Assert.Contains(sample.Errors(id), e => e.VarPortion.Contains("CrashSeverity"));
                Assert.Empty(Directory.GetFiles(Path.Combine(sample.Folder, "received")));
            }
        }

        /// <summary>The state's error list for a crash it refuses is stored with the failed submission.</summary>
        [Fact]
        public void CrashWithoutItsDateFailsWithTheJ1ErrorList()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                AddNhCrash(sample, "24A1-00000052-AC", "");
                string id = sample.Submit("24A1-00000052-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Nh.dll", "NHCRSHEXPT", Delivery, id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportDeliveryError).ToString(), error.ErrorType.Trim());
                Assert.Contains("CrashDateTime is required (yyyyMMddHHmm).", error.VarPortion);
                Assert.Empty(Directory.GetFiles(Path.Combine(sample.Folder, "received")));
            }
        }

        /// <summary>
        /// The crash diagram goes as a second message (J1Crash.xslt's J1CrashAttachment, handed on as the package's
        /// ImageData) after the crash, with the CrashID the state gave; the state's attachment ID is kept (field 998).
        /// </summary>
        [Fact]
        public void DiagramAttachmentFollowsTheCrashWithItsStateCrashId()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                AddNhCrash(sample, "24A1-00000053-AC", "20240502");
                sample.SaveDelivery("NHCRSHEXPT", Delivery);
                using (var dalc = new CrSteDatDALC(sample.Environment.DataFilePath("CRSTEDAT")))
                {
                    // A state field of the crash, as the crash entry keeps them: the plug-in adds its fields beside it.
                    var field = new CrSteDat { CaseNum = "24A1-00000053-AC", State = "NH", StateFieldID = "1", OccurranceItemNumber = "1", ObjectGUID = "A1B2C3D4E5F60718293A4B5C6D7E8F90", FieldData = "1" };
                    dalc.Insert(ref field);
                }
                var plugin = new QuaveVik.Zalvero.Rms.Crash.Export.Nh.Main();
                plugin.Initialize(sample.Environment);
                DeliveryPackage package = plugin.Export("24A1-00000053-AC");
                package.ImageData = new MemoryStream(Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><PELDEVEXMessage xmlns=\"http://www.nh.gov/rms/1.0\">" +
                    "<J1Header><J1Destination>NH</J1Destination><J1EventContentID>24A1-00000053-AC</J1EventContentID><J1OrganizationORI>NH0000000</J1OrganizationORI>" +
                    "<J1SourceApplicationName /><J1Action>New</J1Action></J1Header><J1Body><J1CrashAttachment><CrashID /><CrashAttachmentID /><AttachmentFileName>24A1-00000053-AC.jpg</AttachmentFileName>" +
                    "<AttachmentType>Crash Diagram</AttachmentType><AttachmentSize>3</AttachmentSize><AttachmentData>/9j/</AttachmentData></J1CrashAttachment></J1Body></PELDEVEXMessage>"));
                string errorMessage = string.Empty, stateId = string.Empty;

                Assert.True(plugin.DeliverPackage(package, plugin.DeliveryMethod, ref errorMessage, ref stateId), errorMessage);

                Assert.Equal("NH000001", stateId);
                Assert.Contains("<CrashID>NH000001</CrashID>", File.ReadAllText(Path.Combine(sample.Folder, "received", "NH000001-A.xml")));
                using (var dalc = new CrSteDatDALC(sample.Environment.DataFilePath("CRSTEDAT")))
                {
                    var stored = dalc.GetList(new CrSteDat { AutoTrimFields = true, CaseNum = "24A1-00000053-AC" }, 0).Single(d => d.StateFieldID.Trim() == "998");
                    Assert.Equal("NH000001-A", stored.FieldData.Trim());
                }
            }
        }
    }
}
