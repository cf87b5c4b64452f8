/*
 * Reads the link timestamp from the PE header of an assembly's loaded manifest module and returns
 * it as a date in the given time zone, or in local time when none is passed.
 */
namespace Zalvero.Mvvm.Paging.ClientII
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	static class Utils
	{
		public static DateTime GetLinkerDateTime(this Assembly assembly, TimeZoneInfo tzi = null)
		{
			Module module = assembly.ManifestModule;
			IntPtr hINSTANCE = Marshal.GetHINSTANCE(module);
			// GetHINSTANCE yields -1 for a module that has no native image handle, so there is no
			// header to read.
			if (hINSTANCE == (IntPtr)(-1)) { throw new Exception("Failed to get HINSTANCE."); }

			// Offset to file header
			int hdrOffset = Marshal.ReadInt32(hINSTANCE, 60);
			
			// Here is the 32-bit integer
			int secondsSince1970 = Marshal.ReadInt32(hINSTANCE, hdrOffset + 8);
			DateTime epoch1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			DateTime utcDateTime = epoch1970.AddSeconds(secondsSince1970);
			DateTime localDateTime = TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, tzi ?? TimeZoneInfo.Local);
			return localDateTime;
		}
	}
}
