using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class MasterNamesTests
    {
        private static List<PriorNms> PriorNames(Sample sample, string ssn)
        {
            using (var dalc = new PriorNmsDALC(sample.Environment.DataFilePath("PRIORNMS")))
            {
                return dalc.GetList(new PriorNms { PriorSSN = ssn }, 1);
            }
        }

        // A person's earlier name goes to PRIORNMS with its Soundex key (qpro32's Soundex, stubs/Qpro32).
        [Fact]
        public void AChangedNameIsKeptAsAPriorNameWithItsSoundexKey()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                sample.AddFile<PriorNms, PriorNmsDALC>("PRIORNMS", "PriorNmsGuid", "PriorSSN*", "PriorLastname*", "PriorAliasSSN*");
                using (var masters = new NmsDALC(sample.Environment.DataFilePath("NMS")))
                {
                    var saved = new Nms { SSN = "100000001", LastName = "ROBERT", FirstName = "ANN" };
                    Assert.Equal(BtrStatus.OK, masters.Insert(ref saved));
                }

                using (var names = new MasterNamesUtils(sample.Environment))
                {
                    var before = new Nms { SSN = "100000001", LastName = "RUPERT", FirstName = "ANN" };
                    Assert.True(names.AddPriorNms(ref before));
                    Assert.True(names.AddPriorNms(ref before));
                    PriorNms prior = Assert.Single(PriorNames(sample, "100000001"));
                    Assert.Equal(new[] { "RUPERT", "R163" }, new[] { prior.PriorLastname.Trim(), prior.SoundExKey.Trim() });

                    // The saved name unchanged: nothing to keep.
                    var same = new Nms { SSN = "100000001", LastName = "ROBERT", FirstName = "ANN" };
                    Assert.False(names.AddPriorNms(ref same));

                    // A new SSN always keeps the name, and the prior names of the old SSN follow it.
                    var moved = new Nms { SSN = "100000001", LastName = "Ashcraft", FirstName = "ANN" };
                    Assert.True(names.AddPriorNms(ref moved, "100000002"));
                    Assert.Empty(PriorNames(sample, "100000001"));
                    List<PriorNms> priors = PriorNames(sample, "100000002");
                    Assert.Equal(new[] { "A261 Ashcraft", "R163 RUPERT" },
                        priors.ConvertAll(p => p.SoundExKey.Trim() + " " + p.PriorLastname.Trim()).OrderBy(n => n));
                }
            }
        }

        // 097's unattended import of a new arrestee: an SSN not on file gets its NMS row; one held by another is refused.
        [Fact]
        public void AnUnattendedNewArresteeGetsAMasterNameUnlessAnotherHoldsIt()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Nms, NmsDALC>("NMS", "SSN");
                sample.AddFile<Alias1, Alias1DALC>("ALIAS1", "SSN*");
                sample.AddFile<Nms1, Nms1DALC>("NMS1", "ORI+SSN+ReferenceNum+PersonType+Seq");
                sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq");
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq");
                sample.AddFile<Victim, VictimDALC>("VICTIM", "IncidentNum+Seq");
                sample.AddFile<Docket, DocketDALC>("DOCKET", "Casenum+OffenseNum");
                sample.AddFile<Release, ReleaseDALC>("RELEASE", "JailNum");
                using (var offenses = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
                {
                    var charge = new Offense { Casenum = "24-00000031-AR", Seq = "1", Desc = "PETIT THEFT" };
                    Assert.Equal(BtrStatus.OK, offenses.Insert(ref charge));
                }
                var caseInfo = new CaseInformation(sample.Environment);
                caseInfo.SetCaseInformationForArrest(new Arrest { ArrestNum = "24-00000031-AR", ReportedDate = "20240502" });
                var arrestee = new Suspect1 { IncidentNum = "24-00000031-AR", SSN = "900000202", LastName = "ORTEGA", FirstName = "LUIS", DOB = "19940117" };
                using (var names = new MasterNamesUtils(sample.Environment))
                using (var masters = new NmsDALC(sample.Environment.DataFilePath("NMS")))
                {
                    Assert.True(names.CheckNmsNms2UpdateForSuspect1(arrestee, caseInfo, true, true, false));
                    var stored = new Nms { SSN = "900000202" };
                    Assert.True(masters.Get(ref stored, 0));
                    Assert.Equal("ORTEGA", stored.LastName.Trim());

                    Assert.True(masters.LockMultiRecord(ref stored, 0));
                    Assert.False(names.CheckNmsNms2UpdateForSuspect1(arrestee, caseInfo, true, true, false));
                    Assert.Equal("900000202: Master Names record cannot be updated, someone is editing this person. ", names.LastError);
                }
            }
        }
    }
}
