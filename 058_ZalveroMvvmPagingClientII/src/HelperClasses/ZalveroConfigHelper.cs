/*
 * Static helpers that pull settings from a CommandLine object and from the DISK.DAT file: the
 * common database name and server from its InstallationConfig, a UserCredential built from its
 * user fields, and one numbered line of DISK.DAT. The try blocks around the database lookups
 * rethrow with a bare throw, so callers get the original exception and stack trace.
 */
using System.IO;
using Zalvero.DataModel.Common;
using QuaveVik.Zalvero.InstallationConfig;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{
    //******************************************************************************
    //*******                      ZalveroConfigHelper                        **********
    //******************************************************************************
    internal static class ZalveroConfigHelper
    {
        public static string GetSystemDatabaseName(CommandLine commandLine)
        {
            try
            {
               return commandLine.InstallationConfig.CommonDatabase.Name;
            }
            catch (System.Exception)
            {
               throw;  
            }
        }

        public static string GetSystemServerName(CommandLine commandLine)
        {
            try
            {
               return commandLine.InstallationConfig.CommonDatabase.Server;
            }
            catch (System.Exception)
            {
               throw; 
            }
        }

        public static string GetDiskDatLine(string DiskDatPath, int LineNumber)
        {
            StreamReader SR = new StreamReader(DiskDatPath + "\\DISK.DAT");
            string LineContents = "";
            try
            {

                for (int i = 0; i < LineNumber; i++)
                {
                    if (SR.Peek() != -1)
                        LineContents = SR.ReadLine();
                }

             }
            catch
             {
             }
            finally
            {
                SR.Close();
            }
            return LineContents;
        }
    
        /// <summary>
        /// A null commandLine throws. Otherwise a new credential gets only those of the five values
        /// that are non-empty, leaving the rest as the new instance has them.
        /// </summary>
        public static UserCredential GetUserCredential(CommandLine commandLine)
        {
           UserCredential userCredential = null;

           // The commandLine struct should always be populated; if not, something went terribly wrong            
           if (commandLine != null)
           {
               // always create a new instance of UserCredential
               userCredential = new UserCredential();

               if (!string.IsNullOrEmpty(commandLine.OfficerID))
               {
                   userCredential.UserId = commandLine.OfficerID;
               }

               if (!string.IsNullOrEmpty(commandLine.AgencyCode))
               {
                   userCredential.UserAgency = commandLine.AgencyCode;
               }

               if (!string.IsNullOrEmpty(commandLine.FDID))
               {
                   userCredential.UserFDID = commandLine.FDID;
               }

               if (!string.IsNullOrEmpty(commandLine.State))
               {
                   userCredential.UserState = commandLine.State;
               }

               if (!string.IsNullOrEmpty(commandLine.Jurisdiction))
               {
                   userCredential.UserJurisdiction = commandLine.Jurisdiction;
               }
           }
           // If commandline is null, we cannot proceed so throw an exception
           else
           {
               System.Exception ex = new System.Exception(" Commandline argument was not instantiated properly. Object is null.");
               throw ex;
           }

           return userCredential;
        }
    }
}
