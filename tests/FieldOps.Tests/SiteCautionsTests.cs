using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>146's site-caution check, as the delegate's hazard alerts read it (DranoRo: ReadFromDB, then GetCaution per service).</summary>
    public class SiteCautionsTests
    {
        private static Sample MakeSample()
        {
            var sample = new Sample();
            sample.AddFile<PCaution, PCautionDALC>("PCAUTION", "Jur+SiteNum+AgencyID+TextType+Ordinal+ServiceType");
            sample.AddFile<Permit, PermitDALC>("PERMIT", "Jur+SiteNum");
            return sample;
        }

        [Fact]
        public void CautionsOfTheSiteAreReadPerServiceType()
        {
            using (var sample = MakeSample())
            {
                using (var dalc = new PCautionDALC(sample.Environment.DataFilePath("PCAUTION")))
                {
                    foreach (var (site, service, text) in new[] { ("100", "P", "Armed owner"), ("100", "F", "Oxygen stored"), ("101", "P", "Other site") })
                    {
                        var caution = new PCaution { Jur = "01", SiteNum = site, AgencyID = "", TextType = "C", Ordinal = "", ServiceType = service, Text = text };
                        Assert.Equal(BtrStatus.OK, dalc.Insert(ref caution));
                    }
                }

                var cautions = new SiteCautions(sample.Environment);
                cautions.ReadFromDB("01", "100", "");

                Assert.Equal(2, cautions.GetCountOfCautions());
                Assert.Equal("Armed owner", cautions.GetCaution("P"));
                Assert.Equal("Oxygen stored", cautions.GetCaution("F"));
                Assert.Equal("", cautions.GetCaution("E"));
            }
        }

        [Fact]
        public void WithoutCautionRowsThePermitCautionStandsForEveryService()
        {
            using (var sample = MakeSample())
            {
                using (var dalc = new PermitDALC(sample.Environment.DataFilePath("PERMIT")))
                {
                    var permit = new Permit { Jur = "01", SiteNum = "200", Cautions = "Guard dog", Comment1 = "Gate", Comment2 = "code 12" };
                    Assert.Equal(BtrStatus.OK, dalc.Insert(ref permit));
                }

                var cautions = new SiteCautions(sample.Environment);
                cautions.ReadFromDB("01", "200", "");

                Assert.Equal("Guard dog", cautions.GetCaution("D"));
                Assert.Equal("Guard dog", cautions.GetCaution("E"));
                Assert.Equal("Gate code 12", cautions.GetCaution("G"));
            }
        }
    }
}
