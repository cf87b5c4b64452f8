using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.FieldInterview;
using QuaveVik.Zalvero.Rms.FieldInterview.Objects;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class FieldInterviewExtractorTests
    {
        [Fact]
        public void FieldInterviewCaseIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetFieldInterviewData opens, with the keys of each DALC's GetList switch.
                sample.AddFile<FI, FIDALC>("FI", "FieldNum", "InterviewedDate*", "Troop+Barracks+InterviewedDate*");
                sample.AddCaseFiles();
                sample.AddFile<NarrHead, NarrHeadDALC>("NARRHEAD", "CaseNum+ID+Seq");
                sample.AddFile<Images, ImagesDALC>("IMAGES", "Number+ORI+FileName", "Number*", "RecType*", "ImageType*", "FileName*", "ImageType+ActiveYN*", "ImageID*");
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
                sample.AddFile<Veh, VehDALC>("VEH", "Casenum+Seq", "NIBRSPropertyCode*", "OriginalCaseNum+OriginalCaseSeq*", "Casenum+LinkedToOffense*", "Casenum+LinkedToPersonType+LinkedToPerson*", "Troop+Barracks+EnteredDate*", "RegState+RegNum+PlateType*", "VehYr+Make+Style*");
                using (var dalc = new FIDALC(quasaLin.DataFilePath("FI")))
                {
                    var fi = new FI { FieldNum = "24A1-00000009-FI", Troop = "SPD", Barracks = "001", CallNum = "2024-000123", InterviewType = "S", InterviewedDate = "20240410", GangRelatedYN = "Y" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref fi));
                }

                // As 102's export plug-in calls it.
                FieldInterviewReport report;
                using (var extractor = new FieldInterviewReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    report = extractor.GetFieldInterviewData("24A1-00000009-FI", false, string.Empty, string.Empty);
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<FieldInterviewReport>(report);
                }
                Assert.Contains("<CaseNumber>24A1-00000009-FI</CaseNumber>", xml);
                Assert.Contains("<CallNumber>2024-000123</CallNumber>", xml);
                Assert.Contains("<GangRelated>true</GangRelated>", xml);
            }
        }
    }
}
