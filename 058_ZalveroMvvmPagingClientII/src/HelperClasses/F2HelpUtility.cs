/*
 * Keeps a copy of a help file in the Windows folder up to date and opens it in the HH help viewer.
 * IsFileUpdateRequired builds both paths and stores them in fields: the source from the 16th line
 * of DISK.DAT under the given folder plus the file name, and the target from the SystemRoot
 * variable plus the same name. UpdateFile and ShowHelp call it first whenever those fields are
 * still empty, so any of the three can be called first. A changed FileName reaches UpdateFile and
 * ShowHelp only after IsFileUpdateRequired runs again.
 */
using System;
using System.IO;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{

    public class F2HelpUtility
    {
        private string m_DiskDatPath       = string.Empty;
        private string m_HelpChapter       = string.Empty;
        private string m_HelpFileName      = "ZalveroCmn.Chm";
        private string m_PathToZalveroCmn      = string.Empty;
        private string m_ZalveroCmnPathHelpFile= string.Empty;
        private string m_WindowsPathHelpFile= string.Empty;


        public F2HelpUtility(string myDiskDatPath)
        {
            m_DiskDatPath = myDiskDatPath;
        }

        public string FileName
        {
            get { return m_HelpFileName; }
            set { m_HelpFileName = value; }
        }

        public string HelpChapter
        {
            get {return m_HelpChapter; }
            set {m_HelpChapter = value; }
        }

        /// <summary>
        /// Returns false when the source file is missing and true when only the Windows copy is
        /// missing. Otherwise it returns true only when the source's creation time is later than
        /// the copy's; for example, a source created one hour after the copy gives true.
        /// </summary>
        public bool IsFileUpdateRequired()
        {

            m_ZalveroCmnPathHelpFile = GetDiskDatLine(m_DiskDatPath, 16);

            if (! m_ZalveroCmnPathHelpFile.EndsWith("\\"))
                m_ZalveroCmnPathHelpFile += "\\";
            m_ZalveroCmnPathHelpFile += m_HelpFileName;

            // For example, C:\Windows gives C:\Windows\ZalveroCmn.Chm.
            m_WindowsPathHelpFile = Environment.GetEnvironmentVariable("SystemRoot");

            if (! m_WindowsPathHelpFile.EndsWith("\\"))
                m_WindowsPathHelpFile += "\\"; 
            m_WindowsPathHelpFile += m_HelpFileName;

            // Check if the source help file exists
            if (! File.Exists(m_ZalveroCmnPathHelpFile))
                return false;

            // Check if the HelpFile in the Windows folder doesn't exist
            else if (! File.Exists(m_WindowsPathHelpFile))
                    return true;

            // Now that we know both files exist, check the
            // file timestamps to see if we need to update
            else
            {
                DateTime dtZalveroCmnFile = File.GetCreationTime(m_ZalveroCmnPathHelpFile);
                DateTime dtWindowsFile = File.GetCreationTime(m_WindowsPathHelpFile);

                if (dtZalveroCmnFile > dtWindowsFile)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Calls IsFileUpdateRequired only to fill the paths and ignores its answer, so the copy
        /// overwrites the Windows file whenever the source exists, newer or not.
        /// </summary>
        public void UpdateFile()
        {
            if (string.IsNullOrEmpty(m_ZalveroCmnPathHelpFile))
                IsFileUpdateRequired();
            if (string.IsNullOrEmpty(m_WindowsPathHelpFile))
                IsFileUpdateRequired();

            if (! File.Exists(m_ZalveroCmnPathHelpFile))
                return;

            File.Copy(m_ZalveroCmnPathHelpFile, m_WindowsPathHelpFile,true);
        }

        /// <summary>
        /// The target is not checked for existence. A chapter is appended as "file::/chapter", e.g.
        /// "C:\Windows\ZalveroCmn.Chm::/intro.htm".
        /// </summary>
        public void ShowHelp()
        {
            if (string.IsNullOrEmpty(m_WindowsPathHelpFile))
                IsFileUpdateRequired();


            System.Diagnostics.Process helpFile = new System.Diagnostics.Process();
            helpFile.EnableRaisingEvents = false;
            helpFile.StartInfo.FileName = "HH";

            helpFile.StartInfo.Arguments = m_WindowsPathHelpFile;

            if (!string.IsNullOrEmpty(m_HelpChapter))
            {
                helpFile.StartInfo.Arguments += "::/";
                helpFile.StartInfo.Arguments += m_HelpChapter;
            }
            helpFile.Start(); 
        }


        /// <summary>
        /// Reads DISK.DAT in the given folder line by line up to lineNumber, counting from 1, and
        /// returns that line trimmed with a trailing backslash. An empty folder path or a missing
        /// file gives an empty string, while a file that is too short gives just a backslash:
        /// lineNumber 16 on a 10-line file hits the end on the 11th pass and returns a lone
        /// backslash.
        /// </summary>
        private String GetDiskDatLine(string pathDiskDat, int lineNumber)
        {
            string LineContents = string.Empty;

            if (string.IsNullOrEmpty(pathDiskDat))
                return string.Empty;

            string diskDat = pathDiskDat;

            if (! diskDat.EndsWith("\\"))
                diskDat += "\\";
            diskDat += "DISK.DAT";

            if (! File.Exists(diskDat))
                return string.Empty;

            StreamReader sr = new StreamReader(diskDat);
            for (int i = 1; i <= lineNumber; i++)
            {
                if (sr.EndOfStream)
                {
                    LineContents = string.Empty;
                    break;
                }

                LineContents = sr.ReadLine().Trim(); 
            }
            sr.Close();

            if (! LineContents.EndsWith("\\"))
                LineContents += "\\";


            return LineContents;
        }
    }
}
