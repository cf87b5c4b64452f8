using System;
using System.IO;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// The export service's (125) part for one plug-in: LoadPlugin (Assembly.LoadFile from Plugins/, found by the IExport
    /// interface name, events, DB helper and delivery method handed in, Initialize on the sample); DoWork's pass over one waiting submission of a plug-in that delivers its own packages
    /// (DeliverPackageInternally): marked Processing, exported, failed with the package's errors or the plug-in's
    /// ErrorMessage, else delivered by the plug-in and marked Submitted.
    /// </summary>
    internal static class ServiceLoop
    {
        /// <summary>
        /// Puts the plug-in's DotNet\Exporter files where it reads them: under CmnFilesPath by the backslash path as one
        /// name (FileHelper.ReadFile) and in those folders (the two are one file under MONO_IOMAP).
        /// </summary>
        public static void InstallFiles(Sample sample, string folder)
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "DotNet", "Exporter", folder);
            foreach (string file in Directory.GetFiles(source))
            {
                foreach (string target in new[] { Path.Combine(sample.Environment.CmnFilesPath, "DotNet", "Exporter", folder, Path.GetFileName(file)),
                    sample.Environment.CmnFilesPath + @"DotNet\Exporter\" + folder.Replace('/', '\\') + @"\" + Path.GetFileName(file) })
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

        public static Submit Process(Sample sample, IExport export, string submissionId, out DeliveryPackage package)
        {
            using (SubmissionManager manager = new SubmissionManager(sample.Environment))
            {
                Submit submit = manager.GetSubmissionRecord(submissionId);
                submit.AutoTrimFields = true;
                Assert.Equal(((int)SubmissionStatus.Waiting).ToString(), submit.TransactionStatus);
                manager.SetSubmissionStatus(submissionId, SubmissionStatus.Processing);
                SubmissionStatus status = SubmissionStatus.Processing;
                package = export.Export(submit.Casenumber, submissionId, ref status);
                string errorMessage = string.Concat(package.Errors.Select(e => e.ErrorPrint));
                Assert.True(export.DeliverPackageInternally);
                if (status != SubmissionStatus.Processing || package.Data == null)
                {
                    manager.FailSubmission(submissionId, "while processing, status=" + status + " Error: " + export.ErrorMessage, SubmissionError.Delivery);
                }
                else if (errorMessage.Length > 0)
                {
                    manager.FailSubmission(submissionId, errorMessage, SubmissionError.Export);
                }
                else if (export.DeliverPackage(package, export.DeliveryMethod, ref errorMessage))
                {
                    manager.SetSubmissionStatus(submissionId, SubmissionStatus.Submitted);
                }
                else
                {
                    manager.FailSubmission(submissionId, "(Delivery failed) " + errorMessage, SubmissionError.Delivery);
                }
                return manager.GetSubmissionRecord(submissionId);
            }
        }
    }
}
