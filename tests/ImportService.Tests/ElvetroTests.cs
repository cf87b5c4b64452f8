using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace ImportService.Tests
{
    public class ElvetroTests
    {
        /// <summary>A court's eACC response (ECF review-filing callback) for the case, with the given filing status.</summary>
        private static string Response(string caseNumber, string status)
        {
            return "<dcjis:DataExchange xmlns:dcjis=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\" xmlns:ijisniem=\"http://www.maximus.com/justice/IJISBroker/XSD/NIEM/\""
                + " xmlns:nc=\"http://niem.gov/niem/niem-core/2.0\" xmlns:reviewcb=\"urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:ReviewFilingCallbackMessage-4.0\""
                + " xmlns:ecf=\"urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CommonTypes-4.0\" xmlns:criminalcase=\"urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CriminalCase-4.0\">"
                + "<dcjis:ResponseTransaction><dcjis:ResponseBody><ijisniem:ECF_4_01><reviewcb:ReviewFilingCallbackMessage>"
                + "<ecf:FilingStatus><ecf:FilingStatusCode>" + status + "</ecf:FilingStatusCode></ecf:FilingStatus>"
                + "<criminalcase:CriminalCase><nc:CaseDocketID>2401CR000123</nc:CaseDocketID><ijisniem:CaseAugmentation><ijisniem:CaseID-Source>" + caseNumber
                + "</ijisniem:CaseID-Source><ijisniem:CaseDocketCodeText>ARR</ijisniem:CaseDocketCodeText><ijisniem:CaseDocketCodeDescriptionText>ARRAIGNED"
                + "</ijisniem:CaseDocketCodeDescriptionText></ijisniem:CaseAugmentation></criminalcase:CriminalCase>"
                + "<ecf:ReviewedLeadDocument><ecf:DocumentRendition><ecf:DocumentRenditionMetadata><nc:DocumentEffectiveDate><nc:Date>2024-05-03</nc:Date>"
                + "</nc:DocumentEffectiveDate></ecf:DocumentRenditionMetadata></ecf:DocumentRendition></ecf:ReviewedLeadDocument>"
                + "</reviewcb:ReviewFilingCallbackMessage></ijisniem:ECF_4_01></dcjis:ResponseBody></dcjis:ResponseTransaction></dcjis:DataExchange>";
        }

        [Fact]
        public void AcceptedComplaintPutsTheCourtDocketOnTheArrest()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum");
                sample.AddFile<Narr, NarrDALC>("NARR", "CaseNum+ID+Seq");
                sample.AddFile<NarrHead, NarrHeadDALC>("NARRHEAD", "CaseNum+ID+Seq");
                sample.AddFile<Casetrak, CasetrakDALC>("CASETRAK", "ControlNum+ID+Seq+CaseSuffix+Action");
                using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                {
                    var arrest = new Arrest { ArrestNum = "24-00000011-AR", Troop = "SPD", Barracks = "001" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
                }
                using (var dalc = new DocketDALC(sample.Environment.DataFilePath("DOCKET")))
                {
                    // The arrest's offense 1 docket, waiting for the court's docket number.
                    var docket = new Docket { Casenum = "24-00000011-AR", OffenseNum = "1" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref docket));
                }
                string importFolder;
                Service.Start(sample, "MAEACCIMPT", "QuaveVik.Zalvero.Import.ELVETRO.Plugin.dll", out importFolder);

                Service.Drop(importFolder, "response.ECC", Response("24-00000011-AR", "Accepted"));
                string completed = Path.Combine(importFolder, "Completed");
                for (int i = 0; i < 240 && Directory.GetFiles(completed).Length == 0; i++)
                {
                    System.Threading.Thread.Sleep(250);
                }
                Assert.Single(Directory.GetFiles(completed, "*.ECC"));

                using (var dalc = new DocketDALC(sample.Environment.DataFilePath("DOCKET")))
                {
                    var docket = new Docket { Casenum = "24-00000011-AR", OffenseNum = "1" };
                    Assert.True(dalc.Get(ref docket));
                    Assert.Equal("2401CR000123", docket.DocketNum.Trim());
                    Assert.Contains("Docket Code Returned: ARR", docket.Sentence);
                }
            }
        }
    
        [Fact]
        public void ResponseOfUnknownStatusGoesToErrorsAndFailsItsSubmission()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                Service.Start(sample, "MAEACCIMPT", "QuaveVik.Zalvero.Import.ELVETRO.Plugin.dll", out importFolder);

                Service.Drop(importFolder, "response.ECC", Response("24-00000012-AR", "Held"));
                string errors = Path.Combine(importFolder, "Errors");
                for (int i = 0; i < 240 && Directory.GetFiles(errors).Length == 0; i++)
                {
                    System.Threading.Thread.Sleep(250);
                }
                string submissionId = Path.GetFileNameWithoutExtension(Directory.GetFiles(errors, "*.ECC").Single());
                using (var dalc = new SubmitDALC(sample.Environment.DataFilePath("SUBMIT")))
                {
                    var submit = new Submit { SubmissionId = submissionId };
                    Assert.True(dalc.Get(ref submit));
                    Assert.Equal(((int)QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Failed).ToString(), submit.TransactionStatus.Trim());
                }
            }
        }

        [Fact]
        public void FileCopiedInIsTakenOnceAndDoesNotHoldUpTheNext()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                Service.Start(sample, "MAEACCIMPT", "QuaveVik.Zalvero.Import.ELVETRO.Plugin.dll", out importFolder);
                string errors = Path.Combine(importFolder, "Errors");

                // A copy raises Created and then Changed for the same file; the later event finds it already taken.
                string first = Path.Combine(sample.Folder, "first.ECC");
                File.WriteAllText(first, Response("24-00000013-AR", "Held"));
                File.Copy(first, Path.Combine(importFolder, "first.ECC"));
                for (int i = 0; i < 120 && Directory.GetFiles(errors).Length == 0; i++)
                {
                    System.Threading.Thread.Sleep(250);
                }
                Service.Drop(importFolder, "second.ECC", Response("24-00000014-AR", "Held"));
                for (int i = 0; i < 80 && Directory.GetFiles(errors).Length < 2; i++)
                {
                    System.Threading.Thread.Sleep(250);
                }
                Assert.Equal(2, Directory.GetFiles(errors, "*.ECC").Length);
            }
        }
    }
}
