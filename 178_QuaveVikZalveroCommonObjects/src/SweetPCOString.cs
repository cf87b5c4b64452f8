/*
 * Holds one record of eight text fields, including a 255-character comment, in a fixed layout of
 * 317 characters, and converts it to and from a single string. Reading tRecBuffer pads each stored
 * value to its width from tFieldLength and joins the values in index order. Writing it cuts the
 * input at consecutive widths with a one-based cursor and passes each slice to the matching setter
 * through tSetFieldValue. Setters cut longer input to width and otherwise pad it, or trim it when
 * AutoTrimFields is on. The index switches, _fieldCount and _fixedRecordLength must stay in step.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SweetPCOString : IDisposable, IZalveroCommonObject
    {
    #region Private Members

        private bool _disposed;

        private bool _autoTrimFields;

        /// <summary>
        /// Cursor state for parsing: the input string and the one-based position of the next field,
        /// set to -1 after the end or a failed slice.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;

        private string _recordToBuild;

        /// <summary>
        /// 317 = 3 + 1 + 11 + 14 + 255 + 11 + 11 + 11, the sum of the widths in tFieldLength; a
        /// built record reaches exactly this length.
        /// </summary>
        private Int16 _fixedRecordLength = 317;
        /// <summary>
        /// Eight fields, matching indices 0 to 7 in every index switch below.
        /// </summary>
        private Int32 _fieldCount = 8;

        /// <summary>
        /// Values start empty, but the getter pads them, so a new record serializes to 317 spaces.
        /// </summary>
        private string _recordType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _patientNumber = String.Empty;
        private string _commentDateTime = String.Empty;
        private string _comment = String.Empty;
        private string _userID = String.Empty;
        private string _billNarrativeID = String.Empty;
        private string _future2 = String.Empty;

    #endregion


    #region Public Members

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Re-parses the current record so the new setting applies to stored values: with
                // trimming switched on, a Comment held as 'OK' plus 253 spaces becomes 'OK'.
                this.tRecBuffer = this.tRecBuffer;
            }
        }


        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string workingRecord = String.Empty;

                // Clears the buffer left by the previous read.
                this.PrepAddToRecord();

                for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // A Comment stored trimmed is padded back to 255 here, so later fields
                        // keep fixed offsets, with UserID always at 284.
                        this.AddToRecord(this.tGetFieldValue(index).PadRight(this.tFieldLength(index)), -1);
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(index), -1);
                    }
                }

                // The padded fields already total 317 characters, so GetRecord returns the buffer
                // as built.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);

                for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // A 200-character input fills RecordType through CommentDateTime
                        // (positions 1 to 29). The 255-character Comment slice then overruns, so
                        // Comment, UserID, BillNarrativeID and Future2 are all set from empty
                        // strings.
                        this.tSetFieldValue(index, this.GetField(this.tFieldLength(index)));
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.tSetFieldValue(index, this.GetField(-1));
                    }
                }
            }
        }

        //******************************************************************************


        public string RecordType
        {
            get { return _recordType; }
            set
            {
                if (value.Length > 3)
                {
                    _recordType = value.Substring(0, 3);
                }
                else
                {
                    _recordType = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string InHouseUse
        {
            get { return _inHouseUse; }
            set
            {
                if (value.Length > 1)
                {
                    _inHouseUse = value.Substring(0, 1);
                }
                else
                {
                    _inHouseUse = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PatientNumber
        {
            get { return _patientNumber; }
            set
            {
                if (value.Length > 11)
                {
                    _patientNumber = value.Substring(0, 11);
                }
                else
                {
                    _patientNumber = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string CommentDateTime
        {
            get { return _commentDateTime; }
            set
            {
                // Plain text of width 14 with no date or time check; a 16-character value keeps
                // only its first 14 characters.
                if (value.Length > 14)
                {
                    _commentDateTime = value.Substring(0, 14);
                }
                else
                {
                    _commentDateTime = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                // A comment over 255 characters is cut, not trimmed, even with AutoTrimFields on,
                // so its leading spaces survive.
                if (value.Length > 255)
                {
                    _comment = value.Substring(0, 255);
                }
                else
                {
                    _comment = this.GetAutoTrimmedField(value, 255);
                }
            }
        }

        public string UserID
        {
            get { return _userID; }
            set
            {
                if (value.Length > 11)
                {
                    _userID = value.Substring(0, 11);
                }
                else
                {
                    _userID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string BillNarrativeID
        {
            get { return _billNarrativeID; }
            set
            {
                if (value.Length > 11)
                {
                    _billNarrativeID = value.Substring(0, 11);
                }
                else
                {
                    _billNarrativeID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string Future2
        {
            get { return _future2; }
            set
            {
                if (value.Length > 11)
                {
                    _future2 = value.Substring(0, 11);
                }
                else
                {
                    _future2 = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        //******************************************************************************


    #endregion


    #region Public Methods

        public SweetPCOString()
        {
        }


        public void Dispose()
        {
            // Runs the shared disposal step and asks the garbage collector to skip finalization
            // for this object.
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }


        private void Dispose(bool disposing)
        {
            // Only sets the flag; calling again has no further effect.
            if (!_disposed)
            {
                _disposed = true;
            }
        }


        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "RecordType";

                case 1:
                    return "InHouseUse";

                case 2:
                    return "PatientNumber";

                case 3:
                    return "CommentDateTime";

                case 4:
                    return "Comment";

                case 5:
                    return "UserID";

                case 6:
                    return "BillNarrativeID";

                case 7:
                    return "Future2";

				default:
					return String.Empty;

            }
        }


        /// <summary>
        /// Case-sensitive inverse of tFieldName; unknown names give -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RecordType":
                    return 0;

                case "InHouseUse":
                    return 1;

                case "PatientNumber":
                    return 2;

                case "CommentDateTime":
                    return 3;

                case "Comment":
                    return 4;

                case "UserID":
                    return 5;

                case "BillNarrativeID":
                    return 6;

                case "Future2":
                    return 7;

                default:
                    return -1;
            }
        }

        //******************************************************************************


        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets built from the running sum of widths: Comment starts at 3 + 1 +
            // 11 + 14 = 29, and Future2 at 306, ending at 317. The parser walks widths, not these
            // offsets, so the two tables must be kept in agreement by hand. An unknown index gives
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;


                case 1:
                    return 3;


                case 2:
                    return 4;


                case 3:
                    return 15;


                case 4:
                    return 29;


                case 5:
                    return 284;


                case 6:
                    return 295;


                case 7:
                    return 306;

				default:
					return 0;
            }
        }

        //******************************************************************************


        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // The setters repeat these widths as literals; the two must match, or a value could
            // outgrow its slot and shift later fields.
            switch (fieldNumber)
            {
                case 0:
                    return 3;


                case 1:
                    return 1;


                case 2:
                    return 11;


                case 3:
                    return 14;


                case 4:
                    return 255;


                case 5:
                    return 11;


                case 6:
                    return 11;


                case 7:
                    return 11;

				default:
					return 0;
            }
        }

        //******************************************************************************


        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.RecordType;


                case 1:
                    return this.InHouseUse;


                case 2:
                    return this.PatientNumber;


                case 3:
                    return this.CommentDateTime;


                case 4:
                    return this.Comment;


                case 5:
                    return this.UserID;


                case 6:
                    return this.BillNarrativeID;


                case 7:
                    return this.Future2;

				default:
					return string.Empty;
            }
        }

        //******************************************************************************


        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown index matches no case, so nothing is stored.
            switch (fieldNumber)
            {
                case 0:
                    this.RecordType = fieldValue;
                    break;


                case 1:
                    this.InHouseUse = fieldValue;
                    break;


                case 2:
                    this.PatientNumber = fieldValue;
                    break;


                case 3:
                    this.CommentDateTime = fieldValue;
                    break;


                case 4:
                    this.Comment = fieldValue;
                    break;


                case 5:
                    this.UserID = fieldValue;
                    break;


                case 6:
                    this.BillNarrativeID = fieldValue;
                    break;


                case 7:
                    this.Future2 = fieldValue;
                    break;
            }
        }

        //******************************************************************************


        public void tClearRec()
        {
            // Empties every field through its setter, leaving blank padding of each width unless
            // trimming is on.
            for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
            {
                this.tSetFieldValue(index, String.Empty);
            }
        }

        //******************************************************************************


        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Matches on simple type name only. A null or other source clears this record
                    // by parsing an empty string, which fails on the first slice and leaves every
                    // field empty.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's serialized string and parses it here, so the copy
                        // takes this instance's AutoTrimFields formatting.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch (Exception ex)
            {
				// Logs the failure to debug output, then clears the record.
				System.Diagnostics.Debug.WriteLine(ex.Message);

                this.tRecBuffer = String.Empty;
            }
        }

    #endregion


    #region Private Methods

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim strips both ends, so a Comment of '  note  ' is stored as 'note'; otherwise
                // it is padded to 255.
                return (fieldValue.Trim());
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }


        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }


        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }


        private void PrepGetField(
            string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor starts at 1, the first character of the input.
            _nextStartField = 1;
        }


        private string GetField(
            short fieldLength)
        {
            string retValue = String.Empty;

            try
            {
                // Skips all work once the cursor is -1.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;

                        // For a 317-character record the cursor ends at 318, past the length, and
                        // is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retValue = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception ex)
            {
				// A failed slice logs its message and ends the parse, so this and every later
				// field get an empty string.
				System.Diagnostics.Debug.WriteLine(ex.Message);

                _nextStartField = -1;

                return String.Empty;
            }

            return retValue;
        }


        private string GetRecord(
            short smallestLength)
        {
            string retValue = String.Empty;

            // Pads only when the build is shorter than smallestLength; builds of equal or greater
            // length are returned as they are.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retValue = _recordToBuild;
                }
            }
            else
            {
                retValue = _recordToBuild;
            }

            return retValue;
        }

    #endregion
    }
}
