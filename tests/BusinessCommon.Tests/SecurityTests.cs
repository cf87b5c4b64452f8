using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class SecurityTests
    {
        // A user's rights: the rights that any active group grants, overlaid by the user's own string.
        [Fact]
        public void GroupRightsAreJoinedAndTheUsersOwnStringOverridesThem()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<USR2GRP, USR2GRPDALC>("USR2GRP", "ID+GroupID", "GroupID+ID*", "ID+GroupID*");
                sample.AddFile<Security, SecurityDALC>("SECURITY", "ID+SysType", "ModifiedDate*");
                using (var groups = new USR2GRPDALC(sample.Environment.DataFilePath("USR2GRP")))
                using (var rights = new SecurityDALC(sample.Environment.DataFilePath("SECURITY")))
                {
                    foreach (string[] row in new[] { new[] { "PATROL", "Y", "1000Y" }, new[] { "DETECT", "Y", "0Y001" }, new[] { "OLD", "N", "YYYYY" } })
                    {
                        var member = new USR2GRP { ID = "OFC1", GroupID = row[0], ActiveYN = row[1] };
                        var group = new Security { ID = "@" + row[0], SysType = "RMS", SecString = row[2] };
                        Assert.Equal(BtrStatus.OK, groups.Insert(ref member));
                        Assert.Equal(BtrStatus.OK, rights.Insert(ref group));
                    }
                    var own = new Security { ID = "OFC1", SysType = "RMS", SecString = "   0 " };
                    Assert.Equal(BtrStatus.OK, rights.Insert(ref own));
                }

                using (var security = new SecurityManager(sample.Environment))
                {
                    string granted = security.GetSecurityRights("OFC1", "RMS");
                    Assert.Equal(300, granted.Length);
                    Assert.Equal("1Y00Y" + new string('0', 295), granted);
                    Assert.Equal(new string('0', 300), security.GetSecurityRights("OFC2", "RMS"));
                }
            }
        }
    }
}
