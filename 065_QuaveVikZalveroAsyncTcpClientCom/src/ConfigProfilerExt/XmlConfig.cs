using System;
using System.IO;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.ConfigProfilerExt
{
    /// <summary>
    /// The settings of a stand-alone host, kept in XmlConfig.xml in the application folder as one
    /// element per setting: &lt;Settings&gt;&lt;RemotePort&gt;5000&lt;/RemotePort&gt;&lt;/Settings&gt;.
    /// Each SetXmlSetting writes the file at once; a setting that is not there reads as "".
    /// </summary>
    public class XmlConfig
    {
        private readonly string _fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlConfig.xml");

        public string GetXmlSetting(string key)
        {
            lock (this)
            {
                XElement setting = Load().Element(key);
                return setting == null ? string.Empty : setting.Value;
            }
        }

        public void SetXmlSetting(string key, string value)
        {
            lock (this)
            {
                XElement settings = Load();
                settings.SetElementValue(key, value ?? string.Empty);
                settings.Save(_fileName);
            }
        }

        private XElement Load()
        {
            return File.Exists(_fileName) ? XElement.Load(_fileName) : new XElement("Settings");
        }
    }
}
