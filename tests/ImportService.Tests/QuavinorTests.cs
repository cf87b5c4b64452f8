using System.IO;
using QuaveVik.Zalvero.Business.Common;
using Xunit;

namespace ImportService.Tests
{
    /// <summary>
    /// 097 Quavinor, run by the service with its web service settings stored for the agency. Arrest report files lying
    /// in the import folder at start are imported before the web service is polled (nothing listens at the address here).
    /// </summary>
    public class QuavinorTests
    {
        [Fact]
        public void FileThatIsNoArrestReportGoesToErrors()
        {
            using (var sample = new Sample())
            {
                using (SettingsManager settings = new SettingsManager(sample.Environment))
                {
                    settings.SaveSetting("THNKSTRM", "<ImportWebServiceSettings><WebServiceUrl Type=\"System.String\">http://127.0.0.1:9/</WebServiceUrl>"
                        + "<PollingInterval Type=\"System.Int16\">60</PollingInterval><AgencyId Type=\"System.String\">PA0000000</AgencyId>"
                        + "<Password Type=\"System.String\">secret</Password></ImportWebServiceSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
                }
                string importFolder = Directory.CreateDirectory(Path.Combine(sample.Folder, "Import", "THNKSTRM")).FullName;
                Service.Drop(importFolder, "report1.xml", "<NotAnArrestReport />");
                var service = Service.Start(sample, "THNKSTRM", "QuaveVik.Zalvero.Import.Quavinor.Plugin.dll", out importFolder);
                Assert.Single(service.Plugins);

                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "report1.xml")));
            }
        }
    }
}
