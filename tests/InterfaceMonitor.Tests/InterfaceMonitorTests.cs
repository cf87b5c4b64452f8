using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using InterfaceMonitor;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// 018's monitor window on a sample whose interfaces report their heartbeat through 001's InterfaceStatusManager.
// The window reads its start-up path from InterfaceMonitorConfiguration.xml beside the program, as it does when
// started: beside the running program (here the test host, so it is removed after each test). Run under xvfb-run;
// dialogs are answered from a timer on the window's thread.
public class InterfaceMonitorTests : IDisposable
{
    static readonly string ConfigFile = Path.Combine(Application.StartupPath, "InterfaceMonitorConfiguration.xml");
    static readonly string Program = typeof(InterfaceMonitorForm).Assembly.Location;

    static void PointAt(string folder, string configFile = null)
    {
        new XDocument(new XElement("InterfaceMonitor", new XElement("InterfaceSettings", new XElement("StartUpPath", folder + "/")))).Save(configFile ?? ConfigFile);
    }

    public void Dispose()
    {
        File.Delete(ConfigFile);
    }

    static string[][] Rows(Form monitor)
    {
        return ((ListView)monitor.Controls["listViewStatus"]).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text).ToArray()).ToArray();
    }

    static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Runs action; each dialog it opens is handed to answer once. Returns the dialogs' type names.</summary>
    static List<string> Answering(Action action, Action<Form> answer)
    {
        var seen = new List<Form>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
            {
                seen.Add(dialog);
                answer(dialog);
            }
        };
        timer.Start();
        action();
        timer.Stop();
        return seen.Select(f => f.GetType().Name).ToList();
    }

    static Action<Form> LogIn(string user, string password, string newPath = null)
    {
        return dialog =>
        {
            if (dialog.Name == "frmLogin")
            {
                dialog.Controls["txtUserName"].Text = user;
                dialog.Controls["txtPassword"].Text = password;
                ((Button)dialog.Controls["btnOK"]).PerformClick();
            }
            else if (dialog.Name == "frmModuleSettings")
            {
                dialog.Controls["txtStartUpPath"].Text = newPath;
                ((Button)dialog.Controls["btnSave"]).PerformClick();
            }
            else
            {
                dialog.Close();
            }
        };
    }

    [Fact]
    public void ListsEachInterfacesHeartbeatAndSortsAndRefreshes()
    {
        using (var sample = new Sample())
        using (var beats = new InterfaceStatusManager(sample.Environment))
        {
            beats.SaveInterfaceStatus(enInterfaceType.enitServiceManager, enInterfaceStatus.enISActive, "WS-B", "1.0");
            beats.SaveInterfaceStatus(enInterfaceType.enitCrash, enInterfaceStatus.enISIdle, "WS-A", "1.0");
            // An interface that stopped beating: its last report is more than two minutes old.
            IntStat stale = beats.GetInterfaceStatus(enInterfaceType.enitCrash, "WS-A");
            stale.ModifiedDate = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
            using (var file = new IntStatDALC(sample.Environment.DataFilePath("INTSTAT"), " ", false))
                Assert.True(file.InsertOrUpdate(stale));
            PointAt(sample.Folder);

            using (var monitor = new InterfaceMonitorForm())
            {
                monitor.Show();
                Assert.Equal(new[] { new[] { "Application Down", "Crash", "WS-A" }, new[] { "Active", "Service Manager", "WS-B" } }, Rows(monitor));
                // The stale one is in the tray's alert too.
                Assert.Equal("Crash on WS-A is in status Application Down" + Environment.NewLine, Field<string>(monitor, "interfaceStatusMessage"));

                ListView list = (ListView)monitor.Controls["listViewStatus"];
                MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
                Assert.Equal(new[] { "Active", "Application Down" }, Rows(monitor).Select(r => r[0]));
                columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
                Assert.Equal(new[] { "Application Down", "Active" }, Rows(monitor).Select(r => r[0]));
                Assert.EndsWith("\u25BC", list.Columns[0].Text);

                beats.SaveInterfaceStatus(enInterfaceType.enitOrders, enInterfaceStatus.enISStarting, "WS-C", "1.0");
                ((ToolStripMenuItem)monitor.MainMenuStrip.Items["optionsToolStripMenuItem"]).DropDownItems["refreshListToolStripMenuItem"].PerformClick();
                Assert.Contains(new[] { "Starting", "Orders", "WS-C" }, Rows(monitor));
            }
        }
    }

    /// <summary>LOGON, officer and security records of three users: CLERK (may clear entries), VIEWER (no rights).</summary>
    static void AddUsers(Sample sample)
    {
        sample.AddFile<LOGON, LOGONDALC>("LOGON", "LogOnID");
        sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
        sample.AddFile<Security, SecurityDALC>("SECURITY", "ID+SysType", "ModifiedDate*");
        sample.AddFile<USR2GRP, USR2GRPDALC>("USR2GRP", "ID+GroupID", "GroupID+ID*", "ID+GroupID*");
        sample.AddFile<LogOnLog, LogOnLogDALC>("LOGONLOG", "LogOnId+LogonType+NetworkId+CreatedDate+CreatedTime+CreatedSec");
        sample.AddFile<LogOnExp, LogOnExpDALC>("LOGONEXP", "LogOnId+LogOnType+CreatedDate+CreatedTime+CreatedSec");
        sample.AddFile<LogonAns, LogonAnsDALC>("LOGONANS", "LogonID+QuestionIndex");
        sample.AddFile<LogonQst, LogonQstDALC>("LOGONQST", "Index");
        using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
        using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
        using (var security = new SecurityDALC(sample.Environment.DataFilePath("SECURITY")))
        {
            foreach (string user in new[] { "CLERK", "VIEWER" })
            {
                var logon = new LOGON { LogOnID = user, Password = user + "PW", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", NumberOfConsecutiveFailures = "0" };
                var officer = new FFCodes { ID = user, LogOnID = user, LastName = user };
                var rights = new SecGobString();
                rights.ClearInterfaceEntry = user == "CLERK" ? "Y" : "N";
                var secString = new Security { ID = user, SysType = "*", SecString = rights.tRecBuffer };
                Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                Assert.Equal(BtrStatus.OK, security.Insert(ref secString));
            }
        }
    }

    [Fact]
    public void ClearingAnEntryAndSettingThePathNeedALoginWithTheClearRight()
    {
        using (var sample = new Sample())
        using (var beats = new InterfaceStatusManager(sample.Environment))
        {
            AddUsers(sample);
            beats.SaveInterfaceStatus(enInterfaceType.enitCrash, enInterfaceStatus.enISActive, "WS-A", "1.0");
            PointAt(sample.Folder);

            using (var monitor = new InterfaceMonitorForm())
            {
                monitor.Show();
                ListView list = (ListView)monitor.Controls["listViewStatus"];
                list.Items[0].Selected = true;
                ToolStripMenuItem clear = Field<ToolStripMenuItem>(monitor, "clearToolStripMenuItem");

                // A wrong password and a user without the right: the login form, then the rights message.
                Assert.Equal(new[] { "frmLogin", "MessageBoxForm" }, Answering(clear.PerformClick, LogIn("CLERK", "WRONG")));
                Assert.Equal(new[] { "frmLogin", "MessageBoxForm" }, Answering(clear.PerformClick, LogIn("VIEWER", "VIEWERPW")));
                Assert.Single(Rows(monitor));

                Assert.Equal(new[] { "frmLogin" }, Answering(clear.PerformClick, LogIn("clerk", "clerkpw")));
                Assert.Empty(Rows(monitor));
                Assert.Null(beats.GetInterfaceStatus(enInterfaceType.enitCrash, "WS-A"));

                // The clear right, still held, opens the settings without another login.
                Assert.Equal(new[] { "frmModuleSettings" }, Answering(monitor.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems["SetPathToolStripMenuItem"].PerformClick, LogIn(null, null, "/data/zalvero/")));
                Assert.Equal("/data/zalvero/", XDocument.Load(ConfigFile).Root.Element("InterfaceSettings").Element("StartUpPath").Value);
            }
        }
    }

    [Fact]
    public void ExitsWhenAShutdownFlagAppearsOrIsThereAtStart()
    {
        using (var sample = new Sample())
        {
            PointAt(sample.Folder, Path.Combine(Path.GetDirectoryName(Program), "InterfaceMonitorConfiguration.xml"));
            string flags = sample.Environment.Disk(15);
            using (Process monitor = Process.Start(new ProcessStartInfo("mono", "\"" + Program + "\"") { UseShellExecute = false }))
            {
                Assert.False(monitor.WaitForExit(5000));
                File.WriteAllText(flags + "imcdown.flg", "");
                Assert.True(monitor.WaitForExit(20000));
            }
            File.Delete(flags + "imcdown.flg");
            File.WriteAllText(flags + "imcupdat.flg", "");
            using (Process monitor = Process.Start(new ProcessStartInfo("mono", "\"" + Program + "\"") { UseShellExecute = false }))
            {
                Assert.True(monitor.WaitForExit(20000));
            }
        }
    }
}
