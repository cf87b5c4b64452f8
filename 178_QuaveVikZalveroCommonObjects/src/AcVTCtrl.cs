/*
 * Holds one 523-character fixed-width record as 55 string properties and converts between the two
 * forms. Each property setter caps its value at the field's width, then either trims it or
 * right-pads it, depending on AutoTrimFields. Reading tRecBuffer walks fields 0 to 54 through the
 * index tables (tFieldName, tFieldLength, tGetFieldValue), pads each value to its width and
 * appends it to a scratch string. Assigning tRecBuffer cuts the incoming string in the same order
 * with a running cursor and passes each slice back through tSetFieldValue. The index tables, the
 * property widths and tFieldStartPosition must describe the same layout for that round trip to
 * line up.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization carries every private field, including the scratch strings used while
    /// building or splitting a record.
    /// </summary>
    [Serializable()]
    public class AcVTCtrl : IDisposable, IZalveroCommonObject
    {
        #region :  Class-level Declarations  :
        /// <summary>
        /// Set by Dispose. Nothing else in the class reads it, so the properties and record methods
        /// keep working after disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When false (the default), setters pad short values with trailing spaces to the field
        /// width. When true they strip leading and trailing whitespace instead. Values longer than
        /// the width are cut by the setter before this flag is consulted.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Reads the whole record and writes it straight back, so every stored value is run
                // through its setter again under the new mode. Switching on trims existing values,
                // and switching off pads them back to full width. Example: PostedSpeed '5 '
                // becomes '5' once trimming is turned on.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// 523 is the sum of all 55 widths in tFieldLength, and also the last field's start 466
        /// plus its width 57. The getter pads shorter output up to this length.
        /// </summary>
        private short _fixedRecordLength = 523;
        /// <summary>
        /// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because the buffer and clear loops run indices 0 through _fieldCount -
        /// 1.
        /// </summary>
        private int _fieldCount = 55;

        /// <summary>
        /// Exposes _fieldCount as the loop bound used by tRecBuffer and tClearRec.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return Convert.ToInt32(_fieldCount);
            }
        }

        /// <summary>
        /// Minimum length that the tRecBuffer getter guarantees for its output.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Serialized form of the record: reading builds it from the properties, and assigning
        /// splits a string back into them. The two directions use separate scratch fields, and each
        /// starts by resetting its own.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string recBuffer = string.Empty;
                // Clears the scratch string. Without it, a second read would append onto the
                // previous record.
                this.PrepAddToRecord();
                // With 55 fields the loop visits indices 0 to 54 in ascending order, which is the
                // same order the start positions follow.
                for (short iLoopY = 0; iLoopY <= Convert.ToInt32(this.tFieldCount - 1); iLoopY++)
                {
                    // Every field except one named VarPortion is padded to its declared width, so
                    // a trimmed value still takes its full slot. Example: trimmed PostedSpeed '5'
                    // is written as '5 ' at offsets 20–21.
                    if (this.tFieldName(iLoopY) != "VarPortion")
                    {
                        // AddToRecord receives -1 so it appends without padding again; the
                        // PadRight on this line is what fixes the width.
                        this.AddToRecord(this.tGetFieldValue(iLoopY).PadRight(this.tFieldLength(iLoopY)), -1);
                    }
                    else if (this.tFieldName(iLoopY) == "VarPortion")
                    {
                        // A field named VarPortion is appended at its natural length with no
                        // padding.
                        this.AddToRecord(this.tGetFieldValue(iLoopY), -1);
                    }
                }
                // Pads the assembled string up to 523 if it came out shorter; it is never cut when
                // longer.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the input and sets the 1-based read cursor to its first character.
                this.PrepGetField(value);
                // Fields must be read in index order, because each GetField call consumes the next
                // slice from the cursor. Reading out of order would shift every later field.
                for (short iLoopY = 0; iLoopY <= Convert.ToInt32(this.tFieldCount - 1); iLoopY++)
                {
                    if (this.tFieldName(iLoopY) != "VarPortion")
                    {
                        // Slices exactly tFieldLength characters and hands them to the property
                        // setter, so the usual truncate, trim or pad rule applies. Example: a
                        // 22-character input fills AccidentNum (0–19) and PostedSpeed (20–21). The
                        // cursor then reaches 23, which exceeds 22, so fields 2 onward receive an
                        // empty string.
                        this.tSetFieldValue(iLoopY, this.GetField(this.tFieldLength(iLoopY)).ToString());
                    }
                    else if (this.tFieldName(iLoopY) == "VarPortion")
                    {
                        // GetField(-1) returns everything from the cursor to the end of the input,
                        // so a VarPortion field takes the remainder.
                        this.tSetFieldValue(iLoopY, this.GetField(-1).ToString());
                    }
                }
            }
        }

        private string _accidentNum = string.Empty;
        /// <summary>
        /// Field 0, offsets 0–19 (20 characters). Longer input keeps its first 20 characters
        /// untouched even when trimming is on; shorter input goes to GetAutoTrimmedField. Assigning
        /// null throws, since the setter reads value.Length first.
        /// </summary>
        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }
            set
            {
                // Example: a 25-character string keeps characters 0–19. ' A1 ' is stored as 'A1'
                // with trimming on, and as ' A1 ' followed by 16 spaces with trimming off.
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                    return;
                }
                else
                {
                    _accidentNum = this.GetAutoTrimmedField(value, 20);
                    return;
                }
            }
        }
        private string _postedSpeed = string.Empty;
        /// <summary>
        /// Field 1, offsets 20–21. Truncation happens before trimming, so ' 55' becomes ' 5' rather
        /// than '55'.
        /// </summary>
        public string PostedSpeed
        {
            get
            {
                return _postedSpeed;
            }
            set
            {
                if (value.Length > 2)
                {
                    _postedSpeed = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _postedSpeed = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _tHNum = string.Empty;
        /// <summary>
        /// Field 2, offsets 22–24, three characters.
        /// </summary>
        public string THNum
        {
            get
            {
                return _tHNum;
            }
            set
            {
                if (value.Length > 3)
                {
                    _tHNum = value.Substring(0, 3);
                    return;
                }
                else
                {
                    _tHNum = this.GetAutoTrimmedField(value, 3);
                    return;
                }
            }
        }
        private string _vTNum = string.Empty;
        /// <summary>
        /// Field 3, offsets 25–27. It follows the same cap-then-trim-or-pad rule as the other
        /// three-character fields.
        /// </summary>
        public string VTNum
        {
            get
            {
                return _vTNum;
            }
            set
            {
                if (value.Length > 3)
                {
                    _vTNum = value.Substring(0, 3);
                    return;
                }
                else
                {
                    _vTNum = this.GetAutoTrimmedField(value, 3);
                    return;
                }
            }
        }
        private string _uSNum = string.Empty;
        /// <summary>
        /// Field 4, offsets 28–30.
        /// </summary>
        public string USNum
        {
            get
            {
                return _uSNum;
            }
            set
            {
                if (value.Length > 3)
                {
                    _uSNum = value.Substring(0, 3);
                    return;
                }
                else
                {
                    _uSNum = this.GetAutoTrimmedField(value, 3);
                    return;
                }
            }
        }
        private string _iNum = string.Empty;
        /// <summary>
        /// Field 5, offsets 31–33. With trimming off, an empty assignment stores three spaces,
        /// which is what tClearRec produces for this field.
        /// </summary>
        public string INum
        {
            get
            {
                return _iNum;
            }
            set
            {
                if (value.Length > 3)
                {
                    _iNum = value.Substring(0, 3);
                    return;
                }
                else
                {
                    _iNum = this.GetAutoTrimmedField(value, 3);
                    return;
                }
            }
        }
        private string _nearIntStJur = string.Empty;
        /// <summary>
        /// Field 6, offsets 34–36.
        /// </summary>
        public string NearIntStJur
        {
            get
            {
                return _nearIntStJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _nearIntStJur = value.Substring(0, 3);
                    return;
                }
                else
                {
                    _nearIntStJur = this.GetAutoTrimmedField(value, 3);
                    return;
                }
            }
        }
        private string _nearIntStNum = string.Empty;
        /// <summary>
        /// Field 7, offsets 37–42 (six characters). The value is kept as text with no numeric check
        /// or zero-filling; for example, '42' is stored as '42' plus four spaces when not trimming.
        /// </summary>
        public string NearIntStNum
        {
            get
            {
                return _nearIntStNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _nearIntStNum = value.Substring(0, 6);
                    return;
                }
                else
                {
                    _nearIntStNum = this.GetAutoTrimmedField(value, 6);
                    return;
                }
            }
        }
        private string _nearIntStName = string.Empty;
        /// <summary>
        /// Field 8, offsets 43–67 (25 characters). Its start, 43, is NearIntStNum's start 37 plus
        /// that field's width 6.
        /// </summary>
        public string NearIntStName
        {
            get
            {
                return _nearIntStName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _nearIntStName = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _nearIntStName = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _nearIntStSuf = string.Empty;
        /// <summary>
        /// Field 9, offsets 68–71 (four characters).
        /// </summary>
        public string NearIntStSuf
        {
            get
            {
                return _nearIntStSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _nearIntStSuf = value.Substring(0, 4);
                    return;
                }
                else
                {
                    _nearIntStSuf = this.GetAutoTrimmedField(value, 4);
                    return;
                }
            }
        }
        private string _nearIntStApt = string.Empty;
        /// <summary>
        /// Field 10, offsets 72–76 (five characters).
        /// </summary>
        public string NearIntStApt
        {
            get
            {
                return _nearIntStApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _nearIntStApt = value.Substring(0, 5);
                    return;
                }
                else
                {
                    _nearIntStApt = this.GetAutoTrimmedField(value, 5);
                    return;
                }
            }
        }
        private string _nearIntStCity = string.Empty;
        /// <summary>
        /// Field 11, offsets 77–101 (25 characters).
        /// </summary>
        public string NearIntStCity
        {
            get
            {
                return _nearIntStCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _nearIntStCity = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _nearIntStCity = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _nearIntStState = string.Empty;
        /// <summary>
        /// Field 12, offsets 102–103.
        /// </summary>
        public string NearIntStState
        {
            get
            {
                return _nearIntStState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _nearIntStState = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _nearIntStState = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _nearIntStZip = string.Empty;
        /// <summary>
        /// Field 13, offsets 104–113 (ten characters). Only the character count is capped; no digit
        /// or punctuation rule is enforced.
        /// </summary>
        public string NearIntStZip
        {
            get
            {
                return _nearIntStZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _nearIntStZip = value.Substring(0, 10);
                    return;
                }
                else
                {
                    _nearIntStZip = this.GetAutoTrimmedField(value, 10);
                    return;
                }
            }
        }
        private string _nearIntStSite = string.Empty;
        /// <summary>
        /// Field 14, offsets 114–123 (ten characters).
        /// </summary>
        public string NearIntStSite
        {
            get
            {
                return _nearIntStSite;
            }
            set
            {
                if (value.Length > 10)
                {
                    _nearIntStSite = value.Substring(0, 10);
                    return;
                }
                else
                {
                    _nearIntStSite = this.GetAutoTrimmedField(value, 10);
                    return;
                }
            }
        }
        private string _nearIntStLoc = string.Empty;
        /// <summary>
        /// Field 15, offsets 124–168. At 45 characters it is the widest field before Filler.
        /// </summary>
        public string NearIntStLoc
        {
            get
            {
                return _nearIntStLoc;
            }
            set
            {
                if (value.Length > 45)
                {
                    _nearIntStLoc = value.Substring(0, 45);
                    return;
                }
                else
                {
                    _nearIntStLoc = this.GetAutoTrimmedField(value, 45);
                    return;
                }
            }
        }
        private string _mileMarker1 = string.Empty;
        /// <summary>
        /// Field 16, offsets 169–175 (seven characters). MileMarker2 and MileMarker3 follow at the
        /// same width.
        /// </summary>
        public string MileMarker1
        {
            get
            {
                return _mileMarker1;
            }
            set
            {
                if (value.Length > 7)
                {
                    _mileMarker1 = value.Substring(0, 7);
                    return;
                }
                else
                {
                    _mileMarker1 = this.GetAutoTrimmedField(value, 7);
                    return;
                }
            }
        }
        private string _mileMarker2 = string.Empty;
        /// <summary>
        /// Field 17, offsets 176–182.
        /// </summary>
        public string MileMarker2
        {
            get
            {
                return _mileMarker2;
            }
            set
            {
                if (value.Length > 7)
                {
                    _mileMarker2 = value.Substring(0, 7);
                    return;
                }
                else
                {
                    _mileMarker2 = this.GetAutoTrimmedField(value, 7);
                    return;
                }
            }
        }
        private string _mileMarker3 = string.Empty;
        /// <summary>
        /// Field 18, offsets 183–189.
        /// </summary>
        public string MileMarker3
        {
            get
            {
                return _mileMarker3;
            }
            set
            {
                if (value.Length > 7)
                {
                    _mileMarker3 = value.Substring(0, 7);
                    return;
                }
                else
                {
                    _mileMarker3 = this.GetAutoTrimmedField(value, 7);
                    return;
                }
            }
        }
        private string _directionFromIntSt = string.Empty;
        /// <summary>
        /// Field 19, a single character at offset 190. Any longer value keeps only its first
        /// character, so 'North' is stored as 'N'.
        /// </summary>
        public string DirectionFromIntSt
        {
            get
            {
                return _directionFromIntSt;
            }
            set
            {
                if (value.Length > 1)
                {
                    _directionFromIntSt = value.Substring(0, 1);
                    return;
                }
                else
                {
                    _directionFromIntSt = this.GetAutoTrimmedField(value, 1);
                    return;
                }
            }
        }
        private string _distanceFromIntSt = string.Empty;
        /// <summary>
        /// Field 20, a single character at offset 191, so '12' is stored as '1'.
        /// </summary>
        public string DistanceFromIntSt
        {
            get
            {
                return _distanceFromIntSt;
            }
            set
            {
                if (value.Length > 1)
                {
                    _distanceFromIntSt = value.Substring(0, 1);
                    return;
                }
                else
                {
                    _distanceFromIntSt = this.GetAutoTrimmedField(value, 1);
                    return;
                }
            }
        }
        private string _distanceUnits = string.Empty;
        /// <summary>
        /// Field 21, offsets 192–193.
        /// </summary>
        public string DistanceUnits
        {
            get
            {
                return _distanceUnits;
            }
            set
            {
                if (value.Length > 2)
                {
                    _distanceUnits = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _distanceUnits = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _landMark = string.Empty;
        /// <summary>
        /// Field 22, offsets 194–218 (25 characters).
        /// </summary>
        public string LandMark
        {
            get
            {
                return _landMark;
            }
            set
            {
                if (value.Length > 25)
                {
                    _landMark = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _landMark = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _crashType = string.Empty;
        /// <summary>
        /// Field 23, offsets 219–220.
        /// </summary>
        public string CrashType
        {
            get
            {
                return _crashType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _crashType = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _crashType = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _collidedWith1 = string.Empty;
        /// <summary>
        /// Field 24, offsets 221–222. CollidedWith2 takes the next two characters.
        /// </summary>
        public string CollidedWith1
        {
            get
            {
                return _collidedWith1;
            }
            set
            {
                if (value.Length > 2)
                {
                    _collidedWith1 = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _collidedWith1 = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _collidedWith2 = string.Empty;
        /// <summary>
        /// Field 25, offsets 223–224.
        /// </summary>
        public string CollidedWith2
        {
            get
            {
                return _collidedWith2;
            }
            set
            {
                if (value.Length > 2)
                {
                    _collidedWith2 = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _collidedWith2 = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _collisionType = string.Empty;
        /// <summary>
        /// Field 26, offsets 225–226.
        /// </summary>
        public string CollisionType
        {
            get
            {
                return _collisionType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _collisionType = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _collisionType = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _collisionDirection = string.Empty;
        /// <summary>
        /// Field 27, offsets 227–228.
        /// </summary>
        public string CollisionDirection
        {
            get
            {
                return _collisionDirection;
            }
            set
            {
                if (value.Length > 2)
                {
                    _collisionDirection = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _collisionDirection = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _weatherCondition = string.Empty;
        /// <summary>
        /// Field 28, offsets 229–230. This two-character slot is followed directly by the
        /// 25-character OWeatherCondition.
        /// </summary>
        public string WeatherCondition
        {
            get
            {
                return _weatherCondition;
            }
            set
            {
                if (value.Length > 2)
                {
                    _weatherCondition = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _weatherCondition = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oWeatherCondition = string.Empty;
        /// <summary>
        /// Field 29, offsets 231–255 (25 characters).
        /// </summary>
        public string OWeatherCondition
        {
            get
            {
                return _oWeatherCondition;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oWeatherCondition = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oWeatherCondition = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _lightCondition = string.Empty;
        /// <summary>
        /// Field 30, offsets 256–257.
        /// </summary>
        public string LightCondition
        {
            get
            {
                return _lightCondition;
            }
            set
            {
                if (value.Length > 2)
                {
                    _lightCondition = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _lightCondition = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oLightCondition = string.Empty;
        /// <summary>
        /// Field 31, offsets 258–282 (25 characters).
        /// </summary>
        public string OLightCondition
        {
            get
            {
                return _oLightCondition;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oLightCondition = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oLightCondition = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _trafficControl = string.Empty;
        /// <summary>
        /// Field 32, offsets 283–284.
        /// </summary>
        public string TrafficControl
        {
            get
            {
                return _trafficControl;
            }
            set
            {
                if (value.Length > 2)
                {
                    _trafficControl = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _trafficControl = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oTrafficControl = string.Empty;
        /// <summary>
        /// Field 33, offsets 285–309 (25 characters).
        /// </summary>
        public string OTrafficControl
        {
            get
            {
                return _oTrafficControl;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oTrafficControl = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oTrafficControl = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _roadChars = string.Empty;
        /// <summary>
        /// Field 34, offsets 310–311.
        /// </summary>
        public string RoadChars
        {
            get
            {
                return _roadChars;
            }
            set
            {
                if (value.Length > 2)
                {
                    _roadChars = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _roadChars = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oRoadChars = string.Empty;
        /// <summary>
        /// Field 35, offsets 312–336 (25 characters).
        /// </summary>
        public string ORoadChars
        {
            get
            {
                return _oRoadChars;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oRoadChars = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oRoadChars = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _roadAlign = string.Empty;
        /// <summary>
        /// Field 36, offsets 337–338.
        /// </summary>
        public string RoadAlign
        {
            get
            {
                return _roadAlign;
            }
            set
            {
                if (value.Length > 2)
                {
                    _roadAlign = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _roadAlign = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _roadDesign = string.Empty;
        /// <summary>
        /// Field 37, offsets 339–340.
        /// </summary>
        public string RoadDesign
        {
            get
            {
                return _roadDesign;
            }
            set
            {
                if (value.Length > 2)
                {
                    _roadDesign = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _roadDesign = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _roadType = string.Empty;
        /// <summary>
        /// Field 38, offsets 341–342.
        /// </summary>
        public string RoadType
        {
            get
            {
                return _roadType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _roadType = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _roadType = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oRoadType = string.Empty;
        /// <summary>
        /// Field 39, offsets 343–367 (25 characters).
        /// </summary>
        public string ORoadType
        {
            get
            {
                return _oRoadType;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oRoadType = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oRoadType = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _roadSurface = string.Empty;
        /// <summary>
        /// Field 40, offsets 368–369.
        /// </summary>
        public string RoadSurface
        {
            get
            {
                return _roadSurface;
            }
            set
            {
                if (value.Length > 2)
                {
                    _roadSurface = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _roadSurface = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oRoadSurface = string.Empty;
        /// <summary>
        /// Field 41, offsets 370–394 (25 characters).
        /// </summary>
        public string ORoadSurface
        {
            get
            {
                return _oRoadSurface;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oRoadSurface = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oRoadSurface = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _roadCondition = string.Empty;
        /// <summary>
        /// Field 42, offsets 395–396.
        /// </summary>
        public string RoadCondition
        {
            get
            {
                return _roadCondition;
            }
            set
            {
                if (value.Length > 2)
                {
                    _roadCondition = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _roadCondition = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _oRoadCondition = string.Empty;
        /// <summary>
        /// Field 43, offsets 397–421 (25 characters).
        /// </summary>
        public string ORoadCondition
        {
            get
            {
                return _oRoadCondition;
            }
            set
            {
                if (value.Length > 25)
                {
                    _oRoadCondition = value.Substring(0, 25);
                    return;
                }
                else
                {
                    _oRoadCondition = this.GetAutoTrimmedField(value, 25);
                    return;
                }
            }
        }
        private string _rRCrossing = string.Empty;
        /// <summary>
        /// Field 44, one character at offset 422.
        /// </summary>
        public string RRCrossing
        {
            get
            {
                return _rRCrossing;
            }
            set
            {
                if (value.Length > 1)
                {
                    _rRCrossing = value.Substring(0, 1);
                    return;
                }
                else
                {
                    _rRCrossing = this.GetAutoTrimmedField(value, 1);
                    return;
                }
            }
        }
        private string _createdDate = string.Empty;
        /// <summary>
        /// Field 45, offsets 423–430 (eight characters). It is stored as plain text with no date
        /// parsing or validation.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                else
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                    return;
                }
            }
        }
        private string _createdTime = string.Empty;
        /// <summary>
        /// Field 46, offsets 431–434 (four characters), also stored as unvalidated text.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                else
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                    return;
                }
            }
        }
        private string _createdID = string.Empty;
        /// <summary>
        /// Field 47, offsets 435–441 (seven characters).
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }
                else
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                    return;
                }
            }
        }
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Field 48, offsets 442–449, the same eight-character width as CreatedDate.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                else
                {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                    return;
                }
            }
        }
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Field 49, offsets 450–453.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }
                else
                {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                    return;
                }
            }
        }
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Field 50, offsets 454–460.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }
                else
                {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                    return;
                }
            }
        }
        private string _operatorRptRequired = string.Empty;
        /// <summary>
        /// Field 51, one character at offset 461.
        /// </summary>
        public string OperatorRptRequired
        {
            get
            {
                return _operatorRptRequired;
            }
            set
            {
                if (value.Length > 1)
                {
                    _operatorRptRequired = value.Substring(0, 1);
                    return;
                }
                else
                {
                    _operatorRptRequired = this.GetAutoTrimmedField(value, 1);
                    return;
                }
            }
        }
        private string _nearIntStPreDir = string.Empty;
        /// <summary>
        /// Field 52, offsets 462–463.
        /// </summary>
        public string NearIntStPreDir
        {
            get
            {
                return _nearIntStPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _nearIntStPreDir = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _nearIntStPreDir = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _nearIntStPostDir = string.Empty;
        /// <summary>
        /// Field 53, offsets 464–465.
        /// </summary>
        public string NearIntStPostDir
        {
            get
            {
                return _nearIntStPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _nearIntStPostDir = value.Substring(0, 2);
                    return;
                }
                else
                {
                    _nearIntStPostDir = this.GetAutoTrimmedField(value, 2);
                    return;
                }
            }
        }
        private string _filler = string.Empty;
        /// <summary>
        /// Field 54, the final 57 characters at offsets 466–522. It is read and written like any
        /// other field, so whatever text it holds round-trips through tRecBuffer.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 57)
                {
                    _filler = value.Substring(0, 57);
                    return;
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 57);
                    return;
                }
            }
        }
        #endregion


        #region :  Constructor  :

        /// <summary> Instantiate the AcVTCtrl Record </summary>

        public AcVTCtrl()
        {

        }
        #endregion


        #region :  Destructors/Overloaded IDisposable  :

        /// <summary>  Calls to Dispose() will clean up all resources previously associated with the AcVTCtrl Record</summary>

        public void Dispose()
        {
            // Releases nothing; the private overload only sets _disposed.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance; this class declares
            // none.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor called by dispose method.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing further. The disposing argument is
            // not otherwise used.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        #endregion


        #region :  Record Specific (Not Generated by IDE!)  :

        /// <summary> field name </summary>
        public string tFieldName(short fieldNumber)
        {
            // Unknown field numbers, including negatives and numbers of 55 or higher, fall through
            // the switch and return an empty string.
            string fieldName = string.Empty;
            switch (fieldNumber)
            {
                case (0):
                    fieldName = "AccidentNum";
                    break;
                case (1):
                    fieldName = "PostedSpeed";
                    break;
                case (2):
                    fieldName = "THNum";
                    break;
                case (3):
                    fieldName = "VTNum";
                    break;
                case (4):
                    fieldName = "USNum";
                    break;
                case (5):
                    fieldName = "INum";
                    break;
                case (6):
                    fieldName = "NearIntStJur";
                    break;
                case (7):
                    fieldName = "NearIntStNum";
                    break;
                case (8):
                    fieldName = "NearIntStName";
                    break;
                case (9):
                    fieldName = "NearIntStSuf";
                    break;
                case (10):
                    fieldName = "NearIntStApt";
                    break;
                case (11):
                    fieldName = "NearIntStCity";
                    break;
                case (12):
                    fieldName = "NearIntStState";
                    break;
                case (13):
                    fieldName = "NearIntStZip";
                    break;
                case (14):
                    fieldName = "NearIntStSite";
                    break;
                case (15):
                    fieldName = "NearIntStLoc";
                    break;
                case (16):
                    fieldName = "MileMarker1";
                    break;
                case (17):
                    fieldName = "MileMarker2";
                    break;
                case (18):
                    fieldName = "MileMarker3";
                    break;
                case (19):
                    fieldName = "DirectionFromIntSt";
                    break;
                case (20):
                    fieldName = "DistanceFromIntSt";
                    break;
                case (21):
                    fieldName = "DistanceUnits";
                    break;
                case (22):
                    fieldName = "LandMark";
                    break;
                case (23):
                    fieldName = "CrashType";
                    break;
                case (24):
                    fieldName = "CollidedWith1";
                    break;
                case (25):
                    fieldName = "CollidedWith2";
                    break;
                case (26):
                    fieldName = "CollisionType";
                    break;
                case (27):
                    fieldName = "CollisionDirection";
                    break;
                case (28):
                    fieldName = "WeatherCondition";
                    break;
                case (29):
                    fieldName = "OWeatherCondition";
                    break;
                case (30):
                    fieldName = "LightCondition";
                    break;
                case (31):
                    fieldName = "OLightCondition";
                    break;
                case (32):
                    fieldName = "TrafficControl";
                    break;
                case (33):
                    fieldName = "OTrafficControl";
                    break;
                case (34):
                    fieldName = "RoadChars";
                    break;
                case (35):
                    fieldName = "ORoadChars";
                    break;
                case (36):
                    fieldName = "RoadAlign";
                    break;
                case (37):
                    fieldName = "RoadDesign";
                    break;
                case (38):
                    fieldName = "RoadType";
                    break;
                case (39):
                    fieldName = "ORoadType";
                    break;
                case (40):
                    fieldName = "RoadSurface";
                    break;
                case (41):
                    fieldName = "ORoadSurface";
                    break;
                case (42):
                    fieldName = "RoadCondition";
                    break;
                case (43):
                    fieldName = "ORoadCondition";
                    break;
                case (44):
                    fieldName = "RRCrossing";
                    break;
                case (45):
                    fieldName = "CreatedDate";
                    break;
                case (46):
                    fieldName = "CreatedTime";
                    break;
                case (47):
                    fieldName = "CreatedID";
                    break;
                case (48):
                    fieldName = "ModifiedDate";
                    break;
                case (49):
                    fieldName = "ModifiedTime";
                    break;
                case (50):
                    fieldName = "ModifiedID";
                    break;
                case (51):
                    fieldName = "OperatorRptRequired";
                    break;
                case (52):
                    fieldName = "NearIntStPreDir";
                    break;
                case (53):
                    fieldName = "NearIntStPostDir";
                    break;
                // Index 54 is the last case and must stay in step with _fieldCount.
                case (54):
                    fieldName = "Filler";
                    break;
            }
            return fieldName;
        }
        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. Matching is exact and case-sensitive, so 'accidentnum' or a
            // name with spaces around it returns -1.
            switch (fieldName)
            {
                case ("AccidentNum"):
                    return 0;
                case ("PostedSpeed"):
                    return 1;
                case ("THNum"):
                    return 2;
                case ("VTNum"):
                    return 3;
                case ("USNum"):
                    return 4;
                case ("INum"):
                    return 5;
                case ("NearIntStJur"):
                    return 6;
                case ("NearIntStNum"):
                    return 7;
                case ("NearIntStName"):
                    return 8;
                case ("NearIntStSuf"):
                    return 9;
                case ("NearIntStApt"):
                    return 10;
                case ("NearIntStCity"):
                    return 11;
                case ("NearIntStState"):
                    return 12;
                case ("NearIntStZip"):
                    return 13;
                case ("NearIntStSite"):
                    return 14;
                case ("NearIntStLoc"):
                    return 15;
                case ("MileMarker1"):
                    return 16;
                case ("MileMarker2"):
                    return 17;
                case ("MileMarker3"):
                    return 18;
                case ("DirectionFromIntSt"):
                    return 19;
                case ("DistanceFromIntSt"):
                    return 20;
                case ("DistanceUnits"):
                    return 21;
                case ("LandMark"):
                    return 22;
                case ("CrashType"):
                    return 23;
                case ("CollidedWith1"):
                    return 24;
                case ("CollidedWith2"):
                    return 25;
                case ("CollisionType"):
                    return 26;
                case ("CollisionDirection"):
                    return 27;
                case ("WeatherCondition"):
                    return 28;
                case ("OWeatherCondition"):
                    return 29;
                case ("LightCondition"):
                    return 30;
                case ("OLightCondition"):
                    return 31;
                case ("TrafficControl"):
                    return 32;
                case ("OTrafficControl"):
                    return 33;
                case ("RoadChars"):
                    return 34;
                case ("ORoadChars"):
                    return 35;
                case ("RoadAlign"):
                    return 36;
                case ("RoadDesign"):
                    return 37;
                case ("RoadType"):
                    return 38;
                case ("ORoadType"):
                    return 39;
                case ("RoadSurface"):
                    return 40;
                case ("ORoadSurface"):
                    return 41;
                case ("RoadCondition"):
                    return 42;
                case ("ORoadCondition"):
                    return 43;
                case ("RRCrossing"):
                    return 44;
                case ("CreatedDate"):
                    return 45;
                case ("CreatedTime"):
                    return 46;
                case ("CreatedID"):
                    return 47;
                case ("ModifiedDate"):
                    return 48;
                case ("ModifiedTime"):
                    return 49;
                case ("ModifiedID"):
                    return 50;
                case ("OperatorRptRequired"):
                    return 51;
                case ("NearIntStPreDir"):
                    return 52;
                case ("NearIntStPostDir"):
                    return 53;
                case ("Filler"):
                    return 54;
                default:
                    // -1 marks an unknown name. Passed on to the index-based methods, it gives an
                    // empty name, zero width and start, an empty value, or a set that changes
                    // nothing.
                    return -1;
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are 0-based, and each equals the previous start plus the previous width from
            // tFieldLength; for example, field 8 starts at 43 = 37 + 6. tRecBuffer never reads
            // these values and walks fields in order with its own cursor, so this table stays
            // correct only if it is kept in step by hand. Unknown numbers return 0, the same as
            // field 0.
            short fieldstart = 0;
            switch (fieldNumber)
            {
                case (0):
                    fieldstart = 0;
                    break;

                case (1):
                    fieldstart = 20;
                    break;

                case (2):
                    fieldstart = 22;
                    break;

                case (3):
                    fieldstart = 25;
                    break;

                case (4):
                    fieldstart = 28;
                    break;

                case (5):
                    fieldstart = 31;
                    break;

                case (6):
                    fieldstart = 34;
                    break;

                case (7):
                    fieldstart = 37;
                    break;

                case (8):
                    fieldstart = 43;
                    break;

                case (9):
                    fieldstart = 68;
                    break;

                case (10):
                    fieldstart = 72;
                    break;

                case (11):
                    fieldstart = 77;
                    break;

                case (12):
                    fieldstart = 102;
                    break;

                case (13):
                    fieldstart = 104;
                    break;

                case (14):
                    fieldstart = 114;
                    break;

                case (15):
                    fieldstart = 124;
                    break;

                case (16):
                    fieldstart = 169;
                    break;

                case (17):
                    fieldstart = 176;
                    break;

                case (18):
                    fieldstart = 183;
                    break;

                case (19):
                    fieldstart = 190;
                    break;

                case (20):
                    fieldstart = 191;
                    break;

                case (21):
                    fieldstart = 192;
                    break;

                case (22):
                    fieldstart = 194;
                    break;

                case (23):
                    fieldstart = 219;
                    break;

                case (24):
                    fieldstart = 221;
                    break;

                case (25):
                    fieldstart = 223;
                    break;

                case (26):
                    fieldstart = 225;
                    break;

                case (27):
                    fieldstart = 227;
                    break;

                case (28):
                    fieldstart = 229;
                    break;

                case (29):
                    fieldstart = 231;
                    break;

                case (30):
                    fieldstart = 256;
                    break;

                case (31):
                    fieldstart = 258;
                    break;

                case (32):
                    fieldstart = 283;
                    break;

                case (33):
                    fieldstart = 285;
                    break;

                case (34):
                    fieldstart = 310;
                    break;

                case (35):
                    fieldstart = 312;
                    break;

                case (36):
                    fieldstart = 337;
                    break;

                case (37):
                    fieldstart = 339;
                    break;

                case (38):
                    fieldstart = 341;
                    break;

                case (39):
                    fieldstart = 343;
                    break;

                case (40):
                    fieldstart = 368;
                    break;

                case (41):
                    fieldstart = 370;
                    break;

                case (42):
                    fieldstart = 395;
                    break;

                case (43):
                    fieldstart = 397;
                    break;

                case (44):
                    // Field 44 is one character wide, so field 45 starts right after it at 423.
                    fieldstart = 422;
                    break;

                case (45):
                    fieldstart = 423;
                    break;

                case (46):
                    fieldstart = 431;
                    break;

                case (47):
                    fieldstart = 435;
                    break;

                case (48):
                    fieldstart = 442;
                    break;

                case (49):
                    fieldstart = 450;
                    break;

                case (50):
                    fieldstart = 454;
                    break;

                case (51):
                    fieldstart = 461;
                    break;

                case (52):
                    fieldstart = 462;
                    break;

                case (53):
                    fieldstart = 464;
                    break;

                case (54):
                    // 466 + 57 = 523, the fixed record length in _fixedRecordLength.
                    fieldstart = 466;
                    break;
            }
            return fieldstart;
        }
        public short tFieldLength(short fieldNumber)
        {
            // These widths must equal the caps in the property setters. The getter pads to this
            // width while the setter truncates to its own, so a mismatch would let a value run
            // into the next field's slot or leave a gap. Unknown numbers return 0.
            short fldlen = 0;
            switch (fieldNumber)
            {
                case (0):
                    // 20 matches both the AccidentNum setter cap and the gap between starts 0 and
                    // 20.
                    fldlen = 20;
                    break;

                case (1):
                    fldlen = 2;
                    break;

                case (2):
                    fldlen = 3;
                    break;

                case (3):
                    fldlen = 3;
                    break;

                case (4):
                    fldlen = 3;
                    break;

                case (5):
                    fldlen = 3;
                    break;

                case (6):
                    fldlen = 3;
                    break;

                case (7):
                    fldlen = 6;
                    break;

                case (8):
                    fldlen = 25;
                    break;

                case (9):
                    fldlen = 4;
                    break;

                case (10):
                    fldlen = 5;
                    break;

                case (11):
                    fldlen = 25;
                    break;

                case (12):
                    fldlen = 2;
                    break;

                case (13):
                    fldlen = 10;
                    break;

                case (14):
                    fldlen = 10;
                    break;

                case (15):
                    fldlen = 45;
                    break;

                case (16):
                    fldlen = 7;
                    break;

                case (17):
                    fldlen = 7;
                    break;

                case (18):
                    fldlen = 7;
                    break;

                case (19):
                    fldlen = 1;
                    break;

                case (20):
                    fldlen = 1;
                    break;

                case (21):
                    fldlen = 2;
                    break;

                case (22):
                    fldlen = 25;
                    break;

                case (23):
                    fldlen = 2;
                    break;

                case (24):
                    fldlen = 2;
                    break;

                case (25):
                    fldlen = 2;
                    break;

                case (26):
                    fldlen = 2;
                    break;

                case (27):
                    fldlen = 2;
                    break;

                case (28):
                    fldlen = 2;
                    break;

                case (29):
                    fldlen = 25;
                    break;

                case (30):
                    fldlen = 2;
                    break;

                case (31):
                    fldlen = 25;
                    break;

                case (32):
                    fldlen = 2;
                    break;

                case (33):
                    fldlen = 25;
                    break;

                case (34):
                    fldlen = 2;
                    break;

                case (35):
                    fldlen = 25;
                    break;

                case (36):
                    fldlen = 2;
                    break;

                case (37):
                    fldlen = 2;
                    break;

                case (38):
                    fldlen = 2;
                    break;

                case (39):
                    fldlen = 25;
                    break;

                case (40):
                    fldlen = 2;
                    break;

                case (41):
                    fldlen = 25;
                    break;

                case (42):
                    fldlen = 2;
                    break;

                case (43):
                    fldlen = 25;
                    break;

                case (44):
                    fldlen = 1;
                    break;

                case (45):
                    fldlen = 8;
                    break;

                case (46):
                    fldlen = 4;
                    break;

                case (47):
                    fldlen = 7;
                    break;

                case (48):
                    fldlen = 8;
                    break;

                case (49):
                    fldlen = 4;
                    break;

                case (50):
                    fldlen = 7;
                    break;

                case (51):
                    fldlen = 1;
                    break;

                case (52):
                    fldlen = 2;
                    break;

                case (53):
                    fldlen = 2;
                    break;

                case (54):
                    // Filler's 57, added to its start 466, gives the 523 in _fixedRecordLength.
                    fldlen = 57;
                    break;
            }
            return fldlen;
        }

        /// <summary> field value </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored property value unchanged: padded to full width if trimming was
            // off when it was assigned, trimmed otherwise. Fields never assigned are string.Empty
            // even with trimming off, because their backing fields start empty without passing
            // through a setter; the tRecBuffer getter pads them anyway. Unknown numbers return an
            // empty string.
            string fieldValue = string.Empty;
            switch (fieldNumber)
            {
                case (0):
                    fieldValue = this.AccidentNum;
                    break;
                case (1):
                    fieldValue = this.PostedSpeed;
                    break;
                case (2):
                    fieldValue = this.THNum;
                    break;
                case (3):
                    fieldValue = this.VTNum;
                    break;
                case (4):
                    fieldValue = this.USNum;
                    break;
                case (5):
                    fieldValue = this.INum;
                    break;
                case (6):
                    fieldValue = this.NearIntStJur;
                    break;
                case (7):
                    fieldValue = this.NearIntStNum;
                    break;
                case (8):
                    fieldValue = this.NearIntStName;
                    break;
                case (9):
                    fieldValue = this.NearIntStSuf;
                    break;
                case (10):
                    fieldValue = this.NearIntStApt;
                    break;
                case (11):
                    fieldValue = this.NearIntStCity;
                    break;
                case (12):
                    fieldValue = this.NearIntStState;
                    break;
                case (13):
                    fieldValue = this.NearIntStZip;
                    break;
                case (14):
                    fieldValue = this.NearIntStSite;
                    break;
                case (15):
                    fieldValue = this.NearIntStLoc;
                    break;
                case (16):
                    fieldValue = this.MileMarker1;
                    break;
                case (17):
                    fieldValue = this.MileMarker2;
                    break;
                case (18):
                    fieldValue = this.MileMarker3;
                    break;
                case (19):
                    fieldValue = this.DirectionFromIntSt;
                    break;
                case (20):
                    fieldValue = this.DistanceFromIntSt;
                    break;
                case (21):
                    fieldValue = this.DistanceUnits;
                    break;
                case (22):
                    fieldValue = this.LandMark;
                    break;
                case (23):
                    fieldValue = this.CrashType;
                    break;
                case (24):
                    fieldValue = this.CollidedWith1;
                    break;
                case (25):
                    fieldValue = this.CollidedWith2;
                    break;
                case (26):
                    fieldValue = this.CollisionType;
                    break;
                case (27):
                    fieldValue = this.CollisionDirection;
                    break;
                case (28):
                    fieldValue = this.WeatherCondition;
                    break;
                case (29):
                    fieldValue = this.OWeatherCondition;
                    break;
                case (30):
                    fieldValue = this.LightCondition;
                    break;
                case (31):
                    fieldValue = this.OLightCondition;
                    break;
                case (32):
                    fieldValue = this.TrafficControl;
                    break;
                case (33):
                    fieldValue = this.OTrafficControl;
                    break;
                case (34):
                    fieldValue = this.RoadChars;
                    break;
                case (35):
                    fieldValue = this.ORoadChars;
                    break;
                case (36):
                    fieldValue = this.RoadAlign;
                    break;
                case (37):
                    fieldValue = this.RoadDesign;
                    break;
                case (38):
                    fieldValue = this.RoadType;
                    break;
                case (39):
                    fieldValue = this.ORoadType;
                    break;
                case (40):
                    fieldValue = this.RoadSurface;
                    break;
                case (41):
                    fieldValue = this.ORoadSurface;
                    break;
                case (42):
                    fieldValue = this.RoadCondition;
                    break;
                case (43):
                    fieldValue = this.ORoadCondition;
                    break;
                case (44):
                    fieldValue = this.RRCrossing;
                    break;
                case (45):
                    fieldValue = this.CreatedDate;
                    break;
                case (46):
                    fieldValue = this.CreatedTime;
                    break;
                case (47):
                    fieldValue = this.CreatedID;
                    break;
                case (48):
                    fieldValue = this.ModifiedDate;
                    break;
                case (49):
                    fieldValue = this.ModifiedTime;
                    break;
                case (50):
                    fieldValue = this.ModifiedID;
                    break;
                case (51):
                    fieldValue = this.OperatorRptRequired;
                    break;
                case (52):
                    fieldValue = this.NearIntStPreDir;
                    break;
                case (53):
                    fieldValue = this.NearIntStPostDir;
                    break;
                case (54):
                    fieldValue = this.Filler;
                    break;
            }
            return fieldValue;
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the public setters, so the cap-then-trim-or-pad rule applies and a
            // null fieldValue throws from the setter. Numbers outside 0–54 match no case and
            // change nothing.
            switch (fieldNumber)
            {
                case (0):
                    this.AccidentNum = fieldValue;
                    break;

                case (1):
                    this.PostedSpeed = fieldValue;
                    break;

                case (2):
                    this.THNum = fieldValue;
                    break;

                case (3):
                    this.VTNum = fieldValue;
                    break;

                case (4):
                    this.USNum = fieldValue;
                    break;

                case (5):
                    this.INum = fieldValue;
                    break;

                case (6):
                    this.NearIntStJur = fieldValue;
                    break;

                case (7):
                    this.NearIntStNum = fieldValue;
                    break;

                case (8):
                    this.NearIntStName = fieldValue;
                    break;

                case (9):
                    this.NearIntStSuf = fieldValue;
                    break;

                case (10):
                    this.NearIntStApt = fieldValue;
                    break;

                case (11):
                    this.NearIntStCity = fieldValue;
                    break;

                case (12):
                    this.NearIntStState = fieldValue;
                    break;

                case (13):
                    this.NearIntStZip = fieldValue;
                    break;

                case (14):
                    this.NearIntStSite = fieldValue;
                    break;

                case (15):
                    this.NearIntStLoc = fieldValue;
                    break;

                case (16):
                    this.MileMarker1 = fieldValue;
                    break;

                case (17):
                    this.MileMarker2 = fieldValue;
                    break;

                case (18):
                    this.MileMarker3 = fieldValue;
                    break;

                case (19):
                    this.DirectionFromIntSt = fieldValue;
                    break;

                case (20):
                    this.DistanceFromIntSt = fieldValue;
                    break;

                case (21):
                    this.DistanceUnits = fieldValue;
                    break;

                case (22):
                    this.LandMark = fieldValue;
                    break;

                case (23):
                    this.CrashType = fieldValue;
                    break;

                case (24):
                    this.CollidedWith1 = fieldValue;
                    break;

                case (25):
                    this.CollidedWith2 = fieldValue;
                    break;

                case (26):
                    this.CollisionType = fieldValue;
                    break;

                case (27):
                    this.CollisionDirection = fieldValue;
                    break;

                case (28):
                    this.WeatherCondition = fieldValue;
                    break;

                case (29):
                    this.OWeatherCondition = fieldValue;
                    break;

                case (30):
                    this.LightCondition = fieldValue;
                    break;

                case (31):
                    this.OLightCondition = fieldValue;
                    break;

                case (32):
                    this.TrafficControl = fieldValue;
                    break;

                case (33):
                    this.OTrafficControl = fieldValue;
                    break;

                case (34):
                    this.RoadChars = fieldValue;
                    break;

                case (35):
                    this.ORoadChars = fieldValue;
                    break;

                case (36):
                    this.RoadAlign = fieldValue;
                    break;

                case (37):
                    this.RoadDesign = fieldValue;
                    break;

                case (38):
                    this.RoadType = fieldValue;
                    break;

                case (39):
                    this.ORoadType = fieldValue;
                    break;

                case (40):
                    this.RoadSurface = fieldValue;
                    break;

                case (41):
                    this.ORoadSurface = fieldValue;
                    break;

                case (42):
                    this.RoadCondition = fieldValue;
                    break;

                case (43):
                    this.ORoadCondition = fieldValue;
                    break;

                case (44):
                    this.RRCrossing = fieldValue;
                    break;

                case (45):
                    this.CreatedDate = fieldValue;
                    break;

                case (46):
                    this.CreatedTime = fieldValue;
                    break;

                case (47):
                    this.CreatedID = fieldValue;
                    break;

                case (48):
                    this.ModifiedDate = fieldValue;
                    break;

                case (49):
                    this.ModifiedTime = fieldValue;
                    break;

                case (50):
                    this.ModifiedID = fieldValue;
                    break;

                case (51):
                    this.OperatorRptRequired = fieldValue;
                    break;

                case (52):
                    this.NearIntStPreDir = fieldValue;
                    break;

                case (53):
                    this.NearIntStPostDir = fieldValue;
                    break;

                case (54):
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary> clear fields </summary>
        public void tClearRec()
        {
            // Each field is set to an empty string through its setter. This gives '' when trimming
            // is on, and a run of spaces as wide as the field when it is off; for example,
            // AccidentNum becomes 20 spaces.
            for (short iLoopX = 0; iLoopX <= Convert.ToInt32(this.tFieldCount - 1); iLoopX++)
            {
                this.tSetFieldValue(iLoopX, string.Empty);
            }
        }

        /// <summary> clone new object - typically used for cloning updates for database </summary>
        public void tClone(object sourceRecObj)
        {
            // Copies through the serialized string rather than field by field, so the values are
            // parsed again under this instance's AutoTrimFields rather than the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace or assembly.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // Reflection calls the source's tRecBuffer getter, which produces its full
                        // record. Assigning that string here runs the splitter over it.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A source of another type clears this record: with an empty buffer the
                        // first GetField call fails, and every field receives an empty string.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record in the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy, such as reflection failing on the source, also
                // ends with the record cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        #region :  Private Methods  :
        /// <summary> Trims the value if class Auto Trim property is turned on </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only reached for values no longer than fieldLength, since each setter truncates
            // longer ones first. Trim removes whitespace at both ends, so '  7 ' becomes '7'.
            // PadRight adds trailing spaces up to the width, so '7' in a three-wide field becomes
            // '7  '.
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
        /// Scratch output, used only between PrepAddToRecord and GetRecord during one tRecBuffer
        /// read.
        /// </summary>
        private string _recordToBuild = string.Empty;
        /// <summary> Prepares a new record to insert fields </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary> Inserts a field into an active record according to the fields left most start position. </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads the piece to that width; zero or negative appends it
            // unchanged, which is how the getter calls it after padding the value itself. Pieces
            // are joined in call order, so that order sets each field's position.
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
        /// Input string being split by the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read. -1 marks the input as used up or
        /// unreadable, after which GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary> Prepares to split an entire record into it's respective fields </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starting at 1 rather than 0 leaves 0 and below free to act as the stop state checked
            // in GetField.
            _nextStartField = 1;
        }

        /// <summary> Using the given field size, gets a single field from an active record according to the fields left most start position. </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                // Once the cursor is -1, every call returns an empty string without touching the
                // input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Converts the 1-based cursor to a 0-based index. Example: with the cursor
                        // at 21, PostedSpeed reads characters 20–21 and the cursor moves to 23.
                        returnField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // When the cursor passes the end it is set to -1. For a 523-character
                        // record, the cursor reaches 524 after Filler and stops there.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width reads the rest of the input and ends the split.
                        returnField = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the input is null; either
                // way this field and all later ones get an empty string. Example: a 21-character
                // input fills AccidentNum, then PostedSpeed needs offsets 20–21, which throws, so
                // fields 1 onward are empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary> Returns The Active Record at the desired Length </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            // Only pads. A record shorter than smallestLength is filled with trailing spaces to
            // exactly that length, so 500 characters become 523; a record at or above it is
            // returned unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the length equals smallestLength, so the Substring keeps the
                    // whole padded string.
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
        #endregion
    }
}
