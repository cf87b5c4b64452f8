using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Extractors.Tests;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Crash.Export;

namespace CrashExport.Tests
{
    /// <summary>
    /// A temp sample that the crash export service (149) can log on to and poll: the crash files that 100's
    /// extractor opens, SUBMIT/SUBMITER, the operator EXPORT (LOGON, FFCODES, SECURITY), the state plug-ins'
    /// XSLT/XSD under COMMON/DotNet/CrashExporter, and the service's Config/settings.xml naming one plug-in.
    /// </summary>
    internal sealed class CrashServiceSample : IDisposable
    {
        private readonly Sample _sample = new Sample();
        public QuasaLin Environment { get { return _sample.Environment; } }
        public string Folder { get { return _sample.Folder; } }

        public CrashServiceSample(string state)
        {
            QuasaLin q = Environment;
            q.Depart.State = state;
            q.SaveDepartFile();
            File.Copy("CrashStateFields.xml", q.StartingPath + "CrashStateFields.xml");
            _sample.AddCaseFiles();
            _sample.AddReportFiles();
            _sample.AddFile<Crash, CrashDALC>("CRASH", "CaseNum");
            _sample.AddFile<ACtrl, ACtrlDALC>("ACTRL", "AccidentNum");
            _sample.AddFile<Officer, OfficerDALC>("OFFICER", "CaseNum+CaseType+OfficerType+OfficerTypeRankingNumber", "OfficerID+OfficerType+OfficerTypeRankingNumber*");
            _sample.AddFile<RmsLink, RmsLinkDALC>("RMSLINK", "CaseGUID+LinkedCaseGUID", "LinkedCaseGUID*", "CaseNum+CaseType*");
            _sample.AddFile<CrSteDat, CrSteDatDALC>("CRSTEDAT", "CaseNum+State+StateVersionID+StateFieldID+OccurranceItemNumber");
            _sample.AddFile<CrLoc, CrLocDALC>("CRLOC", "ObjectGUID+LocationReferenceType+RelativeLocationYN+RelLocRefPointCode+OrderIndex");
            _sample.AddFile<CrUnit, CrUnitDALC>("CRUNIT", "CaseNum+StateFormUnitNumber");
            _sample.AddFile<CrPerInv, CrPerInvDALC>("CRPERINV", "CrPersonGUID+PersonInvolvementTypeCode+CrUnitGUID", "CrUnitGUID+PersonInvolvementTypeCode*", "NonMotrStrikingCrUnitGUID*", "CaseNum*");
            _sample.AddFile<CrPerson, CrPersonDALC>("CRPERSON", "CrPersonGUID");
            _sample.AddFile<CrProp, CrPropDALC>("CRPROP", "CaseNum+StateFormItemNumber");
            _sample.AddFile<Narr, NarrDALC>("NARR", "CaseNum+ID+Seq");
            _sample.AddFile<DIAGDATA, DIAGDATADALC>("DIAGDATA", "CaseNumber+CaseType+Version+Seq");
            _sample.AddFile<AccDiag, AccDiagDALC>("ACCDIAG", "AccidentNum");
            _sample.AddFile<SubmitEr, SubmitErDALC>("SUBMITER", "SubmissionId*", "SubmissionId+ErrorType*");
            _sample.AddFile<LOGON, LOGONDALC>("LOGON", "LogOnID");
            _sample.AddFile<Security, SecurityDALC>("SECURITY", "ID+SysType");
            _sample.AddFile<LogOnLog, LogOnLogDALC>("LOGONLOG", "LogOnId+CreatedDate+CreatedTime+CreatedSec*");
            _sample.AddFile<LogOnExp, LogOnExpDALC>("LOGONEXP", "LogOnId+LogOnType*");
            _sample.AddFile<LogonAns, LogonAnsDALC>("LOGONANS", "LogonID+QuestionIndex");
            _sample.AddFile<LogonQst, LogonQstDALC>("LOGONQST", "Index");
            using (var dalc = new LOGONDALC(q.DataFilePath("LOGON")))
            {
                var logon = new LOGON { LogOnID = "EXPORT", Password = "export1", ActiveYN = "Y", EnabledYN = "Y", AccountLockedYN = "N", ExpDate = "99999999" };
                dalc.Insert(ref logon);
            }
            using (var dalc = new FFCodesDALC(q.DataFilePath("FFCODES")))
            {
                var officer = new FFCodes { ID = "EXP", LogOnID = "EXPORT", LastName = "EXPORT", FirstName = "CRASH", WorkStatus = "A" };
                dalc.Insert(ref officer);
            }
            using (var dalc = new SecurityDALC(q.DataFilePath("SECURITY")))
            {
                var security = new Security { ID = "EXP", SysType = "*" };
                dalc.Insert(ref security);
            }
            using (var dalc = new ServicesDALC(q.DataFilePath("SERVICES")))
            {
                var service = new Services { MachineName = NetworkHelper.GetLocalHostName(), ServiceName = "QuaveVik.Zalvero.Rms.Crash.Export", Version = "1.0.0.0", EnabledYN = "Y", RunningYN = "N" };
                dalc.Insert(ref service);
            }
            foreach (string dir in Directory.GetDirectories("CrashExporter"))
            {
                string target = Path.Combine(q.CmnFilesPath, "DotNet", "CrashExporter", Path.GetFileName(dir));
                Directory.CreateDirectory(target);
                foreach (string file in Directory.GetFiles(dir))
                {
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
                }
            }
        }

        /// <summary>A crash with one pedestrian unit (unit type 5) and the pedestrian on it.</summary>
        public void AddCrash(string caseNum, string crashDate, string formVersion = "")
        {
            QuasaLin q = Environment;
            string unitGuid = Guid.NewGuid().ToString("N").ToUpper(), personGuid = Guid.NewGuid().ToString("N").ToUpper();
            using (var dalc = new CrashDALC(q.DataFilePath("CRASH")))
            {
                var crash = new Crash { CaseNum = caseNum, Troop = "SPD", Barracks = "001", CrashDate = crashDate, CrashTime = "1415", StateFormVersion = formVersion };
                dalc.Insert(ref crash);
            }
            using (var dalc = new CrUnitDALC(q.DataFilePath("CRUNIT")))
            {
                var unit = new CrUnit { CaseNum = caseNum, StateFormUnitNumber = "1", UnitTypeCode = "5", CrUnitGUID = unitGuid };
                dalc.Insert(ref unit);
            }
            using (var dalc = new CrPerInvDALC(q.DataFilePath("CRPERINV")))
            {
                var involved = new CrPerInv { CaseNum = caseNum, CrPersonGUID = personGuid, CrUnitGUID = unitGuid, PersonInvolvementTypeCode = "4" };
                dalc.Insert(ref involved);
            }
            using (var dalc = new CrPersonDALC(q.DataFilePath("CRPERSON")))
            {
                var person = new CrPerson { CaseNum = caseNum, CrPersonGUID = personGuid, LastName = "WALKER", FirstName = "ANN" };
                dalc.Insert(ref person);
            }
        }

        /// <summary>A Vermont accident as 173 reads it (ACTRL..ACLINK): vehicle 2 with its driver (entity 2, "P") and a pedestrian (entity 1, "E").</summary>
        public void AddVtAccident(string caseNum, string accidentDate)
        {
            QuasaLin q = Environment;
            _sample.AddFile<AcVTCtrl, AcVTCtrlDALC>("ACVTCTRL", "AccidentNum");
            _sample.AddFile<AcEntity, AcEntityDALC>("ACENTITY", "AccidentNum+EntityNum");
            _sample.AddFile<AcVTEnty, AcVTEntyDALC>("ACVTENTY", "AccidentNum+EntityNum");
            _sample.AddFile<AcVeh, AcVehDALC>("ACVEH", "AccidentNum+UnitNum");
            _sample.AddFile<AcVTVeh, AcVTVehDALC>("ACVTVEH", "AccidentNum+UnitNum");
            _sample.AddFile<AcVTTruk, AcVTTrukDALC>("ACVTTRUK", "AccidentNum+UnitNum");
            _sample.AddFile<AcLink, AcLinkDALC>("ACLINK", "AccidentNum+EntityType+EntityNum+UnitNum");
            using (var dalc = new ACtrlDALC(q.DataFilePath("ACTRL")))
            {
                var accident = new ACtrl { AccidentNum = caseNum, AccidentDate = accidentDate, AccidentTime = "1415", Troop = "SPD", Barracks = "001" };
                dalc.Insert(ref accident);
            }
            using (var dalc = new AcVehDALC(q.DataFilePath("ACVEH")))
            {
                var vehicle = new AcVeh { AccidentNum = caseNum, UnitNum = "2", Year = "2019", Make = "FORD" };
                dalc.Insert(ref vehicle);
            }
            using (var dalc = new AcEntityDALC(q.DataFilePath("ACENTITY")))
            {
                var entity = new AcEntity { AccidentNum = caseNum, EntityNum = "1", LastNameOrBusiness = "WALKER", FirstName = "ANN", BusinessYN = "N" };
                dalc.Insert(ref entity);
                entity = new AcEntity { AccidentNum = caseNum, EntityNum = "2", LastNameOrBusiness = "DRIVER", FirstName = "DAN", BusinessYN = "N" };
                dalc.Insert(ref entity);
            }
            using (var dalc = new AcLinkDALC(q.DataFilePath("ACLINK")))
            {
                var link = new AcLink { AccidentNum = caseNum, EntityType = "E", EntityNum = "1", UnitNum = "1" };
                dalc.Insert(ref link);
                link = new AcLink { AccidentNum = caseNum, EntityType = "P", EntityNum = "2", UnitNum = "2" };
                dalc.Insert(ref link);
            }
        }

        /// <summary>A crash submission waiting for the service, as RMS queues it; returns its id.</summary>
        public string Submit(string caseNum)
        {
            using (var manager = new SubmissionManager(Environment, SubmissionType.CrashReport))
            {
                return manager.CreateSubmission(SubmissionStatus.Waiting, SubmissionType.CrashReport, TransactionType.Insert, caseNum, CaseType.Crash).Trim();
            }
        }

        public Submit Submission(string id)
        {
            using (var manager = new SubmissionManager(Environment, SubmissionType.CrashReport))
            {
                return manager.GetSubmissionRecord(id);
            }
        }

        public List<SubmitEr> Errors(string id)
        {
            using (var errors = new SubmitErDALC(Environment.DataFilePath("SUBMITER")))
            {
                return errors.GetList(new SubmitEr { SubmissionId = id }, 0);
            }
        }

        public static string FileDelivery(string folder)
        {
            return "<ExportDelivery Type=\"File\"><FileSettings><Server>" + folder + "</Server><User /><Password /><DeliverMethod>0</DeliverMethod></FileSettings></ExportDelivery>";
        }

        /// <summary>
        /// Saves the plug-in's delivery setting (EXPDELIVRY), names the plug-in in the service's settings, starts the
        /// service and lets it poll until the submission leaves Waiting/Processing (or 60 s pass), then stops it.
        /// </summary>
        public void RunService(string pluginAssembly, string pluginId, string deliveryXml, string submissionId)
        {
            SaveDelivery(pluginId, deliveryXml);
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(baseDir, "Config"));
            File.WriteAllText(Path.Combine(baseDir, "Config", "settings.xml"),
                "<Settings><ExeFolder>" + Folder + "/</ExeFolder><Username Encrypted=\"false\">EXPORT</Username>" +
                "<Password Encrypted=\"false\">export1</Password><WriteToLogFile>false</WriteToLogFile>" +
                "<Plugins><Plugin Name=\"" + pluginId + "\" AssemblyName=\"" + pluginAssembly + "\" AssemblyPath=\"" + baseDir + "\" Enabled=\"true\" /></Plugins></Settings>");
            // The service's default log folder is %WINDIR%\TEMP, and Mono has no WINDIR.
            System.Environment.SetEnvironmentVariable("WINDIR", Path.GetTempPath());
            var service = new CrashExportService();
            service.Start(new string[0]);
            try
            {
                string waiting = ((int)SubmissionStatus.Waiting).ToString(), processing = ((int)SubmissionStatus.Processing).ToString();
                for (int i = 0; i < 120; i++)
                {
                    Thread.Sleep(500);
                    string status = Submission(submissionId).TransactionStatus.Trim();
                    if (status != waiting && status != processing)
                    {
                        break;
                    }
                }
            }
            finally
            {
                typeof(ServiceBase).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
            }
        }

        /// <summary>The plug-in's delivery setting (EXPDELIVRY: system RMS, user #AGENCY, seq = plug-in id).</summary>
        public void SaveDelivery(string pluginId, string deliveryXml)
        {
            using (var db = new DBHelper(Environment, "EXPORT"))
            {
                db.SaveSetting("EXPDELIVRY", deliveryXml, "RMS", "#AGENCY", "#CURRENT AGENCY#", false, pluginId);
            }
        }

        public void Dispose()
        {
            _sample.Dispose();
        }
    }
}
