/*
 * Maps one fixed-width text record to string properties and back. The record holds 23 fixed fields
 * that fill exactly 510 characters, followed by a variable tail, VarPortion, that runs to the end
 * of the text. Setting tRecBuffer parses a record: a 1-based cursor walks the text and each slice
 * goes to its property setter through tSetFieldValue. Reading tRecBuffer pads each property to its
 * width and joins them in order. Each setter truncates to the field width, then pads or trims
 * according to AutoTrimFields. The per-index switch methods form a parallel field table that must
 * stay in step with the properties, with _fieldCount and _fixedRecordLength, and with each other.
 */
namespace QuaveVik.Zalvero.Common.Objects;

using System;
using QuaveVik.Zalvero.Common.Enumerations;

/// <summary>
/// VarPortion is limited to 15874 bytes.  Field Information:
/// Field: AccidentNum
/// Description:
/// AgencyEventNum (related or managed for FirstWatch/POI events)
/// Type: CHARACTER
/// Start Position: 1
/// Length: 20
/// Required: No
/// Key Field: No
/// Field: CollisionType
/// Description: Must be a valid CollisionType, such as: 'HEADON',
/// 'REAREND', 'REAROTHER', 'SIDESWIPE', 'BROADSIDE', 'OTHERTHAN'.
/// Type: CHARACTER
/// Start Position: 21
/// Length: 15
/// Required: No
/// Key Field: No
/// Field: WalkIn
/// Description: Must be a valid TA_YN Reference Data value.
/// Type: CHARACTER
/// Start Position: 36
/// Length: 1
/// Required: No
/// Key Field: No
/// Field: TypeOfRoadway
/// Description: Type of roadway upon which the collision occurred.
/// Must be a valid RoadWay Reference Data value.
/// Type: CHARACTER
/// Start Position: 37
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: TypeOfRoadwayDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 39
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: TrafficControls
/// Description: Must be a valid TrafficCtrl Reference Data value.
/// Type: CHARACTER
/// Start Position: 64
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: TrafficControlsDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 66
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: RoadSurface
/// Description: Must be a valid RoadCond Reference Data value.
/// Type: CHARACTER
/// Start Position: 91
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: RoadSurfaceDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 93
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: RoadCondition
/// Description: Must be a valid RoadSurfaceCond Reference Data value.
/// Type: CHARACTER
/// Start Position: 118
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: RoadConditionDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 120
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: WeatherCondition
/// Description: Must be a valid WeatherCond Reference Data value.
/// Type: CHARACTER
/// Start Position: 145
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: WeatherConditionDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 147
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: LightCondition
/// Description: Must be a valid LightCond Reference Data value.
/// Type: CHARACTER
/// Start Position: 172
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: LightConditionDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 174
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: TrafficCondition
/// Description: Must be a valid TrafficCond Reference Data value.
/// Type: CHARACTER
/// Start Position: 199
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: TrafficConditionDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 201
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: LocationType
/// Description: Must be a valid LocationType Reference Data value.
/// Type: CHARACTER
/// Start Position: 226
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: LocationTypeDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 228
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: InitialCollision
/// Description: Must be a valid InitialCollision Reference Data value.
/// Type: CHARACTER
/// Start Position: 253
/// Length: 2
/// Required: No
/// Key Field: No
/// Field: InitialCollisionDesc
/// Description:
/// Type: CHARACTER
/// Start Position: 255
/// Length: 25
/// Required: No
/// Key Field: No
/// Field: PostedSpeed
/// Description:
/// Type: CHARACTER
/// Start Position: 280
/// Length: 3
/// Required: No
/// Key Field: No
/// Field: Filler
/// Description:
/// Type: CHARACTER
/// Start Position: 283
/// Length: 228
/// Required: No
/// Key Field: No
/// Field: VarPortion
/// Description: Future Expansion
/// Type: CHARACTER
/// Start Position: 511
/// Length: 15874
/// Required: No
/// Key Field: No
/// </summary>
[Serializable]
public class AcCondRI2 : IDisposable, IZalveroCommonObject
{
    #region **ClassAttributes**

    /// <summary>
    /// Sum of the widths of fields 0 to 22 (20+15+1+2+25+...+3+228 = 510). The build pads to at
    /// least this length, and VarPortion starts at this offset.
    /// </summary>
    private short _fixedRecordLength = 510;
    /// <summary>
    /// Number of field indexes, 0 to 23, that the parse and build loops walk. Adding a field means
    /// raising this and extending every switch below to match.
    /// </summary>
    private int _fieldCount = 24;
    /// <summary>
    /// Set only by Dispose. No other member checks it, so a disposed instance keeps working.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// Backing fields hold values already passed through their setters, so each fixed field is at
    /// most its width. It is padded to that width when AutoTrimFields is off and trimmed when it is
    /// on.
    /// </summary>
    private string _accidentNum = string.Empty;
    private string _collisionType = string.Empty;
    private string _walkIn = string.Empty;
    private string _typeOfRoadway = string.Empty;
    private string _typeOfRoadwayDesc = string.Empty;
    private string _trafficControls = string.Empty;
    private string _trafficControlsDesc = string.Empty;
    private string _roadSurface = string.Empty;
    private string _roadSurfaceDesc = string.Empty;
    private string _roadCondition = string.Empty;
    private string _roadConditionDesc = string.Empty;
    private string _weatherCondition = string.Empty;
    private string _weatherConditionDesc = string.Empty;
    private string _lightCondition = string.Empty;
    private string _lightConditionDesc = string.Empty;
    private string _trafficCondition = string.Empty;
    private string _trafficConditionDesc = string.Empty;
    private string _locationType = string.Empty;
    private string _locationTypeDesc = string.Empty;
    private string _initialCollision = string.Empty;
    private string _initialCollisionDesc = string.Empty;
    private string _postedSpeed = string.Empty;
    private string _filler = string.Empty;
    /// <summary>
    /// Unlike the fixed fields, this is not limited by its setter, so its value is appended to the
    /// built record exactly as given.
    /// </summary>
    private string _varPortion = string.Empty;
    private bool _autoTrimFields;
    /// <summary>
    /// Parse state: the text being split and a 1-based cursor into it. PrepGetField sets them and
    /// GetField advances them; a cursor of -1 means nothing more can be read.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    /// <summary>
    /// Build buffer that PrepAddToRecord resets, AddToRecord appends to and GetRecord returns.
    /// Parse and build state live on the instance, so two callers using the same object at once
    /// would interleave them.
    /// </summary>
    private string _recordToBuild;

    #endregion

    #region **PropertyProcedures**

    public bool AutoTrimFields
    {
        get { return _autoTrimFields; }
        set
        {
            // The flag must be set before the round trip below. Reading tRecBuffer serializes the
            // current values, and writing it back re-parses them through every setter, which then
            // trims or pads by the new flag. For example, CollisionType stored as "AB" plus 13
            // spaces becomes "AB" when the flag turns on.
            _autoTrimFields = value;
            //Perform the Trim property procedures on existing values.
            //IMPERTATIVE: Must use the RecBuffer property to initiate parsing.
            this.tRecBuffer = this.tRecBuffer;
        }
    }

    public int tFieldCount
    {
        get { return _fieldCount; }
    }

    /// <summary>
    /// Length of the fixed part only. A full record is this plus the length of VarPortion.
    /// </summary>
    public short tFixedRecLen
    {
        get { return _fixedRecordLength; }
    }

    public string tRecBuffer
    {
        get
        {
            // Every fixed field is padded to its width before being appended, so the fixed part
            // comes to 510 characters. The result is therefore 510 plus the length of VarPortion,
            // which goes last without padding.
            PrepAddToRecord();
            for (short fieldNbr = 0; fieldNbr <= this.tFieldCount - 1; fieldNbr++)
            {
                if (this.tFieldName(fieldNbr) != "VarPortion")
                    AddToRecord(this.tGetFieldValue(fieldNbr).PadRight(this.tFieldLength(fieldNbr)), -1);
                else if (this.tFieldName(fieldNbr) == "VarPortion")
                    AddToRecord(this.tGetFieldValue(fieldNbr), -1);

            }
            // GetRecord only pads when the build is shorter than 510 and never cuts, so a long
            // VarPortion is kept whole.
            return GetRecord(this.tFixedRecLen);
        }
        set
        {
            // Fields are read in index order from the start of the text, each taking exactly
            // tFieldLength characters, and VarPortion (length -1) takes whatever remains. A
            // 515-character record gives VarPortion its last 5 characters. A record of exactly 510
            // leaves VarPortion empty, because the cursor passes the end after Filler.
            PrepGetField(value);
            for (short fieldNbr = 0; fieldNbr <= this.tFieldCount - 1; fieldNbr++)
            {
                // Parsed slices pass through tSetFieldValue and so through the property setters,
                // which apply truncation and AutoTrimFields. A null or short record yields empty
                // strings for the fields GetField cannot read, rather than throwing.
                if (this.tFieldName(fieldNbr) != "VarPortion")
                    this.tSetFieldValue(fieldNbr, GetField(this.tFieldLength(fieldNbr)));
                else if (this.tFieldName(fieldNbr) == "VarPortion")
                    this.tSetFieldValue(fieldNbr, GetField(-1));
            }
        }
    }

    public string AccidentNum
    {
        get { return _accidentNum; }
        set
        {
            // Pattern shared by every fixed-field setter below: values longer than the width are
            // cut to it without trimming, and shorter ones go through GetAutoTrimmedField. With
            // width 20, a 22-character value keeps its first 20 characters even when
            // AutoTrimFields is on. "A12 " becomes "A12" when the flag is on, or "A12" plus 17
            // spaces when it is off. A null value throws at the Length check.
            if (value.Length > 20)
                _accidentNum = value.Substring(0, 20);
            else
                _accidentNum = GetAutoTrimmedField(value, 20);
        }
    }

    public string CollisionType
    {
        get { return _collisionType; }
        set
        {
            // Width 15 here must match tFieldLength for index 1, or parsed values would be sliced
            // at one width and truncated at another.
            if (value.Length > 15)
                _collisionType = value.Substring(0, 15);
            else
                _collisionType = GetAutoTrimmedField(value, 15);
        }
    }

    public string WalkIn
    {
        get { return _walkIn; }
        set
        {
            // Width 1: "YES" is stored as "Y", and an empty value becomes a single space when
            // AutoTrimFields is off.
            if (value.Length > 1)
                _walkIn = value.Substring(0, 1);
            else
                _walkIn = GetAutoTrimmedField(value, 1);
        }
    }

    public string TypeOfRoadway
    {
        get { return _typeOfRoadway; }
        set
        {
            // Two-character code. Its 25-character description sits in the next field, and the
            // setter does not check one against the other.
            if (value.Length > 2)
                _typeOfRoadway = value.Substring(0, 2);
            else
                _typeOfRoadway = GetAutoTrimmedField(value, 2);
        }
    }

    public string TypeOfRoadwayDesc
    {
        get { return _typeOfRoadwayDesc; }
        set
        {
            if (value.Length > 25)
                _typeOfRoadwayDesc = value.Substring(0, 25);
            else
                _typeOfRoadwayDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string TrafficControls
    {
        get { return _trafficControls; }
        set
        {
            if (value.Length > 2)
                _trafficControls = value.Substring(0, 2);
            else
                _trafficControls = GetAutoTrimmedField(value, 2);
        }
    }

    public string TrafficControlsDesc
    {
        get { return _trafficControlsDesc; }
        set
        {
            if (value.Length > 25)
                _trafficControlsDesc = value.Substring(0, 25);
            else
                _trafficControlsDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string RoadSurface
    {
        get { return _roadSurface; }
        set
        {
            if (value.Length > 2)
                _roadSurface = value.Substring(0, 2);
            else
                _roadSurface = GetAutoTrimmedField(value, 2);
        }
    }

    public string RoadSurfaceDesc
    {
        get { return _roadSurfaceDesc; }
        set
        {
            if (value.Length > 25)
                _roadSurfaceDesc = value.Substring(0, 25);
            else
                _roadSurfaceDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string RoadCondition
    {
        get { return _roadCondition; }
        set
        {
            if (value.Length > 2)
                _roadCondition = value.Substring(0, 2);
            else
                _roadCondition = GetAutoTrimmedField(value, 2);
        }
    }

    public string RoadConditionDesc
    {
        get { return _roadConditionDesc; }
        set
        {
            if (value.Length > 25)
                _roadConditionDesc = value.Substring(0, 25);
            else
                _roadConditionDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string WeatherCondition
    {
        get { return _weatherCondition; }
        set
        {
            if (value.Length > 2)
                _weatherCondition = value.Substring(0, 2);
            else
                _weatherCondition = GetAutoTrimmedField(value, 2);
        }
    }

    public string WeatherConditionDesc
    {
        get { return _weatherConditionDesc; }
        set
        {
            if (value.Length > 25)
                _weatherConditionDesc = value.Substring(0, 25);
            else
                _weatherConditionDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string LightCondition
    {
        get { return _lightCondition; }
        set
        {
            if (value.Length > 2)
                _lightCondition = value.Substring(0, 2);
            else
                _lightCondition = GetAutoTrimmedField(value, 2);
        }
    }

    public string LightConditionDesc
    {
        get { return _lightConditionDesc; }
        set
        {
            if (value.Length > 25)
                _lightConditionDesc = value.Substring(0, 25);
            else
                _lightConditionDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string TrafficCondition
    {
        get { return _trafficCondition; }
        set
        {
            if (value.Length > 2)
                _trafficCondition = value.Substring(0, 2);
            else
                _trafficCondition = GetAutoTrimmedField(value, 2);
        }
    }

    public string TrafficConditionDesc
    {
        get { return _trafficConditionDesc; }
        set
        {
            if (value.Length > 25)
                _trafficConditionDesc = value.Substring(0, 25);
            else
                _trafficConditionDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string LocationType
    {
        get { return _locationType; }
        set
        {
            if (value.Length > 2)
                _locationType = value.Substring(0, 2);
            else
                _locationType = GetAutoTrimmedField(value, 2);
        }
    }

    public string LocationTypeDesc
    {
        get { return _locationTypeDesc; }
        set
        {
            if (value.Length > 25)
                _locationTypeDesc = value.Substring(0, 25);
            else
                _locationTypeDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string InitialCollision
    {
        get { return _initialCollision; }
        set
        {
            if (value.Length > 2)
                _initialCollision = value.Substring(0, 2);
            else
                _initialCollision = GetAutoTrimmedField(value, 2);
        }
    }

    public string InitialCollisionDesc
    {
        get { return _initialCollisionDesc; }
        set
        {
            if (value.Length > 25)
                _initialCollisionDesc = value.Substring(0, 25);
            else
                _initialCollisionDesc = GetAutoTrimmedField(value, 25);
        }
    }

    public string PostedSpeed
    {
        get { return _postedSpeed; }
        set
        {
            // Kept as text, not a number: "65" becomes "65 " when AutoTrimFields is off, and
            // "1000" is cut to "100".
            if (value.Length > 3)
                _postedSpeed = value.Substring(0, 3);
            else
                _postedSpeed = GetAutoTrimmedField(value, 3);
        }
    }

    public string Filler
    {
        get { return _filler; }
        set
        {
            // Filler covers the 228 characters between the end of PostedSpeed at offset 282 and
            // the start of VarPortion at 510. It is kept as text, so a round trip reproduces
            // whatever the record held there.
            if (value.Length > 228)
                _filler = value.Substring(0, 228);
            else
                _filler = GetAutoTrimmedField(value, 228);
        }
    }

    public string VarPortion
    {
        get { return _varPortion; }
        // Stored exactly as given: it is not cut to the 15874 reported by tFieldLength, not padded
        // and not trimmed, even when AutoTrimFields is on.
        set { _varPortion = value; }
    }

    #endregion

    #region **Constructors**

    /// <summary>
    /// Backing fields start as plain empty strings, not padded ones. Reading tRecBuffer on a new
    /// instance still yields 510 spaces, because the getter pads each field.
    /// </summary>
    public AcCondRI2()
    {
    }

    #endregion

    #region **MethodProcedures**

    /// <summary>
    /// Releases nothing: it marks the instance disposed and suppresses finalization, and repeated
    /// calls have no further effect.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    #region **SupportingProcedures**

    /// <summary>
    /// The disposing argument is not consulted; the method only records that disposal happened.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            _disposed = true;
        }
    }

    /// <summary>
    /// The tRecBuffer loops compare this name with "VarPortion" to single out the variable tail, so
    /// renaming that case would make them pad and slice it like a fixed field. Indexes outside 0 to
    /// 23 give an empty string.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return "AccidentNum";
            case 1:
                return "CollisionType";
            case 2:
                return "WalkIn";
            case 3:
                return "TypeOfRoadway";
            case 4:
                return "TypeOfRoadwayDesc";
            case 5:
                return "TrafficControls";
            case 6:
                return "TrafficControlsDesc";
            case 7:
                return "RoadSurface";
            case 8:
                return "RoadSurfaceDesc";
            case 9:
                return "RoadCondition";
            case 10:
                return "RoadConditionDesc";
            case 11:
                return "WeatherCondition";
            case 12:
                return "WeatherConditionDesc";
            case 13:
                return "LightCondition";
            case 14:
                return "LightConditionDesc";
            case 15:
                return "TrafficCondition";
            case 16:
                return "TrafficConditionDesc";
            case 17:
                return "LocationType";
            case 18:
                return "LocationTypeDesc";
            case 19:
                return "InitialCollision";
            case 20:
                return "InitialCollisionDesc";
            case 21:
                return "PostedSpeed";
            case 22:
                return "Filler";
            case 23:
                return "VarPortion";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Inverse of tFieldName. It needs an exact, case-sensitive match and returns -1 for any other
    /// name.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "AccidentNum":
                return 0;
            case "CollisionType":
                return 1;
            case "WalkIn":
                return 2;
            case "TypeOfRoadway":
                return 3;
            case "TypeOfRoadwayDesc":
                return 4;
            case "TrafficControls":
                return 5;
            case "TrafficControlsDesc":
                return 6;
            case "RoadSurface":
                return 7;
            case "RoadSurfaceDesc":
                return 8;
            case "RoadCondition":
                return 9;
            case "RoadConditionDesc":
                return 10;
            case "WeatherCondition":
                return 11;
            case "WeatherConditionDesc":
                return 12;
            case "LightCondition":
                return 13;
            case "LightConditionDesc":
                return 14;
            case "TrafficCondition":
                return 15;
            case "TrafficConditionDesc":
                return 16;
            case "LocationType":
                return 17;
            case "LocationTypeDesc":
                return 18;
            case "InitialCollision":
                return 19;
            case "InitialCollisionDesc":
                return 20;
            case "PostedSpeed":
                return 21;
            case "Filler":
                return 22;
            case "VarPortion":
                return 23;
            default:
                return -1;
        }
    }

    /// <summary>
    /// Offsets are 0-based, one less than the start positions in the class summary. Each is the
    /// previous start plus the previous width: CollisionType at 20 = 0 + 20, WalkIn at 35 = 20 +
    /// 15. Parsing advances its own cursor instead of reading these, so they must be kept
    /// consistent with tFieldLength by hand. Unknown indexes return 0, the same as the first field.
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
                return 35;
            case 3:
                return 36;
            case 4:
                return 38;
            case 5:
                return 63;
            case 6:
                return 65;
            case 7:
                return 90;
            case 8:
                return 92;
            case 9:
                return 117;
            case 10:
                return 119;
            case 11:
                return 144;
            case 12:
                return 146;
            case 13:
                return 171;
            case 14:
                return 173;
            case 15:
                return 198;
            case 16:
                return 200;
            case 17:
                return 225;
            case 18:
                return 227;
            case 19:
                return 252;
            case 20:
                return 254;
            case 21:
                return 279;
            case 22:
                return 282;
            case 23:
                return 510;
            default:
                return 0;
        }
    }

    /// <summary>
    /// These widths drive both the slicing during parse and the padding during build. The 15874 for
    /// VarPortion is only reported here and is not used to slice or pad. Unknown indexes give 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return 20;
            case 1:
                return 15;
            case 2:
                return 1;
            case 3:
                return 2;
            case 4:
                return 25;
            case 5:
                return 2;
            case 6:
                return 25;
            case 7:
                return 2;
            case 8:
                return 25;
            case 9:
                return 2;
            case 10:
                return 25;
            case 11:
                return 2;
            case 12:
                return 25;
            case 13:
                return 2;
            case 14:
                return 25;
            case 15:
                return 2;
            case 16:
                return 25;
            case 17:
                return 2;
            case 18:
                return 25;
            case 19:
                return 2;
            case 20:
                return 25;
            case 21:
                return 3;
            case 22:
                return 228;
            case 23:
                return 15874;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Returns the value as its setter left it, so with AutoTrimFields off the fixed fields come
    /// back already padded. Out-of-range indexes give an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return this.AccidentNum;
            case 1:
                return this.CollisionType;
            case 2:
                return this.WalkIn;
            case 3:
                return this.TypeOfRoadway;
            case 4:
                return this.TypeOfRoadwayDesc;
            case 5:
                return this.TrafficControls;
            case 6:
                return this.TrafficControlsDesc;
            case 7:
                return this.RoadSurface;
            case 8:
                return this.RoadSurfaceDesc;
            case 9:
                return this.RoadCondition;
            case 10:
                return this.RoadConditionDesc;
            case 11:
                return this.WeatherCondition;
            case 12:
                return this.WeatherConditionDesc;
            case 13:
                return this.LightCondition;
            case 14:
                return this.LightConditionDesc;
            case 15:
                return this.TrafficCondition;
            case 16:
                return this.TrafficConditionDesc;
            case 17:
                return this.LocationType;
            case 18:
                return this.LocationTypeDesc;
            case 19:
                return this.InitialCollision;
            case 20:
                return this.InitialCollisionDesc;
            case 21:
                return this.PostedSpeed;
            case 22:
                return this.Filler;
            case 23:
                return this.VarPortion;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Assigns through the public properties so that truncation and trimming apply. Unknown indexes
    /// are ignored without error.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                this.AccidentNum = fieldValue;
                break;
            case 1:
                this.CollisionType = fieldValue;
                break;
            case 2:
                this.WalkIn = fieldValue;
                break;
            case 3:
                this.TypeOfRoadway = fieldValue;
                break;
            case 4:
                this.TypeOfRoadwayDesc = fieldValue;
                break;
            case 5:
                this.TrafficControls = fieldValue;
                break;
            case 6:
                this.TrafficControlsDesc = fieldValue;
                break;
            case 7:
                this.RoadSurface = fieldValue;
                break;
            case 8:
                this.RoadSurfaceDesc = fieldValue;
                break;
            case 9:
                this.RoadCondition = fieldValue;
                break;
            case 10:
                this.RoadConditionDesc = fieldValue;
                break;
            case 11:
                this.WeatherCondition = fieldValue;
                break;
            case 12:
                this.WeatherConditionDesc = fieldValue;
                break;
            case 13:
                this.LightCondition = fieldValue;
                break;
            case 14:
                this.LightConditionDesc = fieldValue;
                break;
            case 15:
                this.TrafficCondition = fieldValue;
                break;
            case 16:
                this.TrafficConditionDesc = fieldValue;
                break;
            case 17:
                this.LocationType = fieldValue;
                break;
            case 18:
                this.LocationTypeDesc = fieldValue;
                break;
            case 19:
                this.InitialCollision = fieldValue;
                break;
            case 20:
                this.InitialCollisionDesc = fieldValue;
                break;
            case 21:
                this.PostedSpeed = fieldValue;
                break;
            case 22:
                this.Filler = fieldValue;
                break;
            case 23:
                this.VarPortion = fieldValue;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Each field is set to empty through its setter. With AutoTrimFields off, each fixed field
    /// becomes spaces of its width and VarPortion becomes empty.
    /// </summary>
    public void tClearRec()
    {
        for (short fieldNumber = 0; fieldNumber <= this.tFieldCount; fieldNumber++)
            tSetFieldValue(fieldNumber, string.Empty);
    }

    /// <summary>
    /// Copies by reading the source's tRecBuffer and parsing it into this instance, so the copy is
    /// trimmed or padded by this instance's AutoTrimFields, not the source's. A null source, a type
    /// with a different short name, or any exception leaves this instance cleared, as if it had
    /// parsed an empty record.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                // Only short type names are compared. The property is looked up on this type and
                // read from the source, so a different type that shares the short name makes
                // GetValue throw, and the catch clears the record.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    this.tRecBuffer = string.Empty;
            }
            else
                this.tRecBuffer = string.Empty;
        }
        catch
        {
            this.tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    /// Trim removes leading as well as trailing white space, so " 5" becomes "5". PadRight never
    /// shortens, and setters call this only for values within the width.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (_autoTrimFields)
            return fieldValue.Trim();

        return fieldValue.PadRight(fieldLength);
    }

    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }

    /// <summary>
    /// A positive length pads before appending. tRecBuffer passes -1 because it pads fixed fields
    /// itself and must leave VarPortion unpadded.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
        if (fieldLength > 0)
            _recordToBuild += field.PadRight(fieldLength);
        else
            _recordToBuild += field;
    }

    /// <summary>
    /// The cursor is 1-based, and GetField subtracts 1 when slicing.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
        string theField = string.Empty;
        try
        {
            // A cursor of -1 means an earlier read reached the end or failed, so every later field
            // returns empty.
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    // Substring throws when fewer than fieldLength characters remain, so a partial
                    // trailing field is dropped rather than shortened, and the catch ends the
                    // parse. In a 100-character record, RoadSurfaceDesc needs offsets 92 to 116,
                    // so it and every later field come back empty.
                    theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                    _nextStartField = (short)(_nextStartField + fieldLength);

                    // Passing the end marks the text as used up, which is why a record of exactly
                    // 510 characters leaves VarPortion empty.
                    if (_nextStartField > _recordToSplit.Length)
                        _nextStartField = -1;
                }
                else
                {
                    // Length -1 takes the rest of the text, so nothing can be read after it.
                    theField = _recordToSplit.Substring(_nextStartField - 1);

                    // No additional startPositions.
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            // A null record also lands here, from the Substring call on null. Parsing null
            // therefore clears every field just as parsing an empty string does.
            _nextStartField = -1;
            return string.Empty;
        }

        return theField;
    }
    /// <summary>
    /// Pads a short build up to smallestLength and returns longer builds unchanged. The Substring
    /// after PadRight keeps exactly smallestLength characters, and a smallestLength of zero or less
    /// returns the build as is.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
        string returnValue = string.Empty;
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
                returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
                returnValue = _recordToBuild;
        }
        else
        {
            returnValue = _recordToBuild;
        }
        return returnValue;
    }

    #endregion
}
