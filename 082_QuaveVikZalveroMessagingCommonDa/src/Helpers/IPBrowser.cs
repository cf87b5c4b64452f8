/*
 * Lists IP addresses for the local machine or a named host, along with details for each local
 * adapter. GetAllIP resolves a host name through DNS and returns its addresses as strings.
 * GetAdapterInfo walks the unicast addresses of every network interface and wraps each IPv4 or
 * IPv6 address in an IPAddressContainer holding the mask, the adapter description and a type
 * label. GetAllIPInfo takes that list and keys it by counter strings that start at 1. Methods
 * marked Synchronized are static, so they lock on the class type and run one at a time;
 * GetIPv4NetworkInterfaces takes no lock and prints interface details to the console.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers
{
  public static class IPBrowser
  {
    /// <summary>
    /// The first argument picks the host, and any further arguments are ignored. An empty array
    /// resolves the local host name. "NONE FOUND", in any letter case, becomes an empty string,
    /// which Dns.GetHostEntry treats as the local host. A null array throws on args.Length.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static string[] GetAllIP(string[] args)
    {
      string str = string.Empty;
      if (args.Length == 0)
      {
        str = Dns.GetHostName();
      }
      else if (args[0].ToUpper() == "NONE FOUND")
      {
        str = string.Empty;
      }
      else
      {
        str = args[0];
      }
      // Resolution failures propagate to the caller. The returned strings keep the order of
      // AddressList.
      IPHostEntry hostEntry = Dns.GetHostEntry(str);
      string[] stringArray = new string[hostEntry.AddressList.Length];
      int index = 0;
      foreach (IPAddress ipAddress in hostEntry.AddressList)
      {
        stringArray[index] = ipAddress.ToString();
        ++index;
      }
      return stringArray;
    }

    /// <summary>
    /// Behaves like GetAllIP with an empty argument array: it resolves the local machine's own host
    /// name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static string[] GetAllIP()
    {
      string str = string.Empty;
      IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
      string[] stringArray = new string[hostEntry.AddressList.Length];
      int index = 0;
      foreach (IPAddress ipAddress in hostEntry.AddressList)
      {
        stringArray[index] = ipAddress.ToString();
        ++index;
      }
      return stringArray;
    }

    /// <summary>
    /// Keys follow the order GetAdapterInfo returns. For example, three addresses give keys "1",
    /// "2" and "3". With no addresses the dictionary is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static Dictionary<string, IPAddressContainer> GetAllIPInfo()
    {
      Dictionary<string, IPAddressContainer> dictionary = new Dictionary<string, IPAddressContainer>();
      int num = 0;
      List<IPAddressContainer> adapterInfo = IPBrowser.GetAdapterInfo();
      if (adapterInfo != null && adapterInfo.Count > 0)
      {
        foreach (IPAddressContainer addressContainer in adapterInfo)
        {
          ++num;
          dictionary.Add(num.ToString(), addressContainer);
        }
      }
      return dictionary;
    }

    /// <summary>
    /// Same numbering as the parameterless overload, applied to the filtered adapter list.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static Dictionary<string, IPAddressContainer> GetAllIPInfo(
      bool includeIPv6,
      NetworkInterfaceType[] excludeTypes)
    {
      Dictionary<string, IPAddressContainer> dictionary = new Dictionary<string, IPAddressContainer>();
      int num = 0;
      List<IPAddressContainer> adapterInfo = IPBrowser.GetAdapterInfo(includeIPv6, excludeTypes);
      if (adapterInfo != null && adapterInfo.Count > 0)
      {
        foreach (IPAddressContainer addressContainer in adapterInfo)
        {
          ++num;
          dictionary.Add(num.ToString(), addressContainer);
        }
      }
      return dictionary;
    }

    /// <summary>
    /// Builds one entry per IPv4 or IPv6 unicast address, not one per interface. An adapter with
    /// two IPv4 addresses therefore yields two entries that share its description. Addresses of any
    /// other family are skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static List<IPAddressContainer> GetAdapterInfo()
    {
      List<IPAddressContainer> ipAddressContainerList = new List<IPAddressContainer>();
      try
      {
        List<NetworkInterface> networkInterfaceList = new List<NetworkInterface>(NetworkInterface.GetAllNetworkInterfaces());
        if (networkInterfaceList != null)
        {
          if (networkInterfaceList.Count > 0)
          {
            foreach (NetworkInterface networkInterface in networkInterfaceList)
            {
              string subnetMask = string.Empty;
              string adapterDescription = string.Empty;
              string nicType = string.Empty;
              foreach (UnicastIPAddressInformation unicastAddress in networkInterface.GetIPProperties().UnicastAddresses)
              {
                if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                  adapterDescription = networkInterface.Description;
                  nicType = networkInterface.NetworkInterfaceType.ToString() + " [ IPv4 ]";
                  // IPv4Mask can be null, and it is then stored as an empty string rather than
                  // left null.
                  subnetMask = unicastAddress.IPv4Mask == null ? string.Empty : unicastAddress.IPv4Mask.ToString();
                  ipAddressContainerList.Add(new IPAddressContainer(unicastAddress.Address.ToString(), subnetMask, adapterDescription, nicType));
                }
                else if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetworkV6)
                {
                  adapterDescription = networkInterface.Description;
                  nicType = networkInterface.NetworkInterfaceType.ToString() + " [ IPv6 ]";
                  // IPv6 entries always get an empty mask; the prefix length is not recorded.
                  subnetMask = string.Empty;
                  ipAddressContainerList.Add(new IPAddressContainer(unicastAddress.Address.ToString(), subnetMask, adapterDescription, nicType));
                }
              }
            }
          }
        }
      }
      catch (Exception)
      {
        // The rethrow keeps the original stack trace, so enumeration failures reach the caller
        // unchanged.
        throw;
      }
      return ipAddressContainerList;
    }

    /// <summary>
    /// Works like the parameterless overload, with two filters. Interfaces whose type appears in
    /// excludeTypes contribute no addresses of either family, and IPv6 addresses are kept only when
    /// includeIPv6 is true. A null excludeTypes throws in the List constructor, before the try
    /// block.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static List<IPAddressContainer> GetAdapterInfo(
      bool includeIPv6,
      NetworkInterfaceType[] excludeTypes)
    {
      List<IPAddressContainer> ipAddressContainerList = new List<IPAddressContainer>();
      List<NetworkInterfaceType> networkInterfaceTypeList = new List<NetworkInterfaceType>(excludeTypes);
      try
      {
        List<NetworkInterface> networkInterfaceList = new List<NetworkInterface>(NetworkInterface.GetAllNetworkInterfaces());
        if (networkInterfaceList != null)
        {
          if (networkInterfaceList.Count > 0)
          {
            foreach (NetworkInterface networkInterface in networkInterfaceList)
            {
              string subnetMask = string.Empty;
              string adapterDescription = string.Empty;
              string nicType = string.Empty;
              foreach (UnicastIPAddressInformation unicastAddress in networkInterface.GetIPProperties().UnicastAddresses)
              {
                if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                  // IPv4 addresses are always considered, unless the interface type is excluded.
                  if (!networkInterfaceTypeList.Contains(networkInterface.NetworkInterfaceType))
                  {
                    adapterDescription = networkInterface.Description;
                    nicType = networkInterface.NetworkInterfaceType.ToString() + " [ IPv4 ]";
                    subnetMask = unicastAddress.IPv4Mask == null ? string.Empty : unicastAddress.IPv4Mask.ToString();
                    ipAddressContainerList.Add(new IPAddressContainer(unicastAddress.Address.ToString(), subnetMask, adapterDescription, nicType));
                  }
                }
                else if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetworkV6 & includeIPv6 && !networkInterfaceTypeList.Contains(networkInterface.NetworkInterfaceType))
                {
                  // Reached only when the address is IPv6, includeIPv6 is true and the type is not
                  // excluded. The single & evaluates both sides but gives the same result as &&.
                  adapterDescription = networkInterface.Description;
                  nicType = networkInterface.NetworkInterfaceType.ToString() + " [ IPv6 ]";
                  subnetMask = string.Empty;
                  ipAddressContainerList.Add(new IPAddressContainer(unicastAddress.Address.ToString(), subnetMask, adapterDescription, nicType));
                }
              }
            }
          }
        }
      }
      catch (Exception)
      {
        throw;
      }
      return ipAddressContainerList;
    }

    /// <summary>
    /// Prints a host.domain header, then a block for each interface that reports IPv4 support. It
    /// returns only the interfaces whose IPv4 properties are non-null, in enumeration order.
    /// </summary>
    public static List<NetworkInterface> GetIPv4NetworkInterfaces()
    {
      NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
      List<NetworkInterface> networkInterfaceList = new List<NetworkInterface>();
      IPGlobalProperties iPglobalProperties = IPGlobalProperties.GetIPGlobalProperties();
      Console.WriteLine("IPv4 interface information for {0}.{1}", iPglobalProperties.HostName, iPglobalProperties.DomainName);
      Console.WriteLine();
      foreach (NetworkInterface networkInterface in allNetworkInterfaces)
      {
        if (networkInterface.Supports(NetworkInterfaceComponent.IPv4))
        {
          Console.WriteLine(networkInterface.Description);
          // Underlines the description with '=' characters of the same length. For example, a
          // 12-character description gets 12 '='.
          Console.WriteLine(string.Empty.PadLeft(networkInterface.Description.Length, '='));
          IPv4InterfaceProperties iPv4Properties = networkInterface.GetIPProperties().GetIPv4Properties();
          // An interface that claims IPv4 support but has no IPv4 properties is reported on the
          // console and left out of the returned list.
          if (iPv4Properties == null)
          {
            Console.WriteLine("No IPv4 information is available for this interface.");
            Console.WriteLine();
          }
          else
          {
            networkInterfaceList.Add(networkInterface);
            Console.WriteLine("  Index ............................. : {0}", iPv4Properties.Index);
            Console.WriteLine("  MTU ............................... : {0}", iPv4Properties.Mtu);
            Console.WriteLine("  APIPA active....................... : {0}", iPv4Properties.IsAutomaticPrivateAddressingActive);
            Console.WriteLine("  APIPA enabled...................... : {0}", iPv4Properties.IsAutomaticPrivateAddressingEnabled);
            Console.WriteLine("  Forwarding enabled................. : {0}", iPv4Properties.IsForwardingEnabled);
            Console.WriteLine("  Uses WINS ......................... : {0}", iPv4Properties.UsesWins);
            Console.WriteLine();
          }
        }
      }
      return networkInterfaceList;
    }
  }
}
