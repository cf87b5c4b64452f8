using System.IO;
using System.Linq;
using System.Text;
using NhJ1Crash;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using Xunit;

namespace CrashExport.Tests
{
    public class NewHampshireExportTests
    {
        private const int Port = 18898;
        private const string Delivery = "<ExportDelivery Type=\"WebService\"><WebServiceSettings><WebServiceUrl>http://127.0.0.1:18898/rms/1.0/J1CrashReportService.svc</WebServiceUrl>" +
            "<DeliverMethod>0</DeliverMethod></WebServiceSettings></ExportDelivery>";

        [Fact]
        public void PendingCrashIsSentToTheJ1ServiceAndItsCrashIdStored()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                sample.AddCrash("24A1-00000051-AC", "20240502");
                string id = sample.Submit("24A1-00000051-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Nh.dll", "NHCRSHEXPT", Delivery, id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                Assert.Equal("NH000001", sample.Submission(id).StateTransactionID.Trim());
                string xml = File.ReadAllText(Path.Combine(sample.Folder, "received", "NH000001.xml"));
                Assert.Contains("<CaseNumber>24A1-00000051-AC</CaseNumber>", xml);
                Assert.Contains("<CrashDateTime>202405021415</CrashDateTime>", xml);
            }
        }

        /// <summary>The state's error list for a crash it refuses is stored with the failed submission.</summary>
        [Fact]
        public void CrashWithoutItsDateFailsWithTheJ1ErrorList()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                sample.AddCrash("24A1-00000052-AC", "");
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
                sample.AddCrash("24A1-00000053-AC", "20240502");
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
