/*
 * Models one fixed-width text record of 53 ordered string fields: 52 fields of fixed width that
 * together fill 490 characters, followed by a variable-length tail held in VarPortion. Each
 * fixed-width property setter cuts over-long input to its width and otherwise pads it with spaces
 * or trims it, depending on AutoTrimFields. Reading tRecBuffer walks indexes 0 to 52 through the
 * index-based switch methods and joins the padded values; assigning it slices the incoming text
 * left to right in the same order and feeds each slice back through the property setters. Building
 * and splitting use private buffer and cursor fields, so one must finish before another starts on
 * the same instance. The name, start, width, get and set switch tables all describe the same field
 * order and have to stay in step with each other and with the properties.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;



namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds the values of one record as strings and owns no unmanaged resources;
    /// disposing it only sets a flag.
    /// </summary>
    [Serializable]
    public class N5_7a_T : IDisposable, IZalveroCommonObject
    {

        #region Class Variables

        private bool _disposed;
        /// <summary>
        /// Off by default, so property setters pad shorter values to their full width until
        /// AutoTrimFields is set to true.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the sum of the 52 fixed widths in tFieldLength and the zero-based start of
        /// VarPortion in tFieldStartPosition; GetRecord pads every built record to at least this
        /// length.
        /// </summary>
        private short _fixedRecordLength = 490;
        /// <summary>
        /// Matches indexes 0 to 52 in each switch table; the build and split loops in tRecBuffer
        /// run over exactly this many fields, in index order.
        /// </summary>
        private int _fieldCount = 53;
        /// <summary>
        /// Fields start empty rather than null, so reading tRecBuffer from a new instance gives 490
        /// spaces: each empty value is padded to its width and the empty VarPortion adds nothing.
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
        /// <summary>
        /// Filler is parsed and rebuilt like any data field, so whatever text occupies its 162
        /// characters survives a round trip through tRecBuffer.
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// Holds everything after the first 490 characters, with no width limit, padding or
        /// trimming.
        /// </summary>
        private string _varPortion = string.Empty;

        // Working variables
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit; -1 marks the record as used up, after which
        /// GetField returns only empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text collected while tRecBuffer is read; PrepAddToRecord must empty it before each
        /// build, or the new record would be appended to the previous one.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Chooses how setters store values that fit their width: false pads them with spaces to
        /// exactly the width, true trims whitespace from both ends. Changing it reformats the
        /// values already stored.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading and then assigning tRecBuffer rebuilds the record and re-parses it, so
                // every fixed field passes through its setter again under the new mode. For a
                // width-5 field, a stored "AB" is read back as "AB   " and stays that way when
                // trimming is turned off, while "AB   " becomes "AB" when it is turned on.
                // VarPortion goes through unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion

        #region Record Meta Data

        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The whole record as one string. The getter only reads field values, while the setter
        /// replaces all of them, clearing any field the new text does not reach.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i < tFieldCount; i++)
                {
                    // Fixed fields are padded here because AddToRecord receives -1 and pads
                    // nothing itself; since setters never store more than the width, each fixed
                    // field adds exactly its width. VarPortion is appended as stored, and a null
                    // VarPortion adds nothing because string concatenation treats null as empty.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);

                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // Passing the fixed length pads a short build to 490 characters; a longer one is
                // returned whole, so VarPortion is never cut off.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the incoming text; each GetField
                // call in the loop then consumes the next slice in index order.
                PrepGetField(value);
                for (short i = 0; i < tFieldCount; i++)
                {
                    // Fixed fields take exactly their width from the cursor and VarPortion takes
                    // the remainder. Text that ends early leaves the field it only partly covers,
                    // and all later fields, empty before their setters pad or trim them. With a
                    // 300-character input, CreatedDate reads offsets 290 to 297, CreatedTime would
                    // need offsets 298 to 301, so it and every field after it receive empty
                    // strings and the last two characters are dropped.
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));

                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        #endregion

        #region Properties

        public string DeptState
        {
            set 
            {
                // Shared pattern of the fixed-width setters, here with width 2: "ABC" is cut to
                // "AB", and a value that fits goes to GetAutoTrimmedField, so "A" is stored as "A
                // " or, with AutoTrimFields on, as "A". A cut value is not trimmed even when
                // trimming is on. A null value throws NullReferenceException at value.Length.
                if (value.Length > 2)
                    _deptState = value.Substring(0, 2);
                else
                    _deptState = GetAutoTrimmedField(value, 2);
            }
            get { return _deptState; }
        }

        public string DeptFDID
        {
            set 
            {
                if (value.Length > 5)
                    _deptFDID = value.Substring(0, 5);
                else
                    _deptFDID = GetAutoTrimmedField(value, 5);
            }
            get { return _deptFDID; }
        }

        public string IncidentNum
        {
            set 
            {
                // Only values of 21 or more characters are cut; one of exactly 20 still goes
                // through GetAutoTrimmedField, so with trimming on, a 20-character number with
                // leading spaces loses them.
                if (value.Length > 20)
                    _incidentNum = value.Substring(0, 20);
                else
                    _incidentNum = GetAutoTrimmedField(value, 20);
            }
            get { return _incidentNum; }
        }

        public string Exposure
        {
            set 
            {
                if (value.Length > 3)
                    _exposure = value.Substring(0, 3);
                else
                    _exposure = GetAutoTrimmedField(value, 3);
            }
            get { return _exposure; }
        }

        public string ReleasedFrom
        {
            set 
            {
                if (value.Length > 2)
                    _releasedFrom = value.Substring(0, 2);
                else
                    _releasedFrom = GetAutoTrimmedField(value, 2);
            }
            get { return _releasedFrom; }
        }

        public string Story
        {
            set 
            {
                if (value.Length > 3)
                    _story = value.Substring(0, 3);
                else
                    _story = GetAutoTrimmedField(value, 3);
            }
            get { return _story; }
        }

        public string PopDensity
        {
            set 
            {
                if (value.Length > 2)
                    _popDensity = value.Substring(0, 2);
                else
                    _popDensity = GetAutoTrimmedField(value, 2);
            }
            get { return _popDensity; }
        }

        public string AreaAffectedM
        {
            set 
            {
                if (value.Length > 4)
                    _areaAffectedM = value.Substring(0, 4);
                else
                    _areaAffectedM = GetAutoTrimmedField(value, 4);
            }
            get { return _areaAffectedM; }
        }

        public string AreaAffectedU
        {
            set 
            {
                if (value.Length > 2)
                    _areaAffectedU = value.Substring(0, 2);
                else
                    _areaAffectedU = GetAutoTrimmedField(value, 2);
            }
            get { return _areaAffectedU; }
        }

        public string AreaEvacuatedM
        {
            set 
            {
                if (value.Length > 4)
                    _areaEvacuatedM = value.Substring(0, 4);
                else
                    _areaEvacuatedM = GetAutoTrimmedField(value, 4);
            }
            get { return _areaEvacuatedM; }
        }

        public string AreaEvacuatedU
        {
            set 
            {
                if (value.Length > 2)
                    _areaEvacuatedU = value.Substring(0, 2);
                else
                    _areaEvacuatedU = GetAutoTrimmedField(value, 2);
            }
            get { return _areaEvacuatedU; }
        }

        public string PeopleEvac
        {
            set 
            {
                // Like every field, counts are kept as text; nothing here checks that the six
                // characters are digits.
                if (value.Length > 6)
                    _peopleEvac = value.Substring(0, 6);
                else
                    _peopleEvac = GetAutoTrimmedField(value, 6);
            }
            get { return _peopleEvac; }
        }

        public string BuildingsEvac
        {
            set 
            {
                if (value.Length > 4)
                    _buildingsEvac = value.Substring(0, 4);
                else
                    _buildingsEvac = GetAutoTrimmedField(value, 4);
            }
            get { return _buildingsEvac; }
        }

        public string Temperature
        {
            set 
            {
                if (value.Length > 4)
                    _temperature = value.Substring(0, 4);
                else
                    _temperature = GetAutoTrimmedField(value, 4);
            }
            get { return _temperature; }
        }

        public string Action1
        {
            set 
            {
                if (value.Length > 3)
                    _action1 = value.Substring(0, 3);
                else
                    _action1 = GetAutoTrimmedField(value, 3);
            }
            get { return _action1; }
        }

        public string Action2
        {
            set 
            {
                if (value.Length > 3)
                    _action2 = value.Substring(0, 3);
                else
                    _action2 = GetAutoTrimmedField(value, 3);
            }
            get { return _action2; }
        }

        public string Action3
        {
            set 
            {
                if (value.Length > 3)
                    _action3 = value.Substring(0, 3);
                else
                    _action3 = GetAutoTrimmedField(value, 3);
            }
            get { return _action3; }
        }

        public string OccurredFirst
        {
            set 
            {
                if (value.Length > 2)
                    _occurredFirst = value.Substring(0, 2);
                else
                    _occurredFirst = GetAutoTrimmedField(value, 2);
            }
            get { return _occurredFirst; }
        }

        public string Cause
        {
            set 
            {
                if (value.Length > 2)
                    _cause = value.Substring(0, 2);
                else
                    _cause = GetAutoTrimmedField(value, 2);
            }
            get { return _cause; }
        }

        public string Factor1
        {
            set 
            {
                if (value.Length > 3)
                    _factor1 = value.Substring(0, 3);
                else
                    _factor1 = GetAutoTrimmedField(value, 3);
            }
            get { return _factor1; }
        }

        public string Factor2
        {
            set 
            {
                if (value.Length > 3)
                    _factor2 = value.Substring(0, 3);
                else
                    _factor2 = GetAutoTrimmedField(value, 3);
            }
            get { return _factor2; }
        }

        public string Factor3
        {
            set 
            {
                if (value.Length > 3)
                    _factor3 = value.Substring(0, 3);
                else
                    _factor3 = GetAutoTrimmedField(value, 3);
            }
            get { return _factor3; }
        }

        public string MitFactor1
        {
            set 
            {
                if (value.Length > 3)
                    _mitFactor1 = value.Substring(0, 3);
                else
                    _mitFactor1 = GetAutoTrimmedField(value, 3);
            }
            get { return _mitFactor1; }
        }

        public string MitFactor2
        {
            set 
            {
                if (value.Length > 3)
                    _mitFactor2 = value.Substring(0, 3);
                else
                    _mitFactor2 = GetAutoTrimmedField(value, 3);
            }
            get { return _mitFactor2; }
        }

        public string MitFactor3
        {
            set 
            {
                if (value.Length > 3)
                    _mitFactor3 = value.Substring(0, 3);
                else
                    _mitFactor3 = GetAutoTrimmedField(value, 3);
            }
            get { return _mitFactor3; }
        }

        public string Equipment
        {
            set 
            {
                if (value.Length > 4)
                    _equipment = value.Substring(0, 4);
                else
                    _equipment = GetAutoTrimmedField(value, 4);
            }
            get { return _equipment; }
        }

        public string Disposition
        {
            set 
            {
                if (value.Length > 2)
                    _disposition = value.Substring(0, 2);
                else
                    _disposition = GetAutoTrimmedField(value, 2);
            }
            get { return _disposition; }
        }

        public string CivilianDeaths
        {
            set 
            {
                if (value.Length > 4)
                    _civilianDeaths = value.Substring(0, 4);
                else
                    _civilianDeaths = GetAutoTrimmedField(value, 4);
            }
            get { return _civilianDeaths; }
        }

        public string CivilianInjuries
        {
            set 
            {
                if (value.Length > 4)
                    _civilianInjuries = value.Substring(0, 4);
                else
                    _civilianInjuries = GetAutoTrimmedField(value, 4);
            }
            get { return _civilianInjuries; }
        }

        public string ServiceDeaths
        {
            set 
            {
                if (value.Length > 4)
                    _serviceDeaths = value.Substring(0, 4);
                else
                    _serviceDeaths = GetAutoTrimmedField(value, 4);
            }
            get { return _serviceDeaths; }
        }

        public string ServiceInjuries
        {
            set 
            {
                if (value.Length > 4)
                    _serviceInjuries = value.Substring(0, 4);
                else
                    _serviceInjuries = GetAutoTrimmedField(value, 4);
            }
            get { return _serviceInjuries; }
        }

        public string EquipBrand
        {
            set 
            {
                // Cutting is by character count alone, so a 30-character value keeps its first 25
                // characters wherever that falls.
                if (value.Length > 25)
                    _equipBrand = value.Substring(0, 25);
                else
                    _equipBrand = GetAutoTrimmedField(value, 25);
            }
            get { return _equipBrand; }
        }

        public string EquipModel
        {
            set 
            {
                if (value.Length > 25)
                    _equipModel = value.Substring(0, 25);
                else
                    _equipModel = GetAutoTrimmedField(value, 25);
            }
            get { return _equipModel; }
        }

        public string EquipSerial
        {
            set 
            {
                if (value.Length > 25)
                    _equipSerial = value.Substring(0, 25);
                else
                    _equipSerial = GetAutoTrimmedField(value, 25);
            }
            get { return _equipSerial; }
        }

        public string EquipYear
        {
            set 
            {
                if (value.Length > 4)
                    _equipYear = value.Substring(0, 4);
                else
                    _equipYear = GetAutoTrimmedField(value, 4);
            }
            get { return _equipYear; }
        }

        public string MobileType
        {
            set 
            {
                if (value.Length > 3)
                    _mobileType = value.Substring(0, 3);
                else
                    _mobileType = GetAutoTrimmedField(value, 3);
            }
            get { return _mobileType; }
        }

        public string MobileMake
        {
            set 
            {
                if (value.Length > 3)
                    _mobileMake = value.Substring(0, 3);
                else
                    _mobileMake = GetAutoTrimmedField(value, 3);
            }
            get { return _mobileMake; }
        }

        public string MobileModel
        {
            set 
            {
                if (value.Length > 25)
                    _mobileModel = value.Substring(0, 25);
                else
                    _mobileModel = GetAutoTrimmedField(value, 25);
            }
            get { return _mobileModel; }
        }

        public string MobileYear
        {
            set 
            {
                if (value.Length > 4)
                    _mobileYear = value.Substring(0, 4);
                else
                    _mobileYear = GetAutoTrimmedField(value, 4);
            }
            get { return _mobileYear; }
        }

        public string MobileLicNum
        {
            set 
            {
                if (value.Length > 10)
                    _mobileLicNum = value.Substring(0, 10);
                else
                    _mobileLicNum = GetAutoTrimmedField(value, 10);
            }
            get { return _mobileLicNum; }
        }

        public string MobileLicState
        {
            set 
            {
                if (value.Length > 2)
                    _mobileLicState = value.Substring(0, 2);
                else
                    _mobileLicState = GetAutoTrimmedField(value, 2);
            }
            get { return _mobileLicState; }
        }

        public string MobileRegNum
        {
            set 
            {
                if (value.Length > 12)
                    _mobileRegNum = value.Substring(0, 12);
                else
                    _mobileRegNum = GetAutoTrimmedField(value, 12);
            }
            get { return _mobileRegNum; }
        }

        public string MobileRegState
        {
            set 
            {
                if (value.Length > 2)
                    _mobileRegState = value.Substring(0, 2);
                else
                    _mobileRegState = GetAutoTrimmedField(value, 2);
            }
            get { return _mobileRegState; }
        }

        public string MobileVIN
        {
            set 
            {
                if (value.Length > 17)
                    _mobileVIN = value.Substring(0, 17);
                else
                    _mobileVIN = GetAutoTrimmedField(value, 17);
            }
            get { return _mobileVIN; }
        }

        public string MobileDOTICC
        {
            set 
            {
                if (value.Length > 17)
                    _mobileDOTICC = value.Substring(0, 17);
                else
                    _mobileDOTICC = GetAutoTrimmedField(value, 17);
            }
            get { return _mobileDOTICC; }
        }

        public string CreatedDate
        {
            set 
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
            get { return _createdDate; }
        }

        public string CreatedTime
        {
            set 
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
            get { return _createdTime; }
        }

        public string CreatedID
        {
            set 
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
            get { return _createdID; }
        }

        public string ModifiedDate
        {
            set 
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
            get { return _modifiedDate; }
        }

        public string ModifiedTime
        {
            set 
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
            get { return _modifiedTime; }
        }

        public string ModifiedID
        {
            set 
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
            get { return _modifiedID; }
        }

        public string Filler
        {
            set 
            {
                if (value.Length > 162)
                    _filler = value.Substring(0, 162);
                else
                    _filler = GetAutoTrimmedField(value, 162);
            }
            get { return _filler; }
        }

        public string VarPortion
        {
            // Unlike the fixed fields, no cutting, padding or trimming happens here, null is
            // accepted, and AutoTrimFields has no effect on this value.
            set { _varPortion = value; }
            get { return _varPortion; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// All fields keep their empty initial values until a property, tSetFieldValue, tClone or
        /// tRecBuffer fills them.
        /// </summary>
        public N5_7a_T()
        {

        }
        #endregion

        #region Required IDisposable Code

        /// <summary>
        /// Only marks the instance as disposed and stops finalization; no member checks the flag,
        /// so the record stays usable after Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (!this._disposed) {
                this._disposed = true;
            }
        } // End of Dispose().
        #endregion

        #region General Record Functions

        /// <summary>
        /// Maps an index to its property name; the tRecBuffer loops compare this name with
        /// "VarPortion" to decide how a field is built and split. Indexes outside 0 to 52 give an
        /// empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "DeptState";
                case 1: return "DeptFDID";
                case 2: return "IncidentNum";
                case 3: return "Exposure";
                case 4: return "ReleasedFrom";
                case 5: return "Story";
                case 6: return "PopDensity";
                case 7: return "AreaAffectedM";
                case 8: return "AreaAffectedU";
                case 9: return "AreaEvacuatedM";
                case 10: return "AreaEvacuatedU";
                case 11: return "PeopleEvac";
                case 12: return "BuildingsEvac";
                case 13: return "Temperature";
                case 14: return "Action1";
                case 15: return "Action2";
                case 16: return "Action3";
                case 17: return "OccurredFirst";
                case 18: return "Cause";
                case 19: return "Factor1";
                case 20: return "Factor2";
                case 21: return "Factor3";
                case 22: return "MitFactor1";
                case 23: return "MitFactor2";
                case 24: return "MitFactor3";
                case 25: return "Equipment";
                case 26: return "Disposition";
                case 27: return "CivilianDeaths";
                case 28: return "CivilianInjuries";
                case 29: return "ServiceDeaths";
                case 30: return "ServiceInjuries";
                case 31: return "EquipBrand";
                case 32: return "EquipModel";
                case 33: return "EquipSerial";
                case 34: return "EquipYear";
                case 35: return "MobileType";
                case 36: return "MobileMake";
                case 37: return "MobileModel";
                case 38: return "MobileYear";
                case 39: return "MobileLicNum";
                case 40: return "MobileLicState";
                case 41: return "MobileRegNum";
                case 42: return "MobileRegState";
                case 43: return "MobileVIN";
                case 44: return "MobileDOTICC";
                case 45: return "CreatedDate";
                case 46: return "CreatedTime";
                case 47: return "CreatedID";
                case 48: return "ModifiedDate";
                case 49: return "ModifiedTime";
                case 50: return "ModifiedID";
                case 51: return "Filler";
                case 52: return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName with exact, case-sensitive matching. An unknown name gives -1,
        /// which the other index methods treat as unknown: empty name and value, zero start and
        /// width, and an ignored set.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState": return 0;
                case "DeptFDID": return 1;
                case "IncidentNum": return 2;
                case "Exposure": return 3;
                case "ReleasedFrom": return 4;
                case "Story": return 5;
                case "PopDensity": return 6;
                case "AreaAffectedM": return 7;
                case "AreaAffectedU": return 8;
                case "AreaEvacuatedM": return 9;
                case "AreaEvacuatedU": return 10;
                case "PeopleEvac": return 11;
                case "BuildingsEvac": return 12;
                case "Temperature": return 13;
                case "Action1": return 14;
                case "Action2": return 15;
                case "Action3": return 16;
                case "OccurredFirst": return 17;
                case "Cause": return 18;
                case "Factor1": return 19;
                case "Factor2": return 20;
                case "Factor3": return 21;
                case "MitFactor1": return 22;
                case "MitFactor2": return 23;
                case "MitFactor3": return 24;
                case "Equipment": return 25;
                case "Disposition": return 26;
                case "CivilianDeaths": return 27;
                case "CivilianInjuries": return 28;
                case "ServiceDeaths": return 29;
                case "ServiceInjuries": return 30;
                case "EquipBrand": return 31;
                case "EquipModel": return 32;
                case "EquipSerial": return 33;
                case "EquipYear": return 34;
                case "MobileType": return 35;
                case "MobileMake": return 36;
                case "MobileModel": return 37;
                case "MobileYear": return 38;
                case "MobileLicNum": return 39;
                case "MobileLicState": return 40;
                case "MobileRegNum": return 41;
                case "MobileRegState": return 42;
                case "MobileVIN": return 43;
                case "MobileDOTICC": return 44;
                case "CreatedDate": return 45;
                case "CreatedTime": return 46;
                case "CreatedID": return 47;
                case "ModifiedDate": return 48;
                case "ModifiedTime": return 49;
                case "ModifiedID": return 50;
                case "Filler": return 51;
                case "VarPortion": return 52;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets in the record, each the previous start plus the previous width:
        /// IncidentNum starts at 7 because DeptState covers 0 to 1 and DeptFDID 2 to 6. tRecBuffer
        /// does not read these offsets and relies on the widths taken in order, so a width change
        /// must also shift every later start here to keep the two tables in agreement.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0: return 0;
                case 1: return 2;
                case 2: return 7;
                case 3: return 27;
                case 4: return 30;
                case 5: return 32;
                case 6: return 35;
                case 7: return 37;
                case 8: return 41;
                case 9: return 43;
                case 10: return 47;
                case 11: return 49;
                case 12: return 55;
                case 13: return 59;
                case 14: return 63;
                case 15: return 66;
                case 16: return 69;
                case 17: return 72;
                case 18: return 74;
                case 19: return 76;
                case 20: return 79;
                case 21: return 82;
                case 22: return 85;
                case 23: return 88;
                case 24: return 91;
                case 25: return 94;
                case 26: return 98;
                case 27: return 100;
                case 28: return 104;
                case 29: return 108;
                case 30: return 112;
                case 31: return 116;
                case 32: return 141;
                case 33: return 166;
                case 34: return 191;
                case 35: return 195;
                case 36: return 198;
                case 37: return 201;
                case 38: return 226;
                case 39: return 230;
                case 40: return 240;
                case 41: return 242;
                case 42: return 254;
                case 43: return 256;
                case 44: return 273;
                case 45: return 290;
                case 46: return 298;
                case 47: return 302;
                case 48: return 309;
                case 49: return 317;
                case 50: return 321;
                case 51: return 328;
                // VarPortion begins where the 490-character fixed part ends.
                case 52: return 490;
            }
            // An unknown index gives 0, the same value as DeptState's start, so the result alone
            // cannot show that the index was invalid.
            return 0;
        }

        /// <summary>
        /// Widths set both the padding when tRecBuffer is read and the slice sizes when it is
        /// assigned; the 52 fixed widths add up to 490.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 2;
                case 1: return 5;
                case 2: return 20;
                case 3: return 3;
                case 4: return 2;
                case 5: return 3;
                case 6: return 2;
                case 7: return 4;
                case 8: return 2;
                case 9: return 4;
                case 10: return 2;
                case 11: return 6;
                case 12: return 4;
                case 13: return 4;
                case 14: return 3;
                case 15: return 3;
                case 16: return 3;
                case 17: return 2;
                case 18: return 2;
                case 19: return 3;
                case 20: return 3;
                case 21: return 3;
                case 22: return 3;
                case 23: return 3;
                case 24: return 3;
                case 25: return 4;
                case 26: return 2;
                case 27: return 4;
                case 28: return 4;
                case 29: return 4;
                case 30: return 4;
                case 31: return 25;
                case 32: return 25;
                case 33: return 25;
                case 34: return 4;
                case 35: return 3;
                case 36: return 3;
                case 37: return 25;
                case 38: return 4;
                case 39: return 10;
                case 40: return 2;
                case 41: return 12;
                case 42: return 2;
                case 43: return 17;
                case 44: return 17;
                case 45: return 8;
                case 46: return 4;
                case 47: return 7;
                case 48: return 8;
                case 49: return 4;
                case 50: return 7;
                case 51: return 162;
                // tRecBuffer does not use this width; it recognizes VarPortion by name and reads
                // or writes it at whatever length it has.
                case 52: return 15894;
            }
            // Zero for an unknown index; GetField treats zero like -1 and would return the rest of
            // the record.
            return 0;
        }

        /// <summary>
        /// Returns the value as stored by its setter, so a fixed field is never longer than its
        /// width; it is exactly its width only if it was set while AutoTrimFields was off, and
        /// initial or trimmed values can be shorter. An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return DeptState;
                case 1: return DeptFDID;
                case 2: return IncidentNum;
                case 3: return Exposure;
                case 4: return ReleasedFrom;
                case 5: return Story;
                case 6: return PopDensity;
                case 7: return AreaAffectedM;
                case 8: return AreaAffectedU;
                case 9: return AreaEvacuatedM;
                case 10: return AreaEvacuatedU;
                case 11: return PeopleEvac;
                case 12: return BuildingsEvac;
                case 13: return Temperature;
                case 14: return Action1;
                case 15: return Action2;
                case 16: return Action3;
                case 17: return OccurredFirst;
                case 18: return Cause;
                case 19: return Factor1;
                case 20: return Factor2;
                case 21: return Factor3;
                case 22: return MitFactor1;
                case 23: return MitFactor2;
                case 24: return MitFactor3;
                case 25: return Equipment;
                case 26: return Disposition;
                case 27: return CivilianDeaths;
                case 28: return CivilianInjuries;
                case 29: return ServiceDeaths;
                case 30: return ServiceInjuries;
                case 31: return EquipBrand;
                case 32: return EquipModel;
                case 33: return EquipSerial;
                case 34: return EquipYear;
                case 35: return MobileType;
                case 36: return MobileMake;
                case 37: return MobileModel;
                case 38: return MobileYear;
                case 39: return MobileLicNum;
                case 40: return MobileLicState;
                case 41: return MobileRegNum;
                case 42: return MobileRegState;
                case 43: return MobileVIN;
                case 44: return MobileDOTICC;
                case 45: return CreatedDate;
                case 46: return CreatedTime;
                case 47: return CreatedID;
                case 48: return ModifiedDate;
                case 49: return ModifiedTime;
                case 50: return ModifiedID;
                case 51: return Filler;
                case 52: return VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the property setters, so writes by index get the same cutting, padding and
        /// trimming as writes by name. Unknown indexes are ignored, and a null value throws for
        /// every field except VarPortion.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: DeptState = fieldValue; break;
                case 1: DeptFDID = fieldValue; break;
                case 2: IncidentNum = fieldValue; break;
                case 3: Exposure = fieldValue; break;
                case 4: ReleasedFrom = fieldValue; break;
                case 5: Story = fieldValue; break;
                case 6: PopDensity = fieldValue; break;
                case 7: AreaAffectedM = fieldValue; break;
                case 8: AreaAffectedU = fieldValue; break;
                case 9: AreaEvacuatedM = fieldValue; break;
                case 10: AreaEvacuatedU = fieldValue; break;
                case 11: PeopleEvac = fieldValue; break;
                case 12: BuildingsEvac = fieldValue; break;
                case 13: Temperature = fieldValue; break;
                case 14: Action1 = fieldValue; break;
                case 15: Action2 = fieldValue; break;
                case 16: Action3 = fieldValue; break;
                case 17: OccurredFirst = fieldValue; break;
                case 18: Cause = fieldValue; break;
                case 19: Factor1 = fieldValue; break;
                case 20: Factor2 = fieldValue; break;
                case 21: Factor3 = fieldValue; break;
                case 22: MitFactor1 = fieldValue; break;
                case 23: MitFactor2 = fieldValue; break;
                case 24: MitFactor3 = fieldValue; break;
                case 25: Equipment = fieldValue; break;
                case 26: Disposition = fieldValue; break;
                case 27: CivilianDeaths = fieldValue; break;
                case 28: CivilianInjuries = fieldValue; break;
                case 29: ServiceDeaths = fieldValue; break;
                case 30: ServiceInjuries = fieldValue; break;
                case 31: EquipBrand = fieldValue; break;
                case 32: EquipModel = fieldValue; break;
                case 33: EquipSerial = fieldValue; break;
                case 34: EquipYear = fieldValue; break;
                case 35: MobileType = fieldValue; break;
                case 36: MobileMake = fieldValue; break;
                case 37: MobileModel = fieldValue; break;
                case 38: MobileYear = fieldValue; break;
                case 39: MobileLicNum = fieldValue; break;
                case 40: MobileLicState = fieldValue; break;
                case 41: MobileRegNum = fieldValue; break;
                case 42: MobileRegState = fieldValue; break;
                case 43: MobileVIN = fieldValue; break;
                case 44: MobileDOTICC = fieldValue; break;
                case 45: CreatedDate = fieldValue; break;
                case 46: CreatedTime = fieldValue; break;
                case 47: CreatedID = fieldValue; break;
                case 48: ModifiedDate = fieldValue; break;
                case 49: ModifiedTime = fieldValue; break;
                case 50: ModifiedID = fieldValue; break;
                case 51: Filler = fieldValue; break;
                case 52: VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Clears through tSetFieldValue, so with AutoTrimFields off each fixed field becomes
        /// spaces of its width and reading tRecBuffer afterwards gives 490 spaces; with it on they
        /// become empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies a record by reading the source's full text and parsing it into this instance, so
        /// the copy takes this instance's AutoTrimFields mode rather than the source's. Null input,
        /// a differently named type or any exception leaves this record cleared instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only short type names are compared. The property is looked up on this class
                    // and read from the source, and if that read fails, the catch below clears the
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Assigning an empty string makes the first GetField call fail inside its own
                // catch, so every field is set from an empty string and padded or trimmed by its
                // setter.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Internal Working Routines

        /// <summary>
        /// Callers pass only values no longer than fieldLength. With trimming on, Trim drops
        /// whitespace at both ends, so " 7 " is stored as "7"; with it off, PadRight brings the
        /// value to exactly fieldLength, so "7" at width 4 becomes "7   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive length pads the field but never cuts it, so a longer field would lengthen the
        /// record and shift everything after it; tRecBuffer always passes -1 and pads each field
        /// beforehand.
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
        /// Stores the text as given, null included, and sets the cursor to 1 so every split starts
        /// at the first character; with null, the first GetField call fails and all fields come
        /// back empty.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it, or the rest of
        /// the text when fieldLength is zero or negative. Once the text is used up or a read fails,
        /// it returns empty strings until PrepGetField is called again.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string aField = String.Empty;

            try
            {
                // Once the cursor is -1, the record is not touched again and the empty default is
                // returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the -1. Substring throws when fewer than
                        // fieldLength characters remain, so a partly covered field is not returned
                        // at all; the catch turns it into an empty string.
                        aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the last character ends the split. For an input of exactly
                        // 490 characters, Filler leaves the cursor at 491, so VarPortion receives
                        // an empty string.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Reads from the cursor to the end; this branch serves VarPortion, which
                        // tRecBuffer requests with -1.
                        aField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure ends the split, so every later field also comes back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return aField;
        }

        /// <summary>
        /// Pads the built text with spaces to smallestLength when it is shorter and otherwise
        /// returns it whole, never cutting it; a smallestLength of zero or less returns it
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string theRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    theRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    theRecord = _recordToBuild;
            }
            else
                theRecord = _recordToBuild;
            return theRecord;
        }
        #endregion
    }
}
