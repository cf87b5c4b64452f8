using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Incident;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class IncidentExtractorTests
    {
        [Fact]
        public void IncidentCaseIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetIncidentData opens, with the keys of each DALC's GetList switch.
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*", "Troop+Barracks+IncidentDate*", "Troop+Barracks+StatusDate*", "StatusDate*", "OccuredFromDate*", "Troop+Barracks+OccuredFromDate*");
                using (var dalc = new IncidentDALC(quasaLin.DataFilePath("INCIDENT")))
                {
                    var incident = new Incident { IncidentNum = "24A1-00000061-OF", Troop = "SPD", Barracks = "001", IncidentDate = "20240812", CallNum = "2024-000789", Status = "O" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref incident));
                }

                // As 094's and 102's export plug-ins call it.
                IncidentExportReport export;
                using (var extractor = new IncidentReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    export = new IncidentExportReport(extractor.GetIncidentData("24A1-00000061-OF", false, string.Empty, string.Empty, false));
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<IncidentExportReport>(export);
                }
                Assert.Contains("<CaseNumber>24A1-00000061-OF</CaseNumber>", xml);
                Assert.Contains("<ReportedDate>20240812</ReportedDate>", xml);
                Assert.Contains("<CallNumber>2024-000789</CallNumber>", xml);
            }
        }

        /// <summary>
        /// An incident whose officers are kept out of data shares does not keep them out of the
        /// next incident that the same extractor reads.
        /// </summary>
        [Fact]
        public void OfficerExclusionDoesNotCarryToTheNextIncident()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*", "Troop+Barracks+IncidentDate*", "Troop+Barracks+StatusDate*", "StatusDate*", "OccuredFromDate*", "Troop+Barracks+OccuredFromDate*");
                sample.AddFile<XtrnlIDs, XtrnlIDsDALC>("XTRNLIDS", "IDType+ExternalID+ID", "ID+IDType*", "ID*", "ModifiedDate+ModifiedTime*");
                using (var dalc = new FFCodesDALC(quasaLin.DataFilePath("FFCODES")))
                {
                    var officer = new FFCodes { ID = "0101", LastName = "KEANE" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref officer));
                }
                using (var dalc = new IncidentDALC(quasaLin.DataFilePath("INCIDENT")))
                {
                    var excluded = new Incident { IncidentNum = "24A1-00000062-OF", ReportingID = "0101", ExcludeOfficerInfoDataShare = "Y" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref excluded));
                    var next = new Incident { IncidentNum = "24A1-00000063-OF", ReportingID = "0101" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref next));
                }

                using (var extractor = new IncidentReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    Assert.Empty(extractor.GetIncidentData("24A1-00000062-OF").Officers);
                    Assert.Equal("0101", Assert.Single(extractor.GetIncidentData("24A1-00000063-OF").Officers).OfficerId);
                }
            }
        }
    }
}
