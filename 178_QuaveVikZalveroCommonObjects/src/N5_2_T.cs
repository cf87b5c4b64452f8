/*
 * Holds one fixed-width record of 53 string fields and converts it to and from a single string.
 * Each field has an index, a name, a start offset and a length kept in parallel switch tables, and
 * the index-based accessors route through the typed properties. Those setters cut values to the
 * field length and then either trim or pad them, depending on AutoTrimFields. Reading tRecBuffer
 * joins the padded fields in index order and appends VarPortion as is. Writing it walks the input
 * left to right with a shared cursor and hands each slice to the matching setter. AutoTrimFields,
 * tClearRec and tClone all work through these same setters or that round trip.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Instances carry their field values together with the transient build and parse state
    /// (_recordToBuild, _recordToSplit, _nextStartField), and all of it is part of the serialized
    /// form.
    /// </summary>
    [Serializable()]
    public class N5_2_T : IDisposable, IZalveroCommonObject
    {
        #region Data Elements

        /// <summary>
        /// False by default, so setters pad shorter values with spaces to the field length; when
        /// true they trim instead. GetAutoTrimmedField reads it on every setter call.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Changing the flag rebuilds the record and parses it back, so values already stored
        /// follow the new mode. Turning it on makes a stored DeptState of "A " become "A", and
        /// turning it off pads it back to "A ". VarPortion passes through unchanged either way.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored before the round trip because the setters called during
                // parsing read it to choose between trimming and padding.
                _autoTrimFields = value;
                // this is a hack to make sure that the fields are correctly trimmed
                tRecBuffer = tRecBuffer;
            }
        }
    

        /// <summary>
        /// 455 is where VarPortion starts and equals the sum of the lengths of fields 0 to 51; for
        /// example, Filler starts at 294 and is 161 long. GetRecord pads any shorter built text up
        /// to this size.
        /// </summary>
        private short _fixedRecordLength = 455;

        /// <summary>
        /// Returns 53, so valid indexes run from 0 to 52; both record loops stop at tFieldCount -
        /// 1.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                
                return _fieldCount;
            }
        }

        /// <summary>
        /// tRecBuffer passes this to GetRecord as the minimum output length.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        } 

        /// <summary>
        /// Built on each read from the current property values and parsed into them on each write.
        /// Writing a string of at least 455 characters and then reading gives the same text back
        /// when every slice survives its setter unchanged, as it does with AutoTrimFields off.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;

                // Resets the shared _recordToBuild so that text from an earlier read is not
                // carried into this one.
                PrepAddToRecord();

                // Fields are emitted in index order, and that order must match tFieldStartPosition
                // because the output is positional.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Fixed fields are padded to their width here, so AddToRecord receives -1 and
                    // appends the piece as given. Every setter keeps its value no longer than the
                    // field, so each fixed field fills exactly its slot and the fixed part totals
                    // 455 characters.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended without padding, so the record length is 455 plus
                        // its length; a null VarPortion concatenates as empty.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                
                // With a 455-character fixed part already built, GetRecord returns the text
                // unchanged; its padding applies only to shorter text.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and sets the cursor to position 1. Every GetField call below
                // reads from that shared state, so fields must be read strictly in index order.
                PrepGetField(value);

                for (short i = 0; i <=  this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field takes the next tFieldLength characters. For a
                        // 10-character input, DeptState gets characters 0-1 and DeptFDID gets 2-6.
                        // The 20-character IncidentNum slice then runs past the end, GetField
                        // returns empty, and every later field, VarPortion included, is set to
                        // empty through its setter.
                        tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes whatever follows offset 455, so a 460-character input
                        // gives it the last 5 characters. A null or empty input makes every field
                        // empty in the same way as a short one.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        } 

       /// <summary>
       /// Number of entries in each switch table below.
       /// </summary>
       private int _fieldCount = 53;
        #endregion
        private string _deptState = String.Empty;
        /// <summary>
        /// Field 0, offset 0, length 2. As with every fixed field below, a longer value is cut to
        /// the length without trimming, and a shorter or equal one goes to GetAutoTrimmedField. A
        /// null value throws at value.Length. With AutoTrimFields off, "CAX" is stored as "CA" and
        /// "C" as "C ".
        /// </summary>
        public string DeptState
        {
            get
            {
                return _deptState;
            }
            set
            {
                if(value.Length > 2)
                {
                    _deptState = value.Substring(0, 2);
                }
                else
                {
                    _deptState = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _deptFDID = String.Empty;
        /// <summary>
        /// Field 1, offset 2, length 5. Truncation happens before any trim, so with AutoTrimFields
        /// on, " 1234 " (6 characters) is stored as " 1234" and keeps its leading space.
        /// </summary>
        public string DeptFDID
        {
            get
            {
                return _deptFDID;
            }
            set
            {
                if(value.Length > 5)
                {
                    _deptFDID = value.Substring(0, 5);
                }
                else
                {
                    _deptFDID = GetAutoTrimmedField(value, 5);
                }
            }
        } 

        private string _incidentNum = String.Empty;
        /// <summary>
        /// Field 2, offset 7, length 20; a value of 21 or more characters keeps only its first 20.
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return _incidentNum;
            }
            set
            {
                if(value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        } 

        private string _exposure = String.Empty;
        /// <summary>
        /// Field 3, offset 27, length 3. An empty value becomes three spaces when AutoTrimFields is
        /// off and stays empty when it is on.
        /// </summary>
        public string Exposure
        {
            get
            {
                return _exposure;
            }
            set
            {
                if(value.Length > 3)
                {
                    _exposure = value.Substring(0, 3);
                }
                else
                {
                    _exposure = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _resUnits = String.Empty;
        /// <summary>
        /// Field 4, offset 30, length 4.
        /// </summary>
        public string ResUnits
        {
            get
            {
                return _resUnits;
            }
            set
            {
                if(value.Length > 4)
                {
                    _resUnits = value.Substring(0, 4);
                }
                else
                {
                    _resUnits = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _residentialYN = String.Empty;
        /// <summary>
        /// Field 5, offset 34, a single character; a two-character input keeps only its first.
        /// </summary>
        public string ResidentialYN
        {
            get
            {
                return _residentialYN;
            }
            set
            {
                if(value.Length > 1)
                {
                    _residentialYN = value.Substring(0, 1);
                }
                else
                {
                    _residentialYN = GetAutoTrimmedField(value, 1);
                }
            }
        } 

        private string _buildings = String.Empty;
        /// <summary>
        /// Field 6, offset 35, length 3. It is kept as text with no numeric check, so "7" is stored
        /// as "7  ", padded on the right.
        /// </summary>
        public string Buildings
        {
            get
            {
                return _buildings;
            }
            set
            {
                if(value.Length > 3)
                {
                    _buildings = value.Substring(0, 3);
                }
                else
                {
                    _buildings = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _acresBurned = String.Empty;
        /// <summary>
        /// Field 7, offset 38, length 6. Like Buildings it is padded on the right as text, not
        /// zero-filled.
        /// </summary>
        public string AcresBurned
        {
            get
            {
                return _acresBurned;
            }
            set
            {
                if(value.Length > 6)
                {
                    _acresBurned = value.Substring(0, 6);
                }
                else
                {
                    _acresBurned = GetAutoTrimmedField(value, 6);
                }
            }
        } 

        private string _acresLessThanOne = String.Empty;
        /// <summary>
        /// Field 8, offset 44, one character.
        /// </summary>
        public string AcresLessThanOne
        {
            get
            {
                return _acresLessThanOne;
            }
            set
            {
                if(value.Length > 1)
                {
                    _acresLessThanOne = value.Substring(0, 1);
                }
                else
                {
                    _acresLessThanOne = GetAutoTrimmedField(value, 1);
                }
            }
        } 

        private string _onSiteMat1 = String.Empty;
        /// <summary>
        /// Field 9, offset 45, length 4; the first of three same-sized slots at 45, 49 and 53.
        /// </summary>
        public string OnSiteMat1
        {
            get
            {
                return _onSiteMat1;
            }
            set
            {
                if(value.Length > 4)
                {
                    _onSiteMat1 = value.Substring(0, 4);
                }
                else
                {
                    _onSiteMat1 = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _onSiteMat2 = String.Empty;
        /// <summary>
        /// Field 10, offset 49, length 4.
        /// </summary>
        public string OnSiteMat2
        {
            get
            {
                return _onSiteMat2;
            }
            set
            {
                if(value.Length > 4)
                {
                    _onSiteMat2 = value.Substring(0, 4);
                }
                else
                {
                    _onSiteMat2 = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _onSiteMat3 = String.Empty;
        /// <summary>
        /// Field 11, offset 53, length 4.
        /// </summary>
        public string OnSiteMat3
        {
            get
            {
                return _onSiteMat3;
            }
            set
            {
                if(value.Length > 4)
                {
                    _onSiteMat3 = value.Substring(0, 4);
                }
                else
                {
                    _onSiteMat3 = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _matStorage1 = String.Empty;
        /// <summary>
        /// Field 12, offset 57, length 2; the first of three two-character slots at 57, 59 and 61.
        /// </summary>
        public string MatStorage1
        {
            get
            {
                return _matStorage1;
            }
            set
            {
                if(value.Length > 2)
                {
                    _matStorage1 = value.Substring(0, 2);
                }
                else
                {
                    _matStorage1 = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _matStorage2 = String.Empty;
        /// <summary>
        /// Field 13, offset 59, length 2.
        /// </summary>
        public string MatStorage2
        {
            get
            {
                return _matStorage2;
            }
            set
            {
                if(value.Length > 2)
                {
                    _matStorage2 = value.Substring(0, 2);
                }
                else
                {
                    _matStorage2 = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _matStorage3 = String.Empty;
        /// <summary>
        /// Field 14, offset 61, length 2.
        /// </summary>
        public string MatStorage3
        {
            get
            {
                return _matStorage3;
            }
            set
            {
                if(value.Length > 2)
                {
                    _matStorage3 = value.Substring(0, 2);
                }
                else
                {
                    _matStorage3 = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _areaOfOrigin = String.Empty;
        /// <summary>
        /// Field 15, offset 63, length 3.
        /// </summary>
        public string AreaOfOrigin
        {
            get
            {
                return _areaOfOrigin;
            }
            set
            {
                if(value.Length > 3)
                {
                    _areaOfOrigin = value.Substring(0, 3);
                }
                else
                {
                    _areaOfOrigin = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _heatSource = String.Empty;
        /// <summary>
        /// Field 16, offset 66, length 3.
        /// </summary>
        public string HeatSource
        {
            get
            {
                return _heatSource;
            }
            set
            {
                if(value.Length > 3)
                {
                    _heatSource = value.Substring(0, 3);
                }
                else
                {
                    _heatSource = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _itemIgnited = String.Empty;
        /// <summary>
        /// Field 17, offset 69, length 3.
        /// </summary>
        public string ItemIgnited
        {
            get
            {
                return _itemIgnited;
            }
            set
            {
                if(value.Length > 3)
                {
                    _itemIgnited = value.Substring(0, 3);
                }
                else
                {
                    _itemIgnited = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _confinedYN = String.Empty;
        /// <summary>
        /// Field 18, offset 72, one character.
        /// </summary>
        public string ConfinedYN
        {
            get
            {
                return _confinedYN;
            }
            set
            {
                if(value.Length > 1)
                {
                    _confinedYN = value.Substring(0, 1);
                }
                else
                {
                    _confinedYN = GetAutoTrimmedField(value, 1);
                }
            }
        } 

        private string _materialType = String.Empty;
        /// <summary>
        /// Field 19, offset 73, length 3.
        /// </summary>
        public string MaterialType
        {
            get
            {
                return _materialType;
            }
            set
            {
                if(value.Length > 3)
                {
                    _materialType = value.Substring(0, 3);
                }
                else
                {
                    _materialType = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _cause = String.Empty;
        /// <summary>
        /// Field 20, offset 76, length 2.
        /// </summary>
        public string Cause
        {
            get
            {
                return _cause;
            }
            set
            {
                if(value.Length > 2)
                {
                    _cause = value.Substring(0, 2);
                }
                else
                {
                    _cause = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _ignition1 = String.Empty;
        /// <summary>
        /// Field 21, offset 78, length 3; it sits directly before Ignition2 at 81.
        /// </summary>
        public string Ignition1
        {
            get
            {
                return _ignition1;
            }
            set
            {
                if(value.Length > 3)
                {
                    _ignition1 = value.Substring(0, 3);
                }
                else
                {
                    _ignition1 = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _ignition2 = String.Empty;
        /// <summary>
        /// Field 22, offset 81, length 3.
        /// </summary>
        public string Ignition2
        {
            get
            {
                return _ignition2;
            }
            set
            {
                if(value.Length > 3)
                {
                    _ignition2 = value.Substring(0, 3);
                }
                else
                {
                    _ignition2 = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _age = String.Empty;
        /// <summary>
        /// Field 23, offset 84, length 3, held as text; "102" fits, and a four-character value
        /// keeps its first three.
        /// </summary>
        public string Age
        {
            get
            {
                return _age;
            }
            set
            {
                if(value.Length > 3)
                {
                    _age = value.Substring(0, 3);
                }
                else
                {
                    _age = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _sex = String.Empty;
        /// <summary>
        /// Field 24, offset 87, one character.
        /// </summary>
        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                if(value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        } 

        private string _equipment = String.Empty;
        /// <summary>
        /// Field 25, offset 88, length 4; it opens the run of equipment fields that ends before
        /// offset 176.
        /// </summary>
        public string Equipment
        {
            get
            {
                return _equipment;
            }
            set
            {
                if(value.Length > 4)
                {
                    _equipment = value.Substring(0, 4);
                }
                else
                {
                    _equipment = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _equipBrand = String.Empty;
        /// <summary>
        /// Field 26, offset 92, length 25. With AutoTrimFields off, a short value is padded to 25
        /// characters even in memory, so comparisons against the property must allow for trailing
        /// spaces.
        /// </summary>
        public string EquipBrand
        {
            get
            {
                return _equipBrand;
            }
            set
            {
                if(value.Length > 25)
                {
                    _equipBrand = value.Substring(0, 25);
                }
                else
                {
                    _equipBrand = GetAutoTrimmedField(value, 25);
                }
            }
        } 

        private string _equipModel = String.Empty;
        /// <summary>
        /// Field 27, offset 117, length 25.
        /// </summary>
        public string EquipModel
        {
            get
            {
                return _equipModel;
            }
            set
            {
                if(value.Length > 25)
                {
                    _equipModel = value.Substring(0, 25);
                }
                else
                {
                    _equipModel = GetAutoTrimmedField(value, 25);
                }
            }
        } 

        private string _equipSerial = String.Empty;
        /// <summary>
        /// Field 28, offset 142, length 25.
        /// </summary>
        public string EquipSerial
        {
            get
            {
                return _equipSerial;
            }
            set
            {
                if(value.Length > 25)
                {
                    _equipSerial = value.Substring(0, 25);
                }
                else
                {
                    _equipSerial = GetAutoTrimmedField(value, 25);
                }
            }
        } 

        private string _equipYear = String.Empty;
        /// <summary>
        /// Field 29, offset 167, length 4, stored as text with no date or number check.
        /// </summary>
        public string EquipYear
        {
            get
            {
                return _equipYear;
            }
            set
            {
                if(value.Length > 4)
                {
                    _equipYear = value.Substring(0, 4);
                }
                else
                {
                    _equipYear = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _equipPower = String.Empty;
        /// <summary>
        /// Field 30, offset 171, length 3.
        /// </summary>
        public string EquipPower
        {
            get
            {
                return _equipPower;
            }
            set
            {
                if(value.Length > 3)
                {
                    _equipPower = value.Substring(0, 3);
                }
                else
                {
                    _equipPower = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _equipPort = String.Empty;
        /// <summary>
        /// Field 31, offset 174, length 2.
        /// </summary>
        public string EquipPort
        {
            get
            {
                return _equipPort;
            }
            set
            {
                if(value.Length > 2)
                {
                    _equipPort = value.Substring(0, 2);
                }
                else
                {
                    _equipPort = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _suppr1 = String.Empty;
        /// <summary>
        /// Field 32, offset 176, length 4; three equal slots follow at 176, 180 and 184.
        /// </summary>
        public string Suppr1
        {
            get
            {
                return _suppr1;
            }
            set
            {
                if(value.Length > 4)
                {
                    _suppr1 = value.Substring(0, 4);
                }
                else
                {
                    _suppr1 = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _suppr2 = String.Empty;
        /// <summary>
        /// Field 33, offset 180, length 4.
        /// </summary>
        public string Suppr2
        {
            get
            {
                return _suppr2;
            }
            set
            {
                if(value.Length > 4)
                {
                    _suppr2 = value.Substring(0, 4);
                }
                else
                {
                    _suppr2 = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _suppr3 = String.Empty;
        /// <summary>
        /// Field 34, offset 184, length 4.
        /// </summary>
        public string Suppr3
        {
            get
            {
                return _suppr3;
            }
            set
            {
                if(value.Length > 4)
                {
                    _suppr3 = value.Substring(0, 4);
                }
                else
                {
                    _suppr3 = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _mobileInv = String.Empty;
        /// <summary>
        /// Field 35, offset 188, length 2; it starts the run of fields that ends after MobileVIN at
        /// offset 254.
        /// </summary>
        public string MobileInv
        {
            get
            {
                return _mobileInv;
            }
            set
            {
                if(value.Length > 2)
                {
                    _mobileInv = value.Substring(0, 2);
                }
                else
                {
                    _mobileInv = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _mobileType = String.Empty;
        /// <summary>
        /// Field 36, offset 190, length 3.
        /// </summary>
        public string MobileType
        {
            get
            {
                return _mobileType;
            }
            set
            {
                if(value.Length > 3)
                {
                    _mobileType = value.Substring(0, 3);
                }
                else
                {
                    _mobileType = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _mobileMake = String.Empty;
        /// <summary>
        /// Field 37, offset 193, length 3.
        /// </summary>
        public string MobileMake
        {
            get
            {
                return _mobileMake;
            }
            set
            {
                if(value.Length > 3)
                {
                    _mobileMake = value.Substring(0, 3);
                }
                else
                {
                    _mobileMake = GetAutoTrimmedField(value, 3);
                }
            }
        } 

        private string _mobileModel = String.Empty;
        /// <summary>
        /// Field 38, offset 196, length 25.
        /// </summary>
        public string MobileModel
        {
            get
            {
                return _mobileModel;
            }
            set
            {
                if(value.Length > 25)
                {
                    _mobileModel = value.Substring(0, 25);
                }
                else
                {
                    _mobileModel = GetAutoTrimmedField(value, 25);
                }
            }
        } 

        private string _mobileYear = String.Empty;
        /// <summary>
        /// Field 39, offset 221, length 4.
        /// </summary>
        public string MobileYear
        {
            get
            {
                return _mobileYear;
            }
            set
            {
                if(value.Length > 4)
                {
                    _mobileYear = value.Substring(0, 4);
                }
                else
                {
                    _mobileYear = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _mobileLicNum = String.Empty;
        /// <summary>
        /// Field 40, offset 225, length 10.
        /// </summary>
        public string MobileLicNum
        {
            get
            {
                return _mobileLicNum;
            }
            set
            {
                if(value.Length > 10)
                {
                    _mobileLicNum = value.Substring(0, 10);
                }
                else
                {
                    _mobileLicNum = GetAutoTrimmedField(value, 10);
                }
            }
        } 

        private string _mobileLicState = String.Empty;
        /// <summary>
        /// Field 41, offset 235, length 2.
        /// </summary>
        public string MobileLicState
        {
            get
            {
                return _mobileLicState;
            }
            set
            {
                if(value.Length > 2)
                {
                    _mobileLicState = value.Substring(0, 2);
                }
                else
                {
                    _mobileLicState = GetAutoTrimmedField(value, 2);
                }
            }
        } 

        private string _mobileVIN = String.Empty;
        /// <summary>
        /// Field 42, offset 237, length 17; a longer value keeps its first 17 characters, and the
        /// content is not checked.
        /// </summary>
        public string MobileVIN
        {
            get
            {
                return _mobileVIN;
            }
            set
            {
                if(value.Length > 17)
                {
                    _mobileVIN = value.Substring(0, 17);
                }
                else
                {
                    _mobileVIN = GetAutoTrimmedField(value, 17);
                }
            }
        } 

        private string _preFirePlanYN = String.Empty;
        /// <summary>
        /// Field 43, offset 254, one character.
        /// </summary>
        public string PreFirePlanYN
        {
            get
            {
                return _preFirePlanYN;
            }
            set
            {
                if(value.Length > 1)
                {
                    _preFirePlanYN = value.Substring(0, 1);
                }
                else
                {
                    _preFirePlanYN = GetAutoTrimmedField(value, 1);
                }
            }
        } 

        private string _createdDate = String.Empty;
        /// <summary>
        /// Field 44, offset 255, length 8. It is kept as text, so any 8 characters are accepted and
        /// no date parsing occurs.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        } 

        private string _createdTime = String.Empty;
        /// <summary>
        /// Field 45, offset 263, length 4, text only.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if(value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _createdID = String.Empty;
        /// <summary>
        /// Field 46, offset 267, length 7.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if(value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        } 

        private string _modifiedDate = String.Empty;
        /// <summary>
        /// Field 47, offset 274, length 8; the same rules as CreatedDate apply.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if(value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        } 

        private string _modifiedTime = String.Empty;
        /// <summary>
        /// Field 48, offset 282, length 4.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if(value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        } 

        private string _modifiedID = String.Empty;
        /// <summary>
        /// Field 49, offset 286, length 7.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if(value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        } 

        private string _noMaterialsYN = String.Empty;
        /// <summary>
        /// Field 50, offset 293, one character; the last field before Filler.
        /// </summary>
        public string NoMaterialsYN
        {
            get
            {
                return _noMaterialsYN;
            }
            set
            {
                if(value.Length > 1)
                {
                    _noMaterialsYN = value.Substring(0, 1);
                }
                else
                {
                    _noMaterialsYN = GetAutoTrimmedField(value, 1);
                }
            }
        } 

        private string _filler = String.Empty;
        /// <summary>
        /// Field 51, offset 294, length 161; the last fixed field, ending at 455. The record getter
        /// pads it, so even an empty or trimmed Filler contributes 161 spaces to the record.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if(value.Length > 161)
                {
                    _filler = value.Substring(0, 161);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 161);
                }
            }
        } 

        private string _varPortion = String.Empty;
        /// <summary>
        /// Field 52, starting at offset 455. Its setter neither cuts, pads nor trims, so any
        /// length, null included, is stored as given.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
                
            }
        }
        





        /// <summary>
        /// Initializes a new instance of the <see cref="N5_2_T"/> class.
        /// </summary>
        public N5_2_T()
        {
        }


        private bool _disposed = false;
        /// <summary>
        /// Dispose(bool) only sets the _disposed flag; no member is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call finds _disposed already set and does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                

            }
        }  



        #region Methods

        /// <summary>
        /// Private string field that will be used to pass along the record were parsing.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// Private short field that holds the 1-based position of the next field to parse.
        /// </summary>
        private short _nextStartField;
        
       

        /// <summary>
        /// Based on the field number passed in, it returns the string name for that field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>String name</returns>
        public string tFieldName(short fieldNumber)
        {
            // The names match the property names in layout order, and tFieldByName is the inverse
            // of this table.
            switch (fieldNumber)
            {
                case 0: return ("DeptState");
                case 1: return ("DeptFDID");
                case 2: return ("IncidentNum");
                case 3: return ("Exposure");
                case 4: return ("ResUnits");
                case 5: return ("ResidentialYN");
                case 6: return ("Buildings");
                case 7: return ("AcresBurned");
                case 8: return ("AcresLessThanOne");
                case 9: return ("OnSiteMat1");
                case 10: return ("OnSiteMat2");
                case 11: return ("OnSiteMat3");
                case 12: return ("MatStorage1");
                case 13: return ("MatStorage2");
                case 14: return ("MatStorage3");
                case 15: return ("AreaOfOrigin");
                case 16: return ("HeatSource");
                case 17: return ("ItemIgnited");
                case 18: return ("ConfinedYN");
                case 19: return ("MaterialType");
                case 20: return ("Cause");
                case 21: return ("Ignition1");
                case 22: return ("Ignition2");
                case 23: return ("Age");
                case 24: return ("Sex");
                case 25: return ("Equipment");
                case 26: return ("EquipBrand");
                case 27: return ("EquipModel");
                case 28: return ("EquipSerial");
                case 29: return ("EquipYear");
                case 30: return ("EquipPower");
                case 31: return ("EquipPort");
                case 32: return ("Suppr1");
                case 33: return ("Suppr2");
                case 34: return ("Suppr3");
                case 35: return ("MobileInv");
                case 36: return ("MobileType");
                case 37: return ("MobileMake");
                case 38: return ("MobileModel");
                case 39: return ("MobileYear");
                case 40: return ("MobileLicNum");
                case 41: return ("MobileLicState");
                case 42: return ("MobileVIN");
                case 43: return ("PreFirePlanYN");
                case 44: return ("CreatedDate");
                case 45: return ("CreatedTime");
                case 46: return ("CreatedID");
                case 47: return ("ModifiedDate");
                case 48: return ("ModifiedTime");
                case 49: return ("ModifiedID");
                case 50: return ("NoMaterialsYN");
                case 51: return ("Filler");
                case 52: return ("VarPortion");
            }

            // Reached for any index outside 0 to 52, such as 53 or -1.
            return String.Empty;
        }

        /// <summary>
        /// Based on the string field passed in, it returns the numeric ID for that field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Integer ID field name</returns>
        public short tFieldByName(string fieldName)
        {

            // A C# string switch compares ordinally, so matching is exact and case-sensitive;
            // "deptstate" is not found.
            switch (fieldName)
            {
                case "DeptState": return 0;
                case "DeptFDID": return 1;
                case "IncidentNum": return 2;
                case "Exposure": return 3;
                case "ResUnits": return 4;
                case "ResidentialYN": return 5;
                case "Buildings": return 6;
                case "AcresBurned": return 7;
                case "AcresLessThanOne": return 8;
                case "OnSiteMat1": return 9;
                case "OnSiteMat2": return 10;
                case "OnSiteMat3": return 11;
                case "MatStorage1": return 12;
                case "MatStorage2": return 13;
                case "MatStorage3": return 14;
                case "AreaOfOrigin": return 15;
                case "HeatSource": return 16;
                case "ItemIgnited": return 17;
                case "ConfinedYN": return 18;
                case "MaterialType": return 19;
                case "Cause": return 20;
                case "Ignition1": return 21;
                case "Ignition2": return 22;
                case "Age": return 23;
                case "Sex": return 24;
                case "Equipment": return 25;
                case "EquipBrand": return 26;
                case "EquipModel": return 27;
                case "EquipSerial": return 28;
                case "EquipYear": return 29;
                case "EquipPower": return 30;
                case "EquipPort": return 31;
                case "Suppr1": return 32;
                case "Suppr2": return 33;
                case "Suppr3": return 34;
                case "MobileInv": return 35;
                case "MobileType": return 36;
                case "MobileMake": return 37;
                case "MobileModel": return 38;
                case "MobileYear": return 39;
                case "MobileLicNum": return 40;
                case "MobileLicState": return 41;
                case "MobileVIN": return 42;
                case "PreFirePlanYN": return 43;
                case "CreatedDate": return 44;
                case "CreatedTime": return 45;
                case "CreatedID": return 46;
                case "ModifiedDate": return 47;
                case "ModifiedTime": return 48;
                case "ModifiedID": return 49;
                case "NoMaterialsYN": return 50;
                case "Filler": return 51;
                case "VarPortion": return 52;
            }

            // Returned for an unknown or null name. Passing -1 on to the other index methods gives
            // an empty string, 0, or no change.
            return -1;
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets where each field begins; each equals the previous start plus the
            // previous length, e.g. IncidentNum at 7 = 2 + 5. tRecBuffer finds fields by adding up
            // tFieldLength values, not from this table, so the two tables must be changed
            // together.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 2;
                case 2: return 7;
                case 3: return 27;
                case 4: return 30;
                case 5: return 34;
                case 6: return 35;
                case 7: return 38;
                case 8: return 44;
                case 9: return 45;
                case 10: return 49;
                case 11: return 53;
                case 12: return 57;
                case 13: return 59;
                case 14: return 61;
                case 15: return 63;
                case 16: return 66;
                case 17: return 69;
                case 18: return 72;
                case 19: return 73;
                case 20: return 76;
                case 21: return 78;
                case 22: return 81;
                case 23: return 84;
                case 24: return 87;
                case 25: return 88;
                case 26: return 92;
                case 27: return 117;
                case 28: return 142;
                case 29: return 167;
                case 30: return 171;
                case 31: return 174;
                case 32: return 176;
                case 33: return 180;
                case 34: return 184;
                case 35: return 188;
                case 36: return 190;
                case 37: return 193;
                case 38: return 196;
                case 39: return 221;
                case 40: return 225;
                case 41: return 235;
                case 42: return 237;
                case 43: return 254;
                case 44: return 255;
                case 45: return 263;
                case 46: return 267;
                case 47: return 274;
                case 48: return 282;
                case 49: return 286;
                case 50: return 293;
                case 51: return 294;
                // VarPortion starts at 455, the same value as _fixedRecordLength.
                case 52: return 455;

            }

            // An unknown index gives 0, the same value as DeptState's start, so this result alone
            // does not tell the two apart.
            return 0;

        }
        public short tFieldLength(short fieldNumber)
        {
            // The property setters use these same widths as their cut-off limits, and the widths
            // of fields 0 to 51 add up to 455.
            switch (fieldNumber)
            {
                case 0: return 2;
                case 1: return 5;
                case 2: return 20;
                case 3: return 3;
                case 4: return 4;
                case 5: return 1;
                case 6: return 3;
                case 7: return 6;
                case 8: return 1;
                case 9: return 4;
                case 10: return 4;
                case 11: return 4;
                case 12: return 2;
                case 13: return 2;
                case 14: return 2;
                case 15: return 3;
                case 16: return 3;
                case 17: return 3;
                case 18: return 1;
                case 19: return 3;
                case 20: return 2;
                case 21: return 3;
                case 22: return 3;
                case 23: return 3;
                case 24: return 1;
                case 25: return 4;
                case 26: return 25;
                case 27: return 25;
                case 28: return 25;
                case 29: return 4;
                case 30: return 3;
                case 31: return 2;
                case 32: return 4;
                case 33: return 4;
                case 34: return 4;
                case 35: return 2;
                case 36: return 3;
                case 37: return 3;
                case 38: return 25;
                case 39: return 4;
                case 40: return 10;
                case 41: return 2;
                case 42: return 17;
                case 43: return 1;
                case 44: return 8;
                case 45: return 4;
                case 46: return 7;
                case 47: return 8;
                case 48: return 4;
                case 49: return 7;
                case 50: return 1;
                case 51: return 161;
                case 52: return 15929;

            }

            // 0 for an unknown index.
            return 0;

        }

        /// <summary>
        /// Generic method for getting the value of a specific field as it was populated from a CAD record.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>string field value</returns>
        public string tGetFieldValue(short fieldNumber)
        {

            // Reads through the properties, so values come back as stored: padded to the field
            // length if AutoTrimFields was off when they were set, trimmed if it was on. An
            // unknown index returns an empty string.
            switch (fieldNumber)
            {
                case 0: return (this.DeptState);
                case 1: return (this.DeptFDID);
                case 2: return (this.IncidentNum);
                case 3: return (this.Exposure);
                case 4: return (this.ResUnits);
                case 5: return (this.ResidentialYN);
                case 6: return (this.Buildings);
                case 7: return (this.AcresBurned);
                case 8: return (this.AcresLessThanOne);
                case 9: return (this.OnSiteMat1);
                case 10: return (this.OnSiteMat2);
                case 11: return (this.OnSiteMat3);
                case 12: return (this.MatStorage1);
                case 13: return (this.MatStorage2);
                case 14: return (this.MatStorage3);
                case 15: return (this.AreaOfOrigin);
                case 16: return (this.HeatSource);
                case 17: return (this.ItemIgnited);
                case 18: return (this.ConfinedYN);
                case 19: return (this.MaterialType);
                case 20: return (this.Cause);
                case 21: return (this.Ignition1);
                case 22: return (this.Ignition2);
                case 23: return (this.Age);
                case 24: return (this.Sex);
                case 25: return (this.Equipment);
                case 26: return (this.EquipBrand);
                case 27: return (this.EquipModel);
                case 28: return (this.EquipSerial);
                case 29: return (this.EquipYear);
                case 30: return (this.EquipPower);
                case 31: return (this.EquipPort);
                case 32: return (this.Suppr1);
                case 33: return (this.Suppr2);
                case 34: return (this.Suppr3);
                case 35: return (this.MobileInv);
                case 36: return (this.MobileType);
                case 37: return (this.MobileMake);
                case 38: return (this.MobileModel);
                case 39: return (this.MobileYear);
                case 40: return (this.MobileLicNum);
                case 41: return (this.MobileLicState);
                case 42: return (this.MobileVIN);
                case 43: return (this.PreFirePlanYN);
                case 44: return (this.CreatedDate);
                case 45: return (this.CreatedTime);
                case 46: return (this.CreatedID);
                case 47: return (this.ModifiedDate);
                case 48: return (this.ModifiedTime);
                case 49: return (this.ModifiedID);
                case 50: return (this.NoMaterialsYN);
                case 51: return (this.Filler);
                case 52: return (this.VarPortion);
            }

            return string.Empty;
        }

        /// <summary>
        /// Generic method for setting the value of a specific field .
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the typed setters, so the same cut, trim and pad rules apply. A null
            // value throws NullReferenceException for indexes 0 to 51, is stored as is for 52, and
            // an unknown index is ignored.
            switch (fieldNumber)
            {
                case 0: this.DeptState = fieldValue; break;
                case 1: this.DeptFDID = fieldValue; break;
                case 2: this.IncidentNum = fieldValue; break;
                case 3: this.Exposure = fieldValue; break;
                case 4: this.ResUnits = fieldValue; break;
                case 5: this.ResidentialYN = fieldValue; break;
                case 6: this.Buildings = fieldValue; break;
                case 7: this.AcresBurned = fieldValue; break;
                case 8: this.AcresLessThanOne = fieldValue; break;
                case 9: this.OnSiteMat1 = fieldValue; break;
                case 10: this.OnSiteMat2 = fieldValue; break;
                case 11: this.OnSiteMat3 = fieldValue; break;
                case 12: this.MatStorage1 = fieldValue; break;
                case 13: this.MatStorage2 = fieldValue; break;
                case 14: this.MatStorage3 = fieldValue; break;
                case 15: this.AreaOfOrigin = fieldValue; break;
                case 16: this.HeatSource = fieldValue; break;
                case 17: this.ItemIgnited = fieldValue; break;
                case 18: this.ConfinedYN = fieldValue; break;
                case 19: this.MaterialType = fieldValue; break;
                case 20: this.Cause = fieldValue; break;
                case 21: this.Ignition1 = fieldValue; break;
                case 22: this.Ignition2 = fieldValue; break;
                case 23: this.Age = fieldValue; break;
                case 24: this.Sex = fieldValue; break;
                case 25: this.Equipment = fieldValue; break;
                case 26: this.EquipBrand = fieldValue; break;
                case 27: this.EquipModel = fieldValue; break;
                case 28: this.EquipSerial = fieldValue; break;
                case 29: this.EquipYear = fieldValue; break;
                case 30: this.EquipPower = fieldValue; break;
                case 31: this.EquipPort = fieldValue; break;
                case 32: this.Suppr1 = fieldValue; break;
                case 33: this.Suppr2 = fieldValue; break;
                case 34: this.Suppr3 = fieldValue; break;
                case 35: this.MobileInv = fieldValue; break;
                case 36: this.MobileType = fieldValue; break;
                case 37: this.MobileMake = fieldValue; break;
                case 38: this.MobileModel = fieldValue; break;
                case 39: this.MobileYear = fieldValue; break;
                case 40: this.MobileLicNum = fieldValue; break;
                case 41: this.MobileLicState = fieldValue; break;
                case 42: this.MobileVIN = fieldValue; break;
                case 43: this.PreFirePlanYN = fieldValue; break;
                case 44: this.CreatedDate = fieldValue; break;
                case 45: this.CreatedTime = fieldValue; break;
                case 46: this.CreatedID = fieldValue; break;
                case 47: this.ModifiedDate = fieldValue; break;
                case 48: this.ModifiedTime = fieldValue; break;
                case 49: this.ModifiedID = fieldValue; break;
                case 50: this.NoMaterialsYN = fieldValue; break;
                case 51: this.Filler = fieldValue; break;
                case 52: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Clears all fields on the object.
        /// </summary>
        public void tClearRec()
        {
            // Runs i from 0 to 53 inclusive; 53 matches no case in tSetFieldValue and is ignored.
            // Clearing goes through the setters, so with AutoTrimFields off each fixed field
            // becomes spaces of its width (DeptState "  "), while VarPortion becomes empty.
            for (short i = 0; i <= this.tFieldCount; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Clones the specified source rec obj.
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        public void tClone(object sourceRecObj)
        {
            // Copies by passing the source's tRecBuffer text through this instance's setter, not
            // field by field. Values are therefore re-cut and trimmed or padded under this
            // instance's AutoTrimFields, not the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by short Name only, so a class with the same name in
                    // another namespace passes this check. GetValue with this type's property then
                    // throws on that object, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first slice fail, so every fixed
                        // field is set from an empty string and VarPortion becomes empty, giving
                        // the same state as tClearRec.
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
                // Any failure in the reflection read ends in that same cleared state. The
                // assignment itself cannot throw here, because GetField catches its own
                // exceptions.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only reached with values no longer than fieldLength. Trim removes whitespace at both
        /// ends, so " 7 " becomes "7"; PadRight never shortens, so the padded result is exactly
        /// fieldLength characters.
        /// </summary>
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

        /// <summary>
        /// Accumulator shared by PrepAddToRecord, AddToRecord and GetRecord; it keeps the last
        /// built record until the next read of tRecBuffer.
        /// </summary>
        private string _recordToBuild = string.Empty;
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece first, and zero or negative, as tRecBuffer always
        /// passes, appends it as given. PadRight does not cut, so a longer piece is still appended
        /// whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            else
                this._recordToBuild = this._recordToBuild + field;
        }

        /// <summary>
        /// _nextStartField is 1-based, so 1 means the first character, and GetField subtracts 1
        /// before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the next field.
        /// </summary>
        /// <param name="fieldLength">Length of the next field.</param>
        /// <returns>string field</returns>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {

                // A cursor of -1 means the input is used up or a slice failed; every later call
                // then returns an empty string without touching the input.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, and the catch ends
                        // parsing, so a partial last field is dropped rather than returned short.
                        // For input "AB123", DeptState gets "AB", and DeptFDID would need
                        // characters 2-6, so "123" is lost.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        this._nextStartField += fieldLength;

                        // Once the cursor passes the last character, it becomes -1. A
                        // 455-character input leaves the cursor at 456 after Filler (295 + 161),
                        // so VarPortion reads nothing.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end and
                        // closes the cursor.
                        field = this._recordToSplit.Substring(this._nextStartField - 1);

                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Covers a null input and slices past the end; after this, no further field is
                // read from the input.
                this._nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        /// <summary>
        /// Called after concatenating all fields together to return the singular zalvero message.
        /// </summary>
        /// <param name="smallestLength">The smallest length.</param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            // Pads the built text with spaces up to smallestLength and uses Substring to return
            // exactly that many characters. Text that is already that long or longer is returned
            // whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                // If the smallestLength is less than zero then don't try to pad with spaces.
                if (smallestLength > 0)
                {
                    // pad right with spaces
                    returnString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = this._recordToBuild;
                }
            }
            else
            {
                returnString = this._recordToBuild;
            }

            return returnString;
        }
        #endregion
    }
}
