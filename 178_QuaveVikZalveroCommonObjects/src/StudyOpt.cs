using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// StudyOpt Class
    /// </summary>
    [Serializable]
    public class  StudyOpt : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Width of the whole record, the sum of the field widths: 2+5+5+5+100+1+8+4+7+181 = 318.
        /// GetRecord pads a shorter build up to this and never shortens a longer one.
        /// </summary>
        private short _fixedRecordLength = 318;
        /// <summary>
        /// Number of entries in the switch tables (fields 0 to 9). All loops over fields end here,
        /// so a field added to the tables must raise this count as well.
        /// </summary>
        private int _fieldCount = 10;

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
                // Values over 2 characters are cut but not trimmed, so with AutoTrimFields on, "
                // TX" stays " T". A null value throws on Length in every setter.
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

        private string _optionID = String.Empty;
        /// <summary>
        /// Option ID (Will be passed in the incident message as the queuestring -
        /// for webapps)
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string OptionID
        {
            set
            {
                // OptionID sits at positions 12 to 16. "A1" becomes "A1   " with AutoTrimFields
                // off and "A1" with it on.
                if (value.Length > 5)
                    _optionID = value.Substring(0, 5);
                else
                    _optionID = GetAutoTrimmedField(value, 5);
            }
            get
            {
                return _optionID;
            }
        }

        private string _optionDesc = String.Empty;
        /// <summary>
        /// Feature Description
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string OptionDesc
        {
            set
            {
                // OptionDesc spans positions 17 to 116. Text beyond 100 characters is dropped.
                if (value.Length > 100)
                    _optionDesc = value.Substring(0, 100);
                else
                    _optionDesc = GetAutoTrimmedField(value, 100);
            }
            get
            {
                return _optionDesc;
            }
        }

        private string _activeYN = String.Empty;
        /// <summary>
        /// Is the Option Active (Y/N)
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ActiveYN
        {
            set
            {
                // A single-character flag: "Yes" is stored as "Y".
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
        /// The date in which the Option was Modified
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ModifiedDate
        {
            set
            {
                // Only the first 8 characters are kept. The content is not checked.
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
        /// The time in which the Option was Modified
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
                // The filler covers whatever the first 137 positions leave of the 318-character
                // record.
                if (value.Length > 181)
                    _filler = value.Substring(0, 181);
                else
                    _filler = GetAutoTrimmedField(value, 181);
            }
            get
            {
                return _filler;
            }
        }

        private bool _disposed;



        /// <summary>
        /// False unless set, so fields are stored padded to their width.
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
                // This has to precede the round trip below, whose setters read _autoTrimFields.
                _autoTrimFields = value;
                // Rebuilding the record and re-parsing it applies the new mode to values already
                // stored. With trimming on, OptionID " A1" is stored as "A1" and written as "A1
                // ", losing its leading space.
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
                // Starts reading at position 1. Each GetField call continues from the last, so
                // fields must be taken in number order.
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // A record shorter than 318 characters fills fields until one would
                        // overrun it. With 120 characters, fields 0 to 5 are read and ModifiedDate
                        // onward come back empty. A null or empty record blanks all ten fields,
                        // and characters after position 318 are ignored.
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
                        // Padding keeps each later field at its fixed offset when trimmed values
                        // are stored. The setters cap values at their widths, so every piece is
                        // exactly tFieldLength(i) long.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")  // If the last field is the variable portion, the field length is ignored
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The pieces total 318, so the build is returned as is.
                return this.GetRecord(tFixedRecLen);
            }
        }
        public StudyOpt ()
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
        /// Nothing is released. This only sets _disposed, and the object remains usable.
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
        /// INI editor objects to find the correct Edit_Format() member function.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // The case numbers set the order of fields in the record. Numbers outside 0 to 9 give
            // an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "FDID";
                case 2:
                    return "StudyID";
                case 3:
                    return "OptionID";
                case 4:
                    return "OptionDesc";
                case 5:
                    return "ActiveYN";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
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
            // Comparison is exact and case-sensitive. An unknown name gives -1.
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "FDID":
                    return 1;
                case "StudyID":
                    return 2;
                case "OptionID":
                    return 3;
                case "OptionDesc":
                    return 4;
                case "ActiveYN":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;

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
            // Offsets are 0-based, each the previous offset plus the previous width (OptionDesc at
            // 17 plus 100 gives ActiveYN at 117). The default 0 is the same as DeptState's offset.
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
                    return 17;
                case 5:
                    return 117;
                case 6:
                    return 118;
                case 7:
                    return 126;
                case 8:
                    return 130;
                case 9:
                    return 137;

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
            // These widths must agree with the setter limits, the offsets above and the 318 total.
            // Any change shifts all later offsets. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 5;
                case 3:
                    return 5;
                case 4:
                    return 100;
                case 5:
                    return 1;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 181;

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
            // The stored form is returned: padded when AutoTrimFields is off, trimmed when it is
            // on.
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;
                case 1:
                    return this.FDID;
                case 2:
                    return this.StudyID;
                case 3:
                    return this.OptionID;
                case 4:
                    return this.OptionDesc;
                case 5:
                    return this.ActiveYN;
                case 6:
                    return this.ModifiedDate;
                case 7:
                    return this.ModifiedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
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
            // Goes through the property setters, so their cutting and padding apply. Unknown
            // numbers are ignored.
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
                    this.OptionID = fieldValue;

                    break;
                case 4:
                    this.OptionDesc = fieldValue;

                    break;
                case 5:
                    this.ActiveYN = fieldValue;

                    break;
                case 6:
                    this.ModifiedDate = fieldValue;

                    break;
                case 7:
                    this.ModifiedTime = fieldValue;

                    break;
                case 8:
                    this.ModifiedID = fieldValue;

                    break;
                case 9:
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
            // Leaves each field as spaces to its width, or empty with AutoTrimFields on.
            // tRecBuffer then yields 318 spaces either way.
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
            // If anything in the copy throws, this object ends up cleared.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. The copy goes through the record
                    // string and this object's setters, so this object's AutoTrimFields setting
                    // governs the result.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type, or a null source, clears all fields through an
                        // empty record.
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
                // Trim drops all leading and trailing white space and may shorten the value below
                // its width. The width is restored when the record is written.
                return (fieldValue.Trim());
            }
            // PadRight never truncates. The setters only call this for values within the width.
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
                // Clears the build buffer. Without it, a new record would follow the previous one.
                _recordToBuild = String.Empty;
            }


            private void AddToRecord(String field, short fieldLength)
            {
                // With a positive length the piece is padded. tRecBuffer passes -1 because it pads
                // each piece itself.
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
                // The cursor is 1-based, unlike tFieldStartPosition. -1 marks the end of parsing.
                _nextStartField = 1;
            }


            private String GetField(short fieldLength)
            {
                String tempVar = String.Empty;
                try
                {
                    // Once parsing has ended, each further call yields an empty string.
                    if (_nextStartField > 0)
                    {
                        if (fieldLength > 0)
                        {
                            // Substring throws on a null or too-short record. The catch turns this
                            // into an empty field and ends parsing.
                            tempVar = _recordToSplit.Substring((Convert.ToInt32( _nextStartField - 1)), fieldLength);
                            _nextStartField = (short) (_nextStartField + fieldLength);
                            // Reading through the final character (cursor 319 on a 318-character
                            // record) also ends parsing.
                            if (_nextStartField > _recordToSplit.Length)
                            {
                                _nextStartField = -1;
                            }
                        }
                        else
                        {
                            // A length of zero or less reads to the end of the record and finishes
                            // parsing.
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
                // Only pads. A 310-character build gains 8 spaces to reach 318; a longer build is
                // returned whole.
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
