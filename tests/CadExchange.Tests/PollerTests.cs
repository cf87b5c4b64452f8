using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.MDBPoller.Cursors;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

// 023's poller (MDBServer) on CAD files the test makes: an open call is read and serialized, and a change to
// its dispatch record fires the configured call trigger.
public class PollerTests
{
    [Fact]
    public void OpenCall_ChangedDispatchRecord_FiresGeneralCallTrigger()
    {
        using (DataFiles files = CadFiles.Create())
        {
            files.Insert("DISPATCH", new Dispatch { CallNum = "C100", Priority = "1", CompleteYN = "N" });
            files.Insert("OPENCALL", new OpenCall { CallNum = "C100" });
            var seen = new BlockingCollection<Tuple<string, string, List<CallTrigger>>>();
            var trigger = new CallTrigger { TriggerID = "EXP1", General = "Y", Created = "Y" };
            using (MDBServer server = new MDBServer(new EventBoard(), files.Folder, new List<ResponderTrigger>(), new List<CallTrigger> { trigger }, 200, 0))
            {
                server.CallUpdatedInitial += (s, call, xml, found) => seen.Add(Tuple.Create(call, xml, found));
                server.CallUpdated += (s, call, xml, found) => seen.Add(Tuple.Create(call, xml, found));
                Tuple<string, string, List<CallTrigger>> first;
                Assert.True(seen.TryTake(out first, 30000));
                Assert.Equal("C100", first.Item1.Trim());
                Assert.Contains("<MDBCall", first.Item2);

                using (var dalc = new DispatchDALC(files.Folder + "DISPATCH.ZUR", " ", false, BtrFileMode.Normal))
                {
                    var dispatch = new Dispatch { CallNum = "C100" };
                    Assert.Equal(BtrStatus.Success, dalc.GetEqual(ref dispatch));
                    dispatch.Priority = "2";
                    Assert.Equal(BtrStatus.Success, dalc.Update(ref dispatch));
                }
                Tuple<string, string, List<CallTrigger>> changed;
                Assert.True(seen.TryTake(out changed, 30000));
                Assert.Equal("C100", changed.Item1.Trim());
                Assert.Contains(changed.Item3, t => t.TriggerID == "EXP1");
            }
        }
    }

    // A call's incident links are written under CALLLINKCOUNT as recCalllink/CONTROLNUM, where 020's case lookup
    // (TransformManager.AddCallCases) reads them.
    [Fact]
    public void CallLinks_AreSerializedWhereTheCaseLookupReadsThem()
    {
        using (DataFiles files = CadFiles.Create())
        {
            files.Insert("DISPATCH", new Dispatch { CallNum = "C100" });
            files.Insert("CALLLINK", new Calllink { CallNum = "C100", ControlNum = "2026000123" });
            var board = new EventBoard();
            CallReportHelper.InitializeCallReportHelper();
            XElement call = XDocument.Parse(CallReportHelper.CreateXMLFromCallReport(new CallMDBExtractor(board, new CallDB(board, files.Folder)).GetCallData("C100"))).Root;
            Assert.Equal("1", call.Element("CALLLINKCOUNT").Attribute("Value").Value);
            Assert.Equal("2026000123", call.Element("CALLLINKCOUNT").Element("recCalllink").Element("CONTROLNUM").Attribute("Value").Value);
        }
    }

    // The call database reads a call's caller-location (CLQINFO) and image (CADIMAGE) records, and no other call's.
    [Fact]
    public void CLQInfoAndCADImages_AreReadForTheCall()
    {
        using (DataFiles files = CadFiles.Create())
        {
            files.Insert("CLQINFO", new CLQInfo { CallNumber = "C100", CLQSessionID = "S1", Latitude = "40.1" }, new CLQInfo { CallNumber = "C200", CLQSessionID = "S2" });
            files.Insert("CADIMAGE", new CADImage { CallNumber = "C100", ImageID = "IMG1" }, new CADImage { CallNumber = "C200", ImageID = "IMG2" });
            CallDB callDB = new CallDB(new EventBoard(), files.Folder);
            List<CLQInfo> clqInfos = callDB.GetCLQInfoForCall("C100");
            List<CADImage> cadImages = callDB.GetCADImageForCall("C100");
            callDB.Dispose();
            Assert.Equal("40.1", Assert.Single(clqInfos).Latitude.Trim());
            Assert.Equal("IMG1", Assert.Single(cadImages).ImageID.Trim());
        }
    }

    // The recent-call cursor that the poller walks finds a call of the last hour, its twelve-digit date and time
    // compared as a number with the cutoff. Its search key takes the short date and time, here in the file's format.
    [Fact]
    public void RecentCallCursor_FindsACallOfTheLastHour()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        CultureInfo fileFormat = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        fileFormat.DateTimeFormat.ShortDatePattern = "yyyyMMdd";
        fileFormat.DateTimeFormat.ShortTimePattern = "HHmm";
        Thread.CurrentThread.CurrentCulture = fileFormat;
        try
        {
            using (DataFiles files = CadFiles.Create())
            {
                DateTime called = DateTime.Now.AddHours(-1);
                files.Insert("DISPATCH", new Dispatch { CallNum = "C100", CallDate = called.ToString("yyyyMMdd"), CallTime = called.ToString("HHmm"), CallSec = "00", CompleteYN = "Y" });
                RecentCallCursor cursor = new RecentCallCursor(new EventBoard(), files.Folder);
                try
                {
                    Assert.True(cursor.MoveFirst());
                    Assert.Equal("C100", cursor.Current.CallNum.Trim());
                    Assert.True(cursor.IsRecentCall());
                }
                finally
                {
                    cursor.Dispose();
                }
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
