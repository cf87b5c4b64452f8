/*
 * Holds one 144-character fixed-width record as 33 string fields and converts between the whole
 * record and its fields through the tRecBuffer property. Reading tRecBuffer pads each field to its
 * width and joins them in field-number order. Assigning it moves a 1-based cursor across the
 * string and hands each slice to tSetFieldValue, which passes it to a property setter that either
 * cuts it to width or trims or pads it, depending on AutoTrimFields. The lookups tFieldName,
 * tFieldByName, tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue are parallel
 * switches over field numbers 0 to 32, so they must stay in step with each other and with the
 * backing fields. Building and splitting keep their cursor and buffer in instance fields between
 * calls, so one conversion must finish before another starts on the same instance.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Layout by 0-based offset: one-character flags at 0 to 23, two ten-character values at 24 to
    /// 33 and 34 to 43, six more one-character flags at 44 to 49, and filler at 50 to 143.
    /// </summary>
    [Serializable]
    public class IBRWarningsString : IDisposable, IZalveroCommonObject
    {
        #region Private properties
        /// <summary>
        /// Set once by Dispose and never reset.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Read by GetAutoTrimmedField to choose between trimming a value and right-padding it to
        /// full width; it defaults to false, so values are stored at full width unless it is turned
        /// on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The string being parsed, stored by PrepGetField and sliced by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads; -1 means the record is used up or
        /// a read failed, and from then on every GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the joined field values between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// 144 = 24 one-character flags + 2 ten-character values + 6 more flags + 94 filler;
        /// GetRecord pads a shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 144;
        /// <summary>
        /// Fields are numbered 0 to 32, and every switch below covers exactly that range.
        /// </summary>
        private int _fieldCount = 33;

        private string _missingNarratives = string.Empty; // char(1)
        private string _bookingChecks = string.Empty; // char(1)
        private string _searchAndRights = string.Empty; // char(1)
        private string _suicideChecks = string.Empty; // char(1)
        private string _unapprovedCases = string.Empty; // char(1)
        private string _missingCaseMgmt = string.Empty; // char(1)
        private string _missingArrestImages = string.Empty; // char(1)
        private string _possibleDuplication = string.Empty; // char(1)
        private string _arresteeSexRaceAge = string.Empty; // char(1)
        private string _victimsUnknownAges = string.Empty; // char(1)
        private string _vehiclesLessThan10 = string.Empty; // char(1)
        private string _arrestsWithNoRelease = string.Empty; // char(1)
        private string _arrestsWithNoCourt = string.Empty; // char(1)
        private string _propertyValuesGreater = string.Empty; // char(1)
        private string _vehicleValuesGreater = string.Empty; // char(1)
        private string _drugMeasureUnreported = string.Empty; // char(1)
        private string _hateCrimeEntered = string.Empty; // char(1)
        private string _midnightTime = string.Empty; // char(1)
        private string _originatedFlag = string.Empty; // char(1)
        private string _vehicleValueUnknown = string.Empty; // char(1)
        private string _dosageUnit = string.Empty; // char(1)
        private string _burglaryLarceny = string.Empty; // char(1)
        private string _incidentClosedbyArrest = string.Empty; // char(1)
        private string _maPCF = string.Empty; // char(1)
        /// <summary>
        /// Occupies offsets 24 to 33, so the next field starts at 34.
        /// </summary>
        private string _valueVehicleGreater = string.Empty; // char(10)
        private string _valuePropertyGreater = string.Empty; // char(10)
        private string _eyeColor = string.Empty; // char(1)
        private string _hairColor = string.Empty; // char(1)
        private string _heightRange = string.Empty; // char(1)
        private string _weightRange = string.Empty; // char(1)
        private string _caseSolvability = string.Empty; // char(1)
        private string _cargoTheft = string.Empty; // char(1)
        /// <summary>
        /// Occupies offsets 50 to 143, which ends the record at 144.
        /// </summary>
        private string _filler = string.Empty; // char(94)
        #endregion

        #region Constructors
        /// <summary>
        /// Every field starts as an empty string rather than spaces; tRecBuffer still yields 144
        /// spaces for a new instance because the getter pads each field.
        /// </summary>
        public IBRWarningsString()
        { }
        #endregion

        #region IDisposable members

        public void Dispose()
        {
            // Runs the shared dispose step and then tells the runtime to skip finalization for
            // this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only flips _disposed and does not read the disposing argument; a second call does
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Mark as disposed
                this._disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Changing this flag re-stores every field under the new trim rule, so it affects values
        /// that are already held, not just later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter rebuilds the 144-character record from the current values, and the
                // setter parses it again, so each field goes back through its property setter
                // under the new flag; for example, EyeColor " " becomes "" when the flag is turned
                // on, and "" becomes " " when it is turned off. This must come after the flag is
                // assigned.
                tRecBuffer = tRecBuffer;
            }
        }

        #region ZALVEROCommonObject members

        /// <summary>
        /// Sets the upper bound of the field loops in tRecBuffer and tClearRec.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Maps a field number to its name and returns an empty string for any number outside 0 to
        /// 32; tRecBuffer uses the name to pick fixed-width or open-ended handling.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MissingNarratives";
                case 1:
                    return "BookingChecks";
                case 2:
                    return "SearchAndRights";
                case 3:
                    return "SuicideChecks";
                case 4:
                    return "UnapprovedCases";
                case 5:
                    return "MissingCaseMgmt";
                case 6:
                    return "MissingArrestImages";
                case 7:
                    return "PossibleDuplication";
                case 8:
                    return "ArresteeSexRaceAge";
                case 9:
                    return "VictimsUnknownAges";
                case 10:
                    return "VehiclesLessThan10";
                case 11:
                    return "ArrestsWithNoRelease";
                case 12:
                    return "ArrestsWithNoCourt";
                case 13:
                    return "PropertyValuesGreater";
                case 14:
                    return "VehicleValuesGreater";
                case 15:
                    return "DrugMeasureUnreported";
                case 16:
                    return "HateCrimeEntered";
                case 17:
                    return "MidnightTime";
                case 18:
                    return "OriginatedFlag";
                case 19:
                    return "VehicleValueUnknown";
                case 20:
                    return "DosageUnit";
                case 21:
                    return "BurglaryLarceny";
                case 22:
                    return "IncidentClosedbyArrest";
                case 23:
                    return "MaPCF";
                case 24:
                    return "ValueVehicleGreater";
                case 25:
                    return "ValuePropertyGreater";
                case 26:
                    return "EyeColor";
                case 27:
                    return "HairColor";
                case 28:
                    return "HeightRange";
                case 29:
                    return "WeightRange";
                case 30:
                    return "CaseSolvability";
                case 31:
                    return "CargoTheft";
                case 32:
                    return "Filler";
            }

            return String.Empty;
        }

        /// <summary>
        /// The inverse of tFieldName; matching is exact and case-sensitive, so "cargotheft", an
        /// unknown name or null returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MissingNarratives":
                    return 0;
				case "BookingChecks":
                    return 1;
				case "SearchAndRights":
                    return 2;
				case "SuicideChecks":
                    return 3;
				case "UnapprovedCases":
                    return 4;
				case "MissingCaseMgmt":
                    return 5;
				case "MissingArrestImages":
                    return 6;
				case "PossibleDuplication":
                    return 7;
				case "ArresteeSexRaceAge":
                    return 8;
				case "VictimsUnknownAges":
                    return 9;
				case "VehiclesLessThan10":
                    return 10;
				case "ArrestsWithNoRelease":
                    return 11;
				case "ArrestsWithNoCourt":
                    return 12;
				case "PropertyValuesGreater":
                    return 13;
				case "VehicleValuesGreater":
                    return 14;
				case "DrugMeasureUnreported":
                    return 15;
				case "HateCrimeEntered":
                    return 16;
				case "MidnightTime":
                    return 17;
				case "OriginatedFlag":
                    return 18;
				case "VehicleValueUnknown":
                    return 19;
				case "DosageUnit":
                    return 20;
				case "BurglaryLarceny":
                    return 21;
				case "IncidentClosedbyArrest":
                    return 22;
				case "MaPCF":
                    return 23;
				case "ValueVehicleGreater":
                    return 24;
				case "ValuePropertyGreater":
                    return 25;
				case "EyeColor":
                    return 26;
				case "HairColor":
                    return 27;
				case "HeightRange":
                    return 28;
				case "WeightRange":
                    return 29;
				case "CaseSolvability":
                    return 30;
				case "CargoTheft":
                    return 31;
				case "Filler":
                    return 32;
			}

			return -1;
		}

        /// <summary>
        /// Returns the 0-based offset of a field, where each start equals the previous start plus
        /// the previous width. A number outside 0 to 32 returns 0, the same as field 0, so callers
        /// must check the number first.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 11;
                case 12:
                    return 12;
                case 13:
                    return 13;
                case 14:
                    return 14;
                case 15:
                    return 15;
                case 16:
                    return 16;
                case 17:
                    return 17;
                case 18:
                    return 18;
                case 19:
                    return 19;
                case 20:
                    return 20;
                case 21:
                    return 21;
                case 22:
                    return 22;
                case 23:
                    return 23;
                case 24:
                    return 24;
                case 25:
                    // 24 + 10: the ten-character field 24 ends here.
                    return 34;
                case 26:
                    // 34 + 10: the second ten-character field ends here.
                    return 44;
                case 27:
                    return 45;
                case 28:
                    return 46;
                case 29:
                    return 47;
                case 30:
                    return 48;
                case 31:
                    return 49;
                case 32:
                    // 50 + 94 = 144, the full record length.
                    return 50;
            }

            return 0;
        }

        /// <summary>
        /// Field widths, which add up to 144; a number outside 0 to 32 returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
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
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 10;
                case 25:
                    return 10;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 1;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 94;
            }

            return 0;
        }

        /// <summary>
        /// Returns the stored property value, which is shorter than the field width when
        /// AutoTrimFields trimmed it; a number outside 0 to 32 returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return MissingNarratives;
                case 1:
                    return BookingChecks;
                case 2:
                    return SearchAndRights;
                case 3:
                    return SuicideChecks;
                case 4:
                    return UnapprovedCases;
                case 5:
                    return MissingCaseMgmt;
                case 6:
                    return MissingArrestImages;
                case 7:
                    return PossibleDuplication;
                case 8:
                    return ArresteeSexRaceAge;
                case 9:
                    return VictimsUnknownAges;
                case 10:
                    return VehiclesLessThan10;
                case 11:
                    return ArrestsWithNoRelease;
                case 12:
                    return ArrestsWithNoCourt;
                case 13:
                    return PropertyValuesGreater;
                case 14:
                    return VehicleValuesGreater;
                case 15:
                    return DrugMeasureUnreported;
                case 16:
                    return HateCrimeEntered;
                case 17:
                    return MidnightTime;
                case 18:
                    return OriginatedFlag;
                case 19:
                    return VehicleValueUnknown;
                case 20:
                    return DosageUnit;
                case 21:
                    return BurglaryLarceny;
                case 22:
                    return IncidentClosedbyArrest;
                case 23:
                    return MaPCF;
                case 24:
                    return ValueVehicleGreater;
                case 25:
                    return ValuePropertyGreater;
                case 26:
                    return EyeColor;
                case 27:
                    return HairColor;
                case 28:
                    return HeightRange;
                case 29:
                    return WeightRange;
                case 30:
                    return CaseSolvability;
                case 31:
                    return CargoTheft;
                case 32:
                    return Filler;
            }

            return string.Empty;
        }

        /// <summary>
        /// Assigns through the properties, so their cut-and-trim rules apply. A number outside 0 to
        /// 32 is ignored with no error, and a null fieldValue throws when the setter reads
        /// value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    MissingNarratives = fieldValue;
                    break;
                case 1:
                    BookingChecks = fieldValue;
                    break;
                case 2:
                    SearchAndRights = fieldValue;
                    break;
                case 3:
                    SuicideChecks = fieldValue;
                    break;
                case 4:
                    UnapprovedCases = fieldValue;
                    break;
                case 5:
                    MissingCaseMgmt = fieldValue;
                    break;
                case 6:
                    MissingArrestImages = fieldValue;
                    break;
                case 7:
                    PossibleDuplication = fieldValue;
                    break;
                case 8:
                    ArresteeSexRaceAge = fieldValue;
                    break;
                case 9:
                    VictimsUnknownAges = fieldValue;
                    break;
                case 10:
                    VehiclesLessThan10 = fieldValue;
                    break;
                case 11:
                    ArrestsWithNoRelease = fieldValue;
                    break;
                case 12:
                    ArrestsWithNoCourt = fieldValue;
                    break;
                case 13:
                    PropertyValuesGreater = fieldValue;
                    break;
                case 14:
                    VehicleValuesGreater = fieldValue;
                    break;
                case 15:
                    DrugMeasureUnreported = fieldValue;
                    break;
                case 16:
                    HateCrimeEntered = fieldValue;
                    break;
                case 17:
                    MidnightTime = fieldValue;
                    break;
                case 18:
                    OriginatedFlag = fieldValue;
                    break;
                case 19:
                    VehicleValueUnknown = fieldValue;
                    break;
                case 20:
                    DosageUnit = fieldValue;
                    break;
                case 21:
                    BurglaryLarceny = fieldValue;
                    break;
                case 22:
                    IncidentClosedbyArrest = fieldValue;
                    break;
                case 23:
                    MaPCF = fieldValue;
                    break;
                case 24:
                    ValueVehicleGreater = fieldValue;
                    break;
                case 25:
                    ValuePropertyGreater = fieldValue;
                    break;
                case 26:
                    EyeColor = fieldValue;
                    break;
                case 27:
                    HairColor = fieldValue;
                    break;
                case 28:
                    HeightRange = fieldValue;
                    break;
                case 29:
                    WeightRange = fieldValue;
                    break;
                case 30:
                    CaseSolvability = fieldValue;
                    break;
                case 31:
                    CargoTheft = fieldValue;
                    break;
                case 32:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Getter and setter are inverses over the field table: the getter writes fields in number
        /// order at their widths, and the setter reads them back in the same order and widths.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string result = String.Empty;

                // Clears the build buffer first; without this, the fields would be appended to the
                // previous build.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                      // tFieldName returns no "VarPortion" for 0 to 32, so each field here is
                      // padded to its width; a field with that name would be appended at its own
                      // length.
                      if (tFieldName(i) != "VarPortion")
                    {
                        // Pads here and passes -1 so that AddToRecord appends the text unchanged;
                        // a trimmed value gets its width back, so ValueVehicleGreater "500" is
                        // written as "500" followed by seven spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads a shorter result to 144; a longer one is returned unchanged.
                result = GetRecord(tFixedRecLen);
                return result;
            }
            set
            {
                // Must come before the loop so that GetField starts at character 1 of the new
                // value.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                      if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice is exactly the field width. For a 30-character input, fields
                        // 0 to 23 read characters 0 to 23, then field 24 asks for 24 to 33,
                        // Substring throws, and that field and every later one receive "", which
                        // their setters then pad or keep empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Reads everything left in the string, from the cursor to the end.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Passes "" to each setter, so each field ends up as "" when AutoTrimFields is on, or as
        /// spaces to its width when it is off; for example, Filler becomes 94 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string into this
        /// instance; any mismatch or failure leaves this record as if an empty string had been
        /// parsed.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only; a type with the same name from another
                    // namespace passes, then GetValue with this type's PropertyInfo throws, and
                    // the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the fixed-width string, so the values are
                        // re-stored under this object's AutoTrimFields setting, not the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A different type clears every field in the same way as parsing an empty
                        // record.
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
                // Any exception, including one from the reflection call, ends in a cleared record
                // instead of reaching the caller.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion
        /// <summary>
        /// Property setters call this only for values no longer than the field width. Trimming
        /// removes leading and trailing whitespace (" 7 " becomes "7"); padding adds trailing
        /// spaces ("7" with width 10 becomes "7" plus nine spaces) and never shortens the value.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region Field specifics
        			/// <summary>
        			/// Every field property follows this pattern: a value longer than the width is
        			/// cut to its first characters, and anything else goes to GetAutoTrimmedField.
        			/// A null value throws at value.Length.
        			/// </summary>
        			public string MissingNarratives
			{
				get { return _missingNarratives; }
				set
				{
					// A value that is too long is cut without trimming, so " Y" is stored as " "
					// even with AutoTrimFields on.
					if (value.Length > 1)
					{
						this._missingNarratives = value.Substring(0, 1);
					}
					else
					{
						// An empty value is stored as "" when trimming and as " " when padding.
						this._missingNarratives = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string BookingChecks
			{
				get { return _bookingChecks; }
				set
				{
					if (value.Length > 1)
					{
						this._bookingChecks = value.Substring(0, 1);
					}
					else
					{
						this._bookingChecks = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string SearchAndRights
			{
				get { return _searchAndRights; }
				set
				{
					if (value.Length > 1)
					{
						this._searchAndRights = value.Substring(0, 1);
					}
					else
					{
						this._searchAndRights = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string SuicideChecks
			{
				get { return _suicideChecks; }
				set
				{
					if (value.Length > 1)
					{
						this._suicideChecks = value.Substring(0, 1);
					}
					else
					{
						this._suicideChecks = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string UnapprovedCases
			{
				get { return _unapprovedCases; }
				set
				{
					if (value.Length > 1)
					{
						this._unapprovedCases = value.Substring(0, 1);
					}
					else
					{
						this._unapprovedCases = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string MissingCaseMgmt
			{
				get { return _missingCaseMgmt; }
				set
				{
					if (value.Length > 1)
					{
						this._missingCaseMgmt = value.Substring(0, 1);
					}
					else
					{
						this._missingCaseMgmt = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string MissingArrestImages
			{
				get { return _missingArrestImages; }
				set
				{
					if (value.Length > 1)
					{
						this._missingArrestImages = value.Substring(0, 1);
					}
					else
					{
						this._missingArrestImages = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string PossibleDuplication
			{
				get { return _possibleDuplication; }
				set
				{
					if (value.Length > 1)
					{
						this._possibleDuplication = value.Substring(0, 1);
					}
					else
					{
						this._possibleDuplication = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string ArresteeSexRaceAge
			{
				get { return _arresteeSexRaceAge; }
				set
				{
					if (value.Length > 1)
					{
						this._arresteeSexRaceAge = value.Substring(0, 1);
					}
					else
					{
						this._arresteeSexRaceAge = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string VictimsUnknownAges
			{
				get { return _victimsUnknownAges; }
				set
				{
					if (value.Length > 1)
					{
						this._victimsUnknownAges = value.Substring(0, 1);
					}
					else
					{
						this._victimsUnknownAges = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string VehiclesLessThan10
			{
				get { return _vehiclesLessThan10; }
				set
				{
					if (value.Length > 1)
					{
						this._vehiclesLessThan10 = value.Substring(0, 1);
					}
					else
					{
						this._vehiclesLessThan10 = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string ArrestsWithNoRelease
			{
				get { return _arrestsWithNoRelease; }
				set
				{
					if (value.Length > 1)
					{
						this._arrestsWithNoRelease = value.Substring(0, 1);
					}
					else
					{
						this._arrestsWithNoRelease = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string ArrestsWithNoCourt
			{
				get { return _arrestsWithNoCourt; }
				set
				{
					if (value.Length > 1)
					{
						this._arrestsWithNoCourt = value.Substring(0, 1);
					}
					else
					{
						this._arrestsWithNoCourt = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string PropertyValuesGreater
			{
				get { return _propertyValuesGreater; }
				set
				{
					if (value.Length > 1)
					{
						this._propertyValuesGreater = value.Substring(0, 1);
					}
					else
					{
						this._propertyValuesGreater = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string VehicleValuesGreater
			{
				get { return _vehicleValuesGreater; }
				set
				{
					if (value.Length > 1)
					{
						this._vehicleValuesGreater = value.Substring(0, 1);
					}
					else
					{
						this._vehicleValuesGreater = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string DrugMeasureUnreported
			{
				get { return _drugMeasureUnreported; }
				set
				{
					if (value.Length > 1)
					{
						this._drugMeasureUnreported = value.Substring(0, 1);
					}
					else
					{
						this._drugMeasureUnreported = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string HateCrimeEntered
			{
				get { return _hateCrimeEntered; }
				set
				{
					if (value.Length > 1)
					{
						this._hateCrimeEntered = value.Substring(0, 1);
					}
					else
					{
						this._hateCrimeEntered = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string MidnightTime
			{
				get { return _midnightTime; }
				set
				{
					if (value.Length > 1)
					{
						this._midnightTime = value.Substring(0, 1);
					}
					else
					{
						this._midnightTime = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string OriginatedFlag
			{
				get { return _originatedFlag; }
				set
				{
					if (value.Length > 1)
					{
						this._originatedFlag = value.Substring(0, 1);
					}
					else
					{
						this._originatedFlag = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string VehicleValueUnknown
			{
				get { return _vehicleValueUnknown; }
				set
				{
					if (value.Length > 1)
					{
						this._vehicleValueUnknown = value.Substring(0, 1);
					}
					else
					{
						this._vehicleValueUnknown = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string DosageUnit
			{
				get { return _dosageUnit; }
				set
				{
					if (value.Length > 1)
					{
						this._dosageUnit = value.Substring(0, 1);
					}
					else
					{
						this._dosageUnit = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string BurglaryLarceny
			{
				get { return _burglaryLarceny; }
				set
				{
					if (value.Length > 1)
					{
						this._burglaryLarceny = value.Substring(0, 1);
					}
					else
					{
						this._burglaryLarceny = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string IncidentClosedbyArrest
			{
				get { return _incidentClosedbyArrest; }
				set
				{
					if (value.Length > 1)
					{
						this._incidentClosedbyArrest = value.Substring(0, 1);
					}
					else
					{
						this._incidentClosedbyArrest = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string MaPCF
			{
				get { return _maPCF; }
				set
				{
					if (value.Length > 1)
					{
						this._maPCF = value.Substring(0, 1);
					}
					else
					{
						this._maPCF = GetAutoTrimmedField(value, 1);
					}
				}
			}
			/// <summary>
			/// Ten characters wide: "12345678901" becomes "1234567890", while "250" is stored as
			/// "250" when trimming or as "250" plus seven spaces when padding.
			/// </summary>
			public string ValueVehicleGreater
			{
				get { return _valueVehicleGreater; }
				set
				{
					if (value.Length > 10)
					{
						this._valueVehicleGreater = value.Substring(0, 10);
					}
					else
					{
						this._valueVehicleGreater = GetAutoTrimmedField(value, 10);
					}
				}
			}
			/// <summary>
			/// Same ten-character rule; it sits right after ValueVehicleGreater at offset 34.
			/// </summary>
			public string ValuePropertyGreater
			{
				get { return _valuePropertyGreater; }
				set
				{
					if (value.Length > 10)
					{
						this._valuePropertyGreater = value.Substring(0, 10);
					}
					else
					{
						this._valuePropertyGreater = GetAutoTrimmedField(value, 10);
					}
				}
			}
			/// <summary>
			/// First of the six one-character fields at offsets 44 to 49 that follow the two
			/// ten-character values.
			/// </summary>
			public string EyeColor
			{
				get { return _eyeColor; }
				set
				{
					if (value.Length > 1)
					{
						this._eyeColor = value.Substring(0, 1);
					}
					else
					{
						this._eyeColor = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string HairColor
			{
				get { return _hairColor; }
				set
				{
					if (value.Length > 1)
					{
						this._hairColor = value.Substring(0, 1);
					}
					else
					{
						this._hairColor = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string HeightRange
			{
				get { return _heightRange; }
				set
				{
					if (value.Length > 1)
					{
						this._heightRange = value.Substring(0, 1);
					}
					else
					{
						this._heightRange = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string WeightRange
			{
				get { return _weightRange; }
				set
				{
					if (value.Length > 1)
					{
						this._weightRange = value.Substring(0, 1);
					}
					else
					{
						this._weightRange = GetAutoTrimmedField(value, 1);
					}
				}
			}
			public string CaseSolvability
			{
				get { return _caseSolvability; }
				set
				{
					if (value.Length > 1)
					{
						this._caseSolvability = value.Substring(0, 1);
					}
					else
					{
						this._caseSolvability = GetAutoTrimmedField(value, 1);
					}
				}
			}
			/// <summary>
			/// Last one-character field, at offset 49, just before Filler.
			/// </summary>
			public string CargoTheft
			{
				get { return _cargoTheft; }
				set
				{
					if (value.Length > 1)
					{
						this._cargoTheft = value.Substring(0, 1);
					}
					else
					{
						this._cargoTheft = GetAutoTrimmedField(value, 1);
					}
				}
			}
			/// <summary>
			/// The 94-character tail: longer input is cut to 94, and with AutoTrimFields on an
			/// all-blank filler is stored as "".
			/// </summary>
			public string Filler
			{
				get { return _filler; }
				set
				{
					if (value.Length > 94)
					{
						this._filler = value.Substring(0, 94);
					}
					else
					{
						this._filler = GetAutoTrimmedField(value, 94);
					}
				}
			}
        #endregion
        #region Private methods
        #region For splitting or building fixed records
        /// <summary>
        /// Must run before the first AddToRecord of each build, because AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads but never shortens ("ABC" with length 2 stays "ABC"); zero or a
        /// negative length appends the text as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Stores the record and rewinds the cursor to 1. A null record is accepted here; the first
        /// GetField then fails inside its try block, so every field comes back empty.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the rest of the record when fieldLength is
        /// zero or negative, and returns "" once the cursor is -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so 1 is subtracted to get the 0-based index
                        // Substring expects.
                        result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;

                        // For a 144-character record, the cursor is 145 after Filler, which is
                        // past the end, so it becomes -1 and any further read returns "".
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Open-ended read: takes the remainder of the record and ends the scan.
                        result = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field that runs past the end, or a null record, gives "" rather than the
                // partial text, and stops all later reads.
                this._nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads the built record up to smallestLength and never shortens it; a zero or negative
        /// smallestLength returns the built text unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = String.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The result is exactly smallestLength characters; for example, "ABC" with 5
                    // becomes "ABC" plus two spaces.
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
        #endregion
        #endregion
    }
}
