/*
 * Reads and writes string settings in the "User Settings" section of ConfigSettings.xml in the
 * application's base directory, and turns the detail switches into booleans. Both accessors point
 * the one shared Xml profile at that file before each access and swallow any failure, so a failed
 * read yields an empty string and a failed write is dropped.
 */
using System;
using System.Xml;
using QuaveVik.Zalvero.CadEx.Server.Profile;

namespace QuaveVik.Zalvero.CadEx.Server.Common.Helpers
{
    public class AppConfigIO
    {
        /// <summary>
        /// Shared by every call. Its Name is reassigned on each access, so no setup call is needed
        /// first.
        /// </summary>
        static Xml profile = new Xml();
        public static string GetXMLSetting(string key)
        {
            string value = string.Empty;
            try
            {
                profile.Name = AppDomain.CurrentDomain.BaseDirectory + "ConfigSettings.xml";
                value = Convert.ToString(profile.GetValue("User Settings", key));
                return value;
            }
            catch
            {
                return value;
            }
        }

        public static void SetXMLSetting(string key, string value)
        {
            try
            {
                profile.Name = AppDomain.CurrentDomain.BaseDirectory + "ConfigSettings.xml";
                profile.SetValue("User Settings", key, value);
            }
            catch { };
        }

        /// <summary>
        /// Switches for the detail records that a call closed by MelmeDor writes (settings
        /// "&lt;name&gt;Detail", true or false; missing or empty is false).
        /// </summary>
        private static bool GetDetailConfiguration(string key)
        {
            string value = GetXMLSetting(key);
            // Convert.ToBoolean accepts only "true" or "false", in any case; any other non-empty
            // value throws FormatException, which this method does not catch.
            return !string.IsNullOrEmpty(value) && Convert.ToBoolean(value);
        }

        /// <summary>
        /// Each of these wrappers reads one "...Detail" setting by its fixed key.
        /// </summary>
        public static bool GetCallLocationDetailConfiguration()
        {
            return GetDetailConfiguration("CallLocationDetail");
        }

        public static bool GetCallNarrativeDetailConfiguration()
        {
            return GetDetailConfiguration("CallNarrativeDetail");
        }

        public static bool GetCallPartyDetailConfiguration()
        {
            return GetDetailConfiguration("CallPartyDetail");
        }

        public static bool GetNTTCallPartiesDetailConfiguration()
        {
            return GetDetailConfiguration("NTTCallPartiesDetail");
        }

        public static bool GetNTTCallVehiclesDetailConfiguration()
        {
            return GetDetailConfiguration("NTTCallVehiclesDetail");
        }

        public static bool GetCallVehicleDetailConfiguration()
        {
            return GetDetailConfiguration("CallVehicleDetail");
        }

        public static bool GetOpenCallDetailConfiguration()
        {
            return GetDetailConfiguration("OpenCallDetail");
        }

        public static bool GetPouDispDetailConfiguration()
        {
            return GetDetailConfiguration("PouDispDetail");
        }

    }
}
