/*
 * Holds one fixed-width text record of 38 fields and converts between the record string and one
 * string property per field. Fields 0 to 36 have fixed widths that add up to 510 characters, and a
 * variable-length tail follows them. Each property setter clamps its value to the field's width
 * and then pads it with spaces or trims it, depending on AutoTrimFields. tRecBuffer ties the parts
 * together. Reading it pads each field into a string built by PrepAddToRecord, AddToRecord and
 * GetRecord; assigning it sets a 1-based cursor with PrepGetField, slices successive fields with
 * GetField, and passes each slice through tSetFieldValue. The lookup methods for name, number,
 * width, offset and value all use the same 0 to 37 numbering, so adding or moving a field means
 * changing every switch and the field count together.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;
    using QuaveVik.Zalvero.Common.Enumerations;

    /// <summary>
    /// Being marked serializable means runtime serialization copies every instance field: the parse
    /// cursor and build buffer as well as the field values.
    /// </summary>
    [Serializable]
    public class AcCondNH : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part. The widths returned by tFieldLength for fields 0 to 36 add up
        /// to 510, and tFieldStartPosition places VarPortion at this same offset. GetRecord pads a
        /// built record to at least this length.
        /// </summary>
        private readonly short _fixedRecordLength = 510;
        /// <summary>
        /// 38 fields, numbered 0 to 37 in every switch below. The last one, VarPortion, has no
        /// fixed width. tRecBuffer loops from 0 to this count minus one.
        /// </summary>
        private readonly int _fieldCount = 0x26;
        /// <summary>
        /// Set by Dispose(bool), which is also the only method that checks it.
        /// </summary>
        private bool _amDisposed;
        /// <summary>
        /// Decides what setters do with values that fit their field: trim them when true, or pad
        /// them with spaces to full width when false, which is the default.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The record being parsed by tRecBuffer's setter; GetField slices it starting at
        /// _nextStartField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit. PrepGetField sets it to 1 and GetField advances it
        /// by each width. A value of -1, or the initial 0, makes GetField return empty for every
        /// later read.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for tRecBuffer's getter. PrepAddToRecord empties it, AddToRecord appends to
        /// it, and GetRecord reads the result.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Backing values start empty. A fixed field only reaches its full width once a setter pads
        /// it or tRecBuffer's getter pads it on output.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _rearHeadAngle = string.Empty;
        private string _collisionWith = string.Empty;
        private string _fixedObject = string.Empty;
        private string _trafficControls = string.Empty;
        private string _postedSpeed = string.Empty;
        private string _roadSurface = string.Empty;
        private string _roadConditions = string.Empty;
        private string _roadAlignment = string.Empty;
        private string _roadDesign = string.Empty;
        private string _roadwayFeatures = string.Empty;
        private string _lightConditions = string.Empty;
        private string _weatherConditions = string.Empty;
        private string _firstHarmfulEvent = string.Empty;
        private string _amendedReport = string.Empty;
        private string _supplementalReport = string.Empty;
        private string _nR = string.Empty;
        private string _hitAndRun = string.Empty;
        private string _motorCarrierReport = string.Empty;
        private string _policeNotified = string.Empty;
        private string _policeArrived = string.Empty;
        private string _ambulanceArrived = string.Empty;
        private string _node1Map = string.Empty;
        private string _node1Zone = string.Empty;
        private string _node1Node = string.Empty;
        private string _node1Suf = string.Empty;
        private string _node2Map = string.Empty;
        private string _node2Zone = string.Empty;
        private string _node2Node = string.Empty;
        private string _node2Suf = string.Empty;
        private string _distanceNode1Node2 = string.Empty;
        private string _distanceFromMileMark = string.Empty;
        private string _directionFromMileMark = string.Empty;
        private string _mileMark = string.Empty;
        private string _driversEd = string.Empty;
        private string _bus = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Unlike the other fields, this tail is stored exactly as given, with no width limit and
        /// no trimming.
        /// </summary>
        private string _varPortion = string.Empty;

        public AcCondNH()
        {
        }

        /// <summary>
        /// Disposable pattern: the work happens in Dispose(bool), then finalization is suppressed.
        /// The instance holds only strings, numbers and flags, so disposal changes nothing except
        /// the flag.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // On repeated calls the flag is already set and nothing happens. The disposing
            // argument is not consulted.
            if (!this._amDisposed)
            {
                this._amDisposed = true;
            }
        }

        /// <summary>
        /// Field 0: 20 characters at offset 0. A 25-character value keeps its first 20. A
        /// 3-character value such as "A12" becomes "A12" plus 17 spaces, or stays "A12" when
        /// AutoTrimFields is on. A null value throws at value.Length, and the same holds for every
        /// fixed-width setter.
        /// </summary>
        public string AccidentNum
        {
            get
            {
                return this._accidentNum;
            }
            set
            {
                // Over-long values are cut to width without trimming, even with AutoTrimFields on.
                // A 22-character value that starts with spaces keeps those spaces after being cut
                // to 20.
                if (value.Length > 20)
                {
                    this._accidentNum = value.Substring(0, 20);
                }
                else
                {
                    this._accidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 21: 4 characters at offset 59, clamped and then padded or trimmed like
        /// AccidentNum.
        /// </summary>
        public string AmbulanceArrived
        {
            get
            {
                return this._ambulanceArrived;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._ambulanceArrived = value.Substring(0, 4);
                }
                else
                {
                    this._ambulanceArrived = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 14: 1 character at offset 46. "YES" is cut to "Y", and "" becomes a single space
        /// unless AutoTrimFields is on.
        /// </summary>
        public string AmendedReport
        {
            get
            {
                return this._amendedReport;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._amendedReport = value.Substring(0, 1);
                }
                else
                {
                    this._amendedReport = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Changing the mode reprocesses all current values through the self-assignment in the
        /// setter.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Serializes every field through tRecBuffer's getter and parses the result back
                // through its setter, so each value passes through its setter again under the new
                // mode. With the flag turned on, an AccidentNum of "AB" plus 18 spaces comes back
                // as "AB"; with it turned off, the value is padded back to 20. Record positions
                // never shift either way, because the getter pads every fixed field to its width.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Field 35: 1 character at offset 113.
        /// </summary>
        public string Bus
        {
            get
            {
                return this._bus;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._bus = value.Substring(0, 1);
                }
                else
                {
                    this._bus = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 2: 2 characters at offset 21.
        /// </summary>
        public string CollisionWith
        {
            get
            {
                return this._collisionWith;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._collisionWith = value.Substring(0, 2);
                }
                else
                {
                    this._collisionWith = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 32: 1 character at offset 106.
        /// </summary>
        public string DirectionFromMileMark
        {
            get
            {
                return this._directionFromMileMark;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._directionFromMileMark = value.Substring(0, 1);
                }
                else
                {
                    this._directionFromMileMark = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 31: 4 characters at offset 102.
        /// </summary>
        public string DistanceFromMileMark
        {
            get
            {
                return this._distanceFromMileMark;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._distanceFromMileMark = value.Substring(0, 4);
                }
                else
                {
                    this._distanceFromMileMark = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 30: 7 characters at offset 95, the widest fixed field after AccidentNum and
        /// Filler.
        /// </summary>
        public string DistanceNode1Node2
        {
            get
            {
                return this._distanceNode1Node2;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._distanceNode1Node2 = value.Substring(0, 7);
                }
                else
                {
                    this._distanceNode1Node2 = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 34: 1 character at offset 112.
        /// </summary>
        public string DriversEd
        {
            get
            {
                return this._driversEd;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._driversEd = value.Substring(0, 1);
                }
                else
                {
                    this._driversEd = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 36: 396 characters (0x18c) at offset 114. It ends the fixed part exactly at 114 +
        /// 396 = 510.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if (value.Length > 0x18c)
                {
                    this._filler = value.Substring(0, 0x18c);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 0x18c);
                }
            }
        }

        /// <summary>
        /// Field 13: 2 characters at offset 44.
        /// </summary>
        public string FirstHarmfulEvent
        {
            get
            {
                return this._firstHarmfulEvent;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._firstHarmfulEvent = value.Substring(0, 2);
                }
                else
                {
                    this._firstHarmfulEvent = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 3: 2 characters at offset 23.
        /// </summary>
        public string FixedObject
        {
            get
            {
                return this._fixedObject;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._fixedObject = value.Substring(0, 2);
                }
                else
                {
                    this._fixedObject = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 17: 1 character at offset 49.
        /// </summary>
        public string HitAndRun
        {
            get
            {
                return this._hitAndRun;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._hitAndRun = value.Substring(0, 1);
                }
                else
                {
                    this._hitAndRun = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 11: 2 characters at offset 40.
        /// </summary>
        public string LightConditions
        {
            get
            {
                return this._lightConditions;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._lightConditions = value.Substring(0, 2);
                }
                else
                {
                    this._lightConditions = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 33: 5 characters at offset 107.
        /// </summary>
        public string MileMark
        {
            get
            {
                return this._mileMark;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._mileMark = value.Substring(0, 5);
                }
                else
                {
                    this._mileMark = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 18: 1 character at offset 50.
        /// </summary>
        public string MotorCarrierReport
        {
            get
            {
                return this._motorCarrierReport;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._motorCarrierReport = value.Substring(0, 1);
                }
                else
                {
                    this._motorCarrierReport = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 22: 3 characters at offset 63. Together the Node1 fields (Map, Zone, Node, Suf)
        /// occupy offsets 63 to 78.
        /// </summary>
        public string Node1Map
        {
            get
            {
                return this._node1Map;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._node1Map = value.Substring(0, 3);
                }
                else
                {
                    this._node1Map = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 24: 5 characters at offset 69.
        /// </summary>
        public string Node1Node
        {
            get
            {
                return this._node1Node;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._node1Node = value.Substring(0, 5);
                }
                else
                {
                    this._node1Node = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 25: 5 characters at offset 74.
        /// </summary>
        public string Node1Suf
        {
            get
            {
                return this._node1Suf;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._node1Suf = value.Substring(0, 5);
                }
                else
                {
                    this._node1Suf = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 23: 3 characters at offset 66.
        /// </summary>
        public string Node1Zone
        {
            get
            {
                return this._node1Zone;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._node1Zone = value.Substring(0, 3);
                }
                else
                {
                    this._node1Zone = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 26: 3 characters at offset 79. The Node2 fields repeat Node1's widths and fill
        /// offsets 79 to 94.
        /// </summary>
        public string Node2Map
        {
            get
            {
                return this._node2Map;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._node2Map = value.Substring(0, 3);
                }
                else
                {
                    this._node2Map = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 28: 5 characters at offset 85.
        /// </summary>
        public string Node2Node
        {
            get
            {
                return this._node2Node;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._node2Node = value.Substring(0, 5);
                }
                else
                {
                    this._node2Node = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 29: 5 characters at offset 90.
        /// </summary>
        public string Node2Suf
        {
            get
            {
                return this._node2Suf;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._node2Suf = value.Substring(0, 5);
                }
                else
                {
                    this._node2Suf = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 27: 3 characters at offset 82.
        /// </summary>
        public string Node2Zone
        {
            get
            {
                return this._node2Zone;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._node2Zone = value.Substring(0, 3);
                }
                else
                {
                    this._node2Zone = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 16: 1 character at offset 48.
        /// </summary>
        public string NR
        {
            get
            {
                return this._nR;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._nR = value.Substring(0, 1);
                }
                else
                {
                    this._nR = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 20: 4 characters at offset 55.
        /// </summary>
        public string PoliceArrived
        {
            get
            {
                return this._policeArrived;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._policeArrived = value.Substring(0, 4);
                }
                else
                {
                    this._policeArrived = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 19: 4 characters at offset 51.
        /// </summary>
        public string PoliceNotified
        {
            get
            {
                return this._policeNotified;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._policeNotified = value.Substring(0, 4);
                }
                else
                {
                    this._policeNotified = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 5: 3 characters at offset 27. With padding in effect, "65" is stored as "65 ",
        /// because spaces are added on the right.
        /// </summary>
        public string PostedSpeed
        {
            get
            {
                return this._postedSpeed;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._postedSpeed = value.Substring(0, 3);
                }
                else
                {
                    this._postedSpeed = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 1: 1 character at offset 20.
        /// </summary>
        public string RearHeadAngle
        {
            get
            {
                return this._rearHeadAngle;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._rearHeadAngle = value.Substring(0, 1);
                }
                else
                {
                    this._rearHeadAngle = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 8: 2 characters at offset 34.
        /// </summary>
        public string RoadAlignment
        {
            get
            {
                return this._roadAlignment;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadAlignment = value.Substring(0, 2);
                }
                else
                {
                    this._roadAlignment = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 7: 2 characters at offset 32.
        /// </summary>
        public string RoadConditions
        {
            get
            {
                return this._roadConditions;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadConditions = value.Substring(0, 2);
                }
                else
                {
                    this._roadConditions = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 9: 2 characters at offset 36.
        /// </summary>
        public string RoadDesign
        {
            get
            {
                return this._roadDesign;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadDesign = value.Substring(0, 2);
                }
                else
                {
                    this._roadDesign = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 6: 2 characters at offset 30.
        /// </summary>
        public string RoadSurface
        {
            get
            {
                return this._roadSurface;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadSurface = value.Substring(0, 2);
                }
                else
                {
                    this._roadSurface = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 10: 2 characters at offset 38.
        /// </summary>
        public string RoadwayFeatures
        {
            get
            {
                return this._roadwayFeatures;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadwayFeatures = value.Substring(0, 2);
                }
                else
                {
                    this._roadwayFeatures = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 15: 1 character at offset 47.
        /// </summary>
        public string SupplementalReport
        {
            get
            {
                return this._supplementalReport;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._supplementalReport = value.Substring(0, 1);
                }
                else
                {
                    this._supplementalReport = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Read-only count that tRecBuffer and tClearRec use as their loop bound.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Minimum length of any record produced by tRecBuffer's getter.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// The whole record as one string. Reading it builds the string fresh from the current
        /// property values; assigning it parses a string into them. Both directions walk field
        /// numbers 0 to 37 in order, so the switch tables together with this order define the
        /// layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Must run first. AddToRecord appends to whatever _recordToBuild already holds, so
                // without this reset the previous record would be prefixed to the new one.
                this.PrepAddToRecord();
                for (short num = 0; num <= (this.tFieldCount - 1); num = (short) (num + 1))
                {
                    if (this.tFieldName(num) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no width, so its whole content
                        // follows the fixed part.
                        this.AddToRecord(this.tGetFieldValue(num), -1);
                        continue;
                    }
                    if (this.tFieldName(num) != "VarPortion")
                    {
                        // Fixed fields are padded to their width. Setters already keep values no
                        // longer than that, so each field takes exactly its width and the next
                        // field lands on its start offset.
                        this.AddToRecord(this.tGetFieldValue(num).PadRight(this.tFieldLength(num)), -1);
                    }
                }
                // Pads to 510 only if the built string is shorter. A non-empty VarPortion makes
                // the result longer than 510, and it is kept in full.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character. Without this, GetField would continue
                // from where an earlier parse stopped, or read nothing if the cursor is 0 or -1.
                this.PrepGetField(value);
                for (short num = 0; num <= (this.tFieldCount - 1); num = (short) (num + 1))
                {
                    if (this.tFieldName(num) == "VarPortion")
                    {
                        // A length of -1 takes everything left after offset 510. For a
                        // 515-character input, VarPortion gets the last 5 characters. For exactly
                        // 510 characters the cursor has already passed the end, so VarPortion gets
                        // an empty string.
                        this.tSetFieldValue(num, this.GetField(-1));
                        continue;
                    }
                    if (this.tFieldName(num) != "VarPortion")
                    {
                        // Each slice goes through the matching property setter, so AutoTrimFields
                        // decides whether it is trimmed. Once GetField meets a record too short
                        // for a field, that field and every later one are set from an empty
                        // string.
                        this.tSetFieldValue(num, this.GetField(this.tFieldLength(num)));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a field number to its property name; numbers outside 0 to 37 give an empty string.
        /// tRecBuffer compares against the "VarPortion" entry here, so renaming that entry changes
        /// how the tail is handled.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";

                case 1:
                    return "RearHeadAngle";

                case 2:
                    return "CollisionWith";

                case 3:
                    return "FixedObject";

                case 4:
                    return "TrafficControls";

                case 5:
                    return "PostedSpeed";

                case 6:
                    return "RoadSurface";

                case 7:
                    return "RoadConditions";

                case 8:
                    return "RoadAlignment";

                case 9:
                    return "RoadDesign";

                case 10:
                    return "RoadwayFeatures";

                case 11:
                    return "LightConditions";

                case 12:
                    return "WeatherConditions";

                case 13:
                    return "FirstHarmfulEvent";

                case 14:
                    return "AmendedReport";

                case 15:
                    return "SupplementalReport";

                case 0x10:
                    return "NR";

                case 0x11:
                    return "HitAndRun";

                case 0x12:
                    return "MotorCarrierReport";

                case 0x13:
                    return "PoliceNotified";

                case 20:
                    return "PoliceArrived";

                case 0x15:
                    return "AmbulanceArrived";

                case 0x16:
                    return "Node1Map";

                case 0x17:
                    return "Node1Zone";

                case 0x18:
                    return "Node1Node";

                case 0x19:
                    return "Node1Suf";

                case 0x1a:
                    return "Node2Map";

                case 0x1b:
                    return "Node2Zone";

                case 0x1c:
                    return "Node2Node";

                case 0x1d:
                    return "Node2Suf";

                case 30:
                    return "DistanceNode1Node2";

                case 0x1f:
                    return "DistanceFromMileMark";

                case 0x20:
                    return "DirectionFromMileMark";

                case 0x21:
                    return "MileMark";

                case 0x22:
                    return "DriversEd";

                case 0x23:
                    return "Bus";

                case 0x24:
                    return "Filler";

                case 0x25:
                    return "VarPortion";
            }
            return "";
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and a null or unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;

                case "RearHeadAngle":
                    return 1;

                case "CollisionWith":
                    return 2;

                case "FixedObject":
                    return 3;

                case "TrafficControls":
                    return 4;

                case "PostedSpeed":
                    return 5;

                case "RoadSurface":
                    return 6;

                case "RoadConditions":
                    return 7;

                case "RoadAlignment":
                    return 8;

                case "RoadDesign":
                    return 9;

                case "RoadwayFeatures":
                    return 10;

                case "LightConditions":
                    return 11;

                case "WeatherConditions":
                    return 12;

                case "FirstHarmfulEvent":
                    return 13;

                case "AmendedReport":
                    return 14;

                case "SupplementalReport":
                    return 15;

                case "NR":
                    return 0x10;

                case "HitAndRun":
                    return 0x11;

                case "MotorCarrierReport":
                    return 0x12;

                case "PoliceNotified":
                    return 0x13;

                case "PoliceArrived":
                    return 20;

                case "AmbulanceArrived":
                    return 0x15;

                case "Node1Map":
                    return 0x16;

                case "Node1Zone":
                    return 0x17;

                case "Node1Node":
                    return 0x18;

                case "Node1Suf":
                    return 0x19;

                case "Node2Map":
                    return 0x1a;

                case "Node2Zone":
                    return 0x1b;

                case "Node2Node":
                    return 0x1c;

                case "Node2Suf":
                    return 0x1d;

                case "DistanceNode1Node2":
                    return 30;

                case "DistanceFromMileMark":
                    return 0x1f;

                case "DirectionFromMileMark":
                    return 0x20;

                case "MileMark":
                    return 0x21;

                case "DriversEd":
                    return 0x22;

                case "Bus":
                    return 0x23;

                case "Filler":
                    return 0x24;

                case "VarPortion":
                    return 0x25;
            }
            return -1;
        }

        /// <summary>
        /// Width of each field; unknown numbers give 0. Fields 0 to 36 add up to 510. The 15874
        /// (0x3e02) listed for VarPortion is not what tRecBuffer uses, because it reads and writes
        /// that field by name with length -1.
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
                    return 2;

                case 3:
                    return 2;

                case 4:
                    return 2;

                case 5:
                    return 3;

                case 6:
                    return 2;

                case 7:
                    return 2;

                case 8:
                    return 2;

                case 9:
                    return 2;

                case 10:
                    return 2;

                case 11:
                    return 2;

                case 12:
                    return 2;

                case 13:
                    return 2;

                case 14:
                    return 1;

                case 15:
                    return 1;

                case 0x10:
                    return 1;

                case 0x11:
                    return 1;

                case 0x12:
                    return 1;

                case 0x13:
                    return 4;

                case 20:
                    return 4;

                case 0x15:
                    return 4;

                case 0x16:
                    return 3;

                case 0x17:
                    return 3;

                case 0x18:
                    return 5;

                case 0x19:
                    return 5;

                case 0x1a:
                    return 3;

                case 0x1b:
                    return 3;

                case 0x1c:
                    return 5;

                case 0x1d:
                    return 5;

                case 30:
                    return 7;

                case 0x1f:
                    return 4;

                case 0x20:
                    return 1;

                case 0x21:
                    return 5;

                case 0x22:
                    return 1;

                case 0x23:
                    return 1;

                case 0x24:
                    return 0x18c;

                case 0x25:
                    return 0x3e02;
            }
            return 0;
        }

        /// <summary>
        /// 0-based offset of each field, each equal to the previous offset plus the previous width
        /// (PostedSpeed at 27 = 25 + 2). GetField's cursor is 1-based and runs one ahead of these
        /// values, so offset 27 is cursor 28. Unknown numbers give 0, the same as AccidentNum's
        /// real offset.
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
                    return 0x15;

                case 3:
                    return 0x17;

                case 4:
                    return 0x19;

                case 5:
                    return 0x1b;

                case 6:
                    return 30;

                case 7:
                    return 0x20;

                case 8:
                    return 0x22;

                case 9:
                    return 0x24;

                case 10:
                    return 0x26;

                case 11:
                    return 40;

                case 12:
                    return 0x2a;

                case 13:
                    return 0x2c;

                case 14:
                    return 0x2e;

                case 15:
                    return 0x2f;

                case 0x10:
                    return 0x30;

                case 0x11:
                    return 0x31;

                case 0x12:
                    return 50;

                case 0x13:
                    return 0x33;

                case 20:
                    return 0x37;

                case 0x15:
                    return 0x3b;

                case 0x16:
                    return 0x3f;

                case 0x17:
                    return 0x42;

                case 0x18:
                    return 0x45;

                case 0x19:
                    return 0x4a;

                case 0x1a:
                    return 0x4f;

                case 0x1b:
                    return 0x52;

                case 0x1c:
                    return 0x55;

                case 0x1d:
                    return 90;

                case 30:
                    return 0x5f;

                case 0x1f:
                    return 0x66;

                case 0x20:
                    return 0x6a;

                case 0x21:
                    return 0x6b;

                case 0x22:
                    return 0x70;

                case 0x23:
                    return 0x71;

                case 0x24:
                    return 0x72;

                case 0x25:
                    return 510;
            }
            return 0;
        }

        /// <summary>
        /// Reads a field through its property by number. Numbers outside 0 to 37 return an empty
        /// string, which cannot be told apart from an empty field.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;

                case 1:
                    return this.RearHeadAngle;

                case 2:
                    return this.CollisionWith;

                case 3:
                    return this.FixedObject;

                case 4:
                    return this.TrafficControls;

                case 5:
                    return this.PostedSpeed;

                case 6:
                    return this.RoadSurface;

                case 7:
                    return this.RoadConditions;

                case 8:
                    return this.RoadAlignment;

                case 9:
                    return this.RoadDesign;

                case 10:
                    return this.RoadwayFeatures;

                case 11:
                    return this.LightConditions;

                case 12:
                    return this.WeatherConditions;

                case 13:
                    return this.FirstHarmfulEvent;

                case 14:
                    return this.AmendedReport;

                case 15:
                    return this.SupplementalReport;

                case 0x10:
                    return this.NR;

                case 0x11:
                    return this.HitAndRun;

                case 0x12:
                    return this.MotorCarrierReport;

                case 0x13:
                    return this.PoliceNotified;

                case 20:
                    return this.PoliceArrived;

                case 0x15:
                    return this.AmbulanceArrived;

                case 0x16:
                    return this.Node1Map;

                case 0x17:
                    return this.Node1Zone;

                case 0x18:
                    return this.Node1Node;

                case 0x19:
                    return this.Node1Suf;

                case 0x1a:
                    return this.Node2Map;

                case 0x1b:
                    return this.Node2Zone;

                case 0x1c:
                    return this.Node2Node;

                case 0x1d:
                    return this.Node2Suf;

                case 30:
                    return this.DistanceNode1Node2;

                case 0x1f:
                    return this.DistanceFromMileMark;

                case 0x20:
                    return this.DirectionFromMileMark;

                case 0x21:
                    return this.MileMark;

                case 0x22:
                    return this.DriversEd;

                case 0x23:
                    return this.Bus;

                case 0x24:
                    return this.Filler;

                case 0x25:
                    return this.VarPortion;
            }
            return "";
        }

        /// <summary>
        /// Writes through the property, so the width and trimming rules apply. Numbers outside 0 to
        /// 37 are ignored without error. A null fieldValue throws in every fixed-width setter,
        /// while VarPortion stores it.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    return;

                case 1:
                    this.RearHeadAngle = fieldValue;
                    return;

                case 2:
                    this.CollisionWith = fieldValue;
                    return;

                case 3:
                    this.FixedObject = fieldValue;
                    return;

                case 4:
                    this.TrafficControls = fieldValue;
                    return;

                case 5:
                    this.PostedSpeed = fieldValue;
                    return;

                case 6:
                    this.RoadSurface = fieldValue;
                    return;

                case 7:
                    this.RoadConditions = fieldValue;
                    return;

                case 8:
                    this.RoadAlignment = fieldValue;
                    return;

                case 9:
                    this.RoadDesign = fieldValue;
                    return;

                case 10:
                    this.RoadwayFeatures = fieldValue;
                    return;

                case 11:
                    this.LightConditions = fieldValue;
                    return;

                case 12:
                    this.WeatherConditions = fieldValue;
                    return;

                case 13:
                    this.FirstHarmfulEvent = fieldValue;
                    return;

                case 14:
                    this.AmendedReport = fieldValue;
                    return;

                case 15:
                    this.SupplementalReport = fieldValue;
                    return;

                case 0x10:
                    this.NR = fieldValue;
                    return;

                case 0x11:
                    this.HitAndRun = fieldValue;
                    return;

                case 0x12:
                    this.MotorCarrierReport = fieldValue;
                    return;

                case 0x13:
                    this.PoliceNotified = fieldValue;
                    return;

                case 20:
                    this.PoliceArrived = fieldValue;
                    return;

                case 0x15:
                    this.AmbulanceArrived = fieldValue;
                    return;

                case 0x16:
                    this.Node1Map = fieldValue;
                    return;

                case 0x17:
                    this.Node1Zone = fieldValue;
                    return;

                case 0x18:
                    this.Node1Node = fieldValue;
                    return;

                case 0x19:
                    this.Node1Suf = fieldValue;
                    return;

                case 0x1a:
                    this.Node2Map = fieldValue;
                    return;

                case 0x1b:
                    this.Node2Zone = fieldValue;
                    return;

                case 0x1c:
                    this.Node2Node = fieldValue;
                    return;

                case 0x1d:
                    this.Node2Suf = fieldValue;
                    return;

                case 30:
                    this.DistanceNode1Node2 = fieldValue;
                    return;

                case 0x1f:
                    this.DistanceFromMileMark = fieldValue;
                    return;

                case 0x20:
                    this.DirectionFromMileMark = fieldValue;
                    return;

                case 0x21:
                    this.MileMark = fieldValue;
                    return;

                case 0x22:
                    this.DriversEd = fieldValue;
                    return;

                case 0x23:
                    this.Bus = fieldValue;
                    return;

                case 0x24:
                    this.Filler = fieldValue;
                    return;

                case 0x25:
                    this.VarPortion = fieldValue;
                    return;
            }
        }

        /// <summary>
        /// Sets every field from an empty string. With AutoTrimFields off, each fixed field becomes
        /// spaces of its width (AccidentNum becomes 20 spaces), so the record still serializes to
        /// 510 blanks. With it on, the fields become empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (short num = 0; num <= this.tFieldCount; num = (short) (num + 1))
            {
                this.tSetFieldValue(num, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its tRecBuffer string, so this object's
        /// AutoTrimFields, not the source's, decides how values are stored. A null source, a
        /// different type, or any exception sets every field from an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared. Reading the source's tRecBuffer goes
                    // through reflection, and any exception it raises ends in the catch below.
                    if (sourceRecObj.GetType().Name == base.GetType().Name)
                    {
                        this.tRecBuffer = (string) base.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first GetField call throw inside
                        // GetField, so every field is then set from an empty string: the same end
                        // state as tClearRec.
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
        /// Field 4: 2 characters at offset 25.
        /// </summary>
        public string TrafficControls
        {
            get
            {
                return this._trafficControls;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._trafficControls = value.Substring(0, 2);
                }
                else
                {
                    this._trafficControls = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 37, the tail after offset 510. It is stored and emitted unchanged, with no
        /// clamping, padding or trimming, so AutoTrimFields has no effect on it.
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
        /// Field 12: 2 characters at offset 42.
        /// </summary>
        public string WeatherConditions
        {
            get
            {
                return this._weatherConditions;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._weatherConditions = value.Substring(0, 2);
                }
                else
                {
                    this._weatherConditions = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Setters call this only for values no longer than the width. Trim removes whitespace at
        /// both ends, so " 7 " becomes "7". PadRight adds spaces on the right only, so "7" in a
        /// 3-wide field becomes "7  ", and a value already at full width comes back unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Starts a new build; this is the only place _recordToBuild is reset.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor, or everything left when
        /// fieldLength is 0 or less, and moves the cursor past them. Right after PrepGetField the
        /// cursor is 1, so reading 20 returns characters 0 to 19 and moves the cursor to 21.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string str = string.Empty;
            try
            {
                // A cursor of 0 (never prepared) or -1 (exhausted) returns empty without touching
                // the string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain. In a 100-character
                        // record, DistanceNode1Node2 needs offsets 95 to 101, so the read fails
                        // there. The catch then returns empty for it and every later field, and
                        // the 5 leftover characters are dropped.
                        str = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short) (this._nextStartField + fieldLength);
                        // Past the end: reading a 510-character record through Filler leaves the
                        // cursor at 511, so it becomes -1 and the next read returns empty instead
                        // of throwing.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        str = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Also covers a null record, because Substring on null throws. Setting -1 keeps
                // every later field empty instead of retrying the read.
                this._nextStartField = -1;
                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// Pads the built string on the right up to smallestLength but never shortens it: a
        /// 300-character build becomes 510, while a 520-character build stays 520. A smallestLength
        /// of 0 or less returns the build unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string str = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    str = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    str = this._recordToBuild;
                }
            }
            else
            {
                str = this._recordToBuild;
            }
            return str;
        }

        /// <summary>
        /// Stores the record and sets the 1-based cursor; it must run before any GetField call.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Appends the field, padding it to fieldLength only when that is positive. tRecBuffer
        /// passes -1, so it pads fixed fields itself before calling, and VarPortion goes in as is.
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
    }
}
