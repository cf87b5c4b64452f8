using QuaveVik.Zalvero.Business.Mps.Export;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;
using QuaveVik.Zalvero.Xslt;
using Xunit;

namespace Extractors.Tests
{
    public class CallExtractorTests
    {
        [Fact]
        public void CadCallIsExtractedAndSerialised()
        {
            using (var sample = new Sample())
            {
                QuasaLin quasaLin = sample.Environment;
                // The CAD files that GetCallData opens, with the keys of each DALC's GetList switch.
                sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum", "Troop+Barracks+CallDate+CallTime*");
                sample.AddFile<Poudisp, PoudispDALC>("POUDISP", "CallNum+Seq", "UnitType+DateDispatched+DateCleared*");
                sample.AddFile<Callveh, CallvehDALC>("CALLVEH", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
                sample.AddFile<CallProt, CallProtDALC>("CALLPROT", "CallNumber+Service");
                sample.AddFile<Callprty, CallprtyDALC>("CALLPRTY", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID", "CreatedDate*", "SSN+CallNum*");
                sample.AddFile<Callnarr, CallnarrDALC>("CALLNARR", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID", "CreatedDate*");
                sample.AddFile<Callloc, CalllocDALC>("CALLLOC", "CallNum+Seq+CreatedDate+CreatedTime+CreatedSec+CreatedID");
                sample.AddFile<CallEMD, CallEMDDALC>("CALLEMD", "CallNumber");
                sample.AddFile<OpenCall, OpenCallDALC>("OPENCALL", "Troop+Barracks+CallNum");
                using (var dalc = new DispatchDALC(quasaLin.DataFilePath("DISPATCH")))
                {
                    var call = new Dispatch { CallNum = "2024-000901", Troop = "SPD", Barracks = "001", CallDate = "20241003", CallTime = "0815", ReasonText = "ALARM" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref call));
                }
                using (var dalc = new CallprtyDALC(quasaLin.DataFilePath("CALLPRTY")))
                {
                    var party = new Callprty { CallNum = "2024-000901", CreatedDate = "20241003", CreatedTime = "0816", CreatedSec = "01", CreatedID = "ADM", LastName = "CALLER" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref party));
                }

                // As 150's IQ MPS export plug-in calls it.
                CallReportDTO report;
                using (var extractor = new CallReportExtractor(quasaLin, SubmissionMPSType.InformIQ, true))
                {
                    report = extractor.GetCallData("2024-000901", false, "SPD");
                }
                string xml;
                using (var serializer = new ObjectSerializer())
                {
                    xml = serializer.SerializeObjectToXML<CallReportDTO>(report);
                }
                Assert.Contains("<CALLDATE Value=\"20241003\" />", xml);
                Assert.Contains("<REASONTEXT Value=\"ALARM\" />", xml);
                Assert.Contains("<CALLPRTYCOUNT Value=\"1\">", xml);
                Assert.Contains("<LASTNAME Value=\"CALLER\" />", xml);
            }
        }
    }
}
