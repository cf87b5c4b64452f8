using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Study Class
    /// </summary>
    [Serializable]
    public class  Study : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Width of the whole record, equal to the sum of the field widths:
        /// 2+5+5+100+1+8+4+7+1+8+4+7+8+153 = 313. GetRecord pads a shorter build out to this width
        /// but never cuts a longer one.
        /// </summary>
        private short _fixedRecordLength = 313;
        /// <summary>
        /// Number of entries in the switch tables below (fields 0 to 13). Every loop over the
        /// record stops at this count, so a field added to the tables without raising it is never
        /// written or read.
        /// </summary>
        private int _fieldCount = 14;

        private string _deptState = String.Empty;
        /// <summary>
        /// Just the state for the dept. (NOTE: If assigning a value that
        /// has more characters than the field length, it truncates the
        /// extraneous characters, else it right pads with spaces to the
        /// field length if AutoTrim = False or trims spaces if AutoTrim
        /// = True.)
        /// </summary>
        public string DeptState
        {
            set
            {
                // A longer value is cut to the width without being trimmed, so with AutoTrimFields
                // on, " CA" is stored as " C". A null value throws on Length, here and in every
                // other setter.
                if (value.Length > 2)
                    _deptState = value.Substring(0, 2);
                else
                    _deptState = GetAutoTrimmedField(value, 2);
            }
            get
            {
                return _deptState;
            }
        }

        private string _fDID = String.Empty;
        /// <summary>
        /// The dept FDID that is associated to the study
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string FDID
        {
            set
            {
                // Shorter values go through GetAutoTrimmedField. "12" becomes "12   " with
                // AutoTrimFields off and "12" with it on.
                if (value.Length > 5)
                    _fDID = value.Substring(0, 5);
                else
                    _fDID = GetAutoTrimmedField(value, 5);
            }
            get
            {
                return _fDID;
            }
        }

        private string _studyID = String.Empty;
        /// <summary>
        /// Geoprocessing Layer Name for the Study
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string StudyID
        {
            set
            {
                if (value.Length > 5)
                    _studyID = value.Substring(0, 5);
                else
                    _studyID = GetAutoTrimmedField(value, 5);
            }
            get
            {
                return _studyID;
            }
        }

        private string _studyDesc = String.Empty;
        /// <summary>
        /// The data  to load for this layer our study
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string StudyDesc
        {
            set
            {
                // StudyDesc occupies record positions 12 to 111, so a description longer than 100
                // characters loses its tail.
                if (value.Length > 100)
                    _studyDesc = value.Substring(0, 100);
                else
                    _studyDesc = GetAutoTrimmedField(value, 100);
            }
            get
            {
                return _studyDesc;
            }
        }

        private string _activeYN = String.Empty;
        /// <summary>
        /// Is the Study Active (Y/N)
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ActiveYN
        {
            set
            {
                // This is a one-character flag. "Yes" is stored as "Y", and an empty value as " "
                // or "" depending on AutoTrimFields.
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);
                else
                    _activeYN = GetAutoTrimmedField(value, 1);
            }
            get
            {
                return _activeYN;
            }
        }

        private string _modifiedDate = String.Empty;
        /// <summary>
        /// The date in which the Study was Modified
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ModifiedDate
        {
            set
            {
                // A value longer than 8 characters keeps only its first 8. No format is checked.
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
            get
            {
                return _modifiedDate;
            }
        }

        private string _modifiedTime = String.Empty;
        /// <summary>
        /// The time in which the study was modified
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ModifiedTime
        {
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
            get
            {
                return _modifiedTime;
            }
        }

        private string _modifiedID = String.Empty;
        /// <summary>
        /// The Source System Id of the user that modified the record
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ModifiedID
        {
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
            get
            {
                return _modifiedID;
            }
        }

        private string _expToStateYN = String.Empty;
        /// <summary>
        /// State Export Flag (Y/N)
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ExpToStateYN
        {
            set
            {
                if (value.Length > 1)
                    _expToStateYN = value.Substring(0, 1);
                else
                    _expToStateYN = GetAutoTrimmedField(value, 1);
            }
            get
            {
                return _expToStateYN;
            }
        }

        private string _createdDate = String.Empty;
        /// <summary>
        /// The date the Study was Created
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string CreatedDate
        {
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
            get
            {
                return _createdDate;
            }
        }

        private string _createdTime = String.Empty;
        /// <summary>
        /// The time in which the Study was Created
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string CreatedTime
        {
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
            get
            {
                return _createdTime;
            }
        }

        private string _createdID = String.Empty;
        /// <summary>
        /// The Source System Id of the user that created the record
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string CreatedID
        {
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
            get
            {
                return _createdID;
            }
        }

        private string _startDate = String.Empty;
        /// <summary>
        /// Start Date in which to poll for incidents
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string StartDate
        {
            set
            {
                if (value.Length > 8)
                    _startDate = value.Substring(0, 8);
                else
                    _startDate = GetAutoTrimmedField(value, 8);
            }
            get
            {
                return _startDate;
            }
        }

        private string _filler = String.Empty;
        /// <summary>
        /// Filler for Future Use
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string Filler
        {
            set
            {
                // The filler takes whatever remains of the 313-character record after the first
                // 160 positions.
                if (value.Length > 153)
                    _filler = value.Substring(0, 153);
                else
                    _filler = GetAutoTrimmedField(value, 153);
            }
            get
            {
                return _filler;
            }
        }

        private bool _disposed;



        /// <summary>
        /// Defaults to false, so fields keep their full padded width until this is switched on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// If set to True, trims the spaces from the ends of the field values when
        /// reading from the record.  If set to False, will preserve all of the
        /// spaces in the field values as read from the record.  If read/write is
        /// needed to be consistent, then either establish a pattern/rule for
        /// adding/removing spaces or set AutoTrim to False.  When working with
        /// collections of these objects, assign the property right after the
        /// object is instantiated.
        /// </summary>
        public bool AutoTrimFields
        {
            set
            {
                // Set the flag first. The round trip on the next line re-runs every setter, and
                // those setters read _autoTrimFields to choose between trimming and padding.
                _autoTrimFields = value;
                // Builds the record from the current fields and parses it back, so values already
                // stored take the new mode. Turning trimming on also drops leading spaces: FDID "
                // 123" is stored as "123" and written as "123  ".
                tRecBuffer = tRecBuffer; // This forces the (re)application of the setting
            }
            get
            {
                return _autoTrimFields;
            }
        }


        /// <summary>
        /// Returns the total number of fields in the object.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }


        /// <summary>
        /// Returns the total length of the fixed portion of the record.  If
        /// object has no variable portion, then tFixedRecLen = length of entire
        /// record.  The last field of the object can be just the variable portion.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }


        /// <summary>
        /// This property breaks out the whole object's raw record buffer to be
        /// used when writing this object to the message queue. The reverse of
        /// this process is accomplished by assigning the object's record buffer
        /// when reading from the message queue.  This property uses PrepAddToRecord(),
        /// AddToRecord, & GetRecord() to build the record buffer.
        /// </summary>
        public string tRecBuffer
        {
            set
            {
                // Restarts the read cursor at position 1. Fields must then be read in field-number
                // order, because each GetField call continues where the previous one stopped.
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // A record shorter than 313 characters fills fields until one would run
                        // past its end; that field and all later ones get an empty value. An empty
                        // or null record therefore blanks every field, and characters beyond
                        // position 313 are ignored.
                        this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")  // If the last field is the variable portion, the field length is ignored
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
            get
            {
                string tmpRecBuffer = String.Empty;
                this.PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding here keeps every later field at its fixed offset even when
                        // AutoTrimFields has stored trimmed values. The setters cap each value at
                        // its width, so each piece is exactly tFieldLength(i) long.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")  // If the last field is the variable portion, the field length is ignored
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The pieces add up to 313, so this returns the build as it is.
                return this.GetRecord(tFixedRecLen);
            }
        }
        public Study ()
        {

        }

        /// <summary>
        /// GarbageCollectionOnFinalRelease
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is freed. Disposing only sets _disposed, and the object can still be read and
        /// written afterwards.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                // Free unmanaged resources here
            }
            _disposed = true;
        }


        /// <summary>
        /// This method returns a string of the field name of the passed-in
        /// field number.  This is used to drive standard search of child
        ///INI editor objects to find the correct Edit_Format() member function.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // The case numbers fix the order of fields in the record, and tRecBuffer walks them
            // from 0 upward. An out-of-range number gives an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "FDID";
                case 2:
                    return "StudyID";
                case 3:
                    return "StudyDesc";
                case 4:
                    return "ActiveYN";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "ModifiedID";
                case 8:
                    return "ExpToStateYN";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "StartDate";
                case 13:
                    return "Filler";

                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// This method returns an Integer.  For any properly matching
        /// fieldname it returns its field number.  Inproper fieldnames are
        /// passed in it will return -1.  It is mainly used to validate
        /// fieldnames.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so "fdid" returns -1.
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "FDID":
                    return 1;
                case "StudyID":
                    return 2;
                case "StudyDesc":
                    return 3;
                case "ActiveYN":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "ExpToStateYN":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "StartDate":
                    return 12;
                case "Filler":
                    return 13;

                default:
                    return - 1;
            }
        }


        /// <summary>
        /// This method will tell the calling program what the starting
        /// position of a field within the record is.  It is to be used in
        /// INI editors
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are 0-based, and each is the previous offset plus the previous width
            // (StudyDesc at 12 plus 100 gives ActiveYN at 112). The default of 0 is also
            // DeptState's offset, so an invalid number cannot be told apart from field 0 here.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 12;
                case 4:
                    return 112;
                case 5:
                    return 113;
                case 6:
                    return 121;
                case 7:
                    return 125;
                case 8:
                    return 132;
                case 9:
                    return 133;
                case 10:
                    return 141;
                case 11:
                    return 145;
                case 12:
                    return 152;
                case 13:
                    return 160;

                default:
                    return 0;
            }
        }


        /// <summary>
        /// This method will tell the calling program the what the length
        /// of a particular field is for any given field number.  It is to
        /// be used in conjunction with INI editors.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match the limits in the property setters and the offsets above.
            // Changing one width shifts every later offset and the 313 total. An unknown number
            // gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 5;
                case 3:
                    return 100;
                case 4:
                    return 1;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 1;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 153;

                default:
                    return 0;
            }
        }


        /// <summary>
        /// This method returns the current value in a field for a given
        /// record.  This is mainly used by INI editors to check/validate
        /// a field before assigning a value to it.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // The value is returned as stored: padded to its width with AutoTrimFields off,
            // trimmed with it on.
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;
                case 1:
                    return this.FDID;
                case 2:
                    return this.StudyID;
                case 3:
                    return this.StudyDesc;
                case 4:
                    return this.ActiveYN;
                case 5:
                    return this.ModifiedDate;
                case 6:
                    return this.ModifiedTime;
                case 7:
                    return this.ModifiedID;
                case 8:
                    return this.ExpToStateYN;
                case 9:
                    return this.CreatedDate;
                case 10:
                    return this.CreatedTime;
                case 11:
                    return this.CreatedID;
                case 12:
                    return this.StartDate;
                case 13:
                    return this.Filler;

                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// This method allows the INI editors to assign a value to a field.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assignment goes through the property setter, so the same cutting, padding or
            // trimming applies. An unknown number is ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.DeptState = fieldValue;

                    break;
                case 1:
                    this.FDID = fieldValue;

                    break;
                case 2:
                    this.StudyID = fieldValue;

                    break;
                case 3:
                    this.StudyDesc = fieldValue;

                    break;
                case 4:
                    this.ActiveYN = fieldValue;

                    break;
                case 5:
                    this.ModifiedDate = fieldValue;

                    break;
                case 6:
                    this.ModifiedTime = fieldValue;

                    break;
                case 7:
                    this.ModifiedID = fieldValue;

                    break;
                case 8:
                    this.ExpToStateYN = fieldValue;

                    break;
                case 9:
                    this.CreatedDate = fieldValue;

                    break;
                case 10:
                    this.CreatedTime = fieldValue;

                    break;
                case 11:
                    this.CreatedID = fieldValue;

                    break;
                case 12:
                    this.StartDate = fieldValue;

                    break;
                case 13:
                    this.Filler = fieldValue;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This method clears the record by initializing each field to
        /// String.Empty.
        /// </summary>
        public void tClearRec()
        {
            // Afterwards each field holds spaces to its width (AutoTrimFields off) or an empty
            // string (on). tRecBuffer yields 313 spaces either way.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }


        /// <summary>
        /// This method will take another object of the same object type and
        /// set the current objects fields to the properties of the
        /// sourceRecObj.  This way you don't have to individually move each
        /// field from the one object to another.  Simply pass in the object
        /// to clone and set your object's record buffer to the new values.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            // Any exception in the copy, including one raised by reflection, leaves this object
            // cleared.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only. The copy travels as the source's
                    // record string, so values pass through this object's setters and take this
                    // object's AutoTrimFields mode, not the source's.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type, or a null source, clears every field, because
                        // parsing an empty record blanks each one.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }


        /// <summary>
        /// GetAutoTrimmedField is responsible for appropriately applying the spaces (or not)
        /// that are required either on assignment or within the object's tRecBuffer property
        /// when reading and writing the field to the fast message's record.
        /// </summary>
        private String GetAutoTrimmedField (String fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes all leading and trailing white space, not only spaces, and the
                // result may be shorter than the field. The tRecBuffer getter pads it back when
                // writing.
                return (fieldValue.Trim());
            }
            // PadRight never shortens. The setters only call this with values already within the
            // width.
            return (fieldValue.PadRight(fieldLength));
        }

        #region Record Parsing Support
            // The following variables and methods are used in the process of building and
            // splitting the object's record buffer.  _recordToBuild, _recordToSplit,
            // _nextStartField, PrepAddToRecord, AddToRecord, GetRecord, PrepGetField, &
            // GetField are used in the tRecBuffer property

            private String _recordToBuild;
            private void PrepAddToRecord()
            {
                // Must run before the first AddToRecord of a build; otherwise the new record would
                // be appended to the previous one.
                _recordToBuild = String.Empty;
            }


            private void AddToRecord(String field, short fieldLength)
            {
                // A positive length pads the piece to that width. Zero or less appends it as
                // given, which is how tRecBuffer calls it after padding the piece itself.
                if (fieldLength > 0)
                {
                    _recordToBuild = (_recordToBuild + (field.PadRight(fieldLength)));
                }
                else
                {
                    _recordToBuild = (_recordToBuild + field);
                }
            }


            private String _recordToSplit;
            private short _nextStartField;
            private void PrepGetField (String entireRecord)
            {
                _recordToSplit = entireRecord;
                // The cursor is 1-based, unlike tFieldStartPosition. A value of -1 marks the parse
                // as finished.
                _nextStartField = 1;
            }


            private String GetField(short fieldLength)
            {
                String tempVar = String.Empty;
                try
                {
                    // Once the cursor is -1, every further field reads as an empty string without
                    // touching the record.
                    if (_nextStartField > 0)
                    {
                        if (fieldLength > 0)
                        {
                            // Substring throws when the record is null or too short. The catch
                            // below turns that into an empty field and ends the parse.
                            tempVar = _recordToSplit.Substring((Convert.ToInt32( _nextStartField - 1)), fieldLength);
                            _nextStartField = (short) (_nextStartField + fieldLength);
                            // Reading exactly to the end (cursor 314 on a 313-character record)
                            // also ends the parse, so later calls return empty.
                            if (_nextStartField > _recordToSplit.Length)
                            {
                                _nextStartField = -1;
                            }
                        }
                        else
                        {
                            // A length of zero or less takes everything from the cursor to the end
                            // and finishes the parse.
                            tempVar = _recordToSplit.Substring((Convert.ToInt32( _nextStartField - 1)));
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        return (String.Empty);
                    }
                }
                catch
                {
                    _nextStartField = -1;
                    return (String.Empty);
                }
                return tempVar;
            }


            private String GetRecord(short smallestLength)
            {
                String tempStr = String.Empty;
                // This only pads. A 300-character build with a minimum of 313 gets 13 trailing
                // spaces, while a build of 313 or more is returned whole.
                if (_recordToBuild.Length < smallestLength)
                {
                    if (smallestLength > 0)
                    {
                        tempStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                    }
                    else
                    {
                        tempStr = _recordToBuild;
                    }
                }
                else
                {
                    tempStr = _recordToBuild;
                }
                return tempStr;
            }

        #endregion
    }
}
