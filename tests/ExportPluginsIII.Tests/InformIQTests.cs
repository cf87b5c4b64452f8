using System;
using System.IO;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// 094: an arrest as a waiting IQ submission, mapped to the IQ domain, posted as JSON to the IQ API stand-in
    /// (stubs/IQApi) with a client-credentials token. Initialize refuses on the sample (CustomInitialization's licence
    /// check, InformIQ export licence); the tests begin just behind it: what the rest of CustomInitialization sets from
    /// the plug-in's settings.
    /// </summary>
    public class InformIQTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly IQApiStandIn _iq = new IQApiStandIn();

        public void Dispose()
        {
            _iq.Dispose();
        }

        private IExport BehindTheLicenceCheck(Sample sample, string tokenUrl)
        {
            sample.AddArrestFiles();
            sample.AddFile<SubmitIQ, SubmitIQDALC>("SUBMITIQ", "Casenumber+CaseType+ItemType+ItemID");
            Exception refused = Assert.ThrowsAny<Exception>(() => ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.InformIQ.Plugin", new ExportDeliveryMethod()));
            // Refused in the licence check (on the test host, which has no entry assembly, as it logs the refusal).
            Assert.Contains("LicenseManager.ProcessLicense", refused.ToString());
            IExport export = ServiceLoop.LastLoaded;

            string xml = "<ExportServicePluginSettings pluginId=\"IQ\"><Common><DeliveryType>WebServiceDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert><TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic>"
                + "<ExportUnapprovedCases Type=\"System.Boolean\">true</ExportUnapprovedCases><ExportCasesInvolvingDrugs Type=\"System.Boolean\">true</ExportCasesInvolvingDrugs>"
                + "<ExportCasesInvolvingSexCrimes Type=\"System.Boolean\">true</ExportCasesInvolvingSexCrimes><ExportCasesInvolvingJuveniles Type=\"System.Boolean\">true</ExportCasesInvolvingJuveniles>"
                + "<MaxPendingDays Type=\"System.Int16\">30</MaxPendingDays><SubmissionThrottleValue Type=\"System.Int16\">10</SubmissionThrottleValue>"
                + "<WebServiceUrl Type=\"System.String\">" + _iq.Url + "</WebServiceUrl><TokenUrl Type=\"System.String\">" + tokenUrl + "</TokenUrl>"
                + "<ClientID Type=\"System.String\">spd-client</ClientID><IQAgencyCode Type=\"System.String\">SPD</IQAgencyCode><IQContributorCode Type=\"System.String\">RMS</IQContributorCode>"
                + "<SubmissionRetryCount Type=\"System.Int16\">3</SubmissionRetryCount><SubmissionRetryInterval Type=\"System.Int16\">5</SubmissionRetryInterval>"
                + "<IQMasterGroupCode Type=\"System.String\">SPDMN</IQMasterGroupCode><ExportAttachments Type=\"System.Boolean\">false</ExportAttachments></Dynamic></ExportServicePluginSettings>";
            ExportServicePluginSettings settings = new ExportServicePluginSettings(export, xml);
            settings.SettingsDictionary = export.Settings;
            foreach (string name in new[] { "ExportUnapprovedCases", "ExportCasesInvolvingDrugs", "ExportCasesInvolvingSexCrimes", "ExportCasesInvolvingJuveniles", "MaxPendingDays",
                "SubmissionThrottleValue", "WebServiceUrl", "TokenUrl", "ClientID", "IQAgencyCode", "IQContributorCode", "SubmissionRetryCount", "SubmissionRetryInterval", "IQMasterGroupCode", "ExportAttachments" })
            {
                settings.SetDictionarySetting(name, settings.DynamicSettings.PluginSettingsCollection[name].Value);
            }
            Set(export, "_pluginSettings", settings);
            Set(export, "_submissionManager", new SubmissionManager(sample.Environment));
            export.DeliveryMethod = new ExportDeliveryMethod { Type = ExportDeliveryType.WebServiceDelivery, Settings = new WebServiceSettings { WebServiceURL = _iq.Url } };
            object helper = export.GetType().GetField("_wsh", Private).GetValue(export);
            helper.GetType().GetProperty("WebServiceUrl").SetValue(helper, _iq.Url);
            helper.GetType().GetProperty("TokenUrl").SetValue(helper, tokenUrl);
            helper.GetType().GetProperty("ClientId").SetValue(helper, "spd-client");
            return export;
        }

        private static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Private).SetValue(target, value);
        }

        private static string AddArrest(Sample sample, IExport export, string number)
        {
            using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
            {
                var arrest = new Arrest { ArrestNum = number, Troop = "SPD", Barracks = "001", ArrestDate = "20240601", ArrestTime = "2210", TypeOfArrest = "O" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
            }
            return ServiceLoop.AddSubmission(sample, export, number, CaseType.Arrest);
        }

        [Fact]
        public void WaitingArrestIsPostedToTheIQApiWithAToken()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/token");
                string id = AddArrest(sample, export, "24A1-00000031-AR");

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                string json = File.ReadAllText(Assert.Single(Directory.GetFiles(_iq.Received)));
                Assert.Contains("24A1-00000031-AR", json);
            }
        }

        [Fact]
        public void LeftoverMasterNameRowOfAPersonNoLongerOnFileIsSkipped()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/token");
                string id = AddArrest(sample, export, "24A1-00000033-AR");
                // A master name row of an earlier delivery of this case, for an SSN that NMS no longer holds.
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                using (var dalc = new SubmitIQDALC(sample.Environment.DataFilePath("SUBMITIQ")))
                {
                    var row = new SubmitIQ { Casenumber = "24A1-00000033-AR", CaseType = ((int)CaseType.Arrest).ToString(), ItemType = "M", ItemID = "123456789" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref row));
                }

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
            }
        }

        [Fact]
        public void LeftoverMasterNameRowsAreRemovedOnceTheirPeopleArePosted()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/token");
                string id = AddArrest(sample, export, "24A1-00000034-AR");
                // Master name rows of an earlier delivery of this case, rewritten to the person's key on the next one.
                sample.AddFile<SubmitIQ, SubmitIQDALC>("SUBMITIQ", "Casenumber+CaseType+ItemType+ItemID*");
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                // The other master name files that GetMasterPerson reads, empty.
                foreach (Type[] file in new[] { new[] { typeof(NMSCont), typeof(NMSContDALC) }, new[] { typeof(Alias1), typeof(Alias1DALC) }, new[] { typeof(Nms1), typeof(Nms1DALC) },
                    new[] { typeof(Nms2a), typeof(Nms2aDALC) }, new[] { typeof(Nms2c), typeof(Nms2cDALC) }, new[] { typeof(Nms3), typeof(Nms3DALC) }, new[] { typeof(Nms4), typeof(Nms4DALC) } })
                {
                    SampleBuilder.CreateFile(sample.Environment.DataFilePath(file[0].Name.ToUpper()), file[0], file[1], new[] { "SSN*", "SSN*" });
                }
                foreach (string ssn in new[] { "111223333", "444556666" })
                {
                    using (var dalc = new NmsDALC(sample.Environment.DataFilePath("NMS")))
                    {
                        var person = new Nms { SSN = ssn, PersonId = "P" + ssn, LastName = "DOE" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref person));
                    }
                    using (var dalc = new SubmitIQDALC(sample.Environment.DataFilePath("SUBMITIQ")))
                    {
                        var row = new SubmitIQ { Casenumber = "24A1-00000034-AR", CaseType = ((int)CaseType.Arrest).ToString(), ItemType = "M", ItemID = ssn };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref row));
                    }
                }

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                using (var dalc = new SubmitIQDALC(sample.Environment.DataFilePath("SUBMITIQ")))
                {
                    Assert.Empty(dalc.GetList(new SubmitIQ { Casenumber = "24A1-00000034-AR" }, 0));
                }
            }
        }

        [Fact]
        public void ArrestIsNotPostedWhenTheTokenServerRefusesTheClient()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample, _iq.Url + "/connect/nothing");
                string id = AddArrest(sample, export, "24A1-00000032-AR");

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), done.TransactionStatus);
                Assert.Equal("1", done.RetryAttempts.Trim());
                Assert.False(Directory.Exists(_iq.Received) && Directory.GetFiles(_iq.Received).Any());
            }
        }
    }
}
