using System;
using System.IO;
using QuaveVik.Zalvero.Sample;

namespace SharedLibraries.Tests
{
    /// <summary>A fresh sample installation in a temp folder, made by SampleBuilder; removed after the test.</summary>
    internal sealed class TempSample : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));

        public TempSample()
        {
            SampleBuilder.Build(Folder);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
