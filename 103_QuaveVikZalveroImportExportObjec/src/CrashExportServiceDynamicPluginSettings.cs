/*
 * Keeps a plugin's named, typed settings in a sorted dictionary and converts them to and from a
 * Dynamic XML element. On read, each element under the stored Dynamic root becomes an
 * ImportExportSetting whose type comes from its first attribute. Settings the plugin offers but
 * the XML lacks are then added, and stored names the plugin no longer offers are dropped. On
 * write, the parsed document is reused, or a skeleton is built from the collection when none was
 * read. Elements with no matching key are removed, existing ones get new values, and missing ones
 * are added with a Type attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using QuaveVik.Zalvero.Common;


namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class CrashExportServiceDynamicPluginSettings : IDisposable
    {
        private bool _disposed;
        private const string XmlNodeConstant = "Dynamic";
        /// <summary>
        /// Current settings keyed by element name; WriteXml makes the XML match these keys.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _pluginSettingsCollection;
        /// <summary>
        /// Kept for callers; no method in this class reads it.
        /// </summary>
        private List<string> _editableSettings;
        /// <summary>
        /// Settings the plugin offers; ReadXml uses its keys to decide which stored names survive.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _pluginSettingsAvailable;

        /// <summary>
        /// The parsed document is kept so WriteXml edits it in place instead of rebuilding it.
        /// </summary>
        private XDocument _xdocSettings;
        private XElement _xeleExportServicePluginSettings;

        public SortedDictionary<string, ImportExportSetting> PluginSettingsCollection { get { return _pluginSettingsCollection; } set { _pluginSettingsCollection = value; } }
        public List<string> EditableSettings { get { return _editableSettings; } set { _editableSettings = value; } }
        public SortedDictionary<string, ImportExportSetting> PluginSettingsAvailable { get { return _pluginSettingsAvailable; } set { _pluginSettingsAvailable = value; } }


        public CrashExportServiceDynamicPluginSettings() { }

        /// <summary>
        /// The available settings are assigned before ReadXml because its merge step reads them.
        /// </summary>
        public CrashExportServiceDynamicPluginSettings(string xmlSettings, List<string> editablePluginSettings, SortedDictionary<string, ImportExportSetting> pluginSettings)
        {
            _pluginSettingsAvailable = pluginSettings;
            _editableSettings = editablePluginSettings;
            ReadXml(xmlSettings);
        }

        /// <summary>
        /// Takes the collection as given and reads no XML, so WriteXml later starts from the
        /// GetDefaultSettings skeleton.
        /// </summary>
        public CrashExportServiceDynamicPluginSettings(SortedDictionary<string, ImportExportSetting> pluginSettings, List<string> editablePluginSettings)
        {
            _pluginSettingsCollection = pluginSettings;
            _editableSettings = editablePluginSettings;
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only drops the collection reference; the other fields are left as they are.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // On dispose
                if (disposing && _pluginSettingsCollection != null)
                {
                    _pluginSettingsCollection = null;
                }
            }
            _disposed = true;
        }
        #endregion
        /// <summary>
        /// Empty input returns at once and leaves the collection null. The root must be named
        /// Dynamic; any other root leaves the collection empty and skips the merge.
        /// </summary>
        private void ReadXml(string xmlSettings)
        {
            if (string.IsNullOrEmpty(xmlSettings))
                return;

            _xdocSettings = XDocument.Parse(xmlSettings);
            _xeleExportServicePluginSettings = _xdocSettings.Element(XmlNodeConstant);

            _pluginSettingsCollection = new SortedDictionary<string, ImportExportSetting>();
            if (_xeleExportServicePluginSettings != null)
            {
                // Descendants visits elements at every depth, so nested elements become settings
                // too, and a repeated name makes Add throw.
                foreach (XElement thisSetting in _xeleExportServicePluginSettings.Descendants())
                {
                    string name = thisSetting.Name.ToString();
                    // Value is all text under the element, including the text of nested elements.
                    string value = thisSetting.Value;
                    string type = "String";

                    // The first attribute is used whatever its name; without one, the setting is
                    // read as String.
                    if (thisSetting.HasAttributes && thisSetting.FirstAttribute != null)
                    {
                        type = thisSetting.FirstAttribute.Value;
                    }

                    ImportExportSetting setting = new ImportExportSetting(value, GetParameterType(type));
                    _pluginSettingsCollection.Add(name, setting);
                }

                // Read the settings available
                if (_pluginSettingsAvailable != null)
                {
                    // available settings are newer than the settings from the database.
                    foreach (KeyValuePair<string, ImportExportSetting> pair in _pluginSettingsAvailable)
                    {
                        // Missing names are added with the plugin's values.
                        if (!_pluginSettingsCollection.ContainsKey(pair.Key))
                        {
                            // Stored values win for names present in both sets; only missing names
                            // take the plugin's value.
                            _pluginSettingsCollection.Add(pair.Key, pair.Value);
                        }
                    }
                }
                // Remove settings not required
                SortedDictionary<string, ImportExportSetting> pluginSettingsCollectionClone = new SortedDictionary<string, ImportExportSetting>();
                // Keeps only names the plugin still offers. Example: stored A,B and available B,C
                // leave B and C. The available set must be non-null here.
                foreach (KeyValuePair<string, ImportExportSetting> pair in _pluginSettingsCollection)
                {
                    if (_pluginSettingsAvailable.ContainsKey(pair.Key))
                        pluginSettingsCollectionClone.Add(pair.Key, pair.Value);
                }
                // After the add and the filter, the keys are exactly those of the available set.
                _pluginSettingsCollection = pluginSettingsCollectionClone;
            }
        }


        /// <summary>
        /// Returns the whole document as text. The collection must be non-null by the time the
        /// removal step runs, because its predicate reads the collection.
        /// </summary>
        public string WriteXml()
        {
            if (_xdocSettings == null)
            {
                // With no stored XML, the document is parsed from the skeleton that
                // GetDefaultSettings builds.
                _xdocSettings = XDocument.Parse(GetDefaultSettings());
                _xeleExportServicePluginSettings = _xdocSettings.Element(XmlNodeConstant);
            }

            // Looks the Dynamic root up again when a document exists but the field is unset. If
            // the root is still missing, the exception below follows.
            if (_xeleExportServicePluginSettings == null)
            {
                _xeleExportServicePluginSettings = _xdocSettings.Element(XmlNodeConstant);
            }

            if (_xeleExportServicePluginSettings == null)
                throw new Exception("Bad settings XML - Could not find Dynamic element in XML.");


            // Remove elements not in the settings collection
            _xeleExportServicePluginSettings.Elements().Where(e => !_pluginSettingsCollection.ContainsKey(e.Name.ToString())).Remove();


            // Elements whose names are not keys were removed just above, so each key now either
            // updates its element or adds one.
            if (_pluginSettingsCollection != null && _pluginSettingsCollection.Count > 0)
            {
                // The entries are copied into an array through the non-generic IDictionary
                // interface, and the loop runs over that array.
                KeyValuePair<string, ImportExportSetting>[] settings = new KeyValuePair<string, ImportExportSetting>[_pluginSettingsCollection.Count];
                ((System.Collections.IDictionary)_pluginSettingsCollection).CopyTo(settings, 0);

                foreach (KeyValuePair<string, ImportExportSetting> thisKeyValuePair in settings)
                {
                    ImportExportSetting setting = thisKeyValuePair.Value;

                    // Try to create a node
                    if (_xeleExportServicePluginSettings.Element(thisKeyValuePair.Key) == null)
                    {
                        // New elements get a Type attribute from Type.ToString, for example
                        // System.Int32, which GetParameterType reduces to Int32 on the next read.
                        XElement newElement = new XElement(thisKeyValuePair.Key);
                        newElement.Add(new XAttribute("Type", setting.Type.ToString()));
                        newElement.Value = setting.Value;
                        _xeleExportServicePluginSettings.Add(newElement);
                    }
                    else
                    {
                        // An existing element keeps its attributes, including Type; only its text
                        // is replaced.
                        _xeleExportServicePluginSettings.Element(thisKeyValuePair.Key).Value = setting.Value;
                    }
                }
            }


            return _xdocSettings.ToString();
        }

        /// <summary>
        /// Builds a Dynamic root with one empty element per setting, each with a Type attribute.
        /// For a key Port of type Int32 the line reads Port with Type ="System.Int32". Keys must be
        /// valid XML element names because WriteXml parses this text.
        /// </summary>
        public string GetDefaultSettings()
        {
            StringBuilder sXml = new StringBuilder();
            sXml.AppendLine("<" + XmlNodeConstant + ">");
            if (_pluginSettingsCollection != null && _pluginSettingsCollection.Count > 0)
            {
                KeyValuePair<string, ImportExportSetting>[] settings = new KeyValuePair<string, ImportExportSetting>[_pluginSettingsCollection.Count];
                ((System.Collections.IDictionary)_pluginSettingsCollection).CopyTo(settings, 0);

                foreach (KeyValuePair<string, ImportExportSetting> thisKeyValuePair in settings)
                {
                    string key = thisKeyValuePair.Key;
                    ImportExportSetting setting = thisKeyValuePair.Value;

                    string type = setting.Type.ToString();

                    sXml.AppendLine("  <" + key + "  Type =\"" + type + "\"></" + key + ">");
                }
            }
            sXml.AppendLine("</" + XmlNodeConstant + ">");


            return sXml.ToString();
        }
        /// <summary>
        /// Strips a leading System. prefix, parses the rest as a TypeCode name and maps that code
        /// through GetSettingType. Anything that fails to parse maps to string. For example,
        /// System.Int32 splits into an empty string and Int32, giving typeof(Int32), while Guid is
        /// not a TypeCode name and gives typeof(string).
        /// </summary>
        public Type GetParameterType(string input)
        {
            Regex regex = new Regex("System.", RegexOptions.IgnoreCase);
            Object tcode;


            if (regex.IsMatch(input))
            {
                var result = System.Text.RegularExpressions.Regex.Split(input, "System.");
                if (result != null && result.Length != 0 && result[1] != string.Empty)
                {
                    input = result[1];
                }
            }

            try
            {
                // Enum.Parse is case-sensitive here. A name such as Decimal parses, but
                // GetSettingType still maps it to string.
                tcode = Enum.Parse(typeof(TypeCode), input);
            }
            catch(Exception)
            {
                // A string sentinel makes the TypeCode check below fail, so the method falls back
                // to string.
                tcode = string.Empty;
            }
            if (tcode.GetType() == typeof(TypeCode))
            {
                return GetSettingType((TypeCode)tcode);
            }


            return typeof(string);
        }
        /// <summary>
        /// Only String, DateTime, Int16, Int32, Int64 and Boolean have their own types; every other
        /// code gives string.
        /// </summary>
        private Type GetSettingType(TypeCode tcode)
        {
            Type type = typeof(string);
            switch (tcode)
            {
                case TypeCode.String:
                    type = typeof(string);
                    break;

                case TypeCode.DateTime:
                    type = typeof(DateTime);
                    break;

                case TypeCode.Int16:
                    type = typeof(Int16);
                    break;

                case TypeCode.Int32:
                    type = typeof(Int32);
                    break;

                case TypeCode.Int64:
                    type = typeof(Int64);
                    break;

                case TypeCode.Boolean:
                    type = typeof(bool);
                    break;
            }


            return type;
        }
    }
}
