using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.TcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.SERVICES;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace StateHost.Tests
{
    /// <summary>080's panels as HostView builds them on the sample.</summary>
    public class PanelsTests : IDisposable
    {
        // A form shown here leaves a Windows Forms context on the test thread, which no one pumps after the test.
        private readonly System.Threading.SynchronizationContext _context = System.Threading.SynchronizationContext.Current;

        public void Dispose()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(_context);
        }

        [Fact]
        public void TracePanelTurnsTracingOnAndOffAndWritesTheTraceFile()
        {
            using (var sample = new Sample())
            {
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                new TraceSettingsService(board, utils.QuasaLin).SaveRecord(new TraceSettingsModel { TraceFileLocation = sample.Folder, TraceFileSize = "320000", TraceFileRollover = "10", TraceLevel = "Verbose", TraceOn = "N" }, "GenState");
                var client = new QuaveVik.Zalvero.State.Generic.Host.TcpClient.TcpClient(DataFormatType.ASCII, board);
                string file = sample.Folder + "\\GenericState.log";
                using (var form = new Form())
                using (var panel = new TraceSettingsView(board, utils.QuasaLin))
                {
                    form.Controls.Add(panel);
                    form.Show();
                    var tracing = (CheckBox)panel.Controls.Find("checkBoxTracing", true)[0];
                    var save = (Button)panel.Controls.Find("buttonSave", true)[0];
                    client.Send("BEFORE");
                    tracing.Checked = true;
                    save.PerformClick();
                    client.Send("WHILE ON");
                    tracing.Checked = false;
                    save.PerformClick();
                    client.Send("AFTER");
                    Assert.Equal("N", new TraceSettingsService(board, utils.QuasaLin).LoadRecord("GenState").TraceOn.Trim());
                }
                foreach (var listener in Trace.Listeners.OfType<TextWriterTraceListenerWithTime>().ToList())
                {
                    Trace.Listeners.Remove(listener);
                    listener.Close();
                }
                string log = File.ReadAllText(file);
                File.Delete(file);
                Assert.Contains("TcpClient : MethodName-Send : TraceMessage-Sending : WHILE ON", log);
                Assert.DoesNotContain("BEFORE", log);
                Assert.DoesNotContain("AFTER", log);
            }
        }

        [Fact]
        public void SupportedAgenciesCheckedAreSavedAndReadBackByThePanel()
        {
            using (var sample = new Sample())
            {
                // The list starts with this installation's own agency, from the DEPART.ZUR in Disk(10).
                string disk = Path.Combine(sample.Folder, "DISK.DAT");
                string[] slots = File.ReadAllLines(disk);
                slots[9] = sample.Folder + "/DATA/";
                File.WriteAllLines(disk, slots);
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                sample.AddFile<Agency, AgencyDALC>("AGENCY", "AgencyCode+PorF");
                var slot = new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" };
                string first;
                using (var view = new SupportedAgenciesView(utils, board, slot))
                {
                    var list = (ListView)view.Controls.Find("listViewDetails", true)[0];
                    Assert.NotEmpty(list.Items);
                    Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Checked);
                    list.Items[0].Checked = true;
                    first = list.Items[0].Text;
                    Assert.StartsWith("PA0000000", first);
                    typeof(SupportedAgenciesView).GetMethod("buttonFooterSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                    Assert.False(view.IsDirty);
                }
                using (var view = new SupportedAgenciesView(utils, board, slot))
                {
                    var list = (ListView)view.Controls.Find("listViewDetails", true)[0];
                    Assert.Equal(new[] { first }, list.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text).ToArray());
                }
            }
        }

        [Fact]
        public void BlankCorrelationIDPanelCountsAndDeletesTheLoggedRequestsWithNone()
        {
            using (var sample = new Sample())
            {
                StateRoundTripTests.OwnStateLog(sample);
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                // The state interface's response log, beside its request log (the check opens it outside its try).
                SampleBuilder.CreateFile(utils.QuasaLin.DataFilePath("STQRYRSP"), typeof(StQryRsp), typeof(StQryRspDALC), new[] {
                    "AgencyId+CorrelationId+Seq", "OfficerId+CreatedDate*", "StateORIFrom+CreatedDate*", "CreatedDate+CreatedTime+CreatedSec*" });
                using (var dalc = new StQryReqDALC(utils.QuasaLin.DataFilePath("STQRYREQ")))
                {
                    // A log holds more records than the blank one; the count reads the log's status after the blank group.
                    foreach (string[] r in new[] { new[] { "", "" }, new[] { "A1", "X000000001" }, new[] { "A1", "X000000002" }, new[] { "A1", "X000000003" } })
                    {
                        var request = new StQryReq { AgencyId = r[0], CorrelationId = r[1], CreatedDate = "20261201", CreatedTime = "10:00:00", OfficerId = "101", VarPortion = "QW.NAM/SMITH,JOHN" };
                        Assert.Equal(BtrStatus.OK, dalc.Insert(ref request));
                    }
                }
                using (var form = new Form())
                using (var view = new BlankCorrelationIDView(utils, board))
                {
                    form.Controls.Add(view);
                    form.Show();
                    Func<string, Control> find = name => view.Controls.Find(name, true)[0];
                    ((Button)find("buttonCheck")).PerformClick();
                    Assert.Equal("1 blank State Query Request records were found.", find("labelBlankRecordsMessage1").Text);
                    Assert.Equal("0 blank State Query Response records were found.", find("labelBlankRecordsMessage2").Text);
                    ((Button)find("buttonDeleteRequests")).PerformClick();
                    Assert.Equal("1 blank request records were deleted", find("labelDeleteRecordsMessage1").Text);
                }
                using (var dalc = new StQryReqDALC(utils.QuasaLin.DataFilePath("STQRYREQ")))
                {
                    Assert.Equal(new[] { "X000000001", "X000000002", "X000000003" }, dalc.GetList(null, -1).Select(r => r.CorrelationId.Trim()).ToArray());
                }
            }
        }

        [Fact]
        public void PrinterSetupPickedFromItsListsIsSavedAndReadBackByTheScreen()
        {
            using (var sample = new Sample())
            {
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                var slot = new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" };
                using (var form = new Form())
                using (var view = new PrinterSetupView(utils, board, slot))
                {
                    form.Controls.Add(view);
                    form.Show();
                    Func<string, Control> find = name => view.Controls.Find(name, true)[0];
                    find("textBoxPrnterID0").Text = "PRT1";
                    Pick((MultiColumnComboBox)find("multiColumnPrinter0"), "LASER1");
                    Pick((MultiColumnComboBox)find("multiColumnQryPrinted"), "A");
                    Pick((MultiColumnComboBox)find("multiColumnQryPrinter"), "LASER2");
                    Assert.True(view.IsDirty);
                    ((Button)find("buttonFooterSave")).PerformClick();
                    Assert.False(view.IsDirty);
                }
                using (var view = new PrinterSetupView(utils, board, slot))
                {
                    Func<string, Control> find = name => view.Controls.Find(name, true)[0];
                    Assert.Equal(new[] { "PRT1", "LASER1", "A", "LASER2" }, new[] { "textBoxPrnterID0", "multiColumnPrinter0", "multiColumnQryPrinted", "multiColumnQryPrinter" }.Select(n => find(n).Text.Trim()).ToArray());
                    Assert.Equal("", find("textBoxPrnterID1").Text.Trim());
                }
            }
        }

        [Fact]
        public void HitListRowsStayEditableAsTheUserMovesFromRowToRow()
        {
            using (var sample = new Sample())
            {
                var board = new EventBoard();
                var utils = new Utils(board, sample.Folder);
                var slot = new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" };
                using (var form = new Form())
                using (var state = new StateHitView(utils, board, slot))
                using (var ncic = new NcicHitView(utils, board, slot))
                {
                    form.Controls.Add(state);
                    form.Controls.Add(ncic);
                    form.Show();
                    foreach (Control view in new Control[] { state, ncic })
                    {
                        Func<string, Control> find = name => view.Controls.Find(name, true)[0];
                        foreach (string code in new[] { "H1", "H2" })
                        {
                            ((Button)find("buttonFooterAdd")).PerformClick();
                            find("textBoxHitIdentifier").Text = code;
                            find("textBoxDescription").Text = "HIT " + code;
                            ((Button)find("buttonFooterSave")).PerformClick();
                        }
                        var list = (ListView)find("listViewIdentifier");
                        foreach (int row in new[] { 0, 1, 0 })
                        {
                            list.SelectedItems.Clear();
                            list.Items[row].Selected = true;
                            Assert.Equal("H" + (row + 1), find("textBoxHitIdentifier").Text);
                            Assert.True(find("buttonFooterSave").Enabled, view.Name + " row " + row);
                        }
                    }
                }
            }
        }

        /// <summary>The user opens the combo's list, picks the record and closes the list (a printer this machine may lack is listed first).</summary>
        private static void Pick(MultiColumnComboBox combo, string record)
        {
            if (!combo.LoadedRecordItems.Any(r => r[0] == record)) combo.LoadedRecordItems.Add(new[] { record });
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    var list = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ListView>()).FirstOrDefault();
                    if (list == null) return;
                    timer.Stop();
                    list.Items.Cast<ListViewItem>().First(i => i.Text == record).Selected = true;
                    list.FindForm().Close();
                };
                timer.Start();
                combo.ShowPopupList();
            }
        }
    }
}
