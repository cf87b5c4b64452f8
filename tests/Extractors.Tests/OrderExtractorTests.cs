using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Rms.Order;
using QuaveVik.Zalvero.Rms.Order.Objects;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class OrderExtractorTests
    {
        [Fact]
        public void OrderCaseIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The files that GetOrderData opens, with the keys of each DALC's GetList switch.
                sample.AddCaseFiles();
                sample.AddFile<Restrain, RestrainDALC>("RESTRAIN", "RestraintNum", "OrderEffectiveDate*", "Troop+Barracks+OrderEffectiveDate*", "CallNum*", "ArrestNum*", "IncidentNum*", "ServedYN*", "OrderType*");
                sample.AddFile<SvcFnl, SvcFnlDALC>("SVCFNL", "CaseNumber+CaseType", "DispositionDate+DispositionTime*");
                sample.AddFile<Images, ImagesDALC>("IMAGES", "Number+ORI+FileName", "Number*", "RecType*", "ImageType*", "FileName*", "ImageType+ActiveYN*", "ImageID*");
                sample.AddFile<Veh, VehDALC>("VEH", "Casenum+Seq", "NIBRSPropertyCode*", "OriginalCaseNum+OriginalCaseSeq*", "Casenum+LinkedToOffense*", "Casenum+LinkedToPersonType+LinkedToPerson*", "Troop+Barracks+EnteredDate*", "RegState+RegNum+PlateType*", "VehYr+Make+Style*");
                sample.AddFile<Drug, DrugDALC>("DRUG", "Casenum+Seq", "PropertyCode*", "OriginalCaseNum+OriginalCaseSeq*", "Casenum+LinkedToOffenseNum*", "Casenum+LinkedToPersonType+LinkedToPersonNum*", "Troop+Barracks+EnteredDate*", "PropertyNum*");
                sample.AddFile<Other, OtherDALC>("OTHER", "Casenum+Seq", "PropertyCode*", "OrgCaseNum+OrgCaseSeq*", "Casenum+LinkedToOffenseNum*", "Casenum+LinkedToPersonType+LinkedToPersonNum*", "Troop+Barracks+EnteredDate*");
                using (var dalc = new RestrainDALC(quasaLin.DataFilePath("RESTRAIN")))
                {
                    var restrain = new Restrain { RestraintNum = "24A1-00000007-RO", Troop = "SPD", Barracks = "001", OrderEffectiveDate = "20240401", OrderExpDate = "20250401", IncidentNum = "2024-000123", DrugsUsedYN = "Y" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref restrain));
                }

                // As 056's and 102's export plug-ins call it.
                OrderReport report;
                using (var extractor = new OrderReportExtractor(quasaLin, SubmissionType.GenericRMS))
                {
                    report = extractor.GetOrderData("24A1-00000007-RO", false, string.Empty);
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<OrderReport>(report);
                }
                Assert.Contains("<CaseNumber>24A1-00000007-RO</CaseNumber>", xml);
                Assert.Contains("<OrderExpirationDate>20250401</OrderExpirationDate>", xml);
                Assert.Contains("<DrugsInvolved>true</DrugsInvolved>", xml);
            }
        }
    }
}
