// SampleBuilder: makes the sample installation (README) in a folder, through the project's own code:
// DISK.DAT from disk.txt, each Btrieve file of keys.txt through its DALC's CreateFile, and each record of
// records.txt through its DALC's Insert or, for a control record such as DEPART, QuasaLin's Save method.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Sample
{
    public static class SampleBuilder
    {
        private const short PageSize = 4096;

        [DllImport("libc")]
        private static extern int symlink(string target, string linkPath);

        public static int Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            Build(folder);
            Console.WriteLine("Sample installation made in " + folder);
            return 0;
        }

        /// <summary>
        /// Makes the sample installation in folder from the layout files in it (sample/ itself), or else from
        /// the copies beside this program.
        /// </summary>
        public static void Build(string folder)
        {
            string layouts = File.Exists(Path.Combine(folder, "keys.txt")) ? folder : Path.GetDirectoryName(typeof(SampleBuilder).Assembly.Location);
            Directory.CreateDirectory(folder);

            // DISK.DAT: QuasaLin joins file names to its lines as they stand, so each holds an absolute folder.
            var disk = new List<string>();
            foreach (string line in File.ReadAllLines(Path.Combine(layouts, "disk.txt")).Where(l => !l.StartsWith("#")))
            {
                string slot = line.Split('#')[0].Trim();
                string path = slot.Length == 0 ? "" : Path.GetFullPath(Path.Combine(folder, slot)).TrimEnd('/') + "/";
                if (path.Length > 0)
                {
                    Directory.CreateDirectory(path);
                }
                disk.Add(path);
            }
            File.WriteAllLines(Path.Combine(folder, "DISK.DAT"), disk);

            // Btrieve files: name -> (path, record class, DALC class).
            var files = new Dictionary<string, Tuple<string, Type, Type>>();
            foreach (string[] column in Rows(Path.Combine(layouts, "keys.txt"), ' ', 4))
            {
                Type record = typeof(Settings).Assembly.GetType("QuaveVik.Zalvero.Common.Objects." + column[1], true);
                Type dalc = typeof(SettingsDALC).Assembly.GetType("QuaveVik.Zalvero.Common.DataAccess." + column[2], true);
                string[] names = column[0].Split(',');
                string path = Path.Combine(folder, names[0]);
                files[Path.GetFileNameWithoutExtension(path).ToUpper()] = Tuple.Create(path, record, dalc);
                CreateFile(path, record, dalc, column[3].Split(';'));
                foreach (string name in names.Skip(1))
                {
                    // Another name that the code opens the file by, in the same folder: a link.
                    string link = Path.Combine(Path.GetDirectoryName(path), name);
                    File.Delete(link);
                    if (symlink(Path.GetFileName(path), link) != 0)
                    {
                        throw new IOException("Could not link " + link);
                    }
                }
            }

            QuasaLin environment = null;
            foreach (string[] column in Rows(Path.Combine(layouts, "records.txt"), '|', int.MaxValue))
            {
                Tuple<string, Type, Type> file;
                if (files.TryGetValue(column[0], out file))
                {
                    ConstructorInfo open = file.Item3.GetConstructors().First(c => c.GetParameters().Length > 0);
                    using (var dalc = (IDisposable)open.Invoke(open.GetParameters().Select((p, i) => i == 0 ? file.Item1 : p.DefaultValue).ToArray()))
                    {
                        object[] arguments = { Fill((IZalveroCommonObject)Activator.CreateInstance(file.Item2), column) };
                        var status = (BtrStatus)file.Item3.GetMethod("Insert", new[] { file.Item2.MakeByRefType() }).Invoke(dalc, arguments);
                        Check(status, "Insert into " + file.Item1);
                    }
                }
                else
                {
                    // A control record: QuasaLin reads and saves it whole, at the path that FullDB gives it.
                    environment = environment ?? new QuasaLin(folder);
                    PropertyInfo property = typeof(QuasaLin).GetProperties().Single(p => p.Name.ToUpper() == column[0]);
                    Fill((IZalveroCommonObject)property.GetValue(environment), column);
                    typeof(QuasaLin).GetMethod("Save" + property.Name + "File").Invoke(environment, null);
                }
            }
        }

        public static void CreateFile(string path, Type recordType, Type dalcType, string[] keys)
        {
            using (var record = (IZalveroCommonObject)Activator.CreateInstance(recordType))
            using (var dalc = (_BaseDALC)Activator.CreateInstance(dalcType))
            {
                var segments = new BtrieveKeys();
                for (short keyNumber = 0; keyNumber < keys.Length; keyNumber++)
                {
                    string key = keys[keyNumber].Trim();
                    string[] fields = key.TrimEnd('*').Split('+');
                    for (int i = 0; i < fields.Length; i++)
                    {
                        short field = record.tFieldByName(fields[i]);
                        if (field < 0)
                        {
                            throw new InvalidDataException(recordType.Name + " has no field " + fields[i]);
                        }
                        segments.AddSegment(new BtrKey
                        {
                            KeyNum = keyNumber,
                            Position = (short)(record.tFieldStartPosition(field) + 1),
                            Length = record.tFieldLength(field),
                            AllowsDuplicates = key.EndsWith("*"),
                            Modifiable = key.EndsWith("*"),
                            IsString = true,
                            AscendingSort = true,
                            LastSegment = i == fields.Length - 1
                        });
                    }
                }
                var specs = new BtrieveFile
                {
                    RecordLength = record.tFixedRecLen,
                    PageSize = PageSize,
                    NumOfKeys = (short)keys.Length,
                    VariableLength = record.tFieldByName("VarPortion") >= 0
                };

                // The code names a file both as FullDB does (ARREST.ZUR) and in lower case (QuasaLin's
                // system check looks for arrest.ZUR); on a case-sensitive disk the second is a link.
                string lower = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path).ToLower() + Path.GetExtension(path));
                File.Delete(path);
                File.Delete(lower);
                Check(dalc.CreateFile(path, specs, segments), "CreateFile " + path);
                if (lower != path && symlink(Path.GetFileName(path), lower) != 0)
                {
                    throw new IOException("Could not link " + lower);
                }
            }
        }

        private static IZalveroCommonObject Fill(IZalveroCommonObject record, string[] column)
        {
            foreach (string pair in column.Skip(1))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                short field = record.tFieldByName(nameValue[0].Trim());
                if (field < 0)
                {
                    throw new InvalidDataException(record.GetType().Name + " has no field " + nameValue[0]);
                }
                // $HOST stands for this machine's name, as services look themselves up by it.
                record.tSetFieldValue(field, nameValue[1].Trim().Replace("$HOST", System.Net.Dns.GetHostName()));
            }
            return record;
        }

        // The lines of a layout file that are not notes, cut into at most count trimmed columns.
        private static IEnumerable<string[]> Rows(string fileName, char separator, int count)
        {
            return File.ReadAllLines(fileName)
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split(new[] { separator }, count, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToArray());
        }

        private static void Check(BtrStatus status, string what)
        {
            if (status != BtrStatus.Ok)
            {
                throw new IOException(what + ": status " + (int)status);
            }
        }
    }
}
