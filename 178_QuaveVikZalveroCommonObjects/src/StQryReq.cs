namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// Creates and manages a StQryReq object for inter-client and inter-system communication purposes.
    /// </summary>
    /// <remarks>
    /// This interface is under ZALVERO change control.
    /// </remarks>
    [Serializable]
    public class StQryReq : IDisposable, IZalveroCommonObject
    {
#region *  Private Member Variable Declarations  *

        private bool _disposed;

        /// <summary>
        /// 153 is the sum of the seventeen fixed widths in tFieldLength:
        /// 10+10+8+4+2+7+10+2+5+5+10+7+20+2+40+5+6. It is also the start of VarPortion in
        /// tFieldStartPosition. A change to any width has to change this total, the later start
        /// positions and the matching setter cap together.
        /// </summary>
        private short _fixedRecordLength = 153;

        /// <summary>
        /// Counts the seventeen fixed fields plus VarPortion, so valid indexes run from 0 to 17.
        /// The build and parse loops in tRecBuffer walk the indexes in order, so index order is
        /// record order.
        /// </summary>
        private int _fieldCount = 18;

        private bool _autoTrimFields = false;

        private string _agencyId = String.Empty;

        private string _correlationId = String.Empty;

        private string _createdDate = String.Empty;

        private string _createdTime = String.Empty;

        private string _createdSec = String.Empty;

        private string _officerId = String.Empty;

        private string _stateORIFrom = String.Empty;

        private string _queryStatus = String.Empty;

        private string _messageType = String.Empty;

        private string _messageKey = String.Empty;

        private string _deviceIdFrom = String.Empty;

        private string _unitId = String.Empty;

        private string _caseNumber = String.Empty;

        private string _caseType = String.Empty;

        private string _requestDescription = String.Empty;

        private string _phantomGroup = String.Empty;

        private string _filler = String.Empty;

        private string _varPortion = String.Empty;

        // From FWString
        private string _recordToSplit;

        /// <summary>
        /// One-based read cursor into _recordToSplit. A value of zero or below means the buffer is
        /// used up, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;

        private string _recordToBuild;
#endregion

#region  *  Property Declarations  *

        /// <summary>
        /// When true, setters store fixed fields trimmed of leading and trailing white space. When
        /// false, they right-pad them to the field width. For example, AgencyId set to " AB " is
        /// stored as "AB" with trimming, and as " AB " plus six spaces without it.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Set the flag first. The self-assignment that follows builds the record from the
                // current values and parses it back, and that parse runs every value through the
                // setters, which read this flag. Turning trimming on therefore trims every stored
                // fixed field at once, and turning it off pads them all back to full width.
                // VarPortion comes back unchanged because its setter neither trims nor pads.
                _autoTrimFields = value;
                // Create the tRecBuffer to get trimmed with the new setting
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the total count of fields for the current record structure.
        /// </summary>
        /// <returns>
        ///  The number of fields for the record structure.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Gets the fixed length of the record structure.
        /// </summary>
        /// <returns>
        /// The count of bytes for the record structure.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the formatted data from each of the fields of the current record object.
        /// </summary>
        /// <returns>
        /// The fixed length record buffer that is created from all fields of the record object.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string tRecBuffer
        {
            // Each fixed field is padded to its width here, even when the stored value was
            // trimmed, so positions always match tFieldStartPosition. With all fields empty the
            // result is 153 spaces. With VarPortion set to "ABC" it is 156 characters.
            get
            {
                string rslt = string.Empty;

                PrepAddToRecord();
                for (short fieldIdx = 0; fieldIdx <= tFieldCount - 1; fieldIdx++)
                {
                    if (tFieldName(fieldIdx) != "VarPortion")
                    {
                        // PadRight only lengthens and never cuts, so this relies on the setters
                        // having capped every value at its tFieldLength.
                        AddToRecord(tGetFieldValue(fieldIdx).PadRight(tFieldLength(fieldIdx)));
                    }
                    else
                    {
                        if (tFieldName(fieldIdx) == "VarPortion")
                        {
                            // there is no data past this point so we should only need to add the
                            //   record element to itself!
                            AddToRecord(tGetFieldValue(fieldIdx));
                        }
                    }
                }

                // GetRecord only pads a shorter result up to 153 and never cuts a longer one, so
                // VarPortion content extends the record past the fixed length.
                return GetRecord(tFixedRecLen);
            }

            // Parsing is positional: each fixed field takes the next tFieldLength characters from
            // the buffer. A buffer that ends inside a field leaves that field and every later one
            // empty, which the setters then pad to spaces when AutoTrimFields is false. For
            // example, a 15-character buffer fills AgencyId from characters 0 to 9 and empties
            // CorrelationId onward. An empty or null buffer clears every field the same way and
            // never throws.
            set
            {
                PrepGetField(value);
                for (short fieldIdx = 0; fieldIdx <= tFieldCount - 1; fieldIdx++)
                {
                    if (tFieldName(fieldIdx) != "VarPortion")
                    {
                        // GetField returns an empty string once the buffer runs out, and the
                        // setter then pads it, so a short buffer never throws here.
                        tSetFieldValue(fieldIdx, GetField(tFieldLength(fieldIdx)));
                    }
                    else
                    {
                        if (tFieldName(fieldIdx) == "VarPortion")
                        {
                            // Takes everything after position 153, whatever its length. A buffer
                            // of exactly 153 characters gives an empty VarPortion.
                            tSetFieldValue(fieldIdx, GetField(-1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This field identifies the Agency Identifier that is associated with the Device Identifier where this request is originating.  This Agency Id will usually be based on where the request is originating from.  However, there may be cases when a request is being piped through (for BOLOs or other broadcasts, for example) that the Agency Id will need to be changed in order to send out the request to other client mobiles in other agencies.  
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string AgencyId
        {
            set {
          // Every fixed-field setter follows this pattern. A value up to the width goes through
          // GetAutoTrimmedField. A longer value is cut to the width and kept untrimmed even when
          // AutoTrimFields is true, so a 12-character AgencyId keeps its first 10 characters. A
          // null value throws at value.Length, so clear a field with String.Empty.
          if (value.Length <= 10)
             _agencyId = GetAutoTrimmedField(value, 10);
          else
             _agencyId = value.Substring(0, 10);
        }
            get { return _agencyId; }
        }

        /// <summary>
        /// This field identifies a unique correlation id that can later be referenced in order to tie events to all the responses that were received by the client mobile.  A random correlation id is generated locally in order to be inserted into the Query Request Bird's Eye Chart entry.  The client mobile will then change the correlation id that was originally specified from the random number to that number to numbers that increase by one with each new query request.  It is the responsibility of the client mobile to ensure each correlation id is unique.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CorrelationId
        {
            set {
          if (value.Length <= 10)
             _correlationId = GetAutoTrimmedField(value, 10);
          else
             _correlationId = value.Substring(0, 10);
        }
            get { return _correlationId; }
        }

        /// <summary>
        /// This field identifies the date when the request was created by the client mobile.  The format of the date is “CCYYMMDD” (where C = Century, Y = Year, M = Month, D = Day).  Use Octal “040” (which is Windows blank) if the field is empty.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CreatedDate
        {
            set {
          if (value.Length <= 8)
             _createdDate = GetAutoTrimmedField(value, 8);
          else
             _createdDate = value.Substring(0, 8);
        }
            get { return _createdDate; }
        }

        /// <summary>
        /// This field identifies the time that the request was created by the client mobile.  The format of the time is “HHMM” (where H = Hour and M = Minutes) in twenty-four hour format.  Use Octal “040” (which is Windows blank) if the field is empty.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CreatedTime
        {
            set {
          if (value.Length <= 4)
             _createdTime = GetAutoTrimmedField(value, 4);
          else
             _createdTime = value.Substring(0, 4);
        }
            get { return _createdTime; }
        }

        /// <summary>
        /// This field identifies the number of seconds that the Query Request was created.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CreatedSec
        {
            set {
          if (value.Length <= 2)
             _createdSec = GetAutoTrimmedField(value, 2);
          else
             _createdSec = value.Substring(0, 2);
        }
            get { return _createdSec; }
        }

        /// <summary>
        /// This field identifies the plain text that is associated to the Officer Identifier where this request is originating.  Note that the agency is always required in order to send a Query Request.  This field will typically be filled out by the mobile client application.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string OfficerId
        {
            set {
          if (value.Length <= 7)
             _officerId = GetAutoTrimmedField(value, 7);
          else
             _officerId = value.Substring(0, 7);
        }
            get { return _officerId; }
        }

        /// <summary>
        /// This field identifies the ORI that the request is destined for.  This field can be left blank if none is to be specified.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string StateORIFrom
        {
            set {
          if (value.Length <= 10)
             _stateORIFrom = GetAutoTrimmedField(value, 10);
          else
             _stateORIFrom = value.Substring(0, 10);
        }
            get { return _stateORIFrom; }
        }

        /// <summary>
        /// This field identifies the final status that will be returned to the Query Response (ST_QRY_RESPONSE) record.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string QueryStatus
        {
            set {
          if (value.Length <= 2)
             _queryStatus = GetAutoTrimmedField(value, 2);
          else
             _queryStatus = value.Substring(0, 2);
        }
            get { return _queryStatus; }
        }

        /// <summary>
        /// This field identifies the type of message that this query request record contains.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string MessageType
        {
            set {
          if (value.Length <= 5)
             _messageType = GetAutoTrimmedField(value, 5);
          else
             _messageType = value.Substring(0, 5);
        }
            get { return _messageType; }
        }

        /// <summary>
        /// This field identifies the type of key that this query request record contains.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string MessageKey
        {
            set {
          if (value.Length <= 5)
             _messageKey = GetAutoTrimmedField(value, 5);
          else
             _messageKey = value.Substring(0, 5);
        }
            get { return _messageKey; }
        }

        /// <summary>
        /// This field identifies the Device Identifier that the request is associated to.  This is a unique identifier that is assigned to the client mobile when the unit is first logged on to the server application.  This field must contain the Device Identifier in order to process the request.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string DeviceIdFrom
        {
            set {
          if (value.Length <= 10)
             _deviceIdFrom = GetAutoTrimmedField(value, 10);
          else
             _deviceIdFrom = value.Substring(0, 10);
        }
            get { return _deviceIdFrom; }
        }

        /// <summary>
        /// This field identifies the Unit Identifier that the request is associated to.  Note that not all mobile client applications support Unit Identifiers.  Therefore, the Device Identifier is the primary piece to the query request that is always required in order to process the request.  This field may or may not contain the Unit Identifier depending on what type of mobile operating application originated the request.  If this field was not originally part of the mobile fleet log on request record sent to the server, the server will attempt to fill out this field at a later time.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string UnitId
        {
            set {
          if (value.Length <= 7)
             _unitId = GetAutoTrimmedField(value, 7);
          else
             _unitId = value.Substring(0, 7);
        }
            get { return _unitId; }
        }

        /// <summary>
        /// This field identifies the Case Number that is associated to this query request.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CaseNumber
        {
            set {
          if (value.Length <= 20)
             _caseNumber = GetAutoTrimmedField(value, 20);
          else
             _caseNumber = value.Substring(0, 20);
        }
            get { return _caseNumber; }
        }

        /// <summary>
        /// This field identifies the Case Type that is associated to this query request.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CaseType
        {
            set {
          if (value.Length <= 2)
             _caseType = GetAutoTrimmedField(value, 2);
          else
             _caseType = value.Substring(0, 2);
        }
            get { return _caseType; }
        }

        /// <summary>
        /// This field identifies the Dispatch Description that is associated to this query request.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string RequestDescription
        {
            set {
          if (value.Length <= 40)
             _requestDescription = GetAutoTrimmedField(value, 40);
          else
             _requestDescription = value.Substring(0, 40);
        }
            get { return _requestDescription; }
        }

        /// <summary>
        /// This field identifies an ICAD Identifier that may override the normal Query Request behavior.  The Phantom Group may be used in order to split a message meant for a normal client mobile to prevent it from going out to the MDC in order for it to be printed and instead sent to the E9-1-1 or Jail enterprise interface for later querying on a remote server host.  Normally, this field is to be left empty in order to allow the request to process normally.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string PhantomGroup
        {
            set {
          if (value.Length <= 5)
             _phantomGroup = GetAutoTrimmedField(value, 5);
          else
             _phantomGroup = value.Substring(0, 5);
        }
            get { return _phantomGroup; }
        }

        /// <summary>
        /// Occupies positions 147 to 152 and is the last fixed field before VarPortion.
        /// </summary>
        public string Filler
        {
            set {
          if (value.Length <= 6)
             _filler = GetAutoTrimmedField(value, 6);
          else
             _filler = value.Substring(0, 6);
        }
            get { return _filler; }
        }

        /// <summary>
        /// This field identifies the maximum of 255 query request records.  This record can be either GI_HDR_ST_QRY_REQ (which contains only the raw query request data typically sent from the client mobile application) or GI_HDR_ST_QRY_REQ_EXT (which has the added field to principally identify the logon Id of the Mobile Client that sent the request).  This Mobile Client may differ from the Device Identifier contained in the query request in certain cases when the request may be piped through for certain types of messages such as BOLO broadcasts or wanted person responses.  It is expected that the server will investigate the Query Request for wanted and BOLO possibilities based upon an in-depth analysis of the request data.  If this analysis determines more messages are to be sent out after the query request has returned from the federal host, the Mobile Client may be used to locate the best actual connection to the client mobile.  Additionally, this location information, in combination with the Mobile Relay information, is to be used for client mobiles to return additional messages for the same request after the initial correlation id has been given back to the original client mobile application.  This is the purpose of the extended structure, although it may not always be used in this fashion.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string VarPortion
        {
            // Stored exactly as given, with no padding, trimming or length cap, unlike the fixed
            // fields. A null value adds nothing when the record is built, so the record is then
            // 153 characters and parses back as an empty VarPortion.
            set { _varPortion  = value; }
            get { return _varPortion ; }
        }

#endregion

#region  *  Class Methods  *

        #region  *  Constructors  *

        public StQryReq()
        {
        }
        #endregion

        #region  *  Destructors  *

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            _disposed = true;
        }
        #endregion

        #region  *  tField STRUCTURE Methods  *

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        /// <param name="fieldNumber">
        /// Index position of the field, based on zero.</param>
        /// <returns>
        /// The name of the field.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string tFieldName(short fieldNumber)
        {
            // Index order here is the record order used by tRecBuffer. Indexes outside 0 to 17
            // give an empty name.
            string returnValue = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    returnValue = "AgencyId";
                    break;
                case 1:
                    returnValue = "CorrelationId";
                    break;
                case 2:
                    returnValue = "CreatedDate";
                    break;
                case 3:
                    returnValue = "CreatedTime";
                    break;
                case 4:
                    returnValue = "CreatedSec";
                    break;
                case 5:
                    returnValue = "OfficerId";
                    break;
                case 6:
                    returnValue = "StateORIFrom";
                    break;
                case 7:
                    returnValue = "QueryStatus";
                    break;
                case 8:
                    returnValue = "MessageType";
                    break;
                case 9:
                    returnValue = "MessageKey";
                    break;
                case 10:
                    returnValue = "DeviceIdFrom";
                    break;
                case 11:
                    returnValue = "UnitId";
                    break;
                case 12:
                    returnValue = "CaseNumber";
                    break;
                case 13:
                    returnValue = "CaseType";
                    break;
                case 14:
                    returnValue = "RequestDescription";
                    break;
                case 15:
                    returnValue = "PhantomGroup";
                    break;
                case 16:
                    returnValue = "Filler";
                    break;
                case 17:
                    returnValue = "VarPortion";
                    break;
                default:
                    returnValue = string.Empty;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the field index (index position) for the record structure.
        /// </summary>
        /// <param name="fieldName">
        /// The name of the field.
        /// </param>
        /// <returns>
        /// The number of the field, based on zero, or -1 if the name is unknown.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so names must be spelled as tFieldName returns
            // them; any other name gives -1.
            short returnValue = 0;
            switch (fieldName)
            {
                case "AgencyId":
                    {
                        returnValue = 0;
                        break;
                    }
                case "CorrelationId":
                    {
                        returnValue = 1;
                        break;
                    }
                case "CreatedDate":
                    {
                        returnValue = 2;
                        break;
                    }
                case "CreatedTime":
                    {
                        returnValue = 3;
                        break;
                    }
                case "CreatedSec":
                    {
                        returnValue = 4;
                        break;
                    }
                case "OfficerId":
                    {
                        returnValue = 5;
                        break;
                    }
                case "StateORIFrom":
                    {
                        returnValue = 6;
                        break;
                    }
                case "QueryStatus":
                    {
                        returnValue = 7;
                        break;
                    }
                case "MessageType":
                    {
                        returnValue = 8;
                        break;
                    }
                case "MessageKey":
                    {
                        returnValue = 9;
                        break;
                    }
                case "DeviceIdFrom":
                    {
                        returnValue = 10;
                        break;
                    }
                case "UnitId":
                    {
                        returnValue = 11;
                        break;
                    }
                case "CaseNumber":
                    {
                        returnValue = 12;
                        break;
                    }
                case "CaseType":
                    {
                        returnValue = 13;
                        break;
                    }
                case "RequestDescription":
                    {
                        returnValue = 14;
                        break;
                    }
                case "PhantomGroup":
                    {
                        returnValue = 15;
                        break;
                    }
                case "Filler":
                    {
                        returnValue = 16;
                        break;
                    }
                case "VarPortion":
                    {
                        returnValue = 17;
                        break;
                    }
                default:
                    {
                        returnValue = -1;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the starting position of each field in this structure.
        /// </summary>
        /// <param name="fieldNumber">
        /// The index of the field.
        /// </param>
        /// <returns>
        /// The zero-based byte position of the specified field.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous width: OfficerId at 34 = 32 + 2,
            // and VarPortion at 153 = 147 + 6. Unknown indexes return 0, the same value as
            // AgencyId's start.
            short returnValue = 0;
            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = 0;
                        break;
                    }
                case 1:
                    {
                        returnValue = 10;
                        break;
                    }
                case 2:
                    {
                        returnValue = 20;
                        break;
                    }
                case 3:
                    {
                        returnValue = 28;
                        break;
                    }
                case 4:
                    {
                        returnValue = 32;
                        break;
                    }
                case 5:
                    {
                        returnValue = 34;
                        break;
                    }
                case 6:
                    {
                        returnValue = 41;
                        break;
                    }
                case 7:
                    {
                        returnValue = 51;
                        break;
                    }
                case 8:
                    {
                        returnValue = 53;
                        break;
                    }
                case 9:
                    {
                        returnValue = 58;
                        break;
                    }
                case 10:
                    {
                        returnValue = 63;
                        break;
                    }
                case 11:
                    {
                        returnValue = 73;
                        break;
                    }
                case 12:
                    {
                        returnValue = 80;
                        break;
                    }
                case 13:
                    {
                        returnValue = 100;
                        break;
                    }
                case 14:
                    {
                        returnValue = 102;
                        break;
                    }
                case 15:
                    {
                        returnValue = 142;
                        break;
                    }
                case 16:
                    {
                        returnValue = 147;
                        break;
                    }
                case 17:
                    {
                        returnValue = 153;
                        break;
                    }
                default:
                    {
                        returnValue = 0;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the length of the specified field.
        /// </summary>
        /// <param name="fieldNumber">
        /// The specific index of the field.
        /// </param>
        /// <returns>
        /// The length of the field.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public short tFieldLength(short fieldNumber)
        {
            // Widths for indexes 0 to 16 must add up to 153. tRecBuffer does not pad or cut
            // VarPortion to the width given for index 17. Unknown indexes return 0.
            short returnValue = 0;
            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = 10;
                        break;
                    }
                case 1:
                    {
                        returnValue = 10;
                        break;
                    }
                case 2:
                    {
                        returnValue = 8;
                        break;
                    }
                case 3:
                    {
                        returnValue = 4;
                        break;
                    }
                case 4:
                    {
                        returnValue = 2;
                        break;
                    }
                case 5:
                    {
                        returnValue = 7;
                        break;
                    }
                case 6:
                    {
                        returnValue = 10;
                        break;
                    }
                case 7:
                    {
                        returnValue = 2;
                        break;
                    }
                case 8:
                    {
                        returnValue = 5;
                        break;
                    }
                case 9:
                    {
                        returnValue = 5;
                        break;
                    }
                case 10:
                    {
                        returnValue = 10;
                        break;
                    }
                case 11:
                    {
                        returnValue = 7;
                        break;
                    }
                case 12:
                    {
                        returnValue = 20;
                        break;
                    }
                case 13:
                    {
                        returnValue = 2;
                        break;
                    }
                case 14:
                    {
                        returnValue = 40;
                        break;
                    }
                case 15:
                    {
                        returnValue = 5;
                        break;
                    }
                case 16:
                    {
                        returnValue = 6;
                        break;
                    }
                case 17:
                    {
                        returnValue = 16231;
                        break;
                    }
                default:
                    {
                        returnValue = 0;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the value of the specified field as a String.
        /// </summary>
        /// <param name="fieldNumber">
        /// The specific index of the field.
        /// </param>
        /// <returns>
        /// The value of the specified field.
        /// </returns>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value. It is full width if AutoTrimFields was false when the
            // value was set, and may be shorter otherwise. Unknown indexes give an empty string.
            string returnValue = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = AgencyId;
                        break;
                    }
                case 1:
                    {
                        returnValue = CorrelationId;
                        break;
                    }
                case 2:
                    {
                        returnValue = CreatedDate;
                        break;
                    }
                case 3:
                    {
                        returnValue = CreatedTime;
                        break;
                    }
                case 4:
                    {
                        returnValue = CreatedSec;
                        break;
                    }
                case 5:
                    {
                        returnValue = OfficerId;
                        break;
                    }
                case 6:
                    {
                        returnValue = StateORIFrom;
                        break;
                    }
                case 7:
                    {
                        returnValue = QueryStatus;
                        break;
                    }
                case 8:
                    {
                        returnValue = MessageType;
                        break;
                    }
                case 9:
                    {
                        returnValue = MessageKey;
                        break;
                    }
                case 10:
                    {
                        returnValue = DeviceIdFrom;
                        break;
                    }
                case 11:
                    {
                        returnValue = UnitId;
                        break;
                    }
                case 12:
                    {
                        returnValue = CaseNumber;
                        break;
                    }
                case 13:
                    {
                        returnValue = CaseType;
                        break;
                    }
                case 14:
                    {
                        returnValue = RequestDescription;
                        break;
                    }
                case 15:
                    {
                        returnValue = PhantomGroup;
                        break;
                    }
                case 16:
                    {
                        returnValue = Filler;
                        break;
                    }
                case 17:
                    {
                        returnValue = VarPortion;
                        break;
                    }
                default:
                    {
                        returnValue = string.Empty;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the value of the specified field.
        /// </summary>
        /// <param name="fieldNumber">
        /// The specific index of the field.
        /// </param>
        /// <param name="fieldValue">
        /// The value to set.
        /// </param>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters, so width caps and trimming apply here as well.
            // Unknown indexes are ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    {
                        AgencyId = fieldValue;
                        break;
                    }
                case 1:
                    {
                        CorrelationId = fieldValue;
                        break;
                    }
                case 2:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }
                case 3:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }
                case 4:
                    {
                        CreatedSec = fieldValue;
                        break;
                    }
                case 5:
                    {
                        OfficerId = fieldValue;
                        break;
                    }
                case 6:
                    {
                        StateORIFrom = fieldValue;
                        break;
                    }
                case 7:
                    {
                        QueryStatus = fieldValue;
                        break;
                    }
                case 8:
                    {
                        MessageType = fieldValue;
                        break;
                    }
                case 9:
                    {
                        MessageKey = fieldValue;
                        break;
                    }
                case 10:
                    {
                        DeviceIdFrom = fieldValue;
                        break;
                    }
                case 11:
                    {
                        UnitId = fieldValue;
                        break;
                    }
                case 12:
                    {
                        CaseNumber = fieldValue;
                        break;
                    }
                case 13:
                    {
                        CaseType = fieldValue;
                        break;
                    }
                case 14:
                    {
                        RequestDescription = fieldValue;
                        break;
                    }
                case 15:
                    {
                        PhantomGroup = fieldValue;

                        break;
                    }
                case 16:
                    {
                        Filler = fieldValue;
                        break;
                    }
                case 17:
                    {
                        VarPortion = fieldValue;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the values of all fields in the record to String.Empty.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public void tClearRec()
        {
            // Clearing goes through the setters. With AutoTrimFields false, each fixed field
            // therefore ends up as spaces of its full width rather than empty, and VarPortion
            // becomes empty.
            short x;
            for (x = 0; x <= tFieldCount; x++)
            {
                tSetFieldValue(x, String.Empty);
            }
        }

        /// <summary>
        /// Clones a record into this record.
        /// </summary>
        /// <param name="sourceRecObj">
        /// The source record to clone from.
        /// </param>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            // Copies by value through the record text: the source's tRecBuffer is parsed into this
            // object, so this object's AutoTrimFields, not the source's, decides trimming. Types
            // are matched by simple name only. A null source, a type with another name, or any
            // exception while reading leaves this record cleared as if parsed from an empty
            // buffer.
            try
            {
                if (sourceRecObj != null)
                {
                    // The property is looked up on this type and read from the source. If the
                    // source only shares the name but is another type, GetValue throws and the
                    // catch below clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        #endregion
#endregion

#region *  Private Methods  *

        #region *  FWString  *
        /// <summary>
        /// Only called with values no longer than fieldLength, so the padded result is exactly
        /// fieldLength characters. Trim also removes leading spaces, and these cannot come back in
        /// the record because the getter pads only on the right.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With the default length of 0 the text is appended as is. tRecBuffer pads each field
        /// before calling, so it never passes a length.
        /// </summary>
        private void AddToRecord(string field, short fieldLength = 0)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += (field);
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts one before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next fieldLength characters, or the whole remainder when the length is zero or
        /// less. The cursor becomes -1 once it passes the end. Any Substring failure, such as a
        /// field crossing the end or a null buffer, also sets -1 and returns empty, so all
        /// following fields read as empty.
        /// </summary>
        private string GetField(short fieldLength = 0)
        {
            string rtnField = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        rtnField = (_recordToSplit.Substring(_nextStartField - 1, fieldLength));
                        _nextStartField += fieldLength;
                        // After Filler the cursor is 154. On a 153-character buffer that exceeds
                        // the length, so reading ends and VarPortion is empty. On a 160-character
                        // buffer, VarPortion gets the last 7 characters.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        rtnField = (_recordToSplit.Substring(_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;

                return string.Empty;
            }

            return rtnField;
        }

        /// <summary>
        /// Pads a short record to smallestLength. A record that is already that long or longer is
        /// returned whole and never cut.
        /// </summary>
        private string GetRecord(short smallestLength = 0)
        {
            string rslt = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    rslt = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                else
                    rslt = (_recordToBuild);
            }
            else
                rslt = (_recordToBuild);

            return rslt;
        }
        #endregion
#endregion
    }
}
