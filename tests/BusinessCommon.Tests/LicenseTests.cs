using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class LicenseTests
    {
        // The sample has a LICENSE file with no licence in it and no registration string, as a site without a licence.
        [Fact]
        public void NoLicenceDataRefusesWithinTheGracePeriodThenTerminates()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<License, LicenseDALC>("LICENSE", "LicenseNum", "LicenseType+SystemCode+SerialNum*", "SystemCode+SerialNum*");
                string serial;
                using (var registration = new ZALVERORegistration(sample.Environment.Depart.ZALVERORegString))
                {
                    serial = registration.RegistrationNumber;
                }

                using (var licence = new LicenseManager(sample.Environment) { SerialNumber = serial })
                {
                    // No log: the test host has no entry assembly for the log line to name.
                    Assert.False(licence.ProcessLicense(LicenseType.enRmsLic, false));
                    Assert.StartsWith("Your agency is not licensed for this option.", licence.ErrorMsg);
                    Assert.EndsWith("This will not function in 30 day(s).", licence.ErrorMsg);
                    Assert.False(licence.RequireTerminate);
                    Assert.Equal(1, licence.UserCount(LicenseType.enRmsLic));
                }

                // The day the type was first refused is kept per serial number; 30 days on, the run must end.
                using (var settings = new SettingsManager(sample.Environment))
                {
                    string firstSeen = settings.GetSetting("*LIC52", "CMN", "#AGENCY", "#CURRENT AGENCY#", serial);
                    Assert.Equal(DateTime.Today, DateTime.Parse(firstSeen));
                    settings.SaveSetting("*LIC52", DateTime.Today.AddDays(-30).ToString("MM/dd/yyyy"), "CMN", "#AGENCY", "#CURRENT AGENCY#", false, serial);
                }
                using (var licence = new LicenseManager(sample.Environment) { SerialNumber = serial })
                {
                    Assert.False(licence.ProcessLicense(LicenseType.enRmsLic, false));
                    Assert.True(licence.RequireTerminate);
                }
            }
        }
    }
}
