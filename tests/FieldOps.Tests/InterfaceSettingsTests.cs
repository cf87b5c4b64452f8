using System;
using QuaveVik.Zalvero.Common.Enumerations;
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
    }
}
