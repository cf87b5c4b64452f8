using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region Table Definition

	//  Name               TYPE                  SIZE       -DEC       #   NULLS ?   Default
	//  --------------------------------------   ----       ----       --  -------   -------
	//  SSN                C                       11          0       0   NO
	//  Seq                C                        3          0       1   NO
	//  Year               C                        4          0       2   NO
	//  Make               C                        4          0       3   NO
	//  Style              C                        2          0       4   NO
	//  Model              C                       30          0       5   NO
	//  Color1             C                        3          0       6   NO
	//  Color2             C                        3          0       7   NO
	//  VIN                C                       17          0       8   NO
	//  RegState           C                        2          0       9   NO
	//  RegNum             C                       12          0       10  NO
	//  PlateType          C                       10          0       11  NO
	//  RegExpDate         C                        8          0       12  NO
	//  RegRevokedDate     C                        8          0       13  NO
	//  NIBRSPropertyCode  C                        2          0       14  NO
	//  HullSN             C                       20          0       15  NO
	//  CoastGuardDocNum   C                       10          0       16  NO
	//  OwnerAppliedNum    C                       20          0       17  NO
	//  BoatBrand          C                        4          0       18  NO
	//  BoatType           C                        3          0       19  NO
	//  HullMaterial       C                        2          0       20  NO
	//  HullShape          C                        2          0       21  NO
	//  EPD                C                        1          0       22  NO
	//  Propulsion         C                        2          0       23  NO
	//  BoatCategory       C                        2          0       24  NO
	//  BoatMake           C                        4          0       25  NO
	//  BoatLength         C                        4          0       26  NO
	//  EPDAmount          C                        4          0       27  NO
	//  ModifiedDate       C                        8          0       28  NO
	//  ModifiedTime       C                        4          0       29  NO
	//  ModifiedID         C                        7          0       30  NO
	//  CreatedDate        C                        8          0       31  NO
	//  CreatedTime        C                        4          0       32  NO
	//  CreatedID          C                        7          0       33  NO
	//  Filler             C                       23          0       34  NO

	#endregion Table Definition

    /// <summary>
    /// The Plate Object is used for buffered storage of a single instance of an ZALVERO Plate Table Record.
    /// Custom class properties are available to auto trim the empty space in fields on "Get" and to
    /// pad fields with empty space on "Set".  Standard properties are available to fetch the overall
    /// record as well as exposing the value of each individual field.
    /// </summary>
	[Serializable()]
	public class Nms3 : IDisposable,IZalveroCommonObject
	{
		private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// 258 is the sum of the 35 widths in tFieldLength and equals Filler's start 235 plus its
        /// width 23. Changing any width means changing this total, the start positions, the width
        /// table and the cap in the matching setter together, or every later field shifts.
        /// </summary>
        private readonly short _fixedRecordLength = 258;
        private readonly int _fieldCount = 35;
        private string _sSN = string.Empty;
        private string _seq = string.Empty;
        private string _year = string.Empty;
        private string _make = string.Empty;
        private string _style = string.Empty;
        private string _model = string.Empty;
        private string _color1 = string.Empty;
        private string _color2 = string.Empty;
        private string _vIN = string.Empty;
        private string _regState = string.Empty;
        private string _regNum = string.Empty;
        private string _plateType = string.Empty;
        private string _regExpDate = string.Empty;
        private string _regRevokedDate = string.Empty;
        private string _nIBRSPropertyCode = string.Empty;
        private string _hullSN = string.Empty;
        private string _coastGuardDocNum = string.Empty;
        private string _ownerAppliedNum = string.Empty;
        private string _boatBrand = string.Empty;
        private string _boatType = string.Empty;
        private string _hullMaterial = string.Empty;
        private string _hullShape = string.Empty;
        private string _ePD = string.Empty;
        private string _propulsion = string.Empty;
        private string _boatCategory = string.Empty;
        private string _boatMake = string.Empty;
        private string _boatLength = string.Empty;
        private string _ePDAmount = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reassigning the record to itself rebuilds the line with every field padded to
                // its width and then splits it again. Every stored value therefore passes through
                // its setter under the new setting: turning trimming on strips spaces, and turning
                // it off pads values back to full width. The flag must be set before this line for
                // that to take effect.
                tRecBuffer = tRecBuffer; //re-set record to "refresh" values with (potentially) new 'clean up' settings
            }
        }

        /// <summary>
        /// The actual number of fields in the object.
        /// </summary>
        /// <returns>[Integer]</returns>
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// A constant value that represents the fixed length of any record (i.e. the entire record) represented by the object.
        /// </summary>
        /// <returns>[Integer]</returns>
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// String that represents any entire record as defined by the fixed length of any record (i.e. the entire record)
        /// represented by the object.
        /// </summary>
        /// <returns>[String]</returns>
        public string tRecBuffer
        {
            get
            {
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++) {
					// tFieldName never returns "VarPortion", so only the first branch runs for
					// this layout.
					if (tFieldName(i) != "VarPortion") {
						// Each value is padded to its width before it is appended, so values
						// stored trimmed still land in their own columns. AddToRecord gets -1 so
						// it adds no padding of its own.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				
				// Setters cap every value at its width, so the built line is exactly 258
				// characters here and GetRecord only pads.
				return GetRecord(tFixedRecLen);
            }
            set
            {
				// Fields are read in index order, each taking the next tFieldLength characters.
				// tFieldStartPosition is not consulted, so the widths alone decide where each
				// field begins. A line shorter than 258 fails at the field that runs past its end,
				// and that field and every one after it become empty rather than partly filled.
				// For example, a 250-character line fills fields 0 to 33 and leaves Filler empty.
				// Characters past 258 are ignored, and an empty or null line clears every field.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount-1; i++) {
					if (tFieldName(i) != "VarPortion") {
						// Each piece passes through the property setter, so the current
						// AutoTrimFields setting applies. With trimming off, an emptied field is
						// stored as spaces of its width.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
            }
        }
		
		public string SSN 
		{
			get {return _sSN; }
			set {
				// Values up to the width go through GetAutoTrimmedField. Longer values are cut to
				// the width and stored as cut, without trimming, even when AutoTrimFields is on.
				// For example, with trimming on, Style set to " AB " is stored as " A". A null
				// value throws at the Length check. Every setter below follows this pattern with
				// its own width, which must match tFieldLength or the built record loses its
				// column alignment.
				if (value.Length <= 11) {
					_sSN = GetAutoTrimmedField(value, 11);
				} else {
					_sSN = value.Substring(0, 11);
				}
			}
		}
		
		public string Seq 
		{
			get {return _seq; }
			set {
				if (value.Length <= 3) {
					_seq = GetAutoTrimmedField(value, 3);
				} else {
					_seq = value.Substring(0, 3);
				}
			}
		}
		
		public string Year 
		{
			get {return _year; }
			set {
				if (value.Length <= 4) {
					_year = GetAutoTrimmedField(value, 4);
				} else {
					_year = value.Substring(0, 4);
				}
			}
		}
		
		public string Make 
		{
			get {return _make; }
			set {
				if (value.Length <= 4) {
					_make = GetAutoTrimmedField(value, 4);
				} else {
					_make = value.Substring(0, 4);
				}
			}
		}
		
		public string Style 
		{
			get {return _style; }
			set {
				if (value.Length <= 2) {
					_style = GetAutoTrimmedField(value, 2);
				} else {
					_style = value.Substring(0, 2);
				}
			}
		}
		
		public string Model 
		{
			get {return _model; }
			set {
				if (value.Length <= 30) {
					_model = GetAutoTrimmedField(value, 30);
				} else {
					_model = value.Substring(0, 30);
				}
			}
		}
		
		public string Color1 
		{
			get {return _color1; }
			set {
				if (value.Length <= 3) {
					_color1 = GetAutoTrimmedField(value, 3);
				} else {
					_color1 = value.Substring(0, 3);
				}
			}
		}
		
		public string Color2 
		{
			get {return _color2; }
			set {
				if (value.Length <= 3) {
					_color2 = GetAutoTrimmedField(value, 3);
				} else {
					_color2 = value.Substring(0, 3);
				}
			}
		}
		
		public string VIN 
		{
			get {return _vIN; }
			set {
				if (value.Length <= 17) {
					_vIN = GetAutoTrimmedField(value, 17);
				} else {
					_vIN = value.Substring(0, 17);
				}
			}
		}
		
		public string RegState 
		{
			get {return _regState; }
			set {
				if (value.Length <= 2) {
					_regState = GetAutoTrimmedField(value, 2);
				} else {
					_regState = value.Substring(0, 2);
				}
			}
		}
		
		public string RegNum 
		{
			get {return _regNum; }
			set {
				if (value.Length <= 12) {
					_regNum = GetAutoTrimmedField(value, 12);
				} else {
					_regNum = value.Substring(0, 12);
				}
			}
		}
		
		public string PlateType 
		{
			get {return _plateType; }
			set {
				if (value.Length <= 10) {
					_plateType = GetAutoTrimmedField(value, 10);
				} else {
					_plateType = value.Substring(0, 10);
				}
			}
		}
		
		public string RegExpDate 
		{
			get {return _regExpDate; }
			set {
				if (value.Length <= 8) {
					_regExpDate = GetAutoTrimmedField(value, 8);
				} else {
					_regExpDate = value.Substring(0, 8);
				}
			}
		}
		
		public string RegRevokedDate 
		{
			get {return _regRevokedDate; }
			set {
				if (value.Length <= 8) {
					_regRevokedDate = GetAutoTrimmedField(value, 8);
				} else {
					_regRevokedDate = value.Substring(0, 8);
				}
			}
		}
		
		public string NIBRSPropertyCode 
		{
			get {return _nIBRSPropertyCode; }
			set {
				if (value.Length <= 2) {
					_nIBRSPropertyCode = GetAutoTrimmedField(value, 2);
				} else {
					_nIBRSPropertyCode = value.Substring(0, 2);
				}
			}
		}
		
		public string HullSN 
		{
			get {return _hullSN; }
			set {
				if (value.Length <= 20) {
					_hullSN = GetAutoTrimmedField(value, 20);
				} else {
					_hullSN = value.Substring(0, 20);
				}
			}
		}
		
		public string CoastGuardDocNum 
		{
			get {return _coastGuardDocNum; }
			set {
				if (value.Length <= 10) {
					_coastGuardDocNum = GetAutoTrimmedField(value, 10);
				} else {
					_coastGuardDocNum = value.Substring(0, 10);
				}
			}
		}
		
		public string OwnerAppliedNum 
		{
			get {return _ownerAppliedNum; }
			set {
				if (value.Length <= 20) {
					_ownerAppliedNum = GetAutoTrimmedField(value, 20);
				} else {
					_ownerAppliedNum = value.Substring(0, 20);
				}
			}
		}
		
		public string BoatBrand 
		{
			get {return _boatBrand; }
			set {
				if (value.Length <= 4) {
					_boatBrand = GetAutoTrimmedField(value, 4);
				} else {
					_boatBrand = value.Substring(0, 4);
				}
			}
		}
		
		public string BoatType 
		{
			get {return _boatType; }
			set {
				if (value.Length <= 3) {
					_boatType = GetAutoTrimmedField(value, 3);
				} else {
					_boatType = value.Substring(0, 3);
				}
			}
		}
		
		public string HullMaterial 
		{
			get {return _hullMaterial; }
			set {
				if (value.Length <= 2) {
					_hullMaterial = GetAutoTrimmedField(value, 2);
				} else {
					_hullMaterial = value.Substring(0, 2);
				}
			}
		}
		
		public string HullShape 
		{
			get {return _hullShape; }
			set {
				if (value.Length <= 2) {
					_hullShape = GetAutoTrimmedField(value, 2);
				} else {
					_hullShape = value.Substring(0, 2);
				}
			}
		}
		
		public string EPD 
		{
			get {return _ePD; }
			set {
				if (value.Length <= 1) {
					_ePD = GetAutoTrimmedField(value, 1);
				} else {
					_ePD = value.Substring(0, 1);
				}
			}
		}
		
		public string Propulsion 
		{
			get {return _propulsion; }
			set {
				if (value.Length <= 2) {
					_propulsion = GetAutoTrimmedField(value, 2);
				} else {
					_propulsion = value.Substring(0, 2);
				}
			}
		}
		
		public string BoatCategory 
		{
			get {return _boatCategory; }
			set {
				if (value.Length <= 2) {
					_boatCategory = GetAutoTrimmedField(value, 2);
				} else {
					_boatCategory = value.Substring(0, 2);
				}
			}
		}
		
		public string BoatMake 
		{
			get {return _boatMake; }
			set {
				if (value.Length <= 4) {
					_boatMake = GetAutoTrimmedField(value, 4);
				} else {
					_boatMake = value.Substring(0, 4);
				}
			}
		}
		
		public string BoatLength 
		{
			get {return _boatLength; }
			set {
				if (value.Length <= 4) {
					_boatLength = GetAutoTrimmedField(value, 4);
				} else {
					_boatLength = value.Substring(0, 4);
				}
			}
		}
		
		public string EPDAmount 
		{
			get {return _ePDAmount; }
			set {
				if (value.Length <= 4) {
					_ePDAmount = GetAutoTrimmedField(value, 4);
				} else {
					_ePDAmount = value.Substring(0, 4);
				}
			}
		}
		
		public string ModifiedDate 
		{
			get {return _modifiedDate; }
			set {
				if (value.Length <= 8) {
					_modifiedDate = GetAutoTrimmedField(value, 8);
				} else {
					_modifiedDate = value.Substring(0, 8);
				}
			}
		}
		
		public string ModifiedTime 
		{
			get {return _modifiedTime; }
			set {
				if (value.Length <= 4) {
					_modifiedTime = GetAutoTrimmedField(value, 4);
				} else {
					_modifiedTime = value.Substring(0, 4);
				}
			}
		}
		
		public string ModifiedID 
		{
			get {return _modifiedID; }
			set {
				if (value.Length <= 7) {
					_modifiedID = GetAutoTrimmedField(value, 7);
				} else {
					_modifiedID = value.Substring(0, 7);
				}
			}
		}
		
		public string CreatedDate 
		{
			get {return _createdDate; }
			set {
				if (value.Length <= 8) {
					_createdDate = GetAutoTrimmedField(value, 8);
				} else {
					_createdDate = value.Substring(0, 8);
				}
			}
		}
		
		public string CreatedTime 
		{
			get {return _createdTime; }
			set {
				if (value.Length <= 4) {
					_createdTime = GetAutoTrimmedField(value, 4);
				} else {
					_createdTime = value.Substring(0, 4);
				}
			}
		}
		
		public string CreatedID 
		{
			get {return _createdID; }
			set {
				if (value.Length <= 7) {
					_createdID = GetAutoTrimmedField(value, 7);
				} else {
					_createdID = value.Substring(0, 7);
				}
			}
		}
		
		public string Filler 
		{
			get {return _filler; }
			set {
				if (value.Length <= 23) {
					_filler = GetAutoTrimmedField(value, 23);
				} else {
					_filler = value.Substring(0, 23);
				}
			}
		}
		
		
        #region "Automatically added by Table Layout Converter from DBASE to C# model"

			/// <summary>
			/// Constructor for the "Nms3" class.
			/// </summary>
			public Nms3()
			{
			}

			/// <summary>
			///     The IDisposable pattern implies
			///     that the consumer of an object is responsible for calling Dispose when
			///     the object is no longer needed.  The garbage collector will
			///     clean up any memory that's been allocated, but unmanaged resources need to be
			///     explicitly released, and on some managed objects Dispose needs to be called for
			///     the object to be usable again.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			private void Dispose(bool disposing)
			{
				// Only marks the instance as disposed, and a second call does nothing more. The
				// fields are all strings and flags, so there is nothing else to release.
				if (!_disposed)
				{
					_disposed = true;
				}
			}

			/// <summary>
			/// Get the name of the field-column in this table.
			/// </summary>
			/// <param name="fieldNumber">[integer] 0-based index of field </param>
			/// <returns>[String]</returns>
			public string tFieldName(short fieldNumber)
			{
				// Indexes outside 0 to 34 return an empty string.
				switch (fieldNumber)
				{
				case 0 :
					return "SSN";
				case 1 :
					return "Seq";
				case 2 :
					return "Year";
				case 3 :
					return "Make";
				case 4 :
					return "Style";
				case 5 :
					return "Model";
				case 6 :
					return "Color1";
				case 7 :
					return "Color2";
				case 8 :
					return "VIN";
				case 9 :
					return "RegState";
				case 10 :
					return "RegNum";
				case 11 :
					return "PlateType";
				case 12 :
					return "RegExpDate";
				case 13 :
					return "RegRevokedDate";
				case 14 :
					return "NIBRSPropertyCode";
				case 15 :
					return "HullSN";
				case 16 :
					return "CoastGuardDocNum";
				case 17 :
					return "OwnerAppliedNum";
				case 18 :
					return "BoatBrand";
				case 19 :
					return "BoatType";
				case 20 :
					return "HullMaterial";
				case 21 :
					return "HullShape";
				case 22 :
					return "EPD";
				case 23 :
					return "Propulsion";
				case 24 :
					return "BoatCategory";
				case 25 :
					return "BoatMake";
				case 26 :
					return "BoatLength";
				case 27 :
					return "EPDAmount";
				case 28 :
					return "ModifiedDate";
				case 29 :
					return "ModifiedTime";
				case 30 :
					return "ModifiedID";
				case 31 :
					return "CreatedDate";
				case 32 :
					return "CreatedTime";
				case 33 :
					return "CreatedID";
				case 34 :
					return "Filler";
				default :
					return string.Empty;
				}
			}

			/// <summary>
			/// Get the zero-based order of the field-column in this table given its name.
			/// </summary>
			/// <param name="fieldName">String name of the field </param>
			/// <returns>A zero-based index; [-1] if fieldName can't be found in the name table</returns>
			public Int16 tFieldByName(string fieldName)
			{
				// Matching is exact and case-sensitive, and an unknown name returns -1.
				switch (fieldName)
				{
				case "SSN" :
					return 0;
				case "Seq" :
					return 1;
				case "Year" :
					return 2;
				case "Make" :
					return 3;
				case "Style" :
					return 4;
				case "Model" :
					return 5;
				case "Color1" :
					return 6;
				case "Color2" :
					return 7;
				case "VIN" :
					return 8;
				case "RegState" :
					return 9;
				case "RegNum" :
					return 10;
				case "PlateType" :
					return 11;
				case "RegExpDate" :
					return 12;
				case "RegRevokedDate" :
					return 13;
				case "NIBRSPropertyCode" :
					return 14;
				case "HullSN" :
					return 15;
				case "CoastGuardDocNum" :
					return 16;
				case "OwnerAppliedNum" :
					return 17;
				case "BoatBrand" :
					return 18;
				case "BoatType" :
					return 19;
				case "HullMaterial" :
					return 20;
				case "HullShape" :
					return 21;
				case "EPD" :
					return 22;
				case "Propulsion" :
					return 23;
				case "BoatCategory" :
					return 24;
				case "BoatMake" :
					return 25;
				case "BoatLength" :
					return 26;
				case "EPDAmount" :
					return 27;
				case "ModifiedDate" :
					return 28;
				case "ModifiedTime" :
					return 29;
				case "ModifiedID" :
					return 30;
				case "CreatedDate" :
					return 31;
				case "CreatedTime" :
					return 32;
				case "CreatedID" :
					return 33;
				case "Filler" :
					return 34;
				default :
					return -1;
				}
			}

			/// <summary>
			/// Get the "red-book" starting position of the field within the overall record - 0-based
			/// </summary>
			/// <param name="fieldNumber">[integer] 0-based index of field </param>
			/// <returns>[Integer]</returns>
			public Int16 tFieldStartPosition(short fieldNumber)
			{
				// Each start is the previous start plus the previous width. For example, Seq
				// starts at 11 = 0 + 11, and Filler's 235 + 23 ends the record at 258. An index
				// outside 0 to 34 returns 0, the same as field 0, so callers must range-check
				// first.
				switch (fieldNumber)
				{
				case 0 :
					return 0;
				case 1 :
					return 11;
				case 2 :
					return 14;
				case 3 :
					return 18;
				case 4 :
					return 22;
				case 5 :
					return 24;
				case 6 :
					return 54;
				case 7 :
					return 57;
				case 8 :
					return 60;
				case 9 :
					return 77;
				case 10 :
					return 79;
				case 11 :
					return 91;
				case 12 :
					return 101;
				case 13 :
					return 109;
				case 14 :
					return 117;
				case 15 :
					return 119;
				case 16 :
					return 139;
				case 17 :
					return 149;
				case 18 :
					return 169;
				case 19 :
					return 173;
				case 20 :
					return 176;
				case 21 :
					return 178;
				case 22 :
					return 180;
				case 23 :
					return 181;
				case 24 :
					return 183;
				case 25 :
					return 185;
				case 26 :
					return 189;
				case 27 :
					return 193;
				case 28 :
					return 197;
				case 29 :
					return 205;
				case 30 :
					return 209;
				case 31 :
					return 216;
				case 32 :
					return 224;
				case 33 :
					return 228;
				case 34 :
					return 235;
				default :
					return 0;
				}
			}

			/// <summary>
			/// Get the "red-book" specified maximum length of the field
			/// </summary>
			/// <param name="fieldNumber">[integer] 0-based index of field </param>
			/// <returns>[Integer]</returns>
			public Int16 tFieldLength(short fieldNumber)
			{
				// These widths must equal the caps in the property setters. An index outside 0 to
				// 34 returns 0, which GetField would treat as "rest of the line".
				switch (fieldNumber)
				{
				case 0 :
					return 11;
				case 1 :
					return 3;
				case 2 :
					return 4;
				case 3 :
					return 4;
				case 4 :
					return 2;
				case 5 :
					return 30;
				case 6 :
					return 3;
				case 7 :
					return 3;
				case 8 :
					return 17;
				case 9 :
					return 2;
				case 10 :
					return 12;
				case 11 :
					return 10;
				case 12 :
					return 8;
				case 13 :
					return 8;
				case 14 :
					return 2;
				case 15 :
					return 20;
				case 16 :
					return 10;
				case 17 :
					return 20;
				case 18 :
					return 4;
				case 19 :
					return 3;
				case 20 :
					return 2;
				case 21 :
					return 2;
				case 22 :
					return 1;
				case 23 :
					return 2;
				case 24 :
					return 2;
				case 25 :
					return 4;
				case 26 :
					return 4;
				case 27 :
					return 4;
				case 28 :
					return 8;
				case 29 :
					return 4;
				case 30 :
					return 7;
				case 31 :
					return 8;
				case 32 :
					return 4;
				case 33 :
					return 7;
				case 34 :
					return 23;
				}
				return 0;
			}
			/// <summary>
			/// Get the specified field's current value in string format
			/// </summary>
			/// <param name="fieldNumber"> [integer] 0-based index of field </param>
			public string tGetFieldValue(short fieldNumber)
			{
				// Indexes outside 0 to 34 return an empty string rather than throwing.
				switch (fieldNumber)
				{
				case 0 :
					return this.SSN;
				case 1 :
					return this.Seq;
				case 2 :
					return this.Year;
				case 3 :
					return this.Make;
				case 4 :
					return this.Style;
				case 5 :
					return this.Model;
				case 6 :
					return this.Color1;
				case 7 :
					return this.Color2;
				case 8 :
					return this.VIN;
				case 9 :
					return this.RegState;
				case 10 :
					return this.RegNum;
				case 11 :
					return this.PlateType;
				case 12 :
					return this.RegExpDate;
				case 13 :
					return this.RegRevokedDate;
				case 14 :
					return this.NIBRSPropertyCode;
				case 15 :
					return this.HullSN;
				case 16 :
					return this.CoastGuardDocNum;
				case 17 :
					return this.OwnerAppliedNum;
				case 18 :
					return this.BoatBrand;
				case 19 :
					return this.BoatType;
				case 20 :
					return this.HullMaterial;
				case 21 :
					return this.HullShape;
				case 22 :
					return this.EPD;
				case 23 :
					return this.Propulsion;
				case 24 :
					return this.BoatCategory;
				case 25 :
					return this.BoatMake;
				case 26 :
					return this.BoatLength;
				case 27 :
					return this.EPDAmount;
				case 28 :
					return this.ModifiedDate;
				case 29 :
					return this.ModifiedTime;
				case 30 :
					return this.ModifiedID;
				case 31 :
					return this.CreatedDate;
				case 32 :
					return this.CreatedTime;
				case 33 :
					return this.CreatedID;
				case 34 :
					return this.Filler;
				default :
					return string.Empty;
				}
			}

			/// <summary>
			/// Set the specified field's current value in string format
			/// </summary>
			/// <param name="fieldNumber"> [integer] 0-based index of field </param>
			/// <param name="fieldValue"> [string] The field value to be set </param>
			public void tSetFieldValue(short fieldNumber, string fieldValue)
			{
				// An index outside 0 to 34 changes nothing, while a null value throws in the
				// setter it reaches.
				switch (fieldNumber)
				{
				case 0 :
					this.SSN = fieldValue;
					break;
				case 1 :
					this.Seq = fieldValue;
					break;
				case 2 :
					this.Year = fieldValue;
					break;
				case 3 :
					this.Make = fieldValue;
					break;
				case 4 :
					this.Style = fieldValue;
					break;
				case 5 :
					this.Model = fieldValue;
					break;
				case 6 :
					this.Color1 = fieldValue;
					break;
				case 7 :
					this.Color2 = fieldValue;
					break;
				case 8 :
					this.VIN = fieldValue;
					break;
				case 9 :
					this.RegState = fieldValue;
					break;
				case 10 :
					this.RegNum = fieldValue;
					break;
				case 11 :
					this.PlateType = fieldValue;
					break;
				case 12 :
					this.RegExpDate = fieldValue;
					break;
				case 13 :
					this.RegRevokedDate = fieldValue;
					break;
				case 14 :
					this.NIBRSPropertyCode = fieldValue;
					break;
				case 15 :
					this.HullSN = fieldValue;
					break;
				case 16 :
					this.CoastGuardDocNum = fieldValue;
					break;
				case 17 :
					this.OwnerAppliedNum = fieldValue;
					break;
				case 18 :
					this.BoatBrand = fieldValue;
					break;
				case 19 :
					this.BoatType = fieldValue;
					break;
				case 20 :
					this.HullMaterial = fieldValue;
					break;
				case 21 :
					this.HullShape = fieldValue;
					break;
				case 22 :
					this.EPD = fieldValue;
					break;
				case 23 :
					this.Propulsion = fieldValue;
					break;
				case 24 :
					this.BoatCategory = fieldValue;
					break;
				case 25 :
					this.BoatMake = fieldValue;
					break;
				case 26 :
					this.BoatLength = fieldValue;
					break;
				case 27 :
					this.EPDAmount = fieldValue;
					break;
				case 28 :
					this.ModifiedDate = fieldValue;
					break;
				case 29 :
					this.ModifiedTime = fieldValue;
					break;
				case 30 :
					this.ModifiedID = fieldValue;
					break;
				case 31 :
					this.CreatedDate = fieldValue;
					break;
				case 32 :
					this.CreatedTime = fieldValue;
					break;
				case 33 :
					this.CreatedID = fieldValue;
					break;
				case 34 :
					this.Filler = fieldValue;
					break;
				}
			}

			/// <summary>
			/// Zero-out (empty-out) All fields of the current table instance.
			/// </summary>
			public void tClearRec()
			{
				// With AutoTrimFields off, each field ends up as spaces of its width rather than
				// empty. With it on, each field is an empty string. The built record is 258 spaces
				// either way.
				for (short fieldIndex = 0; fieldIndex <= this.tFieldCount-1; fieldIndex++)
				{
					this.tSetFieldValue(fieldIndex, string.Empty);
				}
			}

			/// <summary>
			/// Make this instance storage "exactly like" sourceRecRef, which is assumed to be of the same object
			/// Type as this instance, though no testing is conducted to support this!
			/// </summary>
			/// <param name="sourceRecObj"> [ByRef object] This is the underlying object behind this instance, passed in directly by
			/// reference so you can peek at its internal structures. </param>
			public void tClone(object sourceRecObj)
			{
				try
				{
					// Only the simple type name is compared, so a same-named class from another
					// namespace passes this test. Reading this type's property from it then throws
					// and is caught below, which clears this record. The copy goes through the
					// record text, so this instance's AutoTrimFields setting applies to the copied
					// values, not the source's.
					if (sourceRecObj != null && (sourceRecObj.GetType().Name == GetType().Name))
					{
							tRecBuffer = 
								(System.String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				catch
				{
					// Any failure, including a source whose tRecBuffer getter throws, leaves this
					// record as if an empty line had been loaded.
					tRecBuffer = string.Empty;
				}
			}
			
			private string GetAutoTrimmedField(string fieldValue, short fieldLength)   // for "setting" purposes, through custom properties
			{
				// Only called with values no longer than fieldLength, so padding yields exactly
				// the width. Trimming removes spaces from both ends, so " AB " becomes "AB".
				if (_autoTrimFields) {
					return fieldValue.Trim();
				} else {
					return fieldValue.PadRight(fieldLength);
				}
			}
			
			private void PrepAddToRecord()   // Use the next few functions to build a record with a number of consecutive, successive AddToRecord() operations.
			{
				// Must run before the first AddToRecord, or the new line is appended to the
				// previous one.
				_recordToBuild = string.Empty;
			}
			
			/// <summary>
			/// A fieldLength of zero or less appends the text unchanged.
			/// </summary>
			private void AddToRecord(string field, short fieldLength)   // Insert a new field, padding it (to the right) to the size indicated.
			{
				if (fieldLength > 0) { 
					_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
				} else {
					_recordToBuild = _recordToBuild + field;
				}
			}
			
			private void PrepGetField(string entireRecord)   // Basic setup for getting a record field by field.
			{
				_recordToSplit = entireRecord;
				// The position is 1-based, and -1 marks the end of the supplied line; every later
				// call then returns an empty string.
				_nextStartField = 1;
			}
			
			private string GetField(short fieldLength)   // Get the next field within the "bigger" supplied record
			{
				string retVal = string.Empty;

                try {
					if (_nextStartField > 0) {
						// A length of zero or less takes everything left and ends the scan.
						// tRecBuffer reaches this only for a field named VarPortion, since
						// tFieldLength returns a positive width for indexes 0 to 34.
						if (fieldLength > 0) {
							// Substring throws when the field runs past the end of the line, so a
							// partly present field is dropped, not shortened.
							retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
							_nextStartField = (short)(_nextStartField + fieldLength);
							// Reaching exactly the end also ends the scan. For example, after
							// Filler on a 258-character line the position is 259.
							if (_nextStartField > _recordToSplit.Length) {
								_nextStartField = -1;
							}
						} else {
							retVal = _recordToSplit.Substring(_nextStartField - 1);
							_nextStartField = -1; // end of supplied record
						}
					}
            	}
				catch
				{
					// A null line also lands here, on the first read.
					_nextStartField = -1;
					return string.Empty;
				}
                return retVal;
			}
			
			private string GetRecord(short smallestLength)   // Get the record as padded to at least the given length.
			{
				string retRecord = string.Empty;

				// The result is padded to the given length. A longer record is returned whole and
				// never cut, and the Substring keeps exactly smallestLength characters after
				// padding.
				if (_recordToBuild.Length < smallestLength) {
					if (smallestLength > 0) {
						retRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
					} else {
						retRecord = _recordToBuild;
					}
				} else {
					retRecord = _recordToBuild;
				}
				return retRecord;
			}
		#endregion "Automatically added by Table Layout Converter from DBASE to C# model"

    }
}
