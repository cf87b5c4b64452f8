using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Jms;
using QuaveVik.Zalvero.Jms.Objects;
using QuaveVik.Zalvero.Sample;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class JailExtractorTests
    {
        [Fact]
        public void JailBookingIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetJailData opens, with the keys of each DALC's GetList switch.
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Jailctrl, JailctrlDALC>("JAILCTRL", "JailNum", "Troop+Barracks+ArriveDate*", "ArriveDate*", "SSN*", "InmateID*", "ReleaseDate*", "Troop+Barracks+ReleaseDate*");
                sample.AddFile<BilAgncy, BilAgncyDALC>("BILAGNCY", "ID");
                using (var dalc = new JailctrlDALC(quasaLin.DataFilePath("JAILCTRL")))
                {
                    var jail = new Jailctrl { JailNum = "24A1-00000071-JA", Troop = "SPD", Barracks = "001", BookingDate = "20240915", MansNum = "M777", ArrestNum = "24A1-00000031-AR" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref jail));
                }

                // As 029's, 077's and 191's export plug-ins call it.
                JailExportReport export;
                using (var extractor = new JailReportExtractor(quasaLin, SubmissionType.GenericRMS, true))
                {
                    export = new JailExportReport(extractor.GetJailData("24A1-00000071-JA"));
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<JailExportReport>(export);
                }
                Assert.Contains("<CaseNumber>24A1-00000071-JA</CaseNumber>", xml);
                Assert.Contains("<BookedDate>20240915</BookedDate>", xml);
                Assert.Contains("<ReferencedArrestNumber>24A1-00000031-AR</ReferencedArrestNumber>", xml);
            }
        }

        [Fact]
        public void InmateRecordIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetInmateData opens: JMS's own SUSPECT1 besides RMS's.
                sample.AddFile<Jailctrl, JailctrlDALC>("JAILCTRL", "JailNum", "Troop+Barracks+ArriveDate*", "ArriveDate*", "SSN*", "InmateID*", "ReleaseDate*", "Troop+Barracks+ReleaseDate*");
                SampleBuilder.CreateFile(quasaLin.DataFilePath("SUSPECT1", "JMS"), typeof(Suspect1), typeof(Suspect1DALC), new[] { "IncidentNum+Seq", "LastName*", "SSN*" });
                sample.AddFile<CellHist, CellHistDALC>("CELLHIST", "AssignNum", "SSN*");
                using (var dalc = new JailctrlDALC(quasaLin.DataFilePath("JAILCTRL")))
                {
                    var jail = new Jailctrl { JailNum = "24A1-00000072-JA", SSN = "123456789", InmateID = "I-42" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref jail));
                }
                using (var dalc = new Suspect1DALC(quasaLin.DataFilePath("SUSPECT1", "JMS")))
                {
                    var suspect = new Suspect1 { IncidentNum = "24A1-00000072-JA", Seq = "1", SSN = "123456789", LastName = "INMATE", FirstName = "IVAN" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref suspect));
                }
                using (var dalc = new CellHistDALC(quasaLin.DataFilePath("CELLHIST")))
                {
                    var cell = new CellHist { AssignNum = "1", SSN = "123456789", JailNum = "24A1-00000072-JA", CellNum = "B-7", CurrentLocationY = "Y" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref cell));
                }

                // As 077's export plug-in calls it.
                var status = SubmissionStatus.Processing;
                InmateRecord record;
                using (var extractor = new InmateRecordExtractor(quasaLin, SubmissionType.Syvonia))
                {
                    record = extractor.GetInmateData("24A1-00000072-JA", ref status);
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<InmateRecord>(record);
                }
                Assert.Equal(SubmissionStatus.Processing, status);
                Assert.Contains("<InmateNumber>I-42</InmateNumber>", xml);
                Assert.Contains("<LastName>INMATE</LastName>", xml);
                Assert.Contains("<CellNumber>B-7</CellNumber>", xml);
            }
        }
    }
}
