/*
 * Converts between one fixed-width text record and 42 string properties: a 510-character fixed
 * part followed by a variable-length tail. Each field has an index from 0 to 41, and parallel
 * switch tables give its name, start offset and width, and route reads and writes to the matching
 * property. Each property setter cuts or pads its value to the field's width. Reading tRecBuffer
 * pads every fixed field to its width, joins the fields in index order and appends VarPortion as
 * is; assigning tRecBuffer walks the string left to right with a cursor and feeds each slice back
 * through the setters. Building and splitting share per-instance scratch fields, so each run
 * starts with its Prep helper and must finish before the next one begins.
 */
#region CODE
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    /// <summary>
    /// Every value is kept as text, so fields that look numeric, such as PostedSpeed or
    /// TrailerYear, are stored exactly as given, with no parsing or range checks.
    /// </summary>
    [Serializable]
    public class AcCondRI:IDisposable,IZalveroCommonObject
    {
        /// <summary>
        /// Set the first time Dispose runs; later Dispose calls find it true and do nothing
        /// further.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so setters pad shorter values with spaces to the field width; when
        /// true they trim instead. Values longer than the width are cut in either mode, without
        /// trimming.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Total width of fields 0 to 40: Filler starts at 291 and is 219 wide, so it ends at 510.
        /// GetRecord uses this as the minimum length of a built record.
        /// </summary>
        private short _fixedRecordLength = 510;
        /// <summary>
        /// Covers indexes 0 to 41; tRecBuffer loops up to tFieldCount - 1, and every switch table
        /// below must cover the same range.
        /// </summary>
        private int _fieldCount = 42;
        /// <summary>
        /// Backing stores start empty rather than padded, so a new instance returns empty strings
        /// until a value is set or a record is parsed; tRecBuffer still pads them to full width
        /// when building.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _collisionManner = string.Empty;
        private string _locationType = string.Empty;
        private string _trafficCondition = string.Empty;
        private string _trafficControls = string.Empty;
        private string _roadSurface = string.Empty;
        private string _witnessStatement = string.Empty;
        private string _roadConditions = string.Empty;
        private string _roadType = string.Empty;
        private string _lightConditions = string.Empty;
        private string _weatherConditions = string.Empty;
        private string _postedSpeed = string.Empty;
        private string _diagramAttached = string.Empty;
        private string _operatorStatement = string.Empty;
        private string _supplemetalReport = string.Empty;
        private string _suppTruckBusReport = string.Empty;
        private string _investigatedBy = string.Empty;
        private string _collisionType = string.Empty;
        private string _propDamage = string.Empty;
        private string _propDamageByVeh = string.Empty;
        private string _propOwnerName = string.Empty;
        private string _pub_pRivate = string.Empty;
        private string _propOwnerStreetNum = string.Empty;
        private string _propOwnerStreetName = string.Empty;
        private string _propOwnerStreetSuf = string.Empty;
        private string _propOwnerStreetApt = string.Empty;
        private string _propOwnerJur = string.Empty;
        private string _propOwnerCity = string.Empty;
        private string _propOwnerState = string.Empty;
        private string _propOwnerZip = string.Empty;
        private string _propOwnerTel = string.Empty;
        private string _trailerYear = string.Empty;
        private string _trailerMake = string.Empty;
        private string _trailerVin = string.Empty;
        private string _trailerRegState = string.Empty;
        private string _trailerRegNum = string.Empty;
        private string _trailerTowedBy = string.Empty;
        private string _suppressSSNs = string.Empty;
        private string _propOwnerStreetPreDir = string.Empty;
        private string _propOwnerStreetPostDir = string.Empty;
        /// <summary>
        /// Holds whatever text is at offsets 291 to 509 of a parsed record; it is carried through
        /// like any other field rather than rebuilt as blanks.
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// Tail after the first 510 characters; unlike the other fields it is never cut, padded or
        /// trimmed.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Parsing scratch: the record being split, set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit. 1 means the first character, and -1 marks the
        /// record as used up, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Building scratch: text collected by AddToRecord since the last PrepAddToRecord, finished
        /// by GetRecord.
        /// </summary>
        private string _recordToBuild;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            // ReSharper disable RedundantNameQualifier
            set
            {
                this._autoTrimFields = value;
                // Builds a record from the current values and parses it straight back, so every
                // value passes through its setter again under the new mode. Example: AccidentNum
                // stored as "AB" plus 18 spaces becomes "AB" when trimming is turned on, and goes
                // back to 20 characters when it is turned off. VarPortion passes through
                // unchanged.
                this.tRecBuffer = this.tRecBuffer;
            }
            // ReSharper restore RedundantNameQualifier
        }
        /// <summary>
        /// Read-only; valid field indexes run from 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        /// <summary>
        /// Read-only width of the fixed part; a record built by tRecBuffer is never shorter than
        /// this.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
        /// <summary>
        /// The getter builds a record and the setter parses one. For the fixed fields they are
        /// inverses as long as each value fits its width, which the setters enforce.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string outData = string.Empty;
                // Clears the build buffer; without this, text from an earlier read would come
                // first in the result.
                this.PrepAddToRecord();
                for (short currentField = 0; currentField <= this.tFieldCount - 1; currentField++)
                {
                    // VarPortion is recognised by name rather than by index 41, so the tail keeps
                    // its own length instead of being padded to the 15874 listed in tFieldLength.
                    if (this.tFieldName(currentField) != "VarPortion")
                    {
                        // Padding is done here, and AddToRecord gets -1, so every fixed field
                        // fills exactly its width: setters have already cut longer values, and
                        // trimmed ones get their spaces back. Example: PostedSpeed "55" becomes
                        // "55 " at offsets 30 to 32.
                        this.AddToRecord(this.tGetFieldValue(currentField).PadRight(this.tFieldLength(currentField)), -1);
                    }
                    else if (this.tFieldName(currentField) == "VarPortion")
                    {
                        // Appended as is, so the record length is 510 plus the length of
                        // VarPortion.
                        this.AddToRecord(this.tGetFieldValue(currentField), -1);
                    }
                }
                // Passing 510 makes the result at least that long; a longer one, which carries the
                // tail, is returned whole.
                outData = this.GetRecord(this.tFixedRecLen);
                return outData;
            }
            set
            {
                // Puts the cursor on the first character. Each GetField below takes the next
                // slice, so fields must be read in index order.
                this.PrepGetField(value);
                for (short currentField = 0; currentField <= this.tFieldCount - 1; currentField++)
                {
                    if (this.tFieldName(currentField) != "VarPortion")
                    {
                        // Each slice goes through the property setter, which applies the current
                        // trim or pad rule. If the record ends before this field does, GetField
                        // returns an empty string for this field and every later one; the setter
                        // turns that into a full-width run of spaces, or leaves it empty when
                        // trimming.
                        this.tSetFieldValue(currentField, this.GetField(this.tFieldLength(currentField)));
                    }
                    else if (this.tFieldName(currentField) == "VarPortion")
                    {
                        // -1 makes GetField take everything from the cursor to the end. Example: a
                        // 600-character record gives a 90-character VarPortion. With exactly 510
                        // characters the cursor is already -1 after Filler, so VarPortion becomes
                        // empty.
                        this.tSetFieldValue(currentField, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Field 0, offsets 0 to 19.
        /// </summary>
        public string AccidentNum
        {
            get
            {
                return this._accidentNum;
            }
            set
            {
                // Longer input is cut to the width without trimming, even when AutoTrimFields is
                // on. Example: a 25-character number keeps its first 20 characters. A null value
                // fails here on Length.
                if (value.Length > 20)
                {
                    this._accidentNum = value.Substring(0, 20);
                }
                else
                {
                    // Values of 20 characters or fewer go through GetAutoTrimmedField: "A1" is
                    // stored as "A1" plus 18 spaces by default, or as "A1" when trimming.
                    this._accidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Fields 1 to 10 are single characters at offsets 20 to 29; each setter keeps only the
        /// first character of longer input.
        /// </summary>
        public string CollisionManner
        {
            get
            {
                return this._collisionManner;
            }
            set
            {
                // Example: "AB" stores "A", and " X" stores a space, because the cut happens
                // before any trimming.
                if (value.Length > 1)
                {
                    this._collisionManner = value.Substring(0, 1);
                }
                else
                {
                    // An empty string is stored as one space by default, or stays empty when
                    // trimming is on.
                    this._collisionManner = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string LocationType
        {
            get
            {
                return this._locationType;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._locationType = value.Substring(0, 1);
                }
                else
                {
                    this._locationType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string TrafficCondition
        {
            get
            {
                return this._trafficCondition;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._trafficCondition = value.Substring(0, 1);
                }
                else
                {
                    this._trafficCondition = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string TrafficControls
        {
            get
            {
                return this._trafficControls;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._trafficControls = value.Substring(0, 1);
                }
                else
                {
                    this._trafficControls = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string RoadSurface
        {
            get
            {
                return this._roadSurface;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._roadSurface = value.Substring(0, 1);
                }
                else
                {
                    this._roadSurface = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string WitnessStatement
        {
            get
            {
                return this._witnessStatement;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._witnessStatement = value.Substring(0, 1);
                }
                else
                {
                    this._witnessStatement = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string RoadConditions
        {
            get
            {
                return this._roadConditions;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._roadConditions = value.Substring(0, 1);
                }
                else
                {
                    this._roadConditions = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string RoadType
        {
            get
            {
                return this._roadType;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._roadType = value.Substring(0, 1);
                }
                else
                {
                    this._roadType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string LightConditions
        {
            get
            {
                return this._lightConditions;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._lightConditions = value.Substring(0, 1);
                }
                else
                {
                    this._lightConditions = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string WeatherConditions
        {
            get
            {
                return this._weatherConditions;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._weatherConditions = value.Substring(0, 1);
                }
                else
                {
                    this._weatherConditions = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 11, three characters at offsets 30 to 32.
        /// </summary>
        public string PostedSpeed
        {
            get
            {
                return this._postedSpeed;
            }
            set
            {
                // Example: "100" fits exactly and is stored unchanged; "1000" is cut to "100".
                if (value.Length > 3)
                {
                    this._postedSpeed = value.Substring(0, 3);
                }
                else
                {
                    // With trimming off, "5" is stored as "5" plus two spaces; with it on, " 5 "
                    // becomes "5".
                    this._postedSpeed = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Fields 12 to 16 are single characters at offsets 33 to 37, each following the same
        /// keep-first-character rule.
        /// </summary>
        public string DiagramAttached
        {
            get
            {
                return this._diagramAttached;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._diagramAttached = value.Substring(0, 1);
                }
                else
                {
                    this._diagramAttached = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string OperatorStatement
        {
            get
            {
                return this._operatorStatement;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._operatorStatement = value.Substring(0, 1);
                }
                else
                {
                    this._operatorStatement = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string SupplemetalReport
        {
            get
            {
                return this._supplemetalReport;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._supplemetalReport = value.Substring(0, 1);
                }
                else
                {
                    this._supplemetalReport = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string SuppTruckBusReport
        {
            get
            {
                return this._suppTruckBusReport;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._suppTruckBusReport = value.Substring(0, 1);
                }
                else
                {
                    this._suppTruckBusReport = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string InvestigatedBy
        {
            get
            {
                return this._investigatedBy;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._investigatedBy = value.Substring(0, 1);
                }
                else
                {
                    this._investigatedBy = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 17, 15 characters at offsets 38 to 52.
        /// </summary>
        public string CollisionType
        {
            get
            {
                return this._collisionType;
            }
            set
            {
                if (value.Length > 15)
                {
                    this._collisionType = value.Substring(0, 15);
                }
                else
                {
                    // Exactly 15 characters are stored as given in either mode, apart from
                    // trimming of outer spaces when AutoTrimFields is on.
                    this._collisionType = this.GetAutoTrimmedField(value, 15);
                }
            }
        }
        /// <summary>
        /// Field 18, 45 characters at offsets 53 to 97, the second-widest fixed field after Filler.
        /// </summary>
        public string PropDamage
        {
            get
            {
                return this._propDamage;
            }
            set
            {
                if (value.Length > 45)
                {
                    this._propDamage = value.Substring(0, 45);
                }
                else
                {
                    this._propDamage = this.GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 19, three characters at offsets 98 to 100.
        /// </summary>
        public string PropDamageByVeh
        {
            get
            {
                return this._propDamageByVeh;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._propDamageByVeh = value.Substring(0, 3);
                }
                else
                {
                    this._propDamageByVeh = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 20, 48 characters at offsets 101 to 148.
        /// </summary>
        public string PropOwnerName
        {
            get
            {
                return this._propOwnerName;
            }
            set
            {
                if (value.Length > 48)
                {
                    this._propOwnerName = value.Substring(0, 48);
                }
                else
                {
                    // With trimming on, leading and trailing whitespace is removed, so a parsed
                    // 48-character slice of "JO" plus 46 spaces is stored as "JO".
                    this._propOwnerName = this.GetAutoTrimmedField(value, 48);
                }
            }
        }
        /// <summary>
        /// Field 21, one character at offset 149. The strings in tFieldName and tFieldByName repeat
        /// this spelling independently of the property, so renaming one means updating both tables
        /// by hand.
        /// </summary>
        public string Pub_pRivate
        {
            get
            {
                return this._pub_pRivate;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._pub_pRivate = value.Substring(0, 1);
                }
                else
                {
                    this._pub_pRivate = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Fields 22 to 29 sit at offsets 150, 156, 181, 185, 190, 193, 218 and 220, each starting
        /// where the previous width ends; this one takes 6 characters.
        /// </summary>
        public string PropOwnerStreetNum
        {
            get
            {
                return this._propOwnerStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    this._propOwnerStreetNum = value.Substring(0, 6);
                }
                else
                {
                    this._propOwnerStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// 25 characters at offsets 156 to 180.
        /// </summary>
        public string PropOwnerStreetName
        {
            get
            {
                return this._propOwnerStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._propOwnerStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._propOwnerStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string PropOwnerStreetSuf
        {
            get
            {
                return this._propOwnerStreetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._propOwnerStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._propOwnerStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string PropOwnerStreetApt
        {
            get
            {
                return this._propOwnerStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._propOwnerStreetApt = value.Substring(0, 5);
                }
                else
                {
                    this._propOwnerStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string PropOwnerJur
        {
            get
            {
                return this._propOwnerJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._propOwnerJur = value.Substring(0, 3);
                }
                else
                {
                    this._propOwnerJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// 25 characters at offsets 193 to 217, the same width as PropOwnerStreetName.
        /// </summary>
        public string PropOwnerCity
        {
            get
            {
                return this._propOwnerCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._propOwnerCity = value.Substring(0, 25);
                }
                else
                {
                    this._propOwnerCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Two characters at offsets 218 and 219; "ABC" would be cut to "AB".
        /// </summary>
        public string PropOwnerState
        {
            get
            {
                return this._propOwnerState;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._propOwnerState = value.Substring(0, 2);
                }
                else
                {
                    this._propOwnerState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// 10 characters at offsets 220 to 229.
        /// </summary>
        public string PropOwnerZip
        {
            get
            {
                return this._propOwnerZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._propOwnerZip = value.Substring(0, 10);
                }
                else
                {
                    this._propOwnerZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 30, 14 characters at offsets 230 to 243.
        /// </summary>
        public string PropOwnerTel
        {
            get
            {
                return this._propOwnerTel;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._propOwnerTel = value.Substring(0, 14);
                }
                else
                {
                    this._propOwnerTel = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Fields 31 to 36 follow at offsets 244, 248, 252, 269, 271 and 283, with widths 4, 4, 17,
        /// 2, 12 and 3.
        /// </summary>
        public string TrailerYear
        {
            get
            {
                return this._trailerYear;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._trailerYear = value.Substring(0, 4);
                }
                else
                {
                    this._trailerYear = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string TrailerMake
        {
            get
            {
                return this._trailerMake;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._trailerMake = value.Substring(0, 4);
                }
                else
                {
                    this._trailerMake = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// 17 characters at offsets 252 to 268; an 18th character would be dropped.
        /// </summary>
        public string TrailerVin
        {
            get
            {
                return this._trailerVin;
            }
            set
            {
                if (value.Length > 17)
                {
                    this._trailerVin = value.Substring(0, 17);
                }
                else
                {
                    this._trailerVin = this.GetAutoTrimmedField(value, 17);
                }
            }
        }
        public string TrailerRegState
        {
            get
            {
                return this._trailerRegState;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._trailerRegState = value.Substring(0, 2);
                }
                else
                {
                    this._trailerRegState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// 12 characters at offsets 271 to 282.
        /// </summary>
        public string TrailerRegNum
        {
            get
            {
                return this._trailerRegNum;
            }
            set
            {
                if (value.Length > 12)
                {
                    this._trailerRegNum = value.Substring(0, 12);
                }
                else
                {
                    this._trailerRegNum = this.GetAutoTrimmedField(value, 12);
                }
            }
        }
        public string TrailerTowedBy
        {
            get
            {
                return this._trailerTowedBy;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._trailerTowedBy = value.Substring(0, 3);
                }
                else
                {
                    this._trailerTowedBy = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 37, one character at offset 286.
        /// </summary>
        public string SuppressSSNs
        {
            get
            {
                return this._suppressSSNs;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._suppressSSNs = value.Substring(0, 1);
                }
                else
                {
                    this._suppressSSNs = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Fields 38 and 39 are stored after field 37, at offsets 287 and 289, not next to the
        /// other PropOwnerStreet fields at 150 to 189. Record order and property grouping therefore
        /// differ.
        /// </summary>
        public string PropOwnerStreetPreDir
        {
            get
            {
                return this._propOwnerStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._propOwnerStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._propOwnerStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string PropOwnerStreetPostDir
        {
            get
            {
                return this._propOwnerStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._propOwnerStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._propOwnerStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 40, 219 characters at offsets 291 to 509, ending the fixed part exactly at 510.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // With trimming off, an empty Filler is stored as 219 spaces, and a parsed one
                // keeps its 219 characters as read.
                if (value.Length > 219)
                {
                    this._filler = value.Substring(0, 219);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 219);
                }
            }
        }
        /// <summary>
        /// Field 41. The setter stores the value untouched, so a null is kept as is and adds
        /// nothing when tRecBuffer concatenates it.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                this._varPortion = value;
            }
        }
        /// <summary>
        /// Leaves every field empty and AutoTrimFields off; nothing is parsed until tRecBuffer is
        /// assigned.
        /// </summary>
        public AcCondRI()
        {
        }
        /// <summary>
        /// Marks the instance disposed and tells the garbage collector not to run a finalizer for
        /// it; no other resource is released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets _disposed; the disposing argument is not read.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        /// <summary>
        /// Returns the name for indexes 0 to 41, the reverse of tFieldByName. Any other index gives
        /// an empty string, which tRecBuffer would treat as a fixed field rather than the tail.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "CollisionManner";
                case 2:
                    return "LocationType";
                case 3:
                    return "TrafficCondition";
                case 4:
                    return "TrafficControls";
                case 5:
                    return "RoadSurface";
                case 6:
                    return "WitnessStatement";
                case 7:
                    return "RoadConditions";
                case 8:
                    return "RoadType";
                case 9:
                    return "LightConditions";
                case 10:
                    return "WeatherConditions";
                case 11:
                    return "PostedSpeed";
                case 12:
                    return "DiagramAttached";
                case 13:
                    return "OperatorStatement";
                case 14:
                    return "SupplemetalReport";
                case 15:
                    return "SuppTruckBusReport";
                case 16:
                    return "InvestigatedBy";
                case 17:
                    return "CollisionType";
                case 18:
                    return "PropDamage";
                case 19:
                    return "PropDamageByVeh";
                case 20:
                    return "PropOwnerName";
                case 21:
                    return "Pub_pRivate";
                case 22:
                    return "PropOwnerStreetNum";
                case 23:
                    return "PropOwnerStreetName";
                case 24:
                    return "PropOwnerStreetSuf";
                case 25:
                    return "PropOwnerStreetApt";
                case 26:
                    return "PropOwnerJur";
                case 27:
                    return "PropOwnerCity";
                case 28:
                    return "PropOwnerState";
                case 29:
                    return "PropOwnerZip";
                case 30:
                    return "PropOwnerTel";
                case 31:
                    return "TrailerYear";
                case 32:
                    return "TrailerMake";
                case 33:
                    return "TrailerVin";
                case 34:
                    return "TrailerRegState";
                case 35:
                    return "TrailerRegNum";
                case 36:
                    return "TrailerTowedBy";
                case 37:
                    return "SuppressSSNs";
                case 38:
                    return "PropOwnerStreetPreDir";
                case 39:
                    return "PropOwnerStreetPostDir";
                case 40:
                    return "Filler";
                case 41:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, so "accidentnum", unknown
        /// names and null all fall to the default and return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "CollisionManner":
                    return 1;
                case "LocationType":
                    return 2;
                case "TrafficCondition":
                    return 3;
                case "TrafficControls":
                    return 4;
                case "RoadSurface":
                    return 5;
                case "WitnessStatement":
                    return 6;
                case "RoadConditions":
                    return 7;
                case "RoadType":
                    return 8;
                case "LightConditions":
                    return 9;
                case "WeatherConditions":
                    return 10;
                case "PostedSpeed":
                    return 11;
                case "DiagramAttached":
                    return 12;
                case "OperatorStatement":
                    return 13;
                case "SupplemetalReport":
                    return 14;
                case "SuppTruckBusReport":
                    return 15;
                case "InvestigatedBy":
                    return 16;
                case "CollisionType":
                    return 17;
                case "PropDamage":
                    return 18;
                case "PropDamageByVeh":
                    return 19;
                case "PropOwnerName":
                    return 20;
                case "Pub_pRivate":
                    return 21;
                case "PropOwnerStreetNum":
                    return 22;
                case "PropOwnerStreetName":
                    return 23;
                case "PropOwnerStreetSuf":
                    return 24;
                case "PropOwnerStreetApt":
                    return 25;
                case "PropOwnerJur":
                    return 26;
                case "PropOwnerCity":
                    return 27;
                case "PropOwnerState":
                    return 28;
                case "PropOwnerZip":
                    return 29;
                case "PropOwnerTel":
                    return 30;
                case "TrailerYear":
                    return 31;
                case "TrailerMake":
                    return 32;
                case "TrailerVin":
                    return 33;
                case "TrailerRegState":
                    return 34;
                case "TrailerRegNum":
                    return 35;
                case "TrailerTowedBy":
                    return 36;
                case "SuppressSSNs":
                    return 37;
                case "PropOwnerStreetPreDir":
                    return 38;
                case "PropOwnerStreetPostDir":
                    return 39;
                case "Filler":
                    return 40;
                case "VarPortion":
                    return 41;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets; each equals the previous start plus the previous width. Example:
        /// CollisionType starts at 38 and is 15 wide, so PropDamage starts at 53. Unknown indexes
        /// return 0, the same as field 0. tRecBuffer and GetField never read this table, because
        /// parsing uses running widths, so any change here must match tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 23;
                case 5:
                    return 24;
                case 6:
                    return 25;
                case 7:
                    return 26;
                case 8:
                    return 27;
                case 9:
                    return 28;
                case 10:
                    return 29;
                case 11:
                    return 30;
                case 12:
                    return 33;
                case 13:
                    return 34;
                case 14:
                    return 35;
                case 15:
                    return 36;
                case 16:
                    return 37;
                case 17:
                    return 38;
                case 18:
                    return 53;
                case 19:
                    return 98;
                case 20:
                    return 101;
                case 21:
                    return 149;
                case 22:
                    return 150;
                case 23:
                    return 156;
                case 24:
                    return 181;
                case 25:
                    return 185;
                case 26:
                    return 190;
                case 27:
                    return 193;
                case 28:
                    return 218;
                case 29:
                    return 220;
                case 30:
                    return 230;
                case 31:
                    return 244;
                case 32:
                    return 248;
                case 33:
                    return 252;
                case 34:
                    return 269;
                case 35:
                    return 271;
                case 36:
                    return 283;
                case 37:
                    return 286;
                case 38:
                    return 287;
                case 39:
                    return 289;
                case 40:
                    return 291;
                case 41:
                    // The tail starts right after the 510 fixed characters.
                    return 510;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths drive both building and parsing, and each property setter repeats the same number
        /// as its cut-off, so changing a width means changing that setter too. Unknown indexes give
        /// 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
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
                    return 3;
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
                    return 15;
                case 18:
                    return 45;
                case 19:
                    return 3;
                case 20:
                    return 48;
                case 21:
                    return 1;
                case 22:
                    return 6;
                case 23:
                    return 25;
                case 24:
                    return 4;
                case 25:
                    return 5;
                case 26:
                    return 3;
                case 27:
                    return 25;
                case 28:
                    return 2;
                case 29:
                    return 10;
                case 30:
                    return 14;
                case 31:
                    return 4;
                case 32:
                    return 4;
                case 33:
                    return 17;
                case 34:
                    return 2;
                case 35:
                    return 12;
                case 36:
                    return 3;
                case 37:
                    return 1;
                case 38:
                    return 2;
                case 39:
                    return 2;
                case 40:
                    return 219;
                case 41:
                    // This width is not applied: tRecBuffer recognises VarPortion by name and
                    // passes -1, so the tail is neither padded nor cut to this length.
                    return 15874;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns values as the setters stored them, so with trimming off the fixed fields already
        /// have full width. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;
                case 1:
                    return this.CollisionManner;
                case 2:
                    return this.LocationType;
                case 3:
                    return this.TrafficCondition;
                case 4:
                    return this.TrafficControls;
                case 5:
                    return this.RoadSurface;
                case 6:
                    return this.WitnessStatement;
                case 7:
                    return this.RoadConditions;
                case 8:
                    return this.RoadType;
                case 9:
                    return this.LightConditions;
                case 10:
                    return this.WeatherConditions;
                case 11:
                    return this.PostedSpeed;
                case 12:
                    return this.DiagramAttached;
                case 13:
                    return this.OperatorStatement;
                case 14:
                    return this.SupplemetalReport;
                case 15:
                    return this.SuppTruckBusReport;
                case 16:
                    return this.InvestigatedBy;
                case 17:
                    return this.CollisionType;
                case 18:
                    return this.PropDamage;
                case 19:
                    return this.PropDamageByVeh;
                case 20:
                    return this.PropOwnerName;
                case 21:
                    return this.Pub_pRivate;
                case 22:
                    return this.PropOwnerStreetNum;
                case 23:
                    return this.PropOwnerStreetName;
                case 24:
                    return this.PropOwnerStreetSuf;
                case 25:
                    return this.PropOwnerStreetApt;
                case 26:
                    return this.PropOwnerJur;
                case 27:
                    return this.PropOwnerCity;
                case 28:
                    return this.PropOwnerState;
                case 29:
                    return this.PropOwnerZip;
                case 30:
                    return this.PropOwnerTel;
                case 31:
                    return this.TrailerYear;
                case 32:
                    return this.TrailerMake;
                case 33:
                    return this.TrailerVin;
                case 34:
                    return this.TrailerRegState;
                case 35:
                    return this.TrailerRegNum;
                case 36:
                    return this.TrailerTowedBy;
                case 37:
                    return this.SuppressSSNs;
                case 38:
                    return this.PropOwnerStreetPreDir;
                case 39:
                    return this.PropOwnerStreetPostDir;
                case 40:
                    return this.Filler;
                case 41:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes through the property setters, so cutting and the trim or pad rule apply just as
        /// for direct assignment; unknown indexes are ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    break;
                case 1:
                    this.CollisionManner = fieldValue;
                    break;
                case 2:
                    this.LocationType = fieldValue;
                    break;
                case 3:
                    this.TrafficCondition = fieldValue;
                    break;
                case 4:
                    this.TrafficControls = fieldValue;
                    break;
                case 5:
                    this.RoadSurface = fieldValue;
                    break;
                case 6:
                    this.WitnessStatement = fieldValue;
                    break;
                case 7:
                    this.RoadConditions = fieldValue;
                    break;
                case 8:
                    this.RoadType = fieldValue;
                    break;
                case 9:
                    this.LightConditions = fieldValue;
                    break;
                case 10:
                    this.WeatherConditions = fieldValue;
                    break;
                case 11:
                    this.PostedSpeed = fieldValue;
                    break;
                case 12:
                    this.DiagramAttached = fieldValue;
                    break;
                case 13:
                    this.OperatorStatement = fieldValue;
                    break;
                case 14:
                    this.SupplemetalReport = fieldValue;
                    break;
                case 15:
                    this.SuppTruckBusReport = fieldValue;
                    break;
                case 16:
                    this.InvestigatedBy = fieldValue;
                    break;
                case 17:
                    this.CollisionType = fieldValue;
                    break;
                case 18:
                    this.PropDamage = fieldValue;
                    break;
                case 19:
                    this.PropDamageByVeh = fieldValue;
                    break;
                case 20:
                    this.PropOwnerName = fieldValue;
                    break;
                case 21:
                    this.Pub_pRivate = fieldValue;
                    break;
                case 22:
                    this.PropOwnerStreetNum = fieldValue;
                    break;
                case 23:
                    this.PropOwnerStreetName = fieldValue;
                    break;
                case 24:
                    this.PropOwnerStreetSuf = fieldValue;
                    break;
                case 25:
                    this.PropOwnerStreetApt = fieldValue;
                    break;
                case 26:
                    this.PropOwnerJur = fieldValue;
                    break;
                case 27:
                    this.PropOwnerCity = fieldValue;
                    break;
                case 28:
                    this.PropOwnerState = fieldValue;
                    break;
                case 29:
                    this.PropOwnerZip = fieldValue;
                    break;
                case 30:
                    this.PropOwnerTel = fieldValue;
                    break;
                case 31:
                    this.TrailerYear = fieldValue;
                    break;
                case 32:
                    this.TrailerMake = fieldValue;
                    break;
                case 33:
                    this.TrailerVin = fieldValue;
                    break;
                case 34:
                    this.TrailerRegState = fieldValue;
                    break;
                case 35:
                    this.TrailerRegNum = fieldValue;
                    break;
                case 36:
                    this.TrailerTowedBy = fieldValue;
                    break;
                case 37:
                    this.SuppressSSNs = fieldValue;
                    break;
                case 38:
                    this.PropOwnerStreetPreDir = fieldValue;
                    break;
                case 39:
                    this.PropOwnerStreetPostDir = fieldValue;
                    break;
                case 40:
                    this.Filler = fieldValue;
                    break;
                case 41:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Sets each field to empty through the setters. Fixed fields become spaces of their width
        /// when trimming is off, or empty when it is on, and VarPortion becomes empty. The loop
        /// runs to tFieldCount inclusive; index 42 matches no case in tSetFieldValue and does
        /// nothing.
        /// </summary>
        public void tClearRec()
        {
            for (short currentField = 0; currentField <= this.tFieldCount; currentField++)
            {
                this.tSetFieldValue(currentField, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this instance.
        /// Values are therefore re-padded or trimmed by this instance's AutoTrimFields setting, not
        /// the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, not namespaces. A different type with the
                    // same name reaches the reflection call below, where GetValue throws for a
                    // target of the wrong type and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and then invoked on the source
                        // object; the result is parsed by this instance's setter.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null or differently named source, and any exception, leave this record
                        // as if an empty string had been parsed: every field empty, then padded or
                        // trimmed by the setters.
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
                this.tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Only reached with values no longer than fieldLength. Trim removes whitespace from both
        /// ends, so leading blanks in a parsed field are lost when trimming is on. Example: "  7"
        /// at width 3 becomes "7" when trimmed, or stays "  7" when padded.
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
        /// Must run before the AddToRecord calls of each build; otherwise _recordToBuild keeps
        /// growing from the last one.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the piece to at least that width; zero or negative appends
        /// it as is, which is how tRecBuffer calls it after padding each field itself. PadRight
        /// never shortens, so a longer piece is kept whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }
        /// <summary>
        /// The cursor is one-based, so 1 is the first character; GetField subtracts 1 before
        /// calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters, or all remaining ones when fieldLength is zero
        /// or less, and moves the cursor on. Example: at cursor 31 with width 3 it returns offsets
        /// 30 to 32 and moves to 34.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                // A used-up cursor of -1 skips straight to returning an empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Moving past the end marks the record as used up. Example: after Filler
                        // in a 510-character record the cursor is 511, which becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Length minus the zero-based start is the remaining count, so the slice
                        // runs to the end of the record.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, this._recordToSplit.Length - (this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice would run past the end, or when the record is
                // null; marking the cursor used up makes every later field empty as well.
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }
        /// <summary>
        /// Pads a short build out to smallestLength. When smallestLength is zero or less, or the
        /// build is already long enough, the text is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string has exactly smallestLength characters, so the
                    // Substring keeps all of it. Example: a 500-character build gains 10 spaces.
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }
    }
}
#endregion
