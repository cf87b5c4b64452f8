using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Xsl;
using MatrixCrime;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// 008: an arrest as a waiting MatrixPointe submission, exported to GJXDM and delivered by the plug-in to the
    /// MatrixCrime stand-in (stubs/MatrixCrime) on 127.0.0.1. Initialize refuses on the sample (CustomInitialization's
    /// licence check, MatrixPointe licence); the tests begin just behind it: the fields the rest of
    /// CustomInitialization sets from the plug-in's settings, then LoadXmlFiles.
    /// </summary>
    public class MatrixPointeTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly int _port;
        private readonly string _store = Path.Combine(Path.GetTempPath(), "matrixcrime-" + Guid.NewGuid().ToString("N"));
        private readonly MatrixCrimeService _service;

        public MatrixPointeTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            _port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _service = new MatrixCrimeService(_port, "PA0000000", "secret", _store, new[] { ".JPG" });
            _service.Start();
        }

        public void Dispose()
        {
            _service.Stop();
            Directory.Delete(_store, true);
        }

        private IExport BehindTheLicenceCheck(Sample sample, string password)
        {
            sample.AddArrestFiles();
            ExportServiceRun.InstallFiles(sample, "MatrixPointe");
            // Refused: ProcessLicense finds no licence (its refusal message reads the entry assembly, which a test host lacks).
            Assert.ThrowsAny<Exception>(() => ExportServiceRun.Load(sample, "QuaveVik.Zalvero.Export.MatrixPointe.Plugin", new ExportDeliveryMethod()));
            IExport export = ExportServiceRun.LastLoaded;

            string url = "http://127.0.0.1:" + _port + "/";
            string xml = "<ExportServicePluginSettings pluginId=\"MATRIXPTE\"><Common><DeliveryType>WebServiceDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert><TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic>"
                + "<DataUploadServiceUrl Type=\"System.String\">" + url + "DataUpload</DataUploadServiceUrl>"
                + "<DocumentUploadServiceUrl Type=\"System.String\">" + url + "DocumentUpload</DocumentUploadServiceUrl>"
                + "<UserName Type=\"System.String\">PA0000000</UserName><Password Type=\"System.String\">" + password + "</Password></Dynamic></ExportServicePluginSettings>";
            ExportServicePluginSettings settings = new ExportServicePluginSettings(export, xml);
            Set(export, "_pluginSettings", settings);
            export.DeliveryMethod = new ExportDeliveryMethod { Type = ExportDeliveryType.WebServiceDelivery, Settings = new WebServiceSettings { WebServiceURL = url + "DataUpload" } };
            XsltArgumentList arguments = new XsltArgumentList();
            arguments.AddParam("agencyORI", "", "PA0000000");
            Set(export, "_xslArgumentList", arguments);
            Set(export, "_submissionManager", new SubmissionManager(sample.Environment));
            export.GetType().GetMethod("LoadXmlFiles", Private).Invoke(export, null);
            return export;
        }

        private static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Private).SetValue(target, value);
        }

        private static void AddArrest(Sample sample, string number, string date)
        {
            using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
            {
                var arrest = new Arrest { ArrestNum = number, Troop = "SPD", Barracks = "001", ArrestDate = date, ArrestTime = "2210", TypeOfArrest = "O", MANS = "M123" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
            }
            using (var dalc = new DocketDALC(sample.Environment.DataFilePath("DOCKET")))
            {
                var docket = new Docket { Casenum = number, OffenseNum = "1" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref docket));
            }
        }

        private static string Reference(Sample sample, string number)
        {
            using (var dalc = new DocketDALC(sample.Environment.DataFilePath("DOCKET")))
            {
                var docket = new Docket { Casenum = number, OffenseNum = "1" };
                Assert.True(dalc.Get(ref docket));
                return docket.OutsideAgencyReference.Trim();
            }
        }

        [Fact]
        public void WaitingArrestIsSubmittedToMatrixCrimeAndItsComplaintIdKept()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample, "secret");
                AddArrest(sample, "24A1-00000031-AR", "20240601");
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest);

                DeliveryPackage package;
                Submit done = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), done.TransactionStatus);
                Assert.Equal("1", done.StateTransactionID.Trim());
                Assert.Equal("1001", Reference(sample, "24A1-00000031-AR"));
                string incident = File.ReadAllText(Path.Combine(_store, "1001", "incident.xml"));
                Assert.Contains("<j:ID>24A1-00000031-AR</j:ID>", incident);
                Assert.Contains("<j:ActivityDate>2024-06-01</j:ActivityDate>", incident);
                Assert.Contains("<j:ID>M123</j:ID>", incident);
            }
        }

        [Fact]
        public void ArrestWithoutDateGivesItsSchemaErrorAndRefusedCredentialsFailTheDelivery()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample, "wrong");
                AddArrest(sample, "24A1-00000032-AR", "");
                AddArrest(sample, "24A1-00000033-AR", "20240602");
                string bad = ExportServiceRun.AddSubmission(sample, export, "24A1-00000032-AR", CaseType.Arrest);
                string refused = ExportServiceRun.AddSubmission(sample, export, "24A1-00000033-AR", CaseType.Arrest);

                DeliveryPackage package;
                Submit failed = ExportServiceRun.Process(sample, export, bad, out package);
                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Contains("ActivityDate", Assert.Single(package.Errors).ErrorDescription);
                Assert.Equal(package.Errors.Select(e => e.ErrorDescription), export.GetErrors("24A1-00000032-AR").Select(e => e.ErrorDescription));

                failed = ExportServiceRun.Process(sample, export, refused, out package);
                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal("", Reference(sample, "24A1-00000033-AR"));
                Assert.Empty(Directory.GetDirectories(_store));
            }
        }
    }
}
