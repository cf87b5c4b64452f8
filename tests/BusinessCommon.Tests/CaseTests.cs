using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace BusinessCommon.Tests
{
    public class CaseTests
    {
        private static readonly string Year = DateTime.Now.ToString("yy");

        // NEXTNUM keeps one counter per agency and number type; an arrest's type key is its CaseType number, 3.
        private static void AddArrestCounter(Sample sample, string prefix, string allowReset, string next)
        {
            sample.AddFile<NextNum, NextNumDALC>("NEXTNUM", "AgencyCode+NumTypeKey+numSubType");
            using (var dalc = new NextNumDALC(sample.Environment.DataFilePath("NEXTNUM")))
            {
                var counter = new NextNum { NumTypeKey = "3", Prefix = prefix, AllowResetYN = allowReset, nextnumber = next };
                Assert.Equal(BtrStatus.OK, dalc.Insert(ref counter));
            }
        }

        private static string StoredNext(Sample sample)
        {
            using (var manager = new CaseNumberManager(sample.Environment))
            {
                return manager.GetNextNumber(CaseType.Arrest);
            }
        }

        [Fact]
        public void ArrestNumberIsIssuedFromNextNumAndANumberOnFileIsRefused()
        {
            using (var sample = new Sample())
            {
                AddArrestCounter(sample, Year + "-", "N", "41");
                using (var manager = new CaseNumberManager(sample.Environment))
                {
                    Assert.Equal(Year + "-41-AR", manager.GetNextControlNumber(CaseType.Arrest));
                    Assert.Equal("", manager.ErrorMessage);
                }
                Assert.Equal("42", StoredNext(sample));

                // The next number is already on file in ARREST: nothing is issued and the counter stays.
                using (var arrests = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                {
                    var arrest = new Arrest { ArrestNum = Year + "-42-AR" };
                    Assert.Equal(BtrStatus.OK, arrests.Insert(ref arrest));
                }
                using (var manager = new CaseNumberManager(sample.Environment))
                {
                    Assert.Equal("", manager.GetNextControlNumber(CaseType.Arrest));
                    Assert.StartsWith("Next Arrest number of " + Year + "-42-AR already on file!", manager.ErrorMessage);
                    Assert.Equal(CaseType.Arrest, manager.GetCaseType(Year + "-41-AR"));
                }
                Assert.Equal("42", StoredNext(sample));
            }
        }

        [Fact]
        public void ANewYearRestartsTheCounterOnlyWhenResetIsAllowed()
        {
            using (var sample = new Sample())
            {
                AddArrestCounter(sample, "01-", "Y", "41");
                using (var manager = new CaseNumberManager(sample.Environment))
                {
                    Assert.Equal(Year + "-1-AR", manager.GetNextControlNumber(CaseType.Arrest));
                }
                Assert.Equal("2", StoredNext(sample));
            }
            using (var sample = new Sample())
            {
                AddArrestCounter(sample, "01-", "N", "41");
                using (var manager = new CaseNumberManager(sample.Environment))
                {
                    Assert.Equal("01-41-AR", manager.GetNextControlNumber(CaseType.Arrest));
                    Assert.EndsWith("This case will be saved with old prefix.", manager.ErrorMessage);
                }
            }
        }

        private static string Formatted(QuasaLin environment, string typed)
        {
            short errorFlag = 0;
            string errorText = "";
            using (var manager = new CaseNumberManager(environment))
            {
                manager.FormatNum(CaseType.Arrest, ref typed, ref errorFlag, ref errorText);
            }
            return typed;
        }

        // A typed number gets the department prefix once; a central police database puts its agency part in it.
        [Fact]
        public void ATypedArrestNumberGetsItsPrefixOnce()
        {
            using (var sample = new Sample())
            {
                var depart = sample.Environment.Depart;
                depart.CasePrefix = Year + "-";
                depart.AllowCaseNumGenYNM = "Y";
                sample.Environment.SaveDepartFile();
                Assert.Equal(Year + "-15-AR", Formatted(sample.Environment, "15"));
                Assert.Equal(Year + "-15-AR", Formatted(sample.Environment, Year + "-15"));

                depart = sample.Environment.Depart;
                depart.CentralPoliceDBYN = "Y";
                depart.Troop = "A";
                sample.Environment.SaveDepartFile();
                var central = new QuasaLin(sample.Folder);
                Assert.Equal(Year + "A-15-AR", Formatted(central, "15"));
                Assert.Equal(Year + "A-15-AR", Formatted(central, Year + "A-15"));
            }
        }

        // An arrest's incident reported date comes from the incident it names, the earlier of occurred and incident date.
        [Fact]
        public void AnArrestTakesTheReportedDateOfItsIncident()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Incident, IncidentDALC>("INCIDENT", "IncidentNum");
                sample.AddFile<Suspect1, Suspect1DALC>("SUSPECT1", "IncidentNum+Seq");
                using (var incidents = new IncidentDALC(sample.Environment.DataFilePath("INCIDENT")))
                {
                    var incident = new Incident { IncidentNum = "26-7-OF", IncidentDate = "20260105", OccuredFromDate = "20260103" };
                    Assert.Equal(BtrStatus.OK, incidents.Insert(ref incident));
                }
                using (var info = new CaseInformation(sample.Environment))
                {
                    info.SetCaseInformationForArrest(new Arrest { ArrestNum = "26-41-AR", IncidentNum = "26-7-OF" });
                    Assert.Equal("20260103", info.IncidentReportedDate.Trim());
                }
            }
        }

        [Fact]
        public void ACaseLockIsTakenHeldForItsOfficerOnlyAndReleased()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<CaseLock, CaseLockDALC>("CASELOCK", "CaseType+CaseNumber+LockedByType+LockedByCode", "LockedByType+LockedByCode*");
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID");
                string number = Year + "-41-AR";
                using (var locks = new CaseLockManager(sample.Environment))
                {
                    Assert.False(locks.IsCaseLocked(CaseType.Arrest, number));
                    Assert.True(locks.SaveCaseLocking(CaseType.Arrest, number, CaseLockManager.enLockedByType.enlbtIndividual, "OFC1"));

                    Assert.True(locks.IsCaseLocked(CaseType.Arrest, number));
                    Assert.False(locks.IsCaseLocked(CaseType.Incident, number));
                    Assert.Equal(1, locks.GetCaseLockCount(CaseType.Arrest, number));
                    Assert.True(locks.IsOfficerAuthorized(CaseType.Arrest, number, "OFC1"));
                    Assert.False(locks.IsOfficerAuthorized(CaseType.Arrest, number, "OFC2"));

                    Assert.True(locks.DeleteCaseLocking(CaseType.Arrest, number, CaseLockManager.enLockedByType.enlbtIndividual, "OFC1"));
                    Assert.False(locks.IsCaseLocked(CaseType.Arrest, number));
                    Assert.Equal("", locks.LastErrorDescription);
                }
            }
        }

        // Call-derived numbering: an OBTN is matched against each arrest's, newest arrest date (key 5) first.
        [Fact]
        public void AnObtnFindsAnArrestOlderThanTheNewest()
        {
            using (var sample = new Sample())
            {
                var depart = sample.Environment.Depart;
                depart.State = "MA";
                depart.AllowCaseNumGenYNM = "C";
                depart.OBTNcode = "123";
                sample.Environment.SaveDepartFile();
                using (var arrests = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                {
                    foreach (string n in new[] { "15", "16", "17" })
                    {
                        var arrest = new Arrest { ArrestNum = "26-" + n + "-AR", ArrestDate = "202601" + n };
                        Assert.Equal(BtrStatus.OK, arrests.Insert(ref arrest));
                    }
                }
                using (var manager = new CaseNumberManager(sample.Environment))
                {
                    Assert.Equal("26-16-AR", manager.OBTN2CaseNum("T123202600016"));
                }
            }
        }
    }
}
