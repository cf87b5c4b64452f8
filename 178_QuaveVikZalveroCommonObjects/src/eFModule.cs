/*
 * Maps one fixed-width text record of 1059 characters onto eighteen string properties and back,
 * with no variable tail. Reading tRecBuffer pads each stored value to its width from tFieldLength
 * and joins the pieces in index order. Writing it cuts the string from left to right with a
 * per-instance cursor and passes each piece through the matching property setter, which caps it at
 * the width and then trims or pads it according to AutoTrimFields. The index tables,
 * tGetFieldValue, tSetFieldValue and each setter's width must agree field for field. Changing
 * AutoTrimFields reparses the current record so that stored values switch form.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{

    [Serializable()]
    public class eFModule : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only the Dispose path reads and sets this flag; no property or record method checks it.
        /// </summary>
        private bool _disposed;

        #region Auto Trim Fields Properties
        /// <summary>
        /// GetAutoTrimmedField reads this on every setter call. False stores short values padded to
        /// width, and true stores them trimmed at both ends.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                // Storing the flag first matters, because the self-assignment rebuilds the record
                // from the current values and parses it again through the setters, which apply the
                // new flag. A one-character flag that holds a space becomes empty when trimming
                // turns on.
                _autoTrimFields = value;
                // forces the record to be rebuilt with the necessary padding/trimming based on the AutoTrimFields setting
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion  

        #region Table's Metadata Properties
        /// <summary>
        /// The eighteen widths in tFieldLength add up to 1059: ten, three, eight one-character
        /// flags, a 500-character path, then 38 characters of dates, times and IDs, and a
        /// 500-character Filler.
        /// </summary>
        private short _fixedRecordLength = 1059;
        public int tFieldCount => _fieldCount;
        /// <summary>
        /// Field indexes run from 0 to 17, and the record loops stop at tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 18;

        public short tFixedRecLen => _fixedRecordLength;
        #endregion  

#region Record Properties
        #region Entire Record Property
        /// <summary>
        /// No index here is named VarPortion, so both loops always take the fixed-width branch. As
        /// a result, the getter returns exactly 1059 characters, and the setter ignores anything
        /// after character 1059.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempRow = string.Empty;

                // This clears the build buffer left by an earlier read before the fields are
                // appended again.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)));
                    else if ((tFieldName(i) == "VarPortion"))
                        AddToRecord(tGetFieldValue(i));
                }
                // The joined fields are already exactly 1059 long, so GetRecord returns them
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The cursor must be reset to the first character before the cutting loop starts.
                PrepGetField(value);
                // Example of short input: a 21-character string fills AgencyCode (1-10),
                // eFileModule (11-13) and the eight flags (14-21). The cursor then moves past the
                // end, so SavePath and every later field get an empty cut, which the setters pad
                // to spaces unless AutoTrimFields is on.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if ((tFieldName(i) == "VarPortion"))
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        #endregion        
        #region Field Properties

        private string _agencyCode = string.Empty;
        public string AgencyCode { 
            get
            {
                return _agencyCode;
            }
            set
            {
                // A value longer than 10 is cut to its first 10 characters without trimming;
                // shorter values go through GetAutoTrimmedField. The value must not be null,
                // because value.Length is read first.
                _agencyCode = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10);
        } }
        private string _eFileModule = string.Empty;
        public string eFileModule { 
            get
            {
                return _eFileModule;
            }
            set
            {
                _eFileModule = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3);
            }
        }
        private string _activeYN = string.Empty;
        public string ActiveYN { 
            get
            {
                return _activeYN;
            }
            set
            {
                // The flag fields hold one character each, so a longer value keeps only its first
                // character, and Yes is stored as Y. An empty value becomes a single space unless
                // AutoTrimFields is on, in which case it stays empty.
                _activeYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _onlyApprovedYN = string.Empty;
        public string OnlyApprovedYN { 
            get
            {
                return _onlyApprovedYN;
            }
            set
            {
                _onlyApprovedYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _onlySealedYN = string.Empty;
        public string OnlySealedYN { 
            get
            {
                return _onlySealedYN;
            }
            set
            {
                _onlySealedYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _includeModifiedYN = string.Empty;
        public string IncludeModifiedYN { 
            get
            {
                return _includeModifiedYN;
            }
            set
            {
                _includeModifiedYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _errorsShowAsWarningsYN = string.Empty;
        public string ErrorsShowAsWarningsYN { 
            get
            {
                return _errorsShowAsWarningsYN;
            }
            set
            {
                _errorsShowAsWarningsYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _allOrNothingYN = string.Empty;
        public string AllOrNothingYN { 
            get
            {
                return _allOrNothingYN;
            }
            set
            {
                _allOrNothingYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _allowIndividualCaseYN = string.Empty;
        public string AllowIndividualCaseYN { 
            get
            {
                return _allowIndividualCaseYN;
            }
            set
            {
                _allowIndividualCaseYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _askToSaveAsYN = string.Empty;
        public string AskToSaveAsYN { 
            get
            {
                return _askToSaveAsYN;
            }
            set
            {
                _askToSaveAsYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _savePath = string.Empty;
        public string SavePath { 
            get
            {
                return _savePath;
            }
            set
            {
                // A path longer than 500 characters is cut to its first 500 without any signal to
                // the caller.
                _savePath = (value.Length > 500) ? value.Substring(0, 500) : GetAutoTrimmedField(value, 500);
        } }
        private string _createdDate = string.Empty;
        public string CreatedDate { 
            get
            {
                return _createdDate;
            }
            set
            {
                _createdDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8);
        } }
        private string _createdTime = string.Empty;
        public string CreatedTime { 
            get
            {
                return _createdTime;
            }
            set
            {
                _createdTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
        } }
        private string _createdID = string.Empty;
        public string CreatedID { 
            get
            {
                return _createdID;
            }
            set
            {
                _createdID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7);
        } }
        private string _modifiedDate = string.Empty;
        public string ModifiedDate { 
            get
            {
                return _modifiedDate;
            }
            set
            {
                _modifiedDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8);
        } }
        private string _modifiedTime = string.Empty;
        public string ModifiedTime { 
            get
            {
                return _modifiedTime;
            }
            set
            {
                _modifiedTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
        } }
        private string _modifiedID = string.Empty;
        public string ModifiedID { 
            get
            {
                return _modifiedID;
            }
            set
            {
                _modifiedID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7);
        } }
        private string _filler = string.Empty;
        public string Filler { 
            get
            {
                return _filler;
            }
            set
            {
                // Filler covers the last 500 characters, 560 to 1059, and keeps whatever the
                // source record holds there through a round trip.
                _filler = (value.Length > 500) ? value.Substring(0, 500) : GetAutoTrimmedField(value, 500);
        } }
        #endregion

#endregion

        #region Contructors / Destructors
        /// <summary>
        /// Fields start as unpadded empty strings; the getter still produces 1059 characters,
        /// because it pads each field.
        /// </summary>
        public eFModule()
        {
        } 
        
        /// <summary>
        /// This only marks the instance as disposed. The class holds only strings and value fields,
        /// so there is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
           
#region Record Procedures
        #region Field Information
        /// <summary>
        /// Maps indexes to names in record order, and numbers outside 0 to 17 give an empty string.
        /// No entry is named VarPortion, which keeps both tRecBuffer loops on the fixed-width path.
        /// </summary>
        public string tFieldName(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "eFileModule";
                case 2:
                    return "ActiveYN";
                case 3:
                    return "OnlyApprovedYN";
                case 4:
                    return "OnlySealedYN";
                case 5:
                    return "IncludeModifiedYN";
                case 6:
                    return "ErrorsShowAsWarningsYN";
                case 7:
                    return "AllOrNothingYN";
                case 8:
                    return "AllowIndividualCaseYN";
                case 9:
                    return "AskToSaveAsYN";
                case 10:
                    return "SavePath";
                case 11:
                    return "CreatedDate";
                case 12:
                    return "CreatedTime";
                case 13:
                    return "CreatedID";
                case 14:
                    return "ModifiedDate";
                case 15:
                    return "ModifiedTime";
                case 16:
                    return "ModifiedID";
                case 17:
                    return "Filler";
                    default:
                    return string.Empty;
            }
        } // end function tFieldName
        
        /// <summary>
        /// This is the inverse of tFieldName, matched case-sensitively. An unknown name gives -1.
        /// </summary>
        public short tFieldByName(
        string fieldName)
        {
            switch (fieldName) {
                case "AgencyCode":
                    return 0;
                case "eFileModule":
                    return 1;
                case "ActiveYN":
                    return 2;
                case "OnlyApprovedYN":
                    return 3;
                case "OnlySealedYN":
                    return 4;
                case "IncludeModifiedYN":
                    return 5;
                case "ErrorsShowAsWarningsYN":
                    return 6;
                case "AllOrNothingYN":
                    return 7;
                case "AllowIndividualCaseYN":
                    return 8;
                case "AskToSaveAsYN":
                    return 9;
                case "SavePath":
                    return 10;
                case "CreatedDate":
                    return 11;
                case "CreatedTime":
                    return 12;
                case "CreatedID":
                    return 13;
                case "ModifiedDate":
                    return 14;
                case "ModifiedTime":
                    return 15;
                case "ModifiedID":
                    return 16;
                case "Filler":
                    return 17;
                    default:
                    return -1;
            }
        } // end function tFieldByName
        
        /// <summary>
        /// Returns zero-based offsets. The eight flags sit at 13 through 20, so SavePath starts at
        /// 21 and CreatedDate at 21 + 500 = 521. The record code walks by lengths and does not read
        /// this table. An unknown index returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 13;
                case 3:
                    return 14;
                case 4:
                    return 15;
                case 5:
                    return 16;
                case 6:
                    return 17;
                case 7:
                    return 18;
                case 8:
                    return 19;
                case 9:
                    return 20;
                case 10:
                    return 21;
                case 11:
                    return 521;
                case 12:
                    return 529;
                case 13:
                    return 533;
                case 14:
                    return 540;
                case 15:
                    return 548;
                case 16:
                    return 552;
                case 17:
                    return 559;
                    default:
                    return 0;
            }
        } // end function tFieldStartPosition
        
        /// <summary>
        /// These widths drive both the padding in the getter and the cutting in the setter, so each
        /// must match its setter's cap. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 10;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 500;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 500;
                    default:
                    return 0;
            }
        } // end function tFieldLength
        #endregion
        #region Get Field Data
        /// <summary>
        /// Returns the stored form: padded to width with AutoTrimFields off, trimmed with it on.
        /// Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return AgencyCode;
                case 1:
                    return eFileModule;
                case 2:
                    return ActiveYN;
                case 3:
                    return OnlyApprovedYN;
                case 4:
                    return OnlySealedYN;
                case 5:
                    return IncludeModifiedYN;
                case 6:
                    return ErrorsShowAsWarningsYN;
                case 7:
                    return AllOrNothingYN;
                case 8:
                    return AllowIndividualCaseYN;
                case 9:
                    return AskToSaveAsYN;
                case 10:
                    return SavePath;
                case 11:
                    return CreatedDate;
                case 12:
                    return CreatedTime;
                case 13:
                    return CreatedID;
                case 14:
                    return ModifiedDate;
                case 15:
                    return ModifiedTime;
                case 16:
                    return ModifiedID;
                case 17:
                    return Filler;
                    default:
                    return string.Empty;
            }
        }
        #endregion
        #region Set Field Data
        /// <summary>
        /// Sends the value through the property setter so that the width cap and trimming apply.
        /// Numbers outside 0 to 17 are ignored without error.
        /// </summary>
        public void tSetFieldValue(
        short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    AgencyCode = fieldValue;
                    break;
                case 1:
                    eFileModule = fieldValue;
                    break;
                case 2:
                    ActiveYN = fieldValue;
                    break;
                case 3:
                    OnlyApprovedYN = fieldValue;
                    break;
                case 4:
                    OnlySealedYN = fieldValue;
                    break;
                case 5:
                    IncludeModifiedYN = fieldValue;
                    break;
                case 6:
                    ErrorsShowAsWarningsYN = fieldValue;
                    break;
                case 7:
                    AllOrNothingYN = fieldValue;
                    break;
                case 8:
                    AllowIndividualCaseYN = fieldValue;
                    break;
                case 9:
                    AskToSaveAsYN = fieldValue;
                    break;
                case 10:
                    SavePath = fieldValue;
                    break;
                case 11:
                    CreatedDate = fieldValue;
                    break;
                case 12:
                    CreatedTime = fieldValue;
                    break;
                case 13:
                    CreatedID = fieldValue;
                    break;
                case 14:
                    ModifiedDate = fieldValue;
                    break;
                case 15:
                    ModifiedTime = fieldValue;
                    break;
                case 16:
                    ModifiedID = fieldValue;
                    break;
                case 17:
                    Filler = fieldValue;
                    break;
            }
        } // end sub tSetFieldValue
        #endregion
            
        /// <summary>
        /// Sets every field from 0 to 17 to empty through its setter. Fixed fields then hold spaces
        /// of their width, or empty strings when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// The types are compared by simple name, and the buffer is read through this class's own
        /// property info. If that read throws, as it does for a different class with the same name,
        /// the catch clears every field. The copied text is parsed again under this object's
        /// AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        // if object types match then simply set string buffer contents and let property do the work
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer")
                            .GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty; // object types do not match - clear properties of object
                }
                else
                    tRecBuffer = string.Empty; // clear properties of object if source object is null
            }
            catch (Exception)
            {
                // clear if the buffer of the source object cannot be read
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This is only called for values no longer than the width. The flag chooses between Trim
        /// on both ends and PadRight to the full width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// This is a per-instance build buffer. PrepAddToRecord, AddToRecord and GetRecord must run
        /// in that order within one read of tRecBuffer.
        /// </summary>
        private string _recordToBuild = string.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
            
        /// <summary>
        /// tRecBuffer passes no length, so the text is appended unchanged and the padding is done
        /// by the caller.
        /// </summary>
        private void AddToRecord(string field, short fieldLength = 0)
        {
            if (fieldLength > 0)
                _recordToBuild = $"{_recordToBuild}{field.PadRight(fieldLength)}";
            else
                _recordToBuild = $"{_recordToBuild}{field}";
        }
            
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// This is a one-based cursor into _recordToSplit. A value of -1 marks the end, and after
        /// that every GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 1;
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
            
        /// <summary>
        /// Cuts fieldLength characters at the cursor and advances it, or takes the rest when the
        /// length is zero or less. Example: with a 1059-character record, Filler's cut starts at
        /// cursor 560, takes characters 560 to 1059 and moves the cursor to 1060, which is past the
        /// end, so it becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var field = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField +=  fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // A cut that runs past the end, or a null record, lands here: the cursor ends, and
                // this field and all later ones are empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }
            
        /// <summary>
        /// Pads a shorter build up to smallestLength and leaves a longer one whole; it never
        /// truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    record = _recordToBuild;
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }
        #endregion
    }
}
