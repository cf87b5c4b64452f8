/*
 * Holds one violation tied to a crash as a serializable data object derived from CrashObject. Each
 * property reads and writes its own backing field with no checks or side effects, so values are
 * stored exactly as given. The record's identity and its violator link are Guids, while the
 * citation offense reference and every code and description field are plain strings.
 */
using System;
namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    /// <summary>
    /// Under field-based serialization the private backing fields form the stored shape, so
    /// renaming or retyping them can break the reading of data saved earlier.
    /// </summary>
    [Serializable]
    public class CrashViolation : CrashObject
    {
        #region Private/Backing Member Variables/Objects
        /// <summary>
        /// Guids start as Guid.Empty and strings as String.Empty, so a new instance returns no
        /// nulls until a caller assigns null, which the setters accept.
        /// </summary>
        private Guid _CrViolGUID = Guid.Empty;
        private Guid _ViolatorGUID = Guid.Empty;
        private String _OrderIndex = String.Empty;
        private String _ViolatorType = String.Empty;
        private String _CitationNum = String.Empty;
        private string _CitationOffenseGUID = String.Empty;
        private string _CourtComplaintCode = String.Empty;
        private string _Chapter = String.Empty;
        private string _Section = String.Empty;
        private string _ChapSecSeq = String.Empty;
        private string _Desc = String.Empty;
        private string _TrafficCourtCode = String.Empty;
        private string _ACDcode = String.Empty;
        private string _StateViolationCode = String.Empty;
        private string _ViolationRecipientCode = String.Empty;
        private string _SmartCode = String.Empty;
        #endregion

        /// <summary>
        /// Leaves every field at its initializer, and callers fill the object through the
        /// properties afterwards.
        /// </summary>
        public CrashViolation()
        {
            //Empty Constructor;

        }
        #region Public/External Properties (Expicit Definitions)
        public Guid CrViolGUID
        {
            get { return _CrViolGUID; }
            set { _CrViolGUID = value; }
        }
        /// <summary>
        /// Reference to CrashPerson, CrashPersonProperty, CrashPersonHomeless, CrashPedestrian, CrashPedestrianConv
        /// </summary>
        public Guid ViolatorGUID
        {
            get { return _ViolatorGUID; }
            set { _ViolatorGUID = value; }
        }
        /// <summary>
        /// Stored as text, so a string comparison orders "10" before "2"; nothing here parses it as
        /// a number.
        /// </summary>
        public String OrderIndex
        {
            get { return _OrderIndex; }
            set { _OrderIndex = value; }
        }
        /// <summary>
        /// CrashPerson, CrashPersonProperty, CrashPersonHomeless, CrashPedestrian, CrashPedestrian Conveyance
        /// </summary>
        public String ViolatorType
        {
            get { return _ViolatorType; }
            set { _ViolatorType = value; }
        }
        public String CitationNum
        {
            get { return _CitationNum; }
            set { _CitationNum = value; }
        }
        /// <summary>
        /// Unlike CrViolGUID and ViolatorGUID, this reference is a string, so it is not checked to
        /// be a GUID and starts as an empty string rather than Guid.Empty.
        /// </summary>
        public String CitationOffenseGUID
        {
            get { return this._CitationOffenseGUID; }
            set { _CitationOffenseGUID = value; }
        }
        public string CourtComplaintCode
        {
            get { return this._CourtComplaintCode; }
            set { _CourtComplaintCode = value; }
        }
        public string Chapter
        {
            get { return this._Chapter; }
            set { _Chapter = value; }
        }
        public string Section
        {
            get { return this._Section; }
            set { _Section = value; }
        }
        public string ChapSecSeq
        {
            get { return this._ChapSecSeq; }
            set { _ChapSecSeq = value; }
        }
        public string Desc
        {
            get { return this._Desc; }
            set { _Desc = value; }
        }
        public string TrafficCourtCode
        {
            get { return this._TrafficCourtCode; }
            set { _TrafficCourtCode = value; }
        }
        public string ACDcode
        {
            get { return this._ACDcode; }
            set { _ACDcode = value; }
        }
        public string StateViolationCode
        {
            get { return this._StateViolationCode; }
            set { _StateViolationCode = value; }
        }
        public string ViolationRecipientCode
        {
            get { return this._ViolationRecipientCode; }
            set { _ViolationRecipientCode = value; }
        }
        public string SmartCode
        {
            get { return this._SmartCode; }
            set { _SmartCode = value; }
        }
        #endregion
    }
}
