/*
 * Converts a path on a mapped network drive letter into its UNC form with the Windows
 * WNetGetConnection call, and leaves any other path unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.InstallationConfig
{
    public static class MappedDriveResolver
    {
        [DllImport("mpr.dll", EntryPoint = "WNetGetConnection", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)] string localName, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName, ref int length); 

        public static string GetUNCPath(string originalPath)
        {
            StringBuilder UNCPath = new StringBuilder(512);
            int remoteNameLength = UNCPath.Capacity;
            
            // Needs a letter, a colon and at least one more character, so "Z:" alone or a relative
            // path is returned as is.
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                char c=originalPath[0];
                if (((c >= 'a') && (c <= 'z')) ||
                    ((c >= 'A') && (c <= 'Z')))
                {
                    // Zero means the drive is mapped and UNCPath now holds its share name.
                    if (WNetGetConnection(originalPath.Substring(0, 2), UNCPath, ref remoteNameLength) == 0)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(originalPath);
                        // Example: with Z: mapped to \\srv\share, Z:\data\x gives dir data\x and
                        // the result \\srv\share\data\x.
                        string dir = Path.GetFullPath(originalPath).Substring(Path.GetPathRoot(originalPath).Length);
                        return Path.Combine( UNCPath.ToString().TrimEnd(new char[] { }), dir);
                    }
                    else
                    {
                        return originalPath;
                    }
                }
            }
            
            return originalPath;
        }
    }
}
