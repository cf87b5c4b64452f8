using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace Data.Tests
{
    public class AccidentDalcTests
    {
        [Fact]
        public void AUnitsLinksAreListedPastALinkOfAnotherUnit()
        {
            using (var sample = new TempSample())
            {
                string fileName = Path.Combine(sample.Folder, "DATA", "ACLINK.ZUR");
                SampleBuilder.CreateFile(fileName, typeof(AcLink), typeof(AcLinkDALC), new[] { "AccidentNum+EntityType+EntityNum", "AccidentNum+EntityNum*", "AccidentNum+EntityType+EntityNum*", "AccidentNum+UnitNum+EntityType*" });
                using (var dalc = new AcLinkDALC(fileName, "TESTER"))
                {
                    foreach (string key in new[] { "D 1 1", "D 2 2", "O 3 1" })
                    {
                        string[] field = key.Split(' ');
                        var link = new AcLink { AccidentNum = "A1", EntityType = field[0], EntityNum = field[1], UnitNum = field[2] };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref link));
                    }

                    // As 001's MasterVehicle asks for the links of one unit of an accident.
                    var search = new AcLink { AccidentNum = "A1", UnitNum = "1" };
                    Assert.Equal(new[] { "1", "3" }, dalc.GetList(search, 0).ConvertAll(found => found.EntityNum.Trim()));
                }
            }
        }
    }
}
