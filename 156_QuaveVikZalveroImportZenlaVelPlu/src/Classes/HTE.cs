namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Classes
{
    using System;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums;

    #region HTE

    #region HTECadCall

    /// <summary>
    /// The call class that handles the individual Source information
    /// and handles merging the incidents, dispositions,
    /// and comments together.
    /// </summary>
    public class HTECadCall
    {
        #region Methods (8)

        // Internal Methods (1) 

        /// <summary>
        /// Processes the record for the call.
        /// </summary>
        /// <param name="buffer">The buffer of the record to process.</param>
        /// <returns>True if the record was added successfully.</returns>
        internal bool ProcessRecord(string buffer)
        {
            // The record type is read from a plain HTE first. The matching handler then parses the
            // same buffer again with its own record class.
            HTE TempHTE = new HTE(buffer);

            switch (TempHTE.RecordType)
            {
                case HTERecordType.Basic: return ProcessBasic(buffer);
                case HTERecordType.Person: return ProcessPerson(buffer);
                case HTERecordType.UnitStatus: return ProcessUnitStatus(buffer);
                case HTERecordType.Dispostion: return ProcessDisposition(buffer);
                case HTERecordType.Comment: return ProcessComment(buffer);
                case HTERecordType.Vehicle: return ProcessVehicle(buffer);
                case HTERecordType.Unit: return ProcessUnit(buffer);
                // Unrecognised record types are ignored and reported as false. Every handler below
                // returns true.
                default: return false;
            }
        }

        // Private Methods (7) 

        /// <summary>
        /// Processes the Basic Form record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the record was added, false otherwise.</returns>
        private bool ProcessBasic(string buffer)
        {
            // since this is CAD, there should ever only be one of these
            _callInformation = new HTEBasic(buffer);
            // Only a Basic record sets the call number, so until one arrives the call number stays
            // empty and IsValidCall is false. A later Basic record replaces the earlier one whole.
            _callNumber = _callInformation.CallNumber;
            return true;
        }

        /// <summary>
        /// Processes the Comment record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the record was added, false otherwise.</returns>
        private bool ProcessComment(string buffer)
        {
            // comments cannot have multiples of a Call Number/Line Number combo
            // so, the indexing on the comments should be 11 thru 13 assuming 3 digits
            // assuming there are also matching timestamps
            HTEComment TempComment = new HTEComment(buffer);
            bool Processed = false;

            //// check for a comment with the same call number and line number and replace it if exists
            for (int i = 0; i < _comments.Count; i++)
            {
                // Each stored comment is tested against both rules in list order, and the first
                // hit wins. A repeat of the same call and line number replaces the stored comment
                // whole, which also drops any continuation text appended to it earlier.
                if ((TempComment.CallNumber == _comments[i].CallNumber) &&
                    (TempComment.LineNumber == _comments[i].LineNumber))
                {
                    _comments[i] = new HTEComment(buffer);
                    Processed = true;
                    break;
                }
                else if ((TempComment.CallNumber == _comments[i].CallNumber) &&
                    (TempComment.DateEntered == _comments[i].DateEntered) &&
                    (TempComment.TimeEntered == _comments[i].TimeEntered))
                {
                    //// since we didn't find a comment with the same call number and line number
                    ////  we need to check if the comment time/date is the same and get the comment
                    ////  text appended.
                    HTEComment TempTemp = _comments[i];
                    // HTEComment is a reference type, so appending through TempTemp changes the
                    // entry held in the list. Example: line "001" with text "SUBJECT LEFT" and
                    // line "002" with the same date and time entered and text "ON FOOT" become one
                    // entry reading "SUBJECT LEFT\r\nON FOOT". Line "002" is not stored on its
                    // own.
                    TempTemp.Text += "\r\n" + TempComment.Text;
                    Processed = true;
                    break;
                }
            }

            //// we didn't find a comment in the list with a matching callnumber/linenumber or 
            //// callnumber/sourcestamp so just add it.
            if (!Processed)
            {
                // Only a comment that matched neither rule becomes a new entry. It keeps its own
                // line number and timestamp for matching later lines.
                _comments.Add(TempComment);
            }

            return true;
        }

        /// <summary>
        /// Processes the Disposition record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the record was added, false otherwise.</returns>
        private bool ProcessDisposition(string buffer)
        {
            // Record order matters here. Only case-number records are appended to the list; a
            // typed record stays in the list only when it replaced an entry with the same
            // sequence. A case-number record that arrives after its typed record keeps the default
            // Incident type, so its formatted case number ends in "-OF".
            HTEDisposition TempDisposition = new HTEDisposition(buffer);
            bool Processed = false;

            // dispositions cannot have multiples of a call number/sequence
            // combination, so need to find the sequence number in the string
            // 11-13 call number starts in position 5, assuming 3 digits
            // assuming there are also matching timestamps
            for (int i = 0; i < _dispostions.Count; i++)
            {
                // A record whose call number and sequence match a stored entry replaces it,
                // whatever its record type. This happens before the case-type pass below.
                if ((TempDisposition.CallNumber == _dispostions[i].CallNumber) &&
                    (TempDisposition.Sequence == _dispostions[i].Sequence))
                {
                    _dispostions[i] = TempDisposition;
                    Processed = true;
                    break;
                }
            }

            // The call-level disposition is the one with the highest sequence number. The
            // comparison is strict, so of two records with the same sequence the first one keeps
            // the call-level fields. Example: sequences "001", "003", "002" leave the call
            // disposition, date and time from "003". Case-number records take part too, and a
            // blank sequence makes int.Parse throw FormatException.
            if (int.Parse(TempDisposition.Sequence) > int.Parse(_dispositionSequence))
            {
                _disposition = TempDisposition.Disposition;
                _dispositionSequence = TempDisposition.Sequence;
                _dispositionDate = TempDisposition.DispositionDate;
                _dispositionTime = TempDisposition.DispositionTime;
            }

            // A typed disposition fills the case type of every stored case-number entry whose type
            // has not yet been set. The DispositionCaseType setter marks CaseTypeSet, so the first
            // typed record after a case number decides its suffix and later ones leave it alone.
            if (TempDisposition.DispositionRecordType != HTEDispositionRecordType.CaseNumber)
            {
                for (int i = 0; i < _dispostions.Count; i++)
                {
                    //// only override values in those cases where this supplementary info is set
                    //// We got a disposition type - need to set all CaseNumbers in dispostions 
                    //// that have a default value to the supplementary case number's value
                    if ((!_dispostions[i].CaseTypeSet) &&
                        (_dispostions[i].DispositionRecordType == HTEDispositionRecordType.CaseNumber))
                    {
                        switch (TempDisposition.DispositionRecordType)
                        {
                            case HTEDispositionRecordType.Accident: _dispostions[i].DispositionCaseType = CaseType.Accident; break;
                            case HTEDispositionRecordType.FieldInterview: _dispostions[i].DispositionCaseType = CaseType.FieldInterview; break;
                            case HTEDispositionRecordType.Incident: _dispostions[i].DispositionCaseType = CaseType.Incident; break;
                            // Any other record type leaves the entry untouched.
                            default: continue;
                        }
                    }
                }
            }
            else if (!Processed)
            {
                //// if there wasn't an existing record, and this was a case number record type
                //// then just add it as a new one.
                _dispostions.Add(TempDisposition);
            }

            return true;
        }

        /// <summary>
        /// Processes the Person record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the person was added, false otherwise.</returns>
        private bool ProcessPerson(string buffer)
        {
            //// replace the person if they already exist in the list
            HTEPerson TempPerson = new HTEPerson(buffer);
            bool Processed = false;

            // A person is identified by call number and person number. A repeat replaces the
            // stored entry, so the last record for that person wins.
            for (int i = 0; i < _personList.Count; i++)
            {
                if ((TempPerson.CallNumber == _personList[i].CallNumber) &&
                   (TempPerson.PersonNumber == _personList[i].PersonNumber))
                {
                    _personList[i] = new HTEPerson(buffer); ;
                    Processed = true;
                    break;
                }
            }

            if (!Processed)
            {
                _personList.Add(TempPerson);
            }

            return true;
        }

        /// <summary>
        /// Processes the UnitStatus record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the record was added, false otherwise.</returns>
        private bool ProcessUnitStatus(string buffer)
        {
            HTEUnitStatus TempUnitStatus = new HTEUnitStatus(buffer);
            bool Processed = false;

            for (int i = 0; i < _unitStatusList.Count; i++)
            {
                // The match key includes the status code, date and time, so only an exact repeat
                // of a status event is replaced. Each distinct status change of a unit is kept as
                // its own entry, appended in arrival order.
                if ((TempUnitStatus.CallNumber == _unitStatusList[i].CallNumber) &&
                    (TempUnitStatus.UnitId == _unitStatusList[i].UnitId) &&
                    (TempUnitStatus.StatusDate == _unitStatusList[i].StatusDate) &&
                    (TempUnitStatus.StatusTime == _unitStatusList[i].StatusTime) &&
                    (TempUnitStatus.UnitStatus == _unitStatusList[i].UnitStatus))
                {
                    _unitStatusList[i] = new HTEUnitStatus(buffer); ;
                    Processed = true;
                    break;
                }
            }

            if (!Processed)
            {
                _unitStatusList.Add(TempUnitStatus);
            }

            return true;
        }

        /// <summary>
        /// Processes the Unit record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the record was added, false otherwise.</returns>
        private bool ProcessUnit(string buffer)
        {
            HTEUnit TempUnit = new HTEUnit(buffer);
            bool Processed = false;

            for (int i = 0; i < _units.Count; i++)
            {
                // Units are keyed by call number and unit on call, and a repeat replaces the
                // stored unit.
                if ((TempUnit.CallNumber == _units[i].CallNumber) &&
                    (TempUnit.UnitOnCall == _units[i].UnitOnCall))
                {
                    _units[i] = new HTEUnit(buffer); ;
                    Processed = true;
                    break;
                }
            }

            if (!Processed)
            {
                _units.Add(TempUnit);
            }

            // The flag must be exactly "Y". The call's primary unit becomes the first employee id
            // of that unit, not its unit id. The last flagged record processed wins; a later
            // record without the flag does not clear it. It also overwrites any value set through
            // PrimaryUnit.
            if (TempUnit.PrimaryUnit == "Y")
            {
                _primaryUnit = TempUnit.EmpID1;
            }

            return true;
        }

        /// <summary>
        /// Processes the Vehicle record type.
        /// </summary>
        /// <param name="buffer">The record to process.</param>
        /// <returns>True if the record was added, false otherwise.</returns>
        private bool ProcessVehicle(string buffer)
        {
            HTEVehicle TempVehicle = new HTEVehicle(buffer);
            bool Processed = false;

            for (int i = 0; i < _vehicles.Count; i++)
            {
                // Vehicles are keyed by call number and sequence, and a repeat replaces the stored
                // entry.
                if ((TempVehicle.CallNumber == _vehicles[i].CallNumber) &&
                    (TempVehicle.Sequence == _vehicles[i].Sequence))
                {
                    _vehicles[i] = new HTEVehicle(buffer); ;
                    Processed = true;
                    break;
                }
            }

            if (!Processed)
            {
                _vehicles.Add(TempVehicle);
            }

            return true;
        }

        #endregion Methods

        #region Fields (8)

        /// <summary>
        /// the string to use for carriage returns and line feeds:  "\r\n"
        /// </summary>
        private const string CrLf = "\r\n";

        /// <summary>
        /// the class-level variable to store the basic information about a call.
        /// </summary>
        private HTEBasic _callInformation;

        /// <summary>
        /// the class-level variable to store the list of personnel.
        /// </summary>
        private List<HTEPerson> _personList;

        /// <summary>
        /// the class-level variable to store the list of unit status information.
        /// </summary>
        private List<HTEUnitStatus> _unitStatusList;

        /// <summary>
        /// the class-level variable to store the list of the dispositions
        /// </summary>
        private List<HTEDisposition> _dispostions;

        /// <summary>
        /// the class-level variable to store the list of the comments.
        /// </summary>
        private List<HTEComment> _comments;

        /// <summary>
        /// the class-level variable to store the list of the vehicles.
        /// </summary>
        private List<HTEVehicle> _vehicles;

        /// <summary>
        /// the class-level variable to store the list of the units.
        /// </summary>
        private List<HTEUnit> _units;

        #endregion Fields
        #region Properties (10)

        // Internal Properties (7) 

        /// <summary>
        /// Gets the basic information of the call.
        /// </summary>
        internal HTEBasic CallInformation
        {
            get
            {
                // Null until a Basic record has been processed.
                return _callInformation;
            }
        }

        /// <summary>
        /// Gets a list of the comments.
        /// </summary>
        internal List<HTEComment> Comments
        {
            get
            {
                // The list itself is returned, so a caller's changes show up in this call.
                return _comments;
            }
        }

        /// <summary>
        /// Gets a list of the dispositions.
        /// </summary>
        internal List<HTEDisposition> Dispostions
        {
            get
            {
                return _dispostions;
            }
        }

        /// <summary>
        /// Gets a list of the people.
        /// </summary>
        internal List<HTEPerson> PersonList
        {
            get
            {
                return _personList;
            }
        }

        /// <summary>
        /// Gets a list of the Unit Status' for the call.
        /// </summary>
        internal List<HTEUnitStatus> UnitStatusList
        {
            get
            {
                return _unitStatusList;
            }
        }

        /// <summary>
        /// Gets a list of the Vehicles.
        /// </summary>
        internal List<HTEVehicle> Vehicles
        {
            get
            {
                return _vehicles;
            }
        }

        /// <summary>
        /// Gets a list of the Units.
        /// </summary>
        internal List<HTEUnit> Units
        {
            get
            {
                return _units;
            }
        }

        // Public Properties (3) 

        /// <summary>
        /// Gets the primary disposition for the call.
        /// </summary>
        public string CallDisposition
        {
            get
            {
                // Empty until a disposition with a sequence above zero has been processed.
                return _disposition;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this call is a valid call.
        /// </summary>
        public bool IsValidCall
        {
            get
            {
                // A call is valid only when a Basic record has set a call number and its call type
                // begins with "Y". The call-number test comes first and short-circuits, so the
                // null CallInformation of a call with no Basic record is never read.
                if (_callNumber != string.Empty && _callInformation.TypeOfCall.StartsWith("Y"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the primary unit.
        /// </summary>
        public string PrimaryUnit
        {
            get
            {
                return _primaryUnit;
            }

            set
            {
                // A value set here is replaced by the next unit record flagged as primary.
                _primaryUnit = value;
            }
        }

        #endregion Properties

        #region Fields (6)

        /// <summary>
        /// The call number.
        /// </summary>
        private string _callNumber = string.Empty;

        /// <summary>
        /// The disposition for the call.
        /// </summary>
        private string _disposition = string.Empty;

        /// <summary>
        /// The disposition date.
        /// </summary>
        private string _dispositionDate = "0";

        /// <summary>
        /// The disposition time.
        /// </summary>
        private string _dispositionTime = "0";

        /// <summary>
        /// The disposition sequence.
        /// </summary>
        private string _dispositionSequence = "0";

        /// <summary>
        /// The primary unit.
        /// </summary>
        private string _primaryUnit = string.Empty;

        #endregion Fields
        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the HTECadCall class.
        /// </summary>
        public HTECadCall()
        {
            // All lists are created up front, so their getters never return null, even for a call
            // with no records of that kind. CallInformation has no such default.
            _personList = new List<HTEPerson>();
            _comments = new List<HTEComment>();
            _dispostions = new List<HTEDisposition>();
            _vehicles = new List<HTEVehicle>();
            _units = new List<HTEUnit>();
            _unitStatusList = new List<HTEUnitStatus>();
        }

        #endregion Constructors
    }

    #endregion HTECadCall

    #region HTEComment

    /// <summary>
    /// The HTEComment class that stores comment information.
    /// </summary>
    internal class HTEComment : HTE
    {
        #region Fields (4)

        /// <summary>
        /// The private class level variable to store the timestamp for when the comment was made.
        /// </summary>
        private string _dateEntered = string.Empty;

        /// <summary>
        /// The private class level variable to store the line number for the comment.
        /// </summary>
        private string _lineNumber = string.Empty;

        /// <summary>
        /// The private class level variable to store the text for the comment.
        /// </summary>
        private string _text = string.Empty;

        /// <summary>
        /// The private class level variable to store the timestamp for when the comment was made.
        /// </summary>
        private string _timeEntered = string.Empty;

        #endregion Fields

        #region Properties (4)

        // Public Properties (4) 

        /// <summary>
        /// Gets the timestamp for the date/time that the comment was entered.
        /// </summary>
        public string DateEntered
        {
            get
            {
                return _dateEntered;
            }
        }

        /// <summary>
        /// Gets the line number of the comment.
        /// </summary>
        public string LineNumber
        {
            get
            {
                return _lineNumber;
            }
        }

        /// <summary>
        /// Gets or sets the text for the comment.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }

            //// this is only set when there is an overflow of the text to the next line.
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// Gets the timestamp for the time that the comment was entered.
        /// </summary>
        public string TimeEntered
        {
            get
            {
                return _timeEntered;
            }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the HTEComment class.
        /// </summary>
        /// <param name="buffer">The input buffer to parse.</param>
        public HTEComment(string buffer) : base(buffer)
        {
        }

        #endregion Constructors

        #region Methods (1)

        // Protected Internal Methods (1) 

        /// <summary>
        /// Fills the all of the properties of the object by parsing the string buffer.
        /// </summary>
        /// <param name="buffer">The string buffer to parse information from.</param>
        protected internal override void fillProperties(string buffer)
        {
            // Layout: line number 11-13, text 14-73 (60 characters), date entered 74-81, and time
            // entered from column 82 to the end of the line, with no fixed width.
            try
            {
                // At least 12 characters are needed. Each later field is read at full width only
                // when the buffer runs past its end; otherwise the remainder is taken and the
                // fields after it stay empty.
                if (buffer.Length > 11)
                {
                    base.fillProperties(buffer);

                    if (buffer.Length > 14)
                    {
                        _lineNumber = buffer.Substring(11, 3).Trim();

                        if (buffer.Length > 74)
                        {
                            // The text is trimmed, so spaces at a line break are lost when
                            // HTECadCall joins continuation lines.
                            _text = buffer.Substring(14, 60).Trim();

                            if (buffer.Length > 82)
                            {
                                _dateEntered = buffer.Substring(74, 8).Trim();
                                _timeEntered = buffer.Substring(82).Trim();
                            }
                            else
                            {
                                _dateEntered = buffer.Substring(74).Trim();
                            }
                        }
                        else
                        {
                            _text = buffer.Substring(14).Trim();
                        }
                    }
                    else
                    {
                        _lineNumber = buffer.Substring(11).Trim();
                    }
                }
                else
                {
                    throw new HTEParseException("input buffer length too small for record type")
                    {
                        RecordType = HTERecordType.Comment
                    };
                }
            }
            catch (HTEParseException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Errors already tagged pass through above; anything else is wrapped with the
                // Comment tag.
                throw new HTEParseException("Error parsing the record type", ex)
                {
                    RecordType = HTERecordType.Comment
                };
            }
        }

        #endregion Methods
    }

    #endregion HTEComment

    #region HTEDisposition

    /// <summary>
    /// The HTEDisposition class that stores the disposition information.
    /// </summary>
    internal class HTEDisposition : HTE
    {
        #region Fields (9)

        /// <summary>
        /// The private class level variable to store whether the caseType has been set.
        /// </summary>
        private bool _caseTypeSet = false;

        /// <summary>
        /// The private class level variable to store the supp CaseNumber.
        /// </summary>
        private string _caseNumber = string.Empty;

        /// <summary>
        /// The private class level variable to store the supp CaseType
        /// </summary>
        private CaseType _dispositionCaseType = CaseType.Incident;

        /// <summary>
        /// The private class level variable to store the disposition.
        /// </summary>
        private string _disposition = string.Empty;

        /// <summary>
        /// The private class level variable to store the date the disposition was assigned.
        /// </summary>
        private string _dispositionDate = string.Empty;

        /// <summary>
        /// Derived from the disposition code while parsing; it stays Unknown until
        /// SetDispositionRecordType runs.
        /// </summary>
        private HTEDispositionRecordType _dispositionRecordType = HTEDispositionRecordType.Unknown;

        /// <summary>
        /// The private class level variable to store the time the disposition was assigned.
        /// </summary>
        private string _dispositionTime = string.Empty;

        /// <summary>
        /// The private class level variable to store the sequence.
        /// </summary>
        private string _sequence = string.Empty;

        /// <summary>
        /// The private class level variable to store the unit id that cleared.
        /// </summary>
        private string _unitID = string.Empty;

        #endregion Fields

        #region Properties (8)

        // Public Properties (8) 

        public bool CaseTypeSet
        {
            // Starts false and becomes true only through the DispositionCaseType setter.
            // HTECadCall assigns a case type to a case-number entry only while this is false.
            get { return _caseTypeSet; }
            set { _caseTypeSet = value; }
        }

        /// <summary>
        /// Gets the formated case number of the disposition.
        /// </summary>
        public string CaseNumber
        {
            get
            {
                // Computed on each read, so it reflects a case type assigned after parsing.
                return FormatCaseNumber();
            }
        }

        /// <summary>
        /// Gets and sets the case type of the disposition.
        /// </summary>
        public CaseType DispositionCaseType
        {
            get
            {
                return _dispositionCaseType;
            }

            set
            {
                _dispositionCaseType = value;
                // Marking the type as set stops later typed dispositions from overriding it.
                _caseTypeSet = true;
            }
        }

        /// <summary>
        /// Gets the disposition of the incident.
        /// </summary>
        public string Disposition
        {
            get
            {
                return _disposition;
            }
        }

        /// <summary>
        /// Gets the date that the disposition was entered.
        /// </summary>
        public string DispositionDate
        {
            get
            {
                return _dispositionDate;
            }
        }

        /// <summary>
        /// Gets or sets the type of the record for the disposition.
        /// </summary>
        public HTEDispositionRecordType DispositionRecordType
        {
            get
            {
                return _dispositionRecordType;
            }

            set
            {
                _dispositionRecordType = value;
            }
        }

        /// <summary>
        /// Gets the time that the disposition was entered.
        /// </summary>
        public string DispositionTime
        {
            get
            {
                return _dispositionTime;
            }
        }

        /// <summary>
        /// Gets the sequence for the disposition.
        /// </summary>
        public string Sequence
        {
            get
            {
                return _sequence;
            }
        }

        /// <summary>
        /// Gets the unit id for the disposition.
        /// </summary>
        public string UnitID
        {
            get
            {
                return _unitID;
            }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the HTEDisposition class.
        /// </summary>
        /// <param name="buffer">The buffer to parse for the Disposition.</param>
        public HTEDisposition(string buffer) : base(buffer)
        {
        }

        #endregion Constructors

        #region Methods (3)

        // Private Methods (1) 

        /// <summary>
        /// Sets the record type of the disposition from the disposition code.
        /// </summary>
        /// <param name="HTEDisposition">The string to check as a disposition code.</param>
        private void SetDispositionRecordType(string HTEDisposition)
        {
            // The trimmed code must match one of these ten-character strings exactly. Any other
            // code, including one with a different number of digits, maps to Incident.
            switch (HTEDisposition)
            {
                case "0000000001":
                    _dispositionRecordType = HTEDispositionRecordType.CaseNumber;
                    break;

                case "0000000439":
                    _dispositionRecordType = HTEDispositionRecordType.FieldInterview;
                    break;

                case "0000000314":
                case "0000000315":
                case "0000000316":
                case "0000000317":
                case "0000000318":
                    _dispositionRecordType = HTEDispositionRecordType.Accident;
                    break;

                default:
                    _dispositionRecordType = HTEDispositionRecordType.Incident;
                    break;
            }
        }

        // Protected Internal Methods (1) 

        /// <summary>
        /// Fills the all of the properties of the object by parsing the string buffer.
        /// </summary>
        /// <param name="buffer">The string buffer to parse information from.</param>
        protected internal override void fillProperties(string buffer)
        {
            // Layout: sequence 11-13, disposition code 14-23, date 24-31, time 32-37, unit id
            // 38-43, case number 44-53. At least 54 characters are needed, even for records that
            // carry no case number.
            try
            {
                if (buffer.Length > 53)
                {
                    base.fillProperties(buffer);

                    _sequence = buffer.Substring(11, 3).Trim();
                    _disposition = buffer.Substring(14, 10).Trim();
                    // Must run before the case-number check below, which depends on the record
                    // type it sets.
                    SetDispositionRecordType(_disposition);
                    _dispositionDate = buffer.Substring(24, 8).Trim();
                    _dispositionTime = buffer.Substring(32, 6).Trim();
                    _unitID = buffer.Substring(38, 6).Trim();

                    if (_dispositionRecordType == HTEDispositionRecordType.CaseNumber)
                    {
                        // Only case-number records store a case number. Other dispositions keep an
                        // empty one, so their CaseNumber reads as the ten-zero placeholder.
                        _caseNumber = buffer.Substring(44, 10).Trim();
                    }
                }
                else
                {
                    throw new HTEParseException("input buffer length too small for record type")
                    {
                        RecordType = HTERecordType.Dispostion
                    };
                }
            }
            catch (HTEParseException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Anything not already tagged is wrapped with the Dispostion tag.
                throw new HTEParseException("Error parsing the record type", ex)
                {
                    RecordType = HTERecordType.Dispostion
                };
            }
        }

        // Private Methods (1) 

        /// <summary>
        /// Formats the case number for the disposition from the stored case number and case type.
        /// </summary>
        /// <returns>The formatted string representing the case number.</returns>
        private string FormatCaseNumber()
        {
            //// the stored case number suffixed with the case type
            ////			Suffixed with -FI = FieldInterview
            ////			Suffixed with -AC = Accident
            ////			Suffixed with -OF = any other type
            string PrefixType = string.Empty;
            // The ten-zero placeholder is returned whenever no suffix applies or no case number
            // was stored.
            string Temp = "0000000000";

            try
            {
                switch (this.DispositionCaseType)
                {
                    case CaseType.FieldInterview:
                        PrefixType = "-FI";
                        break;

                    case CaseType.Accident:
                        PrefixType = "-AC";
                        break;

                    case CaseType.None:
                        PrefixType = string.Empty;
                        break;

                    default:
                        // Incident, the default case type, falls here and gets "-OF".
                        PrefixType = "-OF";
                        break;
                }

                // A suffix is added only to a stored, non-placeholder case number. Example:
                // "0000012345" gives "0000012345-FI" for a field interview, "0000012345-AC" for an
                // accident and "0000012345-OF" for an incident. CaseType.None yields the
                // placeholder even when a case number exists.
                if (_caseNumber != "0000000000" && _caseNumber != string.Empty && PrefixType != string.Empty)
                {
                    Temp = _caseNumber + PrefixType;
                }

                return Temp;
            }
            catch (Exception ex)
            {
                throw new HTEParseException("Parsing error building case number", ex)
                {
                    RecordType = HTERecordType.Dispostion
                };
            }
        }

        #endregion Methods
    }

    #endregion HTEDisposition

    #region HTEParseException

    /// <summary>
    /// The HTEParse Exception class that contains the record type of 
    /// parsing exceptions.
    /// </summary>
    [global::System.Serializable]
    class HTEParseException : Exception
    {
        #region Fields (1)

        /// <summary>
        /// The private class level variable that contains the type of 
        /// record.
        /// </summary>
        private HTERecordType _recordType;

        #endregion Fields

        #region Properties (1)

        // Public Properties (1) 

        /// <summary>
        /// Gets and sets the record type.
        /// </summary>
        public HTERecordType RecordType
        {
            get
            {
                return _recordType;
            }

            set
            {
                _recordType = value;
            }
        }

        #endregion Properties

        #region Constructors (4)

        // Public Constructors (3) 

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public HTEParseException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HTEParseException class with the specified message.
        /// </summary>
        /// <param name="message"> The message that describes the error.</param>
        public HTEParseException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message"> The exception message.</param>
        /// <param name="innerException"> The inner exception that caused this exception.</param>
        public HTEParseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        // Protected Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the HTEParseException class using
        /// serialized information.
        /// </summary>
        /// <param name="info">The serialization info for the object.</param>
        /// <param name="context">The streaming context for the object.</param>
        protected HTEParseException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            if (info != null)
            {
                // Reads the record type under the same key GetObjectData writes. Renaming one
                // without the other breaks deserialization, since GetValue throws
                // SerializationException for a missing key. The current field value only supplies
                // the enum type.
                _recordType = (HTERecordType)info.GetValue("_recordType", _recordType.GetType());
            }
        }

        #endregion Constructors

        #region Methods (1)

        // Public Methods (1) 

        /// <summary>
        /// Fills the serialization information.
        /// </summary>
        /// <param name="info">The serialization info for the object.</param>
        /// <param name="context">The streaming context for the object.</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base data is written first, so the standard exception state round-trips along
            // with the record type.
            base.GetObjectData(info, context);

            if (info != null)
            {
                info.AddValue("_recordType", _recordType);
            }
        }

        #endregion Methods
    }

    #endregion HTEParseException

    #region HTEPerson

    /// <summary>
    /// The HTEPerson that stores information about a person.
    /// </summary>
    internal class HTEPerson : HTE
    {
        #region Fields (20)

        /// <summary>
        /// The private class level variable to store the area code for the person.
        /// </summary>
        private string _areaCode = string.Empty;

        /// <summary>
        /// The private class level variable to store the city for the person.
        /// </summary>
        private string _city = string.Empty;

        /// <summary>
        /// The private class level variable to store the date of birth for the person.
        /// </summary>
        private string _dob = string.Empty;

        /// <summary>
        /// The private class level variable to store the drivers license number for the person.
        /// </summary>
        private string _driverLicenseNo = string.Empty;

        /// <summary>
        /// The private class level variable to store the first name for the person.
        /// </summary>
        private string _firstName = string.Empty;

        /// <summary>
        /// The private class level variable to store the last name for the person.
        /// </summary>
        private string _lastName = string.Empty;

        /// <summary>
        /// The private class level variable to store the middle name for the person.
        /// </summary>
        private string _middleName = string.Empty;

        /// <summary>
        /// The private class level variable to store the person number for the person.
        /// </summary>
        private string _personNumber = string.Empty;

        /// <summary>
        /// The private class level variable to store the person type for the person.
        /// </summary>
        private string _personType = string.Empty;

        /// <summary>
        /// The private class level variable to store the phone number for the person.
        /// </summary>
        private string _phoneNumber = string.Empty;

        /// <summary>
        /// The private class level variable to store the race for the person.
        /// </summary>
        private string _race = string.Empty;

        /// <summary>
        /// The private class level variable to store the sex for the person.
        /// </summary>
        private string _sex = string.Empty;

        /// <summary>
        /// The private class level variable to store the ssn for the person.
        /// </summary>
        private string _ssn = string.Empty;

        /// <summary>
        /// The private class level variable to store the state for the person.
        /// </summary>
        private string _state = string.Empty;

        /// <summary>
        /// The private class level variable to store the street address for the person.
        /// </summary>
        private string _streetAddress = string.Empty;

        /// <summary>
        /// The private class level variable to store the street apartment for the person.
        /// </summary>
        private string _streetApt = string.Empty;

        /// <summary>
        /// The private class level variable to store the street direction for the person.
        /// </summary>
        private string _streetDirection = string.Empty;

        /// <summary>
        /// The private class level variable to store the street name for the person.
        /// </summary>
        private string _streetName = string.Empty;

        /// <summary>
        /// The private class level variable to store the street suffix for the person.
        /// </summary>
        private string _streetSuffix = string.Empty;

        /// <summary>
        /// The private class level variable to store the zip for the person.
        /// </summary>
        private string _zip = string.Empty;

        #endregion Fields

        #region Properties (20)

        // Public Properties (20) 

        /// <summary>
        /// Gets the area code of the person.
        /// </summary>
        public string AreaCode
        {
            get
            {
                return _areaCode;
            }
        }

        /// <summary>
        /// Gets the city of the person.
        /// </summary>
        public string City
        {
            get
            {
                return _city;
            }
        }

        /// <summary>
        /// Gets the date of birth of the person in HTEDate format.
        /// </summary>
        public string Dob
        {
            get
            {
                return _dob;
            }
        }

        /// <summary>
        /// Gets the drivers license number of the person.
        /// </summary>
        public string DriverLicenseNo
        {
            get
            {
                return _driverLicenseNo;
            }
        }

        /// <summary>
        /// Gets the first name of the person.
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
        }

        /// <summary>
        /// Gets the last name of the person.
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastName;
            }
        }

        /// <summary>
        /// Gets the middle name of the person.
        /// </summary>
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
        }

        /// <summary>
        /// Gets the person number of the person.
        /// </summary>
        public string PersonNumber
        {
            get
            {
                return _personNumber;
            }
        }

        /// <summary>
        /// Gets the person type of the person.
        /// </summary>
        public string PersonType
        {
            get
            {
                return _personType;
            }
        }

        /// <summary>
        /// Gets the phone number of the person.
        /// </summary>
        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
        }

        /// <summary>
        /// Gets the race of the person.
        /// </summary>
        public string Race
        {
            get
            {
                return _race;
            }
        }

        /// <summary>
        /// Gets the sex of the person.
        /// </summary>
        public string Sex
        {
            get
            {
                return _sex;
            }
        }

        /// <summary>
        /// Gets the ssn of the person.
        /// </summary>
        public string Ssn
        {
            get
            {
                return _ssn;
            }
        }

        /// <summary>
        /// Gets the State of the person.
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// Gets the street address of the person.
        /// </summary>
        public string StreetAddress
        {
            get
            {
                return _streetAddress;
            }
        }

        /// <summary>
        /// Gets the apartment for the street address of the person.
        /// </summary>
        public string StreetApt
        {
            get
            {
                return _streetApt;
            }
        }

        /// <summary>
        /// Gets the direction for the street of the person.
        /// </summary>
        public string StreetDirection
        {
            get
            {
                return _streetDirection;
            }
        }

        /// <summary>
        /// Gets the name of the street of the person.
        /// </summary>
        public string StreetName
        {
            get
            {
                return _streetName;
            }
        }

        /// <summary>
        /// Gets the suffix of the street of the person.
        /// </summary>
        public string StreetSuffix
        {
            get
            {
                return _streetSuffix;
            }
        }

        /// <summary>
        /// Gets the zip code of the person.
        /// </summary>
        public string Zip
        {
            get
            {
                return _zip;
            }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the HTEPerson class.
        /// </summary>
        /// <param name="buffer">The input buffer to parse.</param>
        public HTEPerson(string buffer) : base(buffer)
        {
        }

        #endregion Constructors

        #region Methods (1)

        // Protected Internal Methods (1) 

        /// <summary>
        /// Fills the all of the properties of the object by parsing the string buffer.
        /// </summary>
        /// <param name="buffer">The string buffer to parse information from.</param>
        protected internal override void fillProperties(string buffer)
        {
            // Layout: person type 11-14, person number 15-17, then last, first and middle names of
            // 15 characters each at 18, 33 and 48. After those come house number 63-68, direction
            // 69-70, street 71-100, suffix 101-104, apartment 105-114, city 115-132, zip 133-141,
            // state 142-143, area code 144-146, phone 147-153, licence 154-175, SSN 176-184, date
            // of birth 185-192, race 193 and sex 194.
            try
            {
                // Every field through the date of birth is required, so the record needs at least
                // 193 characters; race and sex are optional.
                if (buffer.Length > 192)
                {
                    base.fillProperties(buffer);

                    _personType = buffer.Substring(11, 4).Trim();
                    _personNumber = buffer.Substring(15, 3).Trim();
                    _lastName = buffer.Substring(18, 15).Trim();
                    _firstName = buffer.Substring(33, 15).Trim();
                    _middleName = buffer.Substring(48, 15).Trim();
                    // The house number keeps its leading zeros, unlike the address number of the
                    // Basic record.
                    _streetAddress = buffer.Substring(63, 6).Trim();
                    _streetDirection = buffer.Substring(69, 2).Trim();
                    _streetName = buffer.Substring(71, 30).Trim();
                    _streetSuffix = buffer.Substring(101, 4).Trim();
                    _streetApt = buffer.Substring(105, 10).Trim();
                    _city = buffer.Substring(115, 18).Trim();
                    _zip = buffer.Substring(133, 9).Trim();
                    _state = buffer.Substring(142, 2).Trim();
                    _areaCode = buffer.Substring(144, 3).Trim();
                    _phoneNumber = buffer.Substring(147, 7).Trim();
                    _driverLicenseNo = buffer.Substring(154, 22).Trim();
                    _ssn = buffer.Substring(176, 9).Trim();
                    _dob = buffer.Substring(185, 8).Trim();
                    
                    // Race and sex are single characters, read only when present. A 193-character
                    // record leaves both empty, and a 194-character record leaves sex empty.
                    if (buffer.Length > 193)
                    {
                        _race = buffer.Substring(193, 1).Trim();

                        if (buffer.Length > 194)
                        {
                            _sex = buffer.Substring(194, 1).Trim();
                        }
                    }
                    else
                    {
                        _race = buffer.Substring(193).Trim();
                    }
                }
                else
                {
                    throw new HTEParseException("input buffer length too small for record type")
                    {
                        RecordType = HTERecordType.Person
                    };
                }
            }
            catch (HTEParseException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Anything not already tagged is wrapped with the Person tag.
                throw new HTEParseException("Error parsing the record type", ex)
                {
                    RecordType = HTERecordType.Person
                };
            }
        }

        #endregion Methods
    }

    #endregion HTEPerson

    #region HTEUnit

    /// <summary>
    /// The HTEUnit class that stores unit information.
    /// </summary>
    internal class HTEUnit : HTE
    {
        #region Fields (11)

        /// <summary>
        /// The private class level variable to store the agency ID.
        /// </summary>
        private string _agencyId = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID1.
        /// </summary>
        private string _empID1 = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID2.
        /// </summary>
        private string _empID2 = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID3.
        /// </summary>
        private string _empID3 = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID4.
        /// </summary>
        private string _empID4 = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID5.
        /// </summary>
        private string _empID5 = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID6.
        /// </summary>
        private string _empID6 = string.Empty;

        /// <summary>
        /// The private class level variable to store the emp ID7.
        /// </summary>
        private string _empID7 = string.Empty;

        /// <summary>
        /// The private class level variable to store the primary unit flag.
        /// </summary>
        private string _primaryUnit = string.Empty;

        /// <summary>
        /// The private class level variable to store the unit class.
        /// </summary>
        private string _unitClass = string.Empty;

        /// <summary>
        /// The private class level variable to store the unit on call.
        /// </summary>
        private string _unitOnCall = string.Empty;

        #endregion Fields

        #region Properties (11)

        // Public Properties (11) 

        /// <summary>
        /// Gets the agency ID of this record.
        /// </summary>
        public string AgencyId
        {
            get
            {
                return _agencyId;
            }
        }

        /// <summary>
        /// Gets the first emp ID of the record.
        /// </summary>
        public string EmpID1
        {
            get
            {
                return _empID1;
            }
        }

        /// <summary>
        /// Gets the second emp ID of the record.
        /// </summary>
        public string EmpID2
        {
            get
            {
                return _empID2;
            }
        }

        /// <summary>
        /// Gets the third emp ID of the record.
        /// </summary>
        public string EmpID3
        {
            get
            {
                return _empID3;
            }
        }

        /// <summary>
        /// Gets the fourth emp ID of the record.
        /// </summary>
        public string EmpID4
        {
            get
            {
                return _empID4;
            }
        }

        /// <summary>
        /// Gets the fifth emp ID of the record.
        /// </summary>
        public string EmpID5
        {
            get
            {
                return _empID5;
            }
        }

        /// <summary>
        /// Gets the sixth emp ID of the record.
        /// </summary>
        public string EmpID6
        {
            get
            {
                return _empID6;
            }
        }

        /// <summary>
        /// Gets the seventh emp ID of the record.
        /// </summary>
        public string EmpID7
        {
            get
            {
                return _empID7;
            }
        }

        /// <summary>
        /// Gets the unit class of the record.
        /// </summary>
        public string UnitClass
        {
            get
            {
                return _unitClass;
            }
        }

        /// <summary>
        /// Gets the unit on call of the record.
        /// </summary>
        public string UnitOnCall
        {
            get
            {
                return _unitOnCall;
            }
        }

        /// <summary>
        /// Gets the primary unit flag of the record.
        /// </summary>
        public string PrimaryUnit
        {
            get
            {
                return _primaryUnit;
            }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the HTEUnit class.
        /// </summary>
        /// <param name="buffer">The input buffer to parse.</param>
        public HTEUnit(string buffer) : base(buffer)
        {
        }

        #endregion Constructors

        #region Methods (1)

        // Protected Internal Methods (1) 

        /// <summary>
        /// Fills the all of the properties of the object by parsing the string buffer.
        /// </summary>
        /// <param name="buffer">The string buffer to parse information from.</param>
        protected internal override void fillProperties(string buffer)
        {
            // Layout: unit on call 11-16, primary flag 17, then seven 10-character employee ids.
            // Employee id n begins at 18 + 10 × (n - 1), so the seventh starts at 78. Agency id
            // 88-97 and unit class 98 follow.
            try
            {
                // All fields are required; a record shorter than 99 characters raises
                // HTEParseException tagged Unit.
                if (buffer.Length > 98)
                {
                    base.fillProperties(buffer);

                    _unitOnCall = buffer.Substring(11, 6).Trim();
                    // HTECadCall treats only "Y" here as marking the primary unit.
                    _primaryUnit = buffer.Substring(17, 1).Trim();
                    _empID1 = buffer.Substring(18, 10).Trim();
                    _empID2 = buffer.Substring(28, 10).Trim();
                    _empID3 = buffer.Substring(38, 10).Trim();
                    _empID4 = buffer.Substring(48, 10).Trim();
                    _empID5 = buffer.Substring(58, 10).Trim();
                    _empID6 = buffer.Substring(68, 10).Trim();
                    _empID7 = buffer.Substring(78, 10).Trim();
                    _agencyId = buffer.Substring(88, 10).Trim();
                    _unitClass = buffer.Substring(98, 1).Trim();
                }
                else
                {
                    throw new HTEParseException("input buffer length too small for record type")
                    {
                        RecordType = HTERecordType.Unit
                    };
                }
            }
            catch (HTEParseException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Anything not already tagged is wrapped with the Unit tag.
                throw new HTEParseException("Error parsing the record type", ex)
                {
                    RecordType = HTERecordType.Unit
                };
            }
        }

        #endregion Methods
    }

    #endregion HTEUnit
    #endregion HTE
}
