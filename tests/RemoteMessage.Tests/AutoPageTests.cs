using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Zalvero.Business.Message;
using Zalvero.DataModel.Common;
using Zalvero.DataModel.Message;
using Xunit;

// A new call from the console (058 MainWindow.NewCallMessageHandler) gets its recipients from 130's
// GetAutoPageContactIds: the exclusive situation for the call reason and FD (MSGAUTO/MSGAUTCR/MSGAUTFD), its own
// contacts (MSGAUTC) and its groups' members (MSGAUTG, MSGGRPC) whose membership is not "N".
public class AutoPageTests
{
    [Fact]
    public void NewCallGetsTheExclusiveSituationsContactsAndGroupMembers()
    {
        using (var sample = new Sample())
        {
            PagingTests.Add(sample, 25, 2775);
            sample.AddFile<MsgAuto, MsgAutoDALC>("MSGAUTO", "ID");
            sample.AddFile<MsgAutCR, MsgAutCRDALC>("MSGAUTCR", "AutoID+CallReason", "AutoID*");
            sample.AddFile<MsgAutFD, MsgAutFDDALC>("MSGAUTFD", "AutoID+FD", "AutoID*");
            sample.AddFile<MsgAutC, MsgAutCDALC>("MSGAUTC", "AutoID+ContactID", "AutoID*");
            sample.AddFile<MsgAutG, MsgAutGDALC>("MSGAUTG", "AutoID+GroupID", "AutoID*");
            string path(string name) => sample.Environment.DataFilePath(name);
            var auto = new MsgAuto { ID = "A1", Description = "Structure fire", AutomaticSendYN = "Y", ExclusiveYN = "Y", ActiveYN = "Y" };
            var reason = new MsgAutCR { AutoID = "A1", CallReason = "FIRE", ActiveYN = "Y" };
            var fd = new MsgAutFD { AutoID = "A1", FD = "FD1", ActiveYN = "Y" };
            var contact = new MsgAutC { AutoID = "A1", ContactID = "C3", ActiveYN = "Y" };
            using (var dalc = new MsgAutoDALC(path("MSGAUTO"))) Assert.True(dalc.Insert(ref auto) == 0);
            using (var dalc = new MsgAutCRDALC(path("MSGAUTCR"))) Assert.True(dalc.Insert(ref reason) == 0);
            using (var dalc = new MsgAutFDDALC(path("MSGAUTFD"))) Assert.True(dalc.Insert(ref fd) == 0);
            using (var dalc = new MsgAutCDALC(path("MSGAUTC"))) Assert.True(dalc.Insert(ref contact) == 0);
            using (var dalc = new MsgAutGDALC(path("MSGAUTG")))
                foreach (var g in new[] { "G1", "G2" })
                {
                    var link = new MsgAutG { AutoID = "A1", GroupID = g, ActiveYN = "Y" };
                    Assert.True(dalc.Insert(ref link) == 0);
                }
            using (var dalc = new MsgGrpCDALC(path("MSGGRPC")))
            {
                var inactive = new MsgGrpC { GroupID = "G2", ContactID = "C1", ActiveYN = "N" };
                Assert.True(dalc.Insert(ref inactive) == 0);
            }

            var user = new UserCredential { UserId = "DISPATCH" };
            var call = new NewPageParameters { CallNumber = "26-100", CallReason = "FIRE", CallFD = "FD1", IsNewCall = true };
            var other = new NewPageParameters { CallNumber = "26-101", CallReason = "FIRE", CallFD = "FD2", IsNewCall = true };
            using (var business = new MessageBusiness(sample.Environment, new ContactParameters { User = user }))
                Assert.True(business.GetAutoPageContactIds(ref call, user));
            using (var business = new MessageBusiness(sample.Environment, new ContactParameters { User = user }))
                Assert.False(business.GetAutoPageContactIds(ref other, user));

            Assert.Equal(new[] { "C3", "C2" }, call.Recipients.Select(r => r.ID));
            Assert.Equal("Officer C2", call.Recipients[1].DisplayName);
            Assert.True(call.InitiatePage && call.IsSituationAutomatic);
            Assert.Empty(other.Recipients);
        }
    }
}
