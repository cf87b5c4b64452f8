/*
 * Maps a 510-character fixed-width text record onto 38 string fields and back again. Each field
 * has a property whose setter cuts a longer value to the field's width. Otherwise the setter
 * either pads the value with spaces to that width or, when AutoTrimFields is on, trims it. Reading
 * tRecBuffer joins the fields in index order 0–37 into a work buffer and pads the result to 510
 * characters; assigning tRecBuffer moves a cursor through the text, cuts one slice per field by
 * its width and passes each slice back through the setters. The index-based lookups for name,
 * number, start, width, get and set are parallel switch tables that must agree on the same order
 * and widths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Complex.
    /// </summary>
    [Serializable]
    public class Complex : IDisposable, IZalveroCommonObject
    {
        #region private fields

        /// <summary>
        /// Set once by Dispose(bool); later Dispose calls find it true and change nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Starts false, so a new instance pads values to full width until trimming is switched on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The fixed record length.
        /// </summary>
        private short _fixedRecordLength = 510;

        /// <summary>
        /// The number of fields for this type.
        /// </summary>
        private int _fieldCount = 38;

        /// <summary>
        /// Backing fields for the 38 record fields, in record order. Each starts as an empty string
        /// rather than spaces. Once it is assigned through its property, it holds at most its
        /// width, and exactly its width when trimming was off at that time. The tRecBuffer getter
        /// pads every value anyway, so an empty start still reads as spaces.
        /// </summary>
        private string _incidentNum = string.Empty;
        private string _exposureNum = string.Empty;
        private string _complexType = string.Empty;
        private string _complexTypeD = string.Empty;
        private string _mobileProperty = string.Empty;
        private string _mobilePropertyD = string.Empty;
        private string _fireOrigin = string.Empty;
        private string _fireOriginD = string.Empty;
        private string _equipmentInvolved = string.Empty;
        private string _equipmentInvolvedD = string.Empty;
        private string _formOfHeat = string.Empty;
        private string _formOfHeatD = string.Empty;
        private string _typeOfMaterial = string.Empty;
        private string _typeOfMaterialD = string.Empty;
        private string _formOfMaterial = string.Empty;
        private string _formOfMaterialD = string.Empty;
        private string _extingishment = string.Empty;
        private string _extingishmentD = string.Empty;
        private string _levelOfFireOrigin = string.Empty;
        private string _levelOfFireOriginD = string.Empty;
        private string _vehYear = string.Empty;
        private string _vehMake = string.Empty;
        private string _vehModel = string.Empty;
        private string _regState = string.Empty;
        private string _license = string.Empty;
        private string _vIN = string.Empty;
        private string _modelYear = string.Empty;
        private string _make = string.Empty;
        private string _model = string.Empty;
        private string _serialNum = string.Empty;
        private string _estimatedLoss = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Last field in record order; it ends the 510-character record.
        /// </summary>
        private string _filler = string.Empty;

        #endregion

        #region private work fields

        /// <summary>
        /// The text being parsed during a tRecBuffer assignment; PrepGetField sets it and GetField
        /// reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. A value of -1 means the end was reached or a
        /// slice failed; after that, GetField returns an empty string for every later field.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record during a tRecBuffer read: PrepAddToRecord resets it, AddToRecord
        /// appends to it and GetRecord finishes it.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region public properties

        /// <summary>
        /// Determines if field values are trimmed when they are written to a fixed length record.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored before the round trip below, so that every setter runs again
                // under the new mode.
                _autoTrimFields = value;
                // Builds the record from the current values and parses it straight back, so every
                // field goes through its setter again. Example: with trimming off, ExposureNum set
                // to "7" is stored as "7 ". Switching trimming on re-reads "7 " and stores "7",
                // and switching it off again stores "7 ".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the number of fields.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                // Bounds the 0..37 loops in tRecBuffer and tClearRec; it must match the number of
                // cases in each switch table.
                return _fieldCount;
            }
        }

        /// <summary>
        /// Gets the fixed length of this type.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                // Equals the last field's start plus its width, 475 + 35; GetRecord pads a shorter
                // build up to this length.
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Gets or sets a fixed length record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer, so a read never carries text over from an earlier
                // read.
                PrepAddToRecord();
                // Fields are appended in index order, and that order, not tFieldStartPosition,
                // decides where each value lands in the record.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its width. The setters already cut longer values, so
                        // each piece is exactly its width; for example, ComplexType "A" becomes "A
                        // " at columns 22–23. AddToRecord receives -1, so it appends the padded
                        // piece unchanged.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i),-1);
                    }
                }
                // With every field at its width, the build already has 510 characters; GetRecord
                // pads only when it is shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the cursor at position 1 of the given text. A null or short value does not
                // throw here; instead, GetField returns empty strings for the fields it cannot
                // cover.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through tSetFieldValue and so through the property
                        // setter, which pads or trims it according to AutoTrimFields. Example:
                        // with a 100-character input, fields 0–6 are filled. Field 7 needs columns
                        // 88–117, so its slice fails, and fields 7–37 are set from empty strings.
                        // Text after column 509 is never read.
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
        /// IncidentNum.
        /// Varchar:20.
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return _incidentNum;
            }
            set
            {
                // Field 0, columns 0–19. A value longer than 20 characters keeps its first 20
                // characters and skips trimming and padding; shorter values go to
                // GetAutoTrimmedField. A null value fails at .Length with a
                // NullReferenceException, and the same holds for every setter below.
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// ExposureNum.
        /// Varchar:2.
        /// </summary>
        public string ExposureNum
        {
            get
            {
                return _exposureNum;
            }
            set
            {
                // Field 1, columns 20–21: "123" is stored as "12"; "5" is stored as "5 " with
                // trimming off or "5" with it on.
                if (value.Length > 2)
                {
                    _exposureNum = value.Substring(0, 2);
                }
                else
                {
                    _exposureNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// ComplexType.
        /// Varchar:2.
        /// </summary>
        public string ComplexType
        {
            get
            {
                return _complexType;
            }
            set
            {
                // Field 2, columns 22–23. The cut path does no trimming, so " AB" is stored as "
                // A" even with trimming on, because only values within the width reach
                // GetAutoTrimmedField.
                if (value.Length > 2)
                {
                    _complexType = value.Substring(0, 2);
                }
                else
                {
                    _complexType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// ComplexTypeD.
        /// Varchar:30.
        /// </summary>
        public string ComplexTypeD
        {
            get
            {
                return _complexTypeD;
            }
            set
            {
                // Field 3, columns 24–53; a 35-character value keeps its first 30 characters.
                if (value.Length > 30)
                {
                    _complexTypeD = value.Substring(0, 30);
                }
                else
                {
                    _complexTypeD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// MobileProperty.
        /// Varchar:2.
        /// </summary>
        public string MobileProperty
        {
            get
            {
                return _mobileProperty;
            }
            set
            {
                // Field 4, columns 54–55. An empty value becomes two spaces with trimming off and
                // stays empty with trimming on.
                if (value.Length > 2)
                {
                    _mobileProperty = value.Substring(0, 2);
                }
                else
                {
                    _mobileProperty = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// MobilePropertyD.
        /// Varchar:30.
        /// </summary>
        public string MobilePropertyD
        {
            get
            {
                return _mobilePropertyD;
            }
            set
            {
                // Field 5, columns 56–85. With trimming on, a value of exactly 30 characters with
                // trailing spaces loses them, since only lengths above 30 take the cut path.
                if (value.Length > 30)
                {
                    _mobilePropertyD = value.Substring(0, 30);
                }
                else
                {
                    _mobilePropertyD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// FireOrigin.
        /// Varchar:2.
        /// </summary>
        public string FireOrigin
        {
            get
            {
                return _fireOrigin;
            }
            set
            {
                // Field 6, columns 86–87; both tSetFieldValue(6, …) and a tRecBuffer assignment
                // store through this setter.
                if (value.Length > 2)
                {
                    _fireOrigin = value.Substring(0, 2);
                }
                else
                {
                    _fireOrigin = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// FireOriginD.
        /// Varchar:30.
        /// </summary>
        public string FireOriginD
        {
            get
            {
                return _fireOriginD;
            }
            set
            {
                // Field 7, columns 88–117; when a record is parsed, this slice succeeds only if
                // the text has at least 118 characters.
                if (value.Length > 30)
                {
                    _fireOriginD = value.Substring(0, 30);
                }
                else
                {
                    _fireOriginD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// EquipmentInvolved.
        /// Varchar:2.
        /// </summary>
        public string EquipmentInvolved
        {
            get
            {
                return _equipmentInvolved;
            }
            set
            {
                // Field 8, columns 118–119; same two-character rule as ComplexType.
                if (value.Length > 2)
                {
                    _equipmentInvolved = value.Substring(0, 2);
                }
                else
                {
                    _equipmentInvolved = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// EquipmentInvolvedD.
        /// Varchar:30.
        /// </summary>
        public string EquipmentInvolvedD
        {
            get
            {
                return _equipmentInvolvedD;
            }
            set
            {
                // Field 9, columns 120–149; same thirty-character rule as ComplexTypeD.
                if (value.Length > 30)
                {
                    _equipmentInvolvedD = value.Substring(0, 30);
                }
                else
                {
                    _equipmentInvolvedD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// FormOfHeat.
        /// Varchar:2.
        /// </summary>
        public string FormOfHeat
        {
            get
            {
                return _formOfHeat;
            }
            set
            {
                // Field 10, columns 150–151.
                if (value.Length > 2)
                {
                    _formOfHeat = value.Substring(0, 2);
                }
                else
                {
                    _formOfHeat = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// FormOfHeatD.
        /// Varchar:30.
        /// </summary>
        public string FormOfHeatD
        {
            get
            {
                return _formOfHeatD;
            }
            set
            {
                // Field 11, columns 152–181.
                if (value.Length > 30)
                {
                    _formOfHeatD = value.Substring(0, 30);
                }
                else
                {
                    _formOfHeatD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// TypeOfMaterial.
        /// Varchar:2.
        /// </summary>
        public string TypeOfMaterial
        {
            get
            {
                return _typeOfMaterial;
            }
            set
            {
                // Field 12, columns 182–183.
                if (value.Length > 2)
                {
                    _typeOfMaterial = value.Substring(0, 2);
                }
                else
                {
                    _typeOfMaterial = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// TypeOfMaterialD.
        /// Varchar:30.
        /// </summary>
        public string TypeOfMaterialD
        {
            get
            {
                return _typeOfMaterialD;
            }
            set
            {
                // Field 13, columns 184–213.
                if (value.Length > 30)
                {
                    _typeOfMaterialD = value.Substring(0, 30);
                }
                else
                {
                    _typeOfMaterialD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// FormOfMaterial.
        /// Varchar:2.
        /// </summary>
        public string FormOfMaterial
        {
            get
            {
                return _formOfMaterial;
            }
            set
            {
                // Field 14, columns 214–215.
                if (value.Length > 2)
                {
                    _formOfMaterial = value.Substring(0, 2);
                }
                else
                {
                    _formOfMaterial = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// FormOfMaterialD.
        /// Varchar:30.
        /// </summary>
        public string FormOfMaterialD
        {
            get
            {
                return _formOfMaterialD;
            }
            set
            {
                // Field 15, columns 216–245.
                if (value.Length > 30)
                {
                    _formOfMaterialD = value.Substring(0, 30);
                }
                else
                {
                    _formOfMaterialD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Extingishment.
        /// Varchar:1.
        /// </summary>
        public string Extingishment
        {
            get
            {
                return _extingishment;
            }
            set
            {
                // Field 16, the single column 246: "AB" keeps "A". With trimming on, a single
                // space is stored as empty, and a record read pads it back to one space.
                if (value.Length > 1)
                {
                    _extingishment = value.Substring(0, 1);
                }
                else
                {
                    _extingishment = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// ExtingishmentD.
        /// Varchar:30.
        /// </summary>
        public string ExtingishmentD
        {
            get
            {
                return _extingishmentD;
            }
            set
            {
                // Field 17, columns 247–276.
                if (value.Length > 30)
                {
                    _extingishmentD = value.Substring(0, 30);
                }
                else
                {
                    _extingishmentD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// LevelOfFireOrigin.
        /// Varchar:1.
        /// </summary>
        public string LevelOfFireOrigin
        {
            get
            {
                return _levelOfFireOrigin;
            }
            set
            {
                // Field 18, the single column 277; one character, cut, padded or trimmed like
                // Extingishment.
                if (value.Length > 1)
                {
                    _levelOfFireOrigin = value.Substring(0, 1);
                }
                else
                {
                    _levelOfFireOrigin = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// LevelOfFireOriginD.
        /// Varchar:30.
        /// </summary>
        public string LevelOfFireOriginD
        {
            get
            {
                return _levelOfFireOriginD;
            }
            set
            {
                // Field 19, columns 278–307.
                if (value.Length > 30)
                {
                    _levelOfFireOriginD = value.Substring(0, 30);
                }
                else
                {
                    _levelOfFireOriginD = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// VehYear.
        /// Varchar:4.
        /// </summary>
        public string VehYear
        {
            get
            {
                return _vehYear;
            }
            set
            {
                // Field 20, columns 308–311. The setter enforces only the width of 4 characters,
                // not the content.
                if (value.Length > 4)
                {
                    _vehYear = value.Substring(0, 4);
                }
                else
                {
                    _vehYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// VehMake.
        /// Varchar:15.
        /// </summary>
        public string VehMake
        {
            get
            {
                return _vehMake;
            }
            set
            {
                // Field 21, columns 312–326; a value of 16 or more characters keeps its first 15.
                if (value.Length > 15)
                {
                    _vehMake = value.Substring(0, 15);
                }
                else
                {
                    _vehMake = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// VehModel.
        /// Varchar:15.
        /// </summary>
        public string VehModel
        {
            get
            {
                return _vehModel;
            }
            set
            {
                // Field 22, columns 327–341.
                if (value.Length > 15)
                {
                    _vehModel = value.Substring(0, 15);
                }
                else
                {
                    _vehModel = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// RegState.
        /// Varchar:2.
        /// </summary>
        public string RegState
        {
            get
            {
                return _regState;
            }
            set
            {
                // Field 23, columns 342–343.
                if (value.Length > 2)
                {
                    _regState = value.Substring(0, 2);
                }
                else
                {
                    _regState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// License.
        /// Varchar:10.
        /// </summary>
        public string License
        {
            get
            {
                return _license;
            }
            set
            {
                // Field 24, columns 344–353.
                if (value.Length > 10)
                {
                    _license = value.Substring(0, 10);
                }
                else
                {
                    _license = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// VIN.
        /// Varchar:20.
        /// </summary>
        public string VIN
        {
            get
            {
                return _vIN;
            }
            set
            {
                // Field 25, columns 354–373. The width is 20, so a 17-character value is padded
                // with three spaces when trimming is off.
                if (value.Length > 20)
                {
                    _vIN = value.Substring(0, 20);
                }
                else
                {
                    _vIN = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// ModelYear.
        /// Varchar:4.
        /// </summary>
        public string ModelYear
        {
            get
            {
                return _modelYear;
            }
            set
            {
                // Field 26, columns 374–377; it is stored separately from VehYear at columns
                // 308–311.
                if (value.Length > 4)
                {
                    _modelYear = value.Substring(0, 4);
                }
                else
                {
                    _modelYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Make.
        /// Varchar:15.
        /// </summary>
        public string Make
        {
            get
            {
                return _make;
            }
            set
            {
                // Field 27, columns 378–392; it is separate from VehMake at columns 312–326.
                if (value.Length > 15)
                {
                    _make = value.Substring(0, 15);
                }
                else
                {
                    _make = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Model.
        /// Varchar:15.
        /// </summary>
        public string Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Field 28, columns 393–407; it is separate from VehModel at columns 327–341.
                if (value.Length > 15)
                {
                    _model = value.Substring(0, 15);
                }
                else
                {
                    _model = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// SerialNum.
        /// Varchar:20.
        /// </summary>
        public string SerialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                // Field 29, columns 408–427.
                if (value.Length > 20)
                {
                    _serialNum = value.Substring(0, 20);
                }
                else
                {
                    _serialNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// EstimatedLoss.
        /// Varchar:9.
        /// </summary>
        public string EstimatedLoss
        {
            get
            {
                return _estimatedLoss;
            }
            set
            {
                // Field 30, columns 428–436. The value is held as text of at most 9 characters, so
                // "1234567890" is cut to "123456789" with no rounding or numeric check.
                if (value.Length > 9)
                {
                    _estimatedLoss = value.Substring(0, 9);
                }
                else
                {
                    _estimatedLoss = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// CreatedDate.
        /// Varchar:8.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Field 31, columns 437–444; only the 8-character width is enforced.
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
        /// CreatedTime.
        /// Varchar:4.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // Field 32, columns 445–448.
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
        /// CreatedID.
        /// Varchar:7.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                // Field 33, columns 449–455.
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
        /// ModifiedDate.
        /// Varchar:8.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Field 34, columns 456–463.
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
        /// ModifiedTime.
        /// Varchar:4.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                // Field 35, columns 464–467.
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
        /// ModifiedID.
        /// Varchar:7.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                // Field 36, columns 468–474.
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
        /// Filler.
        /// Varchar:35.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Field 37, columns 475–509, the last slice. After a record of exactly 510
                // characters is parsed, the cursor moves to 511 and GetField marks it finished.
                if (value.Length > 35)
                {
                    _filler = value.Substring(0, 35);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 35);
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            // Marks the instance disposed; its fields hold only strings, numbers and flags, so
            // there is nothing else to release.
            Dispose(true);
            // Tells the runtime that this instance needs no finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This private Dispose(Boolean) method marks this instance as disposed.
        /// </summary>
        /// <param name="disposing">
        /// Determine if the method has been called directly or indirectly.
        /// </param>
        private void Dispose(bool disposing)
        {
            // A second call finds the flag already set and does nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Get the field name based on the field number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // This index order is the record order. It must match tFieldByName,
            // tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue case for case,
            // or reads and writes will shift fields.
            switch (fieldNumber)
            {
                case 0:
                    return "IncidentNum";

                case 1:
                    return "ExposureNum";

                case 2:
                    return "ComplexType";

                case 3:
                    return "ComplexTypeD";

                case 4:
                    return "MobileProperty";

                case 5:
                    return "MobilePropertyD";

                case 6:
                    return "FireOrigin";

                case 7:
                    return "FireOriginD";

                case 8:
                    return "EquipmentInvolved";

                case 9:
                    return "EquipmentInvolvedD";

                case 10:
                    return "FormOfHeat";

                case 11:
                    return "FormOfHeatD";

                case 12:
                    return "TypeOfMaterial";

                case 13:
                    return "TypeOfMaterialD";

                case 14:
                    return "FormOfMaterial";

                case 15:
                    return "FormOfMaterialD";

                case 16:
                    return "Extingishment";

                case 17:
                    return "ExtingishmentD";

                case 18:
                    return "LevelOfFireOrigin";

                case 19:
                    return "LevelOfFireOriginD";

                case 20:
                    return "VehYear";

                case 21:
                    return "VehMake";

                case 22:
                    return "VehModel";

                case 23:
                    return "RegState";

                case 24:
                    return "License";

                case 25:
                    return "VIN";

                case 26:
                    return "ModelYear";

                case 27:
                    return "Make";

                case 28:
                    return "Model";

                case 29:
                    return "SerialNum";

                case 30:
                    return "EstimatedLoss";

                case 31:
                    return "CreatedDate";

                case 32:
                    return "CreatedTime";

                case 33:
                    return "CreatedID";

                case 34:
                    return "ModifiedDate";

                case 35:
                    return "ModifiedTime";

                case 36:
                    return "ModifiedID";

                case 37:
                    return "Filler";

                default:
                    // Indexes outside 0–37 give an empty name rather than an exception.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Get the field number based on its name.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive: "vin" returns -1 and "VIN" returns 25. A null
            // name matches no case and also returns -1.
            switch (fieldName)
            {
                case "IncidentNum":
                    return 0;

                case "ExposureNum":
                    return 1;

                case "ComplexType":
                    return 2;

                case "ComplexTypeD":
                    return 3;

                case "MobileProperty":
                    return 4;

                case "MobilePropertyD":
                    return 5;

                case "FireOrigin":
                    return 6;

                case "FireOriginD":
                    return 7;

                case "EquipmentInvolved":
                    return 8;

                case "EquipmentInvolvedD":
                    return 9;

                case "FormOfHeat":
                    return 10;

                case "FormOfHeatD":
                    return 11;

                case "TypeOfMaterial":
                    return 12;

                case "TypeOfMaterialD":
                    return 13;

                case "FormOfMaterial":
                    return 14;

                case "FormOfMaterialD":
                    return 15;

                case "Extingishment":
                    return 16;

                case "ExtingishmentD":
                    return 17;

                case "LevelOfFireOrigin":
                    return 18;

                case "LevelOfFireOriginD":
                    return 19;

                case "VehYear":
                    return 20;

                case "VehMake":
                    return 21;

                case "VehModel":
                    return 22;

                case "RegState":
                    return 23;

                case "License":
                    return 24;

                case "VIN":
                    return 25;

                case "ModelYear":
                    return 26;

                case "Make":
                    return 27;

                case "Model":
                    return 28;

                case "SerialNum":
                    return 29;

                case "EstimatedLoss":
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

                case "Filler":
                    return 37;

                default:
                    // -1 is the only result outside 0–37, so callers can test for it before using
                    // the number as an index.
                    return -1;
            }
        }

        /// <summary>
        /// Get the field starting position in the fixed length record based on the field number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based start offsets. Each one equals the previous start plus the previous
            // field's width; for example, field 3 starts at 22 + 2 = 24 and field 17 at 246 + 1 =
            // 247. tRecBuffer does not read this table and relies on append order instead, so a
            // width change must also shift every later start here.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 20;

                case 2:
                    return 22;

                case 3:
                    return 24;

                case 4:
                    return 54;

                case 5:
                    return 56;

                case 6:
                    return 86;

                case 7:
                    return 88;

                case 8:
                    return 118;

                case 9:
                    return 120;

                case 10:
                    return 150;

                case 11:
                    return 152;

                case 12:
                    return 182;

                case 13:
                    return 184;

                case 14:
                    return 214;

                case 15:
                    return 216;

                case 16:
                    return 246;

                case 17:
                    return 247;

                case 18:
                    return 277;

                case 19:
                    return 278;

                case 20:
                    return 308;

                case 21:
                    return 312;

                case 22:
                    return 327;

                case 23:
                    return 342;

                case 24:
                    return 344;

                case 25:
                    return 354;

                case 26:
                    return 374;

                case 27:
                    return 378;

                case 28:
                    return 393;

                case 29:
                    return 408;

                case 30:
                    return 428;

                case 31:
                    return 437;

                case 32:
                    return 445;

                case 33:
                    return 449;

                case 34:
                    return 456;

                case 35:
                    return 464;

                case 36:
                    return 468;

                case 37:
                    return 475;

                default:
                    // Unknown indexes return 0, the same value as field 0, so this result alone
                    // does not reveal a bad index.
                    return 0;
            }
        }

        /// <summary>
        /// Get the field length in the fixed length record based on the field number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must equal the cut limits in the property setters. tRecBuffer uses them
            // to pad on read and to slice on write, and together they add up to 510, the fixed
            // record length.
            switch (fieldNumber)
            {
                case 0:
                    return 20;

                case 1:
                    return 2;

                case 2:
                    return 2;

                case 3:
                    return 30;

                case 4:
                    return 2;

                case 5:
                    return 30;

                case 6:
                    return 2;

                case 7:
                    return 30;

                case 8:
                    return 2;

                case 9:
                    return 30;

                case 10:
                    return 2;

                case 11:
                    return 30;

                case 12:
                    return 2;

                case 13:
                    return 30;

                case 14:
                    return 2;

                case 15:
                    return 30;

                case 16:
                    return 1;

                case 17:
                    return 30;

                case 18:
                    return 1;

                case 19:
                    return 30;

                case 20:
                    return 4;

                case 21:
                    return 15;

                case 22:
                    return 15;

                case 23:
                    return 2;

                case 24:
                    return 10;

                case 25:
                    return 20;

                case 26:
                    return 4;

                case 27:
                    return 15;

                case 28:
                    return 15;

                case 29:
                    return 20;

                case 30:
                    return 9;

                case 31:
                    return 8;

                case 32:
                    return 4;

                case 33:
                    return 7;

                case 34:
                    return 8;

                case 35:
                    return 4;

                case 36:
                    return 7;

                case 37:
                    return 35;

                default:
                    // Unknown indexes give width 0; GetField would treat 0 as "take the rest of
                    // the text", but the tRecBuffer loops only pass 0–37.
                    return 0;
            }
        }

        /// <summary>
        /// Get the field value based on the field number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads go through the public properties and return the stored value: full width if it
            // was set with trimming off, and possibly shorter if it was set with trimming on.
            switch (fieldNumber)
            {
                case 0:
                    return IncidentNum;

                case 1:
                    return ExposureNum;

                case 2:
                    return ComplexType;

                case 3:
                    return ComplexTypeD;

                case 4:
                    return MobileProperty;

                case 5:
                    return MobilePropertyD;

                case 6:
                    return FireOrigin;

                case 7:
                    return FireOriginD;

                case 8:
                    return EquipmentInvolved;

                case 9:
                    return EquipmentInvolvedD;

                case 10:
                    return FormOfHeat;

                case 11:
                    return FormOfHeatD;

                case 12:
                    return TypeOfMaterial;

                case 13:
                    return TypeOfMaterialD;

                case 14:
                    return FormOfMaterial;

                case 15:
                    return FormOfMaterialD;

                case 16:
                    return Extingishment;

                case 17:
                    return ExtingishmentD;

                case 18:
                    return LevelOfFireOrigin;

                case 19:
                    return LevelOfFireOriginD;

                case 20:
                    return VehYear;

                case 21:
                    return VehMake;

                case 22:
                    return VehModel;

                case 23:
                    return RegState;

                case 24:
                    return License;

                case 25:
                    return VIN;

                case 26:
                    return ModelYear;

                case 27:
                    return Make;

                case 28:
                    return Model;

                case 29:
                    return SerialNum;

                case 30:
                    return EstimatedLoss;

                case 31:
                    return CreatedDate;

                case 32:
                    return CreatedTime;

                case 33:
                    return CreatedID;

                case 34:
                    return ModifiedDate;

                case 35:
                    return ModifiedTime;

                case 36:
                    return ModifiedID;

                case 37:
                    return Filler;

                default:
                    // Indexes outside 0–37 return an empty string.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set the field value based on the field number.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes go through the property setters, so each value is cut, padded or trimmed
            // exactly as if assigned directly. A null fieldValue throws at the setter's Length
            // check.
            switch (fieldNumber)
            {
                case 0:
                    IncidentNum = (fieldValue);
                    break;

                case 1:
                    ExposureNum = (fieldValue);
                    break;

                case 2:
                    ComplexType = (fieldValue);
                    break;

                case 3:
                    ComplexTypeD = (fieldValue);
                    break;

                case 4:
                    MobileProperty = (fieldValue);
                    break;

                case 5:
                    MobilePropertyD = (fieldValue);
                    break;

                case 6:
                    FireOrigin = (fieldValue);
                    break;

                case 7:
                    FireOriginD = (fieldValue);
                    break;

                case 8:
                    EquipmentInvolved = (fieldValue);
                    break;

                case 9:
                    EquipmentInvolvedD = (fieldValue);
                    break;

                case 10:
                    FormOfHeat = (fieldValue);
                    break;

                case 11:
                    FormOfHeatD = (fieldValue);
                    break;

                case 12:
                    TypeOfMaterial = (fieldValue);
                    break;

                case 13:
                    TypeOfMaterialD = (fieldValue);
                    break;

                case 14:
                    FormOfMaterial = (fieldValue);
                    break;

                case 15:
                    FormOfMaterialD = (fieldValue);
                    break;

                case 16:
                    Extingishment = (fieldValue);
                    break;

                case 17:
                    ExtingishmentD = (fieldValue);
                    break;

                case 18:
                    LevelOfFireOrigin = (fieldValue);
                    break;

                case 19:
                    LevelOfFireOriginD = (fieldValue);
                    break;

                case 20:
                    VehYear = (fieldValue);
                    break;

                case 21:
                    VehMake = (fieldValue);
                    break;

                case 22:
                    VehModel = (fieldValue);
                    break;

                case 23:
                    RegState = (fieldValue);
                    break;

                case 24:
                    License = (fieldValue);
                    break;

                case 25:
                    VIN = (fieldValue);
                    break;

                case 26:
                    ModelYear = (fieldValue);
                    break;

                case 27:
                    Make = (fieldValue);
                    break;

                case 28:
                    Model = (fieldValue);
                    break;

                case 29:
                    SerialNum = (fieldValue);
                    break;

                case 30:
                    EstimatedLoss = (fieldValue);
                    break;

                case 31:
                    CreatedDate = (fieldValue);
                    break;

                case 32:
                    CreatedTime = (fieldValue);
                    break;

                case 33:
                    CreatedID = (fieldValue);
                    break;

                case 34:
                    ModifiedDate = (fieldValue);
                    break;

                case 35:
                    ModifiedTime = (fieldValue);
                    break;

                case 36:
                    ModifiedID = (fieldValue);
                    break;

                case 37:
                    Filler = (fieldValue);
                    break;

                default:
                    // Indexes outside 0–37 are ignored without error.
                    break;
            }
        }

        /// <summary>
        /// Reset all fields.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set from an empty string. With trimming off, fields then hold spaces
            // of their width; with trimming on, they hold empty strings. Reading tRecBuffer gives
            // 510 spaces either way.
            for (short i = 0; i <= (tFieldCount -1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone another Complex object.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name only, without namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by reading the source's record string through reflection and
                        // parsing it here. The copied values pass through this instance's setters
                        // under this instance's AutoTrimFields, not the source's.
                        tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record: an empty buffer makes
                        // GetField fail at once, so every field is set from an empty string.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears this record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy, including one from the reflection call, also
                // leaves this record cleared instead of being passed on.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Used only for values within the width. Trim removes leading as well as trailing
        /// whitespace, so "  7" becomes "7" with trimming on. With trimming off, the value is only
        /// right-padded, so "7" in a width-2 field becomes "7 ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (AutoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of each build; otherwise the new fields would be
        /// appended after the previous record's text.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to at least that width, and zero or a negative width
        /// appends it unchanged. PadRight never shortens, so a piece longer than the width is
        /// appended whole.
        /// </summary>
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

        /// <summary>
        /// GetField positions are one-based, so reading starts at 1; a value of 0 or less means no
        /// more slices.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. With a positive width it takes that many
        /// characters; for example, cursor 21 with width 2 reads Substring(20, 2) and moves the
        /// cursor to 23. A zero or negative width takes all remaining text.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                // Once the cursor is -1, each later call returns an empty string without touching
                // the text.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching the end retires the cursor: reading a 510-character record to
                        // its last column leaves it at 511, which becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and retires the cursor, so
                        // nothing is read after this slice.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end throws ArgumentOutOfRangeException, and a null
                // record throws NullReferenceException. The catch retires the cursor, so this
                // field and all later ones come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Pads a short build with spaces to exactly smallestLength, and returns a build at or
        /// above that length as it is, never cut. Example: a 300-character build with 510 requested
        /// becomes those 300 characters plus 210 spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the text is exactly smallestLength characters long, so
                    // Substring keeps all of it.
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
        
        #endregion
    }
}
