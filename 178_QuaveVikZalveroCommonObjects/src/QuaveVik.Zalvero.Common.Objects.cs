/*
 * Maps one fixed-width text record of 473 characters onto 44 string properties and back. Reading
 * tRecBuffer walks field numbers 0 to 43 in order, pads each property value to its table width and
 * concatenates them. Writing tRecBuffer slices the incoming string from left to right with a
 * moving cursor and passes each slice through the matching property setter. The lookup methods for
 * name, number, start, length, get and set are parallel switch tables keyed by the same field
 * number, so a field's place in the record comes only from the order and widths in those tables.
 * Every setter truncates to the field width and then either trims or right-pads, depending on
 * AutoTrimFields. The record builder and the splitter keep their progress in instance fields, and
 * each pass resets them before it starts.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable]
    public class AcNJEnty : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total width of a built record. The last field starts at 0-based position 434 and is 39
        /// wide, and 434 + 39 = 473. GetRecord pads a shorter build up to this length but returns a
        /// longer one untouched.
        /// </summary>
        private short _fixedRecordLength = 473;
        /// <summary>
        /// Must equal the number of cases in the switch tables, 0 through 43. Both tRecBuffer loops
        /// and tClearRec run from 0 to this count minus one, so a field added to the tables but not
        /// counted here would be skipped.
        /// </summary>
        private int _fieldCount = 44;
        /// <summary>
        /// Set by Dispose(bool). Nothing else in the class reads it.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so setters right-pad short values to the field width instead of
        /// trimming them.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The record currently being split by GetField. It is replaced on each assignment to
        /// tRecBuffer.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in _recordToSplit. It is -1 once the
        /// record is used up or a slice has failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being built. PrepAddToRecord empties it, AddToRecord appends
        /// to it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Backing fields start empty, not padded. Until a setter runs, tGetFieldValue returns an
        /// empty string, and only the tRecBuffer getter pads it to width.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _entityNum = string.Empty;
        private string _eyeColor = string.Empty;
        private string _licExpiration = string.Empty;
        private string _vehicleOccupied = string.Empty;
        private string _vehiclePosition = string.Empty;
        private string _vehicleEjection = string.Empty;
        private string _physicalCondition = string.Empty;
        private string _mostSevereInjuryLoc = string.Empty;
        private string _mostSevereInjuryType = string.Empty;
        private string _refusedTreatment = string.Empty;
        private string _safetyEquipmentAvail = string.Empty;
        private string _safetyEquipmentUsed = string.Empty;
        private string _airbagDeployed = string.Empty;
        private string _hospitalCode = string.Empty;
        private string _dateOfDeath = string.Empty;
        private string _timeOfDeath = string.Empty;
        private string _citationNum3 = string.Empty;
        private string _citationNum4 = string.Empty;
        private string _courtComplaintCode1 = string.Empty;
        private string _chapter1 = string.Empty;
        private string _section1 = string.Empty;
        private string _courtComplaintCode2 = string.Empty;
        private string _chapter2 = string.Empty;
        private string _section2 = string.Empty;
        private string _courtComplaintCode3 = string.Empty;
        private string _chapter3 = string.Empty;
        private string _section3 = string.Empty;
        private string _courtComplaintCode4 = string.Empty;
        private string _chapter4 = string.Empty;
        private string _section4 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _busSeatNum = string.Empty;
        private string _damageDescription = string.Empty;
        private string _licenseClass = string.Empty;
        private string _licenseRestrictions = string.Empty;
        private string _licenseEndorsements = string.Empty;
        private string _propertyDamageYN = string.Empty;
        private string _filler = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reads the record built from the stored values and assigns it straight back, so
                // every field passes through its setter again under the new mode. Switching to
                // true trims the stored padding. Switching to false pads each value back to its
                // width, because the getter has already padded every slice before it is parsed.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Fixed at 44, the number of field numbers the switch tables cover.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// Minimum length GetRecord enforces on a built record.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Builds the record when read and parses it when written. Both directions depend on
        /// visiting fields in ascending number order, because each position comes from the running
        /// sum of tFieldLength values and is never read from tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the shared accumulator. Without this, a second read would append to the
                // previous record.
                PrepAddToRecord();
                for (short lrfieldloc = 0; lrfieldloc <= tFieldCount - 1; lrfieldloc++)
                {
                    // A field named VarPortion would be appended without padding so it keeps
                    // whatever length it has. That only lines up if it is the last field.
                    if (tFieldName(lrfieldloc) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(lrfieldloc), -1); //varying portion always last, length -1
                    }
                    else if (tFieldName(lrfieldloc) != "VarPortion")
                    {
                        // Setters already cap each value at its width, so PadRight yields exactly
                        // tFieldLength characters. For example, EntityNum holding "7" with
                        // trimming on appends "7" followed by two spaces. The -1 tells AddToRecord
                        // not to pad again.
                        AddToRecord(tGetFieldValue(lrfieldloc).PadRight(tFieldLength(lrfieldloc)), -1);
                    }
                }
                // With every field at full width the build is 473 characters long and comes back
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at character 1 of the new value and discards any earlier parse
                // state.
                PrepGetField(value);
                for (short lrfieldloc = 0; lrfieldloc <= tFieldCount - 1; lrfieldloc++)
                {
                    if (tFieldName(lrfieldloc) == "VarPortion")
                    {
                        // A length of -1 makes GetField take everything from the cursor to the end
                        // of the string.
                        tSetFieldValue(lrfieldloc, GetField(-1)); //variable portion is last field
                    }
                    else if (tFieldName(lrfieldloc) != "VarPortion")
                    {
                        // Each slice is exactly the field width while enough characters remain.
                        // The first pass takes characters 0–19 into AccidentNum and moves the
                        // cursor to 21. Once GetField runs out it returns empty strings, and the
                        // setter then stores either an empty string (trimming on) or spaces
                        // filling the field width (trimming off).
                        tSetFieldValue(lrfieldloc, GetField(tFieldLength(lrfieldloc)));
                    }
                }
            }
        }

        /// <summary>
        /// Field 0, characters 0–19. A value over 20 characters is cut with Substring and keeps any
        /// spaces inside the kept part. Only values of 20 characters or fewer go through
        /// GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string AccidentNum
        {
            get { return _accidentNum; }
            set
            {
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 1, characters 20–22. The cut branch never trims, so a 5-character input of three
        /// spaces followed by "AB" is stored as three spaces even when trimming is on.
        /// </summary>
        public string EntityNum
        {
            get { return _entityNum; }
            set
            {
                if (value.Length > 3)
                {
                    _entityNum = value.Substring(0, 3);
                }
                else
                {
                    _entityNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 2, characters 23–25. With trimming off, "X" is stored as "X" plus two spaces. With
        /// trimming on, " X " is stored as "X".
        /// </summary>
        public string EyeColor
        {
            get { return _eyeColor; }
            set
            {
                if (value.Length > 3)
                {
                    _eyeColor = value.Substring(0, 3);
                }
                else
                {
                    _eyeColor = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 3, characters 26–33, 8 wide. The text is kept exactly as given, and nothing checks
        /// its format.
        /// </summary>
        public string LicExpiration
        {
            get { return _licExpiration; }
            set
            {
                if (value.Length > 8)
                {
                    _licExpiration = value.Substring(0, 8);
                }
                else
                {
                    _licExpiration = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 4, characters 34–35. This property and the nine after it, through AirbagDeployed,
        /// use the same 2-character rule, and each starts two characters after the previous one.
        /// </summary>
        public string VehicleOccupied
        {
            get { return _vehicleOccupied; }
            set
            {
                if (value.Length > 2)
                {
                    _vehicleOccupied = value.Substring(0, 2);
                }
                else
                {
                    _vehicleOccupied = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 5, characters 36–37. "ABC" is stored as "AB".
        /// </summary>
        public string VehiclePosition
        {
            get { return _vehiclePosition; }
            set
            {
                if (value.Length > 2)
                {
                    _vehiclePosition = value.Substring(0, 2);
                }
                else
                {
                    _vehiclePosition = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 6, characters 38–39.
        /// </summary>
        public string VehicleEjection
        {
            get { return _vehicleEjection; }
            set
            {
                if (value.Length > 2)
                {
                    _vehicleEjection = value.Substring(0, 2);
                }
                else
                {
                    _vehicleEjection = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 7, characters 40–41.
        /// </summary>
        public string PhysicalCondition
        {
            get { return _physicalCondition; }
            set
            {
                if (value.Length > 2)
                {
                    _physicalCondition = value.Substring(0, 2);
                }
                else
                {
                    _physicalCondition = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 8, characters 42–43.
        /// </summary>
        public string MostSevereInjuryLoc
        {
            get { return _mostSevereInjuryLoc; }
            set
            {
                if (value.Length > 2)
                {
                    _mostSevereInjuryLoc = value.Substring(0, 2);
                }
                else
                {
                    _mostSevereInjuryLoc = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 9, characters 44–45.
        /// </summary>
        public string MostSevereInjuryType
        {
            get { return _mostSevereInjuryType; }
            set
            {
                if (value.Length > 2)
                {
                    _mostSevereInjuryType = value.Substring(0, 2);
                }
                else
                {
                    _mostSevereInjuryType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 10, characters 46–47.
        /// </summary>
        public string RefusedTreatment
        {
            get { return _refusedTreatment; }
            set
            {
                if (value.Length > 2)
                {
                    _refusedTreatment = value.Substring(0, 2);
                }
                else
                {
                    _refusedTreatment = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 11, characters 48–49.
        /// </summary>
        public string SafetyEquipmentAvail
        {
            get { return _safetyEquipmentAvail; }
            set
            {
                if (value.Length > 2)
                {
                    _safetyEquipmentAvail = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquipmentAvail = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 12, characters 50–51.
        /// </summary>
        public string SafetyEquipmentUsed
        {
            get { return _safetyEquipmentUsed; }
            set
            {
                if (value.Length > 2)
                {
                    _safetyEquipmentUsed = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquipmentUsed = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 13, characters 52–53. The next field starts at 52 + 2 = 54.
        /// </summary>
        public string AirbagDeployed
        {
            get { return _airbagDeployed; }
            set
            {
                if (value.Length > 2)
                {
                    _airbagDeployed = value.Substring(0, 2);
                }
                else
                {
                    _airbagDeployed = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 14, characters 54–58, 5 wide. "123" becomes "123" plus two spaces with trimming
        /// off.
        /// </summary>
        public string HospitalCode
        {
            get { return _hospitalCode; }
            set
            {
                if (value.Length > 5)
                {
                    _hospitalCode = value.Substring(0, 5);
                }
                else
                {
                    _hospitalCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 15, characters 59–66, 8 wide.
        /// </summary>
        public string DateOfDeath
        {
            get { return _dateOfDeath; }
            set
            {
                if (value.Length > 8)
                {
                    _dateOfDeath = value.Substring(0, 8);
                }
                else
                {
                    _dateOfDeath = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 16, characters 67–74. It is 8 wide, unlike CreatedTime and ModifiedTime, which are
        /// 4.
        /// </summary>
        public string TimeOfDeath
        {
            get { return _timeOfDeath; }
            set
            {
                if (value.Length > 8)
                {
                    _timeOfDeath = value.Substring(0, 8);
                }
                else
                {
                    _timeOfDeath = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 17, characters 75–94, 20 wide.
        /// </summary>
        public string CitationNum3
        {
            get { return _citationNum3; }
            set
            {
                if (value.Length > 20)
                {
                    _citationNum3 = value.Substring(0, 20);
                }
                else
                {
                    _citationNum3 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 18, characters 95–114. It ends one character before CourtComplaintCode1 begins.
        /// </summary>
        public string CitationNum4
        {
            get { return _citationNum4; }
            set
            {
                if (value.Length > 20)
                {
                    _citationNum4 = value.Substring(0, 20);
                }
                else
                {
                    _citationNum4 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 19, characters 115–139, 25 wide. It opens the first of four groups of code (25),
        /// chapter (10) and section (20). Each group is 55 characters, so the groups start at 115,
        /// 170, 225 and 280.
        /// </summary>
        public string CourtComplaintCode1
        {
            get { return _courtComplaintCode1; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode1 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode1 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 20, characters 140–149, 10 wide.
        /// </summary>
        public string Chapter1
        {
            get { return _chapter1; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter1 = value.Substring(0, 10);
                }
                else
                {
                    _chapter1 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 21, characters 150–169, 20 wide.
        /// </summary>
        public string Section1
        {
            get { return _section1; }
            set
            {
                if (value.Length > 20)
                {
                    _section1 = value.Substring(0, 20);
                }
                else
                {
                    _section1 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 22, characters 170–194, the second 55-character group.
        /// </summary>
        public string CourtComplaintCode2
        {
            get { return _courtComplaintCode2; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode2 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode2 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 23, characters 195–204.
        /// </summary>
        public string Chapter2
        {
            get { return _chapter2; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter2 = value.Substring(0, 10);
                }
                else
                {
                    _chapter2 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 24, characters 205–224.
        /// </summary>
        public string Section2
        {
            get { return _section2; }
            set
            {
                if (value.Length > 20)
                {
                    _section2 = value.Substring(0, 20);
                }
                else
                {
                    _section2 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 25, characters 225–249, the third group.
        /// </summary>
        public string CourtComplaintCode3
        {
            get { return _courtComplaintCode3; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode3 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode3 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 26, characters 250–259.
        /// </summary>
        public string Chapter3
        {
            get { return _chapter3; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter3 = value.Substring(0, 10);
                }
                else
                {
                    _chapter3 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 27, characters 260–279.
        /// </summary>
        public string Section3
        {
            get { return _section3; }
            set
            {
                if (value.Length > 20)
                {
                    _section3 = value.Substring(0, 20);
                }
                else
                {
                    _section3 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 28, characters 280–304, the fourth group.
        /// </summary>
        public string CourtComplaintCode4
        {
            get { return _courtComplaintCode4; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode4 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode4 = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 29, characters 305–314.
        /// </summary>
        public string Chapter4
        {
            get { return _chapter4; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter4 = value.Substring(0, 10);
                }
                else
                {
                    _chapter4 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 30, characters 315–334. The last group ends at 334, so CreatedDate starts at 335.
        /// </summary>
        public string Section4
        {
            get { return _section4; }
            set
            {
                if (value.Length > 20)
                {
                    _section4 = value.Substring(0, 20);
                }
                else
                {
                    _section4 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 31, characters 335–342, 8 wide.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 32, characters 343–346, 4 wide. A 6-character value keeps its first 4.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 33, characters 347–353, 7 wide.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 34, characters 354–361. The created and modified groups share widths of 8, 4 and
        /// 7, or 19 characters each, so 335 + 19 = 354.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 35, characters 362–365.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 36, characters 366–372.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 37, characters 373–374.
        /// </summary>
        public string BusSeatNum
        {
            get { return _busSeatNum; }
            set
            {
                if (value.Length > 2)
                {
                    _busSeatNum = value.Substring(0, 2);
                }
                else
                {
                    _busSeatNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 38, characters 375–424, the widest field at 50. A 60-character value keeps its
        /// first 50.
        /// </summary>
        public string DamageDescription
        {
            get { return _damageDescription; }
            set
            {
                if (value.Length > 50)
                {
                    _damageDescription = value.Substring(0, 50);
                }
                else
                {
                    _damageDescription = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Field 39, characters 425–426.
        /// </summary>
        public string LicenseClass
        {
            get { return _licenseClass; }
            set
            {
                if (value.Length > 2)
                {
                    _licenseClass = value.Substring(0, 2);
                }
                else
                {
                    _licenseClass = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 40, characters 427–430, 4 wide.
        /// </summary>
        public string LicenseRestrictions
        {
            get { return _licenseRestrictions; }
            set
            {
                if (value.Length > 4)
                {
                    _licenseRestrictions = value.Substring(0, 4);
                }
                else
                {
                    _licenseRestrictions = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 41, characters 431–432.
        /// </summary>
        public string LicenseEndorsements
        {
            get { return _licenseEndorsements; }
            set
            {
                if (value.Length > 2)
                {
                    _licenseEndorsements = value.Substring(0, 2);
                }
                else
                {
                    _licenseEndorsements = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 42, the single character at 433. With trimming on, " " is stored as empty, and the
        /// record builder pads it back to one space.
        /// </summary>
        public string PropertyDamageYN
        {
            get { return _propertyDamageYN; }
            set
            {
                if (value.Length > 1)
                {
                    _propertyDamageYN = value.Substring(0, 1);
                }
                else
                {
                    _propertyDamageYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 43, characters 434–472, ending the 473-character record. Its contents are read and
        /// written like any other field, so they survive a round trip.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 39)
                {
                    _filler = value.Substring(0, 39);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 39);
                }
            }
        }

        /// <summary>
        /// Leaves every field empty and AutoTrimFields false. No record is parsed until tRecBuffer
        /// is assigned.
        /// </summary>
        public AcNJEnty()
        {
        }

        /// <summary>
        /// Marks the instance and suppresses finalization. The class holds only strings, so there
        /// is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call finds the flag already set and does nothing. Disposing does not stop later
        /// use of the properties.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to the property name used by the record loops, and numbers outside
        /// 0–43 yield an empty string. The order here is the record order, and every other switch
        /// table must use the same numbering.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0:
                    return "AccidentNum";
                case  1:
                    return "EntityNum";
                case  2:
                    return "EyeColor";
                case  3:
                    return "LicExpiration";
                case  4:
                    return "VehicleOccupied";
                case  5:
                    return "VehiclePosition";
                case  6:
                    return "VehicleEjection";
                case  7:
                    return "PhysicalCondition";
                case  8:
                    return "MostSevereInjuryLoc";
                case  9:
                    return "MostSevereInjuryType";
                case  10:
                    return "RefusedTreatment";
                case  11:
                    return "SafetyEquipmentAvail";
                case  12:
                    return "SafetyEquipmentUsed";
                case  13:
                    return "AirbagDeployed";
                case  14:
                    return "HospitalCode";
                case  15:
                    return "DateOfDeath";
                case  16:
                    return "TimeOfDeath";
                case  17:
                    return "CitationNum3";
                case  18:
                    return "CitationNum4";
                case  19:
                    return "CourtComplaintCode1";
                case  20:
                    return "Chapter1";
                case  21:
                    return "Section1";
                case  22:
                    return "CourtComplaintCode2";
                case  23:
                    return "Chapter2";
                case  24:
                    return "Section2";
                case  25:
                    return "CourtComplaintCode3";
                case  26:
                    return "Chapter3";
                case  27:
                    return "Section3";
                case  28:
                    return "CourtComplaintCode4";
                case  29:
                    return "Chapter4";
                case  30:
                    return "Section4";
                case  31:
                    return "CreatedDate";
                case  32:
                    return "CreatedTime";
                case  33:
                    return "CreatedID";
                case  34:
                    return "ModifiedDate";
                case  35:
                    return "ModifiedTime";
                case  36:
                    return "ModifiedID";
                case  37:
                    return "BusSeatNum";
                case  38:
                    return "DamageDescription";
                case  39:
                    return "LicenseClass";
                case  40:
                    return "LicenseRestrictions";
                case  41:
                    return "LicenseEndorsements";
                case  42:
                    return "PropertyDamageYN";
                case  43:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch matches exactly, including case, so
        /// "accidentnum" returns -1 like any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "EntityNum":
                    return 1;
                case "EyeColor":
                    return 2;
                case "LicExpiration":
                    return 3;
                case "VehicleOccupied":
                    return 4;
                case "VehiclePosition":
                    return 5;
                case "VehicleEjection":
                    return 6;
                case "PhysicalCondition":
                    return 7;
                case "MostSevereInjuryLoc":
                    return 8;
                case "MostSevereInjuryType":
                    return 9;
                case "RefusedTreatment":
                    return 10;
                case "SafetyEquipmentAvail":
                    return 11;
                case "SafetyEquipmentUsed":
                    return 12;
                case "AirbagDeployed":
                    return 13;
                case "HospitalCode":
                    return 14;
                case "DateOfDeath":
                    return 15;
                case "TimeOfDeath":
                    return 16;
                case "CitationNum3":
                    return 17;
                case "CitationNum4":
                    return 18;
                case "CourtComplaintCode1":
                    return 19;
                case "Chapter1":
                    return 20;
                case "Section1":
                    return 21;
                case "CourtComplaintCode2":
                    return 22;
                case "Chapter2":
                    return 23;
                case "Section2":
                    return 24;
                case "CourtComplaintCode3":
                    return 25;
                case "Chapter3":
                    return 26;
                case "Section3":
                    return 27;
                case "CourtComplaintCode4":
                    return 28;
                case "Chapter4":
                    return 29;
                case "Section4":
                    return 30;
                case "CreatedDate":
                    return 31;
                case "CreatedTime":
                    return 32;
                case "CreatedID":
                    return 33;
                case "ModifiedDate":
                    return 34;
                case "ModifiedTime":
                    return 35;
                case "ModifiedID":
                    return 36;
                case "BusSeatNum":
                    return 37;
                case "DamageDescription":
                    return 38;
                case "LicenseClass":
                    return 39;
                case "LicenseRestrictions":
                    return 40;
                case "LicenseEndorsements":
                    return 41;
                case "PropertyDamageYN":
                    return 42;
                case "Filler":
                    return 43;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns 0-based offsets, each equal to the previous start plus the previous width; for
        /// example, field 2 starts at 20 + 3 = 23. Unknown numbers return 0, the same as field 0.
        /// The record loops do not call this method and instead derive positions by consuming
        /// widths in order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0:
                    return 0;
                case  1:
                    return 20;
                case  2:
                    return 23;
                case  3:
                    return 26;
                case  4:
                    return 34;
                case  5:
                    return 36;
                case  6:
                    return 38;
                case  7:
                    return 40;
                case  8:
                    return 42;
                case  9:
                    return 44;
                case  10:
                    return 46;
                case  11:
                    return 48;
                case  12:
                    return 50;
                case  13:
                    return 52;
                case  14:
                    return 54;
                case  15:
                    return 59;
                case  16:
                    return 67;
                case  17:
                    return 75;
                case  18:
                    return 95;
                case  19:
                    return 115;
                case  20:
                    return 140;
                case  21:
                    return 150;
                case  22:
                    return 170;
                case  23:
                    return 195;
                case  24:
                    return 205;
                case  25:
                    return 225;
                case  26:
                    return 250;
                case  27:
                    return 260;
                case  28:
                    return 280;
                case  29:
                    return 305;
                case  30:
                    return 315;
                case  31:
                    return 335;
                case  32:
                    return 343;
                case  33:
                    return 347;
                case  34:
                    return 354;
                case  35:
                    return 362;
                case  36:
                    return 366;
                case  37:
                    return 373;
                case  38:
                    return 375;
                case  39:
                    return 425;
                case  40:
                    return 427;
                case  41:
                    return 431;
                case  42:
                    return 433;
                case  43:
                    return 434;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths must match the truncation limits in the property setters. If a setter allowed
        /// more than this width, PadRight would not shorten the longer value, and every later field
        /// in the built record would shift. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0:
                    return 20;
                case  1:
                    return 3;
                case  2:
                    return 3;
                case  3:
                    return 8;
                case  4:
                    return 2;
                case  5:
                    return 2;
                case  6:
                    return 2;
                case  7:
                    return 2;
                case  8:
                    return 2;
                case  9:
                    return 2;
                case  10:
                    return 2;
                case  11:
                    return 2;
                case  12:
                    return 2;
                case  13:
                    return 2;
                case  14:
                    return 5;
                case  15:
                    return 8;
                case  16:
                    return 8;
                case  17:
                    return 20;
                case  18:
                    return 20;
                case  19:
                    return 25;
                case  20:
                    return 10;
                case  21:
                    return 20;
                case  22:
                    return 25;
                case  23:
                    return 10;
                case  24:
                    return 20;
                case  25:
                    return 25;
                case  26:
                    return 10;
                case  27:
                    return 20;
                case  28:
                    return 25;
                case  29:
                    return 10;
                case  30:
                    return 20;
                case  31:
                    return 8;
                case  32:
                    return 4;
                case  33:
                    return 7;
                case  34:
                    return 8;
                case  35:
                    return 4;
                case  36:
                    return 7;
                case  37:
                    return 2;
                case  38:
                    return 50;
                case  39:
                    return 2;
                case  40:
                    return 4;
                case  41:
                    return 2;
                case  42:
                    return 1;
                case  43:
                    return 39;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value as it is, trimmed or padded according to the mode in force when
        /// it was set. Unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0:
                    return this.AccidentNum;
                case  1:
                    return this.EntityNum;
                case  2:
                    return this.EyeColor;
                case  3:
                    return this.LicExpiration;
                case  4:
                    return this.VehicleOccupied;
                case  5:
                    return this.VehiclePosition;
                case  6:
                    return this.VehicleEjection;
                case  7:
                    return this.PhysicalCondition;
                case  8:
                    return this.MostSevereInjuryLoc;
                case  9:
                    return this.MostSevereInjuryType;
                case  10:
                    return this.RefusedTreatment;
                case  11:
                    return this.SafetyEquipmentAvail;
                case  12:
                    return this.SafetyEquipmentUsed;
                case  13:
                    return this.AirbagDeployed;
                case  14:
                    return this.HospitalCode;
                case  15:
                    return this.DateOfDeath;
                case  16:
                    return this.TimeOfDeath;
                case  17:
                    return this.CitationNum3;
                case  18:
                    return this.CitationNum4;
                case  19:
                    return this.CourtComplaintCode1;
                case  20:
                    return this.Chapter1;
                case  21:
                    return this.Section1;
                case  22:
                    return this.CourtComplaintCode2;
                case  23:
                    return this.Chapter2;
                case  24:
                    return this.Section2;
                case  25:
                    return this.CourtComplaintCode3;
                case  26:
                    return this.Chapter3;
                case  27:
                    return this.Section3;
                case  28:
                    return this.CourtComplaintCode4;
                case  29:
                    return this.Chapter4;
                case  30:
                    return this.Section4;
                case  31:
                    return this.CreatedDate;
                case  32:
                    return this.CreatedTime;
                case  33:
                    return this.CreatedID;
                case  34:
                    return this.ModifiedDate;
                case  35:
                    return this.ModifiedTime;
                case  36:
                    return this.ModifiedID;
                case  37:
                    return this.BusSeatNum;
                case  38:
                    return this.DamageDescription;
                case  39:
                    return this.LicenseClass;
                case  40:
                    return this.LicenseRestrictions;
                case  41:
                    return this.LicenseEndorsements;
                case  42:
                    return this.PropertyDamageYN;
                case  43:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the public setters so truncation and trimming or padding apply. Numbers
        /// outside 0–43 match no case and are ignored. A null fieldValue reaches value.Length in
        /// the setter and throws.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case  0:
                    AccidentNum = fieldValue;
                    break;
                case  1:
                    EntityNum = fieldValue;
                    break;
                case  2:
                    EyeColor = fieldValue;
                    break;
                case  3:
                    LicExpiration = fieldValue;
                    break;
                case  4:
                    VehicleOccupied = fieldValue;
                    break;
                case  5:
                    VehiclePosition = fieldValue;
                    break;
                case  6:
                    VehicleEjection = fieldValue;
                    break;
                case  7:
                    PhysicalCondition = fieldValue;
                    break;
                case  8:
                    MostSevereInjuryLoc = fieldValue;
                    break;
                case  9:
                    MostSevereInjuryType = fieldValue;
                    break;
                case  10:
                    RefusedTreatment = fieldValue;
                    break;
                case  11:
                    SafetyEquipmentAvail = fieldValue;
                    break;
                case  12:
                    SafetyEquipmentUsed = fieldValue;
                    break;
                case  13:
                    AirbagDeployed = fieldValue;
                    break;
                case  14:
                    HospitalCode = fieldValue;
                    break;
                case  15:
                    DateOfDeath = fieldValue;
                    break;
                case  16:
                    TimeOfDeath = fieldValue;
                    break;
                case  17:
                    CitationNum3 = fieldValue;
                    break;
                case  18:
                    CitationNum4 = fieldValue;
                    break;
                case  19:
                    CourtComplaintCode1 = fieldValue;
                    break;
                case  20:
                    Chapter1 = fieldValue;
                    break;
                case  21:
                    Section1 = fieldValue;
                    break;
                case  22:
                    CourtComplaintCode2 = fieldValue;
                    break;
                case  23:
                    Chapter2 = fieldValue;
                    break;
                case  24:
                    Section2 = fieldValue;
                    break;
                case  25:
                    CourtComplaintCode3 = fieldValue;
                    break;
                case  26:
                    Chapter3 = fieldValue;
                    break;
                case  27:
                    Section3 = fieldValue;
                    break;
                case  28:
                    CourtComplaintCode4 = fieldValue;
                    break;
                case  29:
                    Chapter4 = fieldValue;
                    break;
                case  30:
                    Section4 = fieldValue;
                    break;
                case  31:
                    CreatedDate = fieldValue;
                    break;
                case  32:
                    CreatedTime = fieldValue;
                    break;
                case  33:
                    CreatedID = fieldValue;
                    break;
                case  34:
                    ModifiedDate = fieldValue;
                    break;
                case  35:
                    ModifiedTime = fieldValue;
                    break;
                case  36:
                    ModifiedID = fieldValue;
                    break;
                case  37:
                    BusSeatNum = fieldValue;
                    break;
                case  38:
                    DamageDescription = fieldValue;
                    break;
                case  39:
                    LicenseClass = fieldValue;
                    break;
                case  40:
                    LicenseRestrictions = fieldValue;
                    break;
                case  41:
                    LicenseEndorsements = fieldValue;
                    break;
                case  42:
                    PropertyDamageYN = fieldValue;
                    break;
                case  43:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to every field. With trimming off, each field becomes spaces of
        /// its width, so AccidentNum becomes 20 spaces. With trimming on, each becomes empty. A
        /// record built afterwards is 473 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short lrfieldloc = 0; lrfieldloc <= tFieldCount - 1; lrfieldloc++)
            {
                tSetFieldValue(lrfieldloc,string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing it into
        /// this one. The copy is stored under this instance's AutoTrimFields mode, not the
        /// source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, not the namespace. A matching name
                    // without a tRecBuffer property makes GetProperty return null, the call
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The reflection read and the string cast run inside the try, so a failure
                        // in either one lands in the catch below.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
                    }
                    else
                    {
                        // A source of another type, a null source and an exception during the copy
                        // all end the same way. An empty record is assigned, and the setter turns
                        // it into all-empty fields.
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
                // This assignment does not throw itself. Parsing an empty string makes GetField's
                // first Substring fail, and GetField catches that and returns empty slices for
                // every field.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only for values no longer than fieldLength. Trim removes both leading and
        /// trailing whitespace, so " 12" in a 3-wide field becomes "12". Padding instead yields
        /// exactly fieldLength characters.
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

        /// <summary>
        /// Must run before the first AddToRecord of a build, and the tRecBuffer getter calls it on
        /// every read.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width but never truncates it. Zero or a
        /// negative length appends the piece unchanged, which is how tRecBuffer uses it after
        /// padding each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Resets the cursor to 1 because GetField works 1-based and subtracts one when it calls
        /// Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor by the width. A slice that would run past
        /// the end throws inside Substring, and the catch returns an empty string and sets the
        /// cursor to -1, so a partial trailing field is dropped. With a 25-character record,
        /// AccidentNum gets 0–19 and EntityNum gets 20–22. EyeColor needs 23–25 and comes back
        /// empty, along with every later field.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string zfield = string.Empty;
            try
            {
                // Once the cursor is -1, every later call returns the empty zfield without
                // touching the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        zfield = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Landing one past the end counts as used up. A full 473-character record
                        // leaves the cursor at 474 after Filler, and it becomes -1 here.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; //do not go beyond existing string
                        }
                    }
                    else
                    {
                        // -1 signifies variable length and unspecified, get remaining string value
                        zfield = _recordToSplit.Substring(_nextStartField - 1);
                        // The remainder has been taken, so later calls return empty strings.
                        _nextStartField = -1; //do not go beyond existing string
                    }
                }
            }
            catch
            {
                // Also reached when the record is null, because Substring is then called on a null
                // reference.
                _nextStartField = -1;
                return string.Empty;
            }
            return zfield;
        }

        /// <summary>
        /// Pads a short build up to smallestLength, and the Substring that follows keeps that same
        /// length. A build at or beyond smallestLength, or any build when smallestLength is zero or
        /// negative, is returned unchanged and is never cut to size.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
    }
}
