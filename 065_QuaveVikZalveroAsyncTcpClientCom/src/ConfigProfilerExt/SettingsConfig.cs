using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;

namespace QuaveVik.Zalvero.ConfigProfilerExt
{
    /// <summary>
    /// Profile settings by section and key, kept in SettingsConfig.xml in the common data folder
    /// given (the application folder when none is). The agency profile is named by the system name
    /// ("#AGENCY"), the user profile by user and workstation ("#AGENCY/ALL"); SettingClassType picks
    /// the profile. A setting that is not there reads as "". The disk array is not read: callers
    /// pass its common data folder (disk[15]) themselves.
    /// </summary>
    public class SettingsConfig
    {
        private readonly string _globalProfile;
        private readonly string _userProfile;
        private readonly string _fileName;

        public SettingsConfig(string[] disk, string systemName, string userName, string workstation, string cmnDataDirectory)
        {
            _globalProfile = systemName;
            _userProfile = userName + "/" + workstation;
            _fileName = Path.Combine(string.IsNullOrEmpty(cmnDataDirectory) ? AppDomain.CurrentDomain.BaseDirectory : cmnDataDirectory,
                                     "SettingsConfig.xml");
        }

        public string GetSetting(string section, string key)
        {
            return GetSetting(section, key, SettingClassType.Both);
        }

        public string GetSetting(string section, string key, SettingClassType settingClassType)
        {
            lock (this)
            {
                XElement settings = Load();
                string value = null;

                if (settingClassType == SettingClassType.UserSetting || settingClassType == SettingClassType.Both)
                {
                    value = Find(settings, _userProfile, section, key, false)?.Value;
                }
                if (string.IsNullOrEmpty(value))
                {
                    value = Find(settings, _globalProfile, section, key, false)?.Value;
                }
                return value ?? string.Empty;
            }
        }

        public void SaveSetting(string section, string key, string value, SettingClassType settingClassType)
        {
            lock (this)
            {
                XElement settings = Load();

                if (settingClassType == SettingClassType.UserSetting || settingClassType == SettingClassType.Both)
                {
                    Find(settings, _userProfile, section, key, true).Value = value ?? string.Empty;
                }
                if (settingClassType != SettingClassType.UserSetting)
                {
                    Find(settings, _globalProfile, section, key, true).Value = value ?? string.Empty;
                }
                settings.Save(_fileName);
            }
        }

        private XElement Load()
        {
            return File.Exists(_fileName) ? XElement.Load(_fileName) : new XElement("Profiles");
        }

        /// <summary>
        /// &lt;Profile name&gt;&lt;Section name&gt;&lt;Setting key&gt;value; made on the way when create is set.
        /// </summary>
        private static XElement Find(XElement parent, string profile, string section, string key, bool create)
        {
            string[] names = { profile, section, key };
            string[] tags = { "Profile", "Section", "Setting" };

            for (int i = 0; i < names.Length && parent != null; i++)
            {
                string attribute = i == 2 ? "key" : "name";
                XElement child = parent.Elements(tags[i]).FirstOrDefault(e => (string)e.Attribute(attribute) == names[i]);
                if (child == null && create)
                {
                    child = new XElement(tags[i], new XAttribute(attribute, names[i]));
                    parent.Add(child);
                }
                parent = child;
            }
            return parent;
        }
    }
}
