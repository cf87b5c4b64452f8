using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace Data.Tests
{
    public class DataAccessTests
    {
        private static Settings Setting(string seqOrCode, string varPortion = "")
        {
            return new Settings { AgencyCode = "SAMPLE", System = "RMS", SettingID = "ROUNDTRIP", SeqOrCode = seqOrCode, VarPortion = varPortion };
        }

        [Fact]
        public void SettingsRoundTripThroughTheDalc()
        {
            using (var sample = new TempSample())
            {
                string fileName = new QuasaLin(sample.Folder).DataFilePath("SETTINGS");
                using (var dalc = new SettingsDALC(fileName, "TESTER"))
                {
                    Settings first = Setting("1", "first"), second = Setting("2", "second"), again = Setting("1");
                    Assert.Equal(BtrStatus.OK, dalc.Insert(ref first));
                    Assert.Equal(BtrStatus.OK, dalc.Insert(ref second));
                    Assert.Equal("TESTER", first.ModifiedID.Trim());
                    Assert.Equal(BtrStatus.DuplicateKey, dalc.Insert(ref again));

                    Settings found = Setting("1");
                    Assert.Equal(BtrStatus.OK, dalc.GetEqual(ref found));
                    Assert.Equal("first", found.VarPortion);
                    Assert.Equal(BtrStatus.OK, dalc.GetNext(ref found));
                    Assert.Equal("second", found.VarPortion);
                    found.VarPortion = "second, changed";
                    Assert.Equal(BtrStatus.OK, dalc.Update(ref found));

                    Settings changed = Setting("2");
                    Assert.Equal(BtrStatus.OK, dalc.GetEqual(ref changed));
                    Assert.Equal("second, changed", changed.VarPortion);
                    Assert.True(dalc.Delete(Setting("2")));

                    Settings missing = Setting("2");
                    Assert.Equal(BtrStatus.BadKeyValue, dalc.GetEqual(ref missing));
                    Assert.Equal("", missing.SettingID.Trim());
                    Assert.Single(dalc.GetList(Setting(""), 0));
                }

                string noFile = Path.Combine(sample.Folder, "NOFILE.ZUR");
                Assert.Equal(BtrStatus.FileNotFound, new SettingsDALC().OpenFile(noFile));
                Assert.Throws<FileNotFoundException>(() => new SettingsDALC(noFile));
            }
        }

        [Fact]
        public void KeysCountTheSegmentsOfEveryKeyOfAnOpenFile()
        {
            using (var sample = new TempSample())
            {
                string fileName = new QuasaLin(sample.Folder).DataFilePath("SETTINGS");
                using (var file = new GenericDATFile())
                {
                    Assert.Equal(BtrStatus.OK, file.OpenFile(Path.GetFileName(fileName), Path.GetDirectoryName(fileName)));
                    // The sample's SETTINGS keys have 5, 2, 5 and 5 segments.
                    Assert.Equal(17, file.Keys.SegmentCount);
                }
            }
        }

        [Fact]
        public void TheSampleOperatorIsRefusedAWrongPasswordAndSignedInWithHisOwn()
        {
            using (var sample = new TempSample())
            {
                // As 138's and 154's Login windows check an operator: ID, security record, password.
                foreach (string[] attempt in new[] { new[] { "WRONG", "Invalid password, try again." }, new[] { "SAMPLEPW", "" } })
                {
                    using (var login = new LoginHelper(new QuasaLin(sample.Folder + "/"), string.Empty))
                    {
                        bool signedIn = login.ValidateID("SAMPLE") && login.CheckSecurityRecForID() && login.ValidatePassword(attempt[0], false);
                        Assert.Equal(attempt[1] == "", signedIn);
                        Assert.Equal(attempt[1], login.LastErrorMessage);
                    }
                }
            }
        }

        [Fact]
        public void AnOperatorSignsInWithHisOwnPasswordAfterAnotherWasToldToChangeHis()
        {
            using (var sample = new TempSample())
            {
                var environment = new QuasaLin(sample.Folder + "/");
                var logon = new LOGON { LogOnID = "OTHER", Password = "OTHERPW", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", AccountLockedYN = "N", NumberOfConsecutiveFailures = "0", ForcePasswordChangeYN = "Y" };
                var officer = new FFCodes { ID = "200", LogOnID = "OTHER" };
                var security = new Security { ID = "200", SysType = "*" };
                using (var dalc = new LOGONDALC(environment.DataFilePath("LOGON"))) Assert.Equal(BtrStatus.OK, dalc.Insert(ref logon));
                using (var dalc = new FFCodesDALC(environment.DataFilePath("FFCODES"))) Assert.Equal(BtrStatus.OK, dalc.Insert(ref officer));
                using (var dalc = new SecurityDALC(environment.DataFilePath("SECURITY"))) Assert.Equal(BtrStatus.OK, dalc.Insert(ref security));

                // One helper, two operators in turn with no logoff: OTHER must change his password first, SAMPLE signs in.
                using (var login = new LoginHelper(environment, string.Empty))
                {
                    Assert.False(login.ZalveroLogin("OTHER", "OTHERPW"));
                    Assert.True(login.ChangePassword);
                    Assert.True(login.ZalveroLogin("SAMPLE", "SAMPLEPW"));
                    Assert.False(login.ChangePassword);
                }
            }
        }

        [Fact]
        public void APasswordIsMatchedCharacterForCharacter()
        {
            using (var sample = new TempSample())
            {
                var environment = new QuasaLin(sample.Folder + "/");
                var logon = new LOGON { LogOnID = "OTHER", Password = "STRAßE1", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", AccountLockedYN = "N", NumberOfConsecutiveFailures = "0", ForcePasswordChangeYN = "N" };
                var officer = new FFCodes { ID = "200", LogOnID = "OTHER" };
                var security = new Security { ID = "200", SysType = "*" };
                using (var dalc = new LOGONDALC(environment.DataFilePath("LOGON"))) Assert.Equal(BtrStatus.OK, dalc.Insert(ref logon));
                using (var dalc = new FFCodesDALC(environment.DataFilePath("FFCODES"))) Assert.Equal(BtrStatus.OK, dalc.Insert(ref officer));
                using (var dalc = new SecurityDALC(environment.DataFilePath("SECURITY"))) Assert.Equal(BtrStatus.OK, dalc.Insert(ref security));

                // A culture comparison takes "SS" for "ß"; the stored password must be typed as it is.
                using (var login = new LoginHelper(environment, string.Empty))
                    Assert.False(login.ZalveroLogin("OTHER", "STRASSE1"));
                using (var login = new LoginHelper(environment, string.Empty))
                    Assert.True(login.ZalveroLogin("OTHER", "STRAßE1"));
            }
        }

        [Fact]
        public void InsertOrUpdateLeavesTheCallersRecordAsSaved()
        {
            using (var sample = new TempSample())
            {
                string fileName = Path.Combine(sample.Folder, "DATA", "MPSD02.ZUR");
                SampleBuilder.CreateFile(fileName, typeof(Mpsd02), typeof(Mpsd02DALC), new[] { "Troop+Barracks+ForYear+ForMonth+Reason+HourOfDay+Jur+Service", "ForYear+ForMonth*" });
                using (var dalc = new Mpsd02DALC(fileName, "TESTER"))
                {
                    var count = new Mpsd02 { Troop = "A", Barracks = "1", ForYear = "2026", ForMonth = "12", Occurences = "3" };
                    Assert.True(dalc.InsertOrUpdate(count));
                    Assert.Equal("3", count.Occurences.Trim());
                    count.Occurences = "4";
                    Assert.True(dalc.InsertOrUpdate(count));
                    Assert.Equal("4", count.Occurences.Trim());

                    var stored = new Mpsd02 { Troop = "A", Barracks = "1", ForYear = "2026", ForMonth = "12" };
                    Assert.Equal(BtrStatus.Ok, dalc.GetEqual(ref stored));
                    Assert.Equal("4", stored.Occurences.Trim());
                }
            }
        }

        [Fact]
        public void AStateListWithABlankDepartmentFindsTheIncidentUnderEveryDepartment()
        {
            using (var sample = new TempSample())
            {
                string fileName = Path.Combine(sample.Folder, "DATA", "N5_MST_T.ZUR");
                SampleBuilder.CreateFile(fileName, typeof(N5_MST_T), typeof(N5_MST_TDALC), new[] { "DeptState+DeptFDID+IncidentNum+Exposure", "ModifiedDate+ModifiedTime*" });
                using (var dalc = new N5_MST_TDALC(fileName, "TESTER"))
                {
                    foreach (string key in new[] { "NY 11 100 0", "NY 11 200 0", "NY 22 100 1", "NY 33 100 0", "TX 44 100 0" })
                    {
                        string[] field = key.Split(' ');
                        var record = new N5_MST_T { DeptState = field[0], DeptFDID = field[1], IncidentNum = field[2], Exposure = field[3] };
                        Assert.Equal(BtrStatus.NoError, dalc.Insert(ref record));
                    }

                    var search = new N5_MST_T { DeptState = "NY", DeptFDID = "", IncidentNum = "100", Exposure = "0" };
                    Assert.Equal(new[] { "11", "33" }, dalc.GetList(search, 0).ConvertAll(found => found.DeptFDID.Trim()));
                }
            }
        }

        [Fact]
        public void AContactListWithABlankCaseTypeFindsThePersonUnderEveryCaseType()
        {
            using (var sample = new TempSample())
            {
                string fileName = Path.Combine(sample.Folder, "DATA", "INVCONT.ZUR");
                SampleBuilder.CreateFile(fileName, typeof(INVCont), typeof(INVContDALC), new[] { "CaseNumber+CaseType+SSN+InfoType+ContactInfo+PhoneExt", "SSN+InfoType+ContactInfo+PhoneExt*" });
                using (var dalc = new INVContDALC(fileName, "TESTER"))
                {
                    foreach (string key in new[] { "C1 1 111", "C1 1 222", "C1 8 111" })
                    {
                        string[] field = key.Split(' ');
                        var record = new INVCont { CaseNumber = field[0], CaseType = field[1], SSN = field[2], InfoType = "P", ContactInfo = "555-0100" };
                        Assert.Equal(BtrStatus.Success, dalc.Insert(ref record));
                    }

                    var search = new INVCont { CaseNumber = "C1", CaseType = "", SSN = "111" };
                    Assert.Equal(new[] { "1", "8" }, dalc.GetList(search, 0).ConvertAll(found => found.CaseType.Trim()));
                }
            }
        }

        [Fact]
        public void AListOfOneStudyCodeAndCodeLeavesOutTheSameCodeOfTheNextStudy()
        {
            using (var sample = new TempSample())
            {
                string fileName = Path.Combine(sample.Folder, "DATA", "SSCODES.ZUR");
                SampleBuilder.CreateFile(fileName, typeof(SSCODES), typeof(SSCODESDALC), new[] { "StudyCode+CodeID" });
                using (var dalc = new SSCODESDALC(fileName, "TESTER"))
                {
                    foreach (string study in new[] { "STOP", "TRAF" })
                    {
                        var record = new SSCODES { StudyCode = study, CodeID = "01" };
                        Assert.Equal(BtrStatus.NoError, dalc.Insert(ref record));
                    }

                    var search = new SSCODES { StudyCode = "STOP", CodeID = "01" };
                    Assert.Equal(new[] { "STOP" }, dalc.GetList(search, 0).ConvertAll(found => found.StudyCode.Trim()));
                }
            }
        }

        [Fact]
        public void AnExternalCodeIsTranslatedForItsApiWhenAnotherApiUsesTheSameCodeFirst()
        {
            using (var sample = new TempSample())
            {
                string fileName = Path.Combine(sample.Folder, "DATA", "TRANCODE.ZUR");
                SampleBuilder.CreateFile(fileName, typeof(TranCode), typeof(TranCodeDALC), new[] { "ForApi+Table+YourCode", "ForApi+Table+YourCode+PrimaryGoingOutYN*", "TheirCode+PrimaryCodeYN*" });
                using (var dalc = new TranCodeDALC(fileName, "TESTER"))
                {
                    foreach (string api in new[] { "NCI", "NIB" })
                    {
                        var record = new TranCode { ForApi = api, Table = "SEX", YourCode = api + "M", TheirCode = "1", PrimaryCodeYN = "Y" };
                        Assert.Equal(BtrStatus.NoError, dalc.Insert(ref record));
                    }

                    var search = new TranCode { ForApi = "NIB", Table = "SEX", TheirCode = "1", PrimaryCodeYN = "Y" };
                    Assert.Equal(new[] { "NIBM" }, dalc.GetList(search, 2).ConvertAll(found => found.YourCode.Trim()));
                }
            }
        }
    }
}
