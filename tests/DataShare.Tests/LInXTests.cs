using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;
using DeliveryMethodType = Coplink_Interface.Enums.DeliveryMethodType;

// 027 (LInX Interface) on cases put into a sample, with a LInX settings record saved through the program's own
// ZalveroSettings: the window is made as Program makes it and loaded (its automatic start stays off: Mono has no
// User32 GetAsyncKeyState), and one polling pass exports the cases, makes the LInX XML in the destination folder
// and hands it to SecureFTP, where the Chilkat unlock refuses (the licence check stays in force).
public class LInXTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly string Output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

    static void AddIncident(Sample sample, string caseNumber, string incidentDate)
    {
        using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT"), " ", false))
        {
            var incident = new Incident { IncidentNum = caseNumber, IncidentDate = incidentDate, CreatedDate = incidentDate, ApprovalDate = "20240125" };
            Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
        }
    }

    /// <summary>The transaction status of each LInX submission, by case number.</summary>
    static Dictionary<string, string> Statuses(Sample sample)
    {
        var statuses = new Dictionary<string, string>();
        using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
        {
            var submit = new Submit();
            for (BtrStatus status = submissions.GetFirst(ref submit, 0); status == BtrStatus.OK; status = submissions.GetNext(ref submit, 0))
            {
                statuses[submit.Casenumber.Trim()] = submit.TransactionStatus.Trim();
            }
        }
        return statuses;
    }

    /// <summary>Saves the LInX settings (approval rule, SFTP to 127.0.0.1) and runs one polling pass; the LInX files made.</summary>
    static string[] Poll(Sample sample, Action<LInX_Interface.Utility.ZalveroSettings> configure)
    {
        string work = Path.Combine(sample.Folder, "work") + "/";
        foreach (string folder in new[] { "export", "generic", "result", "logs" })
        {
            Directory.CreateDirectory(work + folder);
        }
        var settings = (SettingsBase)typeof(LInX_Interface.Forms.frmContainer).Assembly.GetType("LInX_Interface.Properties.Settings").GetProperty("Default").GetValue(null);
        foreach (var setting in new[] { ("RMSPath", sample.Folder + "/"), ("ExportPath", work + "export/"), ("ZALVEROGenericSource", work + "generic/"),
            ("DestinationPath", work + "result/"), ("LogPath", work + "logs/"), ("XMLRulesSource", Output + "XML Rules/XMLParseRules.xml"), ("XSLTRulesSource", Output + "XSLT Rules/LInX.xslt") })
        {
            settings[setting.Item1] = setting.Item2;
        }
        var cmn = (SettingsBase)typeof(SelsaNia.SelsaNia).Assembly.GetType("SelsaNia.Properties.Settings").GetProperty("Default").GetValue(null);
        cmn["CMNPath"] = sample.Folder + "/COMMON/";
        cmn["CMNDataPath"] = sample.Folder + "/COMMON/DATA/";
        if (configure == null)
        {
            return null;
        }
        using (var linx = new LInX_Interface.Utility.ZalveroSettings())
        {
            linx.StartTime = "12:00 AM";
            linx.EndTime = "11:59 PM";
            linx.SubmissionByApproval = true;
            linx.PollingInterval = 0;
            linx.HostName = "127.0.0.1";
            linx.PortNumber = 22;
            linx.AuthenticationType = "0";
            linx.PublicKeyType = "0";
            configure(linx);
            linx.Save();
        }

        var field = typeof(LInX_Interface.Forms.frmContainer).GetField("m_zalveroSettings", Private);
        field.SetValue(null, new LInX_Interface.Utility.ZalveroSettings());
        using (var form = new LInX_Interface.Forms.frmContainer())
        {
            var stored = field.GetValue(null);
            stored.GetType().GetField("m_isConfigured", Private).SetValue(stored, false);
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            form.GetType().GetMethod("frmContainer_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
            form.GetType().GetField("HistoricalEndDateValue", Private).SetValue(form, int.Parse(((LInX_Interface.Utility.ZalveroSettings)stored).HistoricalStartDate));
            form.GetType().GetField("m_pollingEnabled", Private).SetValue(form, true);
            form.GetType().GetMethod("ProcessSubmission", Private).Invoke(form, new object[] { string.Empty });
        }
        return Directory.GetFiles(work + "result", "*.xml");
    }

    /// <summary>The start on the sample's own LInX record: Load reads it and starts the service (no error box).</summary>
    [Fact]
    public void TheStartOnTheSampleRecordStartsTheService()
    {
        using (var sample = new Sample())
        {
            Poll(sample, null);
            var field = typeof(LInX_Interface.Forms.frmContainer).GetField("m_zalveroSettings", Private);
            field.SetValue(null, new LInX_Interface.Utility.ZalveroSettings());
            using (var form = new LInX_Interface.Forms.frmContainer())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => { foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList()) dialog.Close(); };
                timer.Start();
                form.GetType().GetMethod("frmContainer_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                timer.Stop();
                Assert.True(((System.Windows.Forms.Control)form.GetType().GetField("StopServiceLabel", Private).GetValue(form)).Enabled);
                form.GetType().GetMethod("StopService", Private).Invoke(form, new object[] { string.Empty });
            }
        }
    }

    [Fact]
    public void PollingWritesTheApprovedCaseAsLInXXmlAndFailsItAtTheSftpUnlock()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            AddIncident(sample, "24-0201", "20240105");
            using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
            {
                var submit = new Submit { SubmissionId = "S24-0201", SubmissionType = "14", TransactionType = "0", TransactionStatus = "0", Casenumber = "24-0201", CaseType = "1", CreatedDate = DateTime.Now.ToString("yyyyMMdd"), CreatedTime = "0900" };
                Assert.Equal(BtrStatus.OK, submissions.Insert(ref submit));
            }

            string sent = File.ReadAllText(Poll(sample, linx => { linx.DeliveryMethod = DeliveryMethodType.Refresh; linx.HistoricalStartDate = "20241231"; }).Single());

            Assert.Contains("<IncidentRecord CaseNumber=\"24-0201\" Date=\"20240105\" />", sent);
            Assert.Equal("3", Statuses(sample)["24-0201"]);
        }
    }

    [Fact]
    public void TheHistoricalBacklogQueuesTheWindowsCasesAndSendsOnlyThoseUpToTheEndDate()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            AddIncident(sample, "24-0301", "20240105");
            AddIncident(sample, "24-0302", "20240120");
            AddIncident(sample, "24-0303", "20240305");

            string[] sent = Poll(sample, linx =>
            {
                linx.DeliveryMethod = DeliveryMethodType.Migration;
                linx.HistoricalIncidentActivated = true;
                linx.IncidentFromDate = "20240101";
                linx.IncidentTimeSpan = "MONTH";
                linx.HistoricalStartDate = "20240110";
            });

            // 24-0303 lies past the month's window; 24-0302 is queued but after the end date; 24-0301 goes into the
            // zip, which the SFTP upload (Chilkat unlock) refuses.
            Assert.Equal(new[] { "24-0301", "24-0302" }, Statuses(sample).Keys.OrderBy(k => k));
            Assert.Equal("3", Statuses(sample)["24-0301"]);
            Assert.Equal("0", Statuses(sample)["24-0302"]);
            Assert.Contains("24-0301", File.ReadAllText(sent.Single()));
            using (var linx = new LInX_Interface.Utility.ZalveroSettings())
            {
                Assert.Equal("20240131", linx.IncidentFromDate);
                Assert.False(linx.HistoricalIncidentActivated);
            }
        }
    }

    /// <summary>A start time typed with a dot, which the time pattern accepts, is read as that time.</summary>
    [Fact]
    public void AStartTimeTypedWithADotIsReadAsThatTime()
    {
        using (var configuration = new LInX_Interface.CustomControls.usrConfiguration())
        {
            var box = (System.Windows.Forms.Control)typeof(LInX_Interface.CustomControls.usrConfiguration).GetField("StartTimeTextBox", Private).GetValue(configuration);
            box.Text = "10.30 AM";
            configuration.GetType().GetMethod("StartTimeTextBox_Validating", Private).Invoke(configuration, new object[] { box, new System.ComponentModel.CancelEventArgs() });
            Assert.Equal("10:30 AM", box.Text);
        }
    }
}
