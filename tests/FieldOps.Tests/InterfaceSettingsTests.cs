using System;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>107's interface settings as 180's ZalveroSwitchManager reads them (FieldOpsInterface, instance slot claimed).</summary>
    public class InterfaceSettingsTests
    {
        [Fact]
        public void SettingsClaimTheFirstFreeModuleSlot()
        {
            using (var sample = new Sample())
            {
                var first = new ZalveroInterfaceSettings(sample.Environment, new EventBoard());
                var settings = first.GetInterfaceSettings(WorkStationType.FieldOpsInterface, false);
                Assert.True(settings.IsValid);
                Assert.Equal(1, settings.ModuleID);
                // The sample's workstation has one slot (NumStateIntMod=1): while the first holds it, none is left.
                var second = new ZalveroInterfaceSettings(sample.Environment, new EventBoard()).GetInterfaceSettings(WorkStationType.FieldOpsInterface, false);
                Assert.True(second.IsValid);
                Assert.Equal(0, second.ModuleID);
                GC.KeepAlive(first);
            }
        }

        [Fact]
        public void WorkstationWithBlankInterfaceCountsIsAccepted()
        {
            using (var sample = new Sample())
            {
                // The sample's workstation with blank field-ops and state interface counts, and one MPS interface.
                using (var dalc = new MsgwksV2DALC(sample.Environment.DataFilePath("MSGWKSV2")))
                {
                    var workstation = new MsgwksV2 { WKSConnectType = "L", WorkstationID = System.Net.Dns.GetHostName() };
                    Assert.True(dalc.Get(ref workstation));
                    workstation.NumFieldOpsInt = "";
                    workstation.NumStateIntMod = "";
                    workstation.NumMPSINT = "1";
                    Assert.Equal(BtrStatus.Ok, dalc.Update(ref workstation));
                }
                foreach (WorkStationType type in new[] { WorkStationType.FieldOpsInterface, WorkStationType.MDC })
                {
                    var settings = new ZalveroInterfaceSettings(sample.Environment, new EventBoard()).GetInterfaceSettings(type, true);
                    Assert.True(settings.IsValid, type.ToString());
                    Assert.Equal(1, settings.MsgMaxStateInterfaces);
                }
            }
        }
    }
}
