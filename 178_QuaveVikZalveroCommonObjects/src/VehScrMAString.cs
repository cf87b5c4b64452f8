using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
	/// Fixed length vehicle record string.
	/// </summary>
    [Serializable]
    public class VehScrMAString : IDisposable, IZalveroCommonObject
    {
		private bool _disposed;

        /// <summary>
        /// This length must equal the sum of every tFieldLength value:
        /// 95+5+30+5+30+50+9+1+1+1+(10×2)+1+1+659 = 908. If a field's length changes, Filler or
        /// this value must change with it, or the packed buffer will no longer fill exactly 908
        /// characters.
        /// </summary>
        private short      _fixedRecordLength = 908;
        /// <summary>
        /// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue. tClearRec and tRecBuffer only visit indexes 0 to this count minus 1.
        /// </summary>
        private int        _fieldCount = 23;

        /// <summary>
        /// When this is false, stored values are right-padded with spaces to their field length.
        /// When it is true, they are stored trimmed.
        /// </summary>
        private bool       _autoTrimFields = false;
        private string     _recordToSplit = string.Empty;
        /// <summary>
        /// One-based read position in _recordToSplit. Zero means PrepGetField has not run, so
        /// GetField returns an empty string. -1 means the record is used up or a read failed.
        /// </summary>
        private short      _nextStartField = 0;
        private string     _recordToBuild = string.Empty;

        // Declare the private record fields.
        private string _vehicle = string.Empty;
        private string _towedToCode = string.Empty;
        private string _towedToDesc = string.Empty;
        private string _towedByCode = string.Empty;
        private string _towedByDesc = string.Empty;
        private string _damage = string.Empty;
        private string _damageEst = string.Empty;
        private string _direction = string.Empty;
        private string _fire = string.Empty;
        private string _parked = string.Empty;
        private string _vehPriorAction1 = string.Empty;
        private string _vehPriorAction2 = string.Empty;
        private string _vehPriorAction3 = string.Empty;
        private string _vehPriorAction4 = string.Empty;
        private string _vehPriorAction5 = string.Empty;
        private string _violation1 = string.Empty;
        private string _violation2 = string.Empty;
        private string _violation3 = string.Empty;
        private string _violation4 = string.Empty;
        private string _violation5 = string.Empty;
        private string _onDrugsOrMeds = string.Empty;
        private string _medConditions = string.Empty;
        private string _filler = string.Empty;

		//****************************************************************
		//  Constructor: VehScrMAString()
		//  Desc:        Constructor method for the VehScrMAString class.
		//================================================================
		public VehScrMAString()
		{
		}

		//****************************************************************
		//  Method: Dispose()
		//  Desc:   IDisposable implementation.
		//================================================================
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		//****************************************************************
		//  Method: Dispose(disposing As Boolean)
		//  Desc:   Check to see if Dispose has already been called.
		//================================================================
        private void Dispose(bool disposing)
		{
			// This only sets the flag. Nothing is released, and every other member still works
			// after disposal.
			if (!this._disposed)
			{
				_disposed = true;
			}
		}


		//****************************************************************
		//  Method:     tFieldName
		//  Parameters: fieldNumber - Zero Based offset into the record
		//              to the field of interest.
		//  Returns:    String containing the name of field.
		//****************************************************************
        public string tFieldName(short fieldNumber)
		{
			// These names must match the strings in tFieldByName exactly. Any index outside 0 to
			// 22 returns an empty string.
			switch (fieldNumber)
			{
				case 0:
					return "Vehicle";
				case 1:
					return "TowedToCode";
				case 2:
					return "TowedToDesc";
				case 3:
					return "TowedByCode";
				case 4:
					return "TowedByDesc";
				case 5:
					return "Damage";
				case 6:
					return "DamageEst";
				case 7:
					return "Direction";
				case 8:
					return "Fire";
				case 9:
					return "Parked";
				case 10:
					return "VehPriorAction1";
				case 11:
					return "VehPriorAction2";
				case 12:
					return "VehPriorAction3";
				case 13:
					return "VehPriorAction4";
				case 14:
					return "VehPriorAction5";
				case 15:
					return "Violation1";
				case 16:
					return "Violation2";
				case 17:
					return "Violation3";
				case 18:
					return "Violation4";
				case 19:
					return "Violation5";
				case 20:
					return "OnDrugsOrMeds";
				case 21:
					return "MedConditions";
				case 22:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		//****************************************************************
		//  Method:     tFieldByName
		//  Parameters: fieldName - String containing the name of the field.
		//  Returns:    Zero based index of the field, or -1 if the name
		//              is unknown.
		//****************************************************************
        public short tFieldByName(string fieldName)
		{
			// The match is case-sensitive. A null or unknown name falls to the default case and
			// returns -1 without throwing.
			switch (fieldName)
			{
				case "Vehicle":
					return 0;
				case "TowedToCode":
					return 1;
				case "TowedToDesc":
					return 2;
				case "TowedByCode":
					return 3;
				case "TowedByDesc":
					return 4;
				case "Damage":
					return 5;
				case "DamageEst":
					return 6;
				case "Direction":
					return 7;
				case "Fire":
					return 8;
				case "Parked":
					return 9;
				case "VehPriorAction1":
					return 10;
				case "VehPriorAction2":
					return 11;
				case "VehPriorAction3":
					return 12;
				case "VehPriorAction4":
					return 13;
				case "VehPriorAction5":
					return 14;
				case "Violation1":
					return 15;
				case "Violation2":
					return 16;
				case "Violation3":
					return 17;
				case "Violation4":
					return 18;
				case "Violation5":
					return 19;
				case "OnDrugsOrMeds":
					return 20;
				case "MedConditions":
					return 21;
				case "Filler":
					return 22;
				default:
					return -1;
			}
		}

		//****************************************************************
		//  Method:     tFieldStartPosition
		//  Desc:       Determines the index of the start of the given 
		//              field within the record.  This value is zero based.
		//  Parameters: fieldNumber - Zero Based offset into the record
		//              to the field of interest.
		//  Return:     Zero based offset into the record to the field.
		//****************************************************************
        public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the sum of the lengths of all earlier fields. For example, Damage
			// starts at 165 = 95+5+30+5+30. tRecBuffer does not read these values; it packs fields
			// one after another, so this table must stay in step with tFieldLength. An unknown
			// index returns 0, which cannot be told apart from the start of field 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 95;
				case 2:
					return 100;
				case 3:
					return 130;
				case 4:
					return 135;
				case 5:
					return 165;
				case 6:
					return 215;
				case 7:
					return 224;
				case 8:
					return 225;
				case 9:
					return 226;
				case 10:
					return 227;
				case 11:
					return 229;
				case 12:
					return 231;
				case 13:
					return 233;
				case 14:
					return 235;
				case 15:
					return 237;
				case 16:
					return 239;
				case 17:
					return 241;
				case 18:
					return 243;
				case 19:
					return 245;
				case 20:
					return 247;
				case 21:
					return 248;
				case 22:
					return 249;
				default:
					return 0;
			}
		}

		//****************************************************************
		//  Method:     tFieldLength
		//  Desc:       Determines the length of the given field within
		//              the record.
		//  Parameters: fieldNumber - Zero Based offset into the record
		//              to the field of interest.
		//  Return:     Length of the given field.
		//****************************************************************
        public short tFieldLength(short fieldNumber)
		{
			// An unknown index returns 0.
			switch (fieldNumber)
			{
				case 0:
					return 95;
				case 1:
					return 5;
				case 2:
					return 30;
				case 3:
					return 5;
				case 4:
					return 30;
				case 5:
					return 50;
				case 6:
					return 9;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 2;
				case 16:
					return 2;
				case 17:
					return 2;
				case 18:
					return 2;
				case 19:
					return 2;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 659;
				default:
					return 0;
			}
		}

		//****************************************************************
		//  Method:     tGetFieldValue
		//  Desc:       Gets the field value as a string by the given 
		//              zero based field index.
		//  Parameters: fieldNumber - Zero Based offset into the record
		//              to the field of interest.
		//  Return:     Field Value.
		//****************************************************************
        public string tGetFieldValue(short fieldNumber)
		{
			// The value comes back exactly as stored: padded to full length, or trimmed when
			// AutoTrimFields is on.
			switch (fieldNumber)
			{
				case 0:
					return Vehicle;
				case 1:
					return TowedToCode;
				case 2:
					return TowedToDesc;
				case 3:
					return TowedByCode;
				case 4:
					return TowedByDesc;
				case 5:
					return Damage;
				case 6:
					return DamageEst;
				case 7:
					return Direction;
				case 8:
					return Fire;
				case 9:
					return Parked;
				case 10:
					return VehPriorAction1;
				case 11:
					return VehPriorAction2;
				case 12:
					return VehPriorAction3;
				case 13:
					return VehPriorAction4;
				case 14:
					return VehPriorAction5;
				case 15:
					return Violation1;
				case 16:
					return Violation2;
				case 17:
					return Violation3;
				case 18:
					return Violation4;
				case 19:
					return Violation5;
				case 20:
					return OnDrugsOrMeds;
				case 21:
					return MedConditions;
				case 22:
					return Filler;
				default:
					return string.Empty;
			}
		}

		//****************************************************************
		//  Method:     tSetFieldValue
		//  Desc:       Sets the field value as a string by the given 
		//              zero based field index.
		//  Parameters: fieldNumber - Zero Based offset into the record
		//              to the field of interest.
        //              fieldValue - String containing the value of the field.
		//  Return:     None.
		//****************************************************************
        public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Values go through the property setters, so truncation and padding apply here too. A
			// null value throws in the setter. An unknown index is ignored without any error.
			switch (fieldNumber)
			{
				case 0:
					Vehicle = fieldValue;
					break;
				case 1:
					TowedToCode = fieldValue;
					break;
				case 2:
					TowedToDesc = fieldValue;
					break;
				case 3:
					TowedByCode = fieldValue;
					break;
				case 4:
					TowedByDesc = fieldValue;
					break;
				case 5:
					Damage = fieldValue;
					break;
				case 6:
					DamageEst = fieldValue;
					break;
				case 7:
					Direction = fieldValue;
					break;
				case 8:
					Fire = fieldValue;
					break;
				case 9:
					Parked = fieldValue;
					break;
				case 10:
					VehPriorAction1 = fieldValue;
					break;
				case 11:
					VehPriorAction2 = fieldValue;
					break;
				case 12:
					VehPriorAction3 = fieldValue;
					break;
				case 13:
					VehPriorAction4 = fieldValue;
					break;
				case 14:
					VehPriorAction5 = fieldValue;
					break;
				case 15:
					Violation1 = fieldValue;
					break;
				case 16:
					Violation2 = fieldValue;
					break;
				case 17:
					Violation3 = fieldValue;
					break;
				case 18:
					Violation4 = fieldValue;
					break;
				case 19:
					Violation5 = fieldValue;
					break;
				case 20:
					OnDrugsOrMeds = fieldValue;
					break;
				case 21:
					MedConditions = fieldValue;
					break;
				case 22:
					Filler = fieldValue;
					break;
			}
		}
 
        /// <summary>
        /// Clears out all the values within the record, effectively resetting 
        /// them.
        /// </summary>
        public void tClearRec()
        {
            // Because of the setters, a cleared field holds spaces to its full length unless
            // AutoTrimFields is on, in which case it holds an empty string.
            int numberOfFields = tFieldCount;
            for (short i = 0; i <= (numberOfFields -1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// This method clones the data from one VehScrMAString to another.
        /// </summary>
        /// <param name="sourceRecObj">Record to clone.</param>
        public void tClone(object sourceRecObj)
        {
            // The copy goes through the source's packed buffer and this instance's setters. This
            // instance's AutoTrimFields setting therefore decides how the copied values are
            // stored, not the source's setting.
            try
            {
                // The type check compares only simple type names. A derived type has a different
                // name, so passing one clears this record rather than copying it. The property is
                // looked up on this type by name, so renaming tRecBuffer would make every clone
                // fall into the catch below.
                if (sourceRecObj != null)
                {
                    // Are they the same?
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Yes, OK.
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // No, not a chance.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // They didn't give us anything.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure, such as a type with the same simple name but no matching property,
                // leaves this record cleared, never half copied.
                this.tRecBuffer = string.Empty;
            }
        }

        // This method will perform adjustments to the given field if auto trim is on.
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // A trimmed value can be shorter than its field. The tRecBuffer getter pads it back,
            // so the packed layout does not change.
            if (_autoTrimFields)
            {
                return (fieldValue.Trim());
            }
            else
            {
                // PadRight never shortens a string. Callers cut values down to fieldLength before
                // this point, so the result is exactly fieldLength characters.
                return (fieldValue.PadRight(fieldLength));
            }
        }

        // Prepares to build a record one field at a time.
        private void PrepAddToRecord()
        {
            // Must run before a sequence of AddToRecord calls, or the new fields are appended
            // after an earlier record.
            _recordToBuild = string.Empty;
        }

        // Appends the field to the internal record based on a length > 0.
        // Otherwise the field is added as is.
        private void AddToRecord(string field, short fieldLength)
        {
            // PadRight does not truncate. A field longer than fieldLength would push every later
            // field out of place, so the fixed layout relies on the setters having already cut
            // values to length.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        // Readies the system to split out fields from a given record.
        private void PrepGetField(string entireRecord)
        {
            // A null record is accepted here. The first GetField call then throws inside its try
            // block and returns an empty string, and every later field is empty as well.
            _recordToSplit = entireRecord;
            // Reading starts at position 1, which is index 0 of the string.
            _nextStartField = 1;
        }

        // Retreives the next field of the record given the length of the field.
        private string GetField(short fieldLength)
        {
            string tempField = string.Empty;
            try
            {
                // Once a read has failed or the record is used up, every later field comes back
                // empty, even if characters remain.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A field that runs past the end of the record throws and is caught below.
                        // It returns empty rather than the partial text. For example, with a
                        // 250-character record, fields 0 to 21 are read, and Filler, which needs
                        // 249+659 characters, comes back empty.
                        tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength); // The 1st position in a string = 0
                        // Example: after Vehicle, the pointer moves from 1 to 96, so TowedToCode
                        // reads Substring(95, 5).
                        _nextStartField = (short)(fieldLength + _nextStartField); // Move the pointer to the next logical field start (if any).
                        // The pointer equal to Length still leaves one character to read. Only
                        // going past Length marks the record as used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes the rest of the record from the current
                        // position.
                        tempField = _recordToSplit.Substring(_nextStartField - 1); // The 1st position in a string = 0
                        _nextStartField = -1;
                    }
                }
                return tempField;
            }
            catch
            {
                // Marks the record as used up so that all later fields also return empty.
                _nextStartField = -1;
                return string.Empty;
            }
        }

        // Retrieves the record from the built array.  If the array does not have a large
        // enough string to cover the smallestlenth, it is padded up to be the smallestlength.
        // If the actually length of the record is greater than the smallest length then
        // the actualy array is returned.
        private string GetRecord(short smallestLength)
        {
            string tempRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                // A zero or negative minimum length returns the built text unchanged.
                if (smallestLength > 0)
                {
                    // pad to largest
                    tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // nothing to pad
                    tempRecord = _recordToBuild;
                }
            }
            else
            {
                // valid length
                tempRecord = _recordToBuild;
            }
            // A record longer than smallestLength is returned in full, not cut.
            return tempRecord;
        }

        /// <summary>
        /// Gets/Sets the entire record to be used when this class is instantiated from
        /// a remote running instance of ZALVERO.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempBfr = string.Empty;

                // The getter rebuilds the record from the current field values on every call. It
                // is never cached.
                PrepAddToRecord();

                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded here rather than in AddToRecord, so trimmed values
                        // still take up their full width. Since the setters cap values at the
                        // field length, the total comes to exactly 908 characters.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The padding to tFixedRecLen only takes effect if the fields add up to less than
                // 908.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The input is not checked for length. A short record leaves its missing fields
                // empty, and the setters then pad those to spaces unless AutoTrimFields is on.
                // Characters beyond 908 are ignored.
                PrepGetField(value);

                // Fields must be read in index order, because GetField advances a single shared
                // position.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each piece passes through its property setter, so the current
                        // AutoTrimFields setting decides whether it is stored padded or trimmed.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }


        /// <summary>
        /// Indicates if string fields should be trimmed of their leading
        /// and trailing spaces.  This is a global property which will
        /// effect all fields in this instance of the record class 
        /// object.
        /// </summary>
        /// <remarks>
        /// This performs a trim on all string field values as requested.
        /// It does not change the effects of the tFieldLength property.
        /// The record buffer and other internal operations retain the
        /// same lengths as would otherwize be expected.
        /// </remarks>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be set before the round trip below. The getter packs the current
                // values, and the setter stores them again under the new mode, so turning the flag
                // on trims the existing values and turning it off pads them.
                _autoTrimFields = value;
                // Perform the process as a type_of Get.  Yes, it's a hack. . .
                this.tRecBuffer = this.tRecBuffer;
            }
        }

		/// <summary>
		/// Gets the number of the number of fields in this record object.
		/// </summary>
		public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// This is the fixed length of this structure. When defining a variable
        /// length structure, any variable length portions will be appended to
        /// this record length.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }


        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Vehicle
        {
            get
            {
                return _vehicle;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 95)
                {
                    // A value longer than the field is cut to 95 characters without trimming, even
                    // when AutoTrimFields is on, so spaces inside those 95 characters are kept. A
                    // null value throws on the length check. The other field setters follow the
                    // same rule with their own lengths.
                    _vehicle = value.Substring(0,95);
                }
                else
                {
                    // A value of 95 characters or fewer is either trimmed or padded to 95,
                    // depending on AutoTrimFields.
                    _vehicle = GetAutoTrimmedField(value, 95);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string TowedToCode
        {
            get
            {
                return _towedToCode;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 5)
                {
                    _towedToCode = value.Substring(0,5);
                }
                else
                {
                    _towedToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string TowedToDesc
        {
            get
            {
                return _towedToDesc;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 30)
                {
                    _towedToDesc = value.Substring(0,30);
                }
                else
                {
                    _towedToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string TowedByCode
        {
            get
            {
                return _towedByCode;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 5)
                {
                    _towedByCode = value.Substring(0,5);
                }
                else
                {
                    _towedByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string TowedByDesc
        {
            get
            {
                return _towedByDesc;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 30)
                {
                    _towedByDesc = value.Substring(0,30);
                }
                else
                {
                    _towedByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Damage
        {
            get
            {
                return _damage;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 50)
                {
                    _damage = value.Substring(0,50);
                }
                else
                {
                    _damage = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string DamageEst
        {
            get
            {
                return _damageEst;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 9)
                {
                    _damageEst = value.Substring(0,9);
                }
                else
                {
                    _damageEst = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 1)
                {
                    _direction = value.Substring(0,1);
                }
                else
                {
                    _direction = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Fire
        {
            get
            {
                return _fire;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 1)
                {
                    _fire = value.Substring(0,1);
                }
                else
                {
                    _fire = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Parked
        {
            get
            {
                return _parked;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 1)
                {
                    _parked = value.Substring(0,1);
                }
                else
                {
                    _parked = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string VehPriorAction1
        {
            get
            {
                return _vehPriorAction1;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _vehPriorAction1 = value.Substring(0,2);
                }
                else
                {
                    _vehPriorAction1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string VehPriorAction2
        {
            get
            {
                return _vehPriorAction2;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _vehPriorAction2 = value.Substring(0,2);
                }
                else
                {
                    _vehPriorAction2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string VehPriorAction3
        {
            get
            {
                return _vehPriorAction3;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _vehPriorAction3 = value.Substring(0,2);
                }
                else
                {
                    _vehPriorAction3 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string VehPriorAction4
        {
            get
            {
                return _vehPriorAction4;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _vehPriorAction4 = value.Substring(0,2);
                }
                else
                {
                    _vehPriorAction4 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string VehPriorAction5
        {
            get
            {
                return _vehPriorAction5;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _vehPriorAction5 = value.Substring(0,2);
                }
                else
                {
                    _vehPriorAction5 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Violation1
        {
            get
            {
                return _violation1;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _violation1 = value.Substring(0,2);
                }
                else
                {
                    _violation1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Violation2
        {
            get
            {
                return _violation2;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _violation2 = value.Substring(0,2);
                }
                else
                {
                    _violation2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Violation3
        {
            get
            {
                return _violation3;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _violation3 = value.Substring(0,2);
                }
                else
                {
                    _violation3 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Violation4
        {
            get
            {
                return _violation4;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _violation4 = value.Substring(0,2);
                }
                else
                {
                    _violation4 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Violation5
        {
            get
            {
                return _violation5;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 2)
                {
                    _violation5 = value.Substring(0,2);
                }
                else
                {
                    _violation5 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string OnDrugsOrMeds
        {
            get
            {
                return _onDrugsOrMeds;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 1)
                {
                    _onDrugsOrMeds = value.Substring(0,1);
                }
                else
                {
                    _onDrugsOrMeds = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string MedConditions
        {
            get
            {
                return _medConditions;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 1)
                {
                    _medConditions = value.Substring(0,1);
                }
                else
                {
                    _medConditions = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// This property returns the contents of the field.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Truncate the value if needed.
                if (value.Length > 659)
                {
                    // Filler takes up the rest of the record, from position 249 to 907. Its 659
                    // characters make the total come to tFixedRecLen.
                    _filler = value.Substring(0,659);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 659);
                }
            }
        }
    }
}
