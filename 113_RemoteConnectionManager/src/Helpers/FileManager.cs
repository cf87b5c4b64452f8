using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;


namespace RemoteConnectionManager.Helpers
{
    /// <summary>
    /// Every method is Synchronized on a static class, so all calls lock the same type object and
    /// run one at a time across threads.
    /// </summary>
    static class FileManager
    {
        /// <summary>
        /// Gets a list of filenames in a given folder
        /// </summary>
        /// <param name="directory">path of folder to search</param>
        /// <returns>an array of filenames in the given folder</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static FileInfo[] GetFilenames(string directory)
        {
            DirectoryInfo di = new DirectoryInfo(directory);
            return di.GetFiles();
        }

        /// <summary>
        /// Copys a file from a non secure to a secure folder
        /// </summary>
        /// <param name="sourcePath">path of source file</param>
        /// <param name="destinationPath">path of destination file</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void CopyFile(string sourcePath, string destinationPath)
        {
            // Any exception is passed on to the caller.
            try
            {
                // before copy make sure the file doesn't exist in both folders
                // if it does, notify the user then delete the secure file
                bool destExists = File.Exists(destinationPath);

                if (destExists && File.Exists(sourcePath))
                {
                    // don't show the pop up if the the last four characters are 'Temp'
                    int lastSlash = destinationPath.LastIndexOf("\\");
                    // This checks the four characters before the last backslash, which is the end
                    // of the folder name, and ignores case. For "C:\Temp\a.txt", lastSlash is 7
                    // and Substring(3,4) is "TEMP", so no popup appears. A folder such as "MyTemp"
                    // also matches. lastSlash < 4 keeps Substring from going out of range.
                    if (lastSlash > 0 && (lastSlash < 4 || destinationPath.Substring(lastSlash - 4, 4).ToUpper() != "TEMP"))
                    {
                        // The popup only informs the user; the overwrite goes ahead anyway. It is
                        // modal and the type lock is held meanwhile, so other FileManager calls
                        // wait until it is dismissed.
                        System.Windows.Forms.MessageBox.Show("The file \n\n" + destinationPath + " already exists\n\nand will be overwritten");
                    }

                    // The two-argument File.Copy throws when the target exists, so the target is
                    // removed first.
                    FileManager.DeleteFile(destinationPath);
                }

                // make sure the source file exists
                if (File.Exists(sourcePath))
                {
                    //copy the file
                    File.Copy(sourcePath, destinationPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes one secure file
        /// </summary>
        /// <param name="path">path of secure file to delete</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void DeleteFile(string path)
        {
            // A missing file is a no-op. Other failures propagate, and CopyFile and MoveFile
            // pass them on.
            if (File.Exists(path))
            {
                // Delete the file
                File.Delete(path);
            }
        }

        /// <summary>
        /// moves a securefile to a non-secure folder
        /// </summary>
        /// <param name="sourceFileName">path of source file</param>
        /// <param name="destinationFileName">path of destination file</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void MoveFile(string sourceFileName, string destinationFileName)
        {
            // Any exception is passed on to the caller.
            try
            {
                // before move make sure the file doesn't exist in both folders
                // if it does, notify the user then delete the file in the non-secure folder
                bool destExists = File.Exists(destinationFileName);

                if (destExists && File.Exists(sourceFileName))
                {
                    // don't show the pop up if the the last four characters are 'Temp'
                    int lastSlash = destinationFileName.LastIndexOf("\\");
                    // This uses the same folder-name check as CopyFile: no popup when the
                    // destination folder name ends in "Temp", ignoring case.
                    if (lastSlash > 0 && (lastSlash < 4 || destinationFileName.Substring(lastSlash - 4, 4).ToUpper() != "TEMP"))
                    {
                        System.Windows.Forms.MessageBox.Show("The file \n\n" + destinationFileName + " already exists\n\nand will be overwritten");
                    }

                    // File.Move throws when the destination exists, so the destination is deleted
                    // first.
                    FileManager.DeleteFile(destinationFileName);
                }

                // make sure the source file exists
                if (File.Exists(sourceFileName))
                {
                    //move the file
                    File.Move(sourceFileName, destinationFileName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// creates a folder
        /// </summary>
        /// <param name="directory">the path of the folder to create</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void CreateDirectory(string directory)
        {
            // This creates any missing parent folders and does nothing if the folder already
            // exists.
            Directory.CreateDirectory(directory);
        }

		/// <summary>
		/// moves a directory
		/// </summary>
		/// <param name="sourceDirectory">original path</param>
		/// <param name="destinationDirectory">new path location</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void MoveDirectory(string sourceDirectory, string destinationDirectory)
        {
            // Directory.Move throws if the destination already exists. Exceptions are not caught
            // here.
            Directory.Move(sourceDirectory, destinationDirectory);
        }
        
        /// <summary>
        /// deletes a directory
        /// </summary>
        /// <param name="path">path of directory to delete</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void DeleteDirectory(string path)
        {
            // A non-recursive delete throws if the folder still holds files or subfolders.
            Directory.Delete(path);
        }

		/// <summary>
		/// deletes a directory
		/// </summary>
		/// <param name="path">path of directory to delete</param>
		/// <param name="recursive">determines if subfolders and files are deleted as well</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void DeleteDirectory(string path, bool recursive)
        {
            Directory.Delete(path, recursive);
        }
    }
}
