using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.CadEx.MelmedorClientHost;
using QuaveVik.Zalvero.CadEx.MelmedorServiceHost;
using QuaveVik.Zalvero.CadEx.MelmedorServiceLibrary;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.CadEx.Server.Managers;
using QuaveVik.Zalvero.CadEx.Server.Models;
using QuaveVik.Zalvero.CadEx.Server.ModelServices;
using QuaveVik.Zalvero.CadEx.Server.Presenters;
using QuaveVik.Zalvero.CadEx.Server.Views;
using QuaveVik.Zalvero.CadEx.Server.Views.Interfaces;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// 076 MelmeDor Server, its managers built as its Start button builds them (MainWindowView.StartServer), with the
// CAD bus on MPS files of a folder of the test's own (ZalveroDataPath) and WCF on 127.0.0.1 (App.config).
// Alone: 020's tests, run beside others, set ZalveroDataPath too.
[CollectionDefinition("MelmeDor", DisableParallelization = true)]
public class MelmeDorCollection { }

[Collection("MelmeDor")]
public class MelmeDorTests
{
    private static readonly ConcurrentDictionary<string, string> Calls = new ConcurrentDictionary<string, string>(), Responders = new ConcurrentDictionary<string, string>();
    private static readonly ConcurrentDictionary<string, DateTime> FromCalls = new ConcurrentDictionary<string, DateTime>(), FromResponders = new ConcurrentDictionary<string, DateTime>();

    // The test host's BaseDirectory has no closing separator, so AppConfigIO's BaseDirectory + "ConfigSettings.xml"
    // names a file beside the bin folder: a link there reaches 076's settings.
    static MelmeDorTests()
    {
        string named = AppDomain.CurrentDomain.BaseDirectory + "ConfigSettings.xml", shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigSettings.xml");
        if (named != shipped)
            Process.Start("ln", "-sf '" + shipped + "' '" + named + "'").WaitForExit();
    }

    // A call closed on the MelmeDor side comes in through 124's client, 168's host and the CadExchange service and
    // is closed in DISPATCH with the configured action code, by the sender.
    [Fact]
    public void ClosedCallForService_ClosesTheCall()
    {
        using (var sample = new Sample())
        using (var files = new DataFiles())
        {
            files.Create("DISPATCH", new Dispatch(), "CallNum");
            files.Insert("DISPATCH", new Dispatch { CallNum = "C100" });
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            var inbound = new InboundServiceManager(new CadPacketManagerInbound(sample.Environment, "ZALVERO", FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment)));
            inbound.CreateMelmedorServiceHost();
            inbound.OpenMelmedorServiceHost();
            try
            {
                using (var client = new MelmedorClientHost("BasicHttpBinding_ICadExchange", 1000))
                {
                    client.OpenChannel();
                    client.Channel.CFSClose("<CadPacket><MessageType>ClosedCallForService</MessageType><Header><QueryType>Update</QueryType><FromID>MD55</FromID>"
                        + "<ToID>C100</ToID><OperatorID>OP1</OperatorID><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body /></CadPacket>");
                }
                Dispatch call = null;
                for (int i = 0; i < 100 && (call == null || call.CompleteYN.Trim() != "Y"); i++, Thread.Sleep(100))
                {
                    call = files.Read("DISPATCH", new Dispatch { CallNum = "C100" });
                }
                Assert.Equal("Y", call.CompleteYN.Trim());
                Assert.Equal("XW", call.ActionCode.Trim());
                Assert.Equal("MD55", call.ClosedByID.Trim());
            }
            finally
            {
                inbound.CleanUpMelmedorServiceHost(inbound._melmedorServiceHost);
            }
        }
    }

    // A vehicle query from the MelmeDor side is answered from the call vehicles (CALLVEH) through the CAD bus and the
    // page template, as the VehicleInvolvementQueryResponse to its sender.
    [Fact]
    public void VehicleQuery_AnsweredFromCallVehicles()
    {
        using (var sample = new Sample())
        using (var files = new DataFiles())
        {
            files.Create("CALLVEH", new Callveh(), "CallNum");
            files.Insert("CALLVEH", new Callveh { CallNum = "C200", RegNumber = "ABC123", Make = "FORD" }, new Callveh { CallNum = "C201", RegNumber = "XYZ9", Make = "AUDI" });
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            var transform = new TransformManager(sample.Environment);
            string answer = null;
            var got = new ManualResetEvent(false);
            transform.PropertyChanged += (s, e) => { answer = transform.SendPacket; got.Set(); };
            var inbound = new InboundServiceManager(new CadPacketManagerInbound(sample.Environment, "ZALVERO", FromCalls, FromResponders, Calls, Responders, transform));
            inbound.CreateMelmedorServiceHost();
            inbound.OpenMelmedorServiceHost();
            try
            {
                using (var client = new MelmedorClientHost("BasicHttpBinding_ICadExchange", 1000))
                {
                    client.OpenChannel();
                    client.Channel.RMSQuery("<CadPacket xmlns:r=\"http://ralbevik.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Root/1.0\" "
                        + "xmlns:x=\"http://ralbevik.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                        + "<MessageType>VehicleInvolvementQueryRequest</MessageType><Header><TransID>77</TransID><QueryType>Request</QueryType><FromID>MD55</FromID>"
                        + "<TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body><r:VehicleInvolvementQueryRequest><x:VehicleQueryParameters><x:ConveyanceRegistration>"
                        + "<nc:RegistrationIdentification><nc:IdentificationID>abc123</nc:IdentificationID></nc:RegistrationIdentification></x:ConveyanceRegistration>"
                        + "</x:VehicleQueryParameters></r:VehicleInvolvementQueryRequest></Body></CadPacket>");
                }
                Assert.True(got.WaitOne(20000));
                var xml = new XMLHelper();
                Assert.Equal("VehicleInvolvementQueryResponse", xml.GetMessageTypeFromHeader(answer));
                var header = xml.GetHeaderFromCadPacket(answer);
                Assert.Equal("77", header["TransID"]);
                Assert.Equal("Response", header["QueryType"]);
                Assert.Equal("MD55", header["ToID"]);
                Assert.Contains("<MAKE Value=\"FORD\" />", answer);
                Assert.DoesNotContain("AUDI", answer);
            }
            finally
            {
                inbound.CleanUpMelmedorServiceHost(inbound._melmedorServiceHost);
            }
        }
    }

    // A person query from the MelmeDor side is answered from the call parties (CALLPRTY) found by surname, as the
    // PersonInvolvementQueryResponse to its sender.
    [Fact]
    public void PersonQuery_AnsweredFromCallParties()
    {
        using (var sample = new Sample())
        using (var files = new DataFiles())
        {
            files.Create("CALLPRTY", new Callprty(), "CallNum");
            files.Insert("CALLPRTY", new Callprty { CallNum = "C200", LastName = "SMITH", FirstName = "ANN" }, new Callprty { CallNum = "C201", LastName = "JONES", FirstName = "BOB" });
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            var transform = new TransformManager(sample.Environment);
            string answer = null;
            var got = new ManualResetEvent(false);
            transform.PropertyChanged += (s, e) => { answer = transform.SendPacket; got.Set(); };
            var inbound = new InboundServiceManager(new CadPacketManagerInbound(sample.Environment, "ZALVERO", FromCalls, FromResponders, Calls, Responders, transform));
            inbound.CreateMelmedorServiceHost();
            inbound.OpenMelmedorServiceHost();
            try
            {
                using (var client = new MelmedorClientHost("BasicHttpBinding_ICadExchange", 1000))
                {
                    client.OpenChannel();
                    client.Channel.RMSQuery("<CadPacket xmlns:r=\"http://ralbevik.gov/dps/CADInformationExchange/PersonInvolvementQueryRequest/Root/1.0\" "
                        + "xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\"><MessageType>PersonInvolvementQueryRequest</MessageType><Header><TransID>78</TransID><QueryType>Request</QueryType>"
                        + "<FromID>MD55</FromID><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body><r:PersonInvolvementQueryRequest><r:PersonQueryParameters>"
                        + "<nc:PersonName><nc:PersonSurName>smith</nc:PersonSurName></nc:PersonName></r:PersonQueryParameters></r:PersonInvolvementQueryRequest></Body></CadPacket>");
                }
                Assert.True(got.WaitOne(20000));
                var xml = new XMLHelper();
                Assert.Equal("PersonInvolvementQueryResponse", xml.GetMessageTypeFromHeader(answer));
                Assert.Equal("MD55", xml.GetHeaderFromCadPacket(answer)["ToID"]);
                Assert.Contains("SMITH", answer);
                Assert.DoesNotContain("JONES", answer);
            }
            finally
            {
                inbound.CleanUpMelmedorServiceHost(inbound._melmedorServiceHost);
            }
        }
    }

    // A call query from the MelmeDor side (its own jurisdiction MD in the header) is answered with the call found
    // through the CAD bus and the city of the call's own jurisdiction (HFD, MPSCODES "JR").
    [Fact]
    public void CallForServiceQuery_AnsweredWithTheCityOfTheCallsJurisdiction()
    {
        using (var sample = new Sample())
        using (var files = new DataFiles())
        {
            sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
            using (var codes = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
            {
                var code = new Mpscodes { Table = "JR", KeyCode = "HFD", Desc = "HARTFORD", AorI = "A" };
                codes.Insert(ref code);
            }
            files.Create("DISPATCH", new Dispatch(), "CallNum");
            files.Insert("DISPATCH", new Dispatch { CallNum = "C400", Jurisdiction = "HFD" });
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            var transform = new TransformManager(sample.Environment);
            string answer = null;
            var got = new ManualResetEvent(false);
            transform.PropertyChanged += (s, e) => { answer = transform.SendPacket; got.Set(); };
            var inbound = new InboundServiceManager(new CadPacketManagerInbound(sample.Environment, "ZALVERO", FromCalls, FromResponders, Calls, Responders, transform));
            inbound.CreateMelmedorServiceHost();
            inbound.OpenMelmedorServiceHost();
            try
            {
                using (var client = new MelmedorClientHost("BasicHttpBinding_ICadExchange", 1000))
                {
                    client.OpenChannel();
                    client.Channel.RMSQuery("<CadPacket xmlns:x=\"http://ralbevik.gov/dps/CADInformationExchange/CallForServiceQueryRequest/Extension/1.0\" "
                        + "xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\"><MessageType>CallForServiceQueryRequest</MessageType><Header><TransID>79</TransID><QueryType>Request</QueryType>"
                        + "<FromID>MD55</FromID><Jurisdiction>MD</Jurisdiction><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body><x:CallForServiceQueryRequest>"
                        + "<x:CallForServiceQueryParameters><nc:ActivityIdentification><nc:IdentificationID>C400</nc:IdentificationID></nc:ActivityIdentification>"
                        + "</x:CallForServiceQueryParameters></x:CallForServiceQueryRequest></Body></CadPacket>");
                }
                Assert.True(got.WaitOne(20000));
                Assert.Contains("<CITY Value=\"HARTFORD\" />", answer);
            }
            finally
            {
                inbound.CleanUpMelmedorServiceHost(inbound._melmedorServiceHost);
            }
        }
    }

    // The MelmeDor side reports its unit U8 (our responder P13, by the MDB's responder list) dispatched to our call C100:
    // the CAD bus puts P13 on C100 in CURINFO and gives it its POUDISP entry.
    [Fact]
    public void UnitStatusUpdate_DispatchesTheResponder()
    {
        using (var sample = new Sample())
        using (var files = new DataFiles())
        {
            files.Create("DISPATCH", new Dispatch(), "CallNum");
            files.Insert("DISPATCH", new Dispatch { CallNum = "C100" });
            files.Create("CURINFO", new Curinfo(), "CODETYPE+KeyCode+Shift");
            files.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P13", Unit = "U8", CurrentUnitStatus = "P" });
            files.Create("POUDISP", new Poudisp(), "CallNum+Seq");
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            Responders["P13"] = "<MDBResponder><RESPONDERID Value=\"P13\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec><UNIT Value=\"U8\" /></CurInfoRec></MDBResponder>";
            var inbound = new InboundServiceManager(new CadPacketManagerInbound(sample.Environment, "ZALVERO", FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment)));
            inbound.CreateMelmedorServiceHost();
            inbound.OpenMelmedorServiceHost();
            try
            {
                using (var client = new MelmedorClientHost("BasicHttpBinding_ICadExchange", 1000))
                {
                    client.OpenChannel();
                    client.Channel.UnitStatusUpdate("<CadPacket xmlns:r=\"http://ralbevik.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0\" "
                        + "xmlns:x=\"http://ralbevik.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                        + "<MessageType>UnitStatusUpdate</MessageType><Header><TransID>5</TransID><FromID>MD55</FromID><ToID>C100</ToID><OperatorID>OP1</OperatorID><TimeStamp>"
                        + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body><r:UnitStatusUpdate><x:Unit><x:UnitIdentification><nc:IdentificationID>U8</nc:IdentificationID>"
                        + "</x:UnitIdentification><x:UnitStatus><nc:StatusText>D</nc:StatusText></x:UnitStatus></x:Unit></r:UnitStatusUpdate></Body></CadPacket>");
                }
                Curinfo unit = null;
                for (int i = 0; i < 100 && (unit == null || unit.CurrentUnitStatus.Trim() != "D"); i++, Thread.Sleep(100))
                {
                    unit = files.Read("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P13" });
                }
                Assert.Equal("D", unit.CurrentUnitStatus.Trim());
                Assert.Equal("C100", unit.ONCALLNUM.Trim());
                Assert.Equal("P13", files.Read("POUDISP", new Poudisp { CallNum = "C100", Seq = unit.OnCallSeq }).Unit.Trim());
            }
            finally
            {
                inbound.CleanUpMelmedorServiceHost(inbound._melmedorServiceHost);
            }
        }
    }

    // A unit's status change from the MDB goes through the page template to the MelmeDor side as a UnitStatusUpdate
    // (here a second 168 host), laid out as 076 reads one back.
    [Fact]
    public void ResponderUpdate_SentAsUnitStatusUpdate()
    {
        using (var sample = new Sample())
        {
            var partner = new MelmedorServiceHost<CadExchange>(new CadExchange());
            var got = new ManualResetEvent(false);
            partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
            partner.Open();
            var outbound = new CadPacketManagerOutbound(FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment));
            var sender = new OutboundServiceManager(outbound);
            try
            {
                sender.CreateMelmedorClientHost();
                sender.OpenMelmedorClientHost();
                outbound.ProcessResponderData("<MDBResponder><RESPONDERID Value=\"P12\" /><RESPONDERCODE Value=\"P12\" /><RESPONDERTABLE Value=\"1\" />"
                    + "<CurInfoRec><ONCALLNUM Value=\"\" /><CURRENTUNITSTATUS Value=\"E\" /><SINCEORCHECKEDDATE Value=\"20261213\" /><SINCEORCHECKEDTIME Value=\"1015\" /></CurInfoRec></MDBResponder>");
                Assert.True(got.WaitOne(20000));
                var xml = new XMLHelper();
                Assert.Equal("UnitStatusUpdate", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                var fields = xml.GetFieldsFromUnitStatusUpdate(partner.ReceivedPacket);
                Assert.Equal("P12", fields["IdentificationID"]);
                Assert.Equal("E", fields["StatusText"]);
            }
            finally
            {
                sender.CleanUpMelmedorClientHost(sender._melmedorClientHost);
                sender.Dispose();
                partner.Close();
            }
        }
    }

    // With SINCEORCHECKEDTIME among the nodes left out of the comparison, a unit whose cached packet lacks that node
    // still has its status change sent.
    [Fact]
    public void ResponderUpdate_SentWhenTheCachedPacketLacksAnIgnoredNode()
    {
        using (var sample = new Sample())
        {
            var partner = new MelmedorServiceHost<CadExchange>(new CadExchange());
            var got = new ManualResetEvent(false);
            partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
            partner.Open();
            AppConfigIO.SetXMLSetting("ResponderNodesToRemove", "SINCEORCHECKEDTIME");
            CadPacketManagerOutbound outbound;
            try
            {
                outbound = new CadPacketManagerOutbound(FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment));
            }
            finally
            {
                AppConfigIO.SetXMLSetting("ResponderNodesToRemove", "");
            }
            var sender = new OutboundServiceManager(outbound);
            try
            {
                sender.CreateMelmedorClientHost();
                sender.OpenMelmedorClientHost();
                string unit = "<MDBResponder><RESPONDERID Value=\"P16\" /><RESPONDERCODE Value=\"P16\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec><ONCALLNUM Value=\"\" />";
                Responders["P16"] = unit + "<CURRENTUNITSTATUS Value=\"4\" /></CurInfoRec></MDBResponder>";
                outbound.ProcessResponderData(unit + "<CURRENTUNITSTATUS Value=\"E\" /><SINCEORCHECKEDTIME Value=\"1015\" /></CurInfoRec></MDBResponder>");
                Assert.True(got.WaitOne(20000));
                var fields = new XMLHelper().GetFieldsFromUnitStatusUpdate(partner.ReceivedPacket);
                Assert.Equal("P16", fields["IdentificationID"]);
                Assert.Equal("E", fields["StatusText"]);
            }
            finally
            {
                sender.CleanUpMelmedorClientHost(sender._melmedorClientHost);
                sender.Dispose();
                partner.Close();
            }
        }
    }

    // A new call from the MDB (call 42, no unit on it yet) goes through the page template to the MelmeDor side (here a
    // second 168 host) on the call channel: a ClosedCallForService packet whose header says ADD, to MELMEDOR01.
    [Fact]
    public void CallUpdate_SentOnTheCallChannel()
    {
        using (var sample = new Sample())
        {
            var partner = new MelmedorServiceHost<CadExchange>(new CadExchange());
            var got = new ManualResetEvent(false);
            partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
            partner.Open();
            var outbound = new CadPacketManagerOutbound(FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment));
            var sender = new OutboundServiceManager(outbound);
            try
            {
                sender.CreateMelmedorClientHost();
                sender.OpenMelmedorClientHost();
                outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"42\" /><DispatchRec><EXTAGENCYREFNUM Value=\"\" /></DispatchRec><DataArea><callrecord><callnumber Value=\"42\" /></callrecord>"
                    + "<dispo Value=\"\" /><CurInfoRec><EventNumber Value=\"\" /><ONCALLNUM Value=\"\" /></CurInfoRec></DataArea></MDBCall>");
                Assert.True(got.WaitOne(20000));
                var xml = new XMLHelper();
                Assert.Equal("ClosedCallForService", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                var header = xml.GetHeaderFromCadPacket(partner.ReceivedPacket);
                Assert.Equal("ADD", header["QueryType"]);
                Assert.Equal("MELMEDOR01", header["ToID"]);
                Assert.Contains("<EventNumber Value=\"000000000000042\" />", partner.ReceivedPacket);
            }
            finally
            {
                sender.CleanUpMelmedorClientHost(sender._melmedorClientHost);
                sender.Dispose();
                partner.Close();
            }
        }
    }

    // Fire calls from the MDB (the unit record FireInfoRec, CurInfoRec empty), new and closed, go out on the call
    // channel with their event number.
    [Theory]
    [InlineData("43", "<dispo Value=\"\" /><CurInfoRec /><FireInfoRec><EventNumber Value=\"\" /><ONCALLNUM Value=\"\" /></FireInfoRec>", "ADD")]
    [InlineData("44", "<dispo Value=\"CLOSED\"><CODE Value=\"CLOSED\" /></dispo><CurInfoRec /><FireInfoRec><EventNumber Value=\"\" /><ONCALLNUM Value=\"\" /></FireInfoRec>", "UPDATE")]
    public void FireCalls_SentOnTheCallChannel(string callNumber, string dataArea, string queryType)
    {
        using (var sample = new Sample())
        {
            var partner = new MelmedorServiceHost<CadExchange>(new CadExchange());
            var got = new ManualResetEvent(false);
            partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
            partner.Open();
            var outbound = new CadPacketManagerOutbound(FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment));
            var sender = new OutboundServiceManager(outbound);
            try
            {
                sender.CreateMelmedorClientHost();
                sender.OpenMelmedorClientHost();
                outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"" + callNumber + "\" /><DispatchRec><EXTAGENCYREFNUM Value=\"\" /></DispatchRec><DataArea><callrecord><callnumber Value=\""
                    + callNumber + "\" /></callrecord>" + dataArea + "</DataArea></MDBCall>");
                Assert.True(got.WaitOne(20000));
                Assert.Equal(queryType, new XMLHelper().GetHeaderFromCadPacket(partner.ReceivedPacket)["QueryType"]);
                Assert.Contains("<EventNumber Value=\"0000000000000" + callNumber + "\" />", partner.ReceivedPacket);
            }
            finally
            {
                sender.CleanUpMelmedorClientHost(sender._melmedorClientHost);
                sender.Dispose();
                partner.Close();
            }
        }
    }

    // A call put into the CAD files (DISPATCH, OPENCALL) after the CAD bus's first pass is read by the bus, handed
    // through the MDB service manager to the outbound manager and sent by 076 to the MelmeDor side (a second 168 host) on
    // the call channel: a new call with no unit on it, ADD to MELMEDOR01; no XML is handed in.
    [Fact]
    public void CallInTheCadFiles_SentByTheBus()
    {
        using (var sample = new Sample())
        using (DataFiles files = CadFiles.Create())
        {
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            var partner = new MelmedorServiceHost<CadExchange>(new CadExchange());
            var got = new ManualResetEvent(false);
            partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
            partner.Open();
            var outbound = new CadPacketManagerOutbound(FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment));
            var sender = new OutboundServiceManager(outbound);
            try
            {
                sender.CreateMelmedorClientHost();
                sender.OpenMelmedorClientHost();
                using (new MdbServiceManager("OP1", outbound))
                {
                    for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                    Assert.False(outbound._isInitializing);
                    files.Insert("DISPATCH", new Dispatch { CallNum = "C300", ReasonText = "BARN FIRE" });
                    files.Insert("OPENCALL", new OpenCall { CallNum = "C300" });
                    Assert.True(got.WaitOne(30000));
                }
                var xml = new XMLHelper();
                Assert.Equal("ClosedCallForService", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                var header = xml.GetHeaderFromCadPacket(partner.ReceivedPacket);
                Assert.Equal("ADD", header["QueryType"]);
                Assert.Equal("MELMEDOR01", header["ToID"]);
                Assert.Contains("<EventNumber Value=\"00000000000C300\" />", partner.ReceivedPacket);
                Assert.Contains("BARN FIRE", partner.ReceivedPacket);
            }
            finally
            {
                sender.CleanUpMelmedorClientHost(sender._melmedorClientHost);
                sender.Dispose();
                partner.Close();
            }
        }
    }

    // Our unit P14 (in service) is put in quarters in the CAD files, by the CAD bus's responder tools as a dispatch screen
    // does, after the bus's first pass: the bus reads the change and 076 sends the MelmeDor side (a second 168 host) its
    // UnitStatusUpdate.
    [Fact]
    public void UnitStatusInTheCadFiles_SentByTheBus()
    {
        using (var sample = new Sample())
        using (DataFiles files = CadFiles.Create())
        {
            files.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P14", Unit = "U9", CurrentUnitStatus = "4" });
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            var partner = new MelmedorServiceHost<CadExchange>(new CadExchange());
            var got = new ManualResetEvent(false);
            partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
            partner.Open();
            var outbound = new CadPacketManagerOutbound(FromCalls, FromResponders, Calls, Responders, new TransformManager(sample.Environment));
            var sender = new OutboundServiceManager(outbound);
            var screen = new ZalvaLia.CadXBus();
            try
            {
                sender.CreateMelmedorClientHost();
                sender.OpenMelmedorClientHost();
                using (new MdbServiceManager("OP1", outbound))
                {
                    for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                    Assert.False(outbound._isInitializing);
                    screen.RTSetUpResponderTools();
                    screen.RTSetActiveResponder("P14");
                    screen.RTPutInQuarters();
                    Assert.Equal("", screen.RTReasonCannot);
                    Assert.True(got.WaitOne(30000));
                }
                var xml = new XMLHelper();
                Assert.Equal("UnitStatusUpdate", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                var fields = xml.GetFieldsFromUnitStatusUpdate(partner.ReceivedPacket);
                Assert.Equal("P14", fields["IdentificationID"]);
                Assert.Equal("3", fields["StatusText"]);
            }
            finally
            {
                screen.ShutDown();
                sender.CleanUpMelmedorClientHost(sender._melmedorClientHost);
                sender.Dispose();
                partner.Close();
            }
        }
    }

    // Start Server on 076's window, its settings naming a sample installation (exe folder, with CADEXLNK): a new call
    // from the MDB is sent out with its link stored in CADEXLNK under the call and what was sent (ADD); sent again
    // once it changes, the link is read back, its GUID kept.
    [Fact]
    public void StartServer_StoresAndReadsBackTheCallLink()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<CadExLnk, CadExLnkDALC>("CADEXLNK", "CallNum+CreatedID+CreatedDate+CreatedTime+CreatedSec+EntityType+API", "ExternalGUID*", "CallNum*");
            AppConfigIO.SetXMLSetting("LoginID", "OP1");
            AppConfigIO.SetXMLSetting("MpsDataDirectory", sample.Folder);
            AppConfigIO.SetXMLSetting("DepFileDirectory", sample.Folder);
            AppConfigIO.SetXMLSetting("ExeFileDirectory", sample.Folder);
            var view = new MainWindowView();
            typeof(MainWindowView).GetMethod("buttonStartServer_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
            try
            {
                var outbound = (CadPacketManagerOutbound)typeof(MainWindowView).GetField("_cadPacketManagerOutbound", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                string call = "<MDBCall><CALLNUM Value=\"42\" /><DispatchRec><EXTAGENCYREFNUM Value=\"\" /></DispatchRec><DataArea><callrecord><callnumber Value=\"42\" /></callrecord>"
                    + "<dispo Value=\"\" /><CurInfoRec><EventNumber Value=\"\" /><ONCALLNUM Value=\"\" /></CurInfoRec></DataArea></MDBCall>";
                outbound.ProcessCallData(call);
                CadExLnk link = Links(sample).Single();
                Assert.Equal("000000000000042", link.CallNum);
                Assert.Equal("ADD", link.CreatedID);
                Assert.Equal(38, link.ExternalGUID.Length);

                outbound.ProcessCallData(call.Replace("<DispatchRec>", "<DispatchRec><REASONTEXT Value=\"BARN FIRE\" />"));
                Assert.Equal(link.ExternalGUID, Links(sample).First(l => l.CreatedTime == link.CreatedTime).ExternalGUID);
            }
            finally
            {
                typeof(Form).GetMethod("OnClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { new CancelEventArgs() });
                view.Dispose();
            }
        }
    }

    private static CadExLnk[] Links(Sample sample)
    {
        using (var links = new CadExLnkDALC(sample.Environment.DataFilePath("CADEXLNK")))
        {
            return links.GetList(null, -1).Select(l => { l.AutoTrimFields = true; return l; }).ToArray();
        }
    }

    private class SettingsView : IMainWindowView
    {
        public string LoginID { get; set; }
        public string MpsDataDirectory { get; set; }
        public string DepFileDirectory { get; set; }
        public string ExeFileDirectory { get; set; }
        public string MelmeDorToZALVEROCloseActionCode { get; set; }
        public bool IsDebugInbound { get; set; }
        public bool IsDebugOutbound { get; set; }
        public bool IsDebugMdb { get; set; }
        public bool IsDebugInternalChat { get; set; }
        public bool IsDirty { get; set; }
    }

    // The settings screen saves what was edited into ConfigSettings.xml, and the next start reads it back; an
    // unedited screen saves nothing.
    [Fact]
    public void Settings_SavedAndReadBack()
    {
        var edited = new SettingsView { LoginID = "MELMEDOR", MpsDataDirectory = "/mps/DATA", DepFileDirectory = "/mps/DEP", ExeFileDirectory = "/mps", MelmeDorToZALVEROCloseActionCode = "XW", IsDirty = true };
        Assert.True(new MainWindowPresenter(edited, new MainWindowModel(), new MainWindowModelService()).Save());
        Assert.False(new MainWindowPresenter(new SettingsView(), new MainWindowModel(), new MainWindowModelService()).Save());

        var started = new SettingsView();
        new MainWindowPresenter(started, new MainWindowModel(), new MainWindowModelService()).Initialize();
        Assert.Equal("MELMEDOR", started.LoginID);
        Assert.Equal("/mps/DATA", started.MpsDataDirectory);
        Assert.Equal("/mps", started.ExeFileDirectory);
        Assert.False(started.IsDebugInbound);
    }
}
