using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Warrant;
using QuaveVik.Zalvero.Rms.Warrant.Objects;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class WarrantExtractorTests
    {
        [Fact]
        public void WarrantCaseIsExtractedSerialisedAndTransformed()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetWarrantData opens, with the keys of each DALC's GetList switch.
                sample.AddFile<Warrant, WarrantDALC>("WARRANT", "WarrantNum", "Troop+Barracks+ApplicationDate*", "ApplicationDate*", "IncidentNum*", "StatusCode+StatusDate*");
                sample.AddCaseFiles();
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum", "CourtDate*", "Dispdate*");
                sample.AddFile<AttLinks, AttLinksDALC>("ATTLINKS", "CaseType+CaseNumber+AttachmentGUID", "AttachmentGUID*");
                sample.AddFile<Attachmt, AttachmtDALC>("ATTACHMT", "AttachmentGUID");
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
                using (var dalc = new WarrantDALC(quasaLin.DataFilePath("WARRANT")))
                {
                    var warrant = new Warrant { WarrantNum = "24A1-00000042-WA", Troop = "SPD", Barracks = "001", ComplaintType = "A", ApplicationDate = "20240315", IncidentNum = "2024-000123", StatusCode = "O" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref warrant));
                }

                // As 141's export plug-in calls the extractor, serialises its export report and transforms it.
                WarrantExportReport export;
                using (var extractor = new WarrantReportExtractor(quasaLin, SubmissionType.Zenretor))
                {
                    export = new WarrantExportReport(extractor.GetWarrantData("24A1-00000042-WA", false, "", "|IMAGES|NARRATIVES|MASTERNAMES|", true, true));
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<WarrantExportReport>(export);
                }
                Assert.Contains("<CaseNumber>24A1-00000042-WA</CaseNumber>", xml);
                Assert.Contains("<ApplicationDate>20240315</ApplicationDate>", xml);
                Assert.Contains("<ReferencedCaseNumber>2024-000123</ReferencedCaseNumber>", xml);

                var xslt = new XslCompiledTransform();
                xslt.Load(XmlReader.Create(new StringReader(
                    "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                    "<xsl:template match='/'><Warrant number='{//WarrantReport/CaseNumber}' troop='{//WarrantReport/Troop}'/></xsl:template>" +
                    "</xsl:stylesheet>")));
                using (var transform = new Transform())
                {
                    Assert.Equal("<Warrant number=\"24A1-00000042-WA\" troop=\"SPD\" />", transform.Execute(xml, xslt));
                }
            }
        }

        [Fact]
        public void ASecondWarrantOnOneExtractorHoldsOnlyItsOwnHearingReasons()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                sample.AddFile<Warrant, WarrantDALC>("WARRANT", "WarrantNum", "Troop+Barracks+ApplicationDate*", "ApplicationDate*", "IncidentNum*", "StatusCode+StatusDate*");
                sample.AddCaseFiles();
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum", "CourtDate*", "Dispdate*");
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq", "CitationRefNum*", "OffenseOccurDate+OffenseOccurTime*", "ReferToCase+ReferToSeq*", "ExpungedDate+ExpungedYN*");
                using (var dalc = new WarrantDALC(quasaLin.DataFilePath("WARRANT")))
                {
                    foreach (var number in new[] { "24A1-00000042-WA", "24A1-00000043-WA" })
                    {
                        var warrant = new Warrant { WarrantNum = number, Troop = "SPD", Barracks = "001", ApplicationDate = "20240315", HearingReason = "B" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref warrant));
                    }
                }

                using (var extractor = new WarrantReportExtractor(quasaLin, SubmissionType.Zenretor))
                {
                    var first = extractor.GetWarrantData("24A1-00000042-WA", false, "", "|IMAGES|NARRATIVES|MASTERNAMES|");
                    var second = extractor.GetWarrantData("24A1-00000043-WA", false, "", "|IMAGES|NARRATIVES|MASTERNAMES|");

                    Assert.Equal("24A1-00000042-WA", first.CaseNumber);
                    Assert.Single(second.HearingReasons);
                }
            }
        }
    }
}
