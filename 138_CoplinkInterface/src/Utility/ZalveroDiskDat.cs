/*
 * Reads every line of the DISK.DAT file in a given directory once, in the constructor, and exposes
 * them as a string array through Disk. The list starts with an empty entry so the file's first
 * line sits at index 1, the second at index 2, and so on. Dispose drops the list reference.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace Coplink_Interface.Utility
{
    public class ZalveroDiskDat : IDisposable
    {
        private bool _disposed;

        public Array Disk
        {
            get
            {
                // ArrayList.ToArray builds a new array on every read, so a caller can change the
                // returned array without altering the stored lines.
                return (string[])diskArrayList.ToArray(typeof(string));
            }
        }

        private ArrayList diskArrayList = new ArrayList();

        public ZalveroDiskDat(string callingSystemDirectory)
        {
            ReadDiskDat(callingSystemDirectory);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (diskArrayList != null)
                    {
                        diskArrayList = null;
                    }
                }
                _disposed = true;
            }
        }

        private void ReadDiskDat(string callingSystemDirectory)
        {
            // Clear Array List
            diskArrayList.Clear();
            // Placeholder at index 0, so line n of the file (counting from 1) ends up at index n.
            diskArrayList.Add("");

            // Make Sure System Path Ended with Slash
            if (!callingSystemDirectory.EndsWith(@"\"))
            {
                callingSystemDirectory += @"\";
            }

            // Opened read-only and shared for reading; FileMode.Open throws if DISK.DAT does not
            // exist, and that exception leaves the constructor.
            using (var sr = new StreamReader(new FileStream(callingSystemDirectory + @"DISK.DAT", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
            {
                string strNext = String.Empty;

                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                // Peek returns -1 at end of stream, so the loop stops after the last line; an
                // empty file leaves only the placeholder in the list.
                while (sr.Peek() > -1)
                {
                    strNext = sr.ReadLine().ToString();
                    diskArrayList.Add(strNext);
                }
            }
        }
    }
}
