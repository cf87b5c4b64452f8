/*
 * Reads every line of DISK.DAT in the given directory into a list, with an empty entry first so
 * that disk N sits at index N. Disk returns those entries as a string array. Unlike the QuasaLin
 * loader, this one keeps every line with no 50-line limit and does not normalise paths.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace JalraNia
{
    public class ZalveroDiskDat
    {
        ArrayList diskArrayList;
        public System.Array Disk
        {
            get
            {
                // Copies the list into a new string[] on every read, so changing the returned
                // array does not change the stored list.
                return (string[])diskArrayList.ToArray(typeof(string));
            }
        }

        public ZalveroDiskDat(string callingSystemDirectory)
        {
            diskArrayList = new ArrayList();

            ReadDiskDat(callingSystemDirectory);
        }

        private void ReadDiskDat(string callingSystemDirectory)
        {
            diskArrayList.Clear();
            // The placeholder at index 0 makes disk numbers match indexes, and it is the only
            // entry left when reading fails.
            diskArrayList.Add("");

            try
            {
                // A null directory throws here inside the try, and the catch below discards it, so
                // Disk then holds only the empty entry.
                if (!callingSystemDirectory.EndsWith("\\"))
                {
                    callingSystemDirectory += "\\";
                }
                FileStream stream = new FileStream(
                    callingSystemDirectory + "DISK.DAT", FileMode.Open,
                    FileAccess.Read, FileShare.Read);
                StreamReader sReader = new StreamReader(stream, System.Text.Encoding.UTF8);
                string filePath = string.Empty;
                sReader.BaseStream.Seek(0, SeekOrigin.Begin);

                // Peek returns -1 at end of stream, so every remaining line is added, including
                // blank ones, which are stored as empty strings.
                while (sReader.Peek() > -1)
                {
                    filePath = sReader.ReadLine().ToString();
                    diskArrayList.Add(filePath);
                }
                stream.Flush();
                stream.Close();
                stream = null;
                sReader.Close();
                sReader = null;
            }
            catch (Exception ex)
            {
            }
        }
    }
}
