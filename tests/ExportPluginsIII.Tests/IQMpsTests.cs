using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// 150: a CAD call as a waiting IQ MPS call-report submission, picked up by the plug-in's own transaction manager,
    /// mapped to an IQ CAD incident and posted as JSON to the IQ API stand-in (stubs/IQApi) with a client-credentials
    /// token. Initialize refuses on the sample (CustomInitialization's licence check, CADIP); the tests begin just behind
    /// it: what the rest of CustomInitialization sets from the plug-in's settings, then its last step, the first pass
    /// of the transaction manager.
    /// </summary>
    public class IQMpsTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly IQApiStandIn _iq = new IQApiStandIn();

        public void Dispose()
        {
            _iq.Dispose();
        }

        private static void AddCall(Sample sample, string callNumber)
        {
            sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum", "Troop+Barracks+CallDate+CallTime*");
            sample.AddFile<Poudisp, PoudispDALC>("POUDISP", "CallNum+Seq", "UnitType+DateDispatched+DateCleared*");
            sample.AddFile<Callveh, CallvehDALC>("CALLVEH", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
            sample.AddFile<CallProt, CallProtDALC>("CALLPROT", "CallNumber+Service");
            sample.AddFile<Callprty, CallprtyDALC>("CALLPRTY", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID", "CreatedDate*", "SSN+CallNum*");
            sample.AddFile<Callnarr, CallnarrDALC>("CALLNARR", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID", "CreatedDate*");
            sample.AddFile<Callloc, CalllocDALC>("CALLLOC", "CallNum+Seq+CreatedDate+CreatedTime+CreatedSec+CreatedID");
            sample.AddFile<CallEMD, CallEMDDALC>("CALLEMD", "CallNumber");
            sample.AddFile<OpenCall, OpenCallDALC>("OPENCALL", "Troop+Barracks+CallNum");
            sample.AddFile<SubmtMPS, SubmtMPSDALC>("SUBMTMPS", "SubmissionId", "SubmissionType+TransactionStatus*", "SubmissionDate+SubmissionTime*", "CreatedDate+CreatedTime*",
                "Casenumber+CaseType+SubmissionType+SubmissionSubType+TransactionType*", "Troop+Barracks+SubmissionType+TransactionStatus*", "Troop+Barracks+CreatedDate+CreatedTime*",
                "StateTransactionID*", "ModifiedDate+ModifiedTime*", "SubmissionType+TransactionStatus+SubmissionSubType+ClosedState+ModifiedDate+ModifiedTime*");
            using (var dalc = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
            {
                var call = new Dispatch { CallNum = callNumber, Troop = "SPD", Barracks = "001", CallDate = "20241003", CallTime = "0815", ReasonText = "ALARM" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref call));
            }
        }

        private IExport BehindTheLicenceCheck(Sample sample, string tokenUrl)
        {
            Exception refused = Assert.ThrowsAny<Exception>(() => ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.IQMps.Plugin", new ExportDeliveryMethod()));
            // Refused in the licence check (on the test host, which has no entry assembly, as it logs the refusal).
            Assert.Contains("LicenseManager.ProcessLicense", refused.ToString());
            IExport export = ServiceLoop.LastLoaded;
            string xml = "<ExportServicePluginSettings pluginId=\"IQMPS\"><Common><DeliveryType>WebServiceDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert><TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic>"
                + "<IQAgencyCode Type=\"System.String\">SPD</IQAgencyCode><IQContributorCode Type=\"System.String\">CAD</IQContributorCode><SubmissionThrottleValue Type=\"System.Int16\">10</SubmissionThrottleValue>"
                + "<WebServiceUrl Type=\"System.String\">" + _iq.Url + "/api/cad</WebServiceUrl><ClientRequestUrl Type=\"System.String\">" + _iq.Url + "/api/client</ClientRequestUrl>"
                + "<TokenUrl Type=\"System.String\">" + tokenUrl + "</TokenUrl><ClientID Type=\"System.String\">spd-cad</ClientID>"
                + "<SubmissionRetryCount Type=\"System.Int16\">3</SubmissionRetryCount><SubmissionRetryInterval Type=\"System.Int16\">5</SubmissionRetryInterval></Dynamic></ExportServicePluginSettings>";
            ExportServicePluginSettings settings = new ExportServicePluginSettings(export, xml);
            settings.SettingsDictionary = export.Settings;
            Set(export, "_pluginSettings", settings);
            object helper = export.GetType().GetField("_wsh", Private).GetValue(export);
            helper.GetType().GetProperty("WebServiceUrl").SetValue(helper, _iq.Url + "/api/cad");
            helper.GetType().GetProperty("ClientRequestUrl").SetValue(helper, _iq.Url + "/api/client");
            helper.GetType().GetProperty("TokenUrl").SetValue(helper, tokenUrl);
            helper.GetType().GetProperty("ClientId").SetValue(helper, "spd-cad");
            return export;
        }

        private static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Private).SetValue(target, value);
        }

        /// <summary>CustomInitialization's last step: the transaction manager's first pass over waiting call reports.</summary>
        private static void FirstPass(IExport export)
        {
            using (var manager = (TransactionManager)export.GetType().GetField("_transactionManager", Private).GetValue(export))
            {
                manager.GetSubmissions(100, SubmissionMPSType.CallReport, string.Empty, CaseTypeMPS.Call, 300000);
            }
        }

        private static string AddSubmission(Sample sample)
        {
            using (var manager = new SubmissionMPSManager(sample.Environment))
            {
                return manager.CreateSubmission(SubmissionStatus.Waiting, SubmissionMPSType.CallReport, TransactionType.Submission, "2024-000901", CaseTypeMPS.Call, string.Empty, true);
            }
        }

        private static string Status(Sample sample, string id)
        {
            using (var manager = new SubmissionMPSManager(sample.Environment))
            {
                return manager.GetSubmissionRecord(id).TransactionStatus.Trim();
            }
        }

        [Fact]
        public void WaitingCallIsPostedToTheIQApiWithAToken()
        {
            using (var sample = new Sample())
            {
                AddCall(sample, "2024-000901");
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/token");
                string id = AddSubmission(sample);

                FirstPass(export);

                Assert.Equal(((int)SubmissionStatus.ExportComplete).ToString(), Status(sample, id));
                string json = File.ReadAllText(Assert.Single(Directory.GetFiles(_iq.Received)));
                Assert.Contains("2024-000901", json);
            }
        }

        [Fact]
        public void CallerIsNamedLastFirstMiddleSuffixAsTheOfficersAre()
        {
            using (var sample = new Sample())
            {
                AddCall(sample, "2024-000901");
                using (var dalc = new CallprtyDALC(sample.Environment.DataFilePath("CALLPRTY")))
                {
                    var caller = new Callprty { CallNum = "2024-000901", CreatedDate = "20241003", CreatedTime = "0816", CreatedSec = "00", CreatedID = "ADM",
                        PersonType = "C", LastName = "SMITH", FirstName = "JOHN", MiddleName = "A", NameQual = "JR" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref caller));
                }
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/token");
                AddSubmission(sample);

                FirstPass(export);

                string json = File.ReadAllText(Assert.Single(Directory.GetFiles(_iq.Received)));
                Assert.Equal("SMITH JOHN A JR", Regex.Match(json, "\"CallerName\":\"([^\"]*)\"").Groups[1].Value);
            }
        }

        [Fact]
        public void CallIsNotPostedWhenTheTokenServerRefusesTheClient()
        {
            using (var sample = new Sample())
            {
                AddCall(sample, "2024-000901");
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/nothing");
                string id = AddSubmission(sample);

                FirstPass(export);

                // The failed post is retried: the submission goes back to Pending with its retry count raised.
                Assert.Equal(((int)SubmissionStatus.Pending).ToString(), Status(sample, id));
                Assert.False(Directory.Exists(_iq.Received) && Directory.GetFiles(_iq.Received).Any());
            }
        }
    }
}
