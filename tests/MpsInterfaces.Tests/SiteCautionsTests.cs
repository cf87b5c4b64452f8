using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 177 SiteCautions: the site cautions a call's site carries, from PCAUTION, else from its PERMIT.
    public class SiteCautionsTests
    {
        private static Sample NewSample()
        {
            var sample = new Sample();
            sample.AddFile<PCaution, PCautionDALC>("PCAUTION", "Jur+SiteNum+AgencyID+TextType+ServiceType+Ordinal");
            sample.AddFile<Permit, PermitDALC>("PERMIT", "Jur+SiteNum");
            using (var cautions = new PCautionDALC(sample.Environment.DataFilePath("PCAUTION")))
            {
                foreach (var c in new[] { new[] { "P", "1", "Dog in yard" }, new[] { "P", "2", "Second police caution" }, new[] { "F", "1", "Oxygen stored" } })
                {
                    var rec = new PCaution { Jur = "01", SiteNum = "100", AgencyID = "PD", TextType = "C", ServiceType = c[0], Ordinal = c[1], Text = c[2] };
                    Assert.Equal(BtrStatus.OK, cautions.Insert(ref rec));
                }
            }
            using (var permits = new PermitDALC(sample.Environment.DataFilePath("PERMIT")))
            {
                var permit = new Permit { Jur = "01", SiteNum = "200", Cautions = "Alarm wired to doors", Comment1 = "Gate at rear", Comment2 = "Key at office" };
                Assert.Equal(BtrStatus.OK, permits.Insert(ref permit));
            }
            return sample;
        }

        [Fact]
        public void CautionsComeFromPCautionFirstPerServiceTypeElseFromThePermit()
        {
            using (var sample = NewSample())
            using (var cautions = new SiteCautions(sample.Environment))
            {
                cautions.ReadFromDB("01", "100", "PD");
                Assert.Equal("Dog in yard", cautions.GetCaution("P"));
                Assert.Equal("Oxygen stored", cautions.GetCaution("F"));
                Assert.Equal("", cautions.GetCaution("E"));
                Assert.Equal(2, cautions.GetCountOfCautions());
                Assert.Equal(0, cautions.GetCountOfComments());

                // No PCAUTION rows for site 200: its permit's caution goes to every service type, the comments join.
                cautions.ReadFromDB("01", "200", "PD");
                Assert.Equal("Alarm wired to doors", cautions.GetCaution("E"));
                Assert.Equal(4, cautions.GetCountOfCautions());
                Assert.Equal("Gate at rear Key at office", cautions.GetCaution("G"));

                cautions.ReadFromDB("01", "999", "PD");
                Assert.Equal(0, cautions.GetCountOfCautions() + cautions.GetCountOfComments());
            }
        }

        [Fact]
        public void BlankPCautionRowsLeaveTheSiteToItsPermit()
        {
            using (var sample = NewSample())
            {
                using (var rows = new PCautionDALC(sample.Environment.DataFilePath("PCAUTION")))
                {
                    var blank = new PCaution { Jur = "01", SiteNum = "200", AgencyID = "PD", TextType = "C", ServiceType = "P", Ordinal = "1", Text = "" };
                    Assert.Equal(BtrStatus.OK, rows.Insert(ref blank));
                }
                using (var cautions = new SiteCautions(sample.Environment))
                {
                    cautions.ReadFromDB("01", "200", "PD");
                    Assert.Equal("Alarm wired to doors", cautions.GetCaution("P"));
                    Assert.Equal("Gate at rear Key at office", cautions.GetCaution("G"));
                }
            }
        }
    }
}
