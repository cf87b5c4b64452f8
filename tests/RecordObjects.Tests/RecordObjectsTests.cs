using System;
using System.Collections.Generic;
using System.IO;
using DranoRo;
using Microsoft.VisualBasic.CompilerServices;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using Xunit;

namespace RecordObjects.Tests
{
    /// <summary>
    /// The record objects as their users take them: opened with DranoRo's Btrieve, each finds its
    /// file through the DISK.DAT of an RMS installation that the test makes (Disk(15) common data).
    /// </summary>
    public class RecordObjectsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "records-" + Guid.NewGuid().ToString("N")) + "/";

        public RecordObjectsTests()
        {
            Directory.CreateDirectory(_folder + "DATA");
            Directory.CreateDirectory(_folder + "COMMON/DATA");
            string[] disk = new string[16];
            for (int i = 0; i < disk.Length; i++)
            {
                disk[i] = "";
            }
            disk[0] = _folder + "DATA/";
            disk[1] = _folder;
            disk[14] = _folder + "COMMON/DATA/";
            File.WriteAllLines(_folder + "DISK.DAT", disk);
            File.WriteAllText(_folder + "DATA/arrest.ZUR", "");
            // As a program starts: QuasaLin leaves the environment that the record objects read.
            new QuasaLin(_folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZalveroSetTfileNameManually", null);
            Directory.Delete(_folder, true);
        }

        // A file with string keys of the record's fields ("A+B", "*" after a key: duplicates).
        private void Create(string name, IZalveroCommonObject record, params string[] keys)
        {
            var segments = new BtrieveKeys();
            for (short keyNumber = 0; keyNumber < keys.Length; keyNumber++)
            {
                string[] fields = keys[keyNumber].TrimEnd('*').Split('+');
                for (int i = 0; i < fields.Length; i++)
                {
                    short field = record.tFieldByName(fields[i]);
                    segments.AddSegment(new BtrKey { KeyNum = keyNumber, Position = (short)(record.tFieldStartPosition(field) + 1), Length = record.tFieldLength(field),
                        AllowsDuplicates = keys[keyNumber].EndsWith("*"), Modifiable = keys[keyNumber].EndsWith("*"), IsString = true, AscendingSort = true, LastSegment = i == fields.Length - 1 });
                }
            }
            var specs = new BtrieveFile { RecordLength = record.tFixedRecLen, PageSize = 4096, NumOfKeys = (short)keys.Length, VariableLength = record.tFieldByName("VarPortion") >= 0 };
            Assert.Equal(BtrStatus.OK, new SettingsDALC().CreateFile(_folder + "COMMON/DATA/" + name + ".ZUR", specs, segments));
        }

        private static Btrieve Open(object record)
        {
            Btrieve btrieve = new Btrieve();
            ENUM_FILE_MODE mode = ENUM_FILE_MODE.Normal;
            bool openOnFirstUse = false;
            int cacheTimeout = -1;
            Assert.Equal(0, btrieve.OpenFile(ref record, ref mode, ref openOnFirstUse, ref cacheTimeout));
            return btrieve;
        }

        [Fact]
        public void LicensedAgencyLoopReadsTheAgenciesWritten()
        {
            Create("AGENCY", new Agency(), "AgencyCode", "AorI+AgencyCode*");
            var writer = new recAgency();
            Btrieve file = Open(writer);
            foreach (string agency in new[] { "SPD|A|P|/depart/spd/", "OLD|I|P|/depart/old/", "FIRE|A|F|/depart/fire/", "APD|A|P|/depart/apd/" })
            {
                string[] f = agency.Split('|');
                writer.tClearRec();
                writer.AgencyCode = f[0];
                writer.AorI = f[1];
                writer.PorF = f[2];
                writer.DepartFilePath = f[3];
                Assert.Equal(0, file.Insert());
            }
            file.CloseFile();

            // 027 frmContainer.LoadLicensedAgencies: key 1 from a cleared record, then GetNext.
            var found = new List<string>();
            recAgency agencyRecord = new recAgency();
            Btrieve btrieveFile = Open(agencyRecord);
            short keyNumber = 1;
            agencyRecord.tClearRec();
            btrieveFile.GetGreaterOrEqual(ref keyNumber);
            while (btrieveFile.LastStatus == 0)
            {
                if (!string.IsNullOrWhiteSpace(agencyRecord.DepartFilePath) && agencyRecord.AorI.Trim() == "A" && agencyRecord.PorF.Trim() == "P")
                {
                    found.Add(agencyRecord.DepartFilePath.Trim());
                }
                btrieveFile.GetNext();
            }
            Assert.Equal(9, btrieveFile.LastStatus);
            Assert.Equal(new[] { "/depart/apd/", "/depart/spd/" }, found);
        }

        [Fact]
        public void InterfaceSettingsAreSavedAndReadBackByFieldName()
        {
            Create("SETTINGS", new Settings(), "AgencyCode+UserID+System+SettingID+SeqOrCode", "ModifiedDate+ModifiedTime*");
            var coplink = new strCoplinkInterface();
            coplink.tClearRec();
            coplink.HostName = "127.0.0.1";
            coplink.PortNumber = "8021";

            // Save: the whole interface record as the VarPortion of one setting (138 ZalveroSettings.Save).
            recSettings setting = new recSettingsClass();
            Btrieve settingsFile = Open(setting);
            setting.tClearRec();
            setting.AgencyCode = "SPD";
            setting.UserID = "#AGENCY";
            setting.System = "ALL";
            setting.SettingID = "Coplink";
            setting.VarPortion = coplink.tRecBuffer;
            Assert.Equal(0, settingsFile.Save());
            coplink.PortNumber = "8022";
            setting.VarPortion = coplink.tRecBuffer;
            Assert.Equal(0, settingsFile.Save());
            settingsFile.CloseFile();

            var read = new recSettingsClass();
            Btrieve readFile = Open(read);
            read.tClearRec();
            read.AgencyCode = "SPD";
            read.UserID = "#AGENCY";
            read.System = "ALL";
            read.SettingID = "Coplink";
            short key = (short)recSettings.ENUM_recSettings.KeyName;
            Assert.Equal(0, readFile.GetEqual(ref key));
            var settings = new strCoplinkInterface { tRecBuffer = read.VarPortion };

            // ZalveroSettings.GetSettingByName
            foreach (string[] expected in new[] { new[] { "HostName", "127.0.0.1" }, new[] { "PortNumber", "8022" } })
            {
                string fieldName = expected[0];
                short index = settings.tFieldByName(ref fieldName);
                Assert.Equal(expected[1], settings.get_tFieldValue(ref index).Trim());
            }
            Assert.Equal(9, readFile.GetNext());
        }

        [Fact]
        public void CodeLookupReadsTheFieldByLateBinding()
        {
            Create("RMTABLES", new Rmtables(), "Table+KeyCode");
            var row = new recRmtables();
            Btrieve writer = Open(row);
            row.tClearRec();
            row.Table = "RACE";
            row.KeyCode = "W";
            row.Desc = "WHITE";
            Assert.Equal(0, writer.Insert());
            writer.CloseFile();

            // 154 ZALVERO_XMLConversion.GetLookupData, with its record created as mended.
            Btrieve btrieve = new Btrieve();
            object recObject = new recRmtables();
            ENUM_FILE_MODE fileMode = ENUM_FILE_MODE.enReadOnly;
            bool openFlag = false;
            int rowNumber = -1;
            btrieve.OpenFile(ref recObject, ref fileMode, ref openFlag, ref rowNumber);
            NewLateBinding.LateCall(recObject, null, "tClearRec", new object[0], null, null, null, true);
            NewLateBinding.LateSet(recObject, null, "table", new object[] { "RACE" }, null, null);
            NewLateBinding.LateSet(recObject, null, "keyCode", new object[] { "W" }, null, null);
            short oRowNumber = 0;
            btrieve.GetEqual(ref oRowNumber);
            Assert.Equal(0, btrieve.LastStatus);
            object fieldIndex = NewLateBinding.LateGet(recObject, null, "tFieldByName", new object[] { "Desc" }, null, null, null);
            object[] valueArguments = new object[] { fieldIndex };
            bool[] valueCopyBack = new bool[] { true };
            object fieldValue = NewLateBinding.LateGet(recObject, null, "tFieldValue", valueArguments, null, null, valueCopyBack);
            if (valueCopyBack[0])
            {
                NewLateBinding.LateSetComplex(recObject, null, "tFieldByName", new object[] { "Desc", valueArguments[0] }, null, null, true, false);
            }
            Assert.Equal("WHITE", Conversions.ToString(NewLateBinding.LateGet(fieldValue, null, "Trim", new object[0], null, null, null)));
        }

        [Fact]
        public void FileNameIsTheCallersOnceQuasaLinSaysSo()
        {
            Create("SETTINGS", new Settings(), "AgencyCode+UserID+System+SettingID+SeqOrCode");
            var record = new recSettingsClass { tFileName = "/elsewhere/SETTINGS.ZUR" };
            Assert.Equal(_folder + "COMMON/DATA/SETTINGS.ZUR", record.tFileName);

            new QuasaLin(_folder, true);
            Assert.Equal("/elsewhere/SETTINGS.ZUR", record.tFileName);
            Assert.Null(new recAgency().tFileName);
        }
    }
}
