/*
 * Models one fixed-width text record of 53 fields and converts between its field properties and a
 * single string. Each field property caps its value at a per-field width, then either pads it to
 * that width or trims it, depending on AutoTrimFields. Reading tRecBuffer walks fields 0–52
 * through the index switches (tFieldName, tFieldLength, tGetFieldValue), pads each fixed field and
 * joins them in index order, with VarPortion appended unpadded after offset 490. Writing
 * tRecBuffer cuts a string back into fields by the same widths, through PrepGetField and then
 * repeated GetField calls. The index switches must agree with each other and with the property
 * caps, because tRecBuffer, tClearRec and tClone all work through them.
 */
#pragma warning disable 1591, 1573, 1712, 108

namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Linq;

    /// <summary>
    /// 5_7a RECORD OBJECT CLASS
    /// Date Created: 3/6/2013
    /// Time Created: 5:46:52 PM
    /// .
    /// </summary>
    [Serializable]
    public class N5_7a : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose so that later Dispose calls return early; the class holds nothing else to
        /// release.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, property setters store the Trim() result of values within the width; when
        /// false they store values right-padded to the width. It starts false, so setters pad by
        /// default.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being parsed by the tRecBuffer setter; PrepGetField stores it and each
        /// GetField call takes the next slice from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit for the next GetField call. A value of -1
        /// means the record is used up or a slice failed, and from then on every GetField returns
        /// an empty string until PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the record as the tRecBuffer getter builds it; PrepAddToRecord empties it and
        /// AddToRecord appends to it. A get must therefore run from start to finish before another
        /// build starts on the same object.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Getter and Setter for Auto Trip Fields property. When enabled the GetRecord() method will use
        /// the current value of the field instead of its maximum length.
        /// </summary>
        /// <value>The boolean indicator of whether or not to auto trim fields is enabled or disabled.</value>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                _autoTrimFields = value;
                // This self-assignment changes data: the getter turns every field into the
                // fixed-width string, and the setter parses it back, so each value passes through
                // its property setter again under the new mode. Turning the flag on trims every
                // stored value (a DeptState of "A " becomes "A"); turning it off pads them again
                // ("A" becomes "A "). VarPortion is neither trimmed nor padded and comes back
                // unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Field count property.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                // Always 53, which covers field indexes 0 through 52 in the switch methods; the
                // tRecBuffer loops run from 0 to tFieldCount - 1.
                return _fieldCount;
            }
        }

        /// <summary>
        /// Record length property.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                // Always 490, the total of all fixed widths: Filler starts at 328 and is 162 wide,
                // so it ends at 489. The tRecBuffer getter passes this to GetRecord as the minimum
                // output length.
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Getter and Setter for the entire record buffer.
        /// </summary>
        /// <value>The entire formatted record.</value>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so that text from an earlier get is not carried into
                // this one.
                PrepAddToRecord();

                // Fields are appended in index order, and that order puts each field at the offset
                // tFieldStartPosition reports: DeptState at 0–1, DeptFDID at 2–6, IncidentNum at
                // 7–26, and so on up to Filler at 328–489.
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    // Every field except VarPortion is padded to its width. The property setters
                    // never store more than the width, so each fixed field adds exactly
                    // tFieldLength characters, and the fixed part always totals 490.
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // The -1 tells AddToRecord to append the text as given, because the
                        // padding is already applied on this line. For example, a DeptState of "A"
                        // is appended as "A " and fills offsets 0–1.
                        AddToRecord(tGetFieldValue(counter).PadRight(Convert.ToInt32(tFieldLength(counter))), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // VarPortion is appended as it is, after offset 490, so the result is 490
                        // characters plus the length of VarPortion; tFieldLength(52) is not used
                        // here.
                        AddToRecord(tGetFieldValue(counter), -1); // skip padding this field
                    }
                }

                // The 490 fixed characters are always present, so the build is never shorter than
                // tFixedRecLen. GetRecord therefore returns it as built, including any VarPortion
                // text past offset 490.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Stores the incoming string and resets the read position to 1, so parsing starts
                // at its first character.
                PrepGetField(value);
                // Fields are read in the same index order the getter writes them, so each GetField
                // call takes the next tFieldLength characters. Each slice then goes through its
                // property setter, which pads or trims it according to AutoTrimFields.
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // If the string is too short for a field, that field and every later field
                        // get an empty string. For example, a 10-character string fills DeptState
                        // (positions 1–2) and DeptFDID (3–7); IncidentNum then needs 20 characters
                        // from position 8, the slice fails, and IncidentNum through VarPortion are
                        // all set to empty.
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // A length of -1 takes everything after the 490 fixed characters. A string
                        // of exactly 490 characters has already used up the record, so VarPortion
                        // becomes empty; a 495-character string gives VarPortion its last 5
                        // characters.
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Dept_State property.
        /// </summary>
        public string DeptState
        {
            get
            {
                return _deptState;
            }

            set
            {
                // A value longer than the 2-character width is cut to its first 2 characters and
                // is not trimmed, even when AutoTrimFields is on: "ABC" becomes "AB" and " AB"
                // becomes " A". A null value throws when value.Length is read, and the same holds
                // for every capped setter below.
                if (value.Length > 2)
                {
                    _deptState = value.Substring(0, 2);
                }
                else
                {
                    // A value at or under the width goes through GetAutoTrimmedField: with
                    // auto-trim off "A" is stored as "A ", and with it on " A" is stored as "A".
                    // Field 0, offsets 0–1 of tRecBuffer.
                    _deptState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Dept_FDID property.
        /// </summary>
        public string DeptFDID
        {
            get
            {
                return _deptFDID;
            }

            set
            {
                // Field 1, offsets 2–6, width 5. For example, "1234567" is stored as "12345", and
                // "123" becomes "123  " unless auto-trim is on.
                if (value.Length > 5)
                {
                    _deptFDID = value.Substring(0, 5);
                }
                else
                {
                    _deptFDID = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Incident_Num property.
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return _incidentNum;
            }

            set
            {
                // Field 2, offsets 7–26, width 20, the widest field before offset 116. A
                // 25-character value keeps only its first 20 characters.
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
        /// Gets or sets the N5_7a object's Exposure property.
        /// </summary>
        public string Exposure
        {
            get
            {
                return _exposure;
            }

            set
            {
                // Field 3, offsets 27–29, width 3; "7" is stored as "7  " with auto-trim off.
                if (value.Length > 3)
                {
                    _exposure = value.Substring(0, 3);
                }
                else
                {
                    _exposure = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Released_From property.
        /// </summary>
        public string ReleasedFrom
        {
            get
            {
                return _releasedFrom;
            }

            set
            {
                // Field 4, offsets 30–31, width 2.
                if (value.Length > 2)
                {
                    _releasedFrom = value.Substring(0, 2);
                }
                else
                {
                    _releasedFrom = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Story property.
        /// </summary>
        public string Story
        {
            get
            {
                return _story;
            }

            set
            {
                // Field 5, offsets 32–34, width 3; a 4-character value loses its last character.
                if (value.Length > 3)
                {
                    _story = value.Substring(0, 3);
                }
                else
                {
                    _story = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Pop_Density property.
        /// </summary>
        public string PopDensity
        {
            get
            {
                return _popDensity;
            }

            set
            {
                // Field 6, offsets 35–36, width 2.
                if (value.Length > 2)
                {
                    _popDensity = value.Substring(0, 2);
                }
                else
                {
                    _popDensity = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Area_Affected_M property.
        /// </summary>
        public string AreaAffectedM
        {
            get
            {
                return _areaAffectedM;
            }

            set
            {
                // Field 7, offsets 37–40, width 4. It is paired in the layout with AreaAffectedU,
                // which follows directly at 41.
                if (value.Length > 4)
                {
                    _areaAffectedM = value.Substring(0, 4);
                }
                else
                {
                    _areaAffectedM = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Area_Affected_U property.
        /// </summary>
        public string AreaAffectedU
        {
            get
            {
                return _areaAffectedU;
            }

            set
            {
                // Field 8, offsets 41–42, width 2.
                if (value.Length > 2)
                {
                    _areaAffectedU = value.Substring(0, 2);
                }
                else
                {
                    _areaAffectedU = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Area_Evacuated_M property.
        /// </summary>
        public string AreaEvacuatedM
        {
            get
            {
                return _areaEvacuatedM;
            }

            set
            {
                // Field 9, offsets 43–46, width 4.
                if (value.Length > 4)
                {
                    _areaEvacuatedM = value.Substring(0, 4);
                }
                else
                {
                    _areaEvacuatedM = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Area_Evacuated_U property.
        /// </summary>
        public string AreaEvacuatedU
        {
            get
            {
                return _areaEvacuatedU;
            }

            set
            {
                // Field 10, offsets 47–48, width 2.
                if (value.Length > 2)
                {
                    _areaEvacuatedU = value.Substring(0, 2);
                }
                else
                {
                    _areaEvacuatedU = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's People_Evac property.
        /// </summary>
        public string PeopleEvac
        {
            get
            {
                return _peopleEvac;
            }

            set
            {
                // Field 11, offsets 49–54, width 6; "1234567" is stored as "123456".
                if (value.Length > 6)
                {
                    _peopleEvac = value.Substring(0, 6);
                }
                else
                {
                    _peopleEvac = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Buildings_Evac property.
        /// </summary>
        public string BuildingsEvac
        {
            get
            {
                return _buildingsEvac;
            }

            set
            {
                // Field 12, offsets 55–58, width 4.
                if (value.Length > 4)
                {
                    _buildingsEvac = value.Substring(0, 4);
                }
                else
                {
                    _buildingsEvac = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Temperature property.
        /// </summary>
        public string Temperature
        {
            get
            {
                return _temperature;
            }

            set
            {
                // Field 13, offsets 59–62, width 4. The value is stored and cut as text with no
                // numeric check, so "-12.5" becomes "-12.".
                if (value.Length > 4)
                {
                    _temperature = value.Substring(0, 4);
                }
                else
                {
                    _temperature = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Action_1 property.
        /// </summary>
        public string Action1
        {
            get
            {
                return _action1;
            }

            set
            {
                // Field 14, offsets 63–65, width 3, the first of three Action fields in
                // consecutive 3-character slots.
                if (value.Length > 3)
                {
                    _action1 = value.Substring(0, 3);
                }
                else
                {
                    _action1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Action_2 property.
        /// </summary>
        public string Action2
        {
            get
            {
                return _action2;
            }

            set
            {
                // Field 15, offsets 66–68, width 3.
                if (value.Length > 3)
                {
                    _action2 = value.Substring(0, 3);
                }
                else
                {
                    _action2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Action_3 property.
        /// </summary>
        public string Action3
        {
            get
            {
                return _action3;
            }

            set
            {
                // Field 16, offsets 69–71, width 3.
                if (value.Length > 3)
                {
                    _action3 = value.Substring(0, 3);
                }
                else
                {
                    _action3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Occurred_First property.
        /// </summary>
        public string OccurredFirst
        {
            get
            {
                return _occurredFirst;
            }

            set
            {
                // Field 17, offsets 72–73, width 2.
                if (value.Length > 2)
                {
                    _occurredFirst = value.Substring(0, 2);
                }
                else
                {
                    _occurredFirst = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Cause property.
        /// </summary>
        public string Cause
        {
            get
            {
                return _cause;
            }

            set
            {
                // Field 18, offsets 74–75, width 2.
                if (value.Length > 2)
                {
                    _cause = value.Substring(0, 2);
                }
                else
                {
                    _cause = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Factor1 property.
        /// </summary>
        public string Factor1
        {
            get
            {
                return _factor1;
            }

            set
            {
                // Field 19, offsets 76–78, width 3; Factor1 to Factor3 fill 76–84 in three
                // 3-character slots.
                if (value.Length > 3)
                {
                    _factor1 = value.Substring(0, 3);
                }
                else
                {
                    _factor1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Factor2 property.
        /// </summary>
        public string Factor2
        {
            get
            {
                return _factor2;
            }

            set
            {
                // Field 20, offsets 79–81, width 3.
                if (value.Length > 3)
                {
                    _factor2 = value.Substring(0, 3);
                }
                else
                {
                    _factor2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Factor3 property.
        /// </summary>
        public string Factor3
        {
            get
            {
                return _factor3;
            }

            set
            {
                // Field 21, offsets 82–84, width 3.
                if (value.Length > 3)
                {
                    _factor3 = value.Substring(0, 3);
                }
                else
                {
                    _factor3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mit_Factor1 property.
        /// </summary>
        public string MitFactor1
        {
            get
            {
                return _mitFactor1;
            }

            set
            {
                // Field 22, offsets 85–87, width 3; MitFactor1 to MitFactor3 fill 85–93.
                if (value.Length > 3)
                {
                    _mitFactor1 = value.Substring(0, 3);
                }
                else
                {
                    _mitFactor1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mit_Factor2 property.
        /// </summary>
        public string MitFactor2
        {
            get
            {
                return _mitFactor2;
            }

            set
            {
                // Field 23, offsets 88–90, width 3.
                if (value.Length > 3)
                {
                    _mitFactor2 = value.Substring(0, 3);
                }
                else
                {
                    _mitFactor2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mit_Factor3 property.
        /// </summary>
        public string MitFactor3
        {
            get
            {
                return _mitFactor3;
            }

            set
            {
                // Field 24, offsets 91–93, width 3.
                if (value.Length > 3)
                {
                    _mitFactor3 = value.Substring(0, 3);
                }
                else
                {
                    _mitFactor3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Equipment property.
        /// </summary>
        public string Equipment
        {
            get
            {
                return _equipment;
            }

            set
            {
                // Field 25, offsets 94–97, width 4.
                if (value.Length > 4)
                {
                    _equipment = value.Substring(0, 4);
                }
                else
                {
                    _equipment = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Disposition property.
        /// </summary>
        public string Disposition
        {
            get
            {
                return _disposition;
            }

            set
            {
                // Field 26, offsets 98–99, width 2.
                if (value.Length > 2)
                {
                    _disposition = value.Substring(0, 2);
                }
                else
                {
                    _disposition = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Civilian_Deaths property.
        /// </summary>
        public string CivilianDeaths
        {
            get
            {
                return _civilianDeaths;
            }

            set
            {
                // Field 27, offsets 100–103, width 4; the four death and injury fields fill
                // 100–115 in 4-character slots.
                if (value.Length > 4)
                {
                    _civilianDeaths = value.Substring(0, 4);
                }
                else
                {
                    _civilianDeaths = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Civilian_Injuries property.
        /// </summary>
        public string CivilianInjuries
        {
            get
            {
                return _civilianInjuries;
            }

            set
            {
                // Field 28, offsets 104–107, width 4.
                if (value.Length > 4)
                {
                    _civilianInjuries = value.Substring(0, 4);
                }
                else
                {
                    _civilianInjuries = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Service_Deaths property.
        /// </summary>
        public string ServiceDeaths
        {
            get
            {
                return _serviceDeaths;
            }

            set
            {
                // Field 29, offsets 108–111, width 4.
                if (value.Length > 4)
                {
                    _serviceDeaths = value.Substring(0, 4);
                }
                else
                {
                    _serviceDeaths = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Service_Injuries property.
        /// </summary>
        public string ServiceInjuries
        {
            get
            {
                return _serviceInjuries;
            }

            set
            {
                // Field 30, offsets 112–115, width 4.
                if (value.Length > 4)
                {
                    _serviceInjuries = value.Substring(0, 4);
                }
                else
                {
                    _serviceInjuries = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Equip_Brand property.
        /// </summary>
        public string EquipBrand
        {
            get
            {
                return _equipBrand;
            }

            set
            {
                // Field 31, offsets 116–140, width 25; a 30-character value keeps only its first
                // 25 characters.
                if (value.Length > 25)
                {
                    _equipBrand = value.Substring(0, 25);
                }
                else
                {
                    _equipBrand = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Equip_Model property.
        /// </summary>
        public string EquipModel
        {
            get
            {
                return _equipModel;
            }

            set
            {
                // Field 32, offsets 141–165, width 25.
                if (value.Length > 25)
                {
                    _equipModel = value.Substring(0, 25);
                }
                else
                {
                    _equipModel = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Equip_Serial property.
        /// </summary>
        public string EquipSerial
        {
            get
            {
                return _equipSerial;
            }

            set
            {
                // Field 33, offsets 166–190, width 25.
                if (value.Length > 25)
                {
                    _equipSerial = value.Substring(0, 25);
                }
                else
                {
                    _equipSerial = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Equip_Year property.
        /// </summary>
        public string EquipYear
        {
            get
            {
                return _equipYear;
            }

            set
            {
                // Field 34, offsets 191–194, width 4.
                if (value.Length > 4)
                {
                    _equipYear = value.Substring(0, 4);
                }
                else
                {
                    _equipYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Type property.
        /// </summary>
        public string MobileType
        {
            get
            {
                return _mobileType;
            }

            set
            {
                // Field 35, offsets 195–197, width 3.
                if (value.Length > 3)
                {
                    _mobileType = value.Substring(0, 3);
                }
                else
                {
                    _mobileType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Make property.
        /// </summary>
        public string MobileMake
        {
            get
            {
                return _mobileMake;
            }

            set
            {
                // Field 36, offsets 198–200, width 3.
                if (value.Length > 3)
                {
                    _mobileMake = value.Substring(0, 3);
                }
                else
                {
                    _mobileMake = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Model property.
        /// </summary>
        public string MobileModel
        {
            get
            {
                return _mobileModel;
            }

            set
            {
                // Field 37, offsets 201–225, width 25.
                if (value.Length > 25)
                {
                    _mobileModel = value.Substring(0, 25);
                }
                else
                {
                    _mobileModel = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Year property.
        /// </summary>
        public string MobileYear
        {
            get
            {
                return _mobileYear;
            }

            set
            {
                // Field 38, offsets 226–229, width 4.
                if (value.Length > 4)
                {
                    _mobileYear = value.Substring(0, 4);
                }
                else
                {
                    _mobileYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Lic_Num property.
        /// </summary>
        public string MobileLicNum
        {
            get
            {
                return _mobileLicNum;
            }

            set
            {
                // Field 39, offsets 230–239, width 10.
                if (value.Length > 10)
                {
                    _mobileLicNum = value.Substring(0, 10);
                }
                else
                {
                    _mobileLicNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Lic_State property.
        /// </summary>
        public string MobileLicState
        {
            get
            {
                return _mobileLicState;
            }

            set
            {
                // Field 40, offsets 240–241, width 2.
                if (value.Length > 2)
                {
                    _mobileLicState = value.Substring(0, 2);
                }
                else
                {
                    _mobileLicState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Reg_Num property.
        /// </summary>
        public string MobileRegNum
        {
            get
            {
                return _mobileRegNum;
            }

            set
            {
                // Field 41, offsets 242–253, width 12.
                if (value.Length > 12)
                {
                    _mobileRegNum = value.Substring(0, 12);
                }
                else
                {
                    _mobileRegNum = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_Reg_State property.
        /// </summary>
        public string MobileRegState
        {
            get
            {
                return _mobileRegState;
            }

            set
            {
                // Field 42, offsets 254–255, width 2.
                if (value.Length > 2)
                {
                    _mobileRegState = value.Substring(0, 2);
                }
                else
                {
                    _mobileRegState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_VIN property.
        /// </summary>
        public string MobileVIN
        {
            get
            {
                return _mobileVIN;
            }

            set
            {
                // Field 43, offsets 256–272, width 17; an 18-character value loses its last
                // character.
                if (value.Length > 17)
                {
                    _mobileVIN = value.Substring(0, 17);
                }
                else
                {
                    _mobileVIN = GetAutoTrimmedField(value, 17);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Mobile_DOTICC property.
        /// </summary>
        public string MobileDOTICC
        {
            get
            {
                return _mobileDOTICC;
            }

            set
            {
                // Field 44, offsets 273–289, width 17.
                if (value.Length > 17)
                {
                    _mobileDOTICC = value.Substring(0, 17);
                }
                else
                {
                    _mobileDOTICC = GetAutoTrimmedField(value, 17);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's Created_Date property.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }

            set
            {
                // Field 45, offsets 290–297, width 8. The text is stored as given, with no date
                // parsing or check.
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
        /// Gets or sets the N5_7a object's Created_Time property.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }

            set
            {
                // Field 46, offsets 298–301, width 4.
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
        /// Gets or sets the N5_7a object's Created_ID property.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }

            set
            {
                // Field 47, offsets 302–308, width 7.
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
        /// Gets or sets the N5_7a object's Modified_Date property.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }

            set
            {
                // Field 48, offsets 309–316, width 8, stored as text like CreatedDate.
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
        /// Gets or sets the N5_7a object's Modified_Time property.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }

            set
            {
                // Field 49, offsets 317–320, width 4.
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
        /// Gets or sets the N5_7a object's Modified_ID property.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }

            set
            {
                // Field 50, offsets 321–327, width 7.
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
        /// Gets or sets the N5_7a object's Filler property.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                // Field 51, offsets 328–489, width 162. It is the last fixed field, so its end
                // sets the 490-character fixed length, and with auto-trim off an empty value is
                // stored as 162 spaces.
                if (value.Length > 162)
                {
                    _filler = value.Substring(0, 162);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 162);
                }
            }
        }

        /// <summary>
        /// Gets or sets the N5_7a object's VarPortion property.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }

            set
            {
                // No cap, no trim and no padding: the value is stored as given, and the tRecBuffer
                // getter appends it after offset 490. This setter does not read value.Length, so
                // null is accepted, and the getter then appends nothing for it.
                _varPortion = value;
            }
        }

        /// <summary>
        /// Must equal the end of Filler (328 + 162 = 490), since the tRecBuffer getter uses it as
        /// the minimum length of the built string.
        /// </summary>
        private short _fixedRecordLength = 490;
        /// <summary>
        /// Number of indexes the switch methods handle (0–52); tRecBuffer and tClearRec loop over
        /// fields using this count.
        /// </summary>
        private int _fieldCount = 53;

        /// <summary>
        /// Initial values skip the property setters, so a new object holds empty strings even with
        /// auto-trim off; the tRecBuffer getter still pads them to spaces when it builds the
        /// record.
        /// </summary>
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _releasedFrom = string.Empty;
        private string _story = string.Empty;
        private string _popDensity = string.Empty;
        private string _areaAffectedM = string.Empty;
        private string _areaAffectedU = string.Empty;
        private string _areaEvacuatedM = string.Empty;
        private string _areaEvacuatedU = string.Empty;
        private string _peopleEvac = string.Empty;
        private string _buildingsEvac = string.Empty;
        private string _temperature = string.Empty;
        private string _action1 = string.Empty;
        private string _action2 = string.Empty;
        private string _action3 = string.Empty;
        private string _occurredFirst = string.Empty;
        private string _cause = string.Empty;
        private string _factor1 = string.Empty;
        private string _factor2 = string.Empty;
        private string _factor3 = string.Empty;
        private string _mitFactor1 = string.Empty;
        private string _mitFactor2 = string.Empty;
        private string _mitFactor3 = string.Empty;
        private string _equipment = string.Empty;
        private string _disposition = string.Empty;
        private string _civilianDeaths = string.Empty;
        private string _civilianInjuries = string.Empty;
        private string _serviceDeaths = string.Empty;
        private string _serviceInjuries = string.Empty;
        private string _equipBrand = string.Empty;
        private string _equipModel = string.Empty;
        private string _equipSerial = string.Empty;
        private string _equipYear = string.Empty;
        private string _mobileType = string.Empty;
        private string _mobileMake = string.Empty;
        private string _mobileModel = string.Empty;
        private string _mobileYear = string.Empty;
        private string _mobileLicNum = string.Empty;
        private string _mobileLicState = string.Empty;
        private string _mobileRegNum = string.Empty;
        private string _mobileRegState = string.Empty;
        private string _mobileVIN = string.Empty;
        private string _mobileDOTICC = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        /// <summary>
        /// class constructor.
        /// </summary>
        public N5_7a()
        {
        }

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) only sets the disposed flag; there are no resources for it to release.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        private void Dispose(bool disposing)
        {
            if (this._disposed)
            {
                return;
            }

            this._disposed = true;
        }

        /// <summary>
        /// Determine the field's name by field number.
        /// </summary>
        /// <param name="fieldNumber">Field number to get name for.</param>
        /// <returns>
        /// String value which is the field's name.
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to its property name. tRecBuffer compares the result with "VarPortion"
            // to choose which field is appended unpadded and read as the remainder, so changing
            // the name on case 52 changes how the record is built and parsed.
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";

                case 1:
                    return "DeptFDID";

                case 2:
                    return "IncidentNum";

                case 3:
                    return "Exposure";

                case 4:
                    return "ReleasedFrom";

                case 5:
                    return "Story";

                case 6:
                    return "PopDensity";

                case 7:
                    return "AreaAffectedM";

                case 8:
                    return "AreaAffectedU";

                case 9:
                    return "AreaEvacuatedM";

                case 10:
                    return "AreaEvacuatedU";

                case 11:
                    return "PeopleEvac";

                case 12:
                    return "BuildingsEvac";

                case 13:
                    return "Temperature";

                case 14:
                    return "Action1";

                case 15:
                    return "Action2";

                case 16:
                    return "Action3";

                case 17:
                    return "OccurredFirst";

                case 18:
                    return "Cause";

                case 19:
                    return "Factor1";

                case 20:
                    return "Factor2";

                case 21:
                    return "Factor3";

                case 22:
                    return "MitFactor1";

                case 23:
                    return "MitFactor2";

                case 24:
                    return "MitFactor3";

                case 25:
                    return "Equipment";

                case 26:
                    return "Disposition";

                case 27:
                    return "CivilianDeaths";

                case 28:
                    return "CivilianInjuries";

                case 29:
                    return "ServiceDeaths";

                case 30:
                    return "ServiceInjuries";

                case 31:
                    return "EquipBrand";

                case 32:
                    return "EquipModel";

                case 33:
                    return "EquipSerial";

                case 34:
                    return "EquipYear";

                case 35:
                    return "MobileType";

                case 36:
                    return "MobileMake";

                case 37:
                    return "MobileModel";

                case 38:
                    return "MobileYear";

                case 39:
                    return "MobileLicNum";

                case 40:
                    return "MobileLicState";

                case 41:
                    return "MobileRegNum";

                case 42:
                    return "MobileRegState";

                case 43:
                    return "MobileVIN";

                case 44:
                    return "MobileDOTICC";

                case 45:
                    return "CreatedDate";

                case 46:
                    return "CreatedTime";

                case 47:
                    return "CreatedID";

                case 48:
                    return "ModifiedDate";

                case 49:
                    return "ModifiedTime";

                case 50:
                    return "ModifiedID";

                case 51:
                    return "Filler";

                case 52:
                    return "VarPortion";
            }

            // Any index outside 0–52 gives an empty string, which never equals "VarPortion".
            return string.Empty;
        }

        /// <summary>
        /// Determine the field's number by field name.
        /// </summary>
        /// <param name="fieldName">String value holding the field name.</param>
        /// <returns>
        /// Short value which is the field's number.
        /// </returns>
        public short tFieldByName(string fieldName)
        {
            // The reverse of tFieldName. The match is ordinal and case-sensitive, so "deptstate"
            // is not found, and a null name matches no case and falls through.
            switch (fieldName)
            {
                case "DeptState":
                    return 0;

                case "DeptFDID":
                    return 1;

                case "IncidentNum":
                    return 2;

                case "Exposure":
                    return 3;

                case "ReleasedFrom":
                    return 4;

                case "Story":
                    return 5;

                case "PopDensity":
                    return 6;

                case "AreaAffectedM":
                    return 7;

                case "AreaAffectedU":
                    return 8;

                case "AreaEvacuatedM":
                    return 9;

                case "AreaEvacuatedU":
                    return 10;

                case "PeopleEvac":
                    return 11;

                case "BuildingsEvac":
                    return 12;

                case "Temperature":
                    return 13;

                case "Action1":
                    return 14;

                case "Action2":
                    return 15;

                case "Action3":
                    return 16;

                case "OccurredFirst":
                    return 17;

                case "Cause":
                    return 18;

                case "Factor1":
                    return 19;

                case "Factor2":
                    return 20;

                case "Factor3":
                    return 21;

                case "MitFactor1":
                    return 22;

                case "MitFactor2":
                    return 23;

                case "MitFactor3":
                    return 24;

                case "Equipment":
                    return 25;

                case "Disposition":
                    return 26;

                case "CivilianDeaths":
                    return 27;

                case "CivilianInjuries":
                    return 28;

                case "ServiceDeaths":
                    return 29;

                case "ServiceInjuries":
                    return 30;

                case "EquipBrand":
                    return 31;

                case "EquipModel":
                    return 32;

                case "EquipSerial":
                    return 33;

                case "EquipYear":
                    return 34;

                case "MobileType":
                    return 35;

                case "MobileMake":
                    return 36;

                case "MobileModel":
                    return 37;

                case "MobileYear":
                    return 38;

                case "MobileLicNum":
                    return 39;

                case "MobileLicState":
                    return 40;

                case "MobileRegNum":
                    return 41;

                case "MobileRegState":
                    return 42;

                case "MobileVIN":
                    return 43;

                case "MobileDOTICC":
                    return 44;

                case "CreatedDate":
                    return 45;

                case "CreatedTime":
                    return 46;

                case "CreatedID":
                    return 47;

                case "ModifiedDate":
                    return 48;

                case "ModifiedTime":
                    return 49;

                case "ModifiedID":
                    return 50;

                case "Filler":
                    return 51;

                case "VarPortion":
                    return 52;
            }

            // -1 marks an unknown name; passing it on to tFieldLength or tFieldStartPosition gives
            // 0.
            return -1;
        }

        /// <summary>
        /// Determine field's start position in formated record field.
        /// </summary>
        /// <param name="fieldNumber">Field to determine the starting postion of.</param>
        /// <returns>
        /// Short value indicating the field's starting position.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets within tRecBuffer; each one is the previous offset plus the
            // previous field's width, for example IncidentNum at 2 + 5 = 7. GetField counts from
            // 1, so field n is read from position tFieldStartPosition(n) + 1. These values must be
            // kept in step with tFieldLength by hand, because tRecBuffer places fields by
            // appending in order, not by reading this table.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 2;

                case 2:
                    return 7;

                case 3:
                    return 27;

                case 4:
                    return 30;

                case 5:
                    return 32;

                case 6:
                    return 35;

                case 7:
                    return 37;

                case 8:
                    return 41;

                case 9:
                    return 43;

                case 10:
                    return 47;

                case 11:
                    return 49;

                case 12:
                    return 55;

                case 13:
                    return 59;

                case 14:
                    return 63;

                case 15:
                    return 66;

                case 16:
                    return 69;

                case 17:
                    return 72;

                case 18:
                    return 74;

                case 19:
                    return 76;

                case 20:
                    return 79;

                case 21:
                    return 82;

                case 22:
                    return 85;

                case 23:
                    return 88;

                case 24:
                    return 91;

                case 25:
                    return 94;

                case 26:
                    return 98;

                case 27:
                    return 100;

                case 28:
                    return 104;

                case 29:
                    return 108;

                case 30:
                    return 112;

                case 31:
                    return 116;

                case 32:
                    return 141;

                case 33:
                    return 166;

                case 34:
                    return 191;

                case 35:
                    return 195;

                case 36:
                    return 198;

                case 37:
                    return 201;

                case 38:
                    return 226;

                case 39:
                    return 230;

                case 40:
                    return 240;

                case 41:
                    return 242;

                case 42:
                    return 254;

                case 43:
                    return 256;

                case 44:
                    return 273;

                case 45:
                    return 290;

                case 46:
                    return 298;

                case 47:
                    return 302;

                case 48:
                    return 309;

                case 49:
                    return 317;

                case 50:
                    return 321;

                case 51:
                    return 328;

                case 52:
                    // VarPortion starts right after the 490 fixed characters.
                    return 490;
            }

            // An unknown index gives 0, the same as field 0.
            return 0;
        }

        /// <summary>
        /// Determine length of a field.
        /// </summary>
        /// <param name="fieldNumber">Field to determine the length of.</param>
        /// <returns>
        /// Short value indicating the length of the field.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths control both the padding in the tRecBuffer getter and the slice sizes
            // in its setter. Each width matches the cap in its property setter, which keeps a
            // get-then-set round trip at the same offsets.
            switch (fieldNumber)
            {
                case 0:
                    return 2;

                case 1:
                    return 5;

                case 2:
                    return 20;

                case 3:
                    return 3;

                case 4:
                    return 2;

                case 5:
                    return 3;

                case 6:
                    return 2;

                case 7:
                    return 4;

                case 8:
                    return 2;

                case 9:
                    return 4;

                case 10:
                    return 2;

                case 11:
                    return 6;

                case 12:
                    return 4;

                case 13:
                    return 4;

                case 14:
                    return 3;

                case 15:
                    return 3;

                case 16:
                    return 3;

                case 17:
                    return 2;

                case 18:
                    return 2;

                case 19:
                    return 3;

                case 20:
                    return 3;

                case 21:
                    return 3;

                case 22:
                    return 3;

                case 23:
                    return 3;

                case 24:
                    return 3;

                case 25:
                    return 4;

                case 26:
                    return 2;

                case 27:
                    return 4;

                case 28:
                    return 4;

                case 29:
                    return 4;

                case 30:
                    return 4;

                case 31:
                    return 25;

                case 32:
                    return 25;

                case 33:
                    return 25;

                case 34:
                    return 4;

                case 35:
                    return 3;

                case 36:
                    return 3;

                case 37:
                    return 25;

                case 38:
                    return 4;

                case 39:
                    return 10;

                case 40:
                    return 2;

                case 41:
                    return 12;

                case 42:
                    return 2;

                case 43:
                    return 17;

                case 44:
                    return 17;

                case 45:
                    return 8;

                case 46:
                    return 4;

                case 47:
                    return 7;

                case 48:
                    return 8;

                case 49:
                    return 4;

                case 50:
                    return 7;

                case 51:
                    // Filler's 162 closes the fixed part at offset 490.
                    return 162;

                case 52:
                    // This width is only reported here: tRecBuffer neither pads nor slices
                    // VarPortion by it, and the VarPortion setter does not cap to it.
                    return 15894;
            }

            // An unknown index has width 0.
            return 0;
        }

        /// <summary>
        /// Determine field's value in formated string by field number.
        /// </summary>
        /// <param name="fieldNumber">Field to return</param>
        /// <returns>
        /// String value holding the field's value.
        /// </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the public getters and returns the stored form: padded to width if the
            // value was set with auto-trim off, and possibly shorter if it was set with auto-trim
            // on.
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;

                case 1:
                    return this.DeptFDID;

                case 2:
                    return this.IncidentNum;

                case 3:
                    return this.Exposure;

                case 4:
                    return this.ReleasedFrom;

                case 5:
                    return this.Story;

                case 6:
                    return this.PopDensity;

                case 7:
                    return this.AreaAffectedM;

                case 8:
                    return this.AreaAffectedU;

                case 9:
                    return this.AreaEvacuatedM;

                case 10:
                    return this.AreaEvacuatedU;

                case 11:
                    return this.PeopleEvac;

                case 12:
                    return this.BuildingsEvac;

                case 13:
                    return this.Temperature;

                case 14:
                    return this.Action1;

                case 15:
                    return this.Action2;

                case 16:
                    return this.Action3;

                case 17:
                    return this.OccurredFirst;

                case 18:
                    return this.Cause;

                case 19:
                    return this.Factor1;

                case 20:
                    return this.Factor2;

                case 21:
                    return this.Factor3;

                case 22:
                    return this.MitFactor1;

                case 23:
                    return this.MitFactor2;

                case 24:
                    return this.MitFactor3;

                case 25:
                    return this.Equipment;

                case 26:
                    return this.Disposition;

                case 27:
                    return this.CivilianDeaths;

                case 28:
                    return this.CivilianInjuries;

                case 29:
                    return this.ServiceDeaths;

                case 30:
                    return this.ServiceInjuries;

                case 31:
                    return this.EquipBrand;

                case 32:
                    return this.EquipModel;

                case 33:
                    return this.EquipSerial;

                case 34:
                    return this.EquipYear;

                case 35:
                    return this.MobileType;

                case 36:
                    return this.MobileMake;

                case 37:
                    return this.MobileModel;

                case 38:
                    return this.MobileYear;

                case 39:
                    return this.MobileLicNum;

                case 40:
                    return this.MobileLicState;

                case 41:
                    return this.MobileRegNum;

                case 42:
                    return this.MobileRegState;

                case 43:
                    return this.MobileVIN;

                case 44:
                    return this.MobileDOTICC;

                case 45:
                    return this.CreatedDate;

                case 46:
                    return this.CreatedTime;

                case 47:
                    return this.CreatedID;

                case 48:
                    return this.ModifiedDate;

                case 49:
                    return this.ModifiedTime;

                case 50:
                    return this.ModifiedID;

                case 51:
                    return this.Filler;

                case 52:
                    return this.VarPortion;
            }

            // An index outside 0–52 gives an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Set field's value in formated string by field number.
        /// </summary>
        /// <param name="fieldNumber">The field to set.</param>
        /// <param name="fieldValue">The value to set the field to.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the public setters, so a value set by index is capped, padded or
            // trimmed exactly as a direct property assignment would be, and a null throws for
            // every field except VarPortion. An index with no case leaves all fields unchanged.
            switch (fieldNumber)
            {
                case 0:
                    this.DeptState = fieldValue;
                    break;

                case 1:
                    this.DeptFDID = fieldValue;
                    break;

                case 2:
                    this.IncidentNum = fieldValue;
                    break;

                case 3:
                    this.Exposure = fieldValue;
                    break;

                case 4:
                    this.ReleasedFrom = fieldValue;
                    break;

                case 5:
                    this.Story = fieldValue;
                    break;

                case 6:
                    this.PopDensity = fieldValue;
                    break;

                case 7:
                    this.AreaAffectedM = fieldValue;
                    break;

                case 8:
                    this.AreaAffectedU = fieldValue;
                    break;

                case 9:
                    this.AreaEvacuatedM = fieldValue;
                    break;

                case 10:
                    this.AreaEvacuatedU = fieldValue;
                    break;

                case 11:
                    this.PeopleEvac = fieldValue;
                    break;

                case 12:
                    this.BuildingsEvac = fieldValue;
                    break;

                case 13:
                    this.Temperature = fieldValue;
                    break;

                case 14:
                    this.Action1 = fieldValue;
                    break;

                case 15:
                    this.Action2 = fieldValue;
                    break;

                case 16:
                    this.Action3 = fieldValue;
                    break;

                case 17:
                    this.OccurredFirst = fieldValue;
                    break;

                case 18:
                    this.Cause = fieldValue;
                    break;

                case 19:
                    this.Factor1 = fieldValue;
                    break;

                case 20:
                    this.Factor2 = fieldValue;
                    break;

                case 21:
                    this.Factor3 = fieldValue;
                    break;

                case 22:
                    this.MitFactor1 = fieldValue;
                    break;

                case 23:
                    this.MitFactor2 = fieldValue;
                    break;

                case 24:
                    this.MitFactor3 = fieldValue;
                    break;

                case 25:
                    this.Equipment = fieldValue;
                    break;

                case 26:
                    this.Disposition = fieldValue;
                    break;

                case 27:
                    this.CivilianDeaths = fieldValue;
                    break;

                case 28:
                    this.CivilianInjuries = fieldValue;
                    break;

                case 29:
                    this.ServiceDeaths = fieldValue;
                    break;

                case 30:
                    this.ServiceInjuries = fieldValue;
                    break;

                case 31:
                    this.EquipBrand = fieldValue;
                    break;

                case 32:
                    this.EquipModel = fieldValue;
                    break;

                case 33:
                    this.EquipSerial = fieldValue;
                    break;

                case 34:
                    this.EquipYear = fieldValue;
                    break;

                case 35:
                    this.MobileType = fieldValue;
                    break;

                case 36:
                    this.MobileMake = fieldValue;
                    break;

                case 37:
                    this.MobileModel = fieldValue;
                    break;

                case 38:
                    this.MobileYear = fieldValue;
                    break;

                case 39:
                    this.MobileLicNum = fieldValue;
                    break;

                case 40:
                    this.MobileLicState = fieldValue;
                    break;

                case 41:
                    this.MobileRegNum = fieldValue;
                    break;

                case 42:
                    this.MobileRegState = fieldValue;
                    break;

                case 43:
                    this.MobileVIN = fieldValue;
                    break;

                case 44:
                    this.MobileDOTICC = fieldValue;
                    break;

                case 45:
                    this.CreatedDate = fieldValue;
                    break;

                case 46:
                    this.CreatedTime = fieldValue;
                    break;

                case 47:
                    this.CreatedID = fieldValue;
                    break;

                case 48:
                    this.ModifiedDate = fieldValue;
                    break;

                case 49:
                    this.ModifiedTime = fieldValue;
                    break;

                case 50:
                    this.ModifiedID = fieldValue;
                    break;

                case 51:
                    this.Filler = fieldValue;
                    break;

                case 52:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear all fields to empty or default values.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs counter from 0 through 53; index 53 has no case in tSetFieldValue and
            // changes nothing. Each field is set to empty through its setter, so with auto-trim
            // off fields become spaces of their width (DeptState becomes "  "), and with it on
            // they become empty.
            for (short counter = 0; counter <= (tFieldCount); counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Copy values from a given record object to self.
        /// </summary>
        /// <param name="sourceRecObj">Record object from which to copy values.</param>
        public void tClone(object sourceRecObj)
        {
            // Any exception raised during the copy, including one from the reflection call, goes
            // to the catch and clears this record instead.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or the full name.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy goes through the source's formatted string, not field by field,
                        // so values are parsed again by width and formatted under this object's
                        // AutoTrimFields rather than the source's. For example, a source DeptState
                        // of "A " copied into an object with auto-trim on gives "A".
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record sets every field to empty: the first GetField
                        // slice fails, which marks the record as used up, so every later field
                        // reads empty too.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record in the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Clearing on failure leaves the record in a known state, whatever values it held
                // before.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Determine whether or not to return a field with leading and trailing spaces trimmed or not.
        /// </summary>
        /// <param name="fieldValue">The field value to be potentially trimmed.</param>
        /// <param name="fieldLength">The field length to which we will pad if needed.</param>
        /// <returns>
        /// String value which is the properly transformed field value.
        /// </returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With auto-trim on, leading and trailing whitespace are removed and nothing is
            // padded, so a stored value can be shorter than its width, down to an empty string.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            // Otherwise the value is right-padded with spaces. Callers only pass values at or
            // under the width, so the result is exactly fieldLength long: "12" with width 5
            // becomes "12   ".
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Prepare to add fields to record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Called at the start of each tRecBuffer get, so every build starts from an empty
            // buffer.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Add a field to the record buffer.
        /// </summary>
        /// <param name="field">The field to add to our buffer.</param>
        /// <param name="fieldLength">And the this field's length.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // usually add by field length so the row stays oragnized but allow the field to skip padding when field length is -1
            if (fieldLength > 0)
            {
                // A positive length pads the field as it is appended. The tRecBuffer getter always
                // passes -1 after padding on its own, so it reaches the branch below.
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                // A zero or negative length appends the text as given; a null field adds nothing,
                // because string concatenation treats null as empty.
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Prepare to gather fields from the entire record.
        /// </summary>
        /// <param name="entireRecord">String log holding the entire unformatted record to be broken down.</param>
        private void PrepGetField(string entireRecord)
        {
            // The string is stored without checks; a null record makes the first Substring throw
            // inside GetField, which is caught and gives an empty result.
            _recordToSplit = entireRecord;
            // Positions count from 1, so 1 is the first character; GetField subtracts 1 before
            // calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Determine current field value and then move pointer to next field.
        /// </summary>
        /// <param name="fieldLength">An int holding the lenght of the field within the record buffer.</param>
        /// <returns>
        /// String value holding the field's value.
        /// </returns>
        private string GetField(short fieldLength)
        {
            string myReturn;

            myReturn = string.Empty;

            try
            {
                // once our index pointer has passed the end of the record buffer there is nothing left to return, so we return an empty string
                if (_nextStartField > 0)
                {
                    // a field length of zero or less returns the remainder of the record
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain, which
                        // sends control to the catch. For example, with the position at 8 in a
                        // 10-character record, a 20-character read asks for offsets 7–26 and
                        // throws.
                        myReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Moves the position past the slice; for DeptState it goes from 1 to 3.
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the position passes the last character, the record is marked as
                        // used up. A position one past the end counts too, so a 490-character
                        // record gives nothing for VarPortion.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The remainder read used for VarPortion takes everything from the
                        // position to the end, after which the record is marked as used up.
                        myReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // there is not enough room for the field and if we return the bunk data, the parser will fail, so either return clean data or blank, and we chose clean data
                _nextStartField = -1;
                // The catch also covers a null record, so any slicing failure gives empty strings
                // for this field and every later one rather than a partial value.
                return string.Empty;
            }

            return myReturn;
        }

        /// <summary>
        /// Return the entire record out to the length primarily defined by the subclass that created it.
        /// </summary>
        /// <param name="smallestLength">The int value of the smallest length to be returned.</param>
        /// <returns>
        /// String value representing the entire record as it would be for sending as a detail request.
        /// </returns>
        private string GetRecord(short smallestLength)
        {
            string myReturn;

            myReturn = string.Empty;

            // Only a build shorter than smallestLength is changed; a longer one, such as a record
            // with VarPortion text, is returned whole.
            if (_recordToBuild.Length < smallestLength)
            {
                // NOTE: must use this combination of PadRight and SubString to ensure we never return more data than the total record length by mistake
                if (smallestLength > 0)
                {
                    // PadRight brings a short build up to exactly smallestLength; for example, a
                    // 10-character build with smallestLength 490 gains 480 trailing spaces.
                    myReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    myReturn = _recordToBuild;
                }
            }
            else
            {
                myReturn = _recordToBuild;
            }

            return myReturn;
        }
    }
}
