using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class ListCacheTests
    {
        [Fact]
        public void ATableOfAnotherTypeWithTheSameNumberIsNotServedFromTheCache()
        {
            using (var sample = new Sample())
            {
                // Table "SS" is in both MPSCODES and RMTABLES; the TABLES header holds a row for each type (1 and 2).
                sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                sample.AddFile<Rmtables, RmtablesDALC>("RMTABLES", "Table+KeyCode");
                using (var codes = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
                {
                    var code = new Mpscodes { Table = "SS", KeyCode = "ST", Desc = "STREET", AorI = "A" };
                    Assert.Equal(BtrStatus.OK, codes.Insert(ref code));
                }
                using (var tables = new RmtablesDALC(sample.Environment.DataFilePath("RMTABLES")))
                {
                    var code = new Rmtables { Table = "SS", KeyCode = "SG", Desc = "SINGLE", AorI = "A" };
                    Assert.Equal(BtrStatus.OK, tables.Insert(ref code));
                }
                File.WriteAllText(Path.Combine(sample.Environment.StartingPath, "TABLES." + sample.Environment.CurrentSystem),
                    "SS,Suffixes,4,20,1" + System.Environment.NewLine + "SS,Status,4,20,2");

                using (var cache = new ListCache(sample.Environment))
                {
                    Assert.Equal("STREET", cache.GetList(LookupTableType.MPSCodes, "SS", "").ListData["ST"]);
                    ListCacheItem list = cache.GetList(LookupTableType.RMTables, "SS", "");
                    Assert.Equal(new[] { "", "SG" }, list.ListData.Keys);
                    Assert.Equal("Status", list.ListTitle);
                }
            }
        }
    }
}
