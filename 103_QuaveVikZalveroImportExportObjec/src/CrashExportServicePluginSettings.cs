/*
 * Ties one crash-export plugin to its Common and Dynamic settings and produces the combined
 * settings XML. Without stored XML, the common part starts empty and the dynamic part takes the
 * plugin's own settings. With stored XML, the Common and Dynamic children of its root go to those
 * classes, which merge in the plugin's current settings. GetSettingsXml wraps the serialized
 * common part and the dynamic XML in a root that carries the plugin ID. The typed get and set
 * helpers use SettingsDictionary, which the constructors leave unset, so it must be assigned
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    [Serializable]
    public class CrashExportServicePluginSettings : IDisposable
    {
        private bool _disposed;
        private ICrashExport _plugin;
        private CrashExportServiceCommonPluginSettings _commonSettings;
        private CrashExportServiceDynamicPluginSettings _dynamicSettings;
        /// <summary>
        /// Not serialized and not filled by any constructor; the dictionary helpers depend on it.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settingsDictionary;
        private string _pluginId = string.Empty;

        [System.Xml.Serialization.XmlAttribute]
        public string PluginId { get { return _pluginId; } set { _pluginId = value; } }

        [System.Xml.Serialization.XmlElement]
        public CrashExportServiceCommonPluginSettings CommonSettings { get { return _commonSettings; } set { _commonSettings = value; } }
        [System.Xml.Serialization.XmlElement]
        public CrashExportServiceDynamicPluginSettings DynamicSettings { get { return _dynamicSettings; } set { _dynamicSettings = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public SortedDictionary<string, ImportExportSetting> SettingsDictionary { get { return _settingsDictionary; } set { _settingsDictionary = value; } }




        public CrashExportServicePluginSettings(ICrashExport plugin)
            : this(plugin, string.Empty)
        {

        }
        public CrashExportServicePluginSettings(ICrashExport plugin, string pluginSettingsXml)
        {
            _plugin = plugin;
            // The plugin must be non-null; its ID is copied here, and GetSettingsXml reads it
            // again.
            _pluginId = _plugin.PluginId;

            if (string.IsNullOrEmpty(pluginSettingsXml))
            {
                _commonSettings = new CrashExportServiceCommonPluginSettings();
                // The plugin's settings become the collection directly, so the dynamic part starts
                // with the plugin's own values.
                _dynamicSettings = new CrashExportServiceDynamicPluginSettings(_plugin.Settings, _plugin.EditableSettings);
            }
            else
            {
                // The input is trimmed before parsing, and its root must contain both a Common and
                // a Dynamic child.
                XDocument xdocInput = XDocument.Parse(pluginSettingsXml.Trim());
                _commonSettings = new CrashExportServiceCommonPluginSettings(xdocInput.Root.Element("Common").ToString());
                // Argument order here is XML, editable list, then available settings, unlike the
                // collection constructor used above.
                _dynamicSettings = new CrashExportServiceDynamicPluginSettings(xdocInput.Root.Element("Dynamic").ToString(), _plugin.EditableSettings, _plugin.Settings);
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes both parts once and drops the references; the plugin and the dictionary are
        /// left alone.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // On dispose
                if (disposing)
                {
                    if (_commonSettings != null)
                    {
                        _commonSettings.Dispose();
                        _commonSettings = null;
                    }
                    if (_dynamicSettings != null)
                    {
                        _dynamicSettings.Dispose();
                        _dynamicSettings = null;
                    }
                }
            }
            _disposed = true;
        }
        #endregion


        /// <summary>
        /// The declaration and root are written as text. The common part comes from
        /// ObjectSerializer and the dynamic part from WriteXml.
        /// </summary>
        public string GetSettingsXml()
        {
            string sXml = string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.AppendLine("<CrashExportServicePluginSettings pluginId=\"" + _plugin.PluginId + "\">");

            using (ObjectSerializer xml = new ObjectSerializer())
            {
                sXml = xml.SerializeObjectToXML(_commonSettings, true, true);
            }
            sb.AppendLine(sXml);
            sb.AppendLine(_dynamicSettings.WriteXml());
            sb.AppendLine("</CrashExportServicePluginSettings>");

            return sb.ToString();
        }
        /// <summary>
        /// An empty name returns null cast to T. Otherwise the stored string is converted by
        /// StringHelper.GetValueByType using the setting's own type, and the result is cast to T,
        /// so T must match that type.
        /// </summary>
        public T GetDictionarySetting<T>(string name)
        {
            Object tReturnVal = null;

            if (string.IsNullOrEmpty(name))
                return (T)tReturnVal;
            else
            {
                ImportExportSetting setting = new ImportExportSetting();
                _settingsDictionary.TryGetValue(name, out setting);

                tReturnVal = StringHelper.GetValueByType(setting.Value, setting.Type);
            }

            return (T)tReturnVal;
        }
        /// <summary>
        /// Names not already in the dictionary are ignored. The input is converted to a string,
        /// with null turned into empty, and the entry is removed and added again holding that
        /// value.
        /// </summary>
        public void SetDictionarySetting(string name, Object input)
        {
            string val = ConvertHelper.Convert2String(input);
            if (val == null)
                val = string.Empty;


            if (_settingsDictionary.ContainsKey(name))
            {
                ImportExportSetting setting;
                _settingsDictionary.TryGetValue(name, out setting);

                setting.Value = val;
                _settingsDictionary.Remove(name);
                _settingsDictionary.Add(name, setting);
            }
        }
    }
}
