using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// StudyInc Class
    /// </summary>
    [Serializable]
    public class  StudyInc : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Width of the whole record, equal to the sum of the field widths: 2+5+5+4+1+8+4+7+264 =
        /// 300. GetRecord pads a shorter build to this width and leaves a longer one uncut.
        /// </summary>
        private short _fixedRecordLength = 300;
        /// <summary>
        /// Number of entries in the switch tables (fields 0 to 8). The read, write and clear loops
        /// stop here, so a field added to the tables without raising this is skipped everywhere.
        /// </summary>
        private int _fieldCount = 9;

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
                // A longer value is cut without trimming, so with AutoTrimFields on, " NY" is kept
                // as " N". A null value throws on Length in this and every other setter.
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
        /// The dept FDID that is associated to the study.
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

        private string _incidentType = String.Empty;
        /// <summary>
        /// Incident Type Code (will be passed in the incident message as the
        /// querystring to include the associated option - for webapps
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string IncidentType
        {
            set
            {
                // IncidentType sits at record positions 12 to 15. With AutoTrimFields off, "10" is
                // stored as "10  "; with it on, as "10".
                if (value.Length > 4)
                    _incidentType = value.Substring(0, 4);
                else
                    _incidentType = GetAutoTrimmedField(value, 4);
            }
            get
            {
                return _incidentType;
            }
        }

        private string _activeYN = String.Empty;
        /// <summary>
        /// (Y/N) Is the study active?
        /// (NOTE: If assigning a value that has more characters than the
        /// field length, it truncates the extraneous characters, else it
        /// right pads with spaces to the field length if AutoTrim = False
        /// or trims spaces if AutoTrim = True.)
        /// </summary>
        public string ActiveYN
        {
            set
            {
                // A one-character flag: "No" is stored as "N".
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
                // Values over 8 characters keep their first 8. No date format is checked.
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
                // The filler is what remains of the 300-character record after the first 36
                // positions.
                if (value.Length > 264)
                    _filler = value.Substring(0, 264);
                else
                    _filler = GetAutoTrimmedField(value, 264);
            }
            get
            {
                return _filler;
            }
        }

        private bool _disposed;



        /// <summary>
        /// False by default, so stored fields keep their padded width until this is switched on.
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
                // The flag must be set before the round trip below, since the setters it re-runs
                // consult _autoTrimFields.
                _autoTrimFields = value;
                // Writing the record and parsing it back re-applies the new mode to values already
                // held. With trimming on, leading spaces are lost: StudyID "  7" is stored as "7"
                // and written as "7    ".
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
                // Resets the cursor to position 1. Fields are then read strictly in number order,
                // each GetField call continuing from the last.
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // A record shorter than 300 characters fills fields only until one would
                        // overrun it. With 20 characters, fields 0 to 4 are read and ModifiedDate
                        // onward become empty. A null or empty record blanks all nine fields, and
                        // anything past position 300 is ignored.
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
                        // Padding each value to its width keeps the following fields at their
                        // offsets when trimmed values are stored. The setters cap values at their
                        // widths, so each piece is exactly tFieldLength(i) long.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")  // If the last field is the variable portion, the field length is ignored
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The pieces total 300, so the build comes back unchanged.
                return this.GetRecord(tFixedRecLen);
            }
        }
        public StudyInc ()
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
        /// No resources are held. This only sets _disposed, and the object stays usable afterwards.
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
            // Case numbers define the field order in the record. Numbers outside 0 to 8 give an
            // empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "FDID";
                case 2:
                    return "StudyID";
                case 3:
                    return "IncidentType";
                case 4:
                    return "ActiveYN";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "ModifiedID";
                case 8:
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
            // Names must match exactly, including case. Anything else gives -1.
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "FDID":
                    return 1;
                case "StudyID":
                    return 2;
                case "IncidentType":
                    return 3;
                case "ActiveYN":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "Filler":
                    return 8;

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
            // Offsets are 0-based, each the previous offset plus the previous width (IncidentType
            // at 12 plus 4 gives ActiveYN at 16). The default 0 coincides with DeptState's offset.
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
                    return 16;
                case 5:
                    return 17;
                case 6:
                    return 25;
                case 7:
                    return 29;
                case 8:
                    return 36;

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
            // Keep these widths in step with the setter limits, the offsets above and the 300
            // total. Widening one field moves every later offset. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 5;
                case 3:
                    return 4;
                case 4:
                    return 1;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 264;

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
            // Returns the stored form: padded with AutoTrimFields off, trimmed with it on.
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;
                case 1:
                    return this.FDID;
                case 2:
                    return this.StudyID;
                case 3:
                    return this.IncidentType;
                case 4:
                    return this.ActiveYN;
                case 5:
                    return this.ModifiedDate;
                case 6:
                    return this.ModifiedTime;
                case 7:
                    return this.ModifiedID;
                case 8:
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
            // Each assignment runs through its property setter, so cutting, padding and trimming
            // all apply. Unknown numbers do nothing.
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
                    this.IncidentType = fieldValue;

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
            // Each field ends up as spaces to its width, or as an empty string when AutoTrimFields
            // is on. The record buffer is 300 spaces in both cases.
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
            // Any exception during the copy leaves this object cleared.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. Values arrive as the source's record
                    // string and go through this object's setters, so this object's AutoTrimFields
                    // mode applies.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched or null source clears every field by parsing an empty
                        // record.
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
                // Trim strips every kind of leading and trailing white space and can leave the
                // value shorter than its field. The tRecBuffer getter restores the width.
                return (fieldValue.Trim());
            }
            // PadRight only widens. The setters pass in values no longer than the field.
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
                // Starts a fresh build. Skipping it would append to whatever the previous build
                // left behind.
                _recordToBuild = String.Empty;
            }


            private void AddToRecord(String field, short fieldLength)
            {
                // Pads the piece only when a positive length is given. tRecBuffer passes -1
                // because it has already padded each piece.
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
                // The 1-based cursor differs from the 0-based tFieldStartPosition. -1 means no
                // more fields can be read.
                _nextStartField = 1;
            }


            private String GetField(short fieldLength)
            {
                String tempVar = String.Empty;
                try
                {
                    // After the cursor reaches -1, every call returns an empty string.
                    if (_nextStartField > 0)
                    {
                        if (fieldLength > 0)
                        {
                            // Substring throws if the record is null or too short. The catch below
                            // maps that to an empty field and stops the parse.
                            tempVar = _recordToSplit.Substring((Convert.ToInt32( _nextStartField - 1)), fieldLength);
                            _nextStartField = (short) (_nextStartField + fieldLength);
                            // Consuming the last character (cursor 301 on a 300-character record)
                            // ends the parse as well.
                            if (_nextStartField > _recordToSplit.Length)
                            {
                                _nextStartField = -1;
                            }
                        }
                        else
                        {
                            // Zero or a negative length reads the rest of the record and finishes
                            // the parse.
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
                // Pads only. A 290-character build gets 10 spaces to reach 300; a longer build is
                // not cut.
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
