using System;
using System.Runtime.CompilerServices;

using System.Net;
using System.Net.Sockets;

namespace RemoteConnectionManager.Helpers
{
    static class IPBrowser
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string[] GetAllIP(params string[] args)
        {
            string strHostName = string.Empty;

            // args must not be null; only the first element is read.
            if (args.Length == 0)
            {
                // Getting Ip address of local machine...
                // First get the host name of local machine.
                strHostName = Dns.GetHostName();
            }
            else if (args[0].ToUpper() == "NONE FOUND")
            {
                strHostName = string.Empty;
            }
            else
            {
                strHostName = args[0];
            }
            
            // Then using host name, get the IP address list..
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            // The list can mix IPv4 and IPv6 entries. Each one is returned in its text form, in
            // resolver order.
            IPAddress[] addr = ipEntry.AddressList;
            string[] arr = new string[addr.Length];
            int i = 0;

            foreach (IPAddress address in addr)
            {
                arr[i] = address.ToString();
                i++;
            }

            return arr;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string[] GetAllIP()
        {
            string strHostName = string.Empty;

            // Getting Ip address of local machine...
            // First get the host name of local machine.
            strHostName = Dns.GetHostName();


            // Then using host name, get the IP address list..
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] addr = ipEntry.AddressList;
            string[] arr = new string[addr.Length];
            int i = 0;

            foreach (IPAddress address in addr)
            {
                arr[i] = address.ToString();
                i++;
            }

            return arr;
        }
    }

}
