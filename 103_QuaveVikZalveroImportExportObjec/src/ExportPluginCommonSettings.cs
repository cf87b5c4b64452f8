/*
 * Holds flags and integer values for insert and update time delays, serialized under the root name
 * Common. Dispose only sets the disposed flag.
 */
using System;


namespace QuaveVik.Zalvero.ImportExport.Objects
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Common")]
    public class ExportPluginCommonSettings : IDisposable
    {
        private bool _disposed;
        private bool _requireTimeDelayInsert;
        /// <summary>
        /// Both delay values are stored as given; nothing here ties them to their flags or checks
        /// their range.
        /// </summary>
        private int _timeDelayInsertValue;

        private bool _requireTimeDelayUpdate;
        private int _timeDelayUpdateValue;



        public bool RequireTimeDelayInsert { get { return _requireTimeDelayInsert; } set { _requireTimeDelayInsert = value; } }
        public int TimeDelayInsertValue { get { return _timeDelayInsertValue; } set { _timeDelayInsertValue = value; } }

        public bool RequireTimeDelayUpdate { get { return _requireTimeDelayUpdate; } set { _requireTimeDelayUpdate = value; } }
        public int TimeDelayUpdateValue { get { return _timeDelayUpdateValue; } set { _timeDelayUpdateValue = value; } }




        public ExportPluginCommonSettings()
        {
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
    }
}
