/*
 * Holds three text values describing an offense enhancer: RelatedLawType, CourtComplaintCode and
 * Description. All three start as empty strings rather than null. Dispose does nothing but set a
 * flag, so calling it more than once is harmless.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using System.Xml.Serialization;
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class OffenseEnhancer : DataObject, IDisposable
    {
        private string _relatedLawType = string.Empty;
        private string _courtComplaintCode = string.Empty;
        private string _description = string.Empty;
        private bool _disposed;

        public OffenseEnhancer()
        {
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _disposed on the first call. Later calls find it true and return without doing
        /// anything, whatever value disposing has.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public string RelatedLawType
        {
            get { return _relatedLawType; }
            set { _relatedLawType = value; }
        }

        public string CourtComplaintCode
        {
            get { return _courtComplaintCode; }
            set { _courtComplaintCode = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
