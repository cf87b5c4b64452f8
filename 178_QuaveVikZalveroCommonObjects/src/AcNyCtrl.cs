/*
 * Holds one fixed-width text record of 32 fields that together fill 223 characters. Each field is
 * a string property whose setter cuts the value to its width and then either pads it with spaces
 * or trims it, depending on AutoTrimFields. tRecBuffer converts to and from the flat text: reading
 * pads every field to its width and joins the fields in index order, and writing walks an incoming
 * string from left to right, cutting off each field's width in turn and passing each piece through
 * the matching setter. Index-based helpers map field numbers to names, offsets, widths and values,
 * so callers can handle the record generically. Building and parsing keep scratch state in fields
 * of the instance, so each pass has to run from its Prep call to its last step before another pass
 * starts on the same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects;

[Serializable]
public class AcNyCtrl : IDisposable, IZalveroCommonObject
{
    /// <summary>
    /// Set by the first Dispose call so that later calls return at once.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// Total width of a built record. The widths from tFieldLength add up to exactly this: the last
    /// field starts at 164 and is 59 wide, and 164 + 59 = 223.
    /// </summary>
    private short _fixedRecordLength = 223;
    /// <summary>
    /// Fields are numbered 0 through 31, and every loop over the fields stops at this count minus
    /// one.
    /// </summary>
    private int _fieldCount = 32;
    /// <summary>
    /// When true, setters trim values that are not longer than their width instead of padding them
    /// with spaces. A value longer than the width is cut and kept untrimmed either way.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// Backing fields start empty rather than padded, so a new instance holds zero-length values
    /// until a setter runs. tRecBuffer still yields 223 spaces for it because its getter pads each
    /// value.
    /// </summary>
    private string _caseNumber = string.Empty;
    private string _amendedReport = string.Empty;
    private string _secondLocalCode = string.Empty;
    private string _trafficControl = string.Empty;
    private string _lightConditions = string.Empty;
    private string _roadCharacter = string.Empty;
    private string _surfaceCondition = string.Empty;
    private string _weather = string.Empty;
    private string _locationFirstEvent = string.Empty;
    private string _firstEvent = string.Empty;
    private string _numberInjured = string.Empty;
    private string _numberKilled = string.Empty;
    private string _accidentReconstructed = string.Empty;
    private string _leftScene = string.Empty;
    private string _costOfRepairs = string.Empty;
    private string _referenceMarker1 = string.Empty;
    private string _referenceMarker2 = string.Empty;
    private string _referenceMarker3 = string.Empty;
    private string _county = string.Empty;
    private string _cityVillageTown = string.Empty;
    private string _nCIC = string.Empty;
    private string _zone = string.Empty;
    private string _beat = string.Empty;
    private string _diagramNo = string.Empty;
    private string _diagramVehicle1 = string.Empty;
    private string _diagramVehicle2 = string.Empty;
    private string _workRelated = string.Empty;
    private string _speedLimit = string.Empty;
    private string _roadSurface = string.Empty;
    private string _numOfLanes = string.Empty;
    private string _roadwayFlow = string.Empty;
    private string _filler = string.Empty;
    /// <summary>
    /// Parse state: the string that GetField splits, set by PrepGetField.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// 1-based position of the next character GetField will read. A value of -1 means the record is
    /// used up or a read failed, and after that every GetField returns an empty string.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Build state: the record that AddToRecord assembles. PrepAddToRecord clears it and GetRecord
    /// finishes it.
    /// </summary>
    private string _recordToBuild;

    public bool AutoTrimFields
    {
        get
        {
            return _autoTrimFields;
        }
        set
        {
            // The flag is stored first, and then the record is written out and read back. This
            // sends every stored value through its setter again under the new mode: switching the
            // flag on trims each field, and switching it off pads each field back to its width.
            _autoTrimFields = value;
            string trecBuffer = tRecBuffer;
            tRecBuffer = trecBuffer;
        }
    }

    public int tFieldCount
    {
        get
        {
            return _fieldCount;
        }
    }

    public short tFixedRecLen
    {
        get
        {
            return _fixedRecordLength;
        }
    }

    /// <summary>
    /// Flat text form of the record. Reading builds it from the current values, and writing parses
    /// a string into all 32 fields in index order.
    /// </summary>
    public string tRecBuffer
    {
        get
        {
            PrepAddToRecord();
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            {
                // Each value is padded to its width before it is appended, so AddToRecord receives
                // -1 and only concatenates. Because setters keep values no longer than their
                // width, each field fills exactly its slot. The VarPortion branch appends the
                // value as it stands, without padding.
                if (tFieldName(fieldNumber) != "VarPortion")
                {
                    AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                }
                else if (tFieldName(fieldNumber) == "VarPortion")
                {
                    AddToRecord(tGetFieldValue(fieldNumber), -1);
                }
            }
            // GetRecord pads a short result out to 223 characters but does not cut a longer one.
            return GetRecord(tFixedRecLen);
        }
        set
        {
            // Positions are not read from tFieldStartPosition. Each field starts where the
            // previous one ended, so with a 223-character input, field 3 is cut from 0-based
            // offset 20 + 1 + 20 = 41.
            PrepGetField(value);
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            {
                if (tFieldName(fieldNumber) != "VarPortion")
                {
                    // A short input fills only the fields that fit whole. The first field that
                    // runs past the end, and every field after it, gets an empty string. For a
                    // 30-character input, fields 0 and 1 take characters 1 to 21; field 2 would
                    // need characters 22 to 41 and fails, so fields 2 to 31 are set empty, and
                    // their setters turn that into spaces or leave it empty depending on the trim
                    // mode.
                    tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                }
                else if (tFieldName(fieldNumber) == "VarPortion")
                {
                    // The VarPortion branch takes everything left in the input.
                    tSetFieldValue(fieldNumber, GetField(-1));
                }
            }
        }
    }

    public string CaseNumber
    {
        get
        {
            return _caseNumber;
        }
        set
        {
            // Every field property follows this setter pattern: a value longer than the width
            // keeps its first width characters, and any other value goes through
            // GetAutoTrimmedField. With width 20, a 25-character value keeps characters 1 to 20 as
            // they are, spaces included, even when AutoTrimFields is on. A 5-character value
            // becomes 20 characters padded with spaces, or its trimmed form when trimming. A null
            // value throws on the Length check.
            if (value.Length > 20)
                _caseNumber = value.Substring(0, 20);
            else
                _caseNumber = GetAutoTrimmedField(value, 20);
        }
    }

    public string AmendedReport
    {
        get
        {
            return _amendedReport;
        }
        set
        {
            // Width 1: a value of two or more characters keeps only its first character, and an
            // empty value becomes one space unless AutoTrimFields is on.
            if (value.Length > 1)
                _amendedReport = value.Substring(0, 1);
            else
                _amendedReport = GetAutoTrimmedField(value, 1);
        }
    }

    public string SecondLocalCode
    {
        get
        {
            return _secondLocalCode;
        }
        set
        {
            if (value.Length > 20)
                _secondLocalCode = value.Substring(0, 20);
            else
                _secondLocalCode = GetAutoTrimmedField(value, 20);
        }
    }

    public string TrafficControl
    {
        get
        {
            return _trafficControl;
        }
        set
        {
            // The width cut here has to equal tFieldLength for the same index. The builder pads to
            // tFieldLength, so a larger number here would push every later field out of position.
            // With width 2, "ABC" becomes "AB", and "A" becomes "A " when not trimming.
            if (value.Length > 2)
                _trafficControl = value.Substring(0, 2);
            else
                _trafficControl = GetAutoTrimmedField(value, 2);
        }
    }

    public string LightConditions
    {
        get
        {
            return _lightConditions;
        }
        set
        {
            if (value.Length > 1)
                _lightConditions = value.Substring(0, 1);
            else
                _lightConditions = GetAutoTrimmedField(value, 1);
        }
    }

    public string RoadCharacter
    {
        get
        {
            return _roadCharacter;
        }
        set
        {
            if (value.Length > 1)
                _roadCharacter = value.Substring(0, 1);
            else
                _roadCharacter = GetAutoTrimmedField(value, 1);
        }
    }

    public string SurfaceCondition
    {
        get
        {
            return _surfaceCondition;
        }
        set
        {
            if (value.Length > 1)
                _surfaceCondition = value.Substring(0, 1);
            else
                _surfaceCondition = GetAutoTrimmedField(value, 1);
        }
    }

    public string Weather
    {
        get
        {
            return _weather;
        }
        set
        {
            if (value.Length > 1)
                _weather = value.Substring(0, 1);
            else
                _weather = GetAutoTrimmedField(value, 1);
        }
    }

    public string LocationFirstEvent
    {
        get
        {
            return _locationFirstEvent;
        }
        set
        {
            if (value.Length > 1)
                _locationFirstEvent = value.Substring(0, 1);
            else
                _locationFirstEvent = GetAutoTrimmedField(value, 1);
        }
    }

    public string FirstEvent
    {
        get
        {
            return _firstEvent;
        }
        set
        {
            if (value.Length > 2)
                _firstEvent = value.Substring(0, 2);
            else
                _firstEvent = GetAutoTrimmedField(value, 2);
        }
    }

    public string NumberInjured
    {
        get
        {
            return _numberInjured;
        }
        set
        {
            if (value.Length > 2)
                _numberInjured = value.Substring(0, 2);
            else
                _numberInjured = GetAutoTrimmedField(value, 2);
        }
    }

    public string NumberKilled
    {
        get
        {
            return _numberKilled;
        }
        set
        {
            if (value.Length > 2)
                _numberKilled = value.Substring(0, 2);
            else
                _numberKilled = GetAutoTrimmedField(value, 2);
        }
    }

    public string AccidentReconstructed
    {
        get
        {
            return _accidentReconstructed;
        }
        set
        {
            if (value.Length > 1)
                _accidentReconstructed = value.Substring(0, 1);
            else
                _accidentReconstructed = GetAutoTrimmedField(value, 1);
        }
    }

    public string LeftScene
    {
        get
        {
            return _leftScene;
        }
        set
        {
            if (value.Length > 1)
                _leftScene = value.Substring(0, 1);
            else
                _leftScene = GetAutoTrimmedField(value, 1);
        }
    }

    public string CostOfRepairs
    {
        get
        {
            return _costOfRepairs;
        }
        set
        {
            if (value.Length > 1)
                _costOfRepairs = value.Substring(0, 1);
            else
                _costOfRepairs = GetAutoTrimmedField(value, 1);
        }
    }

    public string ReferenceMarker1
    {
        get
        {
            return _referenceMarker1;
        }
        set
        {
            // Width 4, like the next two markers, which sit at offsets 57, 61 and 65 in the
            // record.
            if (value.Length > 4)
                _referenceMarker1 = value.Substring(0, 4);
            else
                _referenceMarker1 = GetAutoTrimmedField(value, 4);
        }
    }

    public string ReferenceMarker2
    {
        get
        {
            return _referenceMarker2;
        }
        set
        {
            if (value.Length > 4)
                _referenceMarker2 = value.Substring(0, 4);
            else
                _referenceMarker2 = GetAutoTrimmedField(value, 4);
        }
    }

    public string ReferenceMarker3
    {
        get
        {
            return _referenceMarker3;
        }
        set
        {
            if (value.Length > 4)
                _referenceMarker3 = value.Substring(0, 4);
            else
                _referenceMarker3 = GetAutoTrimmedField(value, 4);
        }
    }

    public string County
    {
        get
        {
            return _county;
        }
        set
        {
            if (value.Length > 20)
                _county = value.Substring(0, 20);
            else
                _county = GetAutoTrimmedField(value, 20);
        }
    }

    public string CityVillageTown
    {
        get
        {
            return _cityVillageTown;
        }
        set
        {
            if (value.Length > 1)
                _cityVillageTown = value.Substring(0, 1);
            else
                _cityVillageTown = GetAutoTrimmedField(value, 1);
        }
    }

    public string NCIC
    {
        get
        {
            return _nCIC;
        }
        set
        {
            if (value.Length > 20)
                _nCIC = value.Substring(0, 20);
            else
                _nCIC = GetAutoTrimmedField(value, 20);
        }
    }

    public string Zone
    {
        get
        {
            return _zone;
        }
        set
        {
            if (value.Length > 20)
                _zone = value.Substring(0, 20);
            else
                _zone = GetAutoTrimmedField(value, 20);
        }
    }

    public string Beat
    {
        get
        {
            return _beat;
        }
        set
        {
            if (value.Length > 20)
                _beat = value.Substring(0, 20);
            else
                _beat = GetAutoTrimmedField(value, 20);
        }
    }

    public string DiagramNo
    {
        get
        {
            return _diagramNo;
        }
        set
        {
            if (value.Length > 1)
                _diagramNo = value.Substring(0, 1);
            else
                _diagramNo = GetAutoTrimmedField(value, 1);
        }
    }

    public string DiagramVehicle1
    {
        get
        {
            return _diagramVehicle1;
        }
        set
        {
            // Width 3: "1234" is stored as "123", and "7" as "7  " unless trimming.
            if (value.Length > 3)
                _diagramVehicle1 = value.Substring(0, 3);
            else
                _diagramVehicle1 = GetAutoTrimmedField(value, 3);
        }
    }

    public string DiagramVehicle2
    {
        get
        {
            return _diagramVehicle2;
        }
        set
        {
            if (value.Length > 3)
                _diagramVehicle2 = value.Substring(0, 3);
            else
                _diagramVehicle2 = GetAutoTrimmedField(value, 3);
        }
    }

    public string WorkRelated
    {
        get
        {
            return _workRelated;
        }
        set
        {
            if (value.Length > 1)
                _workRelated = value.Substring(0, 1);
            else
                _workRelated = GetAutoTrimmedField(value, 1);
        }
    }

    public string SpeedLimit
    {
        get
        {
            return _speedLimit;
        }
        set
        {
            // Width 2 and stored as text, so "100" becomes "10" with no numeric check.
            if (value.Length > 2)
                _speedLimit = value.Substring(0, 2);
            else
                _speedLimit = GetAutoTrimmedField(value, 2);
        }
    }

    public string RoadSurface
    {
        get
        {
            return _roadSurface;
        }
        set
        {
            if (value.Length > 1)
                _roadSurface = value.Substring(0, 1);
            else
                _roadSurface = GetAutoTrimmedField(value, 1);
        }
    }

    public string NumOfLanes
    {
        get
        {
            return _numOfLanes;
        }
        set
        {
            if (value.Length > 2)
                _numOfLanes = value.Substring(0, 2);
            else
                _numOfLanes = GetAutoTrimmedField(value, 2);
        }
    }

    public string RoadwayFlow
    {
        get
        {
            return _roadwayFlow;
        }
        set
        {
            if (value.Length > 1)
                _roadwayFlow = value.Substring(0, 1);
            else
                _roadwayFlow = GetAutoTrimmedField(value, 1);
        }
    }

    public string Filler
    {
        get
        {
            return _filler;
        }
        set
        {
            // Filler is the last field, covering offsets 164 to 222, so a full 223-character
            // record ends with it.
            if (value.Length > 59)
                _filler = value.Substring(0, 59);
            else
                _filler = GetAutoTrimmedField(value, 59);
        }
    }

    /// <summary>
    /// Leaves every field at its empty initial value. Call tClearRec to get width-padded blanks
    /// instead.
    /// </summary>
    public AcNyCtrl()
    {
    }

    /// <summary>
    /// Nothing is released here: Dispose only marks the object as disposed.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        // Repeated calls stop here after the first one.
        if (_disposed)
            return;
        _disposed = true;
    }

    /// <summary>
    /// Maps a field index to the name of its property, and any index outside 0 to 31 gives an empty
    /// string. The names match tFieldByName exactly, so the two methods invert each other over that
    /// range.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return "CaseNumber";
            case 1:
                return "AmendedReport";
            case 2:
                return "SecondLocalCode";
            case 3:
                return "TrafficControl";
            case 4:
                return "LightConditions";
            case 5:
                return "RoadCharacter";
            case 6:
                return "SurfaceCondition";
            case 7:
                return "Weather";
            case 8:
                return "LocationFirstEvent";
            case 9:
                return "FirstEvent";
            case 10:
                return "NumberInjured";
            case 11:
                return "NumberKilled";
            case 12:
                return "AccidentReconstructed";
            case 13:
                return "LeftScene";
            case 14:
                return "CostOfRepairs";
            case 15:
                return "ReferenceMarker1";
            case 16:
                return "ReferenceMarker2";
            case 17:
                return "ReferenceMarker3";
            case 18:
                return "County";
            case 19:
                return "CityVillageTown";
            case 20:
                return "NCIC";
            case 21:
                return "Zone";
            case 22:
                return "Beat";
            case 23:
                return "DiagramNo";
            case 24:
                return "DiagramVehicle1";
            case 25:
                return "DiagramVehicle2";
            case 26:
                return "WorkRelated";
            case 27:
                return "SpeedLimit";
            case 28:
                return "RoadSurface";
            case 29:
                return "NumOfLanes";
            case 30:
                return "RoadwayFlow";
            case 31:
                return "Filler";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Reverse of tFieldName. Matching is case-sensitive, and an unknown name returns -1. The
    /// index-based methods treat -1 as no field: an empty value, length 0, offset 0, and a set that
    /// is ignored.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "CaseNumber":
                return 0;
            case "AmendedReport":
                return 1;
            case "SecondLocalCode":
                return 2;
            case "TrafficControl":
                return 3;
            case "LightConditions":
                return 4;
            case "RoadCharacter":
                return 5;
            case "SurfaceCondition":
                return 6;
            case "Weather":
                return 7;
            case "LocationFirstEvent":
                return 8;
            case "FirstEvent":
                return 9;
            case "NumberInjured":
                return 10;
            case "NumberKilled":
                return 11;
            case "AccidentReconstructed":
                return 12;
            case "LeftScene":
                return 13;
            case "CostOfRepairs":
                return 14;
            case "ReferenceMarker1":
                return 15;
            case "ReferenceMarker2":
                return 16;
            case "ReferenceMarker3":
                return 17;
            case "County":
                return 18;
            case "CityVillageTown":
                return 19;
            case "NCIC":
                return 20;
            case "Zone":
                return 21;
            case "Beat":
                return 22;
            case "DiagramNo":
                return 23;
            case "DiagramVehicle1":
                return 24;
            case "DiagramVehicle2":
                return 25;
            case "WorkRelated":
                return 26;
            case "SpeedLimit":
                return 27;
            case "RoadSurface":
                return 28;
            case "NumOfLanes":
                return 29;
            case "RoadwayFlow":
                return 30;
            case "Filler":
                return 31;
            default:
                return -1;
        }
    }

    /// <summary>
    /// 0-based offset of each field in the record. Each value is the previous offset plus the
    /// previous width; for example, field 10 starts at 48 + 2 = 50. The parser derives the same
    /// positions by summing widths, so changing one width means shifting every later offset here.
    /// An unknown index returns 0, the same as field 0.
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
                return 41;
            case 4:
                return 43;
            case 5:
                return 44;
            case 6:
                return 45;
            case 7:
                return 46;
            case 8:
                return 47;
            case 9:
                return 48;
            case 10:
                return 50;
            case 11:
                return 52;
            case 12:
                return 54;
            case 13:
                return 55;
            case 14:
                return 56;
            case 15:
                return 57;
            case 16:
                return 61;
            case 17:
                return 65;
            case 18:
                return 69;
            case 19:
                return 89;
            case 20:
                return 90;
            case 21:
                return 110;
            case 22:
                return 130;
            case 23:
                return 150;
            case 24:
                return 151;
            case 25:
                return 154;
            case 26:
                return 157;
            case 27:
                return 158;
            case 28:
                return 160;
            case 29:
                return 161;
            case 30:
                return 163;
            case 31:
                return 164;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Width of each field in characters; the 32 widths sum to 223. tRecBuffer pads to these widths
    /// when building and cuts by them when parsing, and each property setter cuts to the same
    /// number. An unknown index returns 0.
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
                return 20;
            case 3:
                return 2;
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
                return 2;
            case 10:
                return 2;
            case 11:
                return 2;
            case 12:
                return 1;
            case 13:
                return 1;
            case 14:
                return 1;
            case 15:
                return 4;
            case 16:
                return 4;
            case 17:
                return 4;
            case 18:
                return 20;
            case 19:
                return 1;
            case 20:
                return 20;
            case 21:
                return 20;
            case 22:
                return 20;
            case 23:
                return 1;
            case 24:
                return 3;
            case 25:
                return 3;
            case 26:
                return 1;
            case 27:
                return 2;
            case 28:
                return 1;
            case 29:
                return 2;
            case 30:
                return 1;
            case 31:
                return 59;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Reads through the property, so the result is the stored value: padded to its width, or
    /// trimmed if AutoTrimFields was on when the value was set.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return CaseNumber;
            case 1:
                return AmendedReport;
            case 2:
                return SecondLocalCode;
            case 3:
                return TrafficControl;
            case 4:
                return LightConditions;
            case 5:
                return RoadCharacter;
            case 6:
                return SurfaceCondition;
            case 7:
                return Weather;
            case 8:
                return LocationFirstEvent;
            case 9:
                return FirstEvent;
            case 10:
                return NumberInjured;
            case 11:
                return NumberKilled;
            case 12:
                return AccidentReconstructed;
            case 13:
                return LeftScene;
            case 14:
                return CostOfRepairs;
            case 15:
                return ReferenceMarker1;
            case 16:
                return ReferenceMarker2;
            case 17:
                return ReferenceMarker3;
            case 18:
                return County;
            case 19:
                return CityVillageTown;
            case 20:
                return NCIC;
            case 21:
                return Zone;
            case 22:
                return Beat;
            case 23:
                return DiagramNo;
            case 24:
                return DiagramVehicle1;
            case 25:
                return DiagramVehicle2;
            case 26:
                return WorkRelated;
            case 27:
                return SpeedLimit;
            case 28:
                return RoadSurface;
            case 29:
                return NumOfLanes;
            case 30:
                return RoadwayFlow;
            case 31:
                return Filler;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Writes through the property setter, so the value is cut and then padded or trimmed just like
    /// a direct assignment. An unknown index is ignored, and a null value throws on the setter's
    /// Length check.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                CaseNumber = fieldValue;
                break;
            case 1:
                AmendedReport = fieldValue;
                break;
            case 2:
                SecondLocalCode = fieldValue;
                break;
            case 3:
                TrafficControl = fieldValue;
                break;
            case 4:
                LightConditions = fieldValue;
                break;
            case 5:
                RoadCharacter = fieldValue;
                break;
            case 6:
                SurfaceCondition = fieldValue;
                break;
            case 7:
                Weather = fieldValue;
                break;
            case 8:
                LocationFirstEvent = fieldValue;
                break;
            case 9:
                FirstEvent = fieldValue;
                break;
            case 10:
                NumberInjured = fieldValue;
                break;
            case 11:
                NumberKilled = fieldValue;
                break;
            case 12:
                AccidentReconstructed = fieldValue;
                break;
            case 13:
                LeftScene = fieldValue;
                break;
            case 14:
                CostOfRepairs = fieldValue;
                break;
            case 15:
                ReferenceMarker1 = fieldValue;
                break;
            case 16:
                ReferenceMarker2 = fieldValue;
                break;
            case 17:
                ReferenceMarker3 = fieldValue;
                break;
            case 18:
                County = fieldValue;
                break;
            case 19:
                CityVillageTown = fieldValue;
                break;
            case 20:
                NCIC = fieldValue;
                break;
            case 21:
                Zone = fieldValue;
                break;
            case 22:
                Beat = fieldValue;
                break;
            case 23:
                DiagramNo = fieldValue;
                break;
            case 24:
                DiagramVehicle1 = fieldValue;
                break;
            case 25:
                DiagramVehicle2 = fieldValue;
                break;
            case 26:
                WorkRelated = fieldValue;
                break;
            case 27:
                SpeedLimit = fieldValue;
                break;
            case 28:
                RoadSurface = fieldValue;
                break;
            case 29:
                NumOfLanes = fieldValue;
                break;
            case 30:
                RoadwayFlow = fieldValue;
                break;
            case 31:
                Filler = fieldValue;
                break;
        }
    }

    /// <summary>
    /// Each field becomes a run of spaces as wide as the field, or an empty string when
    /// AutoTrimFields is on.
    /// </summary>
    public void tClearRec()
    {
        for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            tSetFieldValue(fieldNumber, string.Empty);
    }

    /// <summary>
    /// Copies another record by reading its tRecBuffer through reflection and parsing that text
    /// into this one. A null source, a type with another name, or any exception during the read all
    /// end with this record cleared, because parsing an empty string leaves every field empty.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                // Types are compared by their short name only, without the namespace.
                if (sourceRecObj.GetType().Name == GetType().Name)
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    tRecBuffer = string.Empty;
            }
            else
                tRecBuffer = string.Empty;
        }
        catch
        {
            tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    /// Called only for values no longer than the width. At width 4, "ab" becomes "ab  " when not
    /// trimming, and " ab " becomes "ab" when trimming.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (_autoTrimFields)
            return fieldValue.Trim();
        return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// Starts a build. It must run before the AddToRecord calls, or the new record would be
    /// appended to the previous one.
    /// </summary>
    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }

    /// <summary>
    /// Appends a field, padding it to fieldLength when that is positive. A zero or negative length
    /// appends the field unchanged, which is how tRecBuffer calls it after padding the value
    /// itself.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
        if (fieldLength > 0)
            _recordToBuild += field.PadRight(fieldLength);
        else
            _recordToBuild += field;
    }

    /// <summary>
    /// Starts a parse at the first character. The position is 1-based because GetField subtracts 1
    /// before each Substring call.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters and moves the position forward, while a length of
    /// zero or less takes the rest of the record and ends the parse. Reading up to the last
    /// character also ends it: on a 223-character record the position reaches 1 + 223 = 224, which
    /// is past the length, so it becomes -1.
    /// </summary>
    private string GetField(short fieldLength)
    {
        string str = string.Empty;
        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    str = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField += fieldLength;
                    if (_nextStartField > _recordToSplit.Length)
                        _nextStartField = -1;
                }
                else
                {
                    str = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            // Any Substring failure ends up here, whether the record is null or too few characters
            // remain. The caller gets an empty string rather than a partial field, and because the
            // position check at the top now fails, every later call returns empty too.
            _nextStartField = -1;
            return string.Empty;
        }
        return str;
    }

    /// <summary>
    /// Returns the built record padded to at least smallestLength, and a longer record is returned
    /// whole. A 200-character build with smallestLength 223 comes back as those 200 characters plus
    /// 23 spaces. A non-positive smallestLength returns the build unchanged.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
        string str = string.Empty;
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
                str = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
                str = _recordToBuild;
        }
        else
            str = _recordToBuild;
        return str;
    }
}
