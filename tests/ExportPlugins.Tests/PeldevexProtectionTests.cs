using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>056: a protection order as a waiting PELDEVEX submission, exported to J-One XML and delivered to a folder.</summary>
    public class PeldevexProtectionTests
    {
        private static IExport Load(Sample sample)
        {
            sample.SetDepart("NH", "N");
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("PELDEVEXOrdOn", "Y20240101");
            }
            sample.AddOrderFiles();
            ExportServiceRun.InstallFiles(sample, "NH/PELDEVEXProtection");
            // As the service's GetPluginDeliveryMethod reads it from the EXPDELIVRY setting.
            ExportDeliveryMethod method = new ExportDeliveryMethod { Type = ExportDeliveryType.FileDelivery, Settings = new FileSettings { ServerFolder = Path.Combine(sample.Folder, "out") } };
            return ExportServiceRun.Load(sample, "QuaveVik.Zalvero.Export.PeldevexProtection.Plugin", method);
        }

        private static void AddOrder(Sample sample, string number, string effectiveDate, string orderType)
        {
            using (var dalc = new RestrainDALC(sample.Environment.DataFilePath("RESTRAIN")))
            {
                var restrain = new Restrain { RestraintNum = number, Troop = "SPD", Barracks = "001", OrderEffectiveDate = effectiveDate, OrderExpDate = "20250401", OrderType = orderType };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref restrain));
            }
        }

        [Fact]
        public void WaitingProtectionOrderIsExportedDeliveredAndMarkedSuccessful()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                sample.AddLookup("6960", "TP", "Y");
                AddOrder(sample, "24A1-00000007-RO", "20240401", "TP");
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000007-RO", CaseType.Restraint);

                DeliveryPackage package;
                Submit done = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), done.TransactionStatus);
                string xml = File.ReadAllText(Path.Combine(sample.Folder, "out", "24A1-00000007-RO.xml"));
                Assert.Contains("<CaseNumber>24A1-00000007-RO</CaseNumber>", xml);
                Assert.Contains("<Date>20240401</Date>", xml);
            }
        }

        [Fact]
        public void OrderWithoutDateOrExportableTypeFailsWithItsErrors()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                sample.AddLookup("6960", "TP", "N");
                AddOrder(sample, "24A1-00000008-RO", "", "TP");
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000008-RO", CaseType.Restraint);

                DeliveryPackage package;
                Submit failed = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal(3, package.Errors.Count);
                Assert.Equal("Order type is not exportable", package.Errors[0].ErrorDescription);
                Assert.Contains("Date", package.Errors[1].ErrorDescription);
                Assert.StartsWith("Case 24A1-00000008-RO dated  is not valid for submission", package.Errors[2].ErrorDescription);
                Assert.Equal(package.Errors.Take(2).Select(e => e.ErrorDescription), export.GetErrors("24A1-00000008-RO").Select(e => e.ErrorDescription));
                Assert.False(Directory.Exists(Path.Combine(sample.Folder, "out")));
            }
        }
    }
}
