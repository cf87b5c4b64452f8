using System;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Sample;

/// <summary>
/// A fresh sample installation in a temp folder (SampleBuilder), with the record files a test adds made the
/// way SampleBuilder makes those of keys.txt; removed after the test. Shared by the test projects that link it.
/// </summary>
internal sealed class Sample : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));
    public readonly QuasaLin Environment;

    public Sample()
    {
        SampleBuilder.Build(Folder);
        Environment = new QuasaLin(Folder);
    }

    /// <summary>Creates the file that DataFilePath gives for name; keys as in keys.txt ("A+B", "*" for duplicates).</summary>
    public void AddFile<TRecord, TDalc>(string name, params string[] keys)
    {
        SampleBuilder.CreateFile(Environment.DataFilePath(name), typeof(TRecord), typeof(TDalc), keys);
    }

    public void Dispose()
    {
        Directory.Delete(Folder, true);
    }
}
