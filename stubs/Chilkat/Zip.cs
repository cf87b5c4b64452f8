// Stand-in for Chilkat.Zip: a new archive of appended files, or an opened archive unzipped, by System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Chilkat
{
    public class Zip : Component
    {
        private string _fileName;
        private readonly List<string> _entries = new List<string>();
        private CompressionLevel _level = CompressionLevel.Optimal;

        public bool DiscardPaths { get; set; }

        public bool NewZip(string zipPath)
        {
            _fileName = zipPath;
            _entries.Clear();
            return true;
        }

        public bool AppendOneFileOrDir(string fileOrDirPath, bool saveExtraPath)
        {
            _entries.Add(fileOrDirPath);
            return true;
        }

        /// <summary>0 stores, 1 to 9 compress (System.IO.Compression has one compressing level besides Fastest).</summary>
        public void SetCompressionLevel(int level)
        {
            _level = level == 0 ? CompressionLevel.NoCompression : level < 5 ? CompressionLevel.Fastest : CompressionLevel.Optimal;
        }

        public bool OpenZip(string zipPath)
        {
            return Run(() =>
            {
                using (ZipFile.OpenRead(zipPath))
                {
                }
                _fileName = zipPath;
                return true;
            });
        }

        /// <summary>Extracts the opened archive under dirPath; returns the number of files, or -1 on failure.</summary>
        public int Unzip(string dirPath)
        {
            int count = -1;
            Run(() =>
            {
                using (ZipArchive archive = ZipFile.OpenRead(_fileName))
                {
                    count = 0;
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string target = Path.Combine(dirPath, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        if (entry.Name.Length > 0)
                        {
                            entry.ExtractToFile(target, true);
                            count++;
                        }
                    }
                }
                return true;
            });
            return count;
        }

        public bool WriteZipAndClose()
        {
            return Run(() =>
            {
                using (ZipArchive archive = ZipFile.Open(_fileName, ZipArchiveMode.Create))
                {
                    foreach (string entry in _entries)
                    {
                        archive.CreateEntryFromFile(entry, DiscardPaths ? Path.GetFileName(entry) : entry.TrimStart('/', '\\'), _level);
                    }
                }
                return true;
            });
        }
    }
}
