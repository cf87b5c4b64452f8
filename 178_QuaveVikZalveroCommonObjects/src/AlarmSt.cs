/*
 * Converts between an alarm status record and eighteen string properties: seventeen fixed-width
 * fields that total 817 characters, then VarPortion, which has no fixed width and runs to the end
 * of the string. Reading tRecBuffer pads each fixed field to its tFieldLength width and appends
 * VarPortion unpadded, so the result is 817 characters plus the length of VarPortion. Assigning
 * tRecBuffer slices the fixed fields in field-number order with a one-based cursor and gives
 * VarPortion whatever lies beyond character 817. Fixed-field setters cut values that are too long
 * and pad shorter ones, or trim them under AutoTrimFields. The numbered switch methods share one
 * field numbering that tClearRec and tRecBuffer loop over.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Each tRecBuffer get or set resets the scratch state for building and parsing, which lives in
	/// instance fields, so a conversion never sees what the previous one left.
	/// </summary>
	[Serializable]
    public class AlarmSt : IDisposable, IZalveroCommonObject	
	{
	
		// CLASS LEVEL MEMBERS
        private Boolean _disposed = false;
		
		// PUBLIC MEMBERS ACCESSIBLE VIA PROPERTIES
        private Boolean _autoTrimFields = false;
	
		
		// PROTECTED, FRIEND AND PRIVATE MEMBERS
		private  const short _fixedRecordLength = 817;
		/// <summary>
		/// VarPortion is field 17, so loops over 0 to _fieldCount - 1 visit the seventeen fixed
		/// fields and then VarPortion last. It must stay the last field, because the parser gives
		/// it every remaining character. The fixed widths add up to the record length:
		/// 32+10+8+4+1+100+100+14+8+4+8+4+7+8+4+7+498 = 817.
		/// </summary>
		private const int _fieldCount = 18;
		
		/// <summary>
		/// The record currently being parsed, set by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character to read. It becomes -1 once the end has been
		/// passed or a read has failed.
		/// </summary>
		private short _nextStartField = 0;
		/// <summary>
		/// The record being built, emptied by PrepAddToRecord and extended by AddToRecord.
		/// </summary>
		private string _recordToBuild;
		private string _alarmStatusGUID = String.Empty;  		// "StatusGUID", Global Unique Identifier for status record
		private string _boxNum = String.Empty;  				// "StatusBoxNum", Alarm box number
		private string _statusDate = String.Empty;  			// "StatusDate", Date of status update in CCYYMMDD format
		private string _statusTime = String.Empty;  			// "StatusTime", Time of status update in NHHMM format
		private string _statusType = String.Empty;  			// "StatusType", Status type
		private string _contactName = String.Empty;  			// "ContactName", Name of contact as provided by the company call taker
		private string _contactCompany = String.Empty;  		// "ContactCompany", Name of contact company as provided by the company call taker
		private string _contactPhone = String.Empty;  			// "ContactPhone"
		private string _expectedInServiceDate = String.Empty;  	// "ExpInServDate", The ETA back to service for selected box
		private string _expectedInServiceTime = String.Empty;  	// "ExpInServTime", The estimated time back to service for selected box
		private string _createdDate = String.Empty;  			// "CreateDate", Not used
		private string _createdTime = String.Empty;  			// "CreateTime", Not used
		private string _createdID = String.Empty;  				// "CreateUserId", Not used
		private string _modifiedDate = String.Empty;  			// "ModDate", Not used
		private string _modifiedTime = String.Empty;  			// "ModTime", Not used
		private string _modifiedID = String.Empty;  			// "ModUserId", Not used
		private string _filler = String.Empty;  				// "Filler"
		/// <summary>
		/// Unlike the fixed fields, this one is stored exactly as assigned: it is not cut, padded
		/// or trimmed, and it can have any length or be null.
		/// </summary>
		private string _varPortion = String.Empty;  			// "VarPortion", Override used for logging priority
	   //
		// PUBLIC PROPERTIES
        //

        public Boolean AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }  // IF TRUE, WILL TRIM ALL OUTGOING STRING FIELDS BEFORE COMPILING RECORD TO SEND

        // INTERFACE PROPERTY AND METHOD IMPLEMENTATION
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public int tFieldCount { get { return _fieldCount; } }
 
		// RECORD DATA PROPERTIES

        public string tRecBuffer
        {
            // The record is recomputed from the property values on every read.
            get
            {
                string result = String.Empty;

                // build record buffer from individual properties
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // The field name, not the number, chooses the branch. Only field 17 is named
                    // "VarPortion" in tFieldName. Under any other name it would be padded to the
                    // 15567 width from tFieldLength like a fixed field.
                    if (tFieldName(i) != "VarPortion") // if not the variable portion, always pad to full width
                    {
                        // The padding here restores full width to values that AutoTrimFields has
                        // trimmed. This is what keeps VarPortion starting at offset 817.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1); // always pad to full width
                    }
                    else if (tFieldName(i) == "VarPortion") // otherwise, send as is
                    {
                        // VarPortion is appended as stored. A null VarPortion adds nothing, and a
                        // 3-character one makes the record 820 characters long.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // GetRecord pads only builds shorter than 817. A record that carries VarPortion is
                // longer and is returned whole.
                return GetRecord(tFixedRecLen);
            }
            // Assigning null, or any string shorter than the 32-character first field, makes the
            // first read fail and close the cursor, so every field is set from an empty string.
            set
            {
                // parse record buffer to the individual properties
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion") // if not the variable portion, extract each field assuming exact width
                    {
                        // A record that ends inside the fixed part keeps the fields that fit
                        // completely. A 50-character record fills AlarmStatusGUID, BoxNum and
                        // StatusDate (32+10+8), and StatusTime and every field after it are set
                        // from empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion") // otherwise, use variable length
                    {
                        // After the fixed fields the cursor stands at 818. An exactly
                        // 817-character record has already closed it, so VarPortion becomes empty.
                        // An 820-character record gives VarPortion its last 3 characters.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

		public string AlarmStatusGUID  // 	Global Unique Identifier for status record
        {
            get { return _alarmStatusGUID; }
            set
				{
						// A value over 32 characters keeps its first 32 characters, untrimmed. A
						// shorter value is padded or trimmed by GetAutoTrimmedField. A null value
						// throws at value.Length. Every fixed-field setter below has this same
						// shape with its own width.
						if (value.Length > 32)
						{ _alarmStatusGUID = value.Substring(0,32); }
						else
						{ _alarmStatusGUID = GetAutoTrimmedField(value, 32); }
				}
        }

		public string BoxNum  // 	Alarm box number
        {
            get { return _boxNum; }
            set
				{
						if (value.Length > 10)
						{ _boxNum = value.Substring(0,10); }
						else
						{ _boxNum = GetAutoTrimmedField(value, 10); }
				}
        }

		public string StatusDate  // 	Date of status update in CCYYMMDD format
        {
            get { return _statusDate; }
            set
				{
						if (value.Length > 8)
						{ _statusDate = value.Substring(0,8); }
						else
						{ _statusDate = GetAutoTrimmedField(value, 8); }
				}
        }

		public string StatusTime  // 	Time of status update in NHHMM format
        {
            get { return _statusTime; }
            set
				{
						if (value.Length > 4)
						{ _statusTime = value.Substring(0,4); }
						else
						{ _statusTime = GetAutoTrimmedField(value, 4); }
				}
        }

		public string StatusType  // 	Status type
        {
            get { return _statusType; }
            set
				{
						// The status type keeps only its first character. An empty value becomes "
						// ", or "" when AutoTrimFields is on.
						if (value.Length > 1)
						{ _statusType = value.Substring(0,1); }
						else
						{ _statusType = GetAutoTrimmedField(value, 1); }
				}
        }

		public string ContactName  // 	Name of contact as provided by the company call taker
        {
            get { return _contactName; }
            set
				{
						// The 100 here has to match tFieldLength(5). The tRecBuffer getter pads
						// but never cuts, so a wider stored value would push every later field,
						// and VarPortion, to the right.
						if (value.Length > 100)
						{ _contactName = value.Substring(0,100); }
						else
						{ _contactName = GetAutoTrimmedField(value, 100); }
				}
        }

		public string ContactCompany  // 	Name of contact company as provided by the company call taker
        {
            get { return _contactCompany; }
            set
				{
						if (value.Length > 100)
						{ _contactCompany = value.Substring(0,100); }
						else
						{ _contactCompany = GetAutoTrimmedField(value, 100); }
				}
        }

		public string ContactPhone
        {
            get { return _contactPhone; }
            set
				{
						// Fourteen characters at offsets 255 to 268. Longer input keeps only its
						// first 14 characters.
						if (value.Length > 14)
						{ _contactPhone = value.Substring(0,14); }
						else
						{ _contactPhone = GetAutoTrimmedField(value, 14); }
				}
        }

		public string ExpectedInServiceDate  // 	The ETA back to service for selected box
        {
            get { return _expectedInServiceDate; }
            set
				{
						if (value.Length > 8)
						{ _expectedInServiceDate = value.Substring(0,8); }
						else
						{ _expectedInServiceDate = GetAutoTrimmedField(value, 8); }
				}
        }

		public string ExpectedInServiceTime  // 	The estimated time back to service for selected box
        {
            get { return _expectedInServiceTime; }
            set
				{
						if (value.Length > 4)
						{ _expectedInServiceTime = value.Substring(0,4); }
						else
						{ _expectedInServiceTime = GetAutoTrimmedField(value, 4); }
				}
        }

		public string CreatedDate  // 	Not used
        {
            get { return _createdDate; }
            set
				{
						if (value.Length > 8)
						{ _createdDate = value.Substring(0,8); }
						else
						{ _createdDate = GetAutoTrimmedField(value, 8); }
				}
        }

		public string CreatedTime  // 	Not used
        {
            get { return _createdTime; }
            set
				{
						if (value.Length > 4)
						{ _createdTime = value.Substring(0,4); }
						else
						{ _createdTime = GetAutoTrimmedField(value, 4); }
				}
        }

		public string CreatedID  // 	Not used
        {
            get { return _createdID; }
            set
				{
						if (value.Length > 7)
						{ _createdID = value.Substring(0,7); }
						else
						{ _createdID = GetAutoTrimmedField(value, 7); }
				}
        }

		public string ModifiedDate  // 	Not used
        {
            get { return _modifiedDate; }
            set
				{
						if (value.Length > 8)
						{ _modifiedDate = value.Substring(0,8); }
						else
						{ _modifiedDate = GetAutoTrimmedField(value, 8); }
				}
        }

		public string ModifiedTime  // 	Not used
        {
            get { return _modifiedTime; }
            set
				{
						if (value.Length > 4)
						{ _modifiedTime = value.Substring(0,4); }
						else
						{ _modifiedTime = GetAutoTrimmedField(value, 4); }
				}
        }

		public string ModifiedID  // 	Not used
        {
            get { return _modifiedID; }
            set
				{
						if (value.Length > 7)
						{ _modifiedID = value.Substring(0,7); }
						else
						{ _modifiedID = GetAutoTrimmedField(value, 7); }
				}
        }

		public string Filler
        {
            get { return _filler; }
            set
				{
						// Filler covers offsets 319 to 816 and ends the fixed part just before
						// VarPortion.
						if (value.Length > 498)
						{ _filler = value.Substring(0,498); }
						else
						{ _filler = GetAutoTrimmedField(value, 498); }
				}
        }

		public string VarPortion  // 	Override used for logging priority
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        //***********************************
        // INTERFACE METHOD IMPLEMENTATION
        //***********************************

        // constructor
        public AlarmSt()
        { } // use instead of class_initialize event


        /// <summary>
        /// This only marks the object as disposed. SuppressFinalize tells the runtime that no
        /// finalizer call is needed for it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // dispose worker method, ready for more complex overload
        private void Dispose(Boolean disposing)
        {
            // No other member reads _disposed, so the record stays fully usable after Dispose.
            if (!this._disposed)
            {
                this._disposed = true;
            } // if ( !this._disposed )
        } // Disposing
		
		// access to field names
        public string tFieldName(short fieldNumber)
        {
            // A number outside 0 to 17 returns an empty string. tRecBuffer relies on the name for
            // field 17 to recognise the variable part.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "AlarmStatusGUID"; // AlarmStatusGUID
                    }
                case 1:
                    {
                        return "BoxNum"; // BoxNum
                    }
                case 2:
                    {
                        return "StatusDate"; // StatusDate
                    }
                case 3:
                    {
                        return "StatusTime"; // StatusTime
                    }
                case 4:
                    {
                        return "StatusType"; // StatusType
                    }
                case 5:
                    {
                        return "ContactName"; // ContactName
                    }
                case 6:
                    {
                        return "ContactCompany"; // ContactCompany
                    }
                case 7:
                    {
                        return "ContactPhone"; // ContactPhone
                    }
                case 8:
                    {
                        return "ExpectedInServiceDate"; // ExpectedInServiceDate
                    }
                case 9:
                    {
                        return "ExpectedInServiceTime"; // ExpectedInServiceTime
                    }
                case 10:
                    {
                        return "CreatedDate"; // CreatedDate
                    }
                case 11:
                    {
                        return "CreatedTime"; // CreatedTime
                    }
                case 12:
                    {
                        return "CreatedID"; // CreatedID
                    }
                case 13:
                    {
                        return "ModifiedDate"; // ModifiedDate
                    }
                case 14:
                    {
                        return "ModifiedTime"; // ModifiedTime
                    }
                case 15:
                    {
                        return "ModifiedID"; // ModifiedID
                    }
                case 16:
                    {
                        return "Filler"; // Filler
                    }
                case 17:
                    {
                        return "VarPortion"; // VarPortion
                    }

                default:
                    {
                        return string.Empty; // Invalid FIELD_NUMBER PASSED
                    }
            }
        }

        /// <summary>
        /// Reverse of tFieldName with exact, case-sensitive matching. An unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AlarmStatusGUID":
                    {
                        return 0; // AlarmStatusGUID
                    }
                case "BoxNum":
                    {
                        return 1; // BoxNum
                    }
                case "StatusDate":
                    {
                        return 2; // StatusDate
                    }
                case "StatusTime":
                    {
                        return 3; // StatusTime
                    }
                case "StatusType":
                    {
                        return 4; // StatusType
                    }
                case "ContactName":
                    {
                        return 5; // ContactName
                    }
                case "ContactCompany":
                    {
                        return 6; // ContactCompany
                    }
                case "ContactPhone":
                    {
                        return 7; // ContactPhone
                    }
                case "ExpectedInServiceDate":
                    {
                        return 8; // ExpectedInServiceDate
                    }
                case "ExpectedInServiceTime":
                    {
                        return 9; // ExpectedInServiceTime
                    }
                case "CreatedDate":
                    {
                        return 10; // CreatedDate
                    }
                case "CreatedTime":
                    {
                        return 11; // CreatedTime
                    }
                case "CreatedID":
                    {
                        return 12; // CreatedID
                    }
                case "ModifiedDate":
                    {
                        return 13; // ModifiedDate
                    }
                case "ModifiedTime":
                    {
                        return 14; // ModifiedTime
                    }
                case "ModifiedID":
                    {
                        return 15; // ModifiedID
                    }
                case "Filler":
                    {
                        return 16; // Filler
                    }
                case "VarPortion":
                    {
                        return 17; // VarPortion
                    }

                default:
                    {
                        return -1; // Invalid FIELD_NAME PASSED
                    }
            }
        }

        /// <summary>
        /// Offsets are zero-based and equal the total width of the fields before each one, e.g.
        /// ContactPhone at 55 + 100 + 100 = 255. VarPortion's 817 equals the fixed record length.
        /// The parser never reads this table.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0; // AlarmStatusGUID
                    }
                case 1:
                    {
                        return 32; // BoxNum
                    }
                case 2:
                    {
                        return 42; // StatusDate
                    }
                case 3:
                    {
                        return 50; // StatusTime
                    }
                case 4:
                    {
                        return 54; // StatusType
                    }
                case 5:
                    {
                        return 55; // ContactName
                    }
                case 6:
                    {
                        return 155; // ContactCompany
                    }
                case 7:
                    {
                        return 255; // ContactPhone
                    }
                case 8:
                    {
                        return 269; // ExpectedInServiceDate
                    }
                case 9:
                    {
                        return 277; // ExpectedInServiceTime
                    }
                case 10:
                    {
                        return 281; // CreatedDate
                    }
                case 11:
                    {
                        return 289; // CreatedTime
                    }
                case 12:
                    {
                        return 293; // CreatedID
                    }
                case 13:
                    {
                        return 300; // ModifiedDate
                    }
                case 14:
                    {
                        return 308; // ModifiedTime
                    }
                case 15:
                    {
                        return 312; // ModifiedID
                    }
                case 16:
                    {
                        return 319; // Filler
                    }
                case 17:
                    {
                        return 817; // VarPortion
                    }

                default:
                    {
                        return 0;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }

        /// <summary>
        /// For fixed fields, these widths set both the setter limits and the parser slice sizes. An
        /// invalid number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 32; // AlarmStatusGUID
                    }
                case 1:
                    {
                        return 10; // BoxNum
                    }
                case 2:
                    {
                        return 8; // StatusDate
                    }
                case 3:
                    {
                        return 4; // StatusTime
                    }
                case 4:
                    {
                        return 1; // StatusType
                    }
                case 5:
                    {
                        return 100; // ContactName
                    }
                case 6:
                    {
                        return 100; // ContactCompany
                    }
                case 7:
                    {
                        return 14; // ContactPhone
                    }
                case 8:
                    {
                        return 8; // ExpectedInServiceDate
                    }
                case 9:
                    {
                        return 4; // ExpectedInServiceTime
                    }
                case 10:
                    {
                        return 8; // CreatedDate
                    }
                case 11:
                    {
                        return 4; // CreatedTime
                    }
                case 12:
                    {
                        return 7; // CreatedID
                    }
                case 13:
                    {
                        return 8; // ModifiedDate
                    }
                case 14:
                    {
                        return 4; // ModifiedTime
                    }
                case 15:
                    {
                        return 7; // ModifiedID
                    }
                case 16:
                    {
                        return 498; // Filler
                    }
                case 17:
                    {
                        // Neither tRecBuffer nor the VarPortion setter uses this value; both treat
                        // VarPortion as having no limit.
                        return 15567; // VarPortion
                    }

                default:
                    {
                        return 0;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }


        // access to field values
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return AlarmStatusGUID;
                    }
                case 1:
                    {
                        return BoxNum;
                    }
                case 2:
                    {
                        return StatusDate;
                    }
                case 3:
                    {
                        return StatusTime;
                    }
                case 4:
                    {
                        return StatusType;
                    }
                case 5:
                    {
                        return ContactName;
                    }
                case 6:
                    {
                        return ContactCompany;
                    }
                case 7:
                    {
                        return ContactPhone;
                    }
                case 8:
                    {
                        return ExpectedInServiceDate;
                    }
                case 9:
                    {
                        return ExpectedInServiceTime;
                    }
                case 10:
                    {
                        return CreatedDate;
                    }
                case 11:
                    {
                        return CreatedTime;
                    }
                case 12:
                    {
                        return CreatedID;
                    }
                case 13:
                    {
                        return ModifiedDate;
                    }
                case 14:
                    {
                        return ModifiedTime;
                    }
                case 15:
                    {
                        return ModifiedID;
                    }
                case 16:
                    {
                        return Filler;
                    }
                case 17:
                    {
                        // Returned as stored, which can be null or of any length.
                        return VarPortion;
                    }
                default:
                    {
                        return string.Empty;
                    } // Invalid FIELD_NUMBER PASSED
            }
        }

        /// <summary>
        /// Assignment through the properties applies each field's width rule. An unknown number
        /// does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        AlarmStatusGUID = fieldValue;
                        break;
                    }
                case 1:
                    {
                        BoxNum = fieldValue;
                        break;
                    }
                case 2:
                    {
                        StatusDate = fieldValue;
                        break;
                    }
                case 3:
                    {
                        StatusTime = fieldValue;
                        break;
                    }
                case 4:
                    {
                        StatusType = fieldValue;
                        break;
                    }
                case 5:
                    {
                        ContactName = fieldValue;
                        break;
                    }
                case 6:
                    {
                        ContactCompany = fieldValue;
                        break;
                    }
                case 7:
                    {
                        ContactPhone = fieldValue;
                        break;
                    }
                case 8:
                    {
                        ExpectedInServiceDate = fieldValue;
                        break;
                    }
                case 9:
                    {
                        ExpectedInServiceTime = fieldValue;
                        break;
                    }
                case 10:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }
                case 11:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }
                case 12:
                    {
                        CreatedID = fieldValue;
                        break;
                    }
                case 13:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }
                case 14:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }
                case 15:
                    {
                        ModifiedID = fieldValue;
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
                    } // Invalid FIELD_NUMBER PASSED
            }
        }

        public void tClearRec()
        {
            // The loop runs up to tFieldCount inclusive, so index 18 is passed too; it falls to
            // the default case and changes nothing. Fixed fields become blanks of their width, or
            // empty under AutoTrimFields, and VarPortion becomes empty. In both modes tRecBuffer
            // then reads back as 817 spaces.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// The copy goes through the source's complete record string, so VarPortion is copied too.
        /// This object's AutoTrimFields setting decides how the copied fixed fields are padded.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type Name is compared. The property is taken from this type
                    // and read on the source object.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // clone via buffer (keeps our buffer valid)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type leaves every field empty, because an empty
                        // record fails on the first read.
                        this.tRecBuffer = string.Empty;
                    } // passed object has appropriate Name
                }
                else
                {
                    // A null source clears the record in the same way.
                    this.tRecBuffer = string.Empty;
                } // passed object nothing
            }
            catch
            {
                // Reflection or parse errors also clear the record instead of reaching the caller.
                this.tRecBuffer = string.Empty;
            } // general error
        } // Clone
		
		
		// REPLACED PAD RIGHT WITH A NON-PAD OPTION
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
		  // The AutoTrimFields setter assigns tRecBuffer to itself, which is a full build and
		  // parse that sends every fixed field back through here. VarPortion does not pass through
		  // this method and keeps its value.
		  if (_autoTrimFields == true)
		  {
				// Trim also removes leading spaces. A BoxNum of "  A1 " is stored as "A1", and the
				// tRecBuffer getter writes it as "A1" followed by 8 spaces.
				return fieldValue.Trim();
		  }
		  else
		  {
				// Callers reach this only when the value is no longer than the width, so the
				// result is exactly fieldLength characters.
				return fieldValue.PadRight(fieldLength);
		  }	
		}
			
			
		// ZALVERO STRING FIELD BUILD/PARSE
		private void PrepAddToRecord()
		{
			// Reset before each build so that the new record does not start with the previous one.
			this._recordToBuild = String.Empty;
		}
		
		private void AddToRecord(string field, short fieldLength)
		{
				// A positive fieldLength pads the field to that width. tRecBuffer always passes -1
				// and pads the fixed fields itself.
				if (fieldLength > 0)
				{
					this._recordToBuild = _recordToBuild + field.PadRight(fieldLength);
				}
				else
				{
					this._recordToBuild = _recordToBuild + field;
				}
		}
		
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// GetField subtracts 1 before slicing, so a cursor of 1 means offset 0.
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// A fixed read takes fieldLength characters and moves the cursor forward. A length of zero
		/// or less takes everything that remains and closes the cursor.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = String.Empty;
			
			try
			{
				// Once the cursor is closed, every later read returns an empty string.
				if (_nextStartField > 0)
				{
					if ((fieldLength > 0))
					{
						// This throws if fewer than fieldLength characters remain or the record is
						// null. The catch turns that into an empty field.
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Reaching exactly the end leaves the cursor one past the last character,
						// and that also counts as closed. After Filler in an 817-character record
						// the cursor is 818.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Returns every character from the cursor onward, which lets VarPortion be
						// any length.
						result = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// The failing field is returned empty, and every field after it will be empty too.
				this._nextStartField = -1;
				return String.Empty;
			}
			
			return result;
		}
		
		/// <summary>
		/// Makes the result at least smallestLength characters long by padding. It never cuts, so
		/// any VarPortion text beyond 817 is kept.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = String.Empty;
			
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings a short build up to 817 characters, and the Substring keeps
					// that length.
					result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = this._recordToBuild;
				}
				}
				else
				{
					result = this._recordToBuild;
				}
			
			return result;
			}
	
			
			
		}
		
	}
