using System.IO;

namespace QuaveVik.Zalvero.Cad2Cad.Server
{
    /// <summary>
    /// File helpers of the main window (renames the shipped default settings file on first run).
    /// </summary>
    public static class ExtendedMethod
    {
        public static void Rename(this FileInfo file, string newName)
        {
            file.MoveTo(Path.Combine(file.DirectoryName, newName));
        }
    }

    /// <summary>
    /// DISK.DAT lines the system settings record as the API's data, department file and program
    /// folders.
    /// </summary>
    public static class FileName
    {
        public const int DIR_HOME = 1;
        public const int DIR_EXE = 2;
        public const int DIR_DEP_FILES = 1;
    }
}
