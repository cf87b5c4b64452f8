using System;
using System.Net;

namespace QuaveVik.Zalvero.Common
{
  /// <summary>
  /// Names of this machine and of the user signed on to it, as the login and status records keep
  /// them.
  /// </summary>
  public class NetworkHelper
  {
    public static string GetLocalHostName()
    {
      return Dns.GetHostName();
    }

    public static string GetWindowsLogonName()
    {
      return Environment.UserName;
    }
  }
}
