/*
 * Converts between one text record and 45 string properties: 44 fixed-width fields filling
 * character offsets 0 to 509, plus a variable-length tail from offset 510 onward. Reading
 * tRecBuffer walks field indices 0 to 44, takes each width from tFieldLength and each value from
 * tGetFieldValue, and builds the text through PrepAddToRecord, AddToRecord and GetRecord. Writing
 * tRecBuffer cuts the text with a cursor that PrepGetField sets and GetField advances, then stores
 * each piece through tSetFieldValue and the property setters. The index, name, width, offset,
 * getter and setter tables must agree with each setter's width limit.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Marks the type for runtime serialization, so every instance field travels with a serialized
    /// copy, including the build and parse scratch strings and the auto-trim flag.
    /// </summary>
    [Serializable()]
    public class AcCondCT : System.IDisposable, Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed section. Filler ends at 463 + 47 = 510, which is also where
        /// VarPortion begins and the minimum length GetRecord pads a built record to.
        /// </summary>
        private short _fixedRecordLength = 510;
        /// <summary>
        /// Field indices run from 0 to 44, and tRecBuffer loops while i &lt;= 44, so adding a field
        /// means raising this count and extending every switch below.
        /// </summary>
        private int _fieldCount = 45;
        /// <summary>
        /// Backing fields start empty, so a fresh instance serializes to 510 spaces. After a setter
        /// runs, a field holds text no longer than its width, either trimmed or right-padded to
        /// full width depending on AutoTrimFields.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _roadSurface = string.Empty;
        private string _roadwayFeatures = string.Empty;
        private string _lightConditions = string.Empty;
        private string _weatherConditions = string.Empty;
        private string _accidentOccurred = string.Empty;
        private string _collisionType = string.Empty;
        private string _contributingFactor = string.Empty;
        private string _appliesTo = string.Empty;
        private string _medianBarrierPenetration = string.Empty;
        private string _privPropLotParking = string.Empty;
        private string _townCode = string.Empty;
        private string _roadWork = string.Empty;
        private string _caseStatusOC = string.Empty;
        private string _gPSTime = string.Empty;
        private string _latitude = string.Empty;
        private string _longitude = string.Empty;
        private string _damage1 = string.Empty;
        private string _damage1OwnerName = string.Empty;
        private string _damage1StreetNum = string.Empty;
        private string _damage1StreetName = string.Empty;
        private string _damage1StreetSuf = string.Empty;
        private string _damage1StreetApt = string.Empty;
        private string _damage1Jur = string.Empty;
        private string _damage1City = string.Empty;
        private string _damage1State = string.Empty;
        private string _damage1Zip = string.Empty;
        private string _damage1Tel = string.Empty;
        private string _damage2 = string.Empty;
        private string _damage2OwnerName = string.Empty;
        private string _damage2StreetNum = string.Empty;
        private string _damage2StreetName = string.Empty;
        private string _damage2StreetSuf = string.Empty;
        private string _damage2StreetApt = string.Empty;
        private string _damage2Jur = string.Empty;
        private string _damage2City = string.Empty;
        private string _damage2State = string.Empty;
        private string _damage2Zip = string.Empty;
        private string _damage2Tel = string.Empty;
        private string _damage1StreetPreDir = string.Empty;
        private string _damage1StreetPostDir = string.Empty;
        private string _damage2StreetPreDir = string.Empty;
        private string _damage2StreetPostDir = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// The tail has no width limit and is never trimmed or padded.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Set by Dispose and read only there.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Leaves every field empty and AutoTrimFields false, so setters pad to full width until
        /// the flag is turned on.
        /// </summary>
        public AcCondCT()
        {
            // Default constructor.
        }

        /// <summary>
        /// Calls the private overload and then suppresses finalization; a second call changes
        /// nothing because of the _disposed check.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not consulted; the only effect is setting _disposed once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;

                // No managed or unmanaged objects to deallocate.
            }
        }

        /// <summary>
        /// Chooses whether setters store trimmed text or text right-padded to the field width.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag must be set before the tRecBuffer self-assignment below. That step
                // builds the record from the current values and parses it back, so each value
                // passes through its setter under the new rule. Example: turning the flag on makes
                // TownCode 'AB ' into 'AB', and turning it off makes it 'AB ' again. Trim also
                // strips leading spaces, so '  5' in TownCode is stored as '5' and later written
                // out as '5  '.
                this._autoTrimFields = value;

                // Re-assign to pick up trimmed vs not-trimmed props
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>Gets the number of fields for this table.</summary>
        public int tFieldCount
        { get { return this._fieldCount; } }

        /// <summary>Gets Fixed record length.</summary>
        public short tFixedRecLen
        { get { return this._fixedRecordLength; } }

        /// <summary>Gets or Sets the whole record buffer.</summary>
        public string tRecBuffer
        {
            // Builds the record from scratch on every read, so it reflects the current property
            // values. Setters never store more than a field's width, so each padded fixed field
            // adds exactly that many characters and the fixed part is always 510 long. VarPortion
            // is appended as it stands, and a null tail adds nothing because string concatenation
            // treats null as empty.
            get
            {
                string returnRec = string.Empty;
                // Must run first, because _recordToBuild still holds the text of the previous
                // build until it is emptied here.
                this.PrepAddToRecord();

                // Index order is record order.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // The tail is recognised by the name from tFieldName. If case 44 there
                    // returned another name, the getter would pad the tail to tFieldLength(44).
                    // Passing -1 keeps AddToRecord from padding a second time.
                    if (this.tFieldName(i) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    else if (this.tFieldName(i) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                }

                // Pads to at least 510 characters and never cuts a longer record, so a non-empty
                // tail survives. Example: an empty tail yields 510 characters, and a 12-character
                // tail yields 522.
                return this.GetRecord(this.tFixedRecLen); ;
            }

            // Parses left to right by width and does not use tFieldStartPosition. Fields fully
            // covered by the text are filled. The field that runs past the end, and every field
            // after it, get empty input, which the setters store as empty or as spaces. Example: a
            // 25-character record fills fields 0 to 5 (AccidentNum takes characters 1 to 20, the
            // five one-character fields take 21 to 25), and CollisionType onward are set from
            // empty strings.
            set
            {
                // Stores the text and puts the cursor at position 1; must precede the GetField
                // calls.
                this.PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // The tail gets everything after character 510. With a record of exactly 510
                    // characters the cursor is already exhausted, so the tail is set empty.
                    if (this.tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    else if (this.tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, this.GetField(-1));
                }
            }
        }

        /// <summary>
        /// Field 0, 20 characters at offset 0. Every setter below follows this pattern. Input
        /// longer than the width is cut to its first width characters with no trimming, even when
        /// AutoTrimFields is on. Shorter or equal input goes through GetAutoTrimmedField. A null
        /// value throws from value.Length, so callers pass empty strings instead.
        /// </summary>
        public string AccidentNum
        {
            get { return this._accidentNum; }
            set
            {
                if (value.Length > 20)
                    this._accidentNum = value.Substring(0, 20);
                else
                    this._accidentNum = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field 1, one character at offset 20. An empty value is stored as one space when
        /// auto-trim is off, and as empty when it is on.
        /// </summary>
        public string RoadSurface
        {
            get { return this._roadSurface; }
            set
            {
                if (value.Length > 1)
                    this._roadSurface = value.Substring(0, 1);
                else
                    this._roadSurface = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 2, one character at offset 21.
        /// </summary>
        public string RoadwayFeatures
        {
            get { return this._roadwayFeatures; }
            set
            {
                if (value.Length > 1)
                    this._roadwayFeatures = value.Substring(0, 1);
                else
                    this._roadwayFeatures = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 3, one character at offset 22.
        /// </summary>
        public string LightConditions
        {
            get { return this._lightConditions; }
            set
            {
                if (value.Length > 1)
                    this._lightConditions = value.Substring(0, 1);
                else
                    this._lightConditions = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 4, one character at offset 23.
        /// </summary>
        public string WeatherConditions
        {
            get { return this._weatherConditions; }
            set
            {
                if (value.Length > 1)
                    this._weatherConditions = value.Substring(0, 1);
                else
                    this._weatherConditions = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 5, one character at offset 24.
        /// </summary>
        public string AccidentOccurred
        {
            get { return this._accidentOccurred; }
            set
            {
                if (value.Length > 1)
                    this._accidentOccurred = value.Substring(0, 1);
                else
                    this._accidentOccurred = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 6, two characters at offset 25; 'ABC' is stored as 'AB'.
        /// </summary>
        public string CollisionType
        {
            get { return this._collisionType; }
            set
            {
                if (value.Length > 2)
                    this._collisionType = value.Substring(0, 2);
                else
                    this._collisionType = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 7, two characters at offset 27.
        /// </summary>
        public string ContributingFactor
        {
            get { return this._contributingFactor; }
            set
            {
                if (value.Length > 2)
                    this._contributingFactor = value.Substring(0, 2);
                else
                    this._contributingFactor = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 8, one character at offset 29.
        /// </summary>
        public string AppliesTo
        {
            get { return this._appliesTo; }
            set
            {
                if (value.Length > 1)
                    this._appliesTo = value.Substring(0, 1);
                else
                    this._appliesTo = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 9, one character at offset 30.
        /// </summary>
        public string MedianBarrierPenetration
        {
            get { return this._medianBarrierPenetration; }
            set
            {
                if (value.Length > 1)
                    this._medianBarrierPenetration = value.Substring(0, 1);
                else
                    this._medianBarrierPenetration = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 10, one character at offset 31.
        /// </summary>
        public string PrivPropLotParking
        {
            get { return this._privPropLotParking; }
            set
            {
                if (value.Length > 1)
                    this._privPropLotParking = value.Substring(0, 1);
                else
                    this._privPropLotParking = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 11, three characters at offset 32.
        /// </summary>
        public string TownCode
        {
            get { return this._townCode; }
            set
            {
                if (value.Length > 3)
                    this._townCode = value.Substring(0, 3);
                else
                    this._townCode = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 12, one character at offset 35.
        /// </summary>
        public string RoadWork
        {
            get { return this._roadWork; }
            set
            {
                if (value.Length > 1)
                    this._roadWork = value.Substring(0, 1);
                else
                    this._roadWork = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 13, one character at offset 36.
        /// </summary>
        public string CaseStatusOC
        {
            get { return this._caseStatusOC; }
            set
            {
                if (value.Length > 1)
                    this._caseStatusOC = value.Substring(0, 1);
                else
                    this._caseStatusOC = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 14, four characters at offset 37; '12345' is stored as '1234'.
        /// </summary>
        public string GPSTime
        {
            get { return this._gPSTime; }
            set
            {
                if (value.Length > 4)
                    this._gPSTime = value.Substring(0, 4);
                else
                    this._gPSTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 15, fifteen characters at offset 41; the text is kept as given, with no numeric
        /// check.
        /// </summary>
        public string Latitude
        {
            get { return this._latitude; }
            set
            {
                if (value.Length > 15)
                    this._latitude = value.Substring(0, 15);
                else
                    this._latitude = this.GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Field 16, fifteen characters at offset 56.
        /// </summary>
        public string Longitude
        {
            get { return this._longitude; }
            set
            {
                if (value.Length > 15)
                    this._longitude = value.Substring(0, 15);
                else
                    this._longitude = this.GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Field 17, sixty characters at offset 71.
        /// </summary>
        public string Damage1
        {
            get { return this._damage1; }
            set
            {
                if (value.Length > 60)
                    this._damage1 = value.Substring(0, 60);
                else
                    this._damage1 = this.GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// Field 18, 38 characters at offset 131.
        /// </summary>
        public string Damage1OwnerName
        {
            get { return this._damage1OwnerName; }
            set
            {
                if (value.Length > 38)
                    this._damage1OwnerName = value.Substring(0, 38);
                else
                    this._damage1OwnerName = this.GetAutoTrimmedField(value, 38);
            }
        }

        /// <summary>
        /// Field 19, six characters at offset 169.
        /// </summary>
        public string Damage1StreetNum
        {
            get { return this._damage1StreetNum; }
            set
            {
                if (value.Length > 6)
                    this._damage1StreetNum = value.Substring(0, 6);
                else
                    this._damage1StreetNum = this.GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Field 20, 25 characters at offset 175.
        /// </summary>
        public string Damage1StreetName
        {
            get { return this._damage1StreetName; }
            set
            {
                if (value.Length > 25)
                    this._damage1StreetName = value.Substring(0, 25);
                else
                    this._damage1StreetName = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 21, four characters at offset 200.
        /// </summary>
        public string Damage1StreetSuf
        {
            get { return this._damage1StreetSuf; }
            set
            {
                if (value.Length > 4)
                    this._damage1StreetSuf = value.Substring(0, 4);
                else
                    this._damage1StreetSuf = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 22, five characters at offset 204.
        /// </summary>
        public string Damage1StreetApt
        {
            get { return this._damage1StreetApt; }
            set
            {
                if (value.Length > 5)
                    this._damage1StreetApt = value.Substring(0, 5);
                else
                    this._damage1StreetApt = this.GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 23, three characters at offset 209.
        /// </summary>
        public string Damage1Jur
        {
            get { return this._damage1Jur; }
            set
            {
                if (value.Length > 3)
                    this._damage1Jur = value.Substring(0, 3);
                else
                    this._damage1Jur = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 24, 25 characters at offset 212.
        /// </summary>
        public string Damage1City
        {
            get { return this._damage1City; }
            set
            {
                if (value.Length > 25)
                    this._damage1City = value.Substring(0, 25);
                else
                    this._damage1City = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 25, two characters at offset 237.
        /// </summary>
        public string Damage1State
        {
            get { return this._damage1State; }
            set
            {
                if (value.Length > 2)
                    this._damage1State = value.Substring(0, 2);
                else
                    this._damage1State = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 26, ten characters at offset 239.
        /// </summary>
        public string Damage1Zip
        {
            get { return this._damage1Zip; }
            set
            {
                if (value.Length > 10)
                    this._damage1Zip = value.Substring(0, 10);
                else
                    this._damage1Zip = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 27, fourteen characters at offset 249.
        /// </summary>
        public string Damage1Tel
        {
            get { return this._damage1Tel; }
            set
            {
                if (value.Length > 14)
                    this._damage1Tel = value.Substring(0, 14);
                else
                    this._damage1Tel = this.GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field 28, sixty characters at offset 263; the second group of fields 28 to 38 mirrors
        /// the widths of fields 17 to 27.
        /// </summary>
        public string Damage2
        {
            get { return this._damage2; }
            set
            {
                if (value.Length > 60)
                    this._damage2 = value.Substring(0, 60);
                else
                    this._damage2 = this.GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// Field 29, 38 characters at offset 323.
        /// </summary>
        public string Damage2OwnerName
        {
            get { return this._damage2OwnerName; }
            set
            {
                if (value.Length > 38)
                    this._damage2OwnerName = value.Substring(0, 38);
                else
                    this._damage2OwnerName = this.GetAutoTrimmedField(value, 38);
            }
        }

        /// <summary>
        /// Field 30, six characters at offset 361.
        /// </summary>
        public string Damage2StreetNum
        {
            get { return this._damage2StreetNum; }
            set
            {
                if (value.Length > 6)
                    this._damage2StreetNum = value.Substring(0, 6);
                else
                    this._damage2StreetNum = this.GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Field 31, 25 characters at offset 367.
        /// </summary>
        public string Damage2StreetName
        {
            get { return this._damage2StreetName; }
            set
            {
                if (value.Length > 25)
                    this._damage2StreetName = value.Substring(0, 25);
                else
                    this._damage2StreetName = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 32, four characters at offset 392.
        /// </summary>
        public string Damage2StreetSuf
        {
            get { return this._damage2StreetSuf; }
            set
            {
                if (value.Length > 4)
                    this._damage2StreetSuf = value.Substring(0, 4);
                else
                    this._damage2StreetSuf = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 33, five characters at offset 396.
        /// </summary>
        public string Damage2StreetApt
        {
            get { return this._damage2StreetApt; }
            set
            {
                if (value.Length > 5)
                    this._damage2StreetApt = value.Substring(0, 5);
                else
                    this._damage2StreetApt = this.GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 34, three characters at offset 401.
        /// </summary>
        public string Damage2Jur
        {
            get { return this._damage2Jur; }
            set
            {
                if (value.Length > 3)
                    this._damage2Jur = value.Substring(0, 3);
                else
                    this._damage2Jur = this.GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 35, 25 characters at offset 404.
        /// </summary>
        public string Damage2City
        {
            get { return this._damage2City; }
            set
            {
                if (value.Length > 25)
                    this._damage2City = value.Substring(0, 25);
                else
                    this._damage2City = this.GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 36, two characters at offset 429.
        /// </summary>
        public string Damage2State
        {
            get { return this._damage2State; }
            set
            {
                if (value.Length > 2)
                    this._damage2State = value.Substring(0, 2);
                else
                    this._damage2State = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 37, ten characters at offset 431.
        /// </summary>
        public string Damage2Zip
        {
            get { return this._damage2Zip; }
            set
            {
                if (value.Length > 10)
                    this._damage2Zip = value.Substring(0, 10);
                else
                    this._damage2Zip = this.GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 38, fourteen characters at offset 441.
        /// </summary>
        public string Damage2Tel
        {
            get { return this._damage2Tel; }
            set
            {
                if (value.Length > 14)
                    this._damage2Tel = value.Substring(0, 14);
                else
                    this._damage2Tel = this.GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field 39, two characters at offset 455. The four directional fields sit after Damage2Tel
        /// in record order, not beside the other Damage1 and Damage2 address fields.
        /// </summary>
        public string Damage1StreetPreDir
        {
            get { return this._damage1StreetPreDir; }
            set
            {
                if (value.Length > 2)
                    this._damage1StreetPreDir = value.Substring(0, 2);
                else
                    this._damage1StreetPreDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 40, two characters at offset 457.
        /// </summary>
        public string Damage1StreetPostDir
        {
            get { return this._damage1StreetPostDir; }
            set
            {
                if (value.Length > 2)
                    this._damage1StreetPostDir = value.Substring(0, 2);
                else
                    this._damage1StreetPostDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 41, two characters at offset 459.
        /// </summary>
        public string Damage2StreetPreDir
        {
            get { return this._damage2StreetPreDir; }
            set
            {
                if (value.Length > 2)
                    this._damage2StreetPreDir = value.Substring(0, 2);
                else
                    this._damage2StreetPreDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 42, two characters at offset 461.
        /// </summary>
        public string Damage2StreetPostDir
        {
            get { return this._damage2StreetPostDir; }
            set
            {
                if (value.Length > 2)
                    this._damage2StreetPostDir = value.Substring(0, 2);
                else
                    this._damage2StreetPostDir = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 43, 47 characters at offset 463, ending the fixed section at 510.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 47)
                    this._filler = value.Substring(0, 47);
                else
                    this._filler = this.GetAutoTrimmedField(value, 47);
            }
        }

        /// <summary>
        /// Field 44 is stored exactly as given, null included, with no width check. It is the only
        /// property whose setter skips GetAutoTrimmedField.
        /// </summary>
        public string VarPortion
        {
            get { return this._varPortion; }
            set { this._varPortion = value; }
        }

        /// <summary>Gets the field name for the specified field number.</summary>
        public string tFieldName(short fieldNumber)
        {
            // Unknown numbers, including negatives and 45, give an empty string. Both accessors of
            // tRecBuffer rely on case 44 returning exactly 'VarPortion'.
            switch (fieldNumber)
            {
                case 0: { return "AccidentNum"; } break;
                case 1: { return "RoadSurface"; } break;
                case 2: { return "RoadwayFeatures"; } break;
                case 3: { return "LightConditions"; } break;
                case 4: { return "WeatherConditions"; } break;
                case 5: { return "AccidentOccurred"; } break;
                case 6: { return "CollisionType"; } break;
                case 7: { return "ContributingFactor"; } break;
                case 8: { return "AppliesTo"; } break;
                case 9: { return "MedianBarrierPenetration"; } break;
                case 10: { return "PrivPropLotParking"; } break;
                case 11: { return "TownCode"; } break;
                case 12: { return "RoadWork"; } break;
                case 13: { return "CaseStatusOC"; } break;
                case 14: { return "GPSTime"; } break;
                case 15: { return "Latitude"; } break;
                case 16: { return "Longitude"; } break;
                case 17: { return "Damage1"; } break;
                case 18: { return "Damage1OwnerName"; } break;
                case 19: { return "Damage1StreetNum"; } break;
                case 20: { return "Damage1StreetName"; } break;
                case 21: { return "Damage1StreetSuf"; } break;
                case 22: { return "Damage1StreetApt"; } break;
                case 23: { return "Damage1Jur"; } break;
                case 24: { return "Damage1City"; } break;
                case 25: { return "Damage1State"; } break;
                case 26: { return "Damage1Zip"; } break;
                case 27: { return "Damage1Tel"; } break;
                case 28: { return "Damage2"; } break;
                case 29: { return "Damage2OwnerName"; } break;
                case 30: { return "Damage2StreetNum"; } break;
                case 31: { return "Damage2StreetName"; } break;
                case 32: { return "Damage2StreetSuf"; } break;
                case 33: { return "Damage2StreetApt"; } break;
                case 34: { return "Damage2Jur"; } break;
                case 35: { return "Damage2City"; } break;
                case 36: { return "Damage2State"; } break;
                case 37: { return "Damage2Zip"; } break;
                case 38: { return "Damage2Tel"; } break;
                case 39: { return "Damage1StreetPreDir"; } break;
                case 40: { return "Damage1StreetPostDir"; } break;
                case 41: { return "Damage2StreetPreDir"; } break;
                case 42: { return "Damage2StreetPostDir"; } break;
                case 43: { return "Filler"; } break;
                case 44: { return "VarPortion"; } break;
                default: { return string.Empty; } break;
            }
        }

        /// <summary>Gets the fieldnumber for the specified fieldName.</summary>
        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. Matching is case-sensitive, and an unknown, differently cased
            // or null name falls to default and gives -1.
            switch (fieldName)
            {
                case "AccidentNum": { return 0; } break;
                case "RoadSurface": { return 1; } break;
                case "RoadwayFeatures": { return 2; } break;
                case "LightConditions": { return 3; } break;
                case "WeatherConditions": { return 4; } break;
                case "AccidentOccurred": { return 5; } break;
                case "CollisionType": { return 6; } break;
                case "ContributingFactor": { return 7; } break;
                case "AppliesTo": { return 8; } break;
                case "MedianBarrierPenetration": { return 9; } break;
                case "PrivPropLotParking": { return 10; } break;
                case "TownCode": { return 11; } break;
                case "RoadWork": { return 12; } break;
                case "CaseStatusOC": { return 13; } break;
                case "GPSTime": { return 14; } break;
                case "Latitude": { return 15; } break;
                case "Longitude": { return 16; } break;
                case "Damage1": { return 17; } break;
                case "Damage1OwnerName": { return 18; } break;
                case "Damage1StreetNum": { return 19; } break;
                case "Damage1StreetName": { return 20; } break;
                case "Damage1StreetSuf": { return 21; } break;
                case "Damage1StreetApt": { return 22; } break;
                case "Damage1Jur": { return 23; } break;
                case "Damage1City": { return 24; } break;
                case "Damage1State": { return 25; } break;
                case "Damage1Zip": { return 26; } break;
                case "Damage1Tel": { return 27; } break;
                case "Damage2": { return 28; } break;
                case "Damage2OwnerName": { return 29; } break;
                case "Damage2StreetNum": { return 30; } break;
                case "Damage2StreetName": { return 31; } break;
                case "Damage2StreetSuf": { return 32; } break;
                case "Damage2StreetApt": { return 33; } break;
                case "Damage2Jur": { return 34; } break;
                case "Damage2City": { return 35; } break;
                case "Damage2State": { return 36; } break;
                case "Damage2Zip": { return 37; } break;
                case "Damage2Tel": { return 38; } break;
                case "Damage1StreetPreDir": { return 39; } break;
                case "Damage1StreetPostDir": { return 40; } break;
                case "Damage2StreetPreDir": { return 41; } break;
                case "Damage2StreetPostDir": { return 42; } break;
                case "Filler": { return 43; } break;
                case "VarPortion": { return 44; } break;
                default: { return -1; } break;
            }
        }

        /// <summary>Gets the start position in the record for the specified field number.</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based character offsets, each equal to the previous offset plus the previous
            // width, e.g. 27 = 25 + 2 for field 7. tRecBuffer does not read this table, so it has
            // to be kept in step with tFieldLength by hand. An unknown number returns 0, the same
            // as field 0.
            switch (fieldNumber)
            {
                case 0: { return 0; } break;
                case 1: { return 20; } break;
                case 2: { return 21; } break;
                case 3: { return 22; } break;
                case 4: { return 23; } break;
                case 5: { return 24; } break;
                case 6: { return 25; } break;
                case 7: { return 27; } break;
                case 8: { return 29; } break;
                case 9: { return 30; } break;
                case 10: { return 31; } break;
                case 11: { return 32; } break;
                case 12: { return 35; } break;
                case 13: { return 36; } break;
                case 14: { return 37; } break;
                case 15: { return 41; } break;
                case 16: { return 56; } break;
                case 17: { return 71; } break;
                case 18: { return 131; } break;
                case 19: { return 169; } break;
                case 20: { return 175; } break;
                case 21: { return 200; } break;
                case 22: { return 204; } break;
                case 23: { return 209; } break;
                case 24: { return 212; } break;
                case 25: { return 237; } break;
                case 26: { return 239; } break;
                case 27: { return 249; } break;
                case 28: { return 263; } break;
                case 29: { return 323; } break;
                case 30: { return 361; } break;
                case 31: { return 367; } break;
                case 32: { return 392; } break;
                case 33: { return 396; } break;
                case 34: { return 401; } break;
                case 35: { return 404; } break;
                case 36: { return 429; } break;
                case 37: { return 431; } break;
                case 38: { return 441; } break;
                case 39: { return 455; } break;
                case 40: { return 457; } break;
                case 41: { return 459; } break;
                case 42: { return 461; } break;
                case 43: { return 463; } break;
                case 44: { return 510; } break;
                default: { return 0; } break;
            }
        }

        /// <summary>Gets the length of the specified field number.</summary>
        public short tFieldLength(short fieldNumber)
        {
            // Widths used by tRecBuffer for padding and cutting. They must match the cut-off width
            // in each property setter, e.g. 3 for TownCode in both places. Widths 0 to 43 total
            // 510. tRecBuffer does not use the value for field 44, because it handles the tail by
            // whatever is left. An unknown number returns 0.
            switch (fieldNumber)
            {
                case 0: { return 20; } break;
                case 1: { return 1; } break;
                case 2: { return 1; } break;
                case 3: { return 1; } break;
                case 4: { return 1; } break;
                case 5: { return 1; } break;
                case 6: { return 2; } break;
                case 7: { return 2; } break;
                case 8: { return 1; } break;
                case 9: { return 1; } break;
                case 10: { return 1; } break;
                case 11: { return 3; } break;
                case 12: { return 1; } break;
                case 13: { return 1; } break;
                case 14: { return 4; } break;
                case 15: { return 15; } break;
                case 16: { return 15; } break;
                case 17: { return 60; } break;
                case 18: { return 38; } break;
                case 19: { return 6; } break;
                case 20: { return 25; } break;
                case 21: { return 4; } break;
                case 22: { return 5; } break;
                case 23: { return 3; } break;
                case 24: { return 25; } break;
                case 25: { return 2; } break;
                case 26: { return 10; } break;
                case 27: { return 14; } break;
                case 28: { return 60; } break;
                case 29: { return 38; } break;
                case 30: { return 6; } break;
                case 31: { return 25; } break;
                case 32: { return 4; } break;
                case 33: { return 5; } break;
                case 34: { return 3; } break;
                case 35: { return 25; } break;
                case 36: { return 2; } break;
                case 37: { return 10; } break;
                case 38: { return 14; } break;
                case 39: { return 2; } break;
                case 40: { return 2; } break;
                case 41: { return 2; } break;
                case 42: { return 2; } break;
                case 43: { return 47; } break;
                case 44: { return 15874; } break;
                default: { return 0; } break;
            }
        }

        /// <summary>Generic function to get any field's value by number.</summary>
        /// <returns>The specified field's current value.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the property as stored, trimmed or padded. An unknown number gives an empty
            // string, and case 44 returns null if VarPortion was set to null.
            switch (fieldNumber)
            {
                case 0: return this.AccidentNum;
                case 1: return this.RoadSurface;
                case 2: return this.RoadwayFeatures;
                case 3: return this.LightConditions;
                case 4: return this.WeatherConditions;
                case 5: return this.AccidentOccurred;
                case 6: return this.CollisionType;
                case 7: return this.ContributingFactor;
                case 8: return this.AppliesTo;
                case 9: return this.MedianBarrierPenetration;
                case 10: return this.PrivPropLotParking;
                case 11: return this.TownCode;
                case 12: return this.RoadWork;
                case 13: return this.CaseStatusOC;
                case 14: return this.GPSTime;
                case 15: return this.Latitude;
                case 16: return this.Longitude;
                case 17: return this.Damage1;
                case 18: return this.Damage1OwnerName;
                case 19: return this.Damage1StreetNum;
                case 20: return this.Damage1StreetName;
                case 21: return this.Damage1StreetSuf;
                case 22: return this.Damage1StreetApt;
                case 23: return this.Damage1Jur;
                case 24: return this.Damage1City;
                case 25: return this.Damage1State;
                case 26: return this.Damage1Zip;
                case 27: return this.Damage1Tel;
                case 28: return this.Damage2;
                case 29: return this.Damage2OwnerName;
                case 30: return this.Damage2StreetNum;
                case 31: return this.Damage2StreetName;
                case 32: return this.Damage2StreetSuf;
                case 33: return this.Damage2StreetApt;
                case 34: return this.Damage2Jur;
                case 35: return this.Damage2City;
                case 36: return this.Damage2State;
                case 37: return this.Damage2Zip;
                case 38: return this.Damage2Tel;
                case 39: return this.Damage1StreetPreDir;
                case 40: return this.Damage1StreetPostDir;
                case 41: return this.Damage2StreetPreDir;
                case 42: return this.Damage2StreetPostDir;
                case 43: return this.Filler;
                case 44: return this.VarPortion;
                default: return string.Empty;
            }
        }
            
        /// <summary>Generic function to set any field's value by number.</summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so width limits and trimming apply. An unknown
            // number is ignored. A null value throws for fields 0 to 43 and is stored unchanged
            // for field 44.
            switch (fieldNumber)
            {
                case 0: { this.AccidentNum = fieldValue; } break;
                case 1: { this.RoadSurface = fieldValue; } break;
                case 2: { this.RoadwayFeatures = fieldValue; } break;
                case 3: { this.LightConditions = fieldValue; } break;
                case 4: { this.WeatherConditions = fieldValue; } break;
                case 5: { this.AccidentOccurred = fieldValue; } break;
                case 6: { this.CollisionType = fieldValue; } break;
                case 7: { this.ContributingFactor = fieldValue; } break;
                case 8: { this.AppliesTo = fieldValue; } break;
                case 9: { this.MedianBarrierPenetration = fieldValue; } break;
                case 10: { this.PrivPropLotParking = fieldValue; } break;
                case 11: { this.TownCode = fieldValue; } break;
                case 12: { this.RoadWork = fieldValue; } break;
                case 13: { this.CaseStatusOC = fieldValue; } break;
                case 14: { this.GPSTime = fieldValue; } break;
                case 15: { this.Latitude = fieldValue; } break;
                case 16: { this.Longitude = fieldValue; } break;
                case 17: { this.Damage1 = fieldValue; } break;
                case 18: { this.Damage1OwnerName = fieldValue; } break;
                case 19: { this.Damage1StreetNum = fieldValue; } break;
                case 20: { this.Damage1StreetName = fieldValue; } break;
                case 21: { this.Damage1StreetSuf = fieldValue; } break;
                case 22: { this.Damage1StreetApt = fieldValue; } break;
                case 23: { this.Damage1Jur = fieldValue; } break;
                case 24: { this.Damage1City = fieldValue; } break;
                case 25: { this.Damage1State = fieldValue; } break;
                case 26: { this.Damage1Zip = fieldValue; } break;
                case 27: { this.Damage1Tel = fieldValue; } break;
                case 28: { this.Damage2 = fieldValue; } break;
                case 29: { this.Damage2OwnerName = fieldValue; } break;
                case 30: { this.Damage2StreetNum = fieldValue; } break;
                case 31: { this.Damage2StreetName = fieldValue; } break;
                case 32: { this.Damage2StreetSuf = fieldValue; } break;
                case 33: { this.Damage2StreetApt = fieldValue; } break;
                case 34: { this.Damage2Jur = fieldValue; } break;
                case 35: { this.Damage2City = fieldValue; } break;
                case 36: { this.Damage2State = fieldValue; } break;
                case 37: { this.Damage2Zip = fieldValue; } break;
                case 38: { this.Damage2Tel = fieldValue; } break;
                case 39: { this.Damage1StreetPreDir = fieldValue; } break;
                case 40: { this.Damage1StreetPostDir = fieldValue; } break;
                case 41: { this.Damage2StreetPreDir = fieldValue; } break;
                case 42: { this.Damage2StreetPostDir = fieldValue; } break;
                case 43: { this.Filler = fieldValue; } break;
                case 44: { this.VarPortion = fieldValue; } break;
                default: { break;}
            }
        }

        /// <summary>Initializes all fields.</summary>
        public void tClearRec()
        {
            // Runs from 0 through 45, and index 45 falls to the default branch of tSetFieldValue
            // and changes nothing. With AutoTrimFields off each fixed field becomes spaces of its
            // width, and with it on each becomes empty; VarPortion becomes empty either way.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>Clones the values of the object passed into this class.</summary>
        /// <param name="sourceRecObj">The source record that will be cloned into this class.</param>
        public void tClone(object sourceRecObj)
        {
            // Copies through the text record. It reads the source's tRecBuffer by reflection and
            // parses it into this instance, so the copy follows this instance's AutoTrimFields,
            // not the source's.
            try
            {
                // A null source or a source of another type name parses an empty record, which
                // sets every field from an empty string.
                if (sourceRecObj != null)
                {
                    // Types are compared by their short Name only. A same-named type from another
                    // namespace passes this check, and GetValue then throws because the property
                    // belongs to this type.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception from the reflection call ends in the same empty-record parse as a
                // type mismatch.
                this.tRecBuffer = string.Empty; // Reaching this code implies the function was called on a different record type.
            }
        }

        /// <summary>
        /// With auto-trim on, Trim strips both ends and the result can be shorter than the width.
        /// With it off, PadRight fills to the width and never shortens, which is why callers cut
        /// longer input first. Example with width 4: ' ab' gives 'ab' with trimming and ' ab '
        /// without.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Text being parsed, set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. -1 means the record is used up, and
        /// later GetField calls return empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text being built, reset by PrepAddToRecord, extended by AddToRecord and read by
        /// GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Must be called before a new series of AddToRecord calls.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width without cutting it; zero or a negative
        /// width appends it untouched.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // If its a variable length string, don't pad it here, the method "GetRecord" will deal with the minimum length. 
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        /// <summary>
        /// Starts at 1 rather than 0 because GetField subtracts one before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next piece and moves the cursor past it. Example: with the cursor at 21 and
        /// width 1, it returns the character at index 20 and moves the cursor to 22.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempField = string.Empty;
            try
            {
                // Once the cursor is -1, every call returns the empty tempField.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain. The catch turns that
                        // into an empty result and an exhausted cursor, so a partly present field
                        // is dropped rather than returned short. Example: with 5 characters left
                        // and width 10, the result is empty.
                        tempField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Reaching exactly the end also exhausts the cursor. A 510-character
                        // record leaves 511 here after Filler, so the tail reads as empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1; // there are no more fields to get
                    }
                    else
                    {
                        // A zero or negative width takes the rest of the text.
                        tempField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1; // this case handles a variable length field at the end
                    }
                }
            }
            catch
            {
                // Also reached when the record is null, because Substring on null throws.
                this._nextStartField = -1;
                return string.Empty;
            }

            return tempField;
        }

        /// <summary>
        /// Pads a short build up to smallestLength, and returns a build that is already that long
        /// or longer in full, never cut. A zero or negative smallestLength returns the build
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tmpSplitRecord = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                // PadRight makes the text exactly smallestLength long, e.g. a 500-character build
                // becomes 510 characters.
                if (smallestLength > 0)
                    tmpSplitRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tmpSplitRecord = this._recordToBuild;
            }
            else
            {
                tmpSplitRecord = this._recordToBuild;
            }

            return tmpSplitRecord;
        }
    }
}
