using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class ArrestExtractorTests
    {
        [Fact]
        public void ArrestCaseIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // ARREST is in the sample; the other files that GetArrestData opens, with the keys of each DALC's GetList switch.
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Search, SearchDALC>("SEARCH", "ArrestNum");
                sample.AddFile<Booking, BookingDALC>("BOOKING", "ArrestNum");
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum", "CourtDate*", "Dispdate*");
                using (var dalc = new ArrestDALC(quasaLin.DataFilePath("ARREST")))
                {
                    var arrest = new Arrest { ArrestNum = "24A1-00000031-AR", Troop = "SPD", Barracks = "001", ArrestDate = "20240601", ArrestTime = "2210", TypeOfArrest = "O", MANS = "M123" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
                }
                // An involved person whose age is not known, and no juvenile flag stored.
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                using (var dalc = new PersonsDALC(quasaLin.DataFilePath("PERSONS")))
                {
                    var person = new Persons { Casenum = "24A1-00000031-AR", Seq = "001", LastName = "DOE", FirstName = "JOHN" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref person));
                }

                // As 029's, 141's and 191's export plug-ins call it.
                ArrestExportReport export;
                using (var extractor = new ArrestReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    export = new ArrestExportReport(extractor.GetArrestData("24A1-00000031-AR", false, "", "", false, true));
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<ArrestExportReport>(export);
                }
                Assert.Contains("<CaseNumber>24A1-00000031-AR</CaseNumber>", xml);
                Assert.Contains("<ArrestDate>20240601</ArrestDate>", xml);
                Assert.Contains("<StateTrackingNumber>M123</StateTrackingNumber>", xml);
                // The person is extracted, and not counted a juvenile for an unknown age.
                Assert.Contains("<LastName>DOE</LastName>", xml);
                Assert.DoesNotContain("<Juvenile>true</Juvenile>", xml);
            }
        }

        [Fact]
        public void OfficerExclusionOfOneArrestDoesNotCarryOverToTheNext()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Search, SearchDALC>("SEARCH", "ArrestNum");
                sample.AddFile<Booking, BookingDALC>("BOOKING", "ArrestNum");
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum", "CourtDate*", "Dispdate*");
                sample.AddFile<XtrnlIDs, XtrnlIDsDALC>("XTRNLIDS", "IDType+ExternalID+ID", "ID+IDType*", "ID*", "ModifiedDate+ModifiedTime*");
                using (var dalc = new FFCodesDALC(quasaLin.DataFilePath("FFCODES")))
                {
                    var officer = new FFCodes { ID = "101", LastName = "SMITH" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref officer));
                }
                using (var dalc = new ArrestDALC(quasaLin.DataFilePath("ARREST")))
                {
                    var excluded = new Arrest { ArrestNum = "24A1-00000041-AR", Troop = "SPD", ArrestingID = "101", ExcludeOfficerInfoDataShare = "Y" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref excluded));
                    var shared = new Arrest { ArrestNum = "24A1-00000042-AR", Troop = "SPD", ArrestingID = "101" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref shared));
                }

                // One extractor for both cases, honouring the case's exclusion flags.
                using (var extractor = new ArrestReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    Assert.Empty(extractor.GetArrestData("24A1-00000041-AR", false, "", "", false, true).Officers);
                    Assert.Contains(extractor.GetArrestData("24A1-00000042-AR", false, "", "", false, true).Officers, o => o.OfficerId == "101");
                }
            }
        }
    }
}
