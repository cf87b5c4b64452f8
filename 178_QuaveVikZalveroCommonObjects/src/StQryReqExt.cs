namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// Creates and manages a StQryReqExt object for inter-client and inter-system communication purposes.
    /// </summary>
    /// <remarks>
    /// This interface is under ZALVERO change control.
    /// </remarks>
    [Serializable]
    public class StQryReqExt : IDisposable, IZalveroCommonObject
    {
#region *  Private Member Variable Declarations  *

        private bool _disposed;

        /// <summary>
        /// 300 is the sum of the seven widths, 10+10+8+4+2+15+251, so Filler runs from 49 to 299.
        /// This record has no VarPortion, so a built record is exactly this long.
        /// </summary>
        private short _fixedRecordLength = 300;

        /// <summary>
        /// Valid indexes run from 0 to 6 in record order. tFieldName never returns "VarPortion"
        /// here, so tRecBuffer treats every field as fixed width.
        /// </summary>
        private int _fieldCount = 7;
        
        private bool _autoTrimFields = false;

        private string _agencyID = String.Empty;

        private string _correlationID = String.Empty;

        private string _createdDate = String.Empty;

        private string _createdTime = String.Empty;

        private string _createdSec = String.Empty;

        private string _stateLogOnID = String.Empty;

        private string _filler = String.Empty;

        // From FWString
        private string _recordToSplit;

        private short _nextStartField;

        private string _recordToBuild;
#endregion

#region  *  Property Declarations  *

        /// <summary>
        /// When true, setters trim fixed-field values. When false, they right-pad them to the field
        /// width, so an empty Filler is stored as 251 spaces.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Set the flag first. The self-assignment that follows rebuilds the record and
                // parses it back through the setters, which read this flag. Every stored field is
                // then trimmed or re-padded at once.
                _autoTrimFields = value;
                // Create the tRecBuffer to get trimmed with the new setting
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the total count of fields for the current record structure.
        /// </summary>
        /// <returns>
        /// The number of fields for the record structure.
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
            // Every field is padded to its width, and the setters cap values at that width, so the
            // result is always exactly 300 characters. With all fields empty it is 300 spaces.
            get
            {
                string rslt = string.Empty;

                PrepAddToRecord();
                for (short fieldIdx = 0; fieldIdx <= tFieldCount - 1; fieldIdx++)
                {
                    if (tFieldName(fieldIdx) != "VarPortion")
                    {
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

                return GetRecord(tFixedRecLen);
            }

            // Parsed by position in widths of 10, 10, 8, 4, 2, 15 and 251 characters, and anything
            // after character 300 is ignored. A buffer that ends inside a field leaves that field
            // and all later ones empty. For example, a 40-character buffer fills the first five
            // fields, and StateLogOnID, which spans 34 to 48, and Filler come back empty. An empty
            // or null buffer clears every field without throwing.
            set
            {
                PrepGetField(value);
                for (short fieldIdx = 0; fieldIdx <= tFieldCount - 1; fieldIdx++)
                {
                    if (tFieldName(fieldIdx) != "VarPortion")
                    {
                        tSetFieldValue(fieldIdx, GetField(tFieldLength(fieldIdx)));
                    }
                    else
                    {
                        if (tFieldName(fieldIdx) == "VarPortion")
                        {
                            tSetFieldValue(fieldIdx, GetField());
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
        public string AgencyID
        {
            // Values up to the width go through GetAutoTrimmedField. Longer values are cut to the
            // width and stay untrimmed, whatever the AutoTrimFields mode. A null value throws at
            // value.Length.
            set {
          if (value.Length <= 10)
             _agencyID = GetAutoTrimmedField(value, 10);
          else
             _agencyID = value.Substring(0, 10);
        }
            get { return _agencyID; }
        }

        /// <summary>
        /// This field identifies a unique correlation id that can later be referenced in order to tie events to all the responses that were received by the client mobile.  A random correlation id is generated locally in order to be inserted into the Query Request Bird's Eye Chart entry.  The client mobile will then change the correlation id that was originally specified from the random number to that number to numbers that increase by one with each new query request.  It is the responsibility of the client mobile to ensure each correlation id is unique.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string CorrelationID
        {
            set {
          if (value.Length <= 10)
             _correlationID = GetAutoTrimmedField(value, 10);
          else
             _correlationID = value.Substring(0, 10);
        }
            get { return _correlationID; }
        }

        /// <summary>
        /// This field identifies the date when the request was created by the client mobile.  The format of the date is "CCYYMMDD" (where C = Century, Y = Year, M = Month, D = Day). Use Octal "040" (which is Windows blank) if the field is empty. 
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
        /// This field identifies the time that the request was created by the client mobile.  The format of the time is "HHMM" (where H = Hour and M = Minutes) in twenty-four hour format.  Use Octal "040" (which is Windows blank) if the field is empty.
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
        /// This field identifies the Mobile Client logon Id that this query was originally sent from locally.  This is usually used by the server application to determine where to send additional query responses at a later time for broadcast and wanted person responses.  The server can then use the logon Id to relay additional query responses back to the correct logged on client mobile application.
        /// </summary>
        /// <remarks>
        /// This interface is under ZALVERO change control.
        /// </remarks>
        public string StateLogOnID
        {
            // Fifteen characters at positions 34 to 48. A longer logon id keeps its first 15
            // characters.
            set {
          if (value.Length <= 15)
             _stateLogOnID = GetAutoTrimmedField(value, 15);
          else
             _stateLogOnID = value.Substring(0, 15);
        }
            get { return _stateLogOnID; }
        }

        public string Filler
        {
            set {
          if (value.Length <= 251)
             _filler = GetAutoTrimmedField(value, 251);
          else
             _filler = value.Substring(0, 251);
        }
            get { return _filler; }
        }
#endregion

#region  *  Class Methods  *

        #region  *  Constructors  *

        public StQryReqExt()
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
            // The names here end in "ID", while StQryReq uses "Id" for AgencyId and CorrelationId.
            // Lookups by name must use the spelling of the class they target.
            string returnValue = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    returnValue = "AgencyID";
                    break;
                case 1:
                    returnValue = "CorrelationID";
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
                    returnValue = "StateLogOnID";
                    break;
                case 6:
                    returnValue = "Filler";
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
            // Matching is case-sensitive, so "AgencyId" gives -1 here. Any unknown name gives -1.
            short returnValue = 0;
            switch (fieldName)
            {
                case "AgencyID":
                    {
                        returnValue = 0;
                        break;
                    }
                case "CorrelationID":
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
                case "StateLogOnID":
                    {
                        returnValue = 5;
                        break;
                    }
                case "Filler":
                    {
                        returnValue = 6;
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
            // Each start is the previous start plus the previous width: Filler at 49 = 34 + 15.
            // Unknown indexes return 0.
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
                        returnValue = 49;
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
            // The seven widths must add up to 300. Unknown indexes return 0.
            short returnValue = 0;
            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = 10;
                        break;
                    }
                case 1:
                    returnValue = 10; ;
                    break;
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
                        returnValue = 15;
                        break;
                    }
                case 6:
                    {
                        returnValue = 251;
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
            string returnValue = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = AgencyID;
                        break;
                    }
                case 1:
                    {
                        returnValue = CorrelationID;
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
                        returnValue = StateLogOnID;
                        break;
                    }
                case 6:
                    {
                        returnValue = Filler;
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
            // Routes through the property setters, so caps and trimming apply. Unknown indexes are
            // ignored.
            switch (fieldNumber)
            {
                case 0:
                    {
                        AgencyID = fieldValue;
                        break;
                    }
                case 1:
                    {
                        CorrelationID = fieldValue;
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
                        StateLogOnID = fieldValue;
                        break;
                    }
                case 6:
                    {
                        Filler = fieldValue;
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
            short x;

            // Clearing goes through the setters, so with AutoTrimFields false each field becomes
            // spaces of its width rather than empty.
            for (x = 0; x <= tFieldCount - 1; x++)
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
            // Copies through the record text, so this object's AutoTrimFields decides trimming.
            // Types are matched by simple name only. A null source, a type with another name, or
            // any exception while reading leaves every field cleared.
            try
            {
                if (sourceRecObj != null)
                {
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
        /// Trim also drops leading spaces, and these cannot come back in the record because the
        /// getter pads only on the right.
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
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next fieldLength characters from the one-based cursor. Once a field crosses
        /// the end, or the end is passed, the cursor becomes -1 and every later field reads as
        /// empty.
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
                        rtnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        rtnField = _recordToSplit.Substring(_nextStartField - 1);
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
        /// The built text here is always 300 characters, so it is returned as is.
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
