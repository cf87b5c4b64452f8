/*
 * Converts a single CommentListID value to and from a 4-character fixed-width record. The
 * tRecBuffer getter pads the field to four characters, appends it to _recordToBuild and pads the
 * result to tFixedRecLen. The setter keeps the incoming text in _recordToSplit and reads the field
 * through a 1-based cursor, handing it to the CommentListID setter, which caps it at four
 * characters and pads or trims it according to AutoTrimFields. A record that cannot be split gives
 * an empty field rather than an exception.
 */
namespace QuaveVik.Zalvero.Common.Objects
{

    [System.Serializable()]
    public class ComLstID :System.IDisposable,
		QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // The self-assignment runs the stored value through the getter and the setter
                // again so it takes the new trim mode, such as "AB  " becoming "AB" when trimming
                // is switched on.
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
                    // With tFieldCount at 1 the loop runs once, and because the only field is not
                    // named VarPortion, this branch is always taken.
                    if ((tFieldName(recFieldPosition) != "VarPortion"))
                    {
                        // Padding happens before AddToRecord, which gets -1 and so appends the
                        // text unchanged.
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

                // With trimming on and CommentListID empty, the build is "" and GetRecord pads it
                // to four spaces.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // For "ABCD" the single read returns "ABCD"; for "ABCDXYZ" it returns "ABCD" and
                // the rest is never read; for "AB" the Substring fails and CommentListID receives
                // an empty string.
                PrepGetField(value);

                for (short recFieldPosition = 0; (recFieldPosition <= (tFieldCount - 1)); recFieldPosition++)
                {
                    if ((tFieldName(recFieldPosition) != "VarPortion"))
                    {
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
                // Up to four characters are padded or trimmed; longer values keep only their first
                // four characters untrimmed, so " ABCDE" becomes " ABC". A null value throws on
                // Length.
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
	

		private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals the length of the single field.
        /// </summary>
        private short _fixedRecordLength = 4;
        /// <summary>
        /// Loops over fields run from 0 to tFieldCount - 1, so this must match the cases the field
        /// switches handle.
        /// </summary>
        private int _fieldCount = 1;
        private string _commentListID = string.Empty;

        public ComLstID()
        {
        }
		
		
		public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the flag is set, and only on the first call.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if ((!this._disposed))
            {
                this._disposed = true;
            }
        }


        /// <summary>
        /// The cursor is 1-based; -1 means the record is exhausted or a read failed.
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
                default:
                    // Any name other than "CommentListID", including a different letter case,
                    // gives -1.
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Every field number reports offset 0; field 0 is the only field and it starts there.
            return 0;
        }

        public short tFieldLength(short fieldNumber)
        {
            // Field numbers other than 0 report length 0.
            if (fieldNumber == 0) return 4;
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CommentListID;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Numbers other than 0 are ignored without error.
            if (fieldNumber == 0)
                CommentListID = fieldValue;
        }

        public void tClearRec()
        {
            // The empty string reaches the CommentListID setter, which stores four spaces, or an
            // empty string when AutoTrimFields is on.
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
                    // Names are compared without namespaces; if GetValue or the cast then fails,
                    // the catch clears the record instead.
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
                // Parsing an empty buffer fails in GetField, so CommentListID becomes empty or
                // four spaces.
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
            // Starting at 1 means the first field begins at Substring index 0.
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

                        // For a 4-character record the cursor moves from 1 to 5, passes the end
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
                // A record shorter than the requested length, or a null record, lands here and
                // stops further reads.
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
                    // A short build such as "A" becomes "A   ", exactly four characters.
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
    // End ComLstID class
}
