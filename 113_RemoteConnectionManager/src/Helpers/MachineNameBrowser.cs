/*
 * Lists the names of workstations and servers visible on the network by calling the Windows
 * NetServerEnum function at information level 100 and reading the returned buffer as an array of
 * _SERVER_INFO_100 records. A failed call yields a one-element array holding "None Found", which
 * IPBrowser.GetAllIP recognises, case-insensitively, and answers by resolving an empty host name.
 * An exception shows a message box and yields null. The native buffer is released in a finally
 * block on every path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RemoteConnectionManager.Helpers
{
    internal static class MachineNameBrowser
    {
        /// <summary>
        /// Sequential layout keeps the fields in the order of the native level-100 record so
        /// PtrToStructure can read each entry directly from the buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct _SERVER_INFO_100
        {
            internal int sv100_platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            internal string sv100_name;
        }

        [DllImport("Netapi32", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurityAttribute]
        public static extern int NetServerEnum(
            string ServerName, // must be null
            int dwLevel,
            ref IntPtr pBuf,
            int dwPrefMaxLen,
            out int dwEntriesRead,
            out int dwTotalEntries,
            int dwServerType,
            string domain, // null for login domain
            out int dwResumeHandle
            );

        [DllImport("Netapi32", SetLastError = true), SuppressUnmanagedCodeSecurityAttribute]
        public static extern int NetApiBufferFree(
            IntPtr pBuf);

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string[] getNetworkComputers()
        {
            // Minus one asks the function to allocate a buffer large enough for all entries in one
            // call, so no resume loop is needed.
            const int MAX_PREFERRED_LENGTH = -1;
            int SV_TYPE_WORKSTATION = 1;
            int SV_TYPE_SERVER = 2;
            IntPtr buffer = IntPtr.Zero;
            IntPtr tmpBuffer = IntPtr.Zero;
            int entriesRead = 0;
            int totalEntries = 0;
            int resHandle = 0;
            int sizeofINFO = Marshal.SizeOf(typeof(_SERVER_INFO_100));

            try
            {
                // The server type argument ORs the two flags, 1 | 2 = 3, so both workstations and
                // servers are returned.
                int ret = NetServerEnum(null, 100, ref buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries, SV_TYPE_WORKSTATION | SV_TYPE_SERVER, null, out resHandle);
                if (ret == 0)
                {
                    string[] strParents = new string[entriesRead];

                    for (int i = 0; i < entriesRead; i++)
                    {      
                        // Entry i starts i * sizeofINFO bytes past the buffer start; converting
                        // through ToInt64 keeps the address arithmetic correct in a 64-bit
                        // process.
                        _SERVER_INFO_100 svrInfo = (_SERVER_INFO_100)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * sizeofINFO), typeof(_SERVER_INFO_100));
                        strParents[i] = svrInfo.sv100_name;
                    }

                    return strParents;
                }
                else
                {
                    return new string[] { "None Found" };
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Problem with acessing network computers in NetworkBrowser \r\n\r\n\r\n" +ex.Message,
                    "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // Runs after the returns above as well, so the buffer is released whichever branch
                // was taken.
                NetApiBufferFree(buffer);
            }
        }
    }
}
