using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.ServiceLibrary;
using QuaveVik.Zalvero.Cad2Cad.ClientHost;
using QuaveVik.Zalvero.Cad2Cad.Server.Managers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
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

        // Our call and unit links (CADEXLNK) and the submission queue (SUBMTMPS) of the sample.
        static void AddLinksAndSubmissions(Sample sample)
        {
            sample.AddFile<CadExLnk, CadExLnkDALC>("CADEXLNK", "CallNum+CreatedID+CreatedDate+CreatedTime+CreatedSec+EntityType+API", "ExternalGUID*", "CallNum*");
            sample.AddFile<SubmtMPS, SubmtMPSDALC>("SUBMTMPS", "SubmissionId", "SubmissionType+TransactionStatus*", "SubmissionDate+SubmissionTime*", "CreatedDate+CreatedTime*",
                "Casenumber+CaseType+SubmissionType+SubmissionSubType+TransactionType*");
        }

        // 134's client to the partner (App.config's Cad2CadPartner), opened as Start Server opens it.
        static OutboundServiceManager Connect(Sample sample, Api api, CadPacketManagerOutbound outbound)
        {
            api.EndPoint.ClientName = "Cad2CadPartner";
            var sender = new OutboundServiceManager(outbound, api, new TransactionManager(sample.Environment),
                new SubmissionMPSManager(sample.Environment, SubmissionMPSType.Cad2Cad), new AssignTransactionManager(sample.Environment));
            sender.CreateCad2CadClientHost();
            sender.OpenCad2CadClientHost();
            return sender;
        }

        static CadPacketManagerOutbound Outbound(Sample sample, Api api)
        {
            return new CadPacketManagerOutbound("", sample.Environment, new ConcurrentDictionary<string, DateTime>(), new ConcurrentDictionary<string, DateTime>(),
                new ConcurrentDictionary<string, string>(), new ConcurrentDictionary<string, string>(), new TransformManager(sample.Environment, api), api);
        }

        static InboundServiceManager Start(Sample sample, Api api, ConcurrentDictionary<string, string> responders, out CadPacketManagerInbound inbound, out CadPacketManagerOutbound outbound)
        {
            var calls = new ConcurrentDictionary<string, string>();
            var fromCalls = new ConcurrentDictionary<string, DateTime>();
            var fromResponders = new ConcurrentDictionary<string, DateTime>();
            var transform = new TransformManager(sample.Environment, api);
            outbound = new CadPacketManagerOutbound("", sample.Environment, fromCalls, fromResponders, calls, responders, transform, api);
            inbound = new CadPacketManagerInbound("", fromCalls, fromResponders, calls, responders, transform, sample.Environment, api,
                new SubmissionMPSManager(sample.Environment, SubmissionMPSType.Cad2Cad));
            var manager = new InboundServiceManager(inbound, api, outbound);
            manager.CreateCad2CadServiceHost();
            manager.OpenCad2CadServiceHost();
            return manager;
        }

        // The partner's unit 7 (translated to our unit U7) reported dispatched to our call C100: the responder on
        // U7 is put on the call in CURINFO and gets its POUDISP entry; a packet stamped more than the 15 minutes
        // (Cad2CadOldCallTimeSpanInterval) ago is dropped and leaves the unit available. A responder resync does the same
        // when its status time is newer than the unit's MODIFIED stamp.
        [Theory]
        [InlineData(0, "D", "C100", false)]
        [InlineData(-20, "P", "", false)]
        [InlineData(0, "D", "C100", true)]
        public void UnitStatusUpdate_DispatchesTheUnitOnTheCall(int stampedMinutes, string status, string onCall, bool resync)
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
                responders["P12"] = "<MDBResponder><RESPONDERID Value=\"P12\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec><UNIT Value=\"U7\" /><MODIFIEDDATE Value=\"20261213\" /><MODIFIEDTIME Value=\"1000\" />"
                    + "<MODIFIEDSEC Value=\"0\" /></CurInfoRec></MDBResponder>";
                var manager = Start(sample, new Api { Name = "PARTNER" }, responders, out _, out _);
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        var packet = "<CadPacket xmlns:r=\"http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0\" "
                            + "xmlns:x=\"http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                            + "<MessageType>" + (resync ? "ResponderReSyncUpdate" : "UnitStatusUpdate") + "</MessageType><Header><TransID>5</TransID><FromID>PARTNER-7</FromID><ToID>C100</ToID><TimeStamp>"
                            + DateTime.Now.AddMinutes(stampedMinutes).ToString("s") + "</TimeStamp></Header><Body><r:UnitStatusUpdate><x:Unit><x:UnitIdentification><nc:IdentificationID>7</nc:IdentificationID>"
                            + "</x:UnitIdentification><x:UnitStatus><nc:StatusText>D</nc:StatusText><nc:StatusDate><nc:DateTime>" + DateTime.Now.ToString("s") + "</nc:DateTime></nc:StatusDate></x:UnitStatus></x:Unit></r:UnitStatusUpdate></Body></CadPacket>";
                        if (resync) client.ResponderReSync(packet); else client.UnitStatusUpdate(packet);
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
        // A call submitted by the partner (SubmitCallUpdate, with its SubmissionID) is closed the same way.
        [Theory]
        [InlineData("CLOSE", "C100", "Y", "XW", "")]
        [InlineData("CLOSE", "", "Y", "XW", "")]
        [InlineData("UPDATE", "C100", "N", "", "")]
        [InlineData("CLOSE", "C100", "Y", "XW", "S9")]
        public void CFSClose_ClosesTheCall(string queryType, string toID, string complete, string actionCode, string submissionID)
        {
            using (var sample = new Sample())
            using (var files = new DataFiles())
            {
                AddTranslations(sample);
                AddLinksAndSubmissions(sample);
                using (var links = new CadExLnkDALC(sample.Environment.DataFilePath("CADEXLNK")))
                {
                    var link = new CadExLnk { CallNum = "C100", EntityType = "@P2", ExternalGUID = "P2-100", API = "P2" };
                    links.Insert(ref link);
                }
                files.Create("DISPATCH", new Dispatch(), "CallNum");
                files.Insert("DISPATCH", new Dispatch { CallNum = "C100", CompleteYN = "N" });
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var manager = Start(sample, new Api { Name = "P2" }, new ConcurrentDictionary<string, string>(), out _, out _);
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        var packet = "<CadPacket><MessageType>ClosedCallForService</MessageType><Header><TransID>8</TransID><QueryType>" + queryType + "</QueryType>"
                            + "<FromID>P2-100</FromID><ToID>" + toID + "</ToID><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp><Api /><SubmissionID>" + submissionID + "</SubmissionID></Header><Body /></CadPacket>";
                        if (submissionID.Length == 0)
                        {
                            client.CFSClose(packet);
                        }
                        else
                        {
                            var factory = new System.ServiceModel.ChannelFactory<QuaveVik.Zalvero.Cad2Cad.ServiceLibrary.ICad2CadExchange>(new System.ServiceModel.BasicHttpBinding(),
                                "http://127.0.0.1:18731/Cad2Cad/DefaultCad2CadExchangeService");
                            factory.CreateChannel().SubmitCallUpdate(packet);
                            factory.Close();
                        }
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

        // The partner P2 submits an UPDATE of its call P2-100 (SubmitCallUpdate) with the MDB's dispatch record: its fields
        // are written to C100, the call of ours linked to P2-100.
        [Fact]
        public void SubmitCallUpdate_UpdatesTheLinkedCall()
        {
            using (var sample = new Sample())
            {
                AddTranslations(sample);
                AddLinksAndSubmissions(sample);
                sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum");
                using (var calls = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                using (var links = new CadExLnkDALC(sample.Environment.DataFilePath("CADEXLNK")))
                {
                    var call = new Dispatch { CallNum = "C100", ReasonText = "ALARM" };
                    calls.Insert(ref call);
                    var link = new CadExLnk { CallNum = "C100", EntityType = "@P2", ExternalGUID = "P2-100", API = "P2" };
                    links.Insert(ref link);
                }
                var manager = Start(sample, new Api { Name = "P2" }, new ConcurrentDictionary<string, string>(), out _, out _);
                try
                {
                    var factory = new System.ServiceModel.ChannelFactory<QuaveVik.Zalvero.Cad2Cad.ServiceLibrary.ICad2CadExchange>(new System.ServiceModel.BasicHttpBinding(),
                        "http://127.0.0.1:18731/Cad2Cad/DefaultCad2CadExchangeService");
                    factory.CreateChannel().SubmitCallUpdate("<CadPacket><MessageType>ClosedCallForService</MessageType><Header><TransID>8</TransID><QueryType>UPDATE</QueryType>"
                        + "<FromID>P2-100</FromID><ToID /><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp><Api /><SubmissionID>S9</SubmissionID></Header><Body><CALLNUM Value=\"100\" />"
                        + "<DispatchRec><CALLNUM Value=\"100\" /><REASONTEXT Value=\"BARN FIRE\" /><STREETNAME Value=\"MAIN\" /></DispatchRec></Body></CadPacket>");
                    factory.Close();
                    var written = new Dispatch();
                    for (int i = 0; i < 100 && written.ReasonText.Trim() != "BARN FIRE"; i++, Thread.Sleep(100))
                    {
                        using (var calls = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                        {
                            written = new Dispatch { CallNum = "C100" };
                            calls.GetEqual(ref written);
                        }
                    }
                    Assert.Equal("BARN FIRE", written.ReasonText.Trim());
                    Assert.Equal("MAIN", written.StreetName.Trim());
                }
                finally
                {
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // A call taken on our side (MDB RecType C, unit P12 dispatched) goes through the page template and 134's client to a
        // partner 105 (here this server's own inbound side, at the client's address) as a CREATE; the partner makes it a
        // call of its own, numbered from NEXTNUM and linked to our call's link id.
        [Fact]
        public void NewCall_SentThroughTheClientAndCreatedByThePartner()
        {
            using (var sample = new Sample())
            {
                AddTranslations(sample);
                AddLinksAndSubmissions(sample);
                sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum");
                sample.AddFile<NextNum, NextNumDALC>("NEXTNUM", "AgencyCode+NumTypeKey+numSubType");
                using (var nextNum = new NextNumDALC(sample.Environment.DataFilePath("NEXTNUM")))
                {
                    var counter = new NextNum { NumTypeKey = "39", Prefix = DateTime.Now.ToString("yy") + "-", AllowResetYN = "N", nextnumber = "77" };
                    nextNum.Insert(ref counter);
                }
                Environment.SetEnvironmentVariable("ZalveroDataPath", System.IO.Path.GetDirectoryName(sample.Environment.DataFilePath("DISPATCH")));
                var api = new Api { Name = "P2" };
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, api, new ConcurrentDictionary<string, string>(), out _, out outbound);
                var sender = Connect(sample, api, outbound);
                try
                {
                    outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"L1\" /><RecType Value=\"C\" /><DispatchRec><CALLNUM Value=\"L1\" /><REASONTEXT Value=\"BARN FIRE\" />"
                        + "<EXTAGENCYREFNUM Value=\"\" /></DispatchRec><CallInfoRec><CALLNUM Value=\"L1\" /><CREATEDID Value=\"OP1\" /><CREATEDDATE Value=\"20261213\" /><CREATEDTIME Value=\"1000\" />"
                        + "<CREATEDSEC Value=\"05\" /></CallInfoRec><RESPONDER_REC><COMMONCADKEY Value=\"P12\" /><CUR_STATUS Value=\"D\" /></RESPONDER_REC></MDBCall>");
                    string callNum = "";
                    var written = new Dispatch();
                    for (int i = 0; i < 100 && written.ReasonText.Trim() != "BARN FIRE"; i++, Thread.Sleep(100))
                    {
                        using (var links = new QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.DBHelper(sample.Environment))
                        using (var calls = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                        {
                            callNum = links.GetCad2Cad2CallLinkGuid(links.GetCadExLinkGuid("L1", "OP1", "20261213", "1000", "05", EntityType.Call, "P2"), "P2");
                            written = new Dispatch { CallNum = callNum };
                            calls.GetEqual(ref written);
                        }
                    }
                    Assert.Equal(DateTime.Now.ToString("yy") + "-77", callNum.Trim());
                    Assert.Equal("BARN FIRE", written.ReasonText.Trim());
                }
                finally
                {
                    sender.Dispose();
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // The partner P2's new call P2-200 (a CREATE) is made a call of ours; when the MDB then hands that call on as new
        // (RecType C), it is not sent back to the partner as a CREATE of our own: the partner's call is held for the interval.
        [Fact]
        public void PartnersCall_NotSentBackAsACreate()
        {
            using (var sample = new Sample())
            {
                AddTranslations(sample);
                AddLinksAndSubmissions(sample);
                sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum");
                sample.AddFile<NextNum, NextNumDALC>("NEXTNUM", "AgencyCode+NumTypeKey+numSubType");
                using (var nextNum = new NextNumDALC(sample.Environment.DataFilePath("NEXTNUM")))
                {
                    var counter = new NextNum { NumTypeKey = "39", Prefix = DateTime.Now.ToString("yy") + "-", AllowResetYN = "N", nextnumber = "88" };
                    nextNum.Insert(ref counter);
                }
                Environment.SetEnvironmentVariable("ZalveroDataPath", System.IO.Path.GetDirectoryName(sample.Environment.DataFilePath("DISPATCH")));
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, new Api { Name = "P2" }, new ConcurrentDictionary<string, string>(), out _, out outbound);
                int sent = 0;
                outbound.PropertyChanged += (s, e) => { if (e.PropertyName == "SendPacket") Interlocked.Increment(ref sent); };
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        client.CFSClose("<CadPacket><MessageType>ClosedCallForService</MessageType><Header><TransID>8</TransID><QueryType>CREATE</QueryType><FromID>P2-200</FromID><ToID />"
                            + "<TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp><Api /></Header><Body><CALLNUM Value=\"200\" /><DispatchRec><CALLNUM Value=\"200\" />"
                            + "<REASONTEXT Value=\"BARN FIRE\" /></DispatchRec></Body></CadPacket>");
                    }
                    string callNum = DateTime.Now.ToString("yy") + "-88";
                    var written = new Dispatch();
                    for (int i = 0; i < 100 && written.ReasonText.Trim() != "BARN FIRE"; i++, Thread.Sleep(100))
                    {
                        using (var calls = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                        {
                            written = new Dispatch { CallNum = callNum };
                            calls.GetEqual(ref written);
                        }
                    }
                    Assert.Equal("BARN FIRE", written.ReasonText.Trim());
                    outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"" + callNum + "\" /><RecType Value=\"C\" /><DispatchRec><CALLNUM Value=\"" + callNum + "\" />"
                        + "<REASONTEXT Value=\"BARN FIRE\" /><EXTAGENCYREFNUM Value=\"\" /></DispatchRec><CallInfoRec><CALLNUM Value=\"" + callNum + "\" /><CREATEDID Value=\"OP1\" />"
                        + "<CREATEDDATE Value=\"20261213\" /><CREATEDTIME Value=\"1000\" /><CREATEDSEC Value=\"05\" /></CallInfoRec></MDBCall>");
                    Assert.Equal(0, sent);
                }
                finally
                {
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // Our call L1, held after the partner's update of it ("local" entry) and now past the 20 seconds' interval, goes
        // out only through the API's routing filter, as on every other path: J1/R1 matches the filter, J1/R2 does not.
        [Theory]
        [InlineData("R1", 1)]
        [InlineData("R2", 0)]
        public void HeldCall_SentOnlyWhenTheRoutingFilterMatches(string reason, int expected)
        {
            using (var sample = new Sample())
            {
                AddLinksAndSubmissions(sample);
                var api = new Api { Name = "P2" };
                api.Filters.Items.Add(new Filter { Name = "F1", Active = "true", Jurisdiction = "J1", CallReason = "R1" });
                var held = new ConcurrentDictionary<string, DateTime>();
                held["localL1"] = DateTime.Now.AddMinutes(-1);
                var outbound = new CadPacketManagerOutbound("", sample.Environment, held, new ConcurrentDictionary<string, DateTime>(), new ConcurrentDictionary<string, string>(),
                    new ConcurrentDictionary<string, string>(), new TransformManager(sample.Environment, api), api);
                int sent = 0;
                outbound.PropertyChanged += (s, e) => { if (e.PropertyName == "SendPacket") Interlocked.Increment(ref sent); };
                outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"L1\" /><RecType Value=\"E\" /><DispatchRec><JURISDICTION Value=\"J1\" /><REASONCODE Value=\"" + reason + "\" />"
                    + "<EXTAGENCYREFNUM Value=\"\" /></DispatchRec><CallInfoRec><CALLNUM Value=\"L1\" /><CREATEDID Value=\"OP1\" /><CREATEDDATE Value=\"20261213\" />"
                    + "<CREATEDTIME Value=\"1000\" /><CREATEDSEC Value=\"05\" /></CallInfoRec><RESPONDER_REC><COMMONCADKEY Value=\"P12\" /><CUR_STATUS Value=\"D\" /></RESPONDER_REC></MDBCall>");
                Assert.Equal(expected, sent);
                Assert.False(held.ContainsKey("localL1"));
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
                var manager = Start(sample, new Api { Name = "PARTNER" }, new ConcurrentDictionary<string, string>(), out inbound, out _);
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

        // A call of ours whose units are all back in service (status P) from the MDB is closed to the partner (here a
        // second 165 host) through 134's CFSClose: a ClosedCallForService packet whose header says CLOSE, from our
        // call's link id (CADEXLNK) and stamped now, as the partner's close worker reads it.
        [Fact]
        public void ClosedCall_SentToThePartnerAsCFSClose()
        {
            using (var sample = new Sample())
            {
                AddLinksAndSubmissions(sample);
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var got = new ManualResetEvent(false);
                partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
                partner.Open();
                var api = new Api { Name = "P2" };
                var outbound = Outbound(sample, api);
                var sender = Connect(sample, api, outbound);
                try
                {
                    outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"L1\" /><RecType Value=\"E\" /><DispatchRec><EXTAGENCYREFNUM Value=\"\" /></DispatchRec>"
                        + "<CallInfoRec><CALLNUM Value=\"L1\" /><CREATEDID Value=\"OP1\" /><CREATEDDATE Value=\"20261213\" /><CREATEDTIME Value=\"1000\" /><CREATEDSEC Value=\"05\" /></CallInfoRec>"
                        + "<RESPONDER_REC><COMMONCADKEY Value=\"P12\" /><CUR_STATUS Value=\"P\" /></RESPONDER_REC></MDBCall>");
                    Assert.True(got.WaitOne(20000));
                    var xml = new XMLHelper();
                    Assert.Equal("ClosedCallForService", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                    var header = xml.GetHeaderFromCadPacket(partner.ReceivedPacket);
                    Assert.Equal("CLOSE", header["QueryType"]);
                    using (var links = new QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.DBHelper(sample.Environment))
                    {
                        Assert.Equal(links.GetCadExLinkGuid("L1", "OP1", "20261213", "1000", "05", EntityType.Call, "P2"), header["FromID"]);
                    }
                    Assert.True(DateTime.Now - DateTime.Parse(header["TimeStamp"]) < TimeSpan.FromMinutes(1));
                }
                finally
                {
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }

        // A closed call queued as a Cad2Cad submission (SUBMTMPS, as the transaction manager hands it to the MDB service
        // manager) goes to the partner as a CFSClose carrying its submission ID, and the submission is marked succeeded.
        [Fact]
        public void ClosedCallSubmission_SentAndSucceeded()
        {
            using (var sample = new Sample())
            {
                AddLinksAndSubmissions(sample);
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var closes = new ConcurrentQueue<string>();
                partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") closes.Enqueue(partner.ReceivedPacket); };
                partner.Open();
                var api = new Api { Name = "P2" };
                var outbound = Outbound(sample, api);
                var sender = Connect(sample, api, outbound);
                var submissions = new SubmissionMPSManager(sample.Environment, SubmissionMPSType.Cad2Cad);
                try
                {
                    string id = submissions.CreateSubmission(SubmissionStatus.Processing, SubmissionMPSType.Cad2Cad,
                        TransactionType.Insert, "L1", CaseTypeMPS.Call, "P2", true);
                    outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"L1\" /><RecType Value=\"E\" /><DispatchRec><EXTAGENCYREFNUM Value=\"\" /></DispatchRec>"
                        + "<CallInfoRec><CALLNUM Value=\"L1\" /><CREATEDID Value=\"OP1\" /><CREATEDDATE Value=\"20261213\" /><CREATEDTIME Value=\"1000\" /><CREATEDSEC Value=\"05\" /></CallInfoRec>"
                        + "<RESPONDER_REC><COMMONCADKEY Value=\"P12\" /><CUR_STATUS Value=\"P\" /></RESPONDER_REC></MDBCall>", false, id);
                    var record = new SubmtMPS { SubmissionId = id };
                    for (int i = 0; i < 100 && record.TransactionStatus.Trim() != ((int)SubmissionStatus.Success).ToString(); i++, Thread.Sleep(100))
                    {
                        using (var file = new SubmtMPSDALC(sample.Environment.DataFilePath("SUBMTMPS")))
                        {
                            record = new SubmtMPS { SubmissionId = id };
                            file.Get(ref record);
                        }
                    }
                    Assert.Equal(((int)SubmissionStatus.Success).ToString(), record.TransactionStatus.Trim());
                    var xml = new XMLHelper();
                    Assert.Contains(closes, p => xml.GetMessageTypeFromHeader(p) == "ClosedCallForService" && xml.GetHeaderFromCadPacket(p)["SubmissionID"] == id);
                }
                finally
                {
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }

        // On connecting to the partner our side resyncs what it holds: each unit as a ResponderReSyncUpdate, each call
        // as a CallReSyncUpdate (its last update and status stamps taken off) and a service resync request.
        [Fact]
        public void Connecting_ResyncsUnitsAndCallsToThePartner()
        {
            using (var sample = new Sample())
            {
                AddLinksAndSubmissions(sample);
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var got = new ConcurrentDictionary<string, bool>();
                partner.PropertyChanged += (s, e) => got[e.PropertyName] = true;
                partner.Open();
                var api = new Api { Name = "P2" };
                var outbound = Outbound(sample, api);
                outbound.ProcessResponderData("<MDBResponder><RESPONDERID Value=\"P P12\" /><RESPONDERCODE Value=\"P12\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec>"
                    + "<ONCALLNUM Value=\"\" /><CURRENTUNITSTATUS Value=\"P\" /><JURISDICTION Value=\"J1\" /><ZONE Value=\"Z1\" />"
                    + "<SINCEORCHECKEDDATE Value=\"20261213\" /><SINCEORCHECKEDTIME Value=\"1015\" /></CurInfoRec></MDBResponder>");
                outbound.ProcessCallData("<MDBCall><CALLNUM Value=\"L1\" /><RecType Value=\"E\" /><DispatchRec><EXTAGENCYREFNUM Value=\"\" /></DispatchRec>"
                    + "<CallInfoRec><CALLNUM Value=\"L1\" /><CREATEDID Value=\"OP1\" /><CREATEDDATE Value=\"20261213\" /><CREATEDTIME Value=\"1000\" /><CREATEDSEC Value=\"05\" />"
                    + "<LASTUPDATEDID Value=\"OP1\" /><LASTUPDATEDDATE Value=\"20261213\" /><LASTUPDATEDTIME Value=\"1010\" /><STATUSID Value=\"OP1\" /><STATUSDATE Value=\"20261213\" />"
                    + "<STATUSTIME Value=\"1010\" /></CallInfoRec><RESPONDER_REC><COMMONCADKEY Value=\"P12\" /><CUR_STATUS Value=\"D\" /></RESPONDER_REC></MDBCall>");
                var sender = Connect(sample, api, outbound);
                try
                {
                    var resyncs = new[] { "ResponderReSyncPacket", "CallReSyncPacket", "ServiceReSyncPacket" };
                    for (int i = 0; i < 200 && !resyncs.All(got.ContainsKey); i++, Thread.Sleep(100)) { }
                    Assert.All(resyncs, name => Assert.True(got.ContainsKey(name), name));
                    var xml = new XMLHelper();
                    var unit = xml.GetFieldsFromUnitStatusUpdate(partner.ResponderReSyncPacket);
                    Assert.Equal("P12", unit["IdentificationID"]);
                    Assert.Equal("2026-12-13T10:15:00", unit["DateTime"]);
                    Assert.Equal("CallReSyncUpdate", xml.GetMessageTypeFromHeader(partner.CallReSyncPacket));
                    Assert.NotEmpty(xml.GetHeaderFromCadPacket(partner.CallReSyncPacket)["TimeStamp"]);
                }
                finally
                {
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }

        // The partner asks for a person (RMS query, PersonInvolvementQueryRequest): the CAD bus finds the party SMITH in
        // CALLPRTY and the answer goes back through 134's client, addressed to the asking FromID.
        [Fact]
        public void PersonQuery_AnsweredThroughTheClient()
        {
            using (var sample = new Sample())
            using (var files = new DataFiles())
            {
                AddTranslations(sample);
                files.Create("CALLPRTY", new Callprty(), "CallNum+CreatedDate+CreatedTime+CreatedSec");
                files.Insert("CALLPRTY", new Callprty { CallNum = "C100", LastName = "SMITH", FirstName = "ANN" });
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var api = new Api { Name = "P2" };
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, api, new ConcurrentDictionary<string, string>(), out _, out outbound);
                var answers = new ConcurrentQueue<string>();
                outbound.PropertyChanged += (s, e) => { if (e.PropertyName == "SendPacket") answers.Enqueue(outbound.SendPacket); };
                var sent = new ManualResetEvent(false);
                manager._cad2CadServiceHost.PropertyChanged += (s, e) => { if (e.PropertyName == "Error" && manager._cad2CadServiceHost.Error.Contains("RMSResponse")) sent.Set(); };
                var sender = Connect(sample, api, outbound);
                try
                {
                    var factory = new System.ServiceModel.ChannelFactory<ICad2CadExchange>(new System.ServiceModel.BasicHttpBinding(), "http://127.0.0.1:18731/Cad2Cad/DefaultCad2CadExchangeService");
                    factory.CreateChannel().RMSQuery("<CadPacket xmlns:p=\"http://maine.gov/dps/CADInformationExchange/PersonInvolvementQueryRequest/Root/1.0\" "
                        + "xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\"><MessageType>PersonInvolvementQueryRequest</MessageType><Header><TransID>9</TransID><QueryType>Request</QueryType>"
                        + "<FromID>P2-OP7</FromID><MaxReplies>5</MaxReplies><TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body><p:PersonInvolvementQueryRequest>"
                        + "<p:PersonQueryParameters><nc:PersonName><nc:PersonSurName>smith</nc:PersonSurName></nc:PersonName></p:PersonQueryParameters></p:PersonInvolvementQueryRequest></Body></CadPacket>");
                    factory.Close();
                    Assert.True(sent.WaitOne(20000));
                    string answer;
                    Assert.True(answers.TryDequeue(out answer));
                    var xml = new XMLHelper();
                    Assert.Equal("PersonInvolvementQueryResponse", xml.GetMessageTypeFromHeader(answer));
                    Assert.Equal("P2-OP7", xml.GetHeaderFromCadPacket(answer)["ToID"]);
                    Assert.Contains("SMITH", answer);
                }
                finally
                {
                    sender.Dispose();
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // The partner asks for a vehicle by plate and its own make code FD, which TRANCODE does not translate and for which
        // the API has no default set: the make is left out of the search and the plate's CALLVEH entry is answered.
        [Fact]
        public void VehicleQuery_UntranslatedCodeTakesTheEmptyDefault()
        {
            using (var sample = new Sample())
            using (var files = new DataFiles())
            {
                AddTranslations(sample);
                files.Create("CALLVEH", new Callveh(), "CallNum");
                files.Insert("CALLVEH", new Callveh { CallNum = "C100", RegNumber = "ABC123", Make = "FORD" });
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var api = new Api { Name = "P2" };
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, api, new ConcurrentDictionary<string, string>(), out _, out outbound);
                var answers = new ConcurrentQueue<string>();
                outbound.PropertyChanged += (s, e) => { if (e.PropertyName == "SendPacket") answers.Enqueue(outbound.SendPacket); };
                try
                {
                    var factory = new System.ServiceModel.ChannelFactory<ICad2CadExchange>(new System.ServiceModel.BasicHttpBinding(), "http://127.0.0.1:18731/Cad2Cad/DefaultCad2CadExchangeService");
                    factory.CreateChannel().RMSQuery("<CadPacket xmlns:v=\"http://maine.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Root/1.0\" "
                        + "xmlns:x=\"http://maine.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                        + "<MessageType>VehicleInvolvementQueryRequest</MessageType><Header><TransID>9</TransID><QueryType>Request</QueryType><FromID>P2-OP7</FromID><MaxReplies>5</MaxReplies>"
                        + "<TimeStamp>" + DateTime.Now.ToString("s") + "</TimeStamp></Header><Body><v:VehicleInvolvementQueryRequest><x:VehicleQueryParameters><nc:ItemMakeName>FD</nc:ItemMakeName>"
                        + "<x:ConveyanceRegistration><nc:RegistrationIdentification>abc123</nc:RegistrationIdentification></x:ConveyanceRegistration></x:VehicleQueryParameters>"
                        + "</v:VehicleInvolvementQueryRequest></Body></CadPacket>");
                    factory.Close();
                    string answer = null;
                    for (int i = 0; i < 100 && !answers.TryDequeue(out answer); i++, Thread.Sleep(100)) { }
                    Assert.NotNull(answer);
                    Assert.Equal("VehicleInvolvementQueryResponse", new XMLHelper().GetMessageTypeFromHeader(answer));
                    Assert.Contains("ABC123", answer);
                }
                finally
                {
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // A fire assignment (type F) from the MDB (troop T1, barracks B1, starting 0800) is submitted through 134's client
        // to a partner 105 (here this server's own inbound side, at the client's address): the partner writes it to
        // ASSIGN, its audit entry to AUDITLOG.
        [Fact]
        public void AssignUpdate_SubmittedAndWrittenByThePartner()
        {
            using (var sample = new Sample())
            {
                AddTranslations(sample);
                AddLinksAndSubmissions(sample);
                sample.AddFile<Assign, AssignDALC>("ASSIGN", "Troop+Barracks+AssignDate+Division+SubDivision+Seq");
                sample.AddFile<AuditLog, AuditLogDALC>("AUDITLOG", "AuditLogID", "UserID*", "TableName+PrimaryKey*");
                var api = new Api { Name = "P2" };
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, api, new ConcurrentDictionary<string, string>(), out _, out outbound);
                var sender = Connect(sample, api, outbound);
                try
                {
                    outbound.ProcessAssignUpdate("<MDBAssign><ASSIGN><TROOP Value=\"T1\" /><BARRACKS Value=\"B1\" /><ASSIGNDATE Value=\"20261213\" /><SEQ Value=\"1\" />"
                        + "<STARTTIME Value=\"0800\" /></ASSIGN></MDBAssign>", "A", "F", "20261213", "0800", "A", "S1");
                    var written = new Assign();
                    for (int i = 0; i < 100 && written.Troop.Trim() != "T1"; i++, Thread.Sleep(100))
                    {
                        using (var assign = new AssignDALC(sample.Environment.DataFilePath("ASSIGN")))
                        {
                            assign.GetFirst(ref written);
                        }
                    }
                    Assert.Equal("B1", written.Barracks.Trim());
                    Assert.Equal("0800", written.StartTime.Trim());
                }
                finally
                {
                    sender.Dispose();
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // A police unassignment (type P, U) of the officer OF1 from our unit U7, submitted through 134's client to a
        // partner 105 (here this server's own inbound side): refused, and its submission failed, while the unit is
        // dispatched (D); done while the unit is available (P).
        [Theory]
        [InlineData("D", SubmissionStatus.Failed)]
        [InlineData("P", SubmissionStatus.Success)]
        public void PoliceUnassign_RefusedWhileTheUnitIsBusy(string status, SubmissionStatus result)
        {
            using (var sample = new Sample())
            {
                AddTranslations(sample);
                AddLinksAndSubmissions(sample);
                sample.AddFile<Assign, AssignDALC>("ASSIGN", "Troop+Barracks+AssignDate+Division+SubDivision+Seq");
                sample.AddFile<AuditLog, AuditLogDALC>("AUDITLOG", "AuditLogID", "UserID*", "TableName+PrimaryKey*");
                sample.AddFile<Curinfo, CurinfoDALC>("CURINFO", "CODETYPE+KeyCode+Shift", "Unit*", "Officer1*", "Officer2*");
                sample.AddFile<History, HistoryDALC>("HISTORY", "HistoryDate+HistoryTime+CodeType+Shift+Keycode");
                using (var trancode = new TranCodeDALC(sample.Environment.DataFilePath("TRANCODE")))
                using (var curinfo = new CurinfoDALC(sample.Environment.DataFilePath("CURINFO")))
                {
                    var row = new TranCode { ForApi = "P2", Table = "PID", YourCode = "OF1", TheirCode = "OF1", PrimaryCodeYN = "Y" };
                    trancode.Insert(ref row);
                    var unit = new Curinfo { CODETYPE = "U", KeyCode = "U7", Unit = "U7", Officer1 = "OF1", CurrentUnitStatus = status };
                    curinfo.Insert(ref unit);
                }
                var api = new Api { Name = "P2" };
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, api, new ConcurrentDictionary<string, string>(), out _, out outbound);
                var sender = Connect(sample, api, outbound);
                try
                {
                    outbound.ProcessAssignUpdate("<MDBAssign><ASSIGN><TROOP Value=\"T1\" /><BARRACKS Value=\"B1\" /><ASSIGNDATE Value=\"20261213\" /><SEQ Value=\"1\" />"
                        + "<ID Value=\"OF1\" /></ASSIGN></MDBAssign>", "U", "P", "20261213", "0800", "A", "S1");
                    var submission = new SubmtMPS();
                    for (int i = 0; i < 100 && (submission.TransactionStatus.Trim() == "" || submission.TransactionStatus.Trim() == ((int)SubmissionStatus.Pending).ToString()); i++, Thread.Sleep(100))
                    {
                        using (var file = new SubmtMPSDALC(sample.Environment.DataFilePath("SUBMTMPS")))
                        {
                            submission = new SubmtMPS();
                            file.GetFirst(ref submission);
                        }
                    }
                    Assert.Equal(((int)result).ToString(), submission.TransactionStatus.Trim());
                }
                finally
                {
                    sender.Dispose();
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // A call put into our CAD files (DISPATCH, OPENCALL) after the CAD bus's first pass is read by the bus and handed
        // through the MDB service manager and the page template to the partner (a second 165 host); no XML is handed in.
        [Fact]
        public void CallInTheCadFiles_SentToThePartnerByTheBus()
        {
            using (var sample = new Sample())
            using (DataFiles files = CadFiles.Create())
            {
                AddLinksAndSubmissions(sample);
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var got = new ManualResetEvent(false);
                partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
                partner.Open();
                var api = new Api { Name = "P2" };
                var outbound = Outbound(sample, api);
                var sender = Connect(sample, api, outbound);
                var mdb = new MdbServiceManager(outbound, api, new TransactionManager(sample.Environment), new AssignTransactionManager(sample.Environment));
                try
                {
                    for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                    Assert.False(outbound._isInitializing);
                    files.Insert("DISPATCH", new Dispatch { CallNum = "C200", ReasonText = "BARN FIRE", CallTakerID = "OP1", CreatedDate = "20261213", CreatedTime = "1000", CreatedSec = "05" });
                    files.Insert("OPENCALL", new OpenCall { CallNum = "C200" });
                    Assert.True(got.WaitOne(30000));
                    var xml = new XMLHelper();
                    Assert.Equal("ClosedCallForService", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                    Assert.Equal("CREATE", xml.GetHeaderFromCadPacket(partner.ReceivedPacket)["QueryType"]);
                    Assert.Contains("BARN FIRE", partner.ReceivedPacket);
                }
                finally
                {
                    mdb.Dispose();
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }

        // Our unit P12 (in service) is put in quarters in the CAD files, by the CAD bus's responder tools as a dispatch
        // screen does, after the bus's first pass: the bus reads the change and 105 sends the partner its UnitStatusUpdate.
        [Fact]
        public void UnitStatusInTheCadFiles_SentToThePartnerByTheBus()
        {
            using (var sample = new Sample())
            using (DataFiles files = CadFiles.Create())
            {
                AddLinksAndSubmissions(sample);
                files.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P12", Unit = "U7", CurrentUnitStatus = "4", Jurisdiction = "J1" });
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var got = new ManualResetEvent(false);
                partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
                partner.Open();
                var api = new Api { Name = "P2" };
                var outbound = Outbound(sample, api);
                var sender = Connect(sample, api, outbound);
                var mdb = new MdbServiceManager(outbound, api, new TransactionManager(sample.Environment), new AssignTransactionManager(sample.Environment));
                var screen = new ZalvaLia.CadXBus();
                try
                {
                    for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                    Assert.False(outbound._isInitializing);
                    screen.RTSetUpResponderTools();
                    screen.RTSetActiveResponder("P12");
                    screen.RTPutInQuarters();
                    Assert.Equal("", screen.RTReasonCannot);
                    Assert.True(got.WaitOne(30000));
                    var xml = new XMLHelper();
                    Assert.Equal("UnitStatusUpdate", xml.GetMessageTypeFromHeader(partner.ReceivedPacket));
                    var fields = xml.GetFieldsFromUnitStatusUpdate(partner.ReceivedPacket);
                    Assert.Equal("P12", fields["IdentificationID"]);
                    Assert.Equal("3", fields["StatusText"]);
                    Assert.Equal("J1", xml.GetHeaderFromCadPacket(partner.ReceivedPacket)["Jurisdiction"]);
                }
                finally
                {
                    screen.ShutDown();
                    mdb.Dispose();
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }

        // Our unit P12 is dispatched to our call C200 in the CAD files and taken through to back in service, by the CAD
        // bus's responder tools: the bus hands the call on with the unit's status on it (RESPONDER_REC, 4), and 105
        // closes the call to the partner (ClosedCallForService, CLOSE).
        [Fact]
        public void UnitBackInServiceInTheCadFiles_ClosesTheCallToThePartner()
        {
            using (var sample = new Sample())
            using (DataFiles files = CadFiles.Create())
            {
                AddLinksAndSubmissions(sample);
                files.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P12", Unit = "U7", CurrentUnitStatus = "P" });
                files.Insert("DISPATCH", new Dispatch { CallNum = "C200", ReasonText = "BARN FIRE", CallTakerID = "OP1", CreatedDate = "20261213", CreatedTime = "1000", CreatedSec = "05" });
                files.Insert("OPENCALL", new OpenCall { CallNum = "C200" });
                Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var xml = new XMLHelper();
                var closed = new ManualResetEvent(false);
                partner.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == "ReceivedPacket" && xml.GetMessageTypeFromHeader(partner.ReceivedPacket) == "ClosedCallForService"
                        && xml.GetHeaderFromCadPacket(partner.ReceivedPacket)["QueryType"] == "CLOSE") closed.Set();
                };
                partner.Open();
                var api = new Api { Name = "P2" };
                var outbound = Outbound(sample, api);
                var sender = Connect(sample, api, outbound);
                var mdb = new MdbServiceManager(outbound, api, new TransactionManager(sample.Environment), new AssignTransactionManager(sample.Environment));
                var screen = new ZalvaLia.CadXBus();
                try
                {
                    for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                    Assert.False(outbound._isInitializing);
                    screen.CTSetUpCallTools();
                    screen.CTSetActiveCall("C200");
                    screen.RTSetUpResponderTools();
                    screen.RTSetActiveResponder("P12");
                    screen.RTDispatch("C200");
                    screen.RTEnroute();
                    screen.RTArrive();
                    screen.RTClear();
                    screen.RTPutInService();
                    Assert.Equal("", screen.RTReasonCannot);
                    Assert.True(closed.WaitOne(30000));
                }
                finally
                {
                    screen.ShutDown();
                    mdb.Dispose();
                    sender.Dispose();
                    partner.Abort();
                }
            }
        }

        // Our call C200, which the partner P2 holds as C300, linked to the id C200 goes out by (CADEXLNK, as sending the
        // call and taking it in link them); our units P12 (U7) and P9 (U9, for the partner's P12 in TRANCODE), available.
        static DataFiles SharedCallFiles(Sample sample)
        {
            DataFiles files = CadFiles.Create();
            AddTranslations(sample);
            AddLinksAndSubmissions(sample);
            using (var trancode = new TranCodeDALC(sample.Environment.DataFilePath("TRANCODE")))
            using (var links = new CadExLnkDALC(sample.Environment.DataFilePath("CADEXLNK")))
            {
                var row = new TranCode { ForApi = "P2", Table = "CR", YourCode = "U9", TheirCode = "P12", PrimaryCodeYN = "Y" };
                trancode.Insert(ref row);
                var ours = new CadExLnk { CallNum = "C200", API = "P2", ExternalGUID = "{C200-LINK}" };
                links.Insert(ref ours);
                var theirs = new CadExLnk { CallNum = "C300", EntityType = "@P2", API = "P2", ExternalGUID = "{C200-LINK}" };
                links.Insert(ref theirs);
            }
            files.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P12", Unit = "U7", CurrentUnitStatus = "P" },
                new Curinfo { CODETYPE = "P", KeyCode = "P9", Unit = "U9", CurrentUnitStatus = "P" });
            files.Insert("DISPATCH", new Dispatch { CallNum = "C200" }, new Dispatch { CallNum = "C300" });
            files.Insert("OPENCALL", new OpenCall { CallNum = "C200" }, new OpenCall { CallNum = "C300" });
            Environment.SetEnvironmentVariable("ZalveroDataPath", files.Folder);
            return files;
        }

        // Our unit P12 is dispatched by the CAD bus's responder tools to our call C200, which the partner (here this
        // server's own inbound side, at the client's address) holds as C300 (SharedCallFiles): the partner dispatches
        // its unit for our P12 (TRANCODE: U9, the unit of P9) on C300.
        [Fact]
        public void UnitDispatchedInTheCadFiles_DispatchedByThePartnerOnItsCall()
        {
            using (var sample = new Sample())
            using (DataFiles files = SharedCallFiles(sample))
            {
                var api = new Api { Name = "P2" };
                CadPacketManagerOutbound outbound;
                var manager = Start(sample, api, new ConcurrentDictionary<string, string>(), out _, out outbound);
                var sender = Connect(sample, api, outbound);
                var mdb = new MdbServiceManager(outbound, api, new TransactionManager(sample.Environment), new AssignTransactionManager(sample.Environment));
                var screen = new ZalvaLia.CadXBus();
                try
                {
                    for (int i = 0; i < 300 && outbound._isInitializing; i++, Thread.Sleep(100)) { }
                    Assert.False(outbound._isInitializing);
                    screen.CTSetUpCallTools();
                    screen.CTSetActiveCall("C200");
                    screen.RTSetUpResponderTools();
                    screen.RTSetActiveResponder("P12");
                    screen.RTDispatch("C200");
                    Assert.Equal("", screen.RTReasonCannot);
                    Curinfo unit = null;
                    for (int i = 0; i < 300 && (unit == null || unit.ONCALLNUM.Trim() != "C300"); i++, Thread.Sleep(100))
                    {
                        unit = files.Read("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P9" });
                    }
                    Assert.Equal("C300", unit.ONCALLNUM.Trim());
                    Assert.Equal("D", unit.CurrentUnitStatus.Trim());
                }
                finally
                {
                    screen.ShutDown();
                    mdb.Dispose();
                    sender.Dispose();
                    manager.CleanUpCad2CadServiceHost(manager._cad2CadServiceHost);
                }
            }
        }

        // The partner's unit P12 (our U9, the unit of P9) dispatched to its copy of our call C200 (SharedCallFiles): its
        // UnitStatusUpdate names C200 in ToID by the link id C200 went out by, and P9 is dispatched on C200.
        [Fact]
        public void PartnersUnitOnOurCall_DispatchedOnOurCall()
        {
            using (var sample = new Sample())
            using (DataFiles files = SharedCallFiles(sample))
            {
                var responders = new ConcurrentDictionary<string, string>();
                responders["P9"] = "<MDBResponder><RESPONDERID Value=\"P9\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec><UNIT Value=\"U9\" /></CurInfoRec></MDBResponder>";
                var manager = Start(sample, new Api { Name = "P2" }, responders, out _, out _);
                try
                {
                    using (var client = new ClientHost("Cad2CadPartner", 60000, 60000))
                    {
                        client.OpenChannel();
                        client.UnitStatusUpdate("<CadPacket xmlns:r=\"http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0\" "
                            + "xmlns:x=\"http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0\" xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\">"
                            + "<MessageType>UnitStatusUpdate</MessageType><Header><TransID>6</TransID><FromID>{P2-LINK}</FromID><ToID>{C200-LINK}</ToID><TimeStamp>"
                            + DateTime.Now.ToString("s") + "</TimeStamp><Api /></Header><Body><r:UnitStatusUpdate><x:Unit><x:UnitIdentification><nc:IdentificationID>P12</nc:IdentificationID>"
                            + "</x:UnitIdentification><x:UnitStatus><nc:StatusText>D</nc:StatusText><nc:StatusDate><nc:DateTime>" + DateTime.Now.ToString("s") + "</nc:DateTime></nc:StatusDate></x:UnitStatus></x:Unit></r:UnitStatusUpdate></Body></CadPacket>");
                        Assert.Null(client.Error);
                    }
                    Curinfo unit = null;
                    for (int i = 0; i < 100 && (unit == null || unit.CurrentUnitStatus.Trim() != "D"); i++, Thread.Sleep(100))
                    {
                        unit = files.Read("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "P9" });
                    }
                    Assert.Equal("C200", unit.ONCALLNUM.Trim());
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
                var outbound = Outbound(sample, api);
                var sender = Connect(sample, api, outbound);
                try
                {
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

        // With SINCEORCHECKEDTIME among the nodes left out of the comparison, a unit whose cached packet lacks that
        // node, and whose officer has no middle name, still has its status change sent, under the officer's name.
        [Fact]
        public void ResponderUpdate_SentWhenTheCachedPacketLacksAnIgnoredNodeAndTheOfficerHasNoMiddleName()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                {
                    var officer = new FFCodes { ID = "P16", LastName = "Doe", FirstName = "John" };
                    officers.Insert(ref officer);
                }
                var partner = new Cad2CadServiceHost<Cad2CadExchange>(new Cad2CadExchange());
                var got = new ManualResetEvent(false);
                partner.PropertyChanged += (s, e) => { if (e.PropertyName == "ReceivedPacket") got.Set(); };
                partner.Open();
                var api = new Api { Name = "PARTNER" };
                api.SystemSettings.ResponderNodesToRemove.Value = "SINCEORCHECKEDTIME";
                var responders = new ConcurrentDictionary<string, string>();
                var outbound = new CadPacketManagerOutbound("", sample.Environment, new ConcurrentDictionary<string, DateTime>(), new ConcurrentDictionary<string, DateTime>(),
                    new ConcurrentDictionary<string, string>(), responders, new TransformManager(sample.Environment, api), api);
                var sender = Connect(sample, api, outbound);
                try
                {
                    string unit = "<MDBResponder><RESPONDERID Value=\"P P16\" /><RESPONDERCODE Value=\"P16\" /><RESPONDERTABLE Value=\"1\" /><CurInfoRec><ONCALLNUM Value=\"\" />";
                    responders["P P16"] = unit + "<CURRENTUNITSTATUS Value=\"4\" /><JURISDICTION Value=\"J1\" /><ZONE Value=\"Z1\" /></CurInfoRec></MDBResponder>";
                    outbound.ProcessResponderData(unit + "<CURRENTUNITSTATUS Value=\"E\" /><JURISDICTION Value=\"J1\" /><ZONE Value=\"Z1\" />"
                        + "<SINCEORCHECKEDDATE Value=\"20261213\" /><SINCEORCHECKEDTIME Value=\"1015\" /></CurInfoRec></MDBResponder>");
                    Assert.True(got.WaitOne(20000));
                    var fields = new XMLHelper().GetFieldsFromUnitStatusUpdate(partner.ReceivedPacket);
                    Assert.Equal("P16", fields["IdentificationID"]);
                    Assert.Equal("E", fields["StatusText"]);
                    Assert.Equal("DOE", fields["Surname"]);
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
