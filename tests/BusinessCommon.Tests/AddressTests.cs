using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class AddressTests
    {
        [Fact]
        public void AnAddressOrIntersectionIsParsedWithTheAgencySuffixTable()
        {
            using (var sample = new Sample())
            {
                // The street suffixes are the agency's MPSCODES table "SS": code and description.
                sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                using (var codes = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
                {
                    foreach (string[] suffix in new[] { new[] { "ST", "STREET" }, new[] { "AVE", "AVENUE" } })
                    {
                        var code = new Mpscodes { Table = "SS", KeyCode = suffix[0], Desc = suffix[1], AorI = "A" };
                        Assert.Equal(BtrStatus.OK, codes.Insert(ref code));
                    }
                }

                var parser = new StreetAddressOrIntersectionParser(sample.Environment);
                ParsedStreetName address = Assert.Single(parser.Parse("100 n Main Street"));
                Assert.Equal(new[] { "100", "N", "MAIN", "ST", "" },
                    new[] { address.StreetNum, address.StreetPreDir, address.StreetName, address.StreetSuf, address.StreetPostDir });

                ParsedStreetName[] intersection = parser.Parse("ELM AVENUE SW / MAIN ST");
                Assert.Equal(2, intersection.Length);
                Assert.Equal(new[] { "", "ELM", "AVE", "SW" },
                    new[] { intersection[0].StreetNum, intersection[0].StreetName, intersection[0].StreetSuf, intersection[0].StreetPostDir });
                Assert.Equal("MAIN ST", intersection[1].FullStreetName);
            }
        }
    }
}
