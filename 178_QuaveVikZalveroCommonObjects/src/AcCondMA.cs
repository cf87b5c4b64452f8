/*
 * Holds one fixed-width "AcCond" record as 41 string properties and converts between those
 * properties and a single record string. Reading tRecBuffer walks the fields by index through
 * tFieldName, tGetFieldValue and tFieldLength, appending each padded value to a working buffer.
 * Writing tRecBuffer resets a one-based cursor and slices the input back into the fields through
 * tSetFieldValue, so every value passes through its property setter. The first 40 fields fill a
 * 510-character fixed portion, and the last, VarPortion, takes whatever follows. AutoTrimFields
 * decides whether setters keep values padded to width or trimmed, and the build buffer and split
 * cursor are instance state shared by those calls.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Object for record type "AcCond", version "MA"
    /// </summary>
    [Serializable]
    public class AcCondMA : IDisposable, IZalveroCommonObject
    {
        #region private fields
        
        /// <summary>
        /// Only Dispose(bool) reads or sets this flag. The record's properties and methods keep
        /// working after disposal.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store values trimmed of white space at both ends. When false, they
        /// store them right-padded with spaces to the field width. Values longer than the width are
        /// cut in both modes.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Input string being split by GetField. PrepGetField sets it at the start of each
        /// tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField read starts. A value of -1
        /// means the input is used up, and every later GetField returns an empty string until
        /// PrepGetField resets it to 1.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record text built by AddToRecord. PrepAddToRecord empties it at the start of each
        /// tRecBuffer read, and GetRecord returns it. Because this buffer and the split state live
        /// on the instance, two builds or parses on one instance must not overlap.
        /// </summary>
        private string _recordToBuild;
		
        #endregion
        
        #region public properties (non-field);
		/// <summary>
        /// False by default. Set to true if you are having unknown field length issues when using this record in Eclipse.
        /// </summary>
        public bool AutoTrimFields 
        { 
            get { return _autoTrimFields; }
            set 
            {
                // The flag is stored before the round trip below, so serializing and re-parsing
                // tRecBuffer sends every stored value through its setter under the new mode.
                // Switching to true trims values already held, and switching to false pads them
                // back to width. VarPortion passes through unchanged either way.
                _autoTrimFields = value;
                
                //force update of string fields
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        /// <summary>
        /// Number of fields in this record
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        
        /// <summary>
        /// Length of fixed portion of this record type
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        
        /// <summary>
        /// Returns a string with a fixed length equal to tFixedRecLen property
        /// </summary>
        public string tRecBuffer
        { 
            get
            {
                // Starts a fresh build, so text from an earlier read is not carried into this one.
                PrepAddToRecord();

                // Walks indexes 0 to 40 in order. That order is what puts each field at the offset
                // tFieldStartPosition reports.
                for (short i=0; i<= tFieldCount-1; i++)
                {
                    // Only index 40 carries this name, so the 40 fixed fields take this branch and
                    // VarPortion takes the one below.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here rather than in AddToRecord, which is given -1, and
                        // it makes each field exactly tFieldLength wide. Setters already cap
                        // values at that width, so a trimmed "A1" in AccidentNum becomes "A1" plus
                        // 18 spaces and the next field starts at offset 20.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended at its current length with no padding or cut, so
                        // the record's total length depends on it.
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
            
                // The 40 fixed widths add up to 510 (Filler starts at 283 and is 227 wide), so the
                // built text already meets that minimum and comes back unchanged: 510 characters
                // followed by VarPortion.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {                
                // Points the split cursor at the start of the new input, and the loop below must
                // read fields in index order because each GetField call advances that one cursor.
                // A null or empty input fails on the first read, so every field ends up blank;
                // tClone relies on this to reset the record.
                PrepGetField(value);

                for (short i=0; i<= tFieldCount-1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field takes the next tFieldLength characters. A field that
                        // would run past the end of the input, and every field after it, gets an
                        // empty string, which the setter then pads to width unless auto-trim is
                        // on. For example, a 300-character input fills fields 0 to 38 and leaves
                        // Filler and VarPortion blank.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything after the 510th character. If the input is
                        // exactly 510 characters, the cursor already moved past the end after
                        // Filler, so VarPortion gets an empty string. Input beyond 510 characters
                        // is kept whole, whatever its length.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }


        #endregion
        
        #region public properties (tRecord fields)
        /// <summary>
        /// Record field "AccidentNum", length of 20 bytes. Required
        /// </summary>
        public string AccidentNum
        { 
            get{ return _accidentNum; }
            set
            { 
                // Over-long values are cut to the width without trimming or padding, even with
                // AutoTrimFields on, so 25 characters become the first 20. Shorter values go
                // through GetAutoTrimmedField: "X1" is stored as "X1" plus 18 spaces, or as "X1"
                // when auto-trim is on. A null value throws NullReferenceException on the Length
                // check. The fixed-width properties below follow the same pattern with their own
                // widths.
                if (value.Length > 20)
                    _accidentNum = value.Substring(0, 20);
                else
                    _accidentNum = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Record field "CollisionWith1", length of 2 bytes. Required
        /// </summary>
        public string CollisionWith1
        { 
            get{ return _collisionWith1; }
            set
            { 
                // With auto-trim off, an empty string is stored as two spaces, which is what
                // tClearRec and a short parse leave here.
                if (value.Length > 2)
                    _collisionWith1 = value.Substring(0, 2);
                else
                    _collisionWith1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "CollisionWith2", length of 2 bytes.
        /// </summary>
        public string CollisionWith2
        { 
            get{ return _collisionWith2; }
            set
            { 
                if (value.Length > 2)
                    _collisionWith2 = value.Substring(0, 2);
                else
                    _collisionWith2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "CollisionWith3", length of 2 bytes.
        /// </summary>
        public string CollisionWith3
        { 
            get{ return _collisionWith3; }
            set
            { 
                if (value.Length > 2)
                    _collisionWith3 = value.Substring(0, 2);
                else
                    _collisionWith3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "FixedObj1", length of 2 bytes.
        /// </summary>
        public string FixedObj1
        { 
            get{ return _fixedObj1; }
            set
            { 
                if (value.Length > 2)
                    _fixedObj1 = value.Substring(0, 2);
                else
                    _fixedObj1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "FixedObj2", length of 2 bytes.
        /// </summary>
        public string FixedObj2
        { 
            get{ return _fixedObj2; }
            set
            { 
                if (value.Length > 2)
                    _fixedObj2 = value.Substring(0, 2);
                else
                    _fixedObj2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "FixedObj3", length of 2 bytes.
        /// </summary>
        public string FixedObj3
        { 
            get{ return _fixedObj3; }
            set
            { 
                if (value.Length > 2)
                    _fixedObj3 = value.Substring(0, 2);
                else
                    _fixedObj3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "RearHeadorAngle", length of 1 bytes.
        /// </summary>
        public string RearHeadorAngle
        { 
            get{ return _rearHeadorAngle; }
            set
            { 
                // For this one-character field, a single space is stored as is when auto-trim is
                // off but becomes an empty string when it is on. "AB" is cut to "A" in either
                // mode.
                if (value.Length > 1)
                    _rearHeadorAngle = value.Substring(0, 1);
                else
                    _rearHeadorAngle = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Record field "TrafficControls1", length of 2 bytes. Required
        /// </summary>
        public string TrafficControls1
        { 
            get{ return _trafficControls1; }
            set
            { 
                if (value.Length > 2)
                    _trafficControls1 = value.Substring(0, 2);
                else
                    _trafficControls1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "TrafficControls2", length of 2 bytes.
        /// </summary>
        public string TrafficControls2
        { 
            get{ return _trafficControls2; }
            set
            { 
                if (value.Length > 2)
                    _trafficControls2 = value.Substring(0, 2);
                else
                    _trafficControls2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "TrafficControls3", length of 2 bytes.
        /// </summary>
        public string TrafficControls3
        { 
            get{ return _trafficControls3; }
            set
            { 
                if (value.Length > 2)
                    _trafficControls3 = value.Substring(0, 2);
                else
                    _trafficControls3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "RoadSurface", length of 2 bytes.
        /// </summary>
        public string RoadSurface
        { 
            get{ return _roadSurface; }
            set
            { 
                if (value.Length > 2)
                    _roadSurface = value.Substring(0, 2);
                else
                    _roadSurface = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "RoadConditions1", length of 2 bytes.
        /// </summary>
        public string RoadConditions1
        { 
            get{ return _roadConditions1; }
            set
            { 
                if (value.Length > 2)
                    _roadConditions1 = value.Substring(0, 2);
                else
                    _roadConditions1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "RoadConditions2", length of 2 bytes.
        /// </summary>
        public string RoadConditions2
        { 
            get{ return _roadConditions2; }
            set
            { 
                if (value.Length > 2)
                    _roadConditions2 = value.Substring(0, 2);
                else
                    _roadConditions2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "RoadConditions3", length of 2 bytes.
        /// </summary>
        public string RoadConditions3
        { 
            get{ return _roadConditions3; }
            set
            { 
                if (value.Length > 2)
                    _roadConditions3 = value.Substring(0, 2);
                else
                    _roadConditions3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "LightConditions", length of 2 bytes.
        /// </summary>
        public string LightConditions
        { 
            get{ return _lightConditions; }
            set
            { 
                if (value.Length > 2)
                    _lightConditions = value.Substring(0, 2);
                else
                    _lightConditions = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "WeatherConditions1", length of 2 bytes.
        /// </summary>
        public string WeatherConditions1
        { 
            get{ return _weatherConditions1; }
            set
            { 
                if (value.Length > 2)
                    _weatherConditions1 = value.Substring(0, 2);
                else
                    _weatherConditions1 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "WeatherConditions2", length of 2 bytes.
        /// </summary>
        public string WeatherConditions2
        { 
            get{ return _weatherConditions2; }
            set
            { 
                if (value.Length > 2)
                    _weatherConditions2 = value.Substring(0, 2);
                else
                    _weatherConditions2 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "WeatherConditions3", length of 2 bytes.
        /// </summary>
        public string WeatherConditions3
        { 
            get{ return _weatherConditions3; }
            set
            { 
                if (value.Length > 2)
                    _weatherConditions3 = value.Substring(0, 2);
                else
                    _weatherConditions3 = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "PostedSpeed", length of 3 bytes.
        /// </summary>
        public string PostedSpeed
        { 
            get{ return _postedSpeed; }
            set
            { 
                // PostedSpeed is held as text, not a number: "65" is stored as "65 " with
                // auto-trim off, and "1000" is cut to "100".
                if (value.Length > 3)
                    _postedSpeed = value.Substring(0, 3);
                else
                    _postedSpeed = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Record field "InvestigatedBy", length of 1 bytes. Required
        /// </summary>
        public string InvestigatedBy
        { 
            get{ return _investigatedBy; }
            set
            { 
                if (value.Length > 1)
                    _investigatedBy = value.Substring(0, 1);
                else
                    _investigatedBy = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Record field "Damage", length of 60 bytes.
        /// </summary>
        public string Damage
        { 
            get{ return _damage; }
            set
            { 
                // Text beyond 60 characters is dropped without any error being raised.
                if (value.Length > 60)
                    _damage = value.Substring(0, 60);
                else
                    _damage = this.GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// Record field "DamageEst", length of 9 bytes.
        /// </summary>
        public string DamageEst
        { 
            get{ return _damageEst; }
            set
            { 
                // A 12-character estimate loses its last 3 characters, so a numeric string is cut
                // from the right, not rounded.
                if (value.Length > 9)
                    _damageEst = value.Substring(0, 9);
                else
                    _damageEst = this.GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>
        /// Record field "StateMDCmunicipalProperty", length of 1 bytes.
        /// </summary>
        public string StateMDCmunicipalProperty
        { 
            get{ return _stateMDCmunicipalProperty; }
            set
            { 
                if (value.Length > 1)
                    _stateMDCmunicipalProperty = value.Substring(0, 1);
                else
                    _stateMDCmunicipalProperty = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Record field "OwnerName", length of 48 bytes.
        /// </summary>
        public string OwnerName
        { 
            get{ return _ownerName; }
            set
            { 
                if (value.Length > 48)
                    _ownerName = value.Substring(0, 48);
                else
                    _ownerName = this.GetAutoTrimmedField(value, 48);
            }
        }

        /// <summary>
        /// Record field "StreetNum", length of 6 bytes. Required
        /// </summary>
        public string StreetNum
        { 
            get{ return _streetNum; }
            set
            { 
                if (value.Length > 6)
                    _streetNum = value.Substring(0, 6);
                else
                    _streetNum = this.GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Record field "StreetName", length of 25 bytes. Required
        /// </summary>
        public string StreetName
        { 
            get{ return _streetName; }
            set
            { 
                if (value.Length > 25)
                    _streetName = value.Substring(0, 25);
                else
                    _streetName = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Record field "StreetSuf", length of 4 bytes. Required
        /// </summary>
        public string StreetSuf
        { 
            get{ return _streetSuf; }
            set
            { 
                if (value.Length > 4)
                    _streetSuf = value.Substring(0, 4);
                else
                    _streetSuf = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Record field "StreetApt", length of 5 bytes.
        /// </summary>
        public string StreetApt
        { 
            get{ return _streetApt; }
            set
            { 
                if (value.Length > 5)
                    _streetApt = value.Substring(0, 5);
                else
                    _streetApt = this.GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Record field "Jur", length of 3 bytes. Required
        /// </summary>
        public string Jur
        { 
            get{ return _jur; }
            set
            { 
                if (value.Length > 3)
                    _jur = value.Substring(0, 3);
                else
                    _jur = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Record field "City", length of 25 bytes. Required
        /// </summary>
        public string City
        { 
            get{ return _city; }
            set
            { 
                if (value.Length > 25)
                    _city = value.Substring(0, 25);
                else
                    _city = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Record field "State", length of 2 bytes. Required
        /// </summary>
        public string State
        { 
            get{ return _state; }
            set
            { 
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "Zip", length of 10 bytes.
        /// </summary>
        public string Zip
        { 
            get{ return _zip; }
            set
            { 
                if (value.Length > 10)
                    _zip = value.Substring(0, 10);
                else
                    _zip = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Record field "HomeTel", length of 14 bytes.
        /// </summary>
        public string HomeTel
        { 
            get{ return _homeTel; }
            set
            { 
                if (value.Length > 14)
                    _homeTel = value.Substring(0, 14);
                else
                    _homeTel = this.GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Record field "PedestrianLocation", length of 2 bytes. Required
        /// </summary>
        public string PedestrianLocation
        { 
            get{ return _pedestrianLocation; }
            set
            { 
                if (value.Length > 2)
                    _pedestrianLocation = value.Substring(0, 2);
                else
                    _pedestrianLocation = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "PedestrianAction", length of 2 bytes. Required
        /// </summary>
        public string PedestrianAction
        { 
            get{ return _pedestrianAction; }
            set
            { 
                if (value.Length > 2)
                    _pedestrianAction = value.Substring(0, 2);
                else
                    _pedestrianAction = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "FeetFromRoad", length of 4 bytes.
        /// </summary>
        public string FeetFromRoad
        { 
            get{ return _feetFromRoad; }
            set
            { 
                if (value.Length > 4)
                    _feetFromRoad = value.Substring(0, 4);
                else
                    _feetFromRoad = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Record field "StreetPreDir", length of 2 bytes.
        /// </summary>
        public string StreetPreDir
        { 
            get{ return _streetPreDir; }
            set
            { 
                if (value.Length > 2)
                    _streetPreDir = value.Substring(0, 2);
                else
                    _streetPreDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "StreetPostDir", length of 2 bytes.
        /// </summary>
        public string StreetPostDir
        { 
            get{ return _streetPostDir; }
            set
            { 
                if (value.Length > 2)
                    _streetPostDir = value.Substring(0, 2);
                else
                    _streetPostDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Record field "Filler", length of 227 bytes.
        /// </summary>
        public string Filler
        { 
            get{ return _filler; }
            set
            { 
                // Filler is read and written like any other fixed field, so text placed here
                // appears at offsets 283 to 509 of tRecBuffer and is read back from there.
                if (value.Length > 227)
                    _filler = value.Substring(0, 227);
                else
                    _filler = this.GetAutoTrimmedField(value, 227);
            }
        }

        /// <summary>
        /// Record field "VarPortion", length of 15874 bytes.
        /// </summary>
        public string VarPortion
        { 
            get{ return _varPortion; }
            // Unlike every other field, VarPortion is stored as given: no truncation to its listed
            // 15874 length, no padding and no trimming, even with AutoTrimFields on. A null is
            // kept and reads back as null, though string concatenation in the record build treats
            // it as empty.
            set{ _varPortion = value; }
        }

        #endregion
        
        #region private field storage
        /// <summary>
        /// Sum of the widths of fields 0 to 39. It is also the offset where VarPortion starts and
        /// the minimum length GetRecord pads to.
        /// </summary>
        private short _fixedRecordLength = 510;
        /// <summary>
        /// Indexes 0 to 40 in the lookup methods correspond to this count, and tRecBuffer loops
        /// below it.
        /// </summary>
        private int _fieldCount = 41;        
        /// <summary>
        /// Every field starts empty rather than padded, so a new instance's properties read as
        /// empty strings until set. tRecBuffer still returns full-width spaces for them.
        /// </summary>
        private string _accidentNum = String.Empty; 
        private string _collisionWith1 = String.Empty; 
        private string _collisionWith2 = String.Empty; 
        private string _collisionWith3 = String.Empty; 
        private string _fixedObj1 = String.Empty; 
        private string _fixedObj2 = String.Empty; 
        private string _fixedObj3 = String.Empty; 
        private string _rearHeadorAngle = String.Empty; 
        private string _trafficControls1 = String.Empty; 
        private string _trafficControls2 = String.Empty; 
        private string _trafficControls3 = String.Empty; 
        private string _roadSurface = String.Empty; 
        private string _roadConditions1 = String.Empty; 
        private string _roadConditions2 = String.Empty; 
        private string _roadConditions3 = String.Empty; 
        private string _lightConditions = String.Empty; 
        private string _weatherConditions1 = String.Empty; 
        private string _weatherConditions2 = String.Empty; 
        private string _weatherConditions3 = String.Empty; 
        private string _postedSpeed = String.Empty; 
        private string _investigatedBy = String.Empty; 
        private string _damage = String.Empty; 
        private string _damageEst = String.Empty; 
        private string _stateMDCmunicipalProperty = String.Empty; 
        private string _ownerName = String.Empty; 
        private string _streetNum = String.Empty; 
        private string _streetName = String.Empty; 
        private string _streetSuf = String.Empty; 
        private string _streetApt = String.Empty; 
        private string _jur = String.Empty; 
        private string _city = String.Empty; 
        private string _state = String.Empty; 
        private string _zip = String.Empty; 
        private string _homeTel = String.Empty; 
        private string _pedestrianLocation = String.Empty; 
        private string _pedestrianAction = String.Empty; 
        private string _feetFromRoad = String.Empty; 
        private string _streetPreDir = String.Empty; 
        private string _streetPostDir = String.Empty; 
        private string _filler = String.Empty; 
        private string _varPortion = String.Empty; 
        #endregion
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public AcCondMA()
        {
        }

        /// <summary>
        /// Standard implementation for IDisposable
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) only marks the instance; this class holds no unmanaged resource or
            // member to release.
            Dispose(true);
            GC.SuppressFinalize(this);						
        }
		
        /// <summary>
        /// Calls after the first one change nothing, because the flag is already set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }

#region public methods

        /// <summary>
        /// Retrieves the field name of a given field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Index order here fixes the record layout, since the getter and setter of tRecBuffer
            // visit fields in this order. Any number outside 0 to 40 returns an empty string.
            switch (fieldNumber)
            {
                case 0: return "AccidentNum";
                case 1: return "CollisionWith1";
                case 2: return "CollisionWith2";
                case 3: return "CollisionWith3";
                case 4: return "FixedObj1";
                case 5: return "FixedObj2";
                case 6: return "FixedObj3";
                case 7: return "RearHeadorAngle";
                case 8: return "TrafficControls1";
                case 9: return "TrafficControls2";
                case 10: return "TrafficControls3";
                case 11: return "RoadSurface";
                case 12: return "RoadConditions1";
                case 13: return "RoadConditions2";
                case 14: return "RoadConditions3";
                case 15: return "LightConditions";
                case 16: return "WeatherConditions1";
                case 17: return "WeatherConditions2";
                case 18: return "WeatherConditions3";
                case 19: return "PostedSpeed";
                case 20: return "InvestigatedBy";
                case 21: return "Damage";
                case 22: return "DamageEst";
                case 23: return "StateMDCmunicipalProperty";
                case 24: return "OwnerName";
                case 25: return "StreetNum";
                case 26: return "StreetName";
                case 27: return "StreetSuf";
                case 28: return "StreetApt";
                case 29: return "Jur";
                case 30: return "City";
                case 31: return "State";
                case 32: return "Zip";
                case 33: return "HomeTel";
                case 34: return "PedestrianLocation";
                case 35: return "PedestrianAction";
                case 36: return "FeetFromRoad";
                case 37: return "StreetPreDir";
                case 38: return "StreetPostDir";
                case 39: return "Filler";
                case 40: return "VarPortion";
                default: return string.Empty;
            }            
        }
        
        /// <summary>
        /// Retrieves the field number of a given field name
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName) 
        {
            // Matching is exact and case-sensitive. An unknown name, a different capitalization or
            // null returns -1, for which the other lookups fall to their default results.
            switch (fieldName)
            {
                case "AccidentNum": return 0;
                case "CollisionWith1": return 1;
                case "CollisionWith2": return 2;
                case "CollisionWith3": return 3;
                case "FixedObj1": return 4;
                case "FixedObj2": return 5;
                case "FixedObj3": return 6;
                case "RearHeadorAngle": return 7;
                case "TrafficControls1": return 8;
                case "TrafficControls2": return 9;
                case "TrafficControls3": return 10;
                case "RoadSurface": return 11;
                case "RoadConditions1": return 12;
                case "RoadConditions2": return 13;
                case "RoadConditions3": return 14;
                case "LightConditions": return 15;
                case "WeatherConditions1": return 16;
                case "WeatherConditions2": return 17;
                case "WeatherConditions3": return 18;
                case "PostedSpeed": return 19;
                case "InvestigatedBy": return 20;
                case "Damage": return 21;
                case "DamageEst": return 22;
                case "StateMDCmunicipalProperty": return 23;
                case "OwnerName": return 24;
                case "StreetNum": return 25;
                case "StreetName": return 26;
                case "StreetSuf": return 27;
                case "StreetApt": return 28;
                case "Jur": return 29;
                case "City": return 30;
                case "State": return 31;
                case "Zip": return 32;
                case "HomeTel": return 33;
                case "PedestrianLocation": return 34;
                case "PedestrianAction": return 35;
                case "FeetFromRoad": return 36;
                case "StreetPreDir": return 37;
                case "StreetPostDir": return 38;
                case "Filler": return 39;
                case "VarPortion": return 40;
                default: return (-1);            
            }            
        }
        
        /// <summary>
        /// Retrieves the starting position (zero-based) of a given field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber) 
        { 
            // Offsets are zero-based, and each equals the previous start plus the previous length,
            // for example DamageEst at 59 + 60 = 119. An unknown index returns 0, the same as
            // field 0, so check the index first when the result matters. The build and parse code
            // do not use these offsets; they rely on field order and tFieldLength.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 22;
                case 3: return 24;
                case 4: return 26;
                case 5: return 28;
                case 6: return 30;
                case 7: return 32;
                case 8: return 33;
                case 9: return 35;
                case 10: return 37;
                case 11: return 39;
                case 12: return 41;
                case 13: return 43;
                case 14: return 45;
                case 15: return 47;
                case 16: return 49;
                case 17: return 51;
                case 18: return 53;
                case 19: return 55;
                case 20: return 58;
                case 21: return 59;
                case 22: return 119;
                case 23: return 128;
                case 24: return 129;
                case 25: return 177;
                case 26: return 183;
                case 27: return 208;
                case 28: return 212;
                case 29: return 217;
                case 30: return 220;
                case 31: return 245;
                case 32: return 247;
                case 33: return 257;
                case 34: return 271;
                case 35: return 273;
                case 36: return 275;
                case 37: return 279;
                case 38: return 281;
                case 39: return 283;
                case 40: return 510;
                default: return 0;
            }
        }
        
        /// <summary>
        /// Retrieves the length of a given field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber) 
        { 
            // These widths must agree with the widths the property setters cut to, because
            // tRecBuffer pads and parses with this value while the setters hold their own copies.
            // Unknown indexes return 0. VarPortion's 15874 is not used by the build or the parse,
            // which treat VarPortion as open-ended.
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 2;
                case 2: return 2;
                case 3: return 2;
                case 4: return 2;
                case 5: return 2;
                case 6: return 2;
                case 7: return 1;
                case 8: return 2;
                case 9: return 2;
                case 10: return 2;
                case 11: return 2;
                case 12: return 2;
                case 13: return 2;
                case 14: return 2;
                case 15: return 2;
                case 16: return 2;
                case 17: return 2;
                case 18: return 2;
                case 19: return 3;
                case 20: return 1;
                case 21: return 60;
                case 22: return 9;
                case 23: return 1;
                case 24: return 48;
                case 25: return 6;
                case 26: return 25;
                case 27: return 4;
                case 28: return 5;
                case 29: return 3;
                case 30: return 25;
                case 31: return 2;
                case 32: return 10;
                case 33: return 14;
                case 34: return 2;
                case 35: return 2;
                case 36: return 4;
                case 37: return 2;
                case 38: return 2;
                case 39: return 227;
                case 40: return 15874;
                default: return 0;
            }
        }
        
        /// <summary>
        /// Retrieves the field value of a given field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is padded or trimmed depending on AutoTrimFields at
            // the time it was set. Unknown indexes return an empty string.
            switch (fieldNumber)
            {
                case 0: return this.AccidentNum;
                case 1: return this.CollisionWith1;
                case 2: return this.CollisionWith2;
                case 3: return this.CollisionWith3;
                case 4: return this.FixedObj1;
                case 5: return this.FixedObj2;
                case 6: return this.FixedObj3;
                case 7: return this.RearHeadorAngle;
                case 8: return this.TrafficControls1;
                case 9: return this.TrafficControls2;
                case 10: return this.TrafficControls3;
                case 11: return this.RoadSurface;
                case 12: return this.RoadConditions1;
                case 13: return this.RoadConditions2;
                case 14: return this.RoadConditions3;
                case 15: return this.LightConditions;
                case 16: return this.WeatherConditions1;
                case 17: return this.WeatherConditions2;
                case 18: return this.WeatherConditions3;
                case 19: return this.PostedSpeed;
                case 20: return this.InvestigatedBy;
                case 21: return this.Damage;
                case 22: return this.DamageEst;
                case 23: return this.StateMDCmunicipalProperty;
                case 24: return this.OwnerName;
                case 25: return this.StreetNum;
                case 26: return this.StreetName;
                case 27: return this.StreetSuf;
                case 28: return this.StreetApt;
                case 29: return this.Jur;
                case 30: return this.City;
                case 31: return this.State;
                case 32: return this.Zip;
                case 33: return this.HomeTel;
                case 34: return this.PedestrianLocation;
                case 35: return this.PedestrianAction;
                case 36: return this.FeetFromRoad;
                case 37: return this.StreetPreDir;
                case 38: return this.StreetPostDir;
                case 39: return this.Filler;
                case 40: return this.VarPortion;
                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Sets the field value with a given field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes the value through the matching property setter, so width limits and auto-trim
            // apply. An unknown index is ignored without error. A null value throws at the
            // setter's Length check, except for VarPortion.
            switch (fieldNumber)
            {
                case 0: this.AccidentNum = fieldValue; break;
                case 1: this.CollisionWith1 = fieldValue; break;
                case 2: this.CollisionWith2 = fieldValue; break;
                case 3: this.CollisionWith3 = fieldValue; break;
                case 4: this.FixedObj1 = fieldValue; break;
                case 5: this.FixedObj2 = fieldValue; break;
                case 6: this.FixedObj3 = fieldValue; break;
                case 7: this.RearHeadorAngle = fieldValue; break;
                case 8: this.TrafficControls1 = fieldValue; break;
                case 9: this.TrafficControls2 = fieldValue; break;
                case 10: this.TrafficControls3 = fieldValue; break;
                case 11: this.RoadSurface = fieldValue; break;
                case 12: this.RoadConditions1 = fieldValue; break;
                case 13: this.RoadConditions2 = fieldValue; break;
                case 14: this.RoadConditions3 = fieldValue; break;
                case 15: this.LightConditions = fieldValue; break;
                case 16: this.WeatherConditions1 = fieldValue; break;
                case 17: this.WeatherConditions2 = fieldValue; break;
                case 18: this.WeatherConditions3 = fieldValue; break;
                case 19: this.PostedSpeed = fieldValue; break;
                case 20: this.InvestigatedBy = fieldValue; break;
                case 21: this.Damage = fieldValue; break;
                case 22: this.DamageEst = fieldValue; break;
                case 23: this.StateMDCmunicipalProperty = fieldValue; break;
                case 24: this.OwnerName = fieldValue; break;
                case 25: this.StreetNum = fieldValue; break;
                case 26: this.StreetName = fieldValue; break;
                case 27: this.StreetSuf = fieldValue; break;
                case 28: this.StreetApt = fieldValue; break;
                case 29: this.Jur = fieldValue; break;
                case 30: this.City = fieldValue; break;
                case 31: this.State = fieldValue; break;
                case 32: this.Zip = fieldValue; break;
                case 33: this.HomeTel = fieldValue; break;
                case 34: this.PedestrianLocation = fieldValue; break;
                case 35: this.PedestrianAction = fieldValue; break;
                case 36: this.FeetFromRoad = fieldValue; break;
                case 37: this.StreetPreDir = fieldValue; break;
                case 38: this.StreetPostDir = fieldValue; break;
                case 39: this.Filler = fieldValue; break;
                case 40: this.VarPortion = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Clears all field values
        /// </summary>
        public void tClearRec()
        {
            //clear all field values
            for (short i=0; i<= tFieldCount; i++)
            {
                // The loop runs through index 41, which tSetFieldValue ignores in its default
                // case. Each setter turns the empty string into spaces of the field's width unless
                // auto-trim is on, so afterwards fixed fields hold blanks, not empty strings, and
                // VarPortion is empty.
                this.tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Copies one record over top of another record, if they are the same record type
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj) 
        { 
            // Any exception while reading the source, such as a reflection failure, falls to the
            // catch below, which blanks this record.
            try
            {
				if (sourceRecObj != null) 
				{
					// Only the short type name is compared, not the namespace. If a different type
					// with the same name is passed, reading this class's property from it throws
					// and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copies by a round trip through the text form: the source's tRecBuffer is
						// parsed into this instance. Values therefore re-run through this
						// instance's setters and take its AutoTrimFields mode, not the source's.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty string clears the record: the parse fails on the
						// first field, so every field is set to empty and then padded to width
						// unless auto-trim is on.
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
        
#endregion
        
#region private methods
        
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes white space at both ends, so "  7 " becomes "7". With auto-trim off,
            // the same value is padded with spaces up to the width and keeps its leading spaces.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// A positive width pads the field, and zero or a negative width appends it as is.
        /// tRecBuffer always passes -1 because it pads fixed fields itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
			//Pad with spaces if fixed length
			if (fieldLength > 0)
			{
				// PadRight never shortens, so a field longer than fieldLength is appended whole
				// and shifts every later offset.
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else //variable length
			{
				_recordToBuild = _recordToBuild + field;
			}
        }
        
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, which is why GetField subtracts 1 in each Substring call.
            // Starting at 1 reads from the first character.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string ret = string.Empty;

			try
			{
                // A cursor of -1 means an earlier read reached or passed the end, so this call and
                // later calls return an empty string.
                if (_nextStartField > 0) 
				{
                    //fixed length field
					if (fieldLength > 0) 
					{
						// Throws when fewer than fieldLength characters remain, and the catch then
						// discards even the partial field. For a 25-character input, AccidentNum
						// gets characters 1 to 20 and CollisionWith1 gets 21 to 22.
						ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
					
                        // When a field ends exactly at the end of the input, the cursor becomes
                        // length + 1 and is set to -1 here. A following variable-length read then
                        // returns empty instead of taking a Substring at the end.
                        if (_nextStartField > _recordToSplit.Length) 
						{
							_nextStartField = -1;
						}
					}
					else //variable length field
					{
						// Takes the rest of the input from the cursor on and then marks the input
						// used up. A fieldLength of 0 also takes this branch.
						ret = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{				
            	// Any failure, including a null input string, ends the split, and later fields
            	// read as empty.
            	_nextStartField = -1;
				return string.Empty;
			}
			
            return ret;
        }
        
        private string GetRecord(short smallestLength)
        {            
            string ret = string.Empty;            
            
            // Pads a short build to smallestLength but never cuts a longer one, so the result is
            // at least that long. The Substring after PadRight leaves exactly smallestLength
            // characters.
            if (_recordToBuild.Length < smallestLength)
                ret = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
                ret = _recordToBuild;
                
            return ret;
        }
        
#endregion

    }//end of class

}
