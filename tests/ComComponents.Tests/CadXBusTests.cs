using System;
using QuaveVik.Zalvero.Common.Objects;
using ZalvaLia;
using Xunit;

// ZalvaLia's CAD bus (146 CadXBusClass), called as 146's ExecuteCommand drives a responder from the field, on the
// MPS files of the folder that the host's QuasaLin names in ZalveroDataPath.
public class CadXBusTests
{
    private static DataFiles MpsFiles()
    {
        var files = new DataFiles();
        files.Create("CURINFO", new Curinfo(), "CODETYPE+KeyCode+Shift");
        files.Create("POUDISP", new Poudisp(), "CallNum+Seq");
        files.Create("DISPATCH", new Dispatch(), "CallNum");
        Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
        return files;
    }

    // When no responder is named, the officer's is used.
    private static CadXBus StartBus(string responderID, string callNumber)
    {
        CadXBus bus = new CadXBus();
        bus.Initialize(5000, "ZALVERO", "FO", 20);
        bus.StartProcessing();
        bus.RTSetUpResponderTools();
        bus.CTSetUpCallTools();
        bus.RTOfficerID = "OFF1";
        if (string.IsNullOrEmpty(responderID))
            responderID = bus.RTGetPoliceResponderByOfficerID("OFF1");
        bus.RTSetActiveResponder(responderID, true);
        bus.CTSetActiveCall(callNumber, true, false, true);
        return bus;
    }

    [Fact]
    public void Responder_DispatchedEnrouteArrivedCleared_StampsItsCallRecord()
    {
        using (var files = MpsFiles())
        {
            files.Insert("CURINFO", new Curinfo { CODETYPE = "U", KeyCode = "P12", Officer1 = "OFF1", CurrentUnitStatus = "P" });
            files.Insert("DISPATCH", new Dispatch { CallNum = "C100" });

            CadXBus bus = StartBus(null, "C100");

            Assert.False(bus.RTCanArrive());
            Assert.Equal("The responder cannot be arrived because it is not on a call.", bus.RTReasonCannot);
            Assert.True(bus.RTCanDispatch());
            bus.RTDispatch("C100");
            Assert.True(bus.RTCanEnroute());
            bus.RTEnroute();
            Assert.True(bus.RTCanArrive());
            bus.RTArrive();
            Assert.True(bus.RTCanClear());
            Assert.True(bus.RTClear());
            Assert.Equal("", bus.CTErrorMsg);
            bus.ShutDown();

            Curinfo unit = files.Read("CURINFO", new Curinfo { CODETYPE = "U", KeyCode = "P12" });
            Assert.Equal("C", unit.CurrentUnitStatus.Trim());
            Assert.Equal("", unit.ONCALLNUM.Trim());
            Assert.Equal("C100", unit.PreviousCallNum.Trim());
            Poudisp onCall = files.Read("POUDISP", new Poudisp { CallNum = "C100", Seq = "01" });
            Assert.Equal("P12", onCall.Unit.Trim());
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), onCall.DateDispatched);
            Assert.All(new[] { onCall.Dispatched, onCall.Enroute, onCall.Arrived, onCall.Cleared }, time => Assert.Equal(4, time.Trim().Length));
            Assert.Equal("OFF1", onCall.ClearedBy.Trim());
        }
    }

    // A responder on a call is not dispatched again, a closed call takes no responder, a responder on no call is
    // not cleared; the panic sounds once, then clears.
    [Fact]
    public void Responder_Refusals_AndPanic()
    {
        using (var files = MpsFiles())
        {
            files.Insert("CURINFO",
                new Curinfo { CODETYPE = "U", KeyCode = "P12", CurrentUnitStatus = "E", ONCALLNUM = "C100", OnCallSeq = "01" },
                new Curinfo { CODETYPE = "U", KeyCode = "P14", CurrentUnitStatus = "P" });
            files.Insert("DISPATCH", new Dispatch { CallNum = "C200", CompleteYN = "Y" });

            CadXBus bus = StartBus("P12", "C200");
            Assert.False(bus.RTCanDispatch());
            Assert.Equal("The responder cannot be dispatched because it is on call C100.", bus.RTReasonCannot);
            Assert.True(bus.RTCanSoundPanic());
            bus.RTSoundPanic();
            Assert.False(bus.RTCanSoundPanic());
            Assert.True(bus.RTCanClearPanic());
            bus.RTClearPanic();
            Assert.False(bus.RTCanClearPanic());

            bus.RTSetActiveResponder("P14", true);
            Assert.False(bus.RTCanDispatch());
            Assert.Equal("The responder cannot be dispatched because call C200 is closed.", bus.RTReasonCannot);
            Assert.False(bus.RTCanClear());
            Assert.Equal("The responder cannot be cleared because it is not on a call.", bus.RTReasonCannot);
            bus.ShutDown();

            Assert.Equal("N", files.Read("CURINFO", new Curinfo { CODETYPE = "U", KeyCode = "P12" }).PanicSounded.Trim());
        }
    }
}
