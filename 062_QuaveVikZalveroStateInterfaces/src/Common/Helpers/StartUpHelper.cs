/*
 * Checks for, copies and splits configuration inputs at startup. Paths are joined by plain
 * concatenation, so each location must end with a directory separator, e.g. cfg\ plus app.config
 * gives cfg\app.config.
 */
using System;
using System.IO;

namespace QuaveVik.Zalvero.State.Interfaces.Common.Helpers
{
    internal class StartUpHelper
    {
        public bool DoesConfigFileExist(string configFileName, string configFileRunningProcessLocation)
        {
            bool returnValue = false;
            if (File.Exists(configFileRunningProcessLocation + configFileName))
            {
                returnValue = true;
            }
            return returnValue;
        }

        public bool CopyConfigFileToRunningProcess(string configFileName, 
                                                    string configFileInstallLocation, 
                                                    string configFileRunningProcessLocation)
        {
            bool returnValue = false;
            // An existing target is never overwritten and yields false. File.Copy errors, such as
            // a missing source, propagate to the caller.
            if (!File.Exists(configFileRunningProcessLocation + configFileName))
            {
                File.Copy(configFileInstallLocation + configFileName, 
                          configFileRunningProcessLocation + configFileName);
                if (File.Exists(configFileRunningProcessLocation + configFileName))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public string[] GetDiskArray(string pipeDelimitedString)
        {
            char[] chars = new char[] { '|' };
            // Empty segments are kept, so "C|D|" gives three items with the last one empty; a null
            // argument throws.
            return pipeDelimitedString.Split(chars);
        }
    }
}
