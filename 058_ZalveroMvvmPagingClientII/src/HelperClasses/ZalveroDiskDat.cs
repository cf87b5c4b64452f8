/*
 * Loads every line of DISK.DAT from the given folder once, in the constructor, and exposes them
 * through Disk as a new string array on each read.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{
    public class ZalveroDiskDat
    {
        private ArrayList diskArrayList = new ArrayList();

        /// <summary>
        /// DISK.DAT lines the client reads: the common data folder (flag files) and the common
        /// program folder (ZalveroDown.Exe).
        /// </summary>
        public enum DiskFile
        {
            ZalveroPath = 15,
            ZalveroExePath = 16
        }

        public Array Disk
        {
            get { return (string[])diskArrayList.ToArray(typeof(string)); }
        }

        public ZalveroDiskDat(string callingSystemDirectory)
        {
            ReadDiskDat(callingSystemDirectory);
        }

        private void ReadDiskDat(string callingSystemDirectory)
        {
            diskArrayList.Clear();

            // This empty first entry shifts the list so index n holds line n of the file, which
            // lets the DiskFile values 15 and 16 be used directly as indexes.
            diskArrayList.Add("");

            if (!callingSystemDirectory.EndsWith("\\"))
            {
                callingSystemDirectory += "\\";
            }
            // FileMode.Open throws if DISK.DAT is absent, so the constructor fails. FileShare.Read
            // lets other readers open the file meanwhile.
            FileStream inFile = new FileStream(callingSystemDirectory + "DISK.DAT", FileMode.Open, FileAccess.Read, FileShare.Read);

            StreamReader streamReader = new StreamReader(inFile, Encoding.UTF8);

            string line = string.Empty;

            streamReader.BaseStream.Seek(0, SeekOrigin.Begin);

            while (streamReader.Peek() > -1)
            {
                line = streamReader.ReadLine().ToString();
                diskArrayList.Add(line);
            }

            inFile.Flush();
            inFile.Close();
            streamReader.Close();

            inFile = null;
            streamReader = null;
        }
    }
}
