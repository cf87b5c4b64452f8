/*
 * P/Invoke bindings for zlib. The ref length passes the destination capacity in and receives the
 * bytes written. Each call returns zlib's status code.
 */
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/// <summary>
	/// wrapper class for the zlib compression library.
	/// </summary>
	public class Zlib
	{
		[DllImport("zlib.dll", EntryPoint="compress", SetLastError=true)]
		public static extern int compress(byte[] dest, ref int dest_length, byte[] src, int src_length);

		[DllImport("zlib.dll", EntryPoint="uncompress", SetLastError=true)]
		public static extern int uncompress(byte[] result, ref int result_length, byte[] src, int src_length); 
	}
}
