/*
 * Represents one location record as 54 string fields and converts it to and from a single flat
 * string. Fields 0 to 52 occupy fixed-width columns that together fill the first 659 characters,
 * and field 53, VarPortion, is whatever text follows them. The tRecBuffer getter joins every
 * field, read through tGetFieldValue, into _recordToBuild. Its setter walks a cursor across the
 * input with GetField and stores each slice through tSetFieldValue. The numbered switch tables
 * therefore must agree on numbering, order and widths. Every fixed-field setter cuts a value to
 * its column width and then pads or trims it, depending on AutoTrimFields.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field numbers 0 to 53 are the key shared by tFieldName, tFieldByName, tFieldStartPosition,
	/// tFieldLength, tGetFieldValue and tSetFieldValue. Adding, removing or reordering a field
	/// means changing all six switches together, plus _fieldCount and _fixedRecordLength. Otherwise
	/// tRecBuffer would slice the record at the wrong places.
	/// </summary>
	[Serializable]
	public class CrLoc : IDisposable, IZalveroCommonObject
	{
        /// <summary>
        /// 659 is Filler's start of 522 plus its width of 137, which is also where VarPortion
        /// begins. GetRecord pads a shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 659;
        /// <summary>
        /// Counts fields 0 to 53, including VarPortion. Both tRecBuffer loops run from 0 to this
        /// value minus one.
        /// </summary>
        private int _fieldCount = 54;
        /// <summary>
        /// The setter stores the flag first and then assigns tRecBuffer to itself. This serializes
        /// every field and parses the result back, so each field passes through its setter again
        /// under the new mode. For example, City stored as "ABC" plus 22 spaces becomes "ABC" when
        /// trimming is switched on, and goes back to 25 characters when it is switched off.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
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
        /// The getter builds the flat record from the current field values, and the setter splits a
        /// flat record back into the fields. Both share the instance buffers _recordToBuild,
        /// _recordToSplit and _nextStartField.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties _recordToBuild so that text from an earlier call is not carried into
                // this record.
                PrepAddToRecord();

                for (short tempCounter = 0; tempCounter <= tFieldCount - 1; tempCounter++)
                {
                    // Fixed fields are padded back to their column width because trimmed values
                    // can be shorter. Values are never longer than the width, since the setters
                    // cut them. With AutoTrimFields on, State "OH" stays "OH" but Zip "123"
                    // becomes "123" plus 7 spaces, which keeps every later column at its offset.
                    if (this.tFieldName(tempCounter) != "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(tempCounter).PadRight(this.tFieldLength(tempCounter)), -1);
                    }
                    else if (this.tFieldName(tempCounter) == "VarPortion")
                    {
                        // VarPortion is appended with no padding or limit, so the record length is
                        // 659 plus the length of VarPortion.
                        AddToRecord(this.tGetFieldValue(tempCounter), -1);
                    }
                }

                // The fixed fields already add up to 659 characters, so GetRecord normally returns
                // the built string as it is. It only pads if the string falls short.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and puts the 1-based cursor at its first character. This must
                // happen before the GetField calls below.
                PrepGetField(value);

                for (short tempCounter = 0; tempCounter <= tFieldCount - 1; tempCounter++)
                {
                    if (this.tFieldName(tempCounter) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength characters in field order. With a
                        // 25-character input, field 0 gets characters 1 to 20. Field 1 then asks
                        // for 32 characters from position 21, the substring fails, and field 1 and
                        // every later field come back empty.
                        this.tSetFieldValue(tempCounter, GetField(tFieldLength(tempCounter)));
                    }
                    else if (this.tFieldName(tempCounter) == "VarPortion")
                    {
                        // VarPortion takes everything after position 659. An input of exactly 659
                        // characters leaves the cursor at -1 after Filler, so VarPortion becomes
                        // empty. An empty input also makes every fixed field empty, which then
                        // goes through its setter as usual.
                        this.tSetFieldValue(tempCounter, GetField(-1));
                    }
                }
            }
        }    
        
        /// <summary>
        /// Each backing field holds the form its setter produced: cut to width and then padded or
        /// trimmed. Fields start as string.Empty without padding, because initializers bypass the
        /// setters.
        /// </summary>
        private string _caseNum = string.Empty;
		/// <summary>
		/// Field 0, at offset 0 with width 20. All fixed-field setters follow this pattern. A value
		/// longer than the width is cut to its first characters and is not trimmed, even in
		/// auto-trim mode. A shorter value goes through GetAutoTrimmedField. A null value fails at
		/// value.Length with a NullReferenceException.
		/// </summary>
		public string CaseNum
		{
			get
            {
                return _caseNum;
			}
			set
			{
                // A 25-character value keeps its first 20 characters, including any leading or
                // trailing spaces among them. A 5-character value becomes 20 characters padded, or
                // is trimmed, depending on the mode.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
			}
		}

        private string _objectGUID = string.Empty;
		/// <summary>
		/// Field 1, at offset 20 with width 32.
		/// </summary>
		public string ObjectGUID
		{
			get
            {
                return _objectGUID;
			}
			set
			{
                if (value.Length > 32)
                {
                    _objectGUID = value.Substring(0, 32);
                }
                else
                {
                    _objectGUID = GetAutoTrimmedField(value, 32);
                }
			}
		}

        private string _locationReferenceType = string.Empty;
		/// <summary>
		/// Field 2, at offset 52 with width 3.
		/// </summary>
		public string LocationReferenceType
		{
			get
            {
                return _locationReferenceType;
			}
			set
			{
                if (value.Length > 3)
                {
                    _locationReferenceType = value.Substring(0, 3);
                }
                else
                {
                    _locationReferenceType = GetAutoTrimmedField(value, 3);
                }
			}
		}

        private string _relativeLocationYN = string.Empty;
		/// <summary>
		/// Field 3, at offset 55 with width 1. With trimming off, an empty value is stored as a
		/// single space.
		/// </summary>
		public string RelativeLocationYN
		{
			get
            {
                return _relativeLocationYN;
			}
			set
			{
                if (value.Length > 1)
                {
                    _relativeLocationYN = value.Substring(0, 1);
                }
                else
                {
                    _relativeLocationYN = GetAutoTrimmedField(value, 1);
                }
			}
		}

        private string _orderIndex = string.Empty;
		/// <summary>
		/// Field 4, at offset 56 with width 2.
		/// </summary>
		public string OrderIndex
		{
			get
            {
                return _orderIndex;
			}
			set
			{
                if (value.Length > 2)
                {
                    _orderIndex = value.Substring(0, 2);
                }
                else
                {
                    _orderIndex = GetAutoTrimmedField(value, 2);
                }
			}
		}

        private string _objectGuidType = string.Empty;
		/// <summary>
		/// Field 5, at offset 58 with width 2.
		/// </summary>
		public string ObjectGuidType
		{
			get
            {
                return _objectGuidType;
			}
			set
			{
                if (value.Length > 2)
                {
                    _objectGuidType = value.Substring(0, 2);
                }
                else
                {
                    _objectGuidType = GetAutoTrimmedField(value, 2);
                }
			}
		}

        private string _locationID = string.Empty;
		/// <summary>
		/// Field 6, at offset 60 with width 32.
		/// </summary>
		public string LocationID
		{
			get
            {
                return _locationID;
			}
			set
			{
                if (value.Length > 32)
                {
                    _locationID = value.Substring(0, 32);
                }
                else
                {
                    _locationID = GetAutoTrimmedField(value, 32);
                }
			}
		}

        private string _jur = string.Empty;
		/// <summary>
		/// Field 7, at offset 92 with width 3.
		/// </summary>
		public string Jur
		{
			get
            {
                return _jur;
			}
			set
			{
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
			}
		}

        private string _city = string.Empty;
		/// <summary>
		/// Field 8, at offset 95 with width 25.
		/// </summary>
		public string City
		{
			get
            {
                return _city;
			}
			set
			{
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
			}
		}

        private string _state = string.Empty;
		/// <summary>
		/// Field 9, at offset 120 with width 2.
		/// </summary>
		public string State
		{
			get
            {
                return _state;
			}
			set
			{
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
			}
		}

        private string _zip = string.Empty;
		/// <summary>
		/// Field 10, at offset 122 with width 10.
		/// </summary>
		public string Zip
		{
			get
            {
                return _zip;
			}
			set
			{
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _countyCode = string.Empty;
		/// <summary>
		/// Field 11, at offset 132 with width 7.
		/// </summary>
		public string CountyCode
		{
			get
            {
                return _countyCode;
			}
			set
			{
                if (value.Length > 7)
                {
                    _countyCode = value.Substring(0, 7);
                }
                else
                {
                    _countyCode = GetAutoTrimmedField(value, 7);
                }
			}
		}

        private string _countyName = string.Empty;
		/// <summary>
		/// Field 12, at offset 139 with width 25.
		/// </summary>
		public string CountyName
		{
			get
            {
                return _countyName;
			}
			set
			{
                if (value.Length > 25)
                {
                    _countyName = value.Substring(0, 25);
                }
                else
                {
                    _countyName = GetAutoTrimmedField(value, 25);
                }
			}
		}

        private string _siteNum = string.Empty;
		/// <summary>
		/// Field 13, at offset 164 with width 10.
		/// </summary>
		public string SiteNum
		{
			get
            {
                return _siteNum;
			}
			set
			{
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _locationName = string.Empty;
		/// <summary>
		/// Field 14, at offset 174 with width 45, one of the two widest fields besides Filler.
		/// </summary>
		public string LocationName
		{
			get
            {
                return _locationName;
			}
			set
			{
                if (value.Length > 45)
                {
                    _locationName = value.Substring(0, 45);
                }
                else
                {
                    _locationName = GetAutoTrimmedField(value, 45);
                }
			}
		}

        private string _intersectionTypeCode = string.Empty;
		/// <summary>
		/// Field 15, at offset 219 with width 6.
		/// </summary>
		public string IntersectionTypeCode
		{
			get
            {
                return _intersectionTypeCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _intersectionTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _intersectionTypeCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _onRampYN = string.Empty;
		/// <summary>
		/// Field 16, at offset 225 with width 1.
		/// </summary>
		public string OnRampYN
		{
			get
            {
                return _onRampYN;
			}
			set
			{
                if (value.Length > 1)
                {
                    _onRampYN = value.Substring(0, 1);
                }
                else
                {
                    _onRampYN = GetAutoTrimmedField(value, 1);
                }
			}
		}

        private string _streetNum = string.Empty;
		/// <summary>
		/// Field 17, at offset 226 with width 6. The value is kept as text, so leading zeros and
		/// spaces survive unless trimming removes the spaces.
		/// </summary>
		public string StreetNum
		{
			get
            {
                return _streetNum;
			}
			set
			{
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _streetPreDir = string.Empty;
		/// <summary>
		/// Field 18, at offset 232 with width 6.
		/// </summary>
		public string StreetPreDir
		{
			get
            {
                return _streetPreDir;
			}
			set
			{
                if (value.Length > 6)
                {
                    _streetPreDir = value.Substring(0, 6);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _streetName = string.Empty;
		/// <summary>
		/// Field 19, at offset 238 with width 25.
		/// </summary>
		public string StreetName
		{
			get
            {
                return _streetName;
			}
			set
			{
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
			}
		}

        private string _streetSuf = string.Empty;
		/// <summary>
		/// Field 20, at offset 263 with width 4.
		/// </summary>
		public string StreetSuf
		{
			get
            {
                return _streetSuf;
			}
			set
			{
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
			}
		}

        private string _streetPostDir = string.Empty;
		/// <summary>
		/// Field 21, at offset 267 with width 6.
		/// </summary>
		public string StreetPostDir
		{
			get
            {
                return _streetPostDir;
			}
			set
			{
                if (value.Length > 6)
                {
                    _streetPostDir = value.Substring(0, 6);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _streetExtension = string.Empty;
		/// <summary>
		/// Field 22, at offset 273 with width 6.
		/// </summary>
		public string StreetExtension
		{
			get
            {
                return _streetExtension;
			}
			set
			{
                if (value.Length > 6)
                {
                    _streetExtension = value.Substring(0, 6);
                }
                else
                {
                    _streetExtension = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _streetApt = string.Empty;
		/// <summary>
		/// Field 23, at offset 279 with width 6.
		/// </summary>
		public string StreetApt
		{
			get
            {
                return _streetApt;
			}
			set
			{
                if (value.Length > 6)
                {
                    _streetApt = value.Substring(0, 6);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _highwayID = string.Empty;
		/// <summary>
		/// Field 24, at offset 285 with width 7.
		/// </summary>
		public string HighwayID
		{
			get
            {
                return _highwayID;
			}
			set
			{
                if (value.Length > 7)
                {
                    _highwayID = value.Substring(0, 7);
                }
                else
                {
                    _highwayID = GetAutoTrimmedField(value, 7);
                }
			}
		}

        private string _highwayDirectionCode = string.Empty;
		/// <summary>
		/// Field 25, at offset 292 with width 1.
		/// </summary>
		public string HighwayDirectionCode
		{
			get
            {
                return _highwayDirectionCode;
			}
			set
			{
                if (value.Length > 1)
                {
                    _highwayDirectionCode = value.Substring(0, 1);
                }
                else
                {
                    _highwayDirectionCode = GetAutoTrimmedField(value, 1);
                }
			}
		}

        private string _highwayExitNumberID = string.Empty;
		/// <summary>
		/// Field 26, at offset 293 with width 7.
		/// </summary>
		public string HighwayExitNumberID
		{
			get
            {
                return _highwayExitNumberID;
			}
			set
			{
                if (value.Length > 7)
                {
                    _highwayExitNumberID = value.Substring(0, 7);
                }
                else
                {
                    _highwayExitNumberID = GetAutoTrimmedField(value, 7);
                }
			}
		}

        private string _streetTotalLanesQuantity = string.Empty;
		/// <summary>
		/// Field 27, at offset 300 with width 2. It is stored as text, and nothing checks that it
		/// is numeric.
		/// </summary>
		public string StreetTotalLanesQuantity
		{
			get
            {
                return _streetTotalLanesQuantity;
			}
			set
			{
                if (value.Length > 2)
                {
                    _streetTotalLanesQuantity = value.Substring(0, 2);
                }
                else
                {
                    _streetTotalLanesQuantity = GetAutoTrimmedField(value, 2);
                }
			}
		}

        private string _streetTrafficwayDescCode = string.Empty;
		/// <summary>
		/// Field 28, at offset 302 with width 6.
		/// </summary>
		public string StreetTrafficwayDescCode
		{
			get
            {
                return _streetTrafficwayDescCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _streetTrafficwayDescCode = value.Substring(0, 6);
                }
                else
                {
                    _streetTrafficwayDescCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _relLocDistance = string.Empty;
		/// <summary>
		/// Field 29, at offset 308 with width 6. It is stored as text, without any numeric parsing.
		/// </summary>
		public string RelLocDistance
		{
			get
            {
                return _relLocDistance;
			}
			set
			{
                if (value.Length > 6)
                {
                    _relLocDistance = value.Substring(0, 6);
                }
                else
                {
                    _relLocDistance = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _relLocDistanceMeasure = string.Empty;
		/// <summary>
		/// Field 30, at offset 314 with width 2.
		/// </summary>
		public string RelLocDistanceMeasure
		{
			get
            {
                return _relLocDistanceMeasure;
			}
			set
			{
                if (value.Length > 2)
                {
                    _relLocDistanceMeasure = value.Substring(0, 2);
                }
                else
                {
                    _relLocDistanceMeasure = GetAutoTrimmedField(value, 2);
                }
			}
		}

        private string _relLocDirection = string.Empty;
		/// <summary>
		/// Field 31, at offset 316 with width 3.
		/// </summary>
		public string RelLocDirection
		{
			get
            {
                return _relLocDirection;
			}
			set
			{
                if (value.Length > 3)
                {
                    _relLocDirection = value.Substring(0, 3);
                }
                else
                {
                    _relLocDirection = GetAutoTrimmedField(value, 3);
                }
			}
		}

        private string _relLocRefPointCode = string.Empty;
		/// <summary>
		/// Field 32, at offset 319 with width 6.
		/// </summary>
		public string RelLocRefPointCode
		{
			get
            {
                return _relLocRefPointCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _relLocRefPointCode = value.Substring(0, 6);
                }
                else
                {
                    _relLocRefPointCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _relLocRefPointSupplCode = string.Empty;
		/// <summary>
		/// Field 33, at offset 325 with width 6.
		/// </summary>
		public string RelLocRefPointSupplCode
		{
			get
            {
                return _relLocRefPointSupplCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _relLocRefPointSupplCode = value.Substring(0, 6);
                }
                else
                {
                    _relLocRefPointSupplCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _nearestLandmarkName = string.Empty;
		/// <summary>
		/// Field 34, at offset 331 with width 45.
		/// </summary>
		public string NearestLandmarkName
		{
			get
            {
                return _nearestLandmarkName;
			}
			set
			{
                if (value.Length > 45)
                {
                    _nearestLandmarkName = value.Substring(0, 45);
                }
                else
                {
                    _nearestLandmarkName = GetAutoTrimmedField(value, 45);
                }
			}
		}

        private string _nearestMileMarker = string.Empty;
		/// <summary>
		/// Field 35, at offset 376 with width 12.
		/// </summary>
		public string NearestMileMarker
		{
			get
            {
                return _nearestMileMarker;
			}
			set
			{
                if (value.Length > 12)
                {
                    _nearestMileMarker = value.Substring(0, 12);
                }
                else
                {
                    _nearestMileMarker = GetAutoTrimmedField(value, 12);
                }
			}
		}

        private string _nearestNode = string.Empty;
		/// <summary>
		/// Field 36, at offset 388 with width 10.
		/// </summary>
		public string NearestNode
		{
			get
            {
                return _nearestNode;
			}
			set
			{
                if (value.Length > 10)
                {
                    _nearestNode = value.Substring(0, 10);
                }
                else
                {
                    _nearestNode = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _betweenNode1 = string.Empty;
		/// <summary>
		/// Field 37, at offset 398 with width 10.
		/// </summary>
		public string BetweenNode1
		{
			get
            {
                return _betweenNode1;
			}
			set
			{
                if (value.Length > 10)
                {
                    _betweenNode1 = value.Substring(0, 10);
                }
                else
                {
                    _betweenNode1 = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _betweenNode2 = string.Empty;
		/// <summary>
		/// Field 38, at offset 408 with width 10.
		/// </summary>
		public string BetweenNode2
		{
			get
            {
                return _betweenNode2;
			}
			set
			{
                if (value.Length > 10)
                {
                    _betweenNode2 = value.Substring(0, 10);
                }
                else
                {
                    _betweenNode2 = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _roadwayRailwayCrossingID = string.Empty;
		/// <summary>
		/// Field 39, at offset 418 with width 10.
		/// </summary>
		public string RoadwayRailwayCrossingID
		{
			get
            {
                return _roadwayRailwayCrossingID;
			}
			set
			{
                if (value.Length > 10)
                {
                    _roadwayRailwayCrossingID = value.Substring(0, 10);
                }
                else
                {
                    _roadwayRailwayCrossingID = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _bridgeStructureID = string.Empty;
		/// <summary>
		/// Field 40, at offset 428 with width 10.
		/// </summary>
		public string BridgeStructureID
		{
			get
            {
                return _bridgeStructureID;
			}
			set
			{
                if (value.Length > 10)
                {
                    _bridgeStructureID = value.Substring(0, 10);
                }
                else
                {
                    _bridgeStructureID = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _latitude = string.Empty;
		/// <summary>
		/// Field 41, at offset 438 with width 20. It is kept as text, so digits beyond 20
		/// characters are cut, not rounded.
		/// </summary>
		public string Latitude
		{
			get
            {
                return _latitude;
			}
			set
			{
                if (value.Length > 20)
                {
                    _latitude = value.Substring(0, 20);
                }
                else
                {
                    _latitude = GetAutoTrimmedField(value, 20);
                }
			}
		}

        private string _longitude = string.Empty;
		/// <summary>
		/// Field 42, at offset 458 with width 20. Cutting works the same way as for Latitude.
		/// </summary>
		public string Longitude
		{
			get
            {
                return _longitude;
			}
			set
			{
                if (value.Length > 20)
                {
                    _longitude = value.Substring(0, 20);
                }
                else
                {
                    _longitude = GetAutoTrimmedField(value, 20);
                }
			}
		}

        private string _areaBoundaryType = string.Empty;
		/// <summary>
		/// Field 43, at offset 478 with width 10.
		/// </summary>
		public string AreaBoundaryType
		{
			get
            {
                return _areaBoundaryType;
			}
			set
			{
                if (value.Length > 10)
                {
                    _areaBoundaryType = value.Substring(0, 10);
                }
                else
                {
                    _areaBoundaryType = GetAutoTrimmedField(value, 10);
                }
			}
		}

        private string _areaRadiusLengthMeasure = string.Empty;
		/// <summary>
		/// Field 44, at offset 488 with width 6.
		/// </summary>
		public string AreaRadiusLengthMeasure
		{
			get
            {
                return _areaRadiusLengthMeasure;
			}
			set
			{
                if (value.Length > 6)
                {
                    _areaRadiusLengthMeasure = value.Substring(0, 6);
                }
                else
                {
                    _areaRadiusLengthMeasure = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _zone = string.Empty;
		/// <summary>
		/// Field 45, at offset 494 with width 6.
		/// </summary>
		public string Zone
		{
			get
            {
                return _zone;
			}
			set
			{
                if (value.Length > 6)
                {
                    _zone = value.Substring(0, 6);
                }
                else
                {
                    _zone = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _locationTypeCode = string.Empty;
		/// <summary>
		/// Field 46, at offset 500 with width 6.
		/// </summary>
		public string LocationTypeCode
		{
			get
            {
                return _locationTypeCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _locationTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _locationTypeCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _ruralOrUrbanCode = string.Empty;
		/// <summary>
		/// Field 47, at offset 506 with width 1.
		/// </summary>
		public string RuralOrUrbanCode
		{
			get
            {
                return _ruralOrUrbanCode;
			}
			set
			{
                if (value.Length > 1)
                {
                    _ruralOrUrbanCode = value.Substring(0, 1);
                }
                else
                {
                    _ruralOrUrbanCode = GetAutoTrimmedField(value, 1);
                }
			}
		}

        private string _cityVillageOrTownshipCode = string.Empty;
		/// <summary>
		/// Field 48, at offset 507 with width 6.
		/// </summary>
		public string CityVillageOrTownshipCode
		{
			get
            {
                return _cityVillageOrTownshipCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _cityVillageOrTownshipCode = value.Substring(0, 6);
                }
                else
                {
                    _cityVillageOrTownshipCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _fIPSPlaceCode = string.Empty;
		/// <summary>
		/// Field 49, at offset 513 with width 6.
		/// </summary>
		public string FIPSPlaceCode
		{
			get
            {
                return _fIPSPlaceCode;
			}
			set
			{
                if (value.Length > 6)
                {
                    _fIPSPlaceCode = value.Substring(0, 6);
                }
                else
                {
                    _fIPSPlaceCode = GetAutoTrimmedField(value, 6);
                }
			}
		}

        private string _areaBndCoordLstInVarPorYN = string.Empty;
		/// <summary>
		/// Field 50, at offset 519 with width 1.
		/// </summary>
		public string AreaBndCoordLstInVarPorYN
		{
			get
            {
                return _areaBndCoordLstInVarPorYN;
			}
			set
			{
                if (value.Length > 1)
                {
                    _areaBndCoordLstInVarPorYN = value.Substring(0, 1);
                }
                else
                {
                    _areaBndCoordLstInVarPorYN = GetAutoTrimmedField(value, 1);
                }
			}
		}

        private string _withinCityCode = string.Empty;
		/// <summary>
		/// Field 51, at offset 520 with width 2.
		/// </summary>
		public string WithinCityCode
		{
			get
            {
                return _withinCityCode;
			}
			set
			{
                if (value.Length > 2)
                {
                    _withinCityCode = value.Substring(0, 2);
                }
                else
                {
                    _withinCityCode = GetAutoTrimmedField(value, 2);
                }
			}
		}

        private string _filler = string.Empty;
		/// <summary>
		/// Field 52, at offset 522 with width 137. It is the last fixed field, and it ends exactly
		/// at the 659-character fixed length.
		/// </summary>
		public string Filler
		{
			get
            {
                return _filler;
			}
			set
			{
                if (value.Length > 137)
                {
                    _filler = value.Substring(0, 137);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 137);
                }
			}
		}

        private string _varPortion = string.Empty;
		/// <summary>
		/// Field 53, starting at offset 659. Unlike the other fields, the setter stores the value
		/// exactly as given: no cutting, padding or trimming, and null is accepted. AutoTrimFields
		/// therefore never changes it.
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
        /// Holds the input being parsed. It is set by PrepGetField and read by each GetField call.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// A 1-based read position in _recordToSplit, where -1 means the input is used up. While it
        /// is 0 or -1, GetField returns empty strings, so PrepGetField must run first.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Collects the fields while the tRecBuffer getter builds the output. It is reset by
        /// PrepAddToRecord.
        /// </summary>
        private string _recordToBuild = string.Empty;

        private bool _disposed = false;
        /// <summary>
        /// False by default, so new values are padded to their column width unless AutoTrimFields
        /// is switched on.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// All fields start as unpadded empty strings. Reading tRecBuffer at this point yields 659
        /// spaces.
        /// </summary>
        public CrLoc()
		{
		}

        /// <summary>
        /// Runs the shared disposal step and tells the garbage collector that finalization is not
        /// needed for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened, and the disposing argument is not consulted. A
        /// second call finds the flag set and does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        
		/// <summary>
		/// Maps a field number to its property name and returns an empty string outside 0 to 53.
		/// tRecBuffer relies on the name "VarPortion" to tell the variable tail from fixed columns.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
					case 0:
						return "CaseNum";
					case 1:
						return "ObjectGUID";
					case 2:
						return "LocationReferenceType";
					case 3:
						return "RelativeLocationYN";
					case 4:
						return "OrderIndex";
					case 5:
						return "ObjectGuidType";
					case 6:
						return "LocationID";
					case 7:
						return "Jur";
					case 8:
						return "City";
					case 9:
						return "State";
					case 10:
						return "Zip";
					case 11:
						return "CountyCode";
					case 12:
						return "CountyName";
					case 13:
						return "SiteNum";
					case 14:
						return "LocationName";
					case 15:
						return "IntersectionTypeCode";
					case 16:
						return "OnRampYN";
					case 17:
						return "StreetNum";
					case 18:
						return "StreetPreDir";
					case 19:
						return "StreetName";
					case 20:
						return "StreetSuf";
					case 21:
						return "StreetPostDir";
					case 22:
						return "StreetExtension";
					case 23:
						return "StreetApt";
					case 24:
						return "HighwayID";
					case 25:
						return "HighwayDirectionCode";
					case 26:
						return "HighwayExitNumberID";
					case 27:
						return "StreetTotalLanesQuantity";
					case 28:
						return "StreetTrafficwayDescCode";
					case 29:
						return "RelLocDistance";
					case 30:
						return "RelLocDistanceMeasure";
					case 31:
						return "RelLocDirection";
					case 32:
						return "RelLocRefPointCode";
					case 33:
						return "RelLocRefPointSupplCode";
					case 34:
						return "NearestLandmarkName";
					case 35:
						return "NearestMileMarker";
					case 36:
						return "NearestNode";
					case 37:
						return "BetweenNode1";
					case 38:
						return "BetweenNode2";
					case 39:
						return "RoadwayRailwayCrossingID";
					case 40:
						return "BridgeStructureID";
					case 41:
						return "Latitude";
					case 42:
						return "Longitude";
					case 43:
						return "AreaBoundaryType";
					case 44:
						return "AreaRadiusLengthMeasure";
					case 45:
						return "Zone";
					case 46:
						return "LocationTypeCode";
					case 47:
						return "RuralOrUrbanCode";
					case 48:
						return "CityVillageOrTownshipCode";
					case 49:
						return "FIPSPlaceCode";
					case 50:
						return "AreaBndCoordLstInVarPorYN";
					case 51:
						return "WithinCityCode";
					case 52:
						return "Filler";
					case 53:
						return "VarPortion";
			}

			return string.Empty;
		}

		/// <summary>
		/// The reverse of tFieldName, using an exact, case-sensitive match. Any other name gives
		/// -1, which tSetFieldValue ignores and tGetFieldValue answers with an empty string. So
		/// tGetFieldValue(tFieldByName("city")) returns "".
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CaseNum":
					return 0;
				case "ObjectGUID":
					return 1;
				case "LocationReferenceType":
					return 2;
				case "RelativeLocationYN":
					return 3;
				case "OrderIndex":
					return 4;
				case "ObjectGuidType":
					return 5;
				case "LocationID":
					return 6;
				case "Jur":
					return 7;
				case "City":
					return 8;
				case "State":
					return 9;
				case "Zip":
					return 10;
				case "CountyCode":
					return 11;
				case "CountyName":
					return 12;
				case "SiteNum":
					return 13;
				case "LocationName":
					return 14;
				case "IntersectionTypeCode":
					return 15;
				case "OnRampYN":
					return 16;
				case "StreetNum":
					return 17;
				case "StreetPreDir":
					return 18;
				case "StreetName":
					return 19;
				case "StreetSuf":
					return 20;
				case "StreetPostDir":
					return 21;
				case "StreetExtension":
					return 22;
				case "StreetApt":
					return 23;
				case "HighwayID":
					return 24;
				case "HighwayDirectionCode":
					return 25;
				case "HighwayExitNumberID":
					return 26;
				case "StreetTotalLanesQuantity":
					return 27;
				case "StreetTrafficwayDescCode":
					return 28;
				case "RelLocDistance":
					return 29;
				case "RelLocDistanceMeasure":
					return 30;
				case "RelLocDirection":
					return 31;
				case "RelLocRefPointCode":
					return 32;
				case "RelLocRefPointSupplCode":
					return 33;
				case "NearestLandmarkName":
					return 34;
				case "NearestMileMarker":
					return 35;
				case "NearestNode":
					return 36;
				case "BetweenNode1":
					return 37;
				case "BetweenNode2":
					return 38;
				case "RoadwayRailwayCrossingID":
					return 39;
				case "BridgeStructureID":
					return 40;
				case "Latitude":
					return 41;
				case "Longitude":
					return 42;
				case "AreaBoundaryType":
					return 43;
				case "AreaRadiusLengthMeasure":
					return 44;
				case "Zone":
					return 45;
				case "LocationTypeCode":
					return 46;
				case "RuralOrUrbanCode":
					return 47;
				case "CityVillageOrTownshipCode":
					return 48;
				case "FIPSPlaceCode":
					return 49;
				case "AreaBndCoordLstInVarPorYN":
					return 50;
				case "WithinCityCode":
					return 51;
				case "Filler":
					return 52;
				case "VarPortion":
					return 53;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based column offsets, where each equals the previous start plus the previous width.
		/// For example, field 2 starts at 52, which is 20 plus 32. Parsing itself uses a 1-based
		/// cursor, so offset 52 is cursor position 53. Unknown numbers return 0, the same as field
		/// 0.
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
						return 52;
					case 3:
						return 55;
					case 4:
						return 56;
					case 5:
						return 58;
					case 6:
						return 60;
					case 7:
						return 92;
					case 8:
						return 95;
					case 9:
						return 120;
					case 10:
						return 122;
					case 11:
						return 132;
					case 12:
						return 139;
					case 13:
						return 164;
					case 14:
						return 174;
					case 15:
						return 219;
					case 16:
						return 225;
					case 17:
						return 226;
					case 18:
						return 232;
					case 19:
						return 238;
					case 20:
						return 263;
					case 21:
						return 267;
					case 22:
						return 273;
					case 23:
						return 279;
					case 24:
						return 285;
					case 25:
						return 292;
					case 26:
						return 293;
					case 27:
						return 300;
					case 28:
						return 302;
					case 29:
						return 308;
					case 30:
						return 314;
					case 31:
						return 316;
					case 32:
						return 319;
					case 33:
						return 325;
					case 34:
						return 331;
					case 35:
						return 376;
					case 36:
						return 388;
					case 37:
						return 398;
					case 38:
						return 408;
					case 39:
						return 418;
					case 40:
						return 428;
					case 41:
						return 438;
					case 42:
						return 458;
					case 43:
						return 478;
					case 44:
						return 488;
					case 45:
						return 494;
					case 46:
						return 500;
					case 47:
						return 506;
					case 48:
						return 507;
					case 49:
						return 513;
					case 50:
						return 519;
					case 51:
						return 520;
					case 52:
						return 522;
					case 53:
						return 659;
			}

			return 0;
		}

		/// <summary>
		/// Column widths. Fields 0 to 52 add up to 659, matching _fixedRecordLength, and must keep
		/// doing so if widths change. Unknown numbers return 0. tRecBuffer reads and writes
		/// VarPortion without using the value returned for field 53.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
					case 0:
						return 20;
					case 1:
						return 32;
					case 2:
						return 3;
					case 3:
						return 1;
					case 4:
						return 2;
					case 5:
						return 2;
					case 6:
						return 32;
					case 7:
						return 3;
					case 8:
						return 25;
					case 9:
						return 2;
					case 10:
						return 10;
					case 11:
						return 7;
					case 12:
						return 25;
					case 13:
						return 10;
					case 14:
						return 45;
					case 15:
						return 6;
					case 16:
						return 1;
					case 17:
						return 6;
					case 18:
						return 6;
					case 19:
						return 25;
					case 20:
						return 4;
					case 21:
						return 6;
					case 22:
						return 6;
					case 23:
						return 6;
					case 24:
						return 7;
					case 25:
						return 1;
					case 26:
						return 7;
					case 27:
						return 2;
					case 28:
						return 6;
					case 29:
						return 6;
					case 30:
						return 2;
					case 31:
						return 3;
					case 32:
						return 6;
					case 33:
						return 6;
					case 34:
						return 45;
					case 35:
						return 12;
					case 36:
						return 10;
					case 37:
						return 10;
					case 38:
						return 10;
					case 39:
						return 10;
					case 40:
						return 10;
					case 41:
						return 20;
					case 42:
						return 20;
					case 43:
						return 10;
					case 44:
						return 6;
					case 45:
						return 6;
					case 46:
						return 6;
					case 47:
						return 1;
					case 48:
						return 6;
					case 49:
						return 6;
					case 50:
						return 1;
					case 51:
						return 2;
					case 52:
						return 137;
					case 53:
						return 15725;
			}

			return 0;
		}

		/// <summary>
		/// Returns the value as stored, in the padded or trimmed form chosen by AutoTrimFields when
		/// it was set. Unknown numbers return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
					case 0:
						return this.CaseNum;
					case 1:
						return this.ObjectGUID;
					case 2:
						return this.LocationReferenceType;
					case 3:
						return this.RelativeLocationYN;
					case 4:
						return this.OrderIndex;
					case 5:
						return this.ObjectGuidType;
					case 6:
						return this.LocationID;
					case 7:
						return this.Jur;
					case 8:
						return this.City;
					case 9:
						return this.State;
					case 10:
						return this.Zip;
					case 11:
						return this.CountyCode;
					case 12:
						return this.CountyName;
					case 13:
						return this.SiteNum;
					case 14:
						return this.LocationName;
					case 15:
						return this.IntersectionTypeCode;
					case 16:
						return this.OnRampYN;
					case 17:
						return this.StreetNum;
					case 18:
						return this.StreetPreDir;
					case 19:
						return this.StreetName;
					case 20:
						return this.StreetSuf;
					case 21:
						return this.StreetPostDir;
					case 22:
						return this.StreetExtension;
					case 23:
						return this.StreetApt;
					case 24:
						return this.HighwayID;
					case 25:
						return this.HighwayDirectionCode;
					case 26:
						return this.HighwayExitNumberID;
					case 27:
						return this.StreetTotalLanesQuantity;
					case 28:
						return this.StreetTrafficwayDescCode;
					case 29:
						return this.RelLocDistance;
					case 30:
						return this.RelLocDistanceMeasure;
					case 31:
						return this.RelLocDirection;
					case 32:
						return this.RelLocRefPointCode;
					case 33:
						return this.RelLocRefPointSupplCode;
					case 34:
						return this.NearestLandmarkName;
					case 35:
						return this.NearestMileMarker;
					case 36:
						return this.NearestNode;
					case 37:
						return this.BetweenNode1;
					case 38:
						return this.BetweenNode2;
					case 39:
						return this.RoadwayRailwayCrossingID;
					case 40:
						return this.BridgeStructureID;
					case 41:
						return this.Latitude;
					case 42:
						return this.Longitude;
					case 43:
						return this.AreaBoundaryType;
					case 44:
						return this.AreaRadiusLengthMeasure;
					case 45:
						return this.Zone;
					case 46:
						return this.LocationTypeCode;
					case 47:
						return this.RuralOrUrbanCode;
					case 48:
						return this.CityVillageOrTownshipCode;
					case 49:
						return this.FIPSPlaceCode;
					case 50:
						return this.AreaBndCoordLstInVarPorYN;
					case 51:
						return this.WithinCityCode;
					case 52:
						return this.Filler;
					case 53:
						return this.VarPortion;
			}

			return string.Empty;
		}

		/// <summary>
		/// Assigns through the named properties, so cutting, padding and trimming apply just as
		/// with direct property sets. Numbers that match no case leave the record unchanged.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
					case 0:
						this.CaseNum = fieldValue;
                        break;
					case 1:
						this.ObjectGUID = fieldValue;
                        break;
					case 2:
						this.LocationReferenceType = fieldValue;
                        break;
					case 3:
						this.RelativeLocationYN = fieldValue;
                        break;
					case 4:
						this.OrderIndex = fieldValue;
                        break;
					case 5:
						this.ObjectGuidType = fieldValue;
                        break;
					case 6:
						this.LocationID = fieldValue;
                        break;
					case 7:
						this.Jur = fieldValue;
                        break;
					case 8:
						this.City = fieldValue;
                        break;
					case 9:
						this.State = fieldValue;
                        break;
					case 10:
						this.Zip = fieldValue;
                        break;
					case 11:
						this.CountyCode = fieldValue;
                        break;
					case 12:
						this.CountyName = fieldValue;
                        break;
					case 13:
						this.SiteNum = fieldValue;
                        break;
					case 14:
						this.LocationName = fieldValue;
                        break;
					case 15:
						this.IntersectionTypeCode = fieldValue;
                        break;
					case 16:
						this.OnRampYN = fieldValue;
                        break;
					case 17:
						this.StreetNum = fieldValue;
                        break;
					case 18:
						this.StreetPreDir = fieldValue;
                        break;
					case 19:
						this.StreetName = fieldValue;
                        break;
					case 20:
						this.StreetSuf = fieldValue;
                        break;
					case 21:
						this.StreetPostDir = fieldValue;
                        break;
					case 22:
						this.StreetExtension = fieldValue;
                        break;
					case 23:
						this.StreetApt = fieldValue;
                        break;
					case 24:
						this.HighwayID = fieldValue;
                        break;
					case 25:
						this.HighwayDirectionCode = fieldValue;
                        break;
					case 26:
						this.HighwayExitNumberID = fieldValue;
                        break;
					case 27:
						this.StreetTotalLanesQuantity = fieldValue;
                        break;
					case 28:
						this.StreetTrafficwayDescCode = fieldValue;
                        break;
					case 29:
						this.RelLocDistance = fieldValue;
                        break;
					case 30:
						this.RelLocDistanceMeasure = fieldValue;
                        break;
					case 31:
						this.RelLocDirection = fieldValue;
                        break;
					case 32:
						this.RelLocRefPointCode = fieldValue;
                        break;
					case 33:
						this.RelLocRefPointSupplCode = fieldValue;
                        break;
					case 34:
						this.NearestLandmarkName = fieldValue;
                        break;
					case 35:
						this.NearestMileMarker = fieldValue;
                        break;
					case 36:
						this.NearestNode = fieldValue;
                        break;
					case 37:
						this.BetweenNode1 = fieldValue;
                        break;
					case 38:
						this.BetweenNode2 = fieldValue;
                        break;
					case 39:
						this.RoadwayRailwayCrossingID = fieldValue;
                        break;
					case 40:
						this.BridgeStructureID = fieldValue;
                        break;
					case 41:
						this.Latitude = fieldValue;
                        break;
					case 42:
						this.Longitude = fieldValue;
                        break;
					case 43:
						this.AreaBoundaryType = fieldValue;
                        break;
					case 44:
						this.AreaRadiusLengthMeasure = fieldValue;
                        break;
					case 45:
						this.Zone = fieldValue;
                        break;
					case 46:
						this.LocationTypeCode = fieldValue;
                        break;
					case 47:
						this.RuralOrUrbanCode = fieldValue;
                        break;
					case 48:
						this.CityVillageOrTownshipCode = fieldValue;
                        break;
					case 49:
						this.FIPSPlaceCode = fieldValue;
                        break;
					case 50:
						this.AreaBndCoordLstInVarPorYN = fieldValue;
                        break;
					case 51:
						this.WithinCityCode = fieldValue;
                        break;
					case 52:
						this.Filler = fieldValue;
                        break;
					case 53:
						this.VarPortion = fieldValue;
                        break;
			}
		}
		
		/// <summary>
		/// Sets each field to an empty string through its setter. With AutoTrimFields off, the
		/// fixed fields become spaces of their column width. With it on, they become empty.
		/// VarPortion always becomes empty.
		/// </summary>
		public void tClearRec()
		{
			for (short tempCount = 0; tempCount <= tFieldCount; tempCount++)
			{
                tSetFieldValue(tempCount, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies another record by reading its flat tRecBuffer text and parsing it into this
		/// instance. Values are therefore re-cut and padded or trimmed under this instance's
		/// AutoTrimFields, not the source's. Types are matched by simple name only. If a type from
		/// another namespace has the same name, reading the property through this type throws, and
		/// the catch clears the record.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty string clears the record. The first GetField call
						// fails on the empty input, every field is set to an empty value, and
						// VarPortion ends up empty.
						this.tRecBuffer = string.Empty;
					}					
				}
				else
				{
					// A null source also clears the record, through the same empty-string parse.
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure while reading or parsing the source leaves this record cleared, not
				// half copied.
				this.tRecBuffer = string.Empty;
			}
		}
		
        #region Helper Functions

        /// <summary>
        /// In auto-trim mode both ends are trimmed, so "  AB " becomes "AB" and leading spaces are
        /// lost. Otherwise "  AB " at width 6 is padded to "  AB  ". Values are never cut here,
        /// because the callers cut overlong values first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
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
        /// Must run before the AddToRecord calls, or the new record would be appended to the
        /// previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the text but never shortens it. tRecBuffer passes -1, so the text
        /// is appended exactly as it arrives, already padded by the caller.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
        /// The cursor starts at 1, not 0, because GetField subtracts one when calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of _recordToSplit and advances the cursor. A positive width takes
        /// exactly that many characters, while zero or a negative width takes the whole remainder
        /// and ends parsing. If the cursor is already 0 or -1, it returns empty. If the slice would
        /// run past the end, Substring throws, and the catch returns empty and marks the input as
        /// used up, so partial fields are never returned.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;
            
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Once the cursor moves past the last character, later calls return empty
                        // instead of failing. With a 20-character input, field 0 reads characters
                        // 1 to 20, the cursor becomes 21, and it is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            
            return returnValue;
        }

        /// <summary>
        /// Returns the built record at least smallestLength characters long. Padding followed by
        /// Substring gives exactly that length: a 600-character record becomes 659. A 700-character
        /// record, or any length when smallestLength is 0 or less, is returned unchanged and never
        /// cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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
    }
}
