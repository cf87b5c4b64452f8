using System;
using System.IO;
using System.Text;

namespace BtrieveConnection
{
    public class DiskDat
    {
        public DiskDat(string callingSystemDirectory)
        {
            ReadDiskDat(callingSystemDirectory);
        }

        private string mpsDataPath = string.Empty;
        private string mpsExePath = string.Empty;
        private string cmnDataPath = string.Empty;

        public string MpsExePath { get { return mpsExePath; } }
        public string MpsDataPath { get { return mpsDataPath; } }
        public string CmnDataPath { get { return cmnDataPath; } }

        private void ReadDiskDat(string callingSystemDirectory)
        {
            FileStream diskDat = null;
            try
            {
                // The directory is joined to the file name by plain concatenation, so it must end
                // with a separator: "C:\App\" gives "C:\App\DISK.DAT", while "C:\App" gives
                // "C:\AppDISK.DAT".
                diskDat = new FileStream(callingSystemDirectory + "DISK.DAT", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader diskDatReader = null;
                try
                {
                    diskDatReader = new StreamReader(diskDat, Encoding.UTF8);
                    string tempLine = string.Empty;
                    diskDatReader.BaseStream.Seek(0, SeekOrigin.Begin);
                    int lineCount = 0;
                    while (diskDatReader.Peek() > -1)
                    {
                        lineCount = lineCount + 1;
                        tempLine = diskDatReader.ReadLine().ToString();
                        switch (lineCount)
                        {
                            case 1:
                                mpsDataPath = tempLine;
                                break;
                            case 2:
                                mpsExePath = tempLine;
                                break;
                            case 15:
                                cmnDataPath = tempLine;
                                break;
                            default: break;
                        }
                    }
                    diskDat.Flush();
                }
                finally
                {
                    if (diskDatReader != null)
                    {
                        diskDatReader.Close();
                    }
                    diskDatReader = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (diskDat != null)
                {
                    diskDat.Close();
                }
                diskDat = null;
            }
        }
    }
}
