/*
 * Reads named settings from three sources in order of precedence: command-line arguments of the
 * form --name value, then environment variables, then the appSettings section of the application
 * configuration. The private lookup also reports whether the name was found at all, and the
 * boolean reader uses this to tell an absent setting from a bare flag. The string and integer
 * readers ignore that distinction.
 */
using System;
using System.Configuration;

namespace FusionAdapterTools
{
    public class Settings
    {
        /// <summary>
        /// Returns the raw value or null, so a bare flag and a missing setting both give null here.
        /// </summary>
        public static string Setting(string settingName)
        {
            bool found;
            var setting = Setting(settingName, out found);

            return setting;
        }

        private static string Setting(string settingName, out bool settingFound)
        {
            settingFound = false;

            // Blank names are never looked up and are reported as not found.
            if (String.IsNullOrWhiteSpace(settingName))
            {
                return null;
            }

            var commandLineArgs = Environment.GetCommandLineArgs();

            if (commandLineArgs != null)
            {
                // The first matching argument wins. The match is case-insensitive and needs the
                // literal -- prefix, so --Port matches the name port.
                for (var i = 0; i < commandLineArgs.Length; i++)
                {
                    var item = commandLineArgs[i];
                    string nextItem = null;

                    if (i + 1 < commandLineArgs.Length)
                    {
                        nextItem = commandLineArgs[i + 1];
                    }

                    if (String.Compare(item, "--" + settingName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        settingFound = true;

                        // A flag given as the last argument counts as found but has no value.
                        if (nextItem == null)
                        {
                            return nextItem;
                        }

                        // A following argument that starts with -- is taken as the next flag, so
                        // with --verbose --port 80 the name verbose is found with a null value.
                        if (nextItem.StartsWith("--"))
                        {
                            return null;
                        }

                        return nextItem;
                    }
                }
            }

            var environmentVariableValue = Environment.GetEnvironmentVariable(settingName);

            // An empty environment variable is skipped, so the lookup falls through to the config
            // file.
            if (!String.IsNullOrEmpty(environmentVariableValue))
            {
                settingFound = true;

                return environmentVariableValue;
            }

            // The config file is consulted last, and an empty entry there also counts as not
            // found.
            var setting = ConfigurationManager.AppSettings[settingName];

            if (!String.IsNullOrEmpty(setting))
            {
                settingFound = true;
                return setting;
            }

            settingFound = false;

            return null;
        }

        /// <summary>
        /// A value that does not parse as a 32-bit integer, including one out of range, yields null
        /// instead of throwing.
        /// </summary>
        public static int? SettingInt(string settingName)
        {
            var setting = Setting(settingName);

            if (String.IsNullOrEmpty(setting))
            {
                return null;
            }

            int i;
            if (Int32.TryParse(setting, out i))
            {
                return i;
            }

            return null;
        }

        /// <summary>
        /// Tries several spellings in turn. For example, --debug with no value gives true, Yes
        /// gives true, 0 gives false, and maybe or 2 fall back to defaultValue, which is also
        /// returned when the name is not found anywhere.
        /// </summary>
        public static bool? SettingBool(string settingName, bool? defaultValue = null)
        {
            bool found;
            var setting = Setting(settingName, out found);

            if (!found)
            {
                return defaultValue;
            }

            // A setting that is found but has no value is a bare flag, and it reads as true.
            if (String.IsNullOrEmpty(setting))
            {
                return true;
            }

            bool result;
            if (bool.TryParse(setting, out result))
            {
                return result;
            }

            if (String.Compare(setting, "true", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return true;
            }

            if (String.Compare(setting, "false", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return false;
            }

            // The words yes/no and y/n are accepted regardless of case.
            if (String.Compare(setting, "yes", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return true;
            }

            if (String.Compare(setting, "no", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return false;
            }

            if (String.Compare(setting, "y", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return true;
            }

            if (String.Compare(setting, "n", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return false;
            }

            int i;
            // Only 1 and 0 are mapped; any other integer falls through to the default.
            if (int.TryParse(setting, out i))
            {
                if (i == 1)
                {
                    return true;
                }

                if (i == 0)
                {
                    return false;
                }
            }

            return defaultValue;
        }
    }
}
