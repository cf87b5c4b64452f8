/*
 * Holds the export delivery type, read from a small XML fragment and serialized under the root
 * name Common. Dispose only sets the disposed flag.
 */
using System;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common;


namespace QuaveVik.Zalvero.ImportExport.Objects
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Common")]
    public class CrashExportServiceCommonPluginSettings : IDisposable
    {
        private bool _disposed;
        private ExportDeliveryType _deliveryType;

        public ExportDeliveryType DeliveryType { get { return _deliveryType; } set { _deliveryType = value; } }



        public CrashExportServiceCommonPluginSettings() : this(string.Empty) { }

        public CrashExportServiceCommonPluginSettings(string xmlSettings)
        {
            ReadXml(xmlSettings);
        }
        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // On dispose
            }
            _disposed = true;
        }
        #endregion

        /// <summary>
        /// Empty input keeps the default delivery type. Otherwise the root must have a DeliveryType
        /// child, whose text is parsed as an ExportDeliveryType name. The parse is case-sensitive,
        /// and unknown names throw.
        /// </summary>
        private void ReadXml(string xmlSettings)
        {
            if (string.IsNullOrEmpty(xmlSettings))
                return;

            string deliveryType = string.Empty;
            deliveryType = XDocument.Parse(xmlSettings).Root.Element("DeliveryType").Value;
            // An empty DeliveryType element also leaves the default in place.
            if (!string.IsNullOrEmpty(deliveryType))
            {
                _deliveryType = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), deliveryType);
            }
        }
    }
}
