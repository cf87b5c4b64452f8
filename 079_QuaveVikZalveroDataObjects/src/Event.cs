using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The Event class contains information pertaining to incident events and officer activity
    /// </summary>
    [Serializable]
    public class Event : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for Event
        /// </summary>
        public Event()
        {
            // EventLocation starts as a new Location so it is never null on a new event.
            _eventLocation = new Location();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; repeat calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        /// <summary>
        /// SequenceNumber defaults to 0, which cannot be told apart from an explicitly set 0.
        /// </summary>
        private int _sequenceNumber;
        private string _occurrenceDate = string.Empty;
        private string _occurrenceTime = string.Empty;
        private Location _eventLocation;
        private string _eventCode = string.Empty;
        private string _eventDescription = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the sequence number of this event
        /// </summary>
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }
        /// <summary>
        /// Gets or sets the occurrence date
        /// </summary>
        public string OccurrenceDate
        {
            get { return _occurrenceDate; }
            set { _occurrenceDate = value; }
        }
        /// <summary>
        /// Gets or sets the occurrence time
        /// </summary>
        public string OccurrenceTime
        {
            get { return _occurrenceTime; }
            set { _occurrenceTime = value; }
        }
        /// <summary>
        /// Gets or sets the event location
        /// </summary>
        public Location EventLocation
        {
            get { return _eventLocation; }
            set { _eventLocation = value; }
        }
        /// <summary>
        /// Gets or sets the event code
        /// </summary>
        public string EventCode
        {
            get { return _eventCode; }
            set { _eventCode = value; }
        }
        /// <summary>
        /// Gets or sets the event description
        /// </summary>
        public string EventDescription
        {
            get { return _eventDescription; }
            set { _eventDescription = value; }
        }

        #endregion
        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            // The location is disposed only on an explicit Dispose. A Location assigned to several
            // events is disposed by whichever event is disposed first.
            if (!_disposed)
            {
                // Dispose of resources
                if (disposing && _eventLocation != null)
                    _eventLocation.Dispose();
                _disposed = true;
            }

        }
        #endregion
    }
}
