using System;
using System.Net;
using System.Net.Sockets;

namespace Melvato.Lib.Helpers
{
    public class NetworkUtilities
    {
        /// <summary>
        /// This requires internet to determine local ip, so won't work properly for a device not connected to internet.  Consider overriding with a known IP if possible
        /// </summary>
        /// <returns></returns>
        public static IPAddress GetLocalIPv4AddressRequiresInternet()
        {
            // Stays IPAddress.None when the socket call fails with a SocketException.
            var result = IPAddress.None;
            try
            {
                // Connecting a UDP socket sends no packets. It only makes the OS choose the route
                // and the local address for that destination.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    //Internet connection required.
                    socket.Connect("8.8.8.8", 65530);
                    if (!(socket.LocalEndPoint is IPEndPoint ipEndPoint))
                        throw new InvalidOperationException($"Error occurred casting {socket.LocalEndPoint} to {nameof(IPEndPoint)}");
                    result = ipEndPoint.Address;
                }
            }
            catch (SocketException) { }
            return result;
        }
    }
}
