/*
 * Converts CommentListID and CommentID to and from an 8-character fixed-width record, with
 * CommentListID in characters 0–3 and CommentID in 4–7. The tRecBuffer getter walks the fields by
 * number, pads each value to its length and appends it to _recordToBuild, then pads the result to
 * tFixedRecLen. The setter stores the incoming text in _recordToSplit and reads the fields in
 * order through a cursor, passing each one through its property setter. Those setters cap values
 * at four characters and pad or trim them according to AutoTrimFields. The field-number lookup
 * methods describe the layout that both directions rely on.
 */
#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.Objects
{

    [System.Serializable()]
    public class ComLst :System.IDisposable,
		QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Assigning tRecBuffer to itself encodes the current fields and parses them back
                // through the property setters, so stored values are reshaped under the new mode:
                // turning trimming on changes "AB  " to "AB", and turning it off pads "AB" back to
                // "AB  ".
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;
                PrepAddToRecord();

                for (short recFieldPosition = 0; (recFieldPosition <= (tFieldCount - 1)); recFieldPosition++)
                {
                    // No field in this layout is named VarPortion, so each field takes the
                    // fixed-width branch.
                    if ((tFieldName(recFieldPosition) != "VarPortion"))
                    {
                        // The value is already padded to its field length here, so AddToRecord
                        // gets -1 and appends it as is; a trimmed "AB" still takes four characters
                        // as "AB  ".
                        this.AddToRecord(this.tGetFieldValue(recFieldPosition).PadRight(tFieldLength(recFieldPosition)), -1);
                    }
                    else
                    {
                        if ((tFieldName(recFieldPosition) == "VarPortion"))
                        {
                            this.AddToRecord(this.tGetFieldValue(recFieldPosition), -1);
                        }
                    }
                }

                // GetRecord pads a shorter build to 8 characters but never cuts a longer one.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // GetField advances a shared cursor, so fields must be read in field-number order
                // right after PrepGetField.
                PrepGetField(value);

                for (short recFieldPosition = 0; (recFieldPosition <= (tFieldCount - 1)); recFieldPosition++)
                {
                    if ((tFieldName(recFieldPosition) != "VarPortion"))
                    {
                        // For "L001C002" the first call returns "L001" and moves the cursor to 5,
                        // and the second returns "C002" and marks the record exhausted; with a
                        // 6-character record the second Substring fails, so CommentID receives an
                        // empty string.
                        this.tSetFieldValue(recFieldPosition, GetField(tFieldLength(recFieldPosition)));
                    }
                    else
                    {
                        if ((tFieldName(recFieldPosition) == "VarPortion"))
                        {
                            this.tSetFieldValue(recFieldPosition, GetField(-1));
                        }
                    }
                }
            }
        }

        public string CommentListID
        {
            get { return this._commentListID; }
            set
            {
                // Values of up to four characters go through GetAutoTrimmedField, while longer
                // ones are cut to their first four characters without trimming, so "ABCDEF"
                // becomes "ABCD" even with AutoTrimFields on; a null value throws on Length.
                if (value.Length <= 4)
                {
                    this._commentListID = this.GetAutoTrimmedField(value, 4);
                }
                else
                {
                    this._commentListID = value.Substring(0, 4);
                }
            }
        }

        public string CommentID
        {
            get { return this._commentID; }
            set
            {
                if (value.Length <= 4)
                {
                    this._commentID = this.GetAutoTrimmedField(value, 4);
                }
                else
                {
                    this._commentID = value.Substring(0, 4);
                }
            }
        }
	

		private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals the sum of both 4-character field lengths.
        /// </summary>
        private short _fixedRecordLength = 8;
        /// <summary>
        /// Must match the number of cases in the field-number switches, since every loop runs from
        /// 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 2;
        private string _commentListID = string.Empty;

        private string _commentID = string.Empty;

        public ComLst()
        {
        }
		
		
		public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal only records that it happened; repeated calls change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if ((!this._disposed))
            {
                this._disposed = true;
            }
        }


        /// <summary>
        /// Parse state: the record being split and a 1-based cursor into it, where -1 means no more
        /// fields can be read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CommentListID";
                case 1:
                    return "CommentID";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CommentListID":
                    return 0;
                case "CommentID":
                    return 1;
                default:
                    // Unknown names, compared case-sensitively, give -1.
                    return -1;
            }
        }

        /// <summary>
        /// Offsets are 0-based and must agree with tFieldLength: CommentID starts at 0 + 4 = 4.
        /// Unknown numbers give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 4;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CommentListID;
                case 1:
                    return CommentID;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Unknown field numbers are ignored; known ones go through the property setters, so
            // truncation and trimming apply.
            switch (fieldNumber)
            {
                case 0:
                    CommentListID = fieldValue;
                    break;
                case 1:
                    CommentID = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Each field receives an empty string, which its setter turns into four spaces, or
            // leaves empty when AutoTrimFields is on.
            for (short recFieldPosition = 0; (recFieldPosition <= (tFieldCount - 1)); recFieldPosition++)
            {
                this.tSetFieldValue(recFieldPosition, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Only the simple type name is compared; reading this type's tRecBuffer
                    // property from an object of another type throws, and the catch then applies
                    // an empty buffer.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // An empty buffer makes every GetField call fail, so each field ends up empty or
                // padded to four spaces.
                this.tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            //---This method adds a field to the right end of the record being built.
            //   It pads the field to the specified length if > 0, or adds the full
            //   field value, regardless of size, if the length is passed as <= 0.

            if ((fieldLength > 0))
            {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        private void PrepGetField(string entireRecord)
        {
            //---This method is called to save the record that's passed in so the sub
            //   GetField can parse the record into the associated columns.

            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            //---This method is called to extract each column from the incoming record.

            string theField = string.Empty;
            try
            {
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        theField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);

                        this._nextStartField = ((short)((this._nextStartField + fieldLength)));

                        // For an 8-character record the cursor reaches 9 after the second field
                        // and is set to -1.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }

                    }
                    else  //---take the rest of the incoming record
                    {
                        theField = this._recordToSplit.Substring((this._nextStartField - 1));

                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record too short for the field, or a null record, returns empty here, and
                // every later field is returned empty too.
                this._nextStartField = -1;
                return string.Empty;
            }

            return theField;
        }

        private string GetRecord(short smallestLength)
        {
            string theRecord = string.Empty;

            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // For a build of "AB" and a length of 8 this yields "AB      ".
                    theRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    theRecord = this._recordToBuild;
                }
            }
            else
            {
                theRecord = this._recordToBuild;
            }

            return theRecord;
        }

    }
    // End ComLst class
}
#pragma warning restore 1591
