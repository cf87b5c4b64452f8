using System;
using System.Net;

namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/// <summary>
	/// This class is matches the IPEndPoint class in the .NET Compact Framework.  
	/// It is used to get the IPAddress's of all the network adapters in the system
	/// </summary>
	public class EndPoints
	{
		/// <summary>
		/// Gets the local end points
		/// </summary>
		/// <returns>a list of IPAddresses</returns>
		public static IPAddress[] GetLocalEndPoints()
		{
			IPHostEntry ie = Dns.GetHostEntry(Dns.GetHostName());
			if(ie == null)
			{
				throw new Exception("null DNS return");
			}
			return ie.AddressList;
		}

		/// <summary>
		/// gets the first local endpoint
		/// </summary>
		public static IPAddress GetFirst()
		{
			IPAddress[] list = GetLocalEndPoints();
			if(list.Length >= 1)
				return list[0];
			else
				return null;

		}
		
		/// <summary>
		/// Gets the local endpoint (IP address) that begins with the "mask" characters
		/// </summary>
		/// <param name="mask">mask to get a match on</param>
		/// <returns>null if no match, the IP Address otherwise</returns>
		public static IPAddress GetMatchingLocalEndPoint(string mask)
		{
			IPAddress ret = null;
			IPHostEntry ie = Dns.GetHostEntry(Dns.GetHostName());
			if(ie == null)
			{
				throw new Exception("null DNS return");
			}
			for(int i=0, len=ie.AddressList.Length; i<len; i++)
			{
				IPAddress next = ie.AddressList[i];
				if(next.ToString().IndexOf(mask)==0)
				{
					ret = next;
					break;
				}
			}
			return ret;
		}

	}
}
