/*
 * Manages Windows services for the installer side of the program. It reads service state, path,
 * version and display name from the Service Control Manager and the registry, and starts or stops
 * services one at a time or by name prefix and suffix. It runs msiexec to install or remove
 * packages and changes a service's logon account through WMI. Start and stop block the calling
 * thread, polling once a second until the wanted state or a timeout. UpdateServiceLoginCredentials
 * chains IsServiceInstalled, StopService and StartService, so the service is down while its
 * account changes.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;


namespace QuaveVik.Zalvero.Common
{
    public class ServiceHelper : IDisposable
    {
        private bool _disposed;

        public ServiceHelper()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }


        /// <summary>
        /// Returns the controller status name, such as "Running" or "Stopped". Any failure, such as
        /// an unknown service or an unreachable machine, gives an empty string instead of an
        /// exception.
        /// </summary>
        public string GetServiceStatus(string machineName, string serviceName)
        {
            machineName = machineName.Trim();
            serviceName = serviceName.Trim();
            try
            {
                using (var sc = new ServiceController(serviceName, machineName))
                {
                    ServiceControllerStatus status = sc.Status;
                    return status.ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Derives a status from a heartbeat timestamp rather than from the Service Control
        /// Manager. Only when both strings are empty is "Stopped" returned directly. If just one is
        /// empty, both still go to DateTimeHelper.ConvertZalveroDate.
        /// </summary>
        public string GetServiceStatus(string lastAccessDate, string lastAccessTime, DateTime currentDateTime)
        {
            if (string.IsNullOrEmpty(lastAccessDate) && string.IsNullOrEmpty(lastAccessTime))
            {
                return "Stopped";
            }

            DateTime lastAccessDateTime = DateTimeHelper.ConvertZalveroDate(lastAccessDate, lastAccessTime);
            TimeSpan elapsed = currentDateTime - lastAccessDateTime;
            // 120000 ms is two minutes. With a last access at 10:00:00, a current time of 10:01:59
            // gives "Running" and 10:02:01 gives "Stopped". A last access later than the current
            // time gives a negative span and "Running".
            if (elapsed.TotalMilliseconds > 120000)
            {
                return "Stopped";
            }

            return "Running";
        }

        /// <summary>
        /// Compares two version strings component by component; falls back to string.Compare
        /// when either cannot be read as a version.
        /// </summary>
        public static int CompareVersions(string left, string right)
        {
            Version leftVersion, rightVersion;
            // Numeric comparison ranks "1.10" above "1.9". The string fallback, used when either
            // side fails to parse (say "1.2.x"), compares characters with the current culture and
            // would put "1.10" first.
            if (Version.TryParse(left, out leftVersion) && Version.TryParse(right, out rightVersion))
            {
                return leftVersion.CompareTo(rightVersion);
            }
            return string.Compare(left, right);
        }

        public string GetServiceVersion(string serviceName)
        {
            serviceName = serviceName.Trim();
            string serviceExePath = GetServicePath(serviceName);
            if (string.IsNullOrEmpty(serviceExePath) == false)
            {
                // GetServicePath has already swapped quotes for spaces and trimmed. An ImagePath
                // with command-line arguments after the executable still reaches FileVersionInfo
                // with those arguments attached.
                serviceExePath = serviceExePath.Replace('"', ' ').Trim();
                return FileVersionInfo.GetVersionInfo(serviceExePath).FileVersion;
            }

            return string.Empty;
        }

        public bool IsServiceInstalled(string serviceName)
        {
            serviceName = serviceName.Trim();

            // A service counts as installed when its key exists under CurrentControlSet\Services,
            // whatever the key contains.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + serviceName))
            {
                if (key != null)
                {
                    return true;
                }


                return false;
            }
        }

        //NOTE: each value goes in quotes, a quote inside it doubled, as msiexec reads them
        private static string QuoteForMsiexec(string value)
        {
            // For example, a"b becomes "a""b" including the outer quotes.
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Builds a command line such as `/package "C:\x.msi" /quiet USERNAME="u" PASSWORD="p"
        /// SYSTEMPATH="S"`. /quiet is added only when both user name and password are given, so
        /// without credentials msiexec runs with its normal UI.
        /// </summary>
        public bool InstallService(string msiFile, string userName, string password, string systemPath)
        {
            bool retVal = false;

            ProcessStartInfo msiOperation = new ProcessStartInfo();
            msiOperation.CreateNoWindow = true;
            msiOperation.FileName = "msiexec.exe";
            msiOperation.Arguments = "/package " + QuoteForMsiexec(msiFile);

            // Credentials are added only as a pair. A user name with an empty password adds
            // neither.
            if ((!string.IsNullOrEmpty(userName)) && (!string.IsNullOrEmpty(password)))
            {
                msiOperation.Arguments += " /quiet USERNAME=" + QuoteForMsiexec(userName) + " PASSWORD=" + QuoteForMsiexec(password);
            }

            if (!string.IsNullOrEmpty(systemPath))
            {
                msiOperation.Arguments += " SYSTEMPATH=" + QuoteForMsiexec(systemPath);
            }

            using (Process p = Process.Start(msiOperation))
            {
                // Blocks until msiexec ends. Only exit code 0 counts as success, so any non-zero
                // code returns false.
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        public bool InstallService(string msiFile, string userName, string password)
        {
            return InstallService(msiFile, userName, password, string.Empty);
        }

        /// <summary>
        /// Takes either a package path or a product code, since msiexec's /uninstall accepts both,
        /// and always runs quietly. The return value follows the same exit-code-0 rule as
        /// InstallService.
        /// </summary>
        public bool UninstallService(string msiFileOrProductCode)
        {
            bool retVal = false;

            //sample: c:\windows\system32\msiexec.exe /uninstall "c:\...ZalveroEvent1.4.a.490.x64.msi" /quiet

            ProcessStartInfo msiOperation = new ProcessStartInfo();
            msiOperation.CreateNoWindow = true;
            msiOperation.FileName = "msiexec.exe";
            msiOperation.Arguments = "/uninstall " + QuoteForMsiexec(msiFileOrProductCode) + " /quiet";

            using (Process p = Process.Start(msiOperation))
            {
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    retVal = true;
                }
            }

            return retVal;
        }


        /// <summary>
        /// Starts every service whose name has the prefix and suffix, and returns false if any of
        /// them did not end up running. With no matching service it returns true. A start timeout
        /// throws and ends the loop, leaving later services untouched.
        /// </summary>
        public bool StartServices(string serviceNamePrefix, string serviceNameSuffix)
        {
            bool retVal = true;

            //loop through the services and start
            foreach (var service in ServiceController.GetServices())
            {
                try
                {
                    // StartsWith and EndsWith are culture-sensitive and case-sensitive here. An
                    // empty prefix or suffix matches every name.
                    if (service.ServiceName.StartsWith(serviceNamePrefix) && service.ServiceName.EndsWith(serviceNameSuffix))
                    {
                        if (!StartService(service.ServiceName))
                        {
                            retVal = false;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Unlike StartServices, this returns true as soon as one matching service stops or was
        /// already stopped, and false when none match. A stop timeout throws and skips the rest.
        /// </summary>
        public bool StopServices(string serviceNamePrefix, string serviceNameSuffix)
        {
            bool retVal = false;

            //loop through the services and stop
            foreach (var service in ServiceController.GetServices())
            {
                try
                {
                    if (service.ServiceName.StartsWith(serviceNamePrefix) && service.ServiceName.EndsWith(serviceNameSuffix))
                    {
                        if (StopService(service.ServiceName))
                        {
                            retVal = true;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }

            return retVal;
        }

        public bool StartService(string serviceName)
        {
            return StartService(serviceName, 15);
        }

        /// <summary>
        /// Acts only on Stopped or Running. Any other state, such as StartPending or Paused,
        /// returns false without calling Start.
        /// </summary>
        public bool StartService(string serviceName, int timeoutSeconds)
        {
            bool retVal = false;

            serviceName = serviceName.Trim();

            using (var sc = new ServiceController(serviceName))
            {
                switch (sc.Status)
                {
                    case ServiceControllerStatus.Stopped:
                        sc.Start();
                        int tseconds = 0;
                        // Polls once a second. With the default of 15, the exception is thrown
                        // after the 16th poll that still is not Running, so it waits about 16
                        // seconds at most.
                        while (sc.Status != ServiceControllerStatus.Running)
                        {
                            Thread.Sleep(1000);
                            sc.Refresh();
                            tseconds++;
                            if (tseconds > timeoutSeconds)
                            {
                                throw new System.TimeoutException(string.Format("Could not start service {0}", serviceName));
                            }
                        }

                        // The loop exits only once the status is Running, so this is true whenever
                        // it is reached.
                        retVal = (sc.Status == ServiceControllerStatus.Running);
                        break;

                    case ServiceControllerStatus.Running:
                        retVal = true;
                        break;
                }
            }

            return retVal;
        }

        public bool StopService(string serviceName)
        {
            return StopService(serviceName, 15);
        }

        /// <summary>
        /// Returns true when the service is already Stopped or reaches Stopped within the timeout.
        /// It returns false without action when the service reports it cannot be stopped.
        /// </summary>
        public bool StopService(string serviceName, int timeoutSeconds)
        {
            bool retVal = false;

            serviceName = serviceName.Trim();

            using (var sc = new ServiceController(serviceName))
            {
                if (sc.Status == ServiceControllerStatus.Stopped)
                {
                    //The service is already stopped
                    retVal = true;
                }
                else if (sc.CanStop)
                {
                    // The wait works like StartService's: one-second polls, with TimeoutException
                    // once the count passes `timeoutSeconds`.
                    sc.Stop();
                    int tseconds = 0;
                    while (sc.Status != ServiceControllerStatus.Stopped)
                    {
                        Thread.Sleep(1000);
                        sc.Refresh();
                        tseconds++;
                        if (tseconds > timeoutSeconds)
                        {
                            throw new System.TimeoutException(string.Format("Could not stop service {0}", serviceName));
                        }
                    }

                    retVal = (sc.Status == ServiceControllerStatus.Stopped);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads ImagePath from the service's registry key. Every double quote becomes a space and
        /// the ends are trimmed, so "\"C:\\Svc\\a.exe\"" becomes C:\Svc\a.exe. Returns an empty
        /// string when the key or value is missing.
        /// </summary>
        public string GetServicePath(string serviceName)
        {
            string retVal = string.Empty;

            serviceName = serviceName.Trim();

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + serviceName))
            {
                if (key != null)
                {
                    string path = (string)key.GetValue("ImagePath");
                    if (!string.IsNullOrEmpty(path))
                    {
                        path = path.Replace('"', ' ').Trim();
                        retVal = path;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns an empty string when the key is missing, but null when the key exists without a
        /// DisplayName value.
        /// </summary>
        public string GetServiceDisplayName(string serviceName)
        {
            string retVal = string.Empty;

            serviceName = serviceName.Trim();

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\" + serviceName))
            {
                if (key != null)
                {
                    retVal = (string)key.GetValue("DisplayName");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Stops at the first matching service found Running, so the result is true when at least
        /// one match is running.
        /// </summary>
        public bool ServicesRunning(string serviceNamePrefix, string serviceNameSuffix)
        {
            bool retVal = false;

            //loop through the services of the machine and see if messaging is running.
            foreach (var service in ServiceController.GetServices())
            {
                try
                {
                    if (service.ServiceName.StartsWith(serviceNamePrefix) && service.ServiceName.EndsWith(serviceNameSuffix))
                    {
                        if (service.Status == ServiceControllerStatus.Running)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks at the services ServiceController.GetServices lists, rather than at the registry
        /// keys IsServiceInstalled reads.
        /// </summary>
        public bool ServicesInstalled(string serviceNamePrefix, string serviceNameSuffix)
        {
            bool retVal = false;

            foreach (var service in ServiceController.GetServices())
            {
                if (service.ServiceName.StartsWith(serviceNamePrefix) && service.ServiceName.EndsWith(serviceNameSuffix))
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// The pattern must contain a '*', or pattern[1] is out of range, and both sides of the '*'
        /// must be non-empty, since String.Replace throws on an empty old value. For example, file
        /// AbcEvent.Svc.1.2.msi with pattern Abc*.msi becomes "Event.Svc.1.2" and gives "Event".
        /// </summary>
        public string GetServiceNameFromMSIFile(string msiFile, string serviceMsiFilePattern)
        {
            string serviceName = string.Empty;

            msiFile = System.IO.Path.GetFileName(msiFile);
            //c:\UpdateServices\MsgServices\ZalveroEvent1.4.a.516.x64.msi
            //where ZalveroEvent is the name of the service,the rest are version details

            string[] pattern = serviceMsiFilePattern.Split('*');

            // Replace removes every occurrence of each pattern part, not only the leading prefix
            // and trailing suffix.
            string[] onValues = msiFile.Replace(pattern[0], "").Replace(pattern[1], "").Split('.');

            serviceName = onValues[0];

            return serviceName;
        }

        /// <summary>
        /// Same parsing as GetServiceNameFromMSIFile, but returns the second dot-separated part:
        /// "Svc" in the AbcEvent.Svc.1.2.msi example. A name with no dot left after the
        /// replacements throws IndexOutOfRangeException.
        /// </summary>
        public string GetServiceTypeFromMSIFile(string msiFile, string serviceMsiFilePattern)
        {
            string serviceName = string.Empty;

            msiFile = System.IO.Path.GetFileName(msiFile);
            //c:\UpdateServices\MsgServices\ZalveroEvent1.4.a.516.x64.msi
            //where ZalveroEvent is the name of the service,the rest are version details

            string[] pattern = serviceMsiFilePattern.Split('*');

            string[] onValues = msiFile.Replace(pattern[0], "").Replace(pattern[1], "").Split('.');

            serviceName = onValues[1];

            return serviceName;
        }

        /// <summary>
        /// Changes the account only when the service is installed and StopService reports it
        /// stopped. It then restarts the service with the 15-second default, so a start timeout
        /// surfaces as an exception after the account has already changed.
        /// </summary>
        public void UpdateServiceLoginCredentials(string serviceName, string username, string password)
        {
            serviceName = serviceName.Trim();

            try
            {
                if (IsServiceInstalled(serviceName))
                {
                    if (StopService(serviceName))
                    {
                        // Backslashes and single quotes are escaped so the name stays valid inside
                        // the quoted WMI object path key.
                        string escapedServiceName = serviceName.Replace("\\", "\\\\").Replace("'", "\\'");
                        // The 11 nulls and values follow the parameter order of
                        // Win32_Service.Change. A null argument leaves that setting unchanged, so
                        // only StartName and StartPassword are changed.
                        using (ManagementObject service = new ManagementObject(new ManagementPath(string.Format("Win32_Service.Name='{0}'", escapedServiceName))))
                        {
                            //username and password go in the start name and start password slots of Change
                            service.InvokeMethod("Change", new object[] { null, null, null, null, null, null, username, password, null, null, null });
                        }

                        StartService(serviceName);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Finds the product code by matching the service's display name against DisplayName in the
        /// Uninstall registry entries. The native view is tried first, then Wow6432Node. Returns an
        /// empty string when no entry matches.
        /// </summary>
        public string GetServiceProductCode(string serviceName)
        {
            string retVal = string.Empty;

            serviceName = serviceName.Trim();
            string serviceDisplayName = this.GetServiceDisplayName(serviceName);

            // These two display names are rewritten to the spelling that their Uninstall entries
            // are compared against. Any other name is matched as it is.
            switch(serviceDisplayName)
            {
                case "Zalvero Crash Export Service":
                    serviceDisplayName = "Zalvero CrashExport Service";
                    break;
                case "Zalvero Import/Export Service":
                    serviceDisplayName = "Zalvero ImportExport Service";
                    break;
            }

            // A matching entry ends the search, so when two entries share the display name, the
            // first in enumeration order wins.
            using (RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall"))
            {
                foreach (string subkeyName in uninstallKey.GetSubKeyNames())
                {
                    using (RegistryKey subkey = uninstallKey.OpenSubKey(subkeyName))
                    {
                        if (subkey != null)
                        {
                            if ((string)subkey.GetValue("DisplayName") == serviceDisplayName)
                            {
                                // The whole uninstall string is uppercased so that the removal
                                // below matches any casing of msiexec.
                                retVal = Convert.ToString(subkey.GetValue("UninstallString")).ToUpper();
                                // For example, "MsiExec.exe /I{GUID}" becomes "{GUID}". An
                                // uninstall string with another switch keeps its full command
                                // text.
                                retVal = retVal.Replace("MSIEXEC.EXE /I", "");

                                break;
                            }
                        }
                    }
                }
            }

            // Reached only when the native view gave nothing.
            if (string.IsNullOrEmpty(retVal))
            {
                //must be a 64 bit OS
                using (RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall"))
                {
                    foreach (string subkeyName in uninstallKey.GetSubKeyNames())
                    {
                        using (RegistryKey subkey = uninstallKey.OpenSubKey(subkeyName))
                        {
                            if (subkey != null)
                            {
                                if ((string)subkey.GetValue("DisplayName") == serviceDisplayName)
                                {
                                    retVal = Convert.ToString(subkey.GetValue("UninstallString")).ToUpper();
                                    retVal = retVal.Replace("MSIEXEC.EXE /I", "");
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }


    }
}
