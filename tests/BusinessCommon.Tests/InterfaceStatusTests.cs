using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class InterfaceStatusTests
    {
        // Each interface keeps one INTSTAT row per type and workstation, rewritten on every beat.
        [Fact]
        public void AnInterfaceBeatUpdatesItsOwnRowAndTheMonitorListsEveryRow()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<IntStat, IntStatDALC>("INTSTAT", "InterfaceId", "InterfaceType+InterfaceStatus*");
                using (var manager = new InterfaceStatusManager(sample.Environment))
                using (var poller = new InterfacePoller(sample.Environment))
                {
                    Assert.True(manager.SaveInterfaceStatus(enInterfaceType.enitCrash, enInterfaceStatus.enISActive, "WS1", "1.0"));
                    Assert.True(manager.SaveInterfaceStatus(enInterfaceType.enitUnknown, enInterfaceStatus.enISActive, "WS2", "1.0"));
                    Assert.True(manager.SaveInterfaceStatus(enInterfaceType.enitCrash, enInterfaceStatus.enISInActive, "WS1", "1.1"));

                    IntStat crash = manager.GetInterfaceStatus(enInterfaceType.enitCrash, "WS1");
                    Assert.Equal(new[] { "1", "1.1" }, new[] { crash.InterfaceStatus.Trim(), crash.Version.Trim() });
                    Assert.Equal(2, poller.LoadInterfaceList(sample.Environment).Count);

                    poller.ClearInterfaceFromList(enInterfaceType.enitCrash, "WS1");
                    Assert.Null(manager.GetInterfaceStatus(enInterfaceType.enitCrash, "WS1"));
                    Assert.Single(poller.LoadInterfaceList(sample.Environment));
                }
            }
        }

        // Two workstations run one interface type: the second one finds its own row, read on key 1 past the first.
        [Fact]
        public void TheSecondWorkstationOfATypeFindsItsRow()
        {
            using (var sample = new Sample())
            using (var manager = new InterfaceStatusManager(sample.Environment))
            {
                Assert.True(manager.SaveInterfaceStatus(enInterfaceType.enitCrash, enInterfaceStatus.enISActive, "WS1", "1.0"));
                Assert.True(manager.SaveInterfaceStatus(enInterfaceType.enitCrash, enInterfaceStatus.enISActive, "WS2", "1.0"));
                Assert.Equal("WS2", manager.GetInterfaceStatus(enInterfaceType.enitCrash, "WS2")?.WorkstationId.Trim());
            }
        }
    }
}
