using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 177 PersonnelManager: an officer's name with the rank held now, from the system's FFCODES and RANKHIST.
    public class PersonnelManagerTests
    {
        [Fact]
        public void OfficerNameComesWithTheCurrentRankOfThePatrolSystem()
        {
            using (var sample = new Sample())
            {
                string ffcodes = sample.Environment.DataFilePath("FFCODES", "RMS"), rankhist = sample.Environment.DataFilePath("RANKHIST", "RMS");
                SampleBuilder.CreateFile(ffcodes, typeof(FFCodes), typeof(FFCodesDALC), new[] { "ID" });
                SampleBuilder.CreateFile(rankhist, typeof(RankHist), typeof(RankHistDALC), new[] { "ID+PoliceOrFire+StartDate", "ID+PoliceOrFire+Current*" });
                using (var officers = new FFCodesDALC(ffcodes))
                using (var ranks = new RankHistDALC(rankhist))
                {
                    var officer = new FFCodes { ID = "101", Rank = "PTL", FirstName = "JOHN", LastName = "SMITH" };
                    Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                    var rank = new RankHist { ID = "101", PoliceOrFire = "P", RankDesc = "SGT", StartDate = "20200101", Current = "y" };
                    Assert.Equal(BtrStatus.OK, ranks.Insert(ref rank));
                }

                using (var personnel = new PersonnelManager(sample.Environment))
                {
                    Assert.Equal("SGT JOHN SMITH", personnel.LookupOfficerNameAndRankByID("101"));
                    Assert.Equal("", personnel.LookupOfficerNameAndRankByID("999"));
                }
            }
        }
    }
}
