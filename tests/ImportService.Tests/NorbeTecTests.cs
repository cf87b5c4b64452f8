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
    /// 088 NorbeTec (TraCS tickets). The service loads it and Initialize refuses on the sample (CustomInitialization's
    /// licence check): the tests begin just behind it, with the plug-in loaded from Plugins/ as the service loads it,
    /// the folders and helper the service hands it, and the submission manager the rest of CustomInitialization makes.
    /// </summary>
    public class NorbeTecTests
    {
        private const string Assembly = "QuaveVik.Zalvero.Import.NorbeTec.Plugin.dll";

        private static IImport BehindTheLicenceCheck(Sample sample, out string importFolder)
        {
            sample.AddFile<Cithead, CitheadDALC>("CITHEAD", "CitationNum", "OfficerID*", "OperatorSSN*", "CitationDate*", "ArrestNum*", "OperatorLastName*", "Troop+Barracks+CitationDate*", "OwnerLastName*", "AccidentNum*", "InspectionNum*");
            sample.AddFile<CitHdExt, CitHdExtDALC>("CITHDEXT", "CitationNum", "IncidentNum*");
            sample.AddFile<CitDet, CitDetDALC>("CITDET", "CitationNum+Seq");
            sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
            sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum");
            sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
            sample.AddFile<CodesMPS, CodesMPSDALC>("CODESMPS", "AgencyCode+Table+KeyCode");
            sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
            // The ticket carries no SSN: the operator gets the next Master Names (CaseType 13) number.
            sample.AddFile<NextNum, NextNumDALC>("NEXTNUM", "AgencyCode+NumTypeKey+numSubType");
            using (var dalc = new NextNumDALC(sample.Environment.DataFilePath("NEXTNUM")))
            {
                var counter = new NextNum { NumTypeKey = "13", nextnumber = "900000001" };
                Assert.Equal(BtrStatus.OK, dalc.Insert(ref counter));
            }
            string folder = null;
            var error = Assert.Throws<Exception>(() => Service.Start(sample, "NYECITIMP", Assembly, out folder));
            importFolder = folder;
            Assert.StartsWith("No plugins are configured", error.Message);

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
            return plugin;
        }

        [Fact]
        public void TracsTicketIsImportedAsACitation()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);

                Service.Drop(importFolder, "ticket1.xml", "<Contents><Ticket><PrdHeader><TicketNumber>TR00012345</TicketNumber></PrdHeader>"
                    + "<Motorist><FirstName>JANE</FirstName><LastName>DOE</LastName><StreetAddress>200 ELM ST</StreetAddress><City>SAMPLETOWN</City><State>NY</State>"
                    + "<DateOfBirth>1980-01-01</DateOfBirth><License><Number>D1234567</Number><State>NY</State></License></Motorist>"
                    + "<Vehicle><PlateNumber>ABC1234</PlateNumber><PlateState>NY</PlateState><Make>FORD</Make></Vehicle>"
                    + "<Violation><ViolationDate>2024-05-02T14:15:00</ViolationDate><ViolationCharged>VTL0375 02 ABC</ViolationCharged>"
                    + "<ViolationDescription>SPEED IN ZONE</ViolationDescription><LawSection>1180B</LawSection><PlaceOfOccurance>100 MAIN ST</PlaceOfOccurance></Violation>"
                    + "</Ticket></Contents>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "ticket1.xml")));

                using (var dalc = new CitheadDALC(sample.Environment.DataFilePath("CITHEAD")))
                {
                    var cithead = new Cithead { CitationNum = "TR00012345" };
                    Assert.True(dalc.Get(ref cithead));
                    Assert.Equal("DOE", cithead.OperatorLastName.Trim());
                    Assert.Equal("20240502", cithead.ViolationDate);
                    Assert.Equal("1415", cithead.ViolationTime);
                    Assert.Equal("ABC1234", cithead.RegNum.Trim());
                    Assert.Equal("900000001", cithead.OperatorSSN.Trim());
                }
                using (var dalc = new CitDetDALC(sample.Environment.DataFilePath("CITDET")))
                {
                    var charge = new CitDet { CitationNum = "TR00012345", Seq = "1" };
                    Assert.True(dalc.Get(ref charge));
                    Assert.Equal("1180B", charge.Section.Trim());
                    Assert.Equal("VTL", charge.Chapter.Trim());
                    Assert.Equal("A", charge.OffenseClass.Trim());
                }
            }
        }

        /// <summary>A Transportation Law charge without a subsection ("TL 140 ABC") is imported, its docket typed C.</summary>
        [Fact]
        public void TransportationLawTicketWithoutSubsectionIsImportedWithItsDocket()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);

                Service.Drop(importFolder, "ticket4.xml", "<Contents><Ticket><PrdHeader><TicketNumber>TR00012347</TicketNumber></PrdHeader>"
                    + "<Motorist><FirstName>JANE</FirstName><LastName>DOE</LastName></Motorist><Violation><ViolationDate>2024-05-02T14:15:00</ViolationDate>"
                    + "<ViolationCharged>TL 140 ABC</ViolationCharged><LawSection>140</LawSection></Violation></Ticket></Contents>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "ticket4.xml")));

                using (var dalc = new CitDetDALC(sample.Environment.DataFilePath("CITDET")))
                {
                    var charge = new CitDet { CitationNum = "TR00012347", Seq = "1" };
                    Assert.True(dalc.Get(ref charge));
                    Assert.Equal("TL", charge.Chapter.Trim());
                }
                using (var dalc = new DocketDALC(sample.Environment.DataFilePath("DOCKET")))
                {
                    var docket = new Docket { Casenum = "TR00012347", OffenseNum = "1" };
                    Assert.True(dalc.Get(ref docket));
                    Assert.Equal("C", docket.TypeOfCase_AROC.Trim());
                }
            }
        }

        [Fact]
        public void TicketWithoutViolationDateFailsItsSubmission()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);

                Service.Drop(importFolder, "ticket2.xml", "<Contents><Ticket><PrdHeader><TicketNumber>TR00012346</TicketNumber></PrdHeader></Ticket></Contents>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "ticket2.xml")));
                using (var dalc = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
                {
                    var submit = dalc.GetList(new Submit { Casenumber = "TR00012346" }, 4).Single();
                    Assert.Equal(((int)SubmissionStatus.Failed).ToString(), submit.TransactionStatus.Trim());
                }
                using (var dalc = new CitheadDALC(sample.Environment.DataFilePath("CITHEAD")))
                {
                    var cithead = new Cithead { CitationNum = "TR00012346" };
                    Assert.False(dalc.Get(ref cithead));
                }
            }
        }

        [Fact]
        public void UnreadableFileGoesToErrors()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                BehindTheLicenceCheck(sample, out importFolder);

                Service.Drop(importFolder, "ticket3.xml", "<Contents><Ticket>");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "ticket3.xml")));
            }
        }
    }
}
