using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Citation;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class CitationExtractorTests
    {
        [Fact]
        public void CitationCaseIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetCitationData opens, with the keys of each DALC's GetList switch.
                sample.AddCaseFiles();
                sample.AddReportFiles();
                sample.AddFile<Cithead, CitheadDALC>("CITHEAD", "CitationNum", "OfficerID*", "OperatorSSN*", "CitationDate*", "ArrestNum*", "OperatorLastName*", "Troop+Barracks+CitationDate*", "OwnerLastName*", "AccidentNum*", "InspectionNum*");
                sample.AddFile<CitHdExt, CitHdExtDALC>("CITHDEXT", "CitationNum", "IncidentNum*");
                sample.AddFile<CitDet, CitDetDALC>("CITDET", "CitationNum+Seq");
                sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
                using (var dalc = new CitheadDALC(quasaLin.DataFilePath("CITHEAD")))
                {
                    var cithead = new Cithead { CitationNum = "24A1-00000051-CN", Troop = "SPD", Barracks = "001", CitationDate = "20240704", CallNum = "2024-000456", CitationAction = "W" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref cithead));
                }

                // As 102's and 155's export plug-ins call it.
                CitationExportReport export;
                using (var extractor = new CitationReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    export = new CitationExportReport(extractor.GetCitationData("24A1-00000051-CN", false, string.Empty, string.Empty, false));
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<CitationExportReport>(export);
                }
                Assert.Contains("<CaseNumber>24A1-00000051-CN</CaseNumber>", xml);
                Assert.Contains("<CitationDate>20240704</CitationDate>", xml);
                Assert.Contains("<Description>Citation Warning</Description>", xml);
            }
        }
    }
}
