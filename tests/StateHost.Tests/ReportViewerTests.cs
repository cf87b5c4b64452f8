using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.MultiCombo;
using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Enums;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;
using HostView = QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS.HostView;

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

        [Fact]
        public void ThePagedSearchCoversTheSameDaysOnEveryPage()
        {
            using (var sample = new Sample())
            {
                StateRoundTripTests.OwnStateLog(sample);
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                using (var dalc = new StQryReqDALC(utils.QuasaLin.DataFilePath("STQRYREQ")))
                {
                    foreach (string[] r in new[] { new[] { "20261201", "X000000001" }, new[] { "20261202", "X000000002" } })
                    {
                        var request = new StQryReq { CreatedDate = r[0], CreatedTime = "10:00:00", CreatedSec = "00", OfficerId = "101",
                            CorrelationId = r[1], AgencyId = "A1", StateORIFrom = "ORI1", MessageType = "9501", MessageKey = "QW", VarPortion = "QW.NAM/SMITH,JOHN" };
                        Assert.Equal(BtrStatus.OK, dalc.Insert(ref request));
                    }
                }

                // One day, 12/01, paged one record a page: the second page is asked for as a user turns the page.
                var search = new SearchList(utils, eventBoard, false) { StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2026, 12, 1) };
                int total = 0;
                Assert.Equal("X000000001", Assert.Single(search.FindRequests("101", "", "", 1, 1, false, ref total)).CorrelationId.Trim());
                Assert.Equal(1, total);
                Assert.Empty(search.FindRequests("101", "", "", 2, 2, false, ref total));
                Assert.Equal(1, total);
                Assert.Equal(new DateTime(2026, 12, 1), search.EndDate);
            }
        }

        [Fact]
        public void TheTroopsOfficersAreListedAndTheRequestsOfThoseChosenAreFound()
        {
            // A form shown here leaves a Windows Forms context on the test thread, which no one pumps after the test.
            var context = System.Threading.SynchronizationContext.Current;
            using (var sample = new Sample())
            {
                StateRoundTripTests.OwnStateLog(sample);
                // FFCODES with its keys: the officer list reads key 2 (troop, barracks, work status, last name).
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks+WorkStatus+LastName*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                {
                    foreach (string[] o in new[] { new[] { "101", "ADAMS", "SPD", "001", "A" }, new[] { "102", "BAKER", "SPD", "001", "I" }, new[] { "201", "DAVIS", "XYZ", "002", "A" } })
                    {
                        var officer = new FFCodes { ID = o[0], FirstName = "PAT", LastName = o[1], Rank = "TPR", Troop = o[2], Barracks = o[3], WorkStatus = o[4] };
                        Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                    }
                }
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                using (var dalc = new StQryReqDALC(utils.QuasaLin.DataFilePath("STQRYREQ")))
                {
                    foreach (string[] r in new[] { new[] { "101", "X000000001", "QW.NAM/SMITH,JOHN" }, new[] { "201", "X000000002", "QW.NAM/DOE,JANE" } })
                    {
                        var request = new StQryReq { CreatedDate = "20261201", CreatedTime = "10:00:00", CreatedSec = "00", OfficerId = r[0],
                            CorrelationId = r[1], AgencyId = "A1", StateORIFrom = "ORI1", MessageType = "9501", MessageKey = "QW", VarPortion = r[2] };
                        Assert.Equal(BtrStatus.OK, dalc.Insert(ref request));
                    }
                }

                using (var view = new HostView(ReportType.Request, utils, eventBoard, false))
                {
                    view.Show();
                    view.Controls.Find("textBoxStartDate", true)[0].Text = "12/01/2026";
                    view.Controls.Find("textBoxEndDate", true)[0].Text = "12/02/2026";
                    var combo = (MultiColumnComboBox)view.Controls.Find("multiColumnComboBoxOfficers", true)[0];
                    // The officer list as it drops down: the active officers of the department's troop and barracks (SPD 001).
                    string[][] listed = null;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += delegate
                    {
                        Form popup = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Officer ID(s)");
                        if (popup == null) return;
                        timer.Stop();
                        ListView list = popup.Controls.OfType<ListView>().Single();
                        listed = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(list.Columns.Count).Select(c => c.Text).ToArray()).ToArray();
                        foreach (ListViewItem item in list.Items) item.Checked = true;
                        popup.Close();
                    };
                    timer.Start();
                    combo.ShowPopupList();
                    Assert.Equal(new[] { "101", "PAT", "ADAMS", "TPR", "A" }, Assert.Single(listed));

                    var search = (Button)view.Controls.Find("buttonSearch", true)[0];
                    Assert.True(search.Enabled);
                    search.PerformClick();
                    var results = (ListView)view.Controls.Find("listViewInfo", true)[0];
                    var clock = Stopwatch.StartNew();
                    while (results.Items.Count == 0 && clock.Elapsed.TotalSeconds < 30)
                    {
                        Application.DoEvents();
                    }
                    ListViewItem found = Assert.Single(results.Items.Cast<ListViewItem>());
                    Assert.Contains(found.SubItems.Cast<ListViewItem.ListViewSubItem>(), c => c.Text.Trim() == "X000000001");
                }
            }
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
        }
    }
}
