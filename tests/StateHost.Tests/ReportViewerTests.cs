using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Enums;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace StateHost.Tests
{
    public class ReportViewerTests
    {
        [Fact]
        public void LoggedRequestsOfAnOfficerInTheDateRangeAreFoundAndShownAsAReport()
        {
            using (var sample = new Sample())
            {
                StateRoundTripTests.OwnStateLog(sample);
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                // STQRYREQ as the state interface logs it; the search reads key 4 (created date and time).
                using (var dalc = new StQryReqDALC(utils.QuasaLin.DataFilePath("STQRYREQ")))
                {
                    foreach (string[] r in new[] { new[] { "20261201", "101", "X000000001", "QW.NAM/SMITH,JOHN" },
                                                   new[] { "20261201", "202", "X000000002", "QW.NAM/DOE,JANE" },
                                                   new[] { "20261120", "101", "X000000003", "QW.NAM/OLD,CASE" } })
                    {
                        var request = new StQryReq { CreatedDate = r[0], CreatedTime = "10:00:00", CreatedSec = "00", OfficerId = r[1],
                            CorrelationId = r[2], AgencyId = "A1", StateORIFrom = "ORI1", MessageType = "9501", MessageKey = "QW", VarPortion = r[3] };
                        Assert.Equal(BtrStatus.OK, dalc.Insert(ref request));
                    }
                }

                var search = new SearchList(utils, eventBoard, false)
                {
                    StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 2), OfficerIDs = new List<string> { "101" },
                    Registration = "", LastName = "", ScanFor = ""
                };
                StQryReq found = Assert.Single(search.FindRequests());
                Assert.Equal("X000000001", found.CorrelationId.Trim());

                using (var report = new ReportView(ReportType.Request, utils, eventBoard, false))
                {
                    report.ItemsToView = new List<string> { "DateTime 20261201 10:00:00\r\nOfficerID " + found.OfficerId.Trim() + "\r\nMessage " + found.VarPortion.Trim() + "\r\n" };
                    Assert.Contains("OfficerID 101", report.rtb.Text);
                    Assert.Contains("QW.NAM/SMITH,JOHN", report.rtb.Text);
                    Assert.Equal("State Request Reports", report.Text);
                }
            }
        }
    }
}
