/*
 * Describes one external identifier held by an officer: its IdType, the ExternalID value, an Id
 * and ActiveYN, all kept as text. Officer stores these in its OfficerExternalIDs list.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class OfficerExternalId : DataObject, IDisposable
    {
        private string _idType;
        private string _externalID;
        private string _id;
        private string _activeYN;
        private bool _disposed;

        /// <summary>
        /// None of the four string fields has an initializer, so each property returns null until
        /// it is assigned.
        /// </summary>
        public OfficerExternalId()
        {
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; the flag turns later calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public string IdType
        {
            get { return _idType; }
            set { _idType = value; }
        }

        public string ExternalID
        {
            get { return _externalID; }
            set { _externalID = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set { _activeYN = value; }
        }
    }
}
