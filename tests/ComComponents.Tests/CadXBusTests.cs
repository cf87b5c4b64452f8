using System;
using System.Linq;
using System.Xml.Linq;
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

    // Clear Panic from the field: the cleared responder keeps no panic date or time, which 023's responder poller
    // and 146's unit feed read as a unit in panic.
    [Fact]
    public void Responder_PanicCleared_LeavesNoPanicStamp()
    {
        using (var files = MpsFiles())
        {
            files.Insert("CURINFO", new Curinfo { CODETYPE = "U", KeyCode = "P12", CurrentUnitStatus = "P" });

            CadXBus bus = StartBus("P12", "");
            bus.RTSoundPanic();
            bus.RTClearPanic();
            bus.ShutDown();

            Curinfo read = files.Read("CURINFO", new Curinfo { CODETYPE = "U", KeyCode = "P12" });
            Assert.Equal("~", read.PanicDate.Trim() + "~" + read.PanicTime.Trim());
        }
    }

    // 076's closed call for service: the header read, the packet's parties and vehicle built and added to the call, the
    // call put on the board, hung with the close action code and hung up; the queries read back what was written.
    [Fact]
    public void ClosedCall_BuiltAddedAndHungUp_QueriesReadItBack()
    {
        using (var files = MpsFiles())
        {
            files.Create("CALLPRTY", new Callprty(), "CallNum+CreatedDate+CreatedTime+CreatedSec");
            files.Create("CALLVEH", new Callveh(), "CallNum+CreatedDate+CreatedTime+CreatedSec");
            files.Create("OPENCALL", new OpenCall(), "CallNum");
            files.Insert("DISPATCH", new Dispatch { CallNum = "C300", StreetNum = "12", StreetName = "MAIN", Jurisdiction = "J1" });
            const string packet = "<Packet xmlns:x='urn:x' xmlns:c='urn:c'><Body><x:ClosedCallForService>"
                + "<x:CallForServiceCaller><x:Caller><c:PersonName><c:PersonGivenName>ANN</c:PersonGivenName><c:PersonSurName>LEE</c:PersonSurName></c:PersonName>"
                + "<c:PersonBirthDate><c:Date>1980-02-03</c:Date></c:PersonBirthDate></x:Caller></x:CallForServiceCaller>"
                + "<x:CallForServiceVictim><x:Victim><c:PersonName><c:PersonSurName>LEE</c:PersonSurName></c:PersonName></x:Victim></x:CallForServiceVictim>"
                + "<x:InvolvedVehicle><c:ConveyanceRegistrationPlateIdentification><c:IdentificationID>ABC123</c:IdentificationID>"
                + "</c:ConveyanceRegistrationPlateIdentification></x:InvolvedVehicle></x:ClosedCallForService></Body></Packet>";

            CadXBus bus = new CadXBus();
            bus.Initialize(3000, "CADEX", "IN", 20);
            bus.CTSetUpCallTools();
            Assert.True(bus.CTBuildCallHeader(bus.CTGetDispatchRecord("OPER", "C300")));
            Assert.False(bus.CTBuildCallPrty());
            Assert.True(bus.CTBuildCallPrtyList(packet));
            bus.CTAddToCallPrtyTable();
            Assert.True(bus.CTBuildCallVehList(packet));
            bus.CTAddToCallVehTable();
            bus.CTAddToOpenCallTable();
            Assert.Equal("", bus.CTErrorMsg);
            Assert.True(bus.CTCanHangCall("C300", "XW"));
            bus.CTHangCall("C300", "XW");
            Assert.Equal(1, bus.CTHangUpCall("OPER", "C300", false));
            Assert.False(bus.CTCanHangCall("C300", "XW"));
            Assert.Equal("Call C300 is closed.", bus.CTReasonCannot);
            Assert.True(bus.CTGetClosedDispatchRecord("OPER", "C300"));
            Assert.Equal("", bus.CTErrorMsg);
            Assert.Equal("XW", bus.CTrDISPATCH.ActionCode.Trim());

            // Both parties, made in the same second, were added (the victim a second on).
            XElement parties = XElement.Parse(bus.QueryPerson("", "", "LEE", "", "", "", 0));
            Assert.Equal(new[] { "1", "3" }, parties.Elements("CallPrtyRec").Select(p => p.Element("PERSONTYPE").Attribute("Value").Value));
            Assert.Single(XElement.Parse(bus.QueryPerson("ANN", "", "LEE", "", "1980-02-03", "", 0)).Elements());
            XElement vehicles = XElement.Parse(bus.QueryVehicle("ABC123", "", "", "", "", "", "", "", "", "", "", "", "", "", 0));
            Assert.Equal("C300", vehicles.Element("CallVehRec").Element("CALLNUM").Attribute("Value").Value);
            XElement premise = XElement.Parse(bus.QueryPremise("MAIN", "12", "", "", "", "", "", "", "", "", 0));
            Assert.Equal("Y", premise.Element("DispatchRec").Element("COMPLETEYN").Attribute("Value").Value);
            XElement call = XElement.Parse(bus.QueryCallForService("C300", "", ""));
            Assert.Equal("J1", call.Element("DispatchRec").Element("JURISDICTION").Attribute("Value").Value);
            bus.ShutDown();
        }
    }
}
