/*
 * PropertyDrug extends Property with the fields of a drug item: drug and measurement codes, test
 * results, lab number, seizure location and a location count. Its constructor creates empty code
 * objects for the three code-valued fields. Its Dispose override sets only its own flag and passes
 * the call to Property, which does the actual cleanup.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// Owns no disposable objects of its own: its code-valued fields are GenericCodeDescription
    /// instances, and none are disposed here.
    /// </summary>
    [Serializable]
    public class PropertyDrug : Property, IDisposable
    {
        /// <summary>
        /// Separate from the private flag in Property, which this class cannot see.
        /// </summary>
        private bool _disposed;

        public GenericCodeDescription DrugType
        {
            get { return _drugType; }
            set { _drugType = value; }
        }

        public GenericCodeDescription MeasurementType
        {
            get { return _measurementType; }
            set { _measurementType = value; }
        }

        public GenericCodeDescription RecoveredMeasurementType
        {
            get { return _recoveredMeasurementType; }
            set { _recoveredMeasurementType = value; }
        }

        public string FieldTestResult
        {
            get { return _fieldTestResult; }
            set { _fieldTestResult = value; }
        }

        public string LabNumber
        {
            get { return _labNumber; }
            set { _labNumber = value; }
        }

        public string LabTestResults
        {
            get { return _labTestResults; }
            set { _labTestResults = value; }
        }

        public string SeizureLocation
        {
            get { return _seizureLocation; }
            set { _seizureLocation = value; }
        }

        public int NumberOfLocations
        {
            get { return _numberOfLocations; }
            set { _numberOfLocations = value; }
        }

        private GenericCodeDescription _drugType;
        private GenericCodeDescription _measurementType;
        private string _fieldTestResult = string.Empty;
        private string _labNumber = string.Empty;
        private string _labTestResults = string.Empty;
        private string _seizureLocation = string.Empty;
        private GenericCodeDescription _recoveredMeasurementType;
        private int _numberOfLocations;

        /// <summary>
        /// The Property constructor has already run here, so the owner, released-to person and base
        /// code objects exist before these three are created.
        /// </summary>
        public PropertyDrug()
        {
            _drugType = new GenericCodeDescription();
            _measurementType = new GenericCodeDescription();
            _recoveredMeasurementType = new GenericCodeDescription();
        }

        /// <summary>
        /// The flag is set in try and the base call sits in finally, so Property's cleanup of Owner
        /// and ReleasedTo runs on the first call. Later calls skip the whole body.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    _disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
