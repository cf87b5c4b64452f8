using System;
using System.IO;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ImportService.Tests
{
    /// <summary>
    /// 012 eCitation. The service loads it and Initialize refuses on the sample (CustomInitialization's licence
    /// check): the tests begin just behind it, as NorbeTecTests do.
    /// </summary>
    public class ECitationTests
    {
        private const string Assembly = "QuaveVik.Zalvero.Import.eCitation.Plugin.dll";

        private static void BehindTheLicenceCheck(Sample sample, out string importFolder)
        {
            string folder = null;
            var error = Assert.Throws<Exception>(() => Service.Start(sample, "ECITIMPORT", Assembly, out folder));
            Assert.StartsWith("No plugins are configured", error.Message);
            importFolder = folder;

            var plugin = (IImport)System.Reflection.Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", Assembly))
                .GetTypes().Where(t => t.GetInterface(typeof(IImport).FullName) != null).Select(Activator.CreateInstance).First();
            plugin.ImportFolder = importFolder;
            plugin.WorkFolder = Path.Combine(importFolder, "Work");
            plugin.RetryFolder = Path.Combine(importFolder, "Retry");
            plugin.CompletedFolder = Path.Combine(importFolder, "Completed");
            plugin.ErrorsFolder = Path.Combine(importFolder, "Errors");
            plugin.DatabaseHelper = new DBHelper(sample.Environment, "IMPORT");
            plugin.SendNotification += (type, message, caseType, caseNumber, offense) => Console.WriteLine(type + ": " + message);
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            plugin.GetType().GetField("_quasaLin", Private).SetValue(plugin, sample.Environment);
            plugin.GetType().GetField("_submissionManager", Private).SetValue(plugin, new SubmissionManager(sample.Environment));
            plugin.Run();
        }

        /// <summary>A citation document as the eCitation writer sends it: header, one offense, vehicle and operator.</summary>
        private static string Citation(string caseType, string ori)
        {
            return "<d:PerformRoot xmlns:d=\"http://www.rmsvendor.example/Perform/rms/1.0/document\" xmlns=\"http://www.rmsvendor.example/Perform/rms/1.0/extension\" xmlns:e=\"http://www.rmsvendor.example/Perform/rms/1.0/extension\""
                + " xmlns:j=\"http://www.it.ojp.gov/jxdm/3.0.3\"><Header><j:OrganizationORIID><j:ID>" + ori + "</j:ID></j:OrganizationORIID>"
                + "<CaseIdentifier e:casetype=\"" + caseType + "\">CN24000123</CaseIdentifier></Header><Body><Citation>"
                + "<ECitation>true</ECitation><Troop>SPD</Troop><Barracks>001</Barracks><ViolationDate>2024-05-02</ViolationDate><IssuedDate>2024-05-02</IssuedDate>"
                + "<IssuedTime>14:15</IssuedTime><IssuedTo>O</IssuedTo><IssueMethod>H</IssueMethod><CitationStatus>E</CitationStatus><CallNum>24-0000123</CallNum>"
                + "<Offense><StatuteChapter>VTL</StatuteChapter><StatuteSection>1180B</StatuteSection><j:StatuteDescriptionText>SPEED IN ZONE</j:StatuteDescriptionText></Offense>"
                + "<Vehicle /><Operator /></Citation></Body></d:PerformRoot>";
        }

        [Fact]
        public void CitationOfAnotherCaseTypeGoesToErrorsAndFailsItsSubmission()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);
                Service.Drop(importFolder, "cit2.xml", Citation("arrest", sample.Environment.Depart.ORI.Trim()));
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "cit2.xml")));
                using (var dalc = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
                {
                    var submit = dalc.GetList(new Submit { Casenumber = "CN24000123" }, 4).Single();
                    Assert.Equal(((int)SubmissionStatus.Failed).ToString(), submit.TransactionStatus.Trim());
                }
            }
        }
    }
}
