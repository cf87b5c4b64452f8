/*
 * Holds one inmate together with an incident number and agency name, and releases the held Inmate
 * through the dispose pattern. Dispose() forwards to Dispose(true), which disposes and clears the
 * Inmate once, and the _disposed flag turns later calls into no-ops.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Jms.Objects
{
    [Serializable]
    public class InmateRecord : DataObjects.DataObject, IDisposable
    {
        public string IncidentNumber
        {
            get { return _incidentNumber; }
            set { _incidentNumber = value; }
        }

        public DataObjects.Inmate Inmate
        {
            get { return _inmate; }
            set { _inmate = value; }
        }

        public string AgencyName
        {
            get { return _agencyName; }
            set { _agencyName = value; }
        }

        //CTORs
        public InmateRecord() : base() { }


        //Dispose methods
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Only a call with disposing true touches the Inmate; with false the object is
                // just marked disposed.
                if (disposing)
                {
                    if (_inmate != null)
                    {
                        _inmate.Dispose();
                        _inmate = null;
                    }
                }

                _disposed = true;
            }
        }

        //Private Fields
        private bool _disposed;

        private DataObjects.Inmate _inmate;

        /// <summary>
        /// Strings start empty rather than null, though the setters accept null.
        /// </summary>
        private string _incidentNumber = string.Empty;
        private string _agencyName = string.Empty;
    }
}
