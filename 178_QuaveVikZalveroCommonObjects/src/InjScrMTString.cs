/*
 * Converts a 20-field fixed-width injury record to and from a single 44-character string. Each
 * field has a zero-based index, and switch tables map that index to the field's name, zero-based
 * offset, width and property. Reading tRecBuffer pads every property to its width and joins the
 * results in index order. Assigning tRecBuffer resets a one-based cursor and lets GetField cut
 * consecutive slices, and each slice goes through the same property setter a direct assignment
 * would use. Those setters cut overlong values and otherwise pad or trim them according to
 * AutoTrimFields. The build and split buffers are reset at the start of each conversion.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    ///     DCM.EXE generated code for file: InjScrMTString
    /// </summary>
    [Serializable]
    public class InjScrMTString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Number of indexed fields. Every loop in the class covers indexes 0 to 19, which matches
        /// the cases in the switch tables.
        /// </summary>
        private readonly int _fieldCount = 20;

        /// <summary>
        /// Minimum length of a built record. It is the total of the 20 widths:
        /// 8+4+4+4+2+2+1+1+1+1+1+1+1+2+1+2+2+2+2+2 = 44.
        /// </summary>
        private readonly short _fixedRecordLength = 44;
        /// <summary>
        /// Chooses how GetAutoTrimmedField treats values that fit their field: trimmed when true,
        /// right-padded when false.
        /// </summary>
        private bool _autoTrimFields;
        private bool _disposed;
        /// <summary>
        /// Builds up the record during a tRecBuffer read. PrepAddToRecord empties it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Holds the input of the current tRecBuffer assignment. GetField slices it.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based read position in _recordToSplit. The value -1 stops all further reads, and
        /// each later GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;


        /// <summary>
        /// Properties start as empty strings. They become padded only when assigned, or in the
        /// output of a tRecBuffer read.
        /// </summary>
        public InjScrMTString()
        {
        }


        /// <summary>
        /// Changing this flag sends the current record through a build and re-split, so every
        /// stored value is rewritten in the new form.
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                // The flag is set first because the re-split's setters consult it through
                // GetAutoTrimmedField. Example: with trimming switched on, a SeatingPosition of "3
                // " is built as "3 ", re-split and stored as "3". Switching it off stores "3 "
                // again.
                _autoTrimFields = value;

                //'Make sure any existing values are rebuilt accordingly
                tRecBuffer = tRecBuffer;
            }
        }


        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// The complete record as one string. Getting it composes the record from the properties,
        /// and setting it decomposes a string into them. Because each setter keeps values within
        /// their widths, a get followed by a set of the same string keeps every field unchanged.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Starts each read from an empty buffer so results from earlier reads are not
                // repeated.
                PrepAddToRecord();

                // Appending in index order places each field at the offset listed in
                // tFieldStartPosition.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    //'Only add whole fields since otherwise you could get "overlapping" fields which aren't supported by DCM-generated code

                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its width here. AddToRecord receives -1 and appends
                        // the value as given. Example: an EMSnotifiedTime of "915" becomes "915 "
                        // and occupies offsets 8-11.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Only a build shorter than 44 characters is padded. Since each piece is padded to
                // its full width, a normal build is already exactly 44 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character of the new input. Skipping this step
                // would resume from the last split's position.
                PrepGetField(value);

                // The cursor only moves forward, so index order is what assigns each slice to the
                // right field.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    //'Only extract whole fields since otherwise you could get "overlapping" fields which aren't supported by DCM-generated code

                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes a slice the field's width long and passes it to that field's
                        // setter. Example: a 20-character input fills fields 0 to 3 (8+4+4+4), the
                        // cursor becomes 21, which passes the end, and fields 4 to 19 are set from
                        // empty strings. A 21-character input also fills fields 0 to 3, but field
                        // 4 needs two characters where only one is left, so the read fails and
                        // field 4 and everything after it become empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        #region FieldBuffer


        //'8	DeceasedDate	Deceased Date (Or 'Beep Beep Beep')	InjuryScreenMT Table*


        private string _deceasedDate = string.Empty;

        /// <summary>
        /// Eight-character field at offset 0. An input of "ABCDEFGHIJ" is stored as "ABCDEFGH". An
        /// input that fits is padded or trimmed by GetAutoTrimmedField.
        /// </summary>
        public string DeceasedDate
        {
            get => _deceasedDate;
            set
            {
                // Reading Length on a null value throws a NullReferenceException. Every property
                // setter in the class shares this behaviour.
                if (value.Length > 8)
                {
                    _deceasedDate = value.Substring(0, 8);
                }
                else
                {
                    _deceasedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        //'4	EMSnotifiedTime	EMS Notified Time


        private string _eMSnotifiedTime = string.Empty;

        /// <summary>
        /// Four-character field at offset 8. With trimming off, "12" is stored as "12  "; with it
        /// on, "12  " is stored as "12".
        /// </summary>
        public string EMSnotifiedTime
        {
            get => _eMSnotifiedTime;
            set
            {
                if (value.Length > 4)
                {
                    _eMSnotifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _eMSnotifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        //'4	EMSarrivedTime	EMS Arrived Time


        private string _eMSarrivedTime = string.Empty;

        /// <summary>
        /// Four characters at offset 12, handled like the other four-character fields.
        /// </summary>
        public string EMSarrivedTime
        {
            get => _eMSarrivedTime;
            set
            {
                if (value.Length > 4)
                {
                    _eMSarrivedTime = value.Substring(0, 4);
                }
                else
                {
                    _eMSarrivedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        //'4	EMShospitalTime	EMS Hospital Time


        private string _eMShospitalTime = string.Empty;

        /// <summary>
        /// Four characters at offset 16. It is the last of the three four-character fields, ending
        /// at offset 19.
        /// </summary>
        public string EMShospitalTime
        {
            get => _eMShospitalTime;
            set
            {
                if (value.Length > 4)
                {
                    _eMShospitalTime = value.Substring(0, 4);
                }
                else
                {
                    _eMShospitalTime = GetAutoTrimmedField(value, 4);
                }
            }
        }


        //'2	SeatingPosition	Seating


        private string _seatingPosition = string.Empty;

        public string SeatingPosition
        {
            get => _seatingPosition;
            set
            {
                if (value.Length > 2)
                {
                    _seatingPosition = value.Substring(0, 2);
                }
                else
                {
                    _seatingPosition = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	OccupantProtection	Occupant


        private string _occupantProtection = string.Empty;

        public string OccupantProtection
        {
            get => _occupantProtection;
            set
            {
                if (value.Length > 2)
                {
                    _occupantProtection = value.Substring(0, 2);
                }
                else
                {
                    _occupantProtection = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'1	AirBagDeployed	Airbag Deployed


        private string _airBagDeployed = string.Empty;

        /// <summary>
        /// One-character field at offset 24. Any longer value keeps only its first character.
        /// </summary>
        public string AirBagDeployed
        {
            get => _airBagDeployed;
            set
            {
                if (value.Length > 1)
                {
                    _airBagDeployed = value.Substring(0, 1);
                }
                else
                {
                    _airBagDeployed = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	Ejection	Ejection

        //'Form bubble will be blank or one of the following values: "", "T", "P", or "U"

        private string _ejection = string.Empty;

        /// <summary>
        /// One character at offset 25. With trimming off an empty value becomes " ", and with it on
        /// it stays empty.
        /// </summary>
        public string Ejection
        {
            get => _ejection;
            set
            {
                if (value.Length > 1)
                {
                    _ejection = value.Substring(0, 1);
                }
                else
                {
                    _ejection = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	TrappedExtrication	Extrication


        private string _trappedExtrication = string.Empty;

        public string TrappedExtrication
        {
            get => _trappedExtrication;
            set
            {
                if (value.Length > 1)
                {
                    _trappedExtrication = value.Substring(0, 1);
                }
                else
                {
                    _trappedExtrication = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	InjuryClassification	Injury Classification


        private string _injuryClassification = string.Empty;

        public string InjuryClassification
        {
            get => _injuryClassification;
            set
            {
                if (value.Length > 1)
                {
                    _injuryClassification = value.Substring(0, 1);
                }
                else
                {
                    _injuryClassification = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	InjuredTrasportation	Injured Transported


        private string _injuredTrasportation = string.Empty;

        public string InjuredTrasportation
        {
            get => _injuredTrasportation;
            set
            {
                if (value.Length > 1)
                {
                    _injuredTrasportation = value.Substring(0, 1);
                }
                else
                {
                    _injuredTrasportation = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	AlcoholorDrug


        private string _alcoholorDrug = string.Empty;

        public string AlcoholorDrug
        {
            get => _alcoholorDrug;
            set
            {
                if (value.Length > 1)
                {
                    _alcoholorDrug = value.Substring(0, 1);
                }
                else
                {
                    _alcoholorDrug = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	PedestrianHeading	Pedestrian Heading




        private string _pedestrianHeading = string.Empty;

        public string PedestrianHeading
        {
            get => _pedestrianHeading;
            set
            {
                if (value.Length > 1)
                {
                    _pedestrianHeading = value.Substring(0, 1);
                }
                else
                {
                    _pedestrianHeading = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'2	PedestrianAction	Pedestrian Action


        private string _pedestrianAction = string.Empty;

        /// <summary>
        /// Two characters at offset 31. It sits between two one-character fields, so it shifts
        /// every later offset by two.
        /// </summary>
        public string PedestrianAction
        {
            get => _pedestrianAction;
            set
            {
                if (value.Length > 2)
                {
                    _pedestrianAction = value.Substring(0, 2);
                }
                else
                {
                    _pedestrianAction = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'1	BACtest	BAC Test




        private string _bACtest = string.Empty;

        public string BACtest
        {
            get => _bACtest;
            set
            {
                if (value.Length > 1)
                {
                    _bACtest = value.Substring(0, 1);
                }
                else
                {
                    _bACtest = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'2	EjectionPath	Ejection Path




        private string _ejectionPath = string.Empty;

        public string EjectionPath
        {
            get => _ejectionPath;
            set
            {
                if (value.Length > 2)
                {
                    _ejectionPath = value.Substring(0, 2);
                }
                else
                {
                    _ejectionPath = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	MethodOfAlcohol	Method of Alcohol




        private string _methodOfAlcohol = string.Empty;

        public string MethodOfAlcohol
        {
            get => _methodOfAlcohol;
            set
            {
                if (value.Length > 2)
                {
                    _methodOfAlcohol = value.Substring(0, 2);
                }
                else
                {
                    _methodOfAlcohol = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	RoadwaySurfaceType	Roadway Surface Type




        private string _roadwaySurfaceType = string.Empty;

        public string RoadwaySurfaceType
        {
            get => _roadwaySurfaceType;
            set
            {
                if (value.Length > 2)
                {
                    _roadwaySurfaceType = value.Substring(0, 2);
                }
                else
                {
                    _roadwaySurfaceType = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	DriverLicStatus	Driver's License Status




        private string _driverLicStatus = string.Empty;

        public string DriverLicStatus
        {
            get => _driverLicStatus;
            set
            {
                if (value.Length > 2)
                {
                    _driverLicStatus = value.Substring(0, 2);
                }
                else
                {
                    _driverLicStatus = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	RestrictionCompliance	Restriction Compliance




        private string _restrictionCompliance = string.Empty;

        /// <summary>
        /// Last field, two characters at offset 42. It ends exactly at the record's fixed length of
        /// 44.
        /// </summary>
        public string RestrictionCompliance
        {
            get => _restrictionCompliance;
            set
            {
                if (value.Length > 2)
                {
                    _restrictionCompliance = value.Substring(0, 2);
                }
                else
                {
                    _restrictionCompliance = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion FieldBuffer

        /// <summary>
        /// Runs Dispose(true) and suppresses finalization. Only managed strings, flags and numbers
        /// are held.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Records disposal on the first call and does nothing on later calls, whatever the
        /// disposing argument is.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns the field name for an index from 0 to 19, or an empty string for any other
        /// index.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DeceasedDate";

                case 1:
                    return "EMSnotifiedTime";

                case 2:
                    return "EMSarrivedTime";

                case 3:
                    return "EMShospitalTime";

                case 4:
                    return "SeatingPosition";

                case 5:
                    return "OccupantProtection";

                case 6:
                    return "AirBagDeployed";

                case 7:
                    return "Ejection";

                case 8:
                    return "TrappedExtrication";

                case 9:
                    return "InjuryClassification";

                case 10:
                    return "InjuredTrasportation";

                case 11:
                    return "AlcoholorDrug";

                case 12:
                    return "PedestrianHeading";

                case 13:
                    return "PedestrianAction";

                case 14:
                    return "BACtest";

                case 15:
                    return "EjectionPath";

                case 16:
                    return "MethodOfAlcohol";

                case 17:
                    return "RoadwaySurfaceType";

                case 18:
                    return "DriverLicStatus";

                case 19:
                    return "RestrictionCompliance";

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Looks up an index by exact, case-sensitive name. An unrecognised name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeceasedDate":
                    return 0;

                case "EMSnotifiedTime":
                    return 1;

                case "EMSarrivedTime":
                    return 2;

                case "EMShospitalTime":
                    return 3;

                case "SeatingPosition":
                    return 4;

                case "OccupantProtection":
                    return 5;

                case "AirBagDeployed":
                    return 6;

                case "Ejection":
                    return 7;

                case "TrappedExtrication":
                    return 8;

                case "InjuryClassification":
                    return 9;

                case "InjuredTrasportation":
                    return 10;

                case "AlcoholorDrug":
                    return 11;

                case "PedestrianHeading":
                    return 12;

                case "PedestrianAction":
                    return 13;

                case "BACtest":
                    return 14;

                case "EjectionPath":
                    return 15;

                case "MethodOfAlcohol":
                    return 16;

                case "RoadwaySurfaceType":
                    return 17;

                case "DriverLicStatus":
                    return 18;

                case "RestrictionCompliance":
                    return 19;

                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based start of each field. Each entry is the previous start plus the previous
        /// width; for example, field 14 starts at 31 + 2 = 33. The tRecBuffer setter ignores these
        /// values and counts with its own cursor, so the offsets are only correct while they agree
        /// with tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 8;

                case 2:
                    return 12;

                case 3:
                    return 16;

                case 4:
                    return 20;

                case 5:
                    return 22;

                case 6:
                    return 24;

                case 7:
                    return 25;

                case 8:
                    return 26;

                case 9:
                    return 27;

                case 10:
                    return 28;

                case 11:
                    return 29;

                case 12:
                    return 30;

                case 13:
                    return 31;

                case 14:
                    return 33;

                case 15:
                    return 34;

                case 16:
                    return 36;

                case 17:
                    return 38;

                case 18:
                    return 40;

                case 19:
                    return 42;

                // Any other index reports offset 0, which cannot be told apart from field 0.
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Width of each field. The same number pads the field on build, sizes its slice on split,
        /// and caps its property setter.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;

                case 1:
                    return 4;

                case 2:
                    return 4;

                case 3:
                    return 4;

                case 4:
                    return 2;

                case 5:
                    return 2;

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
                    return 2;

                case 14:
                    return 1;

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

                // Any other index reports width 0.
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Returns the property value for an index while building the record, or an empty string
        /// for an index outside 0 to 19.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DeceasedDate;

                case 1:
                    return EMSnotifiedTime;

                case 2:
                    return EMSarrivedTime;

                case 3:
                    return EMShospitalTime;

                case 4:
                    return SeatingPosition;

                case 5:
                    return OccupantProtection;

                case 6:
                    return AirBagDeployed;

                case 7:
                    return Ejection;

                case 8:
                    return TrappedExtrication;

                case 9:
                    return InjuryClassification;

                case 10:
                    return InjuredTrasportation;

                case 11:
                    return AlcoholorDrug;

                case 12:
                    return PedestrianHeading;

                case 13:
                    return PedestrianAction;

                case 14:
                    return BACtest;

                case 15:
                    return EjectionPath;

                case 16:
                    return MethodOfAlcohol;

                case 17:
                    return RoadwaySurfaceType;

                case 18:
                    return DriverLicStatus;

                case 19:
                    return RestrictionCompliance;

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Assigns through the property for an index, so split values get the same cut, pad or trim
        /// as direct assignments. An index outside 0 to 19 changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DeceasedDate = fieldValue;
                    break;

                case 1:
                    EMSnotifiedTime = fieldValue;
                    break;

                case 2:
                    EMSarrivedTime = fieldValue;
                    break;

                case 3:
                    EMShospitalTime = fieldValue;
                    break;

                case 4:
                    SeatingPosition = fieldValue;
                    break;

                case 5:
                    OccupantProtection = fieldValue;
                    break;

                case 6:
                    AirBagDeployed = fieldValue;
                    break;

                case 7:
                    Ejection = fieldValue;
                    break;

                case 8:
                    TrappedExtrication = fieldValue;
                    break;

                case 9:
                    InjuryClassification = fieldValue;
                    break;

                case 10:
                    InjuredTrasportation = fieldValue;
                    break;

                case 11:
                    AlcoholorDrug = fieldValue;
                    break;

                case 12:
                    PedestrianHeading = fieldValue;
                    break;

                case 13:
                    PedestrianAction = fieldValue;
                    break;

                case 14:
                    BACtest = fieldValue;
                    break;

                case 15:
                    EjectionPath = fieldValue;
                    break;

                case 16:
                    MethodOfAlcohol = fieldValue;
                    break;

                case 17:
                    RoadwaySurfaceType = fieldValue;
                    break;

                case 18:
                    DriverLicStatus = fieldValue;
                    break;

                case 19:
                    RestrictionCompliance = fieldValue;
                    break;
            }
        }

        /// <summary>
        ///     Set all fields in the DB record to System.String.Empty
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // Each setter receives an empty string. With trimming off, fields become spaces of
                // their widths; with it on, they become empty. Either way the next tRecBuffer read
                // yields 44 spaces.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        ///     Clone an object INTO this object
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Every failure inside this block ends in the catch and clears the record. This
            // includes an exception from reflection or from the source's getter.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared. A same-named type from another
                    // namespace passes, and its tRecBuffer read then fails through this type's
                    // PropertyInfo and lands in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // use reflection to grab tRecBuffer
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty input fails at the first slice, so every field is set from an
                        // empty string, the same outcome as tClearRec.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record in the same way as a source of a different
                    // type.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Clears the record in the same way as the branches above.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Only called once a value is known to fit its width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Removes whitespace at both ends, so the stored value can be shorter than its
                // width. For example, " 7" becomes "7".
                return fieldValue.Trim();
            }

            // Right-pads to the width. For example, "7" in a two-character field becomes "7 ", and
            // a value that already fills the width is unchanged.
            return fieldValue.PadRight(fieldLength);
        }


        private void PrepAddToRecord()
        {
            // Must precede the first AddToRecord call of a build, or earlier output would remain
            // in front.
            _recordToBuild = string.Empty;
        }


        /// <summary>
        ///     Append a text buffer and append the variable portion
        ///     Fixed portions will be padded
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads here but does not cut longer text. tRecBuffer passes -1 and
            // pads the value itself before calling.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }


        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor counts from 1. GetField converts it with "- 1" for Substring.
            _nextStartField = 1;
        }


        /// <summary>
        ///     If fieldLength is not greater than 0, collect the string starting from the next field
        ///     Otherwise, collect a fixed portion of the string
        /// </summary>
        private string GetField(short fieldLength)
        {
            var retrievedField = string.Empty;

            try
            {
                // A cursor of -1 skips reading, and the empty initial value is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //'Collect the fixed portion
                        retrievedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Moves past the slice just read. After field 19 of a 44-character record,
                        // the cursor is 45.
                        _nextStartField += fieldLength;

                        // Past the end of the input, the cursor becomes -1, so later fields are
                        // not read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //'Collect the variable portion
                        retrievedField = _recordToSplit.Substring(_nextStartField - 1);

                        // The remainder has been consumed, so any field after a variable portion
                        // gets nothing.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when Substring throws because too few characters remain or the input is
                // null. The current field and all later ones come back empty.
                _nextStartField = -1;

                return string.Empty;
            }

            return retrievedField;
        }

        /// <summary>
        /// Ensures the result is at least smallestLength characters long. A longer build is
        /// returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;

            // With smallestLength 44, a 30-character build enters this branch and a 44-character
            // build skips it.
            if (_recordToBuild.Length < smallestLength)
            {
                //'Pad buffer if it's too small
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters, so the Substring
                    // returns the whole padded string. Example: a 30-character build gains 14
                    // spaces.
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                //'Buffer already meets/exceeds minimum length
                record = _recordToBuild;
            }

            // The result is the built record, or that record padded up to smallestLength.
            return record;
        }
    }
}
