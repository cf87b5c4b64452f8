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

        /// <summary>The citation files, codes and officer that a full citation is checked against.</summary>
        private static void AddCitationFiles(Sample sample)
        {
            sample.AddFile<Cithead, CitheadDALC>("CITHEAD", "CitationNum", "OfficerID*", "OperatorSSN*", "CitationDate*");
            sample.AddFile<CitHdExt, CitHdExtDALC>("CITHDEXT", "CitationNum", "IncidentNum*");
            sample.AddFile<CitDet, CitDetDALC>("CITDET", "CitationNum+Seq");
            sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
            sample.AddFile<CasSched, CasSchedDALC>("CASSCHED", "CaseNumber*");
            sample.AddFile<Nibrs, NibrsDALC>("NIBRS", "TableId+KeyCode");
            sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
            sample.AddFile<Nms1, Nms1DALC>("NMS1", "ORI+SSN+ReferenceNum+PersonType+Seq");
            sample.AddFile<PriorNms, PriorNmsDALC>("PRIORNMS", "PriorNmsGuid", "PriorSSN*", "PriorLastname*", "PriorAliasSSN*");
            sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum");
            sample.AddFile<Rmtables, RmtablesDALC>("RMTABLES", "Table+KeyCode");
            using (var dalc = new NibrsDALC(sample.Environment.DataFilePath("NIBRS")))
            {
                foreach (var code in new[] { new Nibrs { TableId = "9", KeyCode = "W" }, new Nibrs { TableId = "22", KeyCode = "M" }, new Nibrs { TableId = "28", KeyCode = "N" } })
                {
                    var record = code;
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref record));
                }
            }
            using (var dalc = new RmtablesDALC(sample.Environment.DataFilePath("RMTABLES")))
            {
                var state = new Rmtables { Table = "1050", KeyCode = "PA" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref state));
            }
            using (var dalc = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
            {
                var officer = new FFCodes { ID = "JSMITH" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref officer));
            }
        }

        /// <summary>A full citation of a reporting officer, a located offense and an operator, then the given owner element.</summary>
        private static string FullCitation(string ori, string owner)
        {
            return Citation("citation", ori).Replace("<ViolationDate>", "<NonMotorVehicleCitation>true</NonMotorVehicleCitation><ViolationDate>")
                .Replace("<Offense>", "<Officer><UserID>JSMITH</UserID><OfficerRole>Reporting</OfficerRole></Officer><Offense><Location><Address><j:StreetNumberText>100</j:StreetNumberText>"
                    + "<j:StreetName>MAIN</j:StreetName><j:LocationCityName>SAMPLETOWN</j:LocationCityName><j:LocationPostalCodeID><j:ID>17101</j:ID></j:LocationPostalCodeID><Clery>P</Clery></Address></Location><InfractionType>I</InfractionType><CrimeClassification>V</CrimeClassification>")
                .Replace("<Vehicle /><Operator />", "<Operator><j:PersonGivenName>JOHN</j:PersonGivenName><j:PersonSurName>DOE</j:PersonSurName><Address><j:StreetNumberText>200</j:StreetNumberText>"
                    + "<j:StreetName>ELM</j:StreetName><j:LocationCityName>SAMPLETOWN</j:LocationCityName><j:LocationStateCode.ncicLSTA>PA</j:LocationStateCode.ncicLSTA>"
                    + "<j:LocationPostalCodeID><j:ID>17101</j:ID></j:LocationPostalCodeID></Address><j:PersonBirthDate>1980-01-01</j:PersonBirthDate>"
                    + "<j:PersonSSNID><j:ID>123456789</j:ID></j:PersonSSNID><j:PersonRaceCode>W</j:PersonRaceCode><j:PersonSexCode>M</j:PersonSexCode>"
                    + "<j:PersonEthnicityCode>N</j:PersonEthnicityCode><j:DriverAuthorizationExpirationDate>2027-01-01</j:DriverAuthorizationExpirationDate></Operator>" + owner);
        }

        [Fact]
        public void CitationIsImportedIntoTheCitationRecords()
        {
            using (var sample = new Sample())
            {
                AddCitationFiles(sample);
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);
                string citation = FullCitation(sample.Environment.Depart.ORI.Trim(), "<Owner />");
                Service.Drop(importFolder, "cit1.xml", citation);
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "cit1.xml")));
                using (var dalc = new CitheadDALC(sample.Environment.DataFilePath("CITHEAD")))
                {
                    var cithead = new Cithead { CitationNum = "CN24000123" };
                    Assert.True(dalc.Get(ref cithead));
                    Assert.Equal("20240502" + "JSMITH" + "DOE" + "MAIN", cithead.CitationDate + cithead.OfficerID.Trim() + cithead.OperatorLastName.Trim() + cithead.StreetName.Trim());
                }
                using (var dalc = new CitDetDALC(sample.Environment.DataFilePath("CITDET")))
                {
                    CitDet offense = dalc.GetList(new CitDet { CitationNum = "CN24000123" }, 0).Single();
                    Assert.Equal("VTL" + "1180B", offense.Chapter.Trim() + offense.Section.Trim());
                }
            }
        }

        [Fact]
        public void OwnerWithoutSsnIsImportedWithTheSsnUnset()
        {
            using (var sample = new Sample())
            {
                AddCitationFiles(sample);
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);
                Service.Drop(importFolder, "cit3.xml", FullCitation(sample.Environment.Depart.ORI.Trim(), "<Owner><Person><j:PersonSurName>ROE</j:PersonSurName>"
                    + "<j:PersonBirthDate>1970-02-03</j:PersonBirthDate><j:PersonRaceCode>W</j:PersonRaceCode><j:PersonSexCode>M</j:PersonSexCode>"
                    + "<j:PersonEthnicityCode>N</j:PersonEthnicityCode></Person></Owner>"));
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "cit3.xml")));
                using (var dalc = new CitheadDALC(sample.Environment.DataFilePath("CITHEAD")))
                {
                    var cithead = new Cithead { CitationNum = "CN24000123" };
                    Assert.True(dalc.Get(ref cithead));
                    Assert.Equal("I" + "ROE", cithead.OwnerBorI.Trim() + cithead.OwnerLastName.Trim());
                }
            }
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
