using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;
using Zenretor;

namespace DataShareUploaders.Tests
{
    /// <summary>
    /// 154 JalraNia on a case put into a sample: its window is the one the start makes (MyProject.Forms), with its
    /// settings pointed at the sample, temp folders and the ZENRETOR stand-in, and its Load run; one polling pass
    /// then picks the pending ZENRETOR submission, exports the case, converts it to ZALVERO XML, transforms it into
    /// the request transaction and sends it to processRequest.
    /// </summary>
    public class JalraNiaTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly string Output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        private static readonly Assembly JalraNia = typeof(JalraNia.frmContainer).Assembly;

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void SetSettings(SettingsBase settings, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                settings[nameValues[i]] = nameValues[i + 1];
            }
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, Private).GetValue(target);
        }

        private static void AddCase(Sample sample, string caseNumber, string ibrCode)
        {
            sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum", "IBRreported*", "IBRmodified*", "ReportDate*", "Troop+Barracks+ReportDate*", "IncidentDate*");
            sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq");
            using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT"), " ", false))
            {
                var incident = new Incident { IncidentNum = caseNumber, IncidentDate = "20240105", CreatedDate = "20240105", ApprovalDate = "20240110" };
                Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
            }
            using (var offenses = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
            {
                var offense = new Offense { Casenum = caseNumber, Seq = "01", IBRcode = ibrCode };
                Assert.Equal(BtrStatus.OK, offenses.Insert(ref offense));
            }
            using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
            {
                var submit = new Submit { SubmissionId = "S" + caseNumber, SubmissionType = "0", TransactionType = "0", TransactionStatus = "0", Casenumber = caseNumber, CaseType = "1", CreatedDate = DateTime.Now.ToString("yyyyMMdd"), CreatedTime = "0900" };
                Assert.Equal(BtrStatus.OK, submissions.Insert(ref submit));
            }
            sample.Environment.Depart.OBTNcode = "PA0000000";
            sample.Environment.SaveDepartFile();
        }

        private static string Status(Sample sample, string submissionId)
        {
            using (var submissions = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
            {
                var submit = new Submit { SubmissionId = submissionId };
                submissions.GetEqual(ref submit, 0);
                return submit.TransactionStatus.Trim();
            }
        }

        /// <summary>One polling pass of the program's window on the sample, uploading to service.</summary>
        private static void Poll(Sample sample, ZenretorService service, string xslt = null)
        {
            string work = Path.Combine(sample.Folder, "work") + "/";
            foreach (string folder in new[] { "export", "generic", "result" })
            {
                Directory.CreateDirectory(work + folder);
            }
            var settings = (SettingsBase)JalraNia.GetType("JalraNia.My.MySettings").GetField("Default", Private).GetValue(null);
            SetSettings(settings, "RMSPath", sample.Folder + "/", "ExportPath", work + @"export\", "ZALVEROGenericSource", work + @"generic\",
                "DestinationPath", work + @"result\", "XMLRulesSource", Output + "XML Rules/ZalveroParseRules.xml",
                "XSLTRulesSource", xslt ?? Output + "XSLT Rules/ZenretorRequest.xslt", "WebServiceURL", service.Url);
            SetSettings((SettingsBase)typeof(SelsaNia.SelsaNia).Assembly.GetType("SelsaNia.Properties.Settings").GetProperty("Default").GetValue(null), "CMNPath", sample.Folder + "/COMMON/", "CMNDataPath", sample.Folder + "/COMMON/DATA/");

            object forms = JalraNia.GetType("JalraNia.My.MyProject").GetField("Forms", Private).GetValue(null);
            using (var form = (JalraNia.frmContainer)forms.GetType().GetProperty("frmContainer").GetValue(forms))
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                form.GetType().GetMethod("frmContainer_Load", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                var configuration = (JalraNia.usrConfiguration)Field(form, "usrConfiguration1");
                configuration.StartTime = "12:00 AM";
                configuration.EndTime = "11:59 PM";
                configuration.PollingInterval = 0;
                configuration.SubmissionByApproval = true;
                configuration.SubmissionByTimePeriod = false;
                var webServices = (JalraNia.usrZENRETORWebServices)Field(form, "usrZENRETORWebServices1");
                Assert.NotEqual(IntPtr.Zero, webServices.Handle);
                webServices.ServiceURL = service.Url;
                form.GetType().GetField("m_pollingEnabled", Private).SetValue(form, true);
                form.GetType().GetMethod("ProcessSubmission", Private).Invoke(form, new object[] { string.Empty });
            }
        }

        [Fact]
        public void PendingCaseIsSentToZenretorAndMarkedSucceeded()
        {
            using (var service = new ZenretorService(FreePort()))
            using (var sample = new Sample())
            {
                AddCase(sample, "2400001OF", "13A");

                Poll(sample, service);

                string request = service.Received.Single();
                Assert.Contains("<zenretor:ZENRETORCaseNumber>2400001OF</zenretor:ZENRETORCaseNumber>", request);
                Assert.Contains("<IncidentDate>20240105</IncidentDate>", request);
                Assert.Equal(((int)global::JalraNia.SubmissionStatus.Success).ToString(), Status(sample, "S2400001OF"));
                Assert.Contains("<zenretor:ZENRETORIncidentID>ZR000001</zenretor:ZENRETORIncidentID>",
                    File.ReadAllText(Path.Combine(sample.Folder, "work", "result", "S2400001OF_Response.xml")));
            }
        }

        /// <summary>A GetLookupData placeholder that the rules put into the request is filled from the RMTABLES code table.</summary>
        [Fact]
        public void LookupPlaceholderIsFilledFromTheCodeTable()
        {
            using (var service = new ZenretorService(FreePort()))
            using (var sample = new Sample())
            {
                AddCase(sample, "2400003OF", "13A");
                sample.AddFile<Rmtables, RmtablesDALC>("RMTABLES", "Table+KeyCode");
                using (var tables = new RmtablesDALC(sample.Environment.DataFilePath("RMTABLES")))
                {
                    var code = new Rmtables { Table = "IBR", KeyCode = "13A", Desc = "AGGRAVATED ASSAULT" };
                    Assert.Equal(BtrStatus.OK, tables.Insert(ref code));
                }
                string xslt = Path.Combine(sample.Folder, "Lookup.xslt");
                File.WriteAllText(xslt, File.ReadAllText(Output + "XSLT Rules/ZenretorRequest.xslt").Replace("<xsl:copy-of select=\"Case/*\" />",
                    "<xsl:copy-of select=\"Case/*\" /><Offense><\u00fb functionName=\"GetLookupData\" param1=\"RMTABLES\" param2=\"IBR\" param3=\"13A\" param4=\"Desc\" /></Offense>"));

                Poll(sample, service, xslt);

                Assert.Contains("<Offense>AGGRAVATED ASSAULT</Offense>", service.Received.Single());
            }
        }

        [Fact]
        public void CaseWithoutOffenseCodeFailsBeforeAnyUpload()
        {
            using (var service = new ZenretorService(FreePort()))
            using (var sample = new Sample())
            {
                AddCase(sample, "2400002OF", "");

                Poll(sample, service);

                Assert.Empty(service.Received);
                Assert.Equal(((int)global::JalraNia.SubmissionStatus.Failed).ToString(), Status(sample, "S2400002OF"));
            }
        }

        /// <summary>
        /// The sign-in of the Configuration and Web Services windows: the operator with his password gets in, a wrong
        /// password is told so and gives no user.
        /// </summary>
        [Fact]
        public void LoginTakesTheOperatorWithHisPasswordAndRefusesAWrongOne()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                sample.AddFile<LogOnLog, LogOnLogDALC>("LOGONLOG", "LogOnId+LogonType+NetworkId+CreatedDate+CreatedTime+CreatedSec");
                using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
                using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                using (var security = new SecurityDALC(sample.Environment.DataFilePath("SECURITY")))
                {
                    var logon = new LOGON { LogOnID = "CLERK", Password = "CLERKPW", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", NumberOfConsecutiveFailures = "0" };
                    var officer = new FFCodes { ID = "CLERK", LogOnID = "CLERK", LastName = "CLERK" };
                    var rights = new Security { ID = "CLERK", SysType = "*" };
                    Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                    Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                    Assert.Equal(BtrStatus.OK, security.Insert(ref rights));
                }
                var settings = (SettingsBase)JalraNia.GetType("JalraNia.My.MySettings").GetField("Default", Private).GetValue(null);
                settings["RMSPath"] = sample.Folder + "/";

                var messages = new List<string>();
                foreach (string password in new[] { "WRONG", "CLERKPW" })
                {
                    using (var login = new global::JalraNia.LoginForm())
                    {
                        ((TextBox)Field(login, "UsernameTextBox")).Text = "CLERK";
                        ((TextBox)Field(login, "PasswordTextBox")).Text = password;
                        var timer = new Timer { Interval = 100 };
                        timer.Tick += (s, e) => { foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add("message"); dialog.Close(); } };
                        timer.Start();
                        login.GetType().GetMethod("OK_Click", Private).Invoke(login, new object[] { null, EventArgs.Empty });
                        timer.Stop();
                        messages.Add(password + ":" + login.UserID);
                    }
                }
                Assert.Equal(new[] { "message", "WRONG:", "CLERKPW:CLERK" }, messages);
            }
        }
    }
}
