using System;
using System.Collections.Concurrent;
using System.Threading;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.ServiceLibrary;
using QuaveVik.Zalvero.Cad2Cad.ClientHost;
using QuaveVik.Zalvero.Cad2Cad.Server.Managers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;
using Xunit;

namespace Cad2Cad.Tests
{
    // 105 Cad2Cad Server from just behind its licence check: its managers built as its Start button builds them
    // (MainWindowView.StartServer), the CAD bus on MPS files of the test's own folder (ZalveroDataPath), the code
    // translations (TRANCODE) in a sample installation, 165's host and 134's client on 127.0.0.1 (App.config).
    public class ServerTests
    {
        // The code translations (TRANCODE, opened at start) of the sample.
        static void AddTranslations(Sample sample)
        {
            sample.AddFile<TranCode, TranCodeDALC>("TRANCODE", "ForApi+Table+YourCode", "ForApi+Table+YourCode+PrimaryGoingOutYN*", "ForApi+Table+TheirCode+PrimaryCodeYN*");
        }

        static InboundServiceManager Start(Sample sample, Api api, ConcurrentDictionary<string, string> responders, out CadPacketManagerInbound inbound)
        {
            var calls = new ConcurrentDictionary<string, string>();
            var fromCalls = new ConcurrentDictionary<string, DateTime>();
            var fromResponders = new ConcurrentDictionary<string, DateTime>();
            var transform = new TransformManager(sample.Environment, api);
            var outbound = new CadPacketManagerOutbound("", sample.Environment, fromCalls, fromResponders, calls, responders, transform, api);
            inbound = new CadPacketManagerInbound("", fromCalls, fromResponders, calls, responders, transform, sample.Environment, api,
                new SubmissionMPSManager(sample.Environment, SubmissionMPSType.Cad2Cad));
            var manager = new InboundServiceManager(inbound, api, outbound);
            manager.CreateCad2CadServiceHost();
            manager.OpenCad2CadServiceHost();
            return manager;
        }

        // The partner's unit 7 (translated to our unit U7) reported dispatched to our call C100: the responder on
        // U7 is put on the call in CURINFO and gets its POUDISP entry; a packet stamped more than the 15 minutes
        // (Cad2CadOldCallTimeSpanInterval) ago is dropped and leaves the unit available.
        [Theory]
        [InlineData(0, "D", "C100")]
        [InlineData(-20, "P", "")]
        public void UnitStatusUpdate_DispatchesTheUnitOnTheCall(int stampedMinutes, string status, string onCall)
        {
            using (var sample = new Sample())
            using (var files = new DataFiles())
            {
                AddTranslations(sample);
                using (var trancode = new TranCodeDALC(sample.Environment.DataFilePath("TRANCODE")))
                {
                    var row = new TranCode { ForApi = "PARTNER", Table = "CR", YourCode = "U7", TheirCode = "7", PrimaryCodeYN = "Y" };
                    trancode.Insert(ref row);
                }
                files.Create("DISPATCH", new Dispatch(), "CallNum");
                files.Insert("DISPATCH", new Dispatch { CallNum = "C100" });
                files.Create("CURINFO", new Curinfo(), "CODETYPE+KeyCode+Shift");
                files.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P12", Unit = "U7", CurrentUnitStatus = "P" });
                files.Create("POUDISP", new Poudisp(), "CallNum+Seq");
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);

                var responders = new ConcurrentDictionary<string, string>();
                responders["P12"] = "<MDBResponder><RESPONDERID Value=\"P12\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec><UNIT Value=\"U7\" /></CurInfoRec></MDBResponder>";
                var manager = Start(sample, new Api { Name = "PARTNER" }, responders, out _);
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        client.UnitStatusUpdate("<CadPacket xmlns:r=\"http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0\" "
                            + "xmlns:x=\"http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                            + "<MessageType>UnitStatusUpdate</MessageType><Header><TransID>5</TransID><FromID>PARTNER-7</FromID><ToID>C100</ToID><TimeStamp>"
                            + DateTime.Now.AddMinutes(stampedMinutes).ToString("s") + "</TimeStamp></Header><Body><r:UnitStatusUpdate><x:Unit><x:UnitIdentification><nc:IdentificationID>7</nc:IdentificationID>"
                            + "</x:UnitIdentification><x:UnitStatus><nc:StatusText>D</nc:StatusText></x:UnitStatus></x:Unit></r:UnitStatusUpdate></Body></CadPacket>");
                        Assert.Null(client.Error);
                    }
                    Curinfo unit = null;
                    for (int i = 0; i < 100 && (unit == null || unit.CurrentUnitStatus.Trim() != "D"); i++, Thread.Sleep(100))
                    {
                        unit = files.Read("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P12" });
                    }
                    Assert.Equal(status, unit.CurrentUnitStatus.Trim());
                    Assert.Equal(onCall, unit.ONCALLNUM.Trim());
                    if (onCall.Length > 0)
                    {
                        Assert.Equal("P12", files.Read("POUDISP", new Poudisp { CallNum = "C100", Seq = unit.OnCallSeq }).Unit.Trim());
                    }
                }
                finally
                {
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // The partner P2 closed its call, our C100, named in ToID or linked in CADEXLNK to P2's FromID (the link keeps
        // "@" + API name in 4 characters, hence the short name): the CFS close packet hangs C100 with the close action
        // code (XW when no CallActionDefault is set) and closes it in DISPATCH; a packet that is no CLOSE leaves it open.
        [Theory]
        [InlineData("CLOSE", "C100", "Y", "XW")]
        [InlineData("CLOSE", "", "Y", "XW")]
        [InlineData("UPDATE", "C100", "N", "")]
        public void CFSClose_ClosesTheCall(string queryType, string toID, string complete, string actionCode)
        {
            using (var sample = new Sample())
            using (var files = new DataFiles())
            {
                AddTranslations(sample);
                sample.AddFile<CadExLnk, CadExLnkDALC>("CADEXLNK", "CallNum+CreatedID+CreatedDate+CreatedTime+CreatedSec+EntityType+API", "ExternalGUID*", "CallNum*");
                using (var links = new CadExLnkDALC(sample.Environment.DataFilePath("CADEXLNK")))
                {
                    var link = new CadExLnk { CallNum = "C100", EntityType = "@P2", ExternalGUID = "P2-100", API = "P2" };
                    links.Insert(ref link);
                }
                files.Create("DISPATCH", new Dispatch(), "CallNum");
                files.Insert("DISPATCH", new Dispatch { CallNum = "C100", CompleteYN = "N" });
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var manager = Start(sample, new Api { Name = "P2" }, new ConcurrentDictionary<string, string>(), out _);
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        client.CFSClose("<CadPacket><MessageType>ClosedCallForService</MessageType><Header><TransID>8</TransID><QueryType>" + queryType + "</QueryType>"
                            + "<FromID>P2-100</FromID><ToID>" + toID + "</ToID><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp><Api /></Header><Body /></CadPacket>");
                        Assert.Null(client.Error);
                    }
                    Dispatch call = null;
                    for (int i = 0; i < 100 && (call == null || call.CompleteYN.Trim() != "Y"); i++, Thread.Sleep(100))
                    {
                        call = files.Read("DISPATCH", new Dispatch { CallNum = "C100" });
                    }
                    Assert.Equal(complete, call.CompleteYN.Trim());
                    Assert.Equal(actionCode, call.ActionCode.Trim());
                }
                finally
                {
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // A message from the partner's unit D7 to our operator OP1 is handed to the chat link (TcpClientManager) as
        // the switch's chat message.
        [Fact]
        public void Message_HandedToTheChatLink()
        {
            using (var sample = new Sample())
            {
                AddTranslations(sample);
                CadPacketManagerInbound inbound;
                var manager = Start(sample, new Api { Name = "PARTNER" }, new ConcurrentDictionary<string, string>(), out inbound);
                var got = new ManualResetEvent(false);
                inbound.PropertyChanged += (s, e) => { if (e.PropertyName == "ChatMessage") got.Set(); };
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        client.SendMessage("<CadPacket xmlns:m=\"http://maine.gov/dps/CADInformationExchange/Message/Root/1.0\" "
                            + "xmlns:mx=\"http://maine.gov/dps/CADInformationExchange/Message/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                            + "<MessageType>Message</MessageType><Header><TransID>6</TransID><FromID>PARTNER</FromID><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header>"
                            + "<Body><m:Message><mx:Sender><mx:UnitIdentification><nc:IdentificationID>D7</nc:IdentificationID></mx:UnitIdentification></mx:Sender>"
                            + "<mx:Receiver><mx:PersonIdentification><nc:IdentificationID>OP1</nc:IdentificationID></mx:PersonIdentification></mx:Receiver>"
                            + "<mx:MessageBody>Tow needed at Main St</mx:MessageBody></m:Message></Body></CadPacket>");
                    }
                    Assert.True(got.WaitOne(20000));
                    Assert.Equal("<MDMessage><Header><MessageType>XWCM</MessageType><Version>1.0</Version><Credential>D7</Credential><DeviceID>Cad2Cad</DeviceID></Header>"
                        + "<Body><ChatMessageSenders><Cad2CadChatMessageSender><IdentificationID>D7</IdentificationID></Cad2CadChatMessageSender></ChatMessageSenders>"
                        + "<ChatMessageReceivers><Cad2CadChatMessageReceiver><IdentificationID>OP1</IdentificationID></Cad2CadChatMessageReceiver></ChatMessageReceivers>"
                        + "<ChatMessage>Tow needed at Main St</ChatMessage></Body></MDMessage>", inbound.ChatMessage);
                }
                finally
                {
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // A unit's status change from the MDB goes through the page template to the partner (here a second 165 host)
        // as a UnitStatusUpdate, laid out as 105 reads one back.
        [Fact]
        public void ResponderUpdate_SentToThePartnerAsUnitStatusUpdate()
        {
            using (var sample = new Sample())
            {
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var got = new ManualResetEvent(false);
                partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
                partner.Open();
                var api = new Api { Name = "PARTNER" };
                api.EndPoint.ClientName = "Cad2CadPartner";
                var responders = new ConcurrentDictionary<string, string>();
                var outbound = new CadPacketManagerOutbound("", sample.Environment, new ConcurrentDictionary<string, DateTime>(), new ConcurrentDictionary<string, DateTime>(),
                    new ConcurrentDictionary<string, string>(), responders, new TransformManager(sample.Environment, api), api);
                var sender = new OutboundServiceManager(outbound, api, new TransactionManager(sample.Environment),
                    new SubmissionMPSManager(sample.Environment, SubmissionMPSType.Cad2Cad), new AssignTransactionManager(sample.Environment));
                try
                {
                    sender.CreateCad2CadClientHost();
                    sender.OpenCad2CadClientHost();
                    outbound.ProcessResponderData("<MDBResponder><RESPONDERID Value=\"P P12\" /><RESPONDERCODE Value=\"P12\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec>"
                        + "<ONCALLNUM Value=\"\" /><CURRENTUNITSTATUS Value=\"P\" /><JURISDICTION Value=\"J1\" /><ZONE Value=\"Z1\" />"
                        + "<SINCEORCHECKEDDATE Value=\"20261213\" /><SINCEORCHECKEDTIME Value=\"1015\" /></CurInfoRec></MDBResponder>");
                    Assert.True(got.WaitOne(20000));
                    var xml = new XMLHelper();
                    Assert.Equal("UnitStatusUpdate", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                    var fields = xml.GetFieldsFromUnitStatusUpdate(partner.ReceivedPacket);
                    Assert.Equal("P12", fields["IdentificationID"]);
                    Assert.Equal("P", fields["StatusText"]);
                    Assert.Equal("J1", xml.GetHeaderFromCadPacket(partner.ReceivedPacket)["Jurisdiction"]);
                }
                finally
                {
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }
    }
}
