using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Common.QuasaLin
{
    /// <summary>
    /// This class determines the IP address and mask of the machine it is running on and returns it as a string.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E367E08E-B382-4A95-AB58-AE37192B64BE")]
    [ComVisible(true)]
    public class ZalveroNetworkHelper
    {
        /// <summary>
        /// This method gets subnet mask and network IP address of the machine that aspnet_wp.exe is running on in string format.
        /// </summary>
        /// <returns>
        /// The IP address and associated subnet mask.
        /// </returns>
        public string GetLocalIPAddressList()
        {
            string intermediateIPv4 = string.Empty;
            string ipv4 = string.Empty;

            string subnet = string.Empty;
            string description = string.Empty;
            string networkInterfaceType = string.Empty;
            string physicalAddress = string.Empty;

            string gatewayAddress = string.Empty;
            string macAddress = string.Empty;
            string linkSpeedMbps = string.Empty;
            string receiveBandwidth = string.Empty;
            string transmitBandwidth = string.Empty;
            string macIpv4Address = string.Empty;
            string linkStatus = string.Empty;
            string duplexMode = string.Empty;

            int key = 0;

            // Output is this fixed two-line header, then one line per non-loopback unicast address
            // with 13 pipe-separated fields, in the order built below.
            string value = "[DOL02      |        NN2]" + Environment.NewLine + "13" + Environment.NewLine;

            foreach (NetworkInterface intf in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Always getting the first gateway address for now.
                GatewayIPAddressInformation gatewayInfo = (from gate in intf.GetIPProperties().GatewayAddresses select gate).FirstOrDefault();

                description = intf.Description;
                networkInterfaceType = intf.NetworkInterfaceType.ToString();
                physicalAddress = intf.GetPhysicalAddress().ToString();
                // gatewayAddress is only assigned when the interface has a gateway. An interface
                // without one reports an empty gateway.
                gatewayAddress = string.Empty;
                if (gatewayInfo != null)
                {
                    gatewayAddress = gatewayInfo.Address.ToString();
                }

                // Not implemented
                macAddress = "Not Implemented";
                linkSpeedMbps = "Not Implemented";
                receiveBandwidth = "Not Implemented";
                transmitBandwidth = "Not Implemented";
                macIpv4Address = "Not Implemented";
                linkStatus = "Not Implemented";
                duplexMode = "Not Implemented";


                foreach (UnicastIPAddressInformation ipInfo in intf.GetIPProperties().UnicastAddresses)
                {
                    //Not being picky here since we are on Windows based platform
                    if (!IPAddress.IsLoopback(ipInfo.Address))
                    {
                        intermediateIPv4 = ipInfo.Address.ToString();

                        // IPv6 addresses print with a scope suffix, e.g. "fe80::1%12" becomes
                        // "fe80::1". Text without "%" is used as it is.
                        if (intermediateIPv4.Contains("%"))
                        {
                            ipv4 = intermediateIPv4.Remove(intermediateIPv4.LastIndexOf("%"));
                        }
                        else
                        {
                            ipv4 = intermediateIPv4;
                        }

                        subnet = ipInfo.IPv4Mask.ToString();

                        // Entries are separated, not terminated: the header already ends in a
                        // newline, and the last entry has none after it.
                        if (key > 0)
                        {
                            // insert a newline between sections so string builder does the right thing.
                            value = value + Environment.NewLine;
                        }
                        // key only counts entries written so far, to decide whether a separator is
                        // needed.
                        key++;

                        value = value + ipv4 +
                                "|" + subnet +
                                "|" + description +
                                "|" + networkInterfaceType +
                                "|" + physicalAddress +
                                "|" + gatewayAddress +
                                "|" + macAddress +
                                "|" + linkSpeedMbps +
                                "|" + receiveBandwidth +
                                "|" + transmitBandwidth +
                                "|" + macIpv4Address +
                                "|" + linkStatus +
                                "|" + duplexMode;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// This method gets the link-local IP address of the machine that aspnet_wp.exe is running on in string format.
        /// </summary>
        /// <returns>
        /// The last link-local IP address found
        /// </returns>
        public string GetLocalIPv6Address()
        {
            string intermediateIPv6 = string.Empty;
            string ipv6 = string.Empty;
            string presumptiveIPv6 = string.Empty;

            // Later matches overwrite earlier ones, so the last link-local address across all
            // interfaces is the one returned.
            foreach (NetworkInterface intf in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ipInfo in intf.GetIPProperties().UnicastAddresses)
                {
                    if (ipInfo.Address.AddressFamily == AddressFamily.InterNetworkV6 && ipInfo.Address.IsIPv6LinkLocal)
                    {
                        //Not being picky here since we are on Windows based platform
                        if (!IPAddress.IsLoopback(ipInfo.Address))
                        {
                            intermediateIPv6 = ipInfo.Address.ToString();
                            // A text form with "." is kept only as a fallback and is used when no
                            // plain link-local address turns up.
                            if (intermediateIPv6.Contains("."))
                            {
                                // Hack to get by if address not returned in correct format.
                                presumptiveIPv6 = intermediateIPv6;
                            }
                            else if (intermediateIPv6.Contains("%"))
                            {
                                // Strip the scope id, e.g. "fe80::1%12" becomes "fe80::1".
                                ipv6 = intermediateIPv6.Remove(intermediateIPv6.LastIndexOf("%"));
                            }
                            else
                            {
                                ipv6 = intermediateIPv6;
                            }
                        }
                    }
                }
            }

            // If it didn't get set, use the presumptive value
            if (ipv6 == string.Empty)
            {
                // If neither kind was found, this stays empty.
                ipv6 = presumptiveIPv6;
            }

            return ipv6;
        }

        /// <summary>
        /// This method gets the IPv4 Citrix Virtual IP address of the machine that aspnet_wp.exe is running on in string format.
        /// </summary>
        /// <returns>
        /// The Citrix virtual IPv4 address, or an empty string
        /// </returns>
        public string GetCitrixVirtualIPv4Address()
        {
            string intermediateIPv4 = string.Empty;
            string ipv4 = string.Empty;
            int citrixUdpPortNumber = 20000;

            // If not in a Citrix environment, don't change anything. used later to detect what environment you are in.
            try
            {
                // Binding the fixed port 20000 throws if it is already in use. The catch then
                // returns an empty string.
                UdpClient udpCitrixClientToGetCitrixVirtualIP = new UdpClient(citrixUdpPortNumber);
                intermediateIPv4 = udpCitrixClientToGetCitrixVirtualIP.Client.LocalEndPoint.ToString();
                if (intermediateIPv4.Contains(":"))
                {
                    ipv4 = intermediateIPv4.Remove(intermediateIPv4.LastIndexOf(":"));
                }
                else
                {
                    ipv4 = intermediateIPv4;
                }
                // Closing releases port 20000 so a later call can bind it again.
                udpCitrixClientToGetCitrixVirtualIP.Close();

            }
            catch
            {
                //just return empty string
            }

            return ipv4;
        }

    }
}
