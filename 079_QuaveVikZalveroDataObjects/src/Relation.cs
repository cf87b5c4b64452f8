/*
 * Relation stores two strings, the related party and the kind of relationship, and follows the
 * same dispose pattern as the other data objects, though it holds nothing that needs releasing.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class Relation : DataObject, IDisposable
    {
        private bool _disposed;

        public string RelatedTo
        {
            get { return _relatedTo; }
            set { _relatedTo = value; }
        }

        public string Relationship
        {
            get { return _relationship; }
            set { _relationship = value; }
        }

        private string _relatedTo = string.Empty;
        private string _relationship = string.Empty;

        public Relation() {}

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened. A subclass overriding this would call it last to
        /// keep the same order as the Property hierarchy.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
    }
}
