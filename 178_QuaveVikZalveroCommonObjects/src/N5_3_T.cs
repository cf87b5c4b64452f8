/*
 * Holds one fixed-width record of 41 text fields and converts it to and from a single
 * 421-character string. Each field property cuts an incoming value to its column width, then trims
 * it or pads it to that width, depending on AutoTrimFields. The numbered accessors map field
 * numbers 0 to 40 onto those properties. tRecBuffer walks them in order: its getter pads each
 * value and joins them, and its setter slices a string left to right and feeds each slice back
 * through the setters. The private helpers keep a build buffer and a parse cursor on the instance,
 * so a build or parse in progress shares that state with any other on the same object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class N5_3_T : IDisposable, IZalveroCommonObject
	{
		#region "Properties and Instance Data"

			/// <summary>
			/// Decides how shorter values are stored: trimmed when true, right-padded to the column
			/// width when false. Values longer than the width are truncated either way.
			/// </summary>
			public bool AutoTrimFields
			{
				get {return _autoTrimFields;}
				set
				{
					_autoTrimFields = value;
					// Round-trips the record so the new mode applies to values already held. The
					// getter pads every field to full width, and the setter re-assigns each slice
					// through its property, which now trims or pads. Without this, old values
					// would keep the previous mode's form.
					this.tRecBuffer = this.tRecBuffer;
				}
			}

			/// <summary>
			/// Must match the switch tables below, which cover field numbers 0 to 40. tRecBuffer,
			/// tClearRec and the parse loop all iterate up to this count.
			/// </summary>
			public int tFieldCount
			{
				get {return _fieldCount;}
			}

			public short tFixedRecLen
			{
				get {return _fixedRecordLength;}
			}

			/// <summary>
			/// Serializes and parses the whole record by walking fields 0..tFieldCount-1 in order.
			/// Because parsing is sequential, the field order and widths in tFieldLength define the
			/// layout, not tFieldStartPosition.
			/// </summary>
			public string tRecBuffer
			{
				get 
				{		
					string recordBuffer = string.Empty;
					// Resets the shared build buffer, so each read starts from an empty string
					// rather than appending to the last build.
					PrepAddToRecord();
					int fieldNbr;
					for (fieldNbr = 0; fieldNbr <= tFieldCount - 1; fieldNbr++)
						if (this.tFieldName((short)fieldNbr) != "VarPortion")
							this.AddToRecord(tGetFieldValue((short)fieldNbr).PadRight(tFieldLength((short)fieldNbr)), -1);
						else if (this.tFieldName((short)fieldNbr) == "VarPortion")
							this.AddToRecord(tGetFieldValue((short)fieldNbr), -1);
					// The widths sum to 421, so a record built from capped values is already 421
					// characters long. GetRecord pads it to 421 only if it comes out shorter. A
					// new object with all-empty fields yields 421 spaces.
					return GetRecord(this.tFixedRecLen);
				}
				set
				{
					// Points the cursor at the first character. Each GetField call then consumes
					// the next tFieldLength characters. Once the string runs out, the remaining
					// fields receive empty strings, which their setters pad or trim.
					PrepGetField(value);
					int fieldNbr;
					for (fieldNbr = 0; fieldNbr <= tFieldCount - 1; fieldNbr++)
						if (this.tFieldName((short)fieldNbr) != "VarPortion")
							this.tSetFieldValue((short)fieldNbr, this.GetField(tFieldLength((short)fieldNbr)));
						else if (this.tFieldName((short)fieldNbr) == "VarPortion")
							this.tSetFieldValue((short)fieldNbr, this.GetField(-1));
				}
			}

			public string DeptState
			{
				get
				{
					return _deptState;
				}

				set
				{
					// A null value throws here. Longer values keep their first two characters
					// without trimming, so "  ABC" stays "  " even with AutoTrimFields on. "A"
					// becomes "A " when untrimmed and stays "A" when trimmed. The other properties
					// follow the same rule with their own widths.
					if (value.Length > 2)
						_deptState = value.Substring(0, 2);
					else
						_deptState = GetAutoTrimmedField(value, 2);
				}
			}

			public string DeptFDID
			{
				get
				{
					return _deptFDID;
				}

				set
				{
					if (value.Length > 5)
						_deptFDID = value.Substring(0, 5);
					else
						_deptFDID = GetAutoTrimmedField(value, 5);
				}
			}

			public string IncidentNum
			{
				get
				{
					return _incidentNum;
				}

				set
				{
					// Width 20 matches tFieldLength(2), and the field occupies offsets 7 to 26 of
					// the record.
					if (value.Length > 20)
						_incidentNum = value.Substring(0, 20);
					else
						_incidentNum = GetAutoTrimmedField(value, 20);
				}
			}

			public string Exposure
			{
				get
				{
					return _exposure;
				}

				set
				{
					if (value.Length > 3)
						_exposure = value.Substring(0, 3);
					else
						_exposure = GetAutoTrimmedField(value, 3);
				}
			}

			public string StructType
			{
				get
				{
					return _structType;
				}

				set
				{
					if (value.Length > 2)
						_structType = value.Substring(0, 2);
					else
						_structType = GetAutoTrimmedField(value, 2);
				}
			}

			public string StructStatus
			{
				get
				{
					return _structStatus;
				}

				set
				{
					if (value.Length > 2)
						_structStatus = value.Substring(0, 2);
					else
						_structStatus = GetAutoTrimmedField(value, 2);
				}
			}

			public string StoriesAbove
			{
				get
				{
					return _storiesAbove;
				}

				set
				{
					if (value.Length > 3)
						_storiesAbove = value.Substring(0, 3);
					else
						_storiesAbove = GetAutoTrimmedField(value, 3);
				}
			}

			public string StoriesBelow
			{
				get
				{
					return _storiesBelow;
				}

				set
				{
					if (value.Length > 2)
						_storiesBelow = value.Substring(0, 2);
					else
						_storiesBelow = GetAutoTrimmedField(value, 2);
				}
			}

			public string BuildingLength
			{
				get
				{
					return _buildingLength;
				}

				set
				{
					if (value.Length > 4)
						_buildingLength = value.Substring(0, 4);
					else
						_buildingLength = GetAutoTrimmedField(value, 4);
				}
			}

			public string BuildingWidth
			{
				get
				{
					return _buildingWidth;
				}

				set
				{
					if (value.Length > 4)
						_buildingWidth = value.Substring(0, 4);
					else
						_buildingWidth = GetAutoTrimmedField(value, 4);
				}
			}

			public string SquareFeet
			{
				get
				{
					return _squareFeet;
				}

				set
				{
					if (value.Length > 8)
						_squareFeet = value.Substring(0, 8);
					else
						_squareFeet = GetAutoTrimmedField(value, 8);
				}
			}

			public string FireOrigin
			{
				get
				{
					return _fireOrigin;
				}

				set
				{
					if (value.Length > 3)
						_fireOrigin = value.Substring(0, 3);
					else
						_fireOrigin = GetAutoTrimmedField(value, 3);
				}
			}

			public string FireSpread
			{
				get
				{
					return _fireSpread;
				}

				set
				{
					if (value.Length > 2)
						_fireSpread = value.Substring(0, 2);
					else
						_fireSpread = GetAutoTrimmedField(value, 2);
				}
			}

			public string StoriesDamagedMinor
			{
				get
				{
					return _storiesDamagedMinor;
				}

				set
				{
					if (value.Length > 3)
						_storiesDamagedMinor = value.Substring(0, 3);
					else
						_storiesDamagedMinor = GetAutoTrimmedField(value, 3);
				}
			}

			public string StoriesDamagedSignificant
			{
				get
				{
					return _storiesDamagedSignificant;
				}

				set
				{
					if (value.Length > 3)
						_storiesDamagedSignificant = value.Substring(0, 3);
					else
						_storiesDamagedSignificant = GetAutoTrimmedField(value, 3);
				}
			}

			public string StoriesDamagedHeavy
			{
				get
				{
					return _storiesDamagedHeavy;
				}

				set
				{
					if (value.Length > 3)
						_storiesDamagedHeavy = value.Substring(0, 3);
					else
						_storiesDamagedHeavy = GetAutoTrimmedField(value, 3);
				}
			}

			public string StoriesDamagedExtreme
			{
				get
				{
					return _storiesDamagedExtreme;
				}

				set
				{
					if (value.Length > 3)
						_storiesDamagedExtreme = value.Substring(0, 3);
					else
						_storiesDamagedExtreme = GetAutoTrimmedField(value, 3);
				}
			}

			public string ItemContribToSpread
			{
				get
				{
					return _itemContribToSpread;
				}

				set
				{
					if (value.Length > 3)
						_itemContribToSpread = value.Substring(0, 3);
					else
						_itemContribToSpread = GetAutoTrimmedField(value, 3);
				}
			}

			public string MaterialContribToSpread
			{
				get
				{
					return _materialContribToSpread;
				}

				set
				{
					if (value.Length > 3)
						_materialContribToSpread = value.Substring(0, 3);
					else
						_materialContribToSpread = GetAutoTrimmedField(value, 3);
				}
			}

			public string DetectorPresence
			{
				get
				{
					return _detectorPresence;
				}

				set
				{
					if (value.Length > 2)
						_detectorPresence = value.Substring(0, 2);
					else
						_detectorPresence = GetAutoTrimmedField(value, 2);
				}
			}

			public string DetectorType
			{
				get
				{
					return _detectorType;
				}

				set
				{
					if (value.Length > 2)
						_detectorType = value.Substring(0, 2);
					else
						_detectorType = GetAutoTrimmedField(value, 2);
				}
			}

			public string DetectorTypeOther
			{
				get
				{
					return _detectorTypeOther;
				}

				set
				{
					// The 30-character free-text columns (this one and the other "Other" fields)
					// follow the same cut-then-trim-or-pad rule as the short code fields.
					if (value.Length > 30)
						_detectorTypeOther = value.Substring(0, 30);
					else
						_detectorTypeOther = GetAutoTrimmedField(value, 30);
				}
			}

			public string DetectorPower
			{
				get
				{
					return _detectorPower;
				}

				set
				{
					if (value.Length > 2)
						_detectorPower = value.Substring(0, 2);
					else
						_detectorPower = GetAutoTrimmedField(value, 2);
				}
			}

			public string DetectorPowerOther
			{
				get
				{
					return _detectorPowerOther;
				}

				set
				{
					if (value.Length > 30)
						_detectorPowerOther = value.Substring(0, 30);
					else
						_detectorPowerOther = GetAutoTrimmedField(value, 30);
				}
			}

			public string DetectorOperation
			{
				get
				{
					return _detectorOperation;
				}

				set
				{
					if (value.Length > 2)
						_detectorOperation = value.Substring(0, 2);
					else
						_detectorOperation = GetAutoTrimmedField(value, 2);
				}
			}

			public string DetectorEffective
			{
				get
				{
					return _detectorEffective;
				}

				set
				{
					if (value.Length > 2)
						_detectorEffective = value.Substring(0, 2);
					else
						_detectorEffective = GetAutoTrimmedField(value, 2);
				}
			}

			public string DetectorFailure
			{
				get
				{
					return _detectorFailure;
				}

				set
				{
					if (value.Length > 2)
						_detectorFailure = value.Substring(0, 2);
					else
						_detectorFailure = GetAutoTrimmedField(value, 2);
				}
			}

			public string DetectorFailureOther
			{
				get
				{
					return _detectorFailureOther;
				}

				set
				{
					if (value.Length > 30)
						_detectorFailureOther = value.Substring(0, 30);
					else
						_detectorFailureOther = GetAutoTrimmedField(value, 30);
				}
			}

			public string AESPresence
			{
				get
				{
					return _aESPresence;
				}

				set
				{
					if (value.Length > 2)
						_aESPresence = value.Substring(0, 2);
					else
						_aESPresence = GetAutoTrimmedField(value, 2);
				}
			}

			public string AESType
			{
				get
				{
					return _aESType;
				}

				set
				{
					if (value.Length > 2)
						_aESType = value.Substring(0, 2);
					else
						_aESType = GetAutoTrimmedField(value, 2);
				}
			}

			public string AESOperation
			{
				get
				{
					return _aESOperation;
				}

				set
				{
					if (value.Length > 2)
						_aESOperation = value.Substring(0, 2);
					else
						_aESOperation = GetAutoTrimmedField(value, 2);
				}
			}

			public string NumOfSprinklers
			{
				get
				{
					return _numOfSprinklers;
				}

				set
				{
					if (value.Length > 3)
						_numOfSprinklers = value.Substring(0, 3);
					else
						_numOfSprinklers = GetAutoTrimmedField(value, 3);
				}
			}

			public string AESFailure
			{
				get
				{
					return _aESFailure;
				}

				set
				{
					if (value.Length > 2)
						_aESFailure = value.Substring(0, 2);
					else
						_aESFailure = GetAutoTrimmedField(value, 2);
				}
			}

			public string AESFailureOther
			{
				get
				{
					return _aESFailureOther;
				}

				set
				{
					if (value.Length > 30)
						_aESFailureOther = value.Substring(0, 30);
					else
						_aESFailureOther = GetAutoTrimmedField(value, 30);
				}
			}

			public string CreatedDate
			{
				get
				{
					return _createdDate;
				}

				set
				{
					if (value.Length > 8)
						_createdDate = value.Substring(0, 8);
					else
						_createdDate = GetAutoTrimmedField(value, 8);
				}
			}

			public string CreatedTime
			{
				get
				{
					return _createdTime;
				}

				set
				{
					if (value.Length > 4)
						_createdTime = value.Substring(0, 4);
					else
						_createdTime = GetAutoTrimmedField(value, 4);
				}
			}

			public string CreatedID
			{
				get
				{
					return _createdID;
				}

				set
				{
					if (value.Length > 7)
						_createdID = value.Substring(0, 7);
					else
						_createdID = GetAutoTrimmedField(value, 7);
				}
			}

			public string ModifiedDate
			{
				get
				{
					return _modifiedDate;
				}

				set
				{
					if (value.Length > 8)
						_modifiedDate = value.Substring(0, 8);
					else
						_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}

			public string ModifiedTime
			{
				get
				{
					return _modifiedTime;
				}

				set
				{
					if (value.Length > 4)
						_modifiedTime = value.Substring(0, 4);
					else
						_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}

			public string ModifiedID
			{
				get
				{
					return _modifiedID;
				}

				set
				{
					if (value.Length > 7)
						_modifiedID = value.Substring(0, 7);
					else
						_modifiedID = GetAutoTrimmedField(value, 7);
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
					// The last column, 162 wide, starts at offset 259 and ends exactly at 421, the
					// fixed record length.
					if (value.Length > 162)
						_filler = value.Substring(0, 162);
					else
						_filler = GetAutoTrimmedField(value, 162);
				}
			}

			private bool _autoTrimFields;
			/// <summary>
			/// The string being parsed by GetField, set by PrepGetField.
			/// </summary>
			private string _recordToSplit;
			/// <summary>
			/// One-based position of the next character GetField will read. A value of -1 means the
			/// input is exhausted and every later GetField returns an empty string.
			/// </summary>
			private short _nextStartField;
			/// <summary>
			/// Accumulates the serialized record between PrepAddToRecord and GetRecord.
			/// </summary>
			private string _recordToBuild;

			private short _fixedRecordLength = 421;		// Specified Fixed Fields Definition Length, Not Padding
			/// <summary>
			/// Must equal the number of cases in the field switches. Changing it without extending
			/// them would make the loops hit the default branches.
			/// </summary>
			private int _fieldCount = 41;
						
			/// <summary>
			/// Fields start as empty strings rather than null, so tRecBuffer and the padding calls
			/// work on a freshly constructed object before anything is assigned.
			/// </summary>
			private string _deptState = string.Empty;
			private string _deptFDID = string.Empty;
			private string _incidentNum = string.Empty;
			private string _exposure = string.Empty;
			private string _structType = string.Empty;
			private string _structStatus = string.Empty;
			private string _storiesAbove = string.Empty;
			private string _storiesBelow = string.Empty;
			private string _buildingLength = string.Empty;
			private string _buildingWidth = string.Empty;
			private string _squareFeet = string.Empty;
			private string _fireOrigin = string.Empty;
			private string _fireSpread = string.Empty;
			private string _storiesDamagedMinor = string.Empty;
			private string _storiesDamagedSignificant = string.Empty;
			private string _storiesDamagedHeavy = string.Empty;
			private string _storiesDamagedExtreme = string.Empty;
			private string _itemContribToSpread = string.Empty;
			private string _materialContribToSpread = string.Empty;
			private string _detectorPresence = string.Empty;
			private string _detectorType = string.Empty;
			private string _detectorTypeOther = string.Empty;
			private string _detectorPower = string.Empty;
			private string _detectorPowerOther = string.Empty;
			private string _detectorOperation = string.Empty;
			private string _detectorEffective = string.Empty;
			private string _detectorFailure = string.Empty;
			private string _detectorFailureOther = string.Empty;
			private string _aESPresence = string.Empty;
			private string _aESType = string.Empty;
			private string _aESOperation = string.Empty;
			private string _numOfSprinklers = string.Empty;
			private string _aESFailure = string.Empty;
			private string _aESFailureOther = string.Empty;
			private string _createdDate = string.Empty;
			private string _createdTime = string.Empty;
			private string _createdID = string.Empty;
			private string _modifiedDate = string.Empty;
			private string _modifiedTime = string.Empty;
			private string _modifiedID = string.Empty;
			private string _filler = string.Empty;
		#endregion

		#region "Constructors, Dispose Method, and Destruct"

			public N5_3_T()		{	}
			/// <summary>
			/// The class holds only strings, so disposal just marks the instance as disposed.
			/// Nothing is released.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			private bool _disposed;
			/// <summary>
			/// Sets the flag the first time. Later calls find it already set and do nothing.
			/// </summary>
			private void Dispose(bool disposing)
			{
				if(!this._disposed)
				{
					_disposed = true;
				}
			}
		#endregion

		#region "Methods"

		/// <summary>
		/// Maps a field number to its property name. Any number outside 0 to 40 yields an empty
		/// string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0): 
					return "DeptState";
				case (1): 
					return "DeptFDID";
				case (2): 
					return "IncidentNum";
				case (3): 
					return "Exposure";
				case (4): 
					return "StructType";
				case (5): 
					return "StructStatus";
				case (6): 
					return "StoriesAbove";
				case (7): 
					return "StoriesBelow";
				case (8): 
					return "BuildingLength";
				case (9): 
					return "BuildingWidth";
				case (10): 
					return "SquareFeet";
				case (11): 
					return "FireOrigin";
				case (12): 
					return "FireSpread";
				case (13): 
					return "StoriesDamagedMinor";
				case (14): 
					return "StoriesDamagedSignificant";
				case (15): 
					return "StoriesDamagedHeavy";
				case (16): 
					return "StoriesDamagedExtreme";
				case (17): 
					return "ItemContribToSpread";
				case (18): 
					return "MaterialContribToSpread";
				case (19): 
					return "DetectorPresence";
				case (20): 
					return "DetectorType";
				case (21): 
					return "DetectorTypeOther";
				case (22): 
					return "DetectorPower";
				case (23): 
					return "DetectorPowerOther";
				case (24): 
					return "DetectorOperation";
				case (25): 
					return "DetectorEffective";
				case (26): 
					return "DetectorFailure";
				case (27): 
					return "DetectorFailureOther";
				case (28): 
					return "AESPresence";
				case (29): 
					return "AESType";
				case (30): 
					return "AESOperation";
				case (31): 
					return "NumOfSprinklers";
				case (32): 
					return "AESFailure";
				case (33): 
					return "AESFailureOther";
				case (34): 
					return "CreatedDate";
				case (35): 
					return "CreatedTime";
				case (36): 
					return "CreatedID";
				case (37): 
					return "ModifiedDate";
				case (38): 
					return "ModifiedTime";
				case (39): 
					return "ModifiedID";
				case (40): 
					return "Filler";
				default :
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name
		/// returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case ("DeptState"): 
					return 0;
				case ("DeptFDID"): 
					return 1;
				case ("IncidentNum"): 
					return 2;
				case ("Exposure"): 
					return 3;
				case ("StructType"): 
					return 4;
				case ("StructStatus"): 
					return 5;
				case ("StoriesAbove"): 
					return 6;
				case ("StoriesBelow"): 
					return 7;
				case ("BuildingLength"): 
					return 8;
				case ("BuildingWidth"): 
					return 9;
				case ("SquareFeet"): 
					return 10;
				case ("FireOrigin"): 
					return 11;
				case ("FireSpread"): 
					return 12;
				case ("StoriesDamagedMinor"): 
					return 13;
				case ("StoriesDamagedSignificant"): 
					return 14;
				case ("StoriesDamagedHeavy"): 
					return 15;
				case ("StoriesDamagedExtreme"): 
					return 16;
				case ("ItemContribToSpread"): 
					return 17;
				case ("MaterialContribToSpread"): 
					return 18;
				case ("DetectorPresence"): 
					return 19;
				case ("DetectorType"): 
					return 20;
				case ("DetectorTypeOther"): 
					return 21;
				case ("DetectorPower"): 
					return 22;
				case ("DetectorPowerOther"): 
					return 23;
				case ("DetectorOperation"): 
					return 24;
				case ("DetectorEffective"): 
					return 25;
				case ("DetectorFailure"): 
					return 26;
				case ("DetectorFailureOther"): 
					return 27;
				case ("AESPresence"): 
					return 28;
				case ("AESType"): 
					return 29;
				case ("AESOperation"): 
					return 30;
				case ("NumOfSprinklers"): 
					return 31;
				case ("AESFailure"): 
					return 32;
				case ("AESFailureOther"): 
					return 33;
				case ("CreatedDate"): 
					return 34;
				case ("CreatedTime"): 
					return 35;
				case ("CreatedID"): 
					return 36;
				case ("ModifiedDate"): 
					return 37;
				case ("ModifiedTime"): 
					return 38;
				case ("ModifiedID"): 
					return 39;
				case ("Filler"): 
					return 40;
				default :
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field in the record. Each entry equals the previous start plus
		/// the previous width, for example field 2 at 7 = 2 + 5. An unknown number returns 0, which
		/// cannot be told apart from field 0's start.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0): 
					return 0;
				case (1): 
					return 2;
				case (2): 
					return 7;
				case (3): 
					return 27;
				case (4): 
					return 30;
				case (5): 
					return 32;
				case (6): 
					return 34;
				case (7): 
					return 37;
				case (8): 
					return 39;
				case (9): 
					return 43;
				case (10): 
					return 47;
				case (11): 
					return 55;
				case (12): 
					return 58;
				case (13): 
					return 60;
				case (14): 
					return 63;
				case (15): 
					return 66;
				case (16): 
					return 69;
				case (17): 
					return 72;
				case (18): 
					return 75;
				case (19): 
					return 78;
				case (20): 
					return 80;
				case (21): 
					return 82;
				case (22): 
					return 112;
				case (23): 
					return 114;
				case (24): 
					return 144;
				case (25): 
					return 146;
				case (26): 
					return 148;
				case (27): 
					return 150;
				case (28): 
					return 180;
				case (29): 
					return 182;
				case (30): 
					return 184;
				case (31): 
					return 186;
				case (32): 
					return 189;
				case (33): 
					return 191;
				case (34): 
					return 221;
				case (35): 
					return 229;
				case (36): 
					return 233;
				case (37): 
					return 240;
				case (38): 
					return 248;
				case (39): 
					return 252;
				case (40): 
					return 259;
				default :
					return 0;
			}
		}

		/// <summary>
		/// Column widths, which sum to 421. Both the tRecBuffer getter and setter use these to pad
		/// and to slice. An unknown field number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0): 
					return 2;
				case (1): 
					return 5;
				case (2): 
					return 20;
				case (3): 
					return 3;
				case (4): 
					return 2;
				case (5): 
					return 2;
				case (6): 
					return 3;
				case (7): 
					return 2;
				case (8): 
					return 4;
				case (9): 
					return 4;
				case (10): 
					return 8;
				case (11): 
					return 3;
				case (12): 
					return 2;
				case (13): 
					return 3;
				case (14): 
					return 3;
				case (15): 
					return 3;
				case (16): 
					return 3;
				case (17): 
					return 3;
				case (18): 
					return 3;
				case (19): 
					return 2;
				case (20): 
					return 2;
				case (21): 
					return 30;
				case (22): 
					return 2;
				case (23): 
					return 30;
				case (24): 
					return 2;
				case (25): 
					return 2;
				case (26): 
					return 2;
				case (27): 
					return 30;
				case (28): 
					return 2;
				case (29): 
					return 2;
				case (30): 
					return 2;
				case (31): 
					return 3;
				case (32): 
					return 2;
				case (33): 
					return 30;
				case (34): 
					return 8;
				case (35): 
					return 4;
				case (36): 
					return 7;
				case (37): 
					return 8;
				case (38): 
					return 4;
				case (39): 
					return 7;
				case (40): 
					return 162;
				default :
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value as held, trimmed or padded according to AutoTrimFields when it
		/// was assigned. Unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0): 
					return this.DeptState;
				case (1): 
					return this.DeptFDID;
				case (2): 
					return this.IncidentNum;
				case (3): 
					return this.Exposure;
				case (4): 
					return this.StructType;
				case (5): 
					return this.StructStatus;
				case (6): 
					return this.StoriesAbove;
				case (7): 
					return this.StoriesBelow;
				case (8): 
					return this.BuildingLength;
				case (9): 
					return this.BuildingWidth;
				case (10): 
					return this.SquareFeet;
				case (11): 
					return this.FireOrigin;
				case (12): 
					return this.FireSpread;
				case (13): 
					return this.StoriesDamagedMinor;
				case (14): 
					return this.StoriesDamagedSignificant;
				case (15): 
					return this.StoriesDamagedHeavy;
				case (16): 
					return this.StoriesDamagedExtreme;
				case (17): 
					return this.ItemContribToSpread;
				case (18): 
					return this.MaterialContribToSpread;
				case (19): 
					return this.DetectorPresence;
				case (20): 
					return this.DetectorType;
				case (21): 
					return this.DetectorTypeOther;
				case (22): 
					return this.DetectorPower;
				case (23): 
					return this.DetectorPowerOther;
				case (24): 
					return this.DetectorOperation;
				case (25): 
					return this.DetectorEffective;
				case (26): 
					return this.DetectorFailure;
				case (27): 
					return this.DetectorFailureOther;
				case (28): 
					return this.AESPresence;
				case (29): 
					return this.AESType;
				case (30): 
					return this.AESOperation;
				case (31): 
					return this.NumOfSprinklers;
				case (32): 
					return this.AESFailure;
				case (33): 
					return this.AESFailureOther;
				case (34): 
					return this.CreatedDate;
				case (35): 
					return this.CreatedTime;
				case (36): 
					return this.CreatedID;
				case (37): 
					return this.ModifiedDate;
				case (38): 
					return this.ModifiedTime;
				case (39): 
					return this.ModifiedID;
				case (40): 
					return this.Filler;
				default :
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes through the public property, so the value is truncated, trimmed or padded exactly
		/// as a direct assignment would be. Unknown numbers are ignored, and a null value throws in
		/// the property setter.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case (0): 
					this.DeptState = fieldValue;
					break;
				case (1): 
					this.DeptFDID = fieldValue;
					break;
				case (2): 
					this.IncidentNum = fieldValue;
					break;
				case (3): 
					this.Exposure = fieldValue;
					break;
				case (4): 
					this.StructType = fieldValue;
					break;
				case (5): 
					this.StructStatus = fieldValue;
					break;
				case (6): 
					this.StoriesAbove = fieldValue;
					break;
				case (7): 
					this.StoriesBelow = fieldValue;
					break;
				case (8): 
					this.BuildingLength = fieldValue;
					break;
				case (9): 
					this.BuildingWidth = fieldValue;
					break;
				case (10): 
					this.SquareFeet = fieldValue;
					break;
				case (11): 
					this.FireOrigin = fieldValue;
					break;
				case (12): 
					this.FireSpread = fieldValue;
					break;
				case (13): 
					this.StoriesDamagedMinor = fieldValue;
					break;
				case (14): 
					this.StoriesDamagedSignificant = fieldValue;
					break;
				case (15): 
					this.StoriesDamagedHeavy = fieldValue;
					break;
				case (16): 
					this.StoriesDamagedExtreme = fieldValue;
					break;
				case (17): 
					this.ItemContribToSpread = fieldValue;
					break;
				case (18): 
					this.MaterialContribToSpread = fieldValue;
					break;
				case (19): 
					this.DetectorPresence = fieldValue;
					break;
				case (20): 
					this.DetectorType = fieldValue;
					break;
				case (21): 
					this.DetectorTypeOther = fieldValue;
					break;
				case (22): 
					this.DetectorPower = fieldValue;
					break;
				case (23): 
					this.DetectorPowerOther = fieldValue;
					break;
				case (24): 
					this.DetectorOperation = fieldValue;
					break;
				case (25): 
					this.DetectorEffective = fieldValue;
					break;
				case (26): 
					this.DetectorFailure = fieldValue;
					break;
				case (27): 
					this.DetectorFailureOther = fieldValue;
					break;
				case (28): 
					this.AESPresence = fieldValue;
					break;
				case (29): 
					this.AESType = fieldValue;
					break;
				case (30): 
					this.AESOperation = fieldValue;
					break;
				case (31): 
					this.NumOfSprinklers = fieldValue;
					break;
				case (32): 
					this.AESFailure = fieldValue;
					break;
				case (33): 
					this.AESFailureOther = fieldValue;
					break;
				case (34): 
					this.CreatedDate = fieldValue;
					break;
				case (35): 
					this.CreatedTime = fieldValue;
					break;
				case (36): 
					this.CreatedID = fieldValue;
					break;
				case (37): 
					this.ModifiedDate = fieldValue;
					break;
				case (38): 
					this.ModifiedTime = fieldValue;
					break;
				case (39): 
					this.ModifiedID = fieldValue;
					break;
				case (40): 
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Assigns an empty string to every field. With AutoTrimFields off, each field ends up as
		/// spaces of its full width; with it on, each field is empty.
		/// </summary>
		public void tClearRec()
		{
			for (int i=0; i<=this.tFieldCount-1; i++)
				this.tSetFieldValue((short)i, string.Empty);
		}

		/// <summary>
		/// Copies another record by reading its serialized buffer and parsing it into this one.
		/// Anything that is not an object of the same type name leaves this record cleared to empty
		/// fields.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// The check compares short type names only. A different type sharing the name
				// makes GetValue throw, and the catch then clears the record.
				if (sourceRecObj != null)
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				else
					tRecBuffer = string.Empty;
			}
			catch // Swallow this exception
			{
				// Parsing an empty buffer makes the first GetField slice fail. That sets the
				// cursor to -1, so every field is assigned an empty string.
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Only used for values no longer than the width. Trimming removes spaces on both sides,
		/// while padding right-fills to the width, for example "12" at width 3 becomes "12 ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		/// <summary>
		/// Must run before any AddToRecord calls, or the new fields would be appended to the
		/// previous build.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive length pads the field to that width. The tRecBuffer getter passes -1 because
		/// it has already padded each value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}
		/// <summary>
		/// Sets the one-based cursor to 1, so the first GetField slices from index 0.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next slice of the record and advances the cursor. A length of zero or less
		/// takes the rest of the string. Once the cursor is -1, it returns an empty string without
		/// touching the input.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string aField = string.Empty;
			if (_nextStartField > 0)
			{
				try
				{
					if (fieldLength > 0)
					{
						// The minus one converts the one-based cursor to a zero-based index. If
						// fewer than fieldLength characters remain, or the input is null, this
						// throws and lands in the catch.
						aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reaching past the last character ends parsing. For the 421-character
						// record, the last field moves the cursor to 260 + 162 = 422, which is
						// greater than 421, so the cursor becomes -1.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// Takes everything left and marks the input exhausted.
						aField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
				catch
				{
					// A slice that doesn't fit stops parsing, so this field and all later ones
					// become empty. For a 10-character input, fields 0 and 1 are read, field 2
					// fails at index 7 with width 20, and the rest are empty.
					_nextStartField = -1;
					return string.Empty;
				}
			}
			return aField;
		}
		/// <summary>
		/// Pads the built record up to smallestLength when it is shorter. Longer records are
		/// returned unchanged, and a non-positive length disables padding.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRec = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				// After PadRight the string is exactly smallestLength long, so the Substring call
				// returns it unchanged.
				if (smallestLength > 0)
					tempRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					tempRec = _recordToBuild;
			}
			else
				tempRec = _recordToBuild;
			return tempRec;
		}
		#endregion
	}
}
