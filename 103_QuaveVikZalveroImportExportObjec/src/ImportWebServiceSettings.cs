/*
 * Stores web-service import settings as a sorted map from setting name to an ImportExportSetting
 * (a text value plus a System.Type), and converts that map to and from XML whose root is
 * ImportWebServiceSettings. ReadXml turns each element under the root into one entry, taking the
 * type name from the element's first attribute and resolving it through GetParameterType and then
 * GetSettingType. WriteXml puts the entries' values back into the parsed document, or into a
 * template built from the entries themselves when nothing was parsed. After Dispose the map is
 * null, so WriteXml writes no values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class ImportWebServiceSettings : IDisposable
    {
        #region Fields

        private bool _disposed;
        private const string ImportDeliveryNode = "ImportDelivery";
        private const string ImportWebServiceSettingsNodeConstant = "ImportWebServiceSettings";

        private int _importDeliveryMethod;
        /// <summary>
        /// Sorted by key, so WriteXml and GetDefaultImportWebSettings both emit settings in key
        /// order. It is null after the parameterless constructor and after Dispose.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _webServiceSettingsCollection;
        /// <summary>
        /// Held and exposed only; no method in this class reads it.
        /// </summary>
        private List<string> _editableSettings;

        private XDocument _xdocSettings;
        private XElement _xeleImportWebServiceSettings;

        #endregion

        #region Properties
        public SortedDictionary<string, ImportExportSetting> WebServiceSettingsCollection
        {
            get { return _webServiceSettingsCollection; }
        }

        public int ImportMethod
        {
            get { return _importDeliveryMethod; }
            set { _importDeliveryMethod = value; }
        }
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Leaves the map null, so a later WriteXml produces only an empty root element.
        /// </summary>
        public ImportWebServiceSettings()
        { }

        public ImportWebServiceSettings(SortedDictionary<string, ImportExportSetting> settings, List<string> eSettings)
        {
            // Stores the caller's dictionary and list references, so changes made by the caller
            // show up here, and changes made here show up for the caller.
            _webServiceSettingsCollection = settings;
            _editableSettings = eSettings;
        }

        public ImportWebServiceSettings(string xmlSettings)
        {
            ReadXml(xmlSettings);
        }

        /// <summary>
        /// ReadXml runs first. The editable list is attached afterwards and plays no part in
        /// parsing.
        /// </summary>
        public ImportWebServiceSettings(string xmlSettings, List<string> eSettings)
        {
            ReadXml(xmlSettings);
            _editableSettings = eSettings;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Releases all resources used by the <see cref="ImportWebServiceSettings" />.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used and optionally releases the managed resources
        /// </summary>
        /// <param name="disposing">A boolean indicating whether to release both unamanged and managed resources, <see langword="true" /> release both managed and unmanaged resouces; otherwise, <see langword="false" /> leases only unmanaged resources</param>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_webServiceSettingsCollection != null)
                    {
                        // Once cleared, WebServiceSettingsCollection returns null, so WriteXml
                        // skips its value loop.
                        _webServiceSettingsCollection = null;
                    }
                }
            }
            _disposed = true;
        }


        /// <summary>
        /// Gets settigs value from xml format
        /// </summary>
        /// <param name="xml">string</param>
        private void ReadXml(string xml)
        {
            _xdocSettings = XDocument.Parse(xml);
            // Only a root named ImportWebServiceSettings is read. Any other root leaves the map
            // empty but not null.
            _xeleImportWebServiceSettings = _xdocSettings.Element(ImportWebServiceSettingsNodeConstant);

            _webServiceSettingsCollection = new SortedDictionary<string, ImportExportSetting>();

            if (_xeleImportWebServiceSettings != null)
            {
                // Descendants walks every nested level, not only direct children, so a nested
                // element also becomes an entry, and its parent's Value includes the nested
                // element's text.
                foreach (XElement xele in _xeleImportWebServiceSettings.Descendants())
                {
                    string name = xele.Name.ToString();
                    string value = xele.Value;
                    // An element without attributes is typed as String. When attributes exist, the
                    // first one is used whatever its name, for example Type="System.Int32".
                    string type = "String"; 
                    if (xele.HasAttributes && xele.FirstAttribute != null)
                    {   type = xele.FirstAttribute.Value;   }

                    ImportExportSetting importSetting = new ImportExportSetting(value, GetParameterType(type));
                    // SortedDictionary.Add throws ArgumentException when two elements share a
                    // name, so a duplicate setting name fails the whole read.
                    _webServiceSettingsCollection.Add(name, importSetting);
                }
            }
        }

        /// <summary>
        /// write the current implement settings to xml
        /// </summary>
        /// <returns></returns>
        public string WriteXml()
        {
            // Without a parsed document, the template is built from the current map, so every key
            // already has a matching child element with a Type attribute.
            if (_xdocSettings == null)
            {
                _xdocSettings = XDocument.Parse(GetDefaultImportWebSettings());
                _xeleImportWebServiceSettings = _xdocSettings.Element(ImportWebServiceSettingsNodeConstant);
            }

            if (_xeleImportWebServiceSettings == null)
            {
                _xeleImportWebServiceSettings = _xdocSettings.Element(ImportWebServiceSettingsNodeConstant);
            }
            
            // Reached only when the parsed XML had a root with another name, which the repeated
            // lookup above cannot find either.
            if (_xeleImportWebServiceSettings == null)
            {
                throw new Exception("Bad settings XML - Could not find ImportWebServiceSettings element in XML.");
            }

            if (WebServiceSettingsCollection != null && WebServiceSettingsCollection.Count > 0)
            {   
                KeyValuePair<string, ImportExportSetting>[] items = new KeyValuePair<string, ImportExportSetting>[WebServiceSettingsCollection.Count];
                WebServiceSettingsCollection.CopyTo(items, 0);

                foreach (KeyValuePair<string, ImportExportSetting> item in items)
                {
                    ImportExportSetting importSetting = item.Value;
                    // A key with no direct child element of the root gets a new element, typed
                    // like the template. Otherwise only values are written; the Type attribute
                    // keeps what it had.
                    XElement settingElement = _xeleImportWebServiceSettings.Element(item.Key);
                    if (settingElement == null)
                    {
                        // Type.ToString gives the full name, for example System.Int32, which
                        // GetParameterType reads back as Int32 on the next load.
                        settingElement = new XElement(item.Key, new XAttribute("Type", importSetting.Type.ToString()));
                        _xeleImportWebServiceSettings.Add(settingElement);
                    }
                    // Setting Value replaces any text or child elements the element already held.
                    settingElement.Value = importSetting.Value;
                }
            }

            return _xdocSettings.ToString();
        }

        /// <summary>
        /// Builds one empty element per key. For example, key Port with type Int32 gives &lt;Port
        /// Type ="System.Int32"&gt;&lt;/Port&gt;. Keys must be valid XML element names, or parsing
        /// the template fails.
        /// </summary>
        public string GetDefaultImportWebSettings()
        {
            StringBuilder xmlString = new StringBuilder();

            xmlString.AppendLine("<ImportWebServiceSettings>");

            if (WebServiceSettingsCollection != null && WebServiceSettingsCollection.Count > 0)
            {
                KeyValuePair<string, ImportExportSetting>[] items = new KeyValuePair<string, ImportExportSetting>[WebServiceSettingsCollection.Count];
                WebServiceSettingsCollection.CopyTo(items, 0);

                foreach (KeyValuePair<string, ImportExportSetting> item in items)
                {
                    string name = item.Key;
                    ImportExportSetting importSetting = item.Value;
                    string type = importSetting.Type.ToString();
                    xmlString.AppendLine("  <" + name + "  Type =\"" + type + "\"></" + name + ">");
                }
            }

            xmlString.AppendLine("</ImportWebServiceSettings>");

            return xmlString.ToString();
        }

        /// <summary>
        /// Extracts a type object from a type name
        /// </summary>
        /// <param name="input">String - Type name as string format</param>
        /// <returns>Type object of corresponding type</returns>
        public Type GetParameterType(string input)
        {
            // match with RegEx
            Regex regEx = new Regex("System.", RegexOptions.IgnoreCase);
            // For example, System.Int32 splits into an empty string and Int32, so Int32 is parsed
            // next. A name without the prefix, such as Boolean, passes through unchanged.
            if (regEx.IsMatch(input))
            {
                string[] value = Regex.Split(input,"System.");
                if (value != null && value.Length > 1 && value[1] != string.Empty)
                {
                    input = value[1];
                }
            }

            // get the type code
            object outObj;
            
            try
            {
                // Enum.Parse here is case-sensitive and throws on any name that is not a TypeCode
                // member, such as int or Guid; the catch below turns that into the fallback.
                outObj = Enum.Parse(typeof(TypeCode), input);
            }
            catch (Exception)
            {
                // string.Empty acts as a marker that is not a TypeCode, so the type check below
                // falls through to String.
                outObj = string.Empty;
            }

            if (outObj.GetType() == typeof(TypeCode))
            {
                return this.GetSettingType((TypeCode)outObj);
            }
            else
            {
                return typeof(String);
            }
        }

        /// <summary>
        /// Extracts the type object of the corresponding typ ecode
        /// </summary>
        /// <param name="tcode">TypeCode - Type code of desired type</param>
        /// <returns>Corresponding type object</returns>
        private Type GetSettingType(TypeCode tcode)
        {
            // Only String, DateTime, Int16, Int32, Int64 and Boolean map to their own types. Every
            // other code, such as Double or Decimal, returns String.
            Type value = typeof(String);

            switch (tcode)
            {
                case TypeCode.String:
                    value = typeof(String);
                    break;
                case TypeCode.DateTime:
                    value = typeof(DateTime);
                    break;
                case TypeCode.Int16:
                    value = typeof(Int16);
                    break;
                case TypeCode.Int32:
                    value = typeof(Int32);
                    break;
                case TypeCode.Int64:
                    value = typeof(Int64);
                    break;
                case TypeCode.Boolean:
                    value = typeof(Boolean);
                    break;
                default:
                    break;
            }

            return value;
        }
        #endregion
    }
}
