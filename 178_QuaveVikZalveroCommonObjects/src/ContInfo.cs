/*
 * Represents a Continuation Information record both as sixteen string properties and as one
 * string, fifteen fixed-width fields with a variable tail after them. Reading tRecBuffer pads each
 * fixed property to its width in index order and appends VarPortion. Assigning tRecBuffer slices
 * the string at those widths and hands each piece to tSetFieldValue, so parsed values obey the
 * same truncation and AutoTrimFields rules as direct assignments. The index-based tables for
 * names, offsets, widths and values share one field order, which must change in all of them at
 * once. Private cursor and buffer fields carry progress between the Prep, Add and Get helpers.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// ContInfo record definition
    /// </summary>
	[Serializable]
	public class ContInfo : IDisposable, IZalveroCommonObject
	{
        /// <summary>
        /// When set, string values assigned to the record fields are trimmed of leading and trailing spaces; otherwise they are padded with trailing spaces to the length of the field.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its own string form so each fixed field is
                // reassigned under the new setting. Enabling the flag trims the padding the getter
                // adds, and disabling it pads values back out to their widths. VarPortion is
                // returned unchanged.
                this.tRecBuffer = this.tRecBuffer; // forces auto formatting
            }
        }
        /// <summary>
        /// False for a new instance, so assigned values are padded. GetAutoTrimmedField is the only
        /// reader.
        /// </summary>
        private bool _autoTrimFields;

		/// <summary>
		/// Count of fields in the Continuation Information file
		/// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        /// <summary>
        /// Count of field indexes 0 to 15 handled by the switch tables. Both tRecBuffer loops stop
        /// at tFieldCount - 1, so a new field needs this value and every table updated together.
        /// </summary>
        private int _fieldCount = 16;

		/// <summary>
		/// Length of the fixed portion (not including the variable portion) of a fixed Continuation Information record
		/// </summary>
        public short tFixedRecLen { get { return this._fixedRecordLength; } }
        /// <summary>
        /// Equals the fixed widths added up (20+20+20+5+5+100+6+8+4+7+8+4+7+3+200 = 417) and is the
        /// offset where VarPortion starts. GetRecord uses it as the minimum built length.
        /// </summary>
        private short _fixedRecordLength = 417;

		/// <summary>
		/// Get or set the current Continuation Information record in the form a fixed-length string
		/// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the assembly buffer that AddToRecord extends and GetRecord reads;
                // otherwise a second get would start with the first get's text.
                this.PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here, with AddToRecord told -1 to append as is. A
                        // trimmed value such as Seq "7" still takes five characters, so later
                        // offsets do not shift.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // The tail goes in unpadded and uncapped, giving a total length of 417
                        // plus VarPortion's length.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // The setters hold each fixed value to at most its width and this loop pads it to
                // that width, so the string is already 417 characters or longer and GetRecord
                // leaves it as is.
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Stores the string to split and puts the 1-based cursor at its first character;
                // the GetField calls below then read it in index order.
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Reads tFieldLength characters at the cursor. If the input ends inside a
                        // field, that field and all later ones become empty. Example: a
                        // 65-character input fills LinkType, Link, SubLink and Seq (65
                        // characters), but InfoType cannot be read at cursor 66, so it and the
                        // rest come back empty and are then padded or left empty by their setters.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A length of -1 reads all characters after offset 417. An input of
                        // exactly 417 characters has already exhausted the cursor, so VarPortion
                        // becomes empty.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// The setter follows the rule every fixed field below repeats with its own width. Values
        /// over 20 characters are cut to the first 20 and stored without trimming, regardless of
        /// AutoTrimFields. Values of 20 or fewer go through GetAutoTrimmedField. A null value
        /// throws on the Length check.
        /// </summary>
        public string LinkType
        {
            get
            {
                return this._linkType;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._linkType = value.Substring(0, 20);
                }
                else
                {
                    // Example with AutoTrimFields on: "  X1" becomes "X1". With it off, "X1"
                    // becomes "X1" followed by 18 spaces.
                    this._linkType = this.GetAutoTrimmedField(value, 20);
                }

            }
        }
        /// <summary>
        /// A new instance holds string.Empty here, not spaces; the tRecBuffer getter pads it, so a
        /// fresh record still builds to 417 characters.
        /// </summary>
        private string _linkType = string.Empty;

        public string Link
        {
            get
            {
                return this._link;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._link = value.Substring(0, 20);
                }
                else
                {
                    this._link = this.GetAutoTrimmedField(value, 20);
                }

            }
        }
        private string _link = string.Empty;

        public string SubLink
        {
            get
            {
                return this._subLink;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._subLink = value.Substring(0, 20);
                }
                else
                {
                    this._subLink = this.GetAutoTrimmedField(value, 20);
                }

            }
        }
        private string _subLink = string.Empty;

        public string Seq
        {
            get
            {
                return this._seq;
            }
            set
            {
                // Width 5 must match tFieldLength(3); if the two differ, the built and the parsed
                // records disagree on every offset after Seq.
                if (value.Length > 5)
                {
                    this._seq = value.Substring(0, 5);
                }
                else
                {
                    this._seq = this.GetAutoTrimmedField(value, 5);
                }

            }
        }
        private string _seq = string.Empty;

        public string InfoType
        {
            get
            {
                return this._infoType;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._infoType = value.Substring(0, 5);
                }
                else
                {
                    this._infoType = this.GetAutoTrimmedField(value, 5);
                }

            }
        }
        private string _infoType = string.Empty;

        public string Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                // Anything past 100 characters is dropped silently; a 120-character value keeps
                // its first 100.
                if (value.Length > 100)
                {
                    this._comments = value.Substring(0, 100);
                }
                else
                {
                    this._comments = this.GetAutoTrimmedField(value, 100);
                }

            }
        }
        private string _comments = string.Empty;

        public string PhoneExt
        {
            get
            {
                return this._phoneExt;
            }
            set
            {
                if (value.Length > 6)
                {
                    this._phoneExt = value.Substring(0, 6);
                }
                else
                {
                    this._phoneExt = this.GetAutoTrimmedField(value, 6);
                }

            }
        }
        private string _phoneExt = string.Empty;

        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                // The content is not checked as a date; any string of up to 8 characters is kept.
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }

            }
        }
        private string _createdDate = string.Empty;

        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }

            }
        }
        private string _createdTime = string.Empty;

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }

            }
        }
        private string _createdID = string.Empty;

        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }

            }
        }
        private string _modifiedDate = string.Empty;

        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }

            }
        }
        private string _modifiedTime = string.Empty;

        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }

            }
        }
        private string _modifiedID = string.Empty;

        public string ModInSys
        {
            get
            {
                return this._modInSys;
            }
            set
            {
                // At 3 characters this is the narrowest field, ending at offset 217 where Filler
                // begins.
                if (value.Length > 3)
                {
                    this._modInSys = value.Substring(0, 3);
                }
                else
                {
                    this._modInSys = this.GetAutoTrimmedField(value, 3);
                }

            }
        }
        private string _modInSys = string.Empty;

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Capped at 200 like every fixed field, Filler fills offsets 217 to 416 of the
                // record.
                if (value.Length > 200)
                {
                    this._filler = value.Substring(0, 200);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 200);
                }

            }
        }
        private string _filler = string.Empty;

		/// <summary>
		/// Get or set the Variable (dynamically-sized) Portion of the current Continuation Information record
		/// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Kept exactly as assigned, with no cap and no trimming or padding. Because it is
                // the last field, its length never shifts the fixed offsets.
                this._varPortion = value;
            }
        }
        private string _varPortion = string.Empty;

		#region Constructor and IDisposable objects

		/// <summary>
		/// ContInfo object constructor
		/// </summary>
		public ContInfo()
		{
		}

		/// <summary>
		/// Standard IDisposable object dispose pattern
		/// </summary>
		public void Dispose()
		{
			// Only _disposed changes here. No member consults that flag, so the record keeps
			// working after Dispose.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Standard IDisposable object dispose pattern
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (_disposed == false)
			{
				_disposed = true;
			}
		}

		#endregion

		#region API-callable methods/fields

		/// <summary>
		/// Get field name corresponding to the supplied field key/number
		/// </summary>
		public string tFieldName(short fieldNumber)
        {
            // Index -1 and any index outside 0 to 15 return string.Empty. The tRecBuffer loops
            // treat the index whose name is "VarPortion" as the tail with no fixed width.
            switch (fieldNumber)
            {
                case -1:
                    {
                        return string.Empty;
                    }
                case 0:
                    {
                        return "LinkType";
                    }
                case 1:
                    {
                        return "Link";
                    }
                case 2:
                    {
                        return "SubLink";
                    }
                case 3:
                    {
                        return "Seq";
                    }
                case 4:
                    {
                        return "InfoType";
                    }
                case 5:
                    {
                        return "Comments";
                    }
                case 6:
                    {
                        return "PhoneExt";
                    }
                case 7:
                    {
                        return "CreatedDate";
                    }
                case 8:
                    {
                        return "CreatedTime";
                    }
                case 9:
                    {
                        return "CreatedID";
                    }
                case 10:
                    {
                        return "ModifiedDate";
                    }
                case 11:
                    {
                        return "ModifiedTime";
                    }
                case 12:
                    {
                        return "ModifiedID";
                    }
                case 13:
                    {
                        return "ModInSys";
                    }
                case 14:
                    {
                        return "Filler";
                    }
                case 15:
                    {
                        return "VarPortion";
                    }

            }

            return string.Empty;
        }

		/// <summary>
		/// Get field key/number corresponding to the supplied field name
		/// </summary>
		public short tFieldByName(string fieldName)
        {
            // Reverse lookup of tFieldName. Names must match exactly, including case, and anything
            // else, null included, yields -1.
            switch (fieldName)
            {
                case "LinkType":
                    {
                        return 0;
                    }
                case "Link":
                    {
                        return 1;
                    }
                case "SubLink":
                    {
                        return 2;
                    }
                case "Seq":
                    {
                        return 3;
                    }
                case "InfoType":
                    {
                        return 4;
                    }
                case "Comments":
                    {
                        return 5;
                    }
                case "PhoneExt":
                    {
                        return 6;
                    }
                case "CreatedDate":
                    {
                        return 7;
                    }
                case "CreatedTime":
                    {
                        return 8;
                    }
                case "CreatedID":
                    {
                        return 9;
                    }
                case "ModifiedDate":
                    {
                        return 10;
                    }
                case "ModifiedTime":
                    {
                        return 11;
                    }
                case "ModifiedID":
                    {
                        return 12;
                    }
                case "ModInSys":
                    {
                        return 13;
                    }
                case "Filler":
                    {
                        return 14;
                    }
                case "VarPortion":
                    {
                        return 15;
                    }
            }

            return -1;
        }

		/// <summary>
		/// Get the beginning position in bytes of the field in the fixed record
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets where each start equals the previous start plus the previous
            // width: SubLink at 20 + 20 = 40, PhoneExt at 70 + 100 = 170, VarPortion at 217 + 200
            // = 417. Splitting never reads this table, so it must be kept in step with
            // tFieldLength by hand. Unknown indexes return 0.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 20;
                    }
                case 2:
                    {
                        return 40;
                    }
                case 3:
                    {
                        return 60;
                    }
                case 4:
                    {
                        return 65;
                    }
                case 5:
                    {
                        return 70;
                    }
                case 6:
                    {
                        return 170;
                    }
                case 7:
                    {
                        return 176;
                    }
                case 8:
                    {
                        return 184;
                    }
                case 9:
                    {
                        return 188;
                    }
                case 10:
                    {
                        return 195;
                    }
                case 11:
                    {
                        return 203;
                    }
                case 12:
                    {
                        return 207;
                    }
                case 13:
                    {
                        return 214;
                    }
                case 14:
                    {
                        return 217;
                    }
                case 15:
                    {
                        return 417;
                    }
            }

            return 0;
        }

        /// <summary>
		/// Get the allowable length in bytes of the field in the fixed record
		/// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Widths used both to pad fields when building and to cut them when parsing; the
            // property setters cap at the same numbers. The tRecBuffer code never uses the value
            // for index 15. Unknown indexes return 0.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 20;
                    }
                case 1:
                    {
                        return 20;
                    }
                case 2:
                    {
                        return 20;
                    }
                case 3:
                    {
                        return 5;
                    }
                case 4:
                    {
                        return 5;
                    }
                case 5:
                    {
                        return 100;
                    }
                case 6:
                    {
                        return 6;
                    }
                case 7:
                    {
                        return 8;
                    }
                case 8:
                    {
                        return 4;
                    }
                case 9:
                    {
                        return 7;
                    }
                case 10:
                    {
                        return 8;
                    }
                case 11:
                    {
                        return 4;
                    }
                case 12:
                    {
                        return 7;
                    }
                case 13:
                    {
                        return 3;
                    }
                case 14:
                    {
                        return 200;
                    }
                case 15:
                    {
                        return 15967;
                    }
            }

            return 0;
        }

        /// <summary>
		/// Get current Continuation Information record field value corresponding to the supplied field key/number
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
        {
            // Gives back the value as stored, trimmed or padded according to AutoTrimFields when
            // it was set; an unknown index gives string.Empty.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.LinkType;
                    }
                case 1:
                    {
                        return this.Link;
                    }
                case 2:
                    {
                        return this.SubLink;
                    }
                case 3:
                    {
                        return this.Seq;
                    }
                case 4:
                    {
                        return this.InfoType;
                    }
                case 5:
                    {
                        return this.Comments;
                    }
                case 6:
                    {
                        return this.PhoneExt;
                    }
                case 7:
                    {
                        return this.CreatedDate;
                    }
                case 8:
                    {
                        return this.CreatedTime;
                    }
                case 9:
                    {
                        return this.CreatedID;
                    }
                case 10:
                    {
                        return this.ModifiedDate;
                    }
                case 11:
                    {
                        return this.ModifiedTime;
                    }
                case 12:
                    {
                        return this.ModifiedID;
                    }
                case 13:
                    {
                        return this.ModInSys;
                    }
                case 14:
                    {
                        return this.Filler;
                    }
                case 15:
                    {
                        return this.VarPortion;
                    }
            }

            return string.Empty;
        }

		/// <summary>
		/// Set current Continuation Information record field value corresponding to the supplied field key/number
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the public setters, so truncation and trimming or padding apply as in a
            // direct assignment. An unknown index does nothing, and null throws for indexes 0 to
            // 14.
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.LinkType = fieldValue;
                        break;
                    }

                case 1:
                    {
                        this.Link = fieldValue;
                        break;
                    }

                case 2:
                    {
                        this.SubLink = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.Seq = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.InfoType = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.Comments = fieldValue;
                        break;
                    }

                case 6:
                    {
                        this.PhoneExt = fieldValue;
                        break;
                    }

                case 7:
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }

                case 8:
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }

                case 9:
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }

                case 10:
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }

                case 11:
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }

                case 12:
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }

                case 13:
                    {
                        this.ModInSys = fieldValue;
                        break;
                    }

                case 14:
                    {
                        this.Filler = fieldValue;
                        break;
                    }

                case 15:
                    {
                        this.VarPortion = fieldValue;
                        break;
                    }

            }
        }

		/// <summary>
		/// Clears all fields in the current Continuation Information record to their default value
		/// </summary>
        public void tClearRec()
        {
            short i;

            // Assigns string.Empty through every setter. If AutoTrimFields is off, the fixed
            // fields end up as spaces of full width rather than the empty strings of a new
            // instance. VarPortion ends up empty in both modes.
            for (i = 0; i <= tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

		/// <summary>
		/// Clones another instance of this record to this record.  The source record must be of a type with the same name as this record to be cloned properly.
		/// </summary>
		public void tClone(object sourceRecObj)
        {
            // Only the simple type names are compared, not namespaces. A failing reflection read
            // afterwards, such as on a same-named type from a different namespace, falls into the
            // catch and clears this record.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copying reads the source's built string and parses it here, so every
                        // field including VarPortion is copied. The values are formatted by this
                        // object's AutoTrimFields, not the source's.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A type with another name, such as ContInfT, or a null source below,
                        // clears the record as an empty buffer does: fixed fields empty or
                        // blank-padded, VarPortion empty.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // On any exception the record ends up cleared instead of half-copied. This
                // assignment cannot throw, since GetField swallows its own errors.
                tRecBuffer = string.Empty;
            }
        }

		#endregion

		#region Private functions

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                // The trimmed result may be shorter than fieldLength; the tRecBuffer getter
                // restores the width, so offsets in the built record stay fixed.
                return fieldValue.Trim();
            }

            // Callers only pass values no longer than fieldLength, so this always yields exactly
            // fieldLength characters.
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // All calls in this class pass -1, so text is concatenated as given and padding is
            // left to the caller.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Cursor positions count from 1. GetField subtracts 1 for Substring, and -1 means the
            // input has run out or a read failed.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                // An exhausted cursor makes each further read return string.Empty at once.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the input is
                        // null; the catch converts that into an empty field and an exhausted
                        // cursor.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Example: after Filler the cursor stands at 418. A 417-character input is
                        // now exhausted, so the tail read gives empty. A 425-character input is
                        // not, and the tail read gives its last 8 characters.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }

                    }
                    else
                    {
                        // Zero or negative length means read to the end of the input.
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // After a failed read, parsing stops: this field and all later ones are empty
                // rather than filled from shifted offsets.
                this._nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            // Text shorter than smallestLength is padded with spaces to that length. Longer text
            // is returned whole, so the variable tail is kept. A non-positive smallestLength
            // returns the text untouched.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = this._recordToBuild;
                }

            }
            else
            {
                record = this._recordToBuild;
            }

            return record;
        }

		#endregion

		#region Private fields

		/// <summary>
		/// Written by Dispose and not read by any other member.
		/// </summary>
		private bool _disposed = false;
        /// <summary>
        /// _recordToSplit and _nextStartField keep split progress from PrepGetField through the
        /// GetField calls of one tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Collects the record text between PrepAddToRecord and GetRecord during a single
        /// tRecBuffer get.
        /// </summary>
        private string _recordToBuild;
        #endregion
	}
}
