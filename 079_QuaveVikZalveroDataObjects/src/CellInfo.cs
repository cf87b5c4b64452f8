using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// CellInfo identifies what cell or cells a particular inmate date object is in
    /// </summary>
    [Serializable]
    public class CellInfo : DataObject, IDisposable
    {
        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; later calls are no-ops.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        /// <summary>
        /// There is no explicit constructor, so XmlSerializer uses the implicit parameterless one.
        /// Dates and times are separate strings with no format checked here. An entry with no
        /// move-out keeps both move-out fields empty.
        /// </summary>
        private string _cellNumber = string.Empty;
        private string _assignmentStatus = string.Empty;
        /// <summary>
        /// Each entry carries its own flag. Nothing here keeps only one entry in a list marked as
        /// current.
        /// </summary>
        private bool _currentLocation;
        private string _movedInDate = string.Empty;
        private string _movedInTime = string.Empty;
        private string _movedOutDate = string.Empty;
        private string _movedOutTime = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the cell number
        /// </summary>
        public string CellNumber
        {
            get { return _cellNumber; }
            set { _cellNumber = value; }
        }
        /// <summary>
        /// Gets or sets the assignment status
        /// </summary>
        public string AssignmentStatus
        {
            get { return _assignmentStatus; }
            set { _assignmentStatus = value; }
        }
        /// <summary>
        /// Gets or sets whether the cell number entry is the current location
        /// </summary>
        public bool CurrentLocation
        {
            get { return _currentLocation; }
            set { _currentLocation = value; }
        }
        /// <summary>
        /// Gets or sets the moved in date
        /// </summary>
        public string MovedInDate
        {
            get { return _movedInDate; }
            set { _movedInDate = value; }
        }
        /// <summary>
        /// Gets or sets the moved in time
        /// </summary>
        public string MovedInTime
        {
            get { return _movedInTime; }
            set { _movedInTime = value; }
        }
        /// <summary>
        /// Gets or sets the moved out date
        /// </summary>
        public string MovedOutDate
        {
            get { return _movedOutDate; }
            set { _movedOutDate = value; }
        }
        /// <summary>
        /// Gets or sets the moved out time
        /// </summary>
        public string MovedOutTime
        {
            get { return _movedOutTime; }
            set { _movedOutTime = value; }
        }

        #endregion
        #region IDisposable Members
        /// <summary>
        /// Nothing is released; the flag only records that disposal ran.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Dispose of resources
                _disposed = true;
            }
        }
        #endregion

    }
}
