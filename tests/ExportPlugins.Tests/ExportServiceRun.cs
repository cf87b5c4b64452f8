using System;
using System.IO;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// The export service's (125) part for one plug-in, as ExportService.LoadPlugin and DoWork take it: the plug-in
    /// loaded from Plugins/ by Assembly.LoadFile and the IExport interface name, given its events, DB helper and
    /// delivery method, initialized on the sample; a waiting submission marked Processing, exported with that status,
    /// failed with its errors or delivered (by the plug-in, or into the delivery folder) and given the success status.
    /// </summary>
    internal static class ExportServiceRun
    {
        /// <summary>
        /// Puts the plug-in's DotNet\Exporter files where it reads them: under CmnFilesPath + its backslash path as one
        /// name (FileHelper.ReadFile) and in those folders (the schema set reads the path as a URI).
        /// </summary>
        public static void InstallFiles(Sample sample, string folder)
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "DotNet", "Exporter", folder);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string name = file.Substring(source.Length + 1);
                foreach (string target in new[] { Path.Combine(sample.Environment.CmnFilesPath, "DotNet", "Exporter", folder, name),
                    sample.Environment.CmnFilesPath + @"DotNet\Exporter\" + folder.Replace('/', '\\') + @"\" + name })
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
            }
        }

        /// <summary>The plug-in last created by Load, also when its Initialize threw.</summary>
        public static IExport LastLoaded;

        public static IExport Load(Sample sample, string assemblyName, ExportDeliveryMethod method)
        {
            Assembly assembly = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", assemblyName + ".dll"));
            Type type = assembly.GetTypes().First(t => t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IExport") != null);
            IExport export = (IExport)assembly.CreateInstance(type.FullName);
            LastLoaded = export;
            export.SendNotification += (eventType, message, caseType, caseNumber, sequence) => { };
            export.ExportResults += (eventType, submissionId, caseNumber, submissionType, message) => { };
            export.DatabaseHelper = new DBHelper(sample.Environment);
            export.DeliveryMethod = method;
            export.Initialize(sample.Environment, true);
            return export;
        }

        public static string AddSubmission(Sample sample, IExport export, string caseNumber, CaseType caseType)
        {
            using (SubmissionManager manager = new SubmissionManager(sample.Environment))
            {
                return manager.CreateSubmission(SubmissionStatus.Waiting, export.ExportSubmissionType, TransactionType.Insert, caseNumber, caseType);
            }
        }

        /// <summary>Processes the submission; returns its record afterwards. File delivery goes to the delivery method's ServerFolder.</summary>
        public static Submit Process(Sample sample, IExport export, string submissionId, out DeliveryPackage package)
        {
            using (SubmissionManager manager = new SubmissionManager(sample.Environment))
            {
                Submit submit = manager.GetSubmissionRecord(submissionId);
                submit.AutoTrimFields = true;
                Assert.Equal(((int)SubmissionStatus.Waiting).ToString(), submit.TransactionStatus);
                manager.SetSubmissionStatus(submissionId, SubmissionStatus.Processing);
                SubmissionStatus status = SubmissionStatus.Processing;
                package = export.PluginId == "NHJ1CITEXP" ? export.ExportWithSubmit(submit, ref status) : export.Export(submit.Casenumber, submissionId, ref status);
                string errorMessage = string.Concat(package.Errors.Select(e => e.ErrorPrint));
                if (status != SubmissionStatus.Processing)
                {
                    manager.FailSubmission(submissionId, "Processed, status=" + status + " Error: " + export.ErrorMessage, SubmissionError.Delivery);
                }
                else if (package.Data == null)
                {
                    manager.FailSubmission(submissionId, "while processing, status=" + status + " Error: " + export.ErrorMessage, SubmissionError.Delivery);
                }
                else if (errorMessage.Length > 0)
                {
                    manager.FailSubmission(submissionId, errorMessage, SubmissionError.Export);
                }
                else if (export.DeliverPackageInternally || export.DeliveryMethod.Type == ExportDeliveryType.WebServiceDelivery)
                {
                    if (export.DeliverPackage(package, export.DeliveryMethod, ref errorMessage))
                    {
                        manager.SetSubmissionStatus(submissionId, export.SuccessStatus);
                    }
                    else
                    {
                        manager.FailSubmission(submissionId, "(WebServiceDelivery failed) " + errorMessage, SubmissionError.Delivery);
                    }
                }
                else
                {
                    string folder = ((FileSettings)export.DeliveryMethod.Settings).ServerFolder;
                    Directory.CreateDirectory(folder);
                    using (FileStream file = File.Create(Path.Combine(folder, package.Name)))
                    {
                        package.Data.WriteTo(file);
                    }
                    manager.SetSubmissionStatus(submissionId, export.SuccessStatus);
                }
                return manager.GetSubmissionRecord(submissionId);
            }
        }
    }
}
