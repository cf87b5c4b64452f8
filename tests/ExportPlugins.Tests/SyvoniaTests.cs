using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>077: a jail booking as a waiting Syvonia submission, exported to its inmate record and delivered to a folder.</summary>
    public class SyvoniaTests
    {
        private static IExport Load(Sample sample)
        {
            sample.AddCaseFiles();
            sample.AddReportFiles();
            sample.AddFile<Jailctrl, JailctrlDALC>("JAILCTRL", "JailNum", "Troop+Barracks+ArriveDate*", "ArriveDate*", "SSN*", "InmateID*", "ReleaseDate*", "Troop+Barracks+ReleaseDate*");
            sample.AddFile<BilAgncy, BilAgncyDALC>("BILAGNCY", "ID");
            SampleBuilder.CreateFile(sample.Environment.DataFilePath("SUSPECT1", "JMS"), typeof(Suspect1), typeof(Suspect1DALC), new[] { "IncidentNum+Seq", "LastName*", "SSN*" });
            sample.AddFile<CellHist, CellHistDALC>("CELLHIST", "AssignNum", "SSN*");
            // The files that the booking's offender (RmsExtractor.GetOffender) is read from.
            sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
            sample.AddFile<Alias1, Alias1DALC>("ALIAS1", "SSN*");
            sample.AddFile<Relation, RelationDALC>("RELATION", "IncidentNum*");
            sample.AddFile<Suspect2, Suspect2DALC>("SUSPECT2", "IncidentNum*");
            sample.AddFile<Suspect3, Suspect3DALC>("SUSPECT3", "IncidentNum*");
            sample.AddFile<RMSCont, RMSContDALC>("RMSCONT", "CaseNumber*");
            sample.AddFile<NMSCont, NMSContDALC>("NMSCONT", "SSN*");
            ExportServiceRun.InstallFiles(sample, "Syvonia");
            // File delivery in place of the FTP that the service's EXPDELIVRY setting names for SYVONIA (no FTP server here).
            ExportDeliveryMethod method = new ExportDeliveryMethod { Type = ExportDeliveryType.FileDelivery, Settings = new FileSettings { ServerFolder = Path.Combine(sample.Folder, "out") } };
            return ExportServiceRun.Load(sample, "QuaveVik.Zalvero.Export.Syvonia.Plugin", method);
        }

        private static void AddBooking(Sample sample, string number, string ssn)
        {
            using (var dalc = new JailctrlDALC(sample.Environment.DataFilePath("JAILCTRL")))
            {
                var jail = new Jailctrl { JailNum = number, Troop = "SPD", Barracks = "001", BookingDate = "20240915", SSN = ssn, InmateID = "I-42" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref jail));
            }
            using (var dalc = new Suspect1DALC(sample.Environment.DataFilePath("SUSPECT1", "JMS")))
            {
                var suspect = new Suspect1 { IncidentNum = number, Seq = "1", SSN = "123456789", LastName = "INMATE", FirstName = "IVAN" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref suspect));
            }
            using (var dalc = new CellHistDALC(sample.Environment.DataFilePath("CELLHIST")))
            {
                var cell = new CellHist { AssignNum = number, SSN = "123456789", JailNum = number, CellNum = "B-7", CurrentLocationY = "Y" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref cell));
            }
        }

        [Fact]
        public void BookingWithoutInmateSsnIsFailedWithItsStatus()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                AddBooking(sample, "24A1-00000073-JA", "");
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000073-JA", CaseType.Jail);

                DeliveryPackage package;
                Submit failed = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Null(package.Data);
                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.False(Directory.Exists(Path.Combine(sample.Folder, "out")));
            }
        }
    }
}
