using System;
using DranoRo;
using Microsoft.VisualBasic.CompilerServices;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// DranoRo's record manager (154 BtrieveClass), called as 154, 138, 083 and 089 call it. The record object names its
// file (tFileName) and carries its record (tRecBuffer), as the product's record objects do.
public class DranoRoTests
{
    public class RecRmtables : Rmtables
    {
        public string tFileName { get; set; }
    }

    // A lookup record saved (inserted, then updated under its key), then read the way 154's
    // ZALVERO_XMLConversion.GetLookupData reads it: fields set late-bound, GetEqual on key 0, LastStatus 0.
    [Fact]
    public void LookupRecord_SavedThenReadByKey_AsGetLookupDataReadsIt()
    {
        using (var files = new DataFiles())
        {
            string path = files.Create("RMTABLES", new Rmtables(), "Table+KeyCode");
            var record = new RecRmtables { tFileName = path, Table = "RC", KeyCode = "BURG", Desc = "BURGLARY" };
            object writer = record;
            Btrieve btrieve = new Btrieve();
            ENUM_FILE_MODE mode = ENUM_FILE_MODE.Normal;
            bool onFirstUse = false;
            int timeout = -1;
            Assert.Equal(0, btrieve.OpenFile(ref writer, ref mode, ref onFirstUse, ref timeout));
            Assert.Equal(0, btrieve.Save());
            record.Desc = "BURGLARY - RESIDENTIAL";
            Assert.Equal(0, btrieve.Save());
            Assert.Equal(0, btrieve.CloseFile());

            Btrieve reader = new Btrieve();
            object recObject = new RecRmtables { tFileName = path };
            ENUM_FILE_MODE fileMode = ENUM_FILE_MODE.enReadOnly;
            bool openFlag = false;
            int row = -1;
            Assert.Equal(0, reader.OpenFile(ref recObject, ref fileMode, ref openFlag, ref row));
            NewLateBinding.LateCall(recObject, null, "tClearRec", new object[0], null, null, null, true);
            NewLateBinding.LateSet(recObject, null, "table", new object[] { "RC" }, null, null);
            NewLateBinding.LateSet(recObject, null, "keyCode", new object[] { "BURG" }, null, null);
            short oRowNumber = 0;
            reader.GetEqual(ref oRowNumber);
            Assert.Equal(0, reader.LastStatus);
            Assert.Equal("BURGLARY - RESIDENTIAL", ((Rmtables)recObject).Desc.Trim());
        }
    }

    // OpenOnFirstUse (083's settings) leaves the file shut until the first Get; GetFirst and GetNext walk key order
    // to end of file (9); a key that is not there answers 4 and leaves the record as the caller set it.
    [Fact]
    public void OpenOnFirstUse_Walk_AndKeyNotFound()
    {
        using (var files = new DataFiles())
        {
            string path = files.Create("RMTABLES", new Rmtables(), "Table+KeyCode");
            files.Insert("RMTABLES", new Rmtables { Table = "RC", KeyCode = "THEF" }, new Rmtables { Table = "RC", KeyCode = "ARSN" });
            var record = new RecRmtables { tFileName = path };
            object recObject = record;
            BtrieveClass btrieve = new BtrieveClass();
            ENUM_FILE_MODE mode = ENUM_FILE_MODE.Normal;
            bool onFirstUse = true;
            int timeout = 120000;
            Assert.Equal(0, btrieve.OpenFile(ref recObject, ref mode, ref onFirstUse, ref timeout));
            Assert.False(btrieve.FileIsOpen);

            short key = 0;
            Assert.Equal(0, btrieve.GetFirst(ref key));
            Assert.True(btrieve.FileIsOpen);
            Assert.Equal("ARSN", record.KeyCode.Trim());
            Assert.Equal(0, btrieve.GetNext());
            Assert.Equal("THEF", record.KeyCode.Trim());
            Assert.Equal(9, btrieve.GetNext());

            record.tClearRec();
            record.Table = "RC";
            record.KeyCode = "NONE";
            Assert.Equal(4, btrieve.GetEqual(ref key));
            Assert.Equal(4, btrieve.LastStatus);
            Assert.Equal("NONE", record.KeyCode.Trim());
            btrieve.CloseFile();
            Assert.False(btrieve.FileIsOpen);
        }
    }
}
