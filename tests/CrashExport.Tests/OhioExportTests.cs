using System;
using System.IO;
using OhioCrash;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace CrashExport.Tests
{
    public class OhioExportTests
    {
        private const int Port = 18897;
        private const string Delivery = "<ExportDelivery Type=\"WebService\"><WebServiceSettings><WebServiceUrl>http://127.0.0.1:18897/CrashECSM5/api/ECS/UploadCrash/</WebServiceUrl>" +
            "<VerificationUrl /><SecurityKey>ECS-KEY</SecurityKey><VendorKey>VENDOR-KEY</VendorKey><DeliverMethod>0</DeliverMethod></WebServiceSettings></ExportDelivery>";

        /// <summary>An OH-1 (Rev.01/19) crash with its case link and location: the street, and the reference point 100 ft away.</summary>
        private static string AddOhioCrash(CrashServiceSample sample, string caseNum, string street)
        {
            string guid = Guid.NewGuid().ToString("N").ToUpper();
            sample.AddCrash(caseNum, "20240502", "OH-1 (Rev.01/19)");
            using (var dalc = new RmsLinkDALC(sample.Environment.DataFilePath("RMSLINK")))
            {
                var link = new RmsLink { CaseGUID = guid, LinkedCaseGUID = guid, CaseNum = caseNum, CaseType = ((int)CaseType.Crsh).ToString() };
                dalc.Insert(ref link);
            }
            using (var dalc = new CrLocDALC(sample.Environment.DataFilePath("CRLOC")))
            {
                var location = new CrLoc { ObjectGUID = guid, LocationReferenceType = "0", RelativeLocationYN = "N", OrderIndex = "01", StreetName = street };
                dalc.Insert(ref location);
                var reference = new CrLoc { ObjectGUID = guid, LocationReferenceType = "0", RelativeLocationYN = "Y", OrderIndex = "01", RelLocRefPointSupplCode = "1-01", RelLocDistance = "100" };
                dalc.Insert(ref reference);
            }
            return sample.Submit(caseNum);
        }

        [Fact]
        public void PendingCrashIsSentAsJsonToTheOhioService()
        {
            using (var sample = new CrashServiceSample("OH"))
            using (new OhioCrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                string id = AddOhioCrash(sample, "24A1-00000041-AC", "MAIN ST");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Oh2.dll", "OHCRSHV2", Delivery, id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                string json = File.ReadAllText(Path.Combine(sample.Folder, "received", "24A1-00000041-AC.json"));
                Assert.Contains("\"ECSAuthenticationKey\": \"ECS-KEY\"", json);
                Assert.Contains("\"LocationRoadName\": \"MAIN ST\"", json);
                Assert.Contains("\"LastName\": \"WALKER\"", json);
            }
        }

        /// <summary>The state's error list for a crash it refuses is stored with the failed submission.</summary>
        [Fact]
        public void CrashWithoutItsRoadFailsWithTheOhioErrorList()
        {
            using (var sample = new CrashServiceSample("OH"))
            using (new OhioCrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                string id = AddOhioCrash(sample, "24A1-00000042-AC", "");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Oh2.dll", "OHCRSHV2", Delivery, id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportDeliveryError).ToString(), error.ErrorType.Trim());
                Assert.Contains("[ODPS] Crash.LocationRoadName: LocationRoadName is required.", error.VarPortion);
                Assert.Empty(Directory.GetFiles(Path.Combine(sample.Folder, "received")));
            }
        }

        /// <summary>
        /// Ohio takes only crashes entered on the OH-1 (Rev.01/19) form: another form version gives no package, so
        /// nothing is sent to the state service and the submission fails with the plug-in's message stored.
        /// </summary>
        [Fact]
        public void CrashOnAnotherFormFailsWithoutReachingTheStateService()
        {
            using (var sample = new CrashServiceSample("OH"))
            {
                sample.AddCrash("24A1-00000043-AC", "20240502", "OH-1 (Rev.01/09)");
                string id = sample.Submit("24A1-00000043-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Oh2.dll", "OHCRSHV2", Delivery, id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportDeliveryError).ToString(), error.ErrorType.Trim());
                Assert.Contains("Validation errors exists for 24A1-00000043-AC", error.VarPortion);
            }
        }
    }
}
