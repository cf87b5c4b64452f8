using System;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// Btrieve files that the tests make in a folder of their own, through 044's Btrieve (the engine stand-in), keyed
// as the sample installation keys them: each key the fields of the record class joined by "+".
public sealed class DataFiles : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "comcomponents-" + Guid.NewGuid().ToString("N")) + "/";

    public DataFiles()
    {
        Directory.CreateDirectory(Folder);
    }

    public string Create(string file, IZalveroCommonObject record, params string[] keys)
    {
        var segments = new BtrieveKeys();
        for (short keyNumber = 0; keyNumber < keys.Length; keyNumber++)
        {
            string[] fields = keys[keyNumber].Split('+');
            for (int i = 0; i < fields.Length; i++)
            {
                short field = record.tFieldByName(fields[i]);
                segments.AddSegment(new BtrKey
                {
                    KeyNum = keyNumber,
                    Position = (short)(record.tFieldStartPosition(field) + 1),
                    Length = record.tFieldLength(field),
                    AllowsDuplicates = keyNumber > 0,
                    Modifiable = keyNumber > 0,
                    IsString = true,
                    AscendingSort = true,
                    LastSegment = i == fields.Length - 1
                });
            }
        }
        var specs = new BtrieveFile { RecordLength = record.tFixedRecLen, PageSize = 4096, NumOfKeys = (short)keys.Length };
        string path = Folder + file + ".ZUR";
        Assert.Equal(BtrStatus.OK, new QuaveVik.Zalvero.Database.Btrieve().CreateFile(path, specs, segments));
        return path;
    }

    // Inserts the records (key 0 first) and closes the file.
    public void Insert(string file, params IZalveroCommonObject[] records)
    {
        var btrieve = new QuaveVik.Zalvero.Database.Btrieve();
        Assert.Equal(BtrStatus.OK, btrieve.OpenDatFile(file + ".ZUR", Folder, BtrFileMode.AccessNormal));
        foreach (IZalveroCommonObject record in records)
        {
            btrieve.set_RecordValue(1, record.tFixedRecLen, record.tRecBuffer);
            btrieve.SetKeyBuffer(0);
            btrieve.InsertUpdateFile(BtrOpCode.Insert);
            Assert.Equal(BtrStatus.OK, btrieve.LastStatus);
        }
        btrieve.CloseDatFile();
    }

    // The record whose key 0 is that of key, read back from the file.
    public T Read<T>(string file, T key) where T : IZalveroCommonObject, new()
    {
        var btrieve = new QuaveVik.Zalvero.Database.Btrieve();
        Assert.Equal(BtrStatus.OK, btrieve.OpenDatFile(file + ".ZUR", Folder, BtrFileMode.AccessNormal));
        btrieve.set_RecordValue(1, key.tFixedRecLen, key.tRecBuffer);
        btrieve.SetKeyBuffer(0);
        btrieve.NavigateFile(BtrOpCode.GetEqual);
        Assert.Equal(BtrStatus.OK, btrieve.LastStatus);
        var record = new T();
        record.tRecBuffer = btrieve.GetFixedLengthField();
        btrieve.CloseDatFile();
        return record;
    }

    public void Dispose()
    {
        Directory.Delete(Folder, true);
    }
}
