/*
 * Runs a command-line tool that reads DCOM settings from an XML file named by the first argument,
 * opens the Windows Firewall for them, applies DCOM security, and reports the outcome as the
 * process exit code. Main passes the file to DComSettings.ReadDCOMSettings. Only when a User
 * attribute was read does it then call OpenWindowsFireWall, DcomSecurity.SetMachineDcomSettings
 * and, on a machine listed as a Server, DcomSecurity.SetServerPermissions, in that order. Each
 * later step runs only when the earlier one succeeded. A second argument of DEBUG turns on console
 * tracing and a final wait for Enter.
 */
using System;

namespace CalraVan
{
    class MainProgram
    {
        /// <summary>
        /// Exit codes returned by Main. The values 0, 2 and 5 match what ReadDCOMSettings returns,
        /// so its result can be switched on with these names.
        /// </summary>
        private const int NO_ERRORS_NO_CHANGES = 0;
        private const int CHANGES_MADE = 1;
        private const int NO_DCOM_SETTINGS_FILE = 2;
        private const int FAILED_READING_SETTINGS_FILE = 3;
        private const int FAILED_DUE_TO_PERMISSIONS = 4;
        private const int HAD_ERRORS = 5;

        static int Main(string[] args)
        {
            // Declared before the try so the catch and finally blocks can test it. An exception
            // thrown before the arguments are parsed is therefore reported without trace output
            // and without waiting for Enter.
            bool debugMode = false;

            // Stays 0 (NO_ERRORS_NO_CHANGES) when no arguments are given, so a run without a file
            // name changes nothing and exits with 0.
            int returnValue = 0;
            int result = 0;

            try
            {
                DComSettings            mdbSettings = new DComSettings();
                DcomSecurity            dcomSecurity = new DcomSecurity();

                if (args.Length != 0)
                {
                    // Get the component settings from the local configuration file
                    string fileName;
                    string version;

                    fileName = args[0];
                    version = "";
                    if (args.Length > 1)
                    {
                        version = args[1];
                    }

                    // The DEBUG flag is matched case-insensitively and moves the version to the
                    // third argument. For args settings.xml debug, debugMode becomes true and
                    // version becomes empty. For args settings.xml debug X, version is X.
                    if (version.ToUpper() == "DEBUG")
                    {
                        debugMode = true;
                        if (args.Length > 2)
                        {
                            version = args[2];
                        }
                        else
                        {
                            version = "";
                        }
                    }

                    if (debugMode == true)
                    {
                        Console.WriteLine();
                        Console.WriteLine("Reading Dcom settings in file... " + fileName);
                        Console.WriteLine();
                    }

                    // Open the file and read the settings.  Return an error if any of the settings can't be read
                    result = mdbSettings.ReadDCOMSettings(fileName, version, debugMode);


                    // Open up the firewall as requested.
                    switch (result)
                    {
                        // ReadDCOMSettings returns only 0, 2 or 5. A 5 (HAD_ERRORS) is reported as
                        // FAILED_READING_SETTINGS_FILE, which keeps read failures apart from
                        // failures in the later steps.
                        case NO_ERRORS_NO_CHANGES:
                            // DcomUser is set only by a User attribute on the DCOMSettings
                            // element. A file that parsed but lacks that attribute is treated like
                            // a missing settings file and gives exit code 2.
                            if (mdbSettings.DcomUser != null)
                            {
                                if (debugMode == true)
                                {
                                    Console.WriteLine();
                                    Console.WriteLine("Found DCOM settings, checking windows firewall");
                                    Console.WriteLine();
                                }
                                // Open the firewall ports for the new config file
                                if (OpenWindowsFireWall(mdbSettings, debugMode) == false)
                                {
                                    // A firewall failure stops the run before any DCOM security is
                                    // changed. The finally block still runs on this early return.
                                    returnValue = FAILED_DUE_TO_PERMISSIONS;
                                    return returnValue;
                                }

                                if (debugMode == true)
                                {
                                    Console.WriteLine();
                                    Console.WriteLine("*************  Setting machine DCOM client security settings  *************");
                                    Console.WriteLine();
                                }
                                // Determine the users that can log into the DCOM object and
                                //    set the security settings as noted in the mdbSettings
                                returnValue = dcomSecurity.SetMachineDcomSettings(mdbSettings.DcomUser, mdbSettings.DcomDomain, debugMode);
                                // Results 0 and 1 go on to the server step. Any larger value from
                                // the machine step is kept in returnValue and returned as is, and
                                // server permissions are skipped.
                                if (returnValue <= CHANGES_MADE)
                                {
                                    // The local machine name is compared case-insensitively with
                                    // the Name of each Server element, so only machines listed as
                                    // servers get server permissions. ServerRunAs then gives that
                                    // entry's RunAs value, or empty text when it had none.
                                    if (mdbSettings.ServerExists(System.Environment.MachineName) == true)
                                    {
                                    
                                          if (debugMode == true)
                                          {
                                             Console.WriteLine();
                                             Console.WriteLine("*************  Server machine: setting DCOM server security settings  *************");
                                             Console.WriteLine();
                                          }
                                          result = dcomSecurity.SetServerPermissions(mdbSettings.DcomUser, mdbSettings.DcomDomain, mdbSettings.AppName, mdbSettings.ServerRunAs(System.Environment.MachineName), debugMode);
                                          // CHANGES_MADE overrides a 0 from the machine step. A
                                          // result of 0, or any value not listed, leaves the
                                          // machine step's returnValue in place. For example,
                                          // machine 1 and server 0 still exits with 1.
                                          switch (result)
                                          {
                                            case CHANGES_MADE:
                                                returnValue = CHANGES_MADE;
                                                break;
                                            case FAILED_DUE_TO_PERMISSIONS:
                                                returnValue = FAILED_DUE_TO_PERMISSIONS;
                                                return returnValue;
                                            case HAD_ERRORS:
                                                returnValue = HAD_ERRORS;
                                                return returnValue;
                                          }

                                    }
                                }
                            }
                            else
                            {
                                if (debugMode == true)
                                {
                                    Console.WriteLine();
                                    Console.WriteLine("No DCOM settings were found or the read failed");
                                    Console.WriteLine();
                                }
                                returnValue = NO_DCOM_SETTINGS_FILE;
                            }
                            break;

                        case NO_DCOM_SETTINGS_FILE:
                            if (debugMode == true)
                            {
                                Console.WriteLine();
                                Console.WriteLine("No DCOM setting file was found");
                                Console.WriteLine();
                            }
                            returnValue = NO_DCOM_SETTINGS_FILE;
                            break;

                        case HAD_ERRORS:
                            if (debugMode == true)
                            {
                                Console.WriteLine();
                                Console.WriteLine("Error processing the DCOM settings file");
                                Console.WriteLine();
                            }
                            returnValue = FAILED_READING_SETTINGS_FILE;
                            break;
                    }

                  
                }

                // Printed whether or not debug mode is on, on every path that reaches this point.
                // The early returns above skip it.
                Console.WriteLine("Returning ExitCode (test): {0}", Convert.ToString(returnValue));
                Console.WriteLine();

                return returnValue;
            }
            catch (System.Security.SecurityException se)
            {
                if (debugMode == true)
                {
                    Console.WriteLine();
                    Console.WriteLine(se.ToString());
                    Console.WriteLine();
                }
                // SecurityException is caught before Exception because it derives from it. A
                // security failure anywhere in Main maps to exit code 4, and any other exception
                // maps to 5.
                return FAILED_DUE_TO_PERMISSIONS;
            }
            catch (Exception e)
            {
                if (debugMode == true)
                {
                    Console.WriteLine();
                    Console.WriteLine(e.ToString());
                    Console.WriteLine();
                }

                return HAD_ERRORS;
            }
            finally
            {
                // In debug mode the console waits for Enter on every exit path, including early
                // returns and exceptions, so the trace stays visible.
                if (debugMode == true)
                {
                    Console.WriteLine();
                    Console.WriteLine("*****  Processing completed, press <Enter> to close *****");
                    Console.ReadLine();
                }
            }
        }
        /// <summary>
        /// Returns true when the firewall is off or when all exclusions and the port were added.
        /// Returns false if any firewall call throws, and the exception message is printed even
        /// outside debug mode. Initialize is called before any query, and nothing is changed while
        /// the firewall is off.
        /// </summary>
        private static bool OpenWindowsFireWall(DComSettings mdbSettings, bool debugMode)
        {
            try
            {
                // Open the Windows Firewall for DCOM
                WindowsFireWall     winFw = new WindowsFireWall();
                winFw.Initialize();

                bool isFirewallOn = false;
                bool isExceptionNotAllowed = false;

                // Check if the firewall is on
                winFw.IsWindowsFirewallOn(ref isFirewallOn);
                if (isFirewallOn == true)
                {
                    if (debugMode == true)
                    {
                        Console.WriteLine("Windows Firewall is ON");
                    }

                    // Check if exceptions are not allowed
                    winFw.IsExceptionNotAllowed(ref isExceptionNotAllowed);
                    if (debugMode == true)
                    {
                        if (isExceptionNotAllowed == false)
                        {
                            Console.WriteLine("Windows Firewall Exceptions are Allowed");
                        }
                        else
                        {
                            Console.WriteLine("Windows Firewall Exceptions NOT are Allowed");
                        }
                    }

                    // Allowing Exceptions to the FireWall
                    if (isExceptionNotAllowed == true)
                    {
                        // When the firewall forbids exceptions, that setting is turned off first,
                        // so that the application and port exceptions added below are allowed.
                        winFw.SetExceptionNotAllowed(false);
                        if (debugMode == true)
                        {
                            Console.WriteLine("Set Windows Firewall to allow exceptions");
                        }
                    }

                    // Let DCOM run through any exlusions
                    foreach (DComSettings.FirewallExclusion ja in mdbSettings.FireWallExclusions)
                    {
                        // FireWallExclusions is an untyped ArrayList, so the foreach casts each
                        // item to FirewallExclusion. There is one entry per distinct Application
                        // name in the file.
                        string exeName = ja.exeWithPath;
                        winFw.AddApplication(exeName, ja.name);

                        if (debugMode == true)
                        {
                            Console.WriteLine("Added Windows Firewall exception for " + ja.name);
                        }
                    }

                    // Open the configured port
                    winFw.AddPort(mdbSettings.Port, mdbSettings.PortType, mdbSettings.PortName);
                    if (debugMode == true)
                    {
                        Console.WriteLine("Opened Windows Firewall Port for " + mdbSettings.PortName);
                    }

                }
                else
                {
                    if (debugMode == true)
                    {
                        Console.WriteLine("Windows Firewall is OFF");
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            finally
            {
                // Ends the firewall output with a blank line on both the success and the failure
                // path.
                Console.WriteLine();
            }
        }
    }
}
