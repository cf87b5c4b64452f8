/*
 * Picks one link-local IPv6 address of this machine from all network interfaces. Addresses whose
 * text has no dot take priority, and one with a dot is used only when no other is found.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;


namespace QuaveVik.Zalvero.Common
{
    public class ZalveroNetworkHelper
    {
        /// <summary>
        /// Returns an empty string when no interface has a non-loopback link-local IPv6 address.
        /// Each later match overwrites the earlier one, so the last interface in enumeration order
        /// wins.
        /// </summary>
        public string GetLocalIPv6Address()
        {
            string ipv6Address  = string.Empty;
            string ipAddress    = string.Empty;
            string localAddress = string.Empty;
            
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        if (ip.Address.IsIPv6LinkLocal && !IPAddress.IsLoopback(ip.Address))
                        {
                            // Link-local addresses usually print with a scope id, such as
                            // fe80::1%3, and that suffix is kept in the result.
                            ipAddress = ip.Address.ToString();

                            if (ipAddress.Contains("."))
                            {
                                //toss out the fake IPv6 addresses
                                localAddress = ipAddress;
                            }
                            else
                            {
                                ipv6Address  = ipAddress;
                            }
                        }
                    }
                }
            }

            // The dotted address is used only as a fallback, when no dot-free address was seen.
            if (ipv6Address == string.Empty)
            {
                ipv6Address = localAddress;
            }

            return ipv6Address;
        }
    }
}
