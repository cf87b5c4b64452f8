/*
 * A serializable field interview report that extends GenericCaseReport with call and interview
 * details, date and time values kept as plain strings, gang and privacy flags, and lists of events
 * and offenders. Both lists are created in the constructor, so a new instance exposes empty lists
 * rather than null, though the setters can still replace them with null. XmlSerializer writes the
 * lists as an Events element of Event items and an InvolvedPersons element of InvolvedPerson
 * items.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.FieldInterview.Objects
{
    /// <summary>
    /// Summary description for FieldInterviewReport.
    /// </summary>
    [Serializable]
	public class FieldInterviewReport : GenericCaseReport
    {
        /// <summary>
        /// Each string field starts as String.Empty, so a report that never sets a field returns an
        /// empty string rather than null.
        /// </summary>
        private string _callNumber = String.Empty;
        private string _interviewType = String.Empty;
        private string _reportedDate = String.Empty;
        private string _reportedTime = String.Empty;
        private string _interviewedDate = String.Empty;
        private string _interviewedTime = String.Empty;
        private bool _gangRelated;
        private bool _privateCase;

        private List<Event> _eventList;
        private List<Offender> _offenders;
        

		
		#region Properties

        public string CallNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        public string InterviewType
        {
            get { return _interviewType; }
            set { _interviewType = value; }
        }
        public string ReportedDate
        {
            get { return _reportedDate; }
            set { _reportedDate = value; }
        }

        public string ReportedTime
        {
            get { return _reportedTime; }
            set { _reportedTime = value; }
        }

        public string InterviewedDate
        {
            get { return _interviewedDate; }
            set { _interviewedDate = value; }
        }

        public string InterviewedTime
        {
            get { return _interviewedTime; }
            set { _interviewedTime = value; }
        }

        public bool GangRelated
        {
            get { return _gangRelated; }
            set { _gangRelated = value; }
        }

        public bool PrivateCase
        {
            get { return _privateCase; }
            set { _privateCase = value; }
        }

        [XmlArray(ElementName = "Events")]
        [XmlArrayItem(ElementName = "Event")]
        public List<Event> Events
        {
            get { return _eventList; }
            set { _eventList = value; }
        }

        /// <summary>
        /// The property is named Offenders but its XML element is InvolvedPersons, so renaming
        /// either the property or the attribute values changes what XmlSerializer writes and reads
        /// back for this list.
        /// </summary>
        [XmlArray(ElementName = "InvolvedPersons")]
        [XmlArrayItem(ElementName = "InvolvedPerson")]
        public List<Offender> Offenders
        {
            get { return _offenders; }
            set { _offenders = value; }
        }

        #endregion
		
		#region Constructors

        /// <summary>
		/// Initializes a new instance of the <see cref="FieldInterviewReport" /> class.
        /// </summary>
        public FieldInterviewReport()
        {
            // Creating both lists here lets callers add items without a null check first.
            _eventList = new List<Event>();
            _offenders = new List<Offender>();
        }

        /// <summary>
		/// Finalizes an instance of the <see cref="FieldInterviewReport" /> class.
        /// </summary>
        ~FieldInterviewReport()
        {
            // The finalizer only clears the two list references and releases no other resource.
            if (_eventList != null)
                _eventList = null;

            if (_offenders != null)
                _offenders = null;
        }
		#endregion		
    }
}
