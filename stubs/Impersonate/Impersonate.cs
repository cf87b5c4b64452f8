// Stand-in for the Impersonate helper library that 101's Form1 names (Impersonate.Impersonate.LogonAs,
// ProviderEnums), outside code that is not in the repo: logs a user on through Win32 LogonUser and
// impersonates them. Windows only: under Mono there is no advapi32, LogonAs throws, and Form1.LogonAs
// logs that and answers false.
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Impersonate
{
	public enum ProviderEnums
	{
		LOGON32_LOGON_INTERACTIVE = 2
	}

	public class Impersonate
	{
		private const int LOGON32_PROVIDER_DEFAULT = 0;
		private WindowsImpersonationContext m_context;

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool LogonUser(string user, string domain, string password, int logonType, int provider, out IntPtr token);

		[DllImport("kernel32.dll")]
		private static extern bool CloseHandle(IntPtr handle);

		public bool LogonAs(string userName, string domain, string password, ProviderEnums logonType)
		{
			IntPtr token;
			if (!LogonUser(userName, domain, password, (int)logonType, LOGON32_PROVIDER_DEFAULT, out token))
			{
				return false;
			}
			m_context = new WindowsIdentity(token).Impersonate();
			CloseHandle(token);
			return true;
		}
	}
}
