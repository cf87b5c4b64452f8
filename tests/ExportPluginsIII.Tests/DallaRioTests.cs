using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
    /// 063: a traffic stop's racial profile (RACEPROF tied to its call in DISPATCH) as a waiting DallaRio submission, built
    /// into the CT notification, validated against racial-profiling.xsd and posted to the CT stand-in
    /// (stubs/CtRacialProfiling), then marked as the export service's (125) web-service branch marks it.
    /// </summary>
    public class DallaRioTests
    {
        private static RaceProf Stop(string caseNum, string callNum, string age)
        {
            return new RaceProf { CaseNum = caseNum, CallNum = callNum, StopDate = "20240601", StopTime = "1432", Age = age, Sex = "M", StateRaceCode = "W",
                Ethnicity = "N", StateResidentYN = "Y", MunicipalResidentYN = "N", StopReason = "V", EnforcementMethod = "G", Duration = "1", Chapter = "14",
                Section = "219", TowedYN = "N", VehSearchYN = "N", EvidenceDiscoveredYN = "N", CustodialArrestYN = "N", OutCome = "V", StoppingID = "O123" };
        }

        private static void Insert<T>(dynamic dalc, T record)
        {
            using (dalc)
            {
                Assert.Equal(BtrStatus.Ok, (BtrStatus)dalc.Insert(ref record));
            }
        }

        [Fact]
        public void WaitingRacialProfileIsValidatedPostedToCtAndMarkedSuccessful()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string received = Path.Combine(Path.GetTempPath(), "ctrp-" + Guid.NewGuid().ToString("N"));
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "CtRacialProfiling", "bin", "Debug", "net48", "CtRacialProfiling.exe"));
            Process ct = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + received + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            try
            {
                ct.StandardOutput.ReadLine();
                using (var sample = new Sample())
                {
                    sample.AddFile<RaceProf, RaceProfDALC>("RACEPROF", "CaseNum", "CitationNum*", "CallNum*");
                    sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum", "Troop+Barracks+CallDate+CallTime*");
                    sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                    ServiceLoop.InstallFiles(sample, "RacialProfilingV1");
                    using (SettingsManager settings = new SettingsManager(sample.Environment))
                    {
                        settings.SaveSetting("DallaRio", "<ExportServicePluginSettings pluginId=\"DallaRio\"><Common><DeliveryType>WebServiceDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert><TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic>"
                            + "<AgentId Type=\"System.String\">AGENT7</AgentId><AgentPasscode Type=\"System.String\">pass7</AgentPasscode><SubmissionThrottleValue Type=\"System.Int16\">10</SubmissionThrottleValue>"
                            + "<WebServiceUrl Type=\"System.String\">http://127.0.0.1:" + port + "/RacialProfiling</WebServiceUrl></Dynamic></ExportServicePluginSettings>", "RMS", "#AGENCY", "#CURRENT AGENCY#", false);
                    }
                    IExport export = ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.DallaRio.Plugin", new ExportDeliveryMethod());
                    Insert(new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")), new Mpscodes { Table = "JR", KeyCode = "HFD", Desc = "HARTFORD" });
                    Insert(new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")), new Dispatch { CallNum = "24-000077", Troop = "SPD", Barracks = "001", Officer1 = "O123", StreetNum = "12", StreetName = "ELM", StreetSuf = "ST", Jurisdiction = "HFD", Latitude = "41.5", Longitude = "-72.75" });
                    Insert(new RaceProfDALC(sample.Environment.DataFilePath("RACEPROF")), Stop("24-00000042-RP", "24-000077", "34"));

                    DeliveryPackage package;
                    Submit done = ElvetroTests.ServicePass(sample, export, ServiceLoop.AddSubmission(sample, export, "24-00000042-RP", CaseType.RacialProfile), out package);

                    Assert.Empty(package.Errors);
                    Assert.Equal(((int)SubmissionStatus.Success).ToString(), done.TransactionStatus.Trim());
                    string xml = File.ReadAllText(Path.Combine(received, "24-000077.xml"));
                    Assert.Contains(">Notification</", xml);
                    Assert.Contains(">PA0000000</", xml);
                    Assert.Contains("SubjectRaceCode>W</", xml);
                    Assert.Contains("SubjectAge>34</", xml);
                    Assert.Contains(">12 ELM ST</", xml);
                    Assert.Contains(">HARTFORD</", xml);

                    // An age that is no number fails racial-profiling.xsd: the submission fails in export, nothing is posted.
                    Insert(new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")), new Dispatch { CallNum = "24-000078", Troop = "SPD", Barracks = "001", Officer1 = "O123", StreetName = "OAK", Jurisdiction = "HFD" });
                    Insert(new RaceProfDALC(sample.Environment.DataFilePath("RACEPROF")), Stop("24-00000043-RP", "24-000078", "3X"));
                    Submit bad = ElvetroTests.ServicePass(sample, export, ServiceLoop.AddSubmission(sample, export, "24-00000043-RP", CaseType.RacialProfile), out package);
                    Assert.Equal(((int)SubmissionStatus.Failed).ToString(), bad.TransactionStatus.Trim());
                    Assert.Contains(package.Errors, e => e.ErrorField == "(XSD)" && e.ErrorDescription.Contains("SubjectAge"));
                    Assert.Single(Directory.GetFiles(received));
                }
            }
            finally
            {
                if (!ct.HasExited)
                {
                    ct.Kill();
                }
                if (Directory.Exists(received))
                {
                    Directory.Delete(received, true);
                }
            }
        }
    }
}
