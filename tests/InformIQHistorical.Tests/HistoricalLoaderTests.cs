using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.InformIQ.Historical.Forms;
using Xunit;

// 054's window refuses to start on the sample: its constructor's licence check finds no InformIQ licence and exits.
// These tests begin just behind that check: the window is made without its constructor (the Form base is set up,
// then the fields the constructor sets before its work), and the historical pass is run on cases put into a sample.
// The settings read at start (ZalveroSettings) need the RMS program folder of a Windows installation; the tests
// dismiss its message and give it blank interface settings, which is what a first run holds.
public class HistoricalLoaderTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static frmContainer BehindTheLicenceCheck(Sample sample)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => { foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.Close(); };
        timer.Start();
        object zalveroSettings = typeof(frmContainer).GetField("_zalveroSettings", Private).GetValue(null);
        timer.Stop();

        var form = (frmContainer)FormatterServices.GetUninitializedObject(typeof(frmContainer));
        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
        Set(form, "_quasaLin", sample.Environment);
        Set(form, "_submissionType", "24");
        Set(form, "_pollingEnabled", true);
        Set(form, "_userName", string.Empty);
        Call(form, "InitializeComponent");
        var interfaceSettings = new InformIQHistoricalInterfaceString();
        interfaceSettings.tClearRec();
        Set(zalveroSettings, "_interfaceSettings", interfaceSettings);
        return form;
    }

    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, Private).SetValue(target, value);
    }

    static object Call(object target, string method, params object[] arguments)
    {
        return target.GetType().GetMethods(Private).First(m => m.Name == method && m.GetParameters().Length == arguments.Length).Invoke(target, arguments);
    }

    static List<Submit> Submissions(Sample sample)
    {
        using (var file = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
        {
            var all = new Submit();
            all.tClearRec();
            return file.GetList(all, -1);
        }
    }

    [Fact]
    public void FlagsEachIncidentOfTheWindowOnceAsAPendingSubmission()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            sample.AddFile<Submit, SubmitDALC>("SUBMIT", "SubmissionId", "SubmissionType+TransactionStatus*", "SubmissionDate+SubmissionTime*", "CreatedDate+CreatedTime*", "Casenumber+CaseType+SubmissionType+TransactionType*");
            using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT")))
            {
                foreach (string[] row in new[] { new[] { "I20-1", "20200105" }, new[] { "I20-2", "20200220" }, new[] { "I20-3", "20200131" } })
                {
                    var incident = new Incident { IncidentNum = row[0], IncidentDate = row[1] };
                    Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
                }
            }
            using (frmContainer form = BehindTheLicenceCheck(sample))
            {
                object[] january = { new DateTime(2020, 1, 1), new DateTime(2020, 1, 31) };
                Assert.True((bool)Call(form, "CreatePendingIncidentSubmissions", january));
                Assert.True((bool)Call(form, "CreatePendingIncidentSubmissions", january));

                List<Submit> pending = Submissions(sample);
                Assert.Equal(new[] { "I20-1", "I20-3" }, pending.Select(p => p.Casenumber.Trim()).OrderBy(n => n));
                string incidentType = ((int)CaseType.Incident).ToString();
                Assert.All(pending, p => Assert.Equal(new[] { "24", "0", "0", incidentType }, new[] { p.SubmissionType.Trim(), p.TransactionType.Trim(), p.TransactionStatus.Trim(), p.CaseType.Trim() }));

                // A scan that fails partway (here on a malformed incident date) leaves the window to be run again.
                using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT")))
                {
                    var incident = new Incident { IncidentNum = "I20-4", IncidentDate = "2020011X" };
                    Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
                }
                Assert.False((bool)Call(form, "CreatePendingIncidentSubmissions", january));
            }
        }
    }
}
