/*
 * Represents one fixed-width text record of 25 fields: 24 fixed-width fields fill the first 115
 * characters, and a variable-length tail follows. The tRecBuffer setter splits an incoming string
 * into fields with a one-based cursor (PrepGetField, then GetField per field). The tRecBuffer
 * getter rebuilds the string by padding each fixed field to its width and appending the tail
 * (PrepAddToRecord, AddToRecord, GetRecord). The index-based methods map field numbers to names,
 * offsets, widths and properties, so loops can walk the layout generically. Each fixed-field
 * setter enforces its width and either pads or trims according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>Assign is a software object containing data fields and methods for accessing and manipulating a record.</summary>
	[Serializable()]
    public class Assign : System.IDisposable, IZalveroCommonObject
    {
		/// <summary>
		/// 115 is the sum of the widths of fields 0 to 23 (3+3+8+2+... +18), which is also where
		/// VarPortion starts.
		/// </summary>
		private short _fixedRecordLength = 115;
		/// <summary>
		/// Matches the 25 cases, 0 to 24, in each lookup switch; tRecBuffer loops from 0 to
		/// tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 25;

        #region Private Variable Declarations

		private bool _disposed;
		/// <summary>
		/// When true, setters store fixed-field values trimmed instead of padded; see
		/// GetAutoTrimmedField.
		/// </summary>
		private bool _autoTrimFields;
		
		/// <summary>
		/// Fixed fields start empty, but the tRecBuffer getter pads each to its width, so a new
		/// object yields 115 spaces.
		/// </summary>
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _assignDate = string.Empty;
		private string _division = string.Empty;
		private string _subDivision = string.Empty;
		private string _seq = string.Empty;
		private string _indicator = string.Empty;
		private string _shift = string.Empty;
		private string _iD = string.Empty;
		private string _assignCode = string.Empty;
		private string _startTime = string.Empty;
		private string _endTime = string.Empty;
		private string _dutyCode = string.Empty;
		private string _finalYN = string.Empty;
		private string _post = string.Empty;
		private string _unit = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedType = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		
		/// <summary>
		/// Parsing state: the text being split and a one-based cursor into it, where -1 means
		/// nothing remains. A split must begin with PrepGetField, because GetField only advances
		/// this shared state.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Accumulator for the tRecBuffer getter; PrepAddToRecord must reset it first, or the
		/// previous text would be prefixed.
		/// </summary>
		private string _recordToBuild;
		#endregion
		
		#region Constructors

		/// <summary>Default constructor instantiates a new Assign "record" with a length of 115 characters.</summary>
		public Assign()
		{
		}

		#endregion
		
		#region Public Methods
		
		/// <summary>Dispose this instance.</summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

        private void Dispose(bool disposing)
        {
        	// Only records that disposal happened; repeated calls just leave the flag set.
        	if (!_disposed)
        	{
        		_disposed = true;
        	}
        }
        
		/// <summary>Get the name of the field at the given field number.</summary>
		public string tFieldName(short fieldNumber)
		{
					// Names match the property names and the strings tFieldByName accepts, so the
					// two methods invert each other for 0 to 24; tRecBuffer compares against
					// "VarPortion" to find the variable-length field.
					switch (fieldNumber)
			{
				case 0 :
					return "Troop";
				case 1 :
					return "Barracks";
				case 2 :
					return "AssignDate";
				case 3 :
					return "Division";
				case 4 :
					return "SubDivision";
				case 5 :
					return "Seq";
				case 6 :
					return "Indicator";
				case 7 :
					return "Shift";
				case 8 :
					return "ID";
				case 9 :
					return "AssignCode";
				case 10 :
					return "StartTime";
				case 11 :
					return "EndTime";
				case 12 :
					return "DutyCode";
				case 13 :
					return "FinalYN";
				case 14 :
					return "Post";
				case 15 :
					return "Unit";
				case 16 :
					return "CreatedDate";
				case 17 :
					return "CreatedTime";
				case 18 :
					return "CreatedID";
				case 19 :
					return "ModifiedDate";
				case 20 :
					return "ModifiedTime";
				case 21 :
					return "ModifiedID";
				case 22 :
					return "ModifiedType";
				case 23 :
					return "Filler";
				case 24 :
					return "VarPortion";
			}
			// Any number outside 0 to 24 gives an empty name.
			return string.Empty;
		}

		/// <summary>Get the field number of the given field name.</summary>
		public short tFieldByName(string fieldName)
		{
					// Matching is exact and case-sensitive; a null name matches no case and falls
					// through to -1.
					switch (fieldName)
			{
				case "Troop" :
					return 0;
				case "Barracks" :
					return 1;
				case "AssignDate" :
					return 2;
				case "Division" :
					return 3;
				case "SubDivision" :
					return 4;
				case "Seq" :
					return 5;
				case "Indicator" :
					return 6;
				case "Shift" :
					return 7;
				case "ID" :
					return 8;
				case "AssignCode" :
					return 9;
				case "StartTime" :
					return 10;
				case "EndTime" :
					return 11;
				case "DutyCode" :
					return 12;
				case "FinalYN" :
					return 13;
				case "Post" :
					return 14;
				case "Unit" :
					return 15;
				case "CreatedDate" :
					return 16;
				case "CreatedTime" :
					return 17;
				case "CreatedID" :
					return 18;
				case "ModifiedDate" :
					return 19;
				case "ModifiedTime" :
					return 20;
				case "ModifiedID" :
					return 21;
				case "ModifiedType" :
					return 22;
				case "Filler" :
					return 23;
				case "VarPortion" :
					return 24;
			}
			return -1;
		}

		/// <summary>Get the start position of the given field number.</summary>
		public short tFieldStartPosition(short fieldNumber)
		{
					// Offsets are zero-based, and each equals the previous start plus the previous
					// width, e.g. AssignDate at 6 = 3 + 3. They must stay consistent with
					// tFieldLength, which tRecBuffer walks in order.
					switch (fieldNumber)
			{
				case 0 :
					return 0;
				case 1 :
					return 3;
				case 2 :
					return 6;
				case 3 :
					return 14;
				case 4 :
					return 16;
				case 5 :
					return 18;
				case 6 :
					return 22;
				case 7 :
					return 23;
				case 8 :
					return 24;
				case 9 :
					return 31;
				case 10 :
					return 34;
				case 11 :
					return 38;
				case 12 :
					return 42;
				case 13 :
					return 44;
				case 14 :
					return 45;
				case 15 :
					return 51;
				case 16 :
					return 58;
				case 17 :
					return 66;
				case 18 :
					return 70;
				case 19 :
					return 77;
				case 20 :
					return 85;
				case 21 :
					return 89;
				case 22 :
					return 96;
				case 23 :
					return 97;
				case 24 :
					return 115;
			}
			// An unknown number returns 0, the same as field 0.
			return 0;
		}

		/// <summary>Get the field length of the given field number.</summary>
		public short tFieldLength(short fieldNumber)
		{
					// These widths drive both parsing and building in tRecBuffer, and they must
					// equal the limits in each property setter, e.g. Troop truncates at 3.
					switch (fieldNumber)
			{
				case 0 :
					return 3;
				case 1 :
					return 3;
				case 2 :
					return 8;
				case 3 :
					return 2;
				case 4 :
					return 2;
				case 5 :
					return 4;
				case 6 :
					return 1;
				case 7 :
					return 1;
				case 8 :
					return 7;
				case 9 :
					return 3;
				case 10 :
					return 4;
				case 11 :
					return 4;
				case 12 :
					return 2;
				case 13 :
					return 1;
				case 14 :
					return 6;
				case 15 :
					return 7;
				case 16 :
					return 8;
				case 17 :
					return 4;
				case 18 :
					return 7;
				case 19 :
					return 8;
				case 20 :
					return 4;
				case 21 :
					return 7;
				case 22 :
					return 1;
				case 23 :
					return 18;
				case 24 :
					// tRecBuffer does not apply this width: it reads VarPortion as the rest of the
					// record and appends it unpadded.
					return 16269;
			}
			return 0;
		}

				
		#endregion
		
		#region Public Properties
		
		/// <summary>Get or set the AutoTrimFields property. Setting to true will cause all fields to be automatically trimmed to fit data contents.</summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Self-assignment rebuilds the text from the current fields and parses it back, so
				// every fixed field passes through its setter again under the new mode. With
				// trimming turned on, a Troop of "AB " becomes "AB"; turning it off pads it back
				// to "AB ".
				tRecBuffer = tRecBuffer; //trigger re-check for each field
			}
		}
		
		/// <summary> Get the field count.</summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		
		/// <summary>Get the record fixed length for the underlying record layout.</summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>Get or set the record buffer.</summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); i += 1)
				{
				if (tFieldName(i) != "VarPortion")
				{
					// Padding restores full width to fields stored trimmed, so each fixed field
					// takes exactly its width either way; -1 tells AddToRecord not to pad again.
					AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
				}
				else if (tFieldName(i) == "VarPortion")
				{
					AddToRecord(tGetFieldValue(i), -1);
				}
				}
				// The fixed part already spans 115 characters, so GetRecord returns the built text
				// as is.
				return GetRecord(tFixedRecLen);				
			}
			
			set
			{
				// Resets the cursor to the first character; each GetField call then consumes the
				// next width in field order.
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i += 1)
				{
				if (tFieldName(i) != "VarPortion")
				{
					// If the text is too short for a field, that field and every later one are
					// read as empty. A 50-character record fills Troop through FinalYN, which ends
					// at 45, while Post needs 51 characters, so Post onward comes back empty.
					tSetFieldValue(i, GetField(tFieldLength(i)));
				}
				else if (tFieldName(i) == "VarPortion")
				{
					// -1 takes everything from the cursor onward. With exactly 115 characters the
					// cursor is already -1, so VarPortion becomes empty; 120 characters give a
					// 5-character VarPortion.
					tSetFieldValue(i, GetField(-1));
				}
				}
			}
		}

    		/// <summary>Get the field value of the given field number.</summary>
		public string tGetFieldValue(short fieldNumber)
		{
					// Returns the stored values, which are padded or trimmed according to the
					// AutoTrimFields setting at the time each was set.
					switch (fieldNumber)
			{
				case 0 :
					return Troop;
				case 1 :
					return Barracks;
				case 2 :
					return AssignDate;
				case 3 :
					return Division;
				case 4 :
					return SubDivision;
				case 5 :
					return Seq;
				case 6 :
					return Indicator;
				case 7 :
					return Shift;
				case 8 :
					return ID;
				case 9 :
					return AssignCode;
				case 10 :
					return StartTime;
				case 11 :
					return EndTime;
				case 12 :
					return DutyCode;
				case 13 :
					return FinalYN;
				case 14 :
					return Post;
				case 15 :
					return Unit;
				case 16 :
					return CreatedDate;
				case 17 :
					return CreatedTime;
				case 18 :
					return CreatedID;
				case 19 :
					return ModifiedDate;
				case 20 :
					return ModifiedTime;
				case 21 :
					return ModifiedID;
				case 22 :
					return ModifiedType;
				case 23 :
					return Filler;
				case 24 :
					return VarPortion;
			}
			return string.Empty;
		}

		/// <summary>
		/// Writes through the property setters, so truncation and trimming apply; an unknown number
		/// is ignored. A null value throws in the fixed-field setters on value.Length, but
		/// VarPortion accepts it.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
					switch (fieldNumber)
			{
				case 0 :
					Troop = fieldValue;
					break;
				case 1 :
					Barracks = fieldValue;
					break;
				case 2 :
					AssignDate = fieldValue;
					break;
				case 3 :
					Division = fieldValue;
					break;
				case 4 :
					SubDivision = fieldValue;
					break;
				case 5 :
					Seq = fieldValue;
					break;
				case 6 :
					Indicator = fieldValue;
					break;
				case 7 :
					Shift = fieldValue;
					break;
				case 8 :
					ID = fieldValue;
					break;
				case 9 :
					AssignCode = fieldValue;
					break;
				case 10 :
					StartTime = fieldValue;
					break;
				case 11 :
					EndTime = fieldValue;
					break;
				case 12 :
					DutyCode = fieldValue;
					break;
				case 13 :
					FinalYN = fieldValue;
					break;
				case 14 :
					Post = fieldValue;
					break;
				case 15 :
					Unit = fieldValue;
					break;
				case 16 :
					CreatedDate = fieldValue;
					break;
				case 17 :
					CreatedTime = fieldValue;
					break;
				case 18 :
					CreatedID = fieldValue;
					break;
				case 19 :
					ModifiedDate = fieldValue;
					break;
				case 20 :
					ModifiedTime = fieldValue;
					break;
				case 21 :
					ModifiedID = fieldValue;
					break;
				case 22 :
					ModifiedType = fieldValue;
					break;
				case 23 :
					Filler = fieldValue;
					break;
				case 24 :
					VarPortion = fieldValue;
					break;
			}
			return;
		}
		/// <summary>Clear the entire record.</summary>
		public void tClearRec()
		{
			// The loop runs from 0 through tFieldCount inclusive; index 25 matches no case in
			// tSetFieldValue. Each field ends up as all spaces or empty, depending on
			// AutoTrimFields.
			for ( short i = 0 ; i <= tFieldCount ; i++ )
			tSetFieldValue(i, string.Empty);
		}

		/// <summary>Copy the given source record object to this object.</summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared. A same-named type from another
					// namespace passes this test, but GetValue with this type's property then
					// throws, and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copies by reading the source's full buffer text and parsing it here, so
						// the fields follow this object's AutoTrimFields, not the source's.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty buffer makes GetField fail on the first field, so every field
						// is set from empty text.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure while reading the source leaves this object cleared.
				tRecBuffer = string.Empty;
			}
		}
		
		#endregion
	
		#region Object Fields

		public string Troop
		{
			get
			{
				return _troop;
			}

			set
			{
				// Over-long values are cut to the width without trimming, even with AutoTrimFields
				// on: "ABCD" stores "ABC", and " ABC" stores " AB". Every fixed-field setter below
				// follows this pattern with its own width.
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Barracks
		{
			get
			{
				return _barracks;
			}

			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string AssignDate
		{
			get
			{
				return _assignDate;
			}

			set
			{
				if (value.Length > 8)
				{
					_assignDate = value.Substring(0, 8);
				}
				else
				{
					_assignDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string Division
		{
			get
			{
				return _division;
			}

			set
			{
				if (value.Length > 2)
				{
					_division = value.Substring(0, 2);
				}
				else
				{
					_division = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SubDivision
		{
			get
			{
				return _subDivision;
			}

			set
			{
				if (value.Length > 2)
				{
					_subDivision = value.Substring(0, 2);
				}
				else
				{
					_subDivision = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Seq
		{
			get
			{
				return _seq;
			}

			set
			{
				if (value.Length > 4)
				{
					_seq = value.Substring(0, 4);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Indicator
		{
			get
			{
				return _indicator;
			}

			set
			{
				if (value.Length > 1)
				{
					_indicator = value.Substring(0, 1);
				}
				else
				{
					_indicator = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Shift
		{
			get
			{
				return _shift;
			}

			set
			{
				if (value.Length > 1)
				{
					_shift = value.Substring(0, 1);
				}
				else
				{
					_shift = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ID
		{
			get
			{
				return _iD;
			}

			set
			{
				if (value.Length > 7)
				{
					_iD = value.Substring(0, 7);
				}
				else
				{
					_iD = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string AssignCode
		{
			get
			{
				return _assignCode;
			}

			set
			{
				if (value.Length > 3)
				{
					_assignCode = value.Substring(0, 3);
				}
				else
				{
					_assignCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string StartTime
		{
			get
			{
				return _startTime;
			}

			set
			{
				if (value.Length > 4)
				{
					_startTime = value.Substring(0, 4);
				}
				else
				{
					_startTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string EndTime
		{
			get
			{
				return _endTime;
			}

			set
			{
				if (value.Length > 4)
				{
					_endTime = value.Substring(0, 4);
				}
				else
				{
					_endTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string DutyCode
		{
			get
			{
				return _dutyCode;
			}

			set
			{
				if (value.Length > 2)
				{
					_dutyCode = value.Substring(0, 2);
				}
				else
				{
					_dutyCode = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string FinalYN
		{
			get
			{
				return _finalYN;
			}

			set
			{
				if (value.Length > 1)
				{
					_finalYN = value.Substring(0, 1);
				}
				else
				{
					_finalYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Post
		{
			get
			{
				return _post;
			}

			set
			{
				if (value.Length > 6)
				{
					_post = value.Substring(0, 6);
				}
				else
				{
					_post = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string Unit
		{
			get
			{
				return _unit;
			}

			set
			{
				if (value.Length > 7)
				{
					_unit = value.Substring(0, 7);
				}
				else
				{
					_unit = GetAutoTrimmedField(value, 7);
				}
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
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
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
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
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
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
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
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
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
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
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
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedType
		{
			get
			{
				return _modifiedType;
			}

			set
			{
				if (value.Length > 1)
				{
					_modifiedType = value.Substring(0, 1);
				}
				else
				{
					_modifiedType = GetAutoTrimmedField(value, 1);
				}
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
				// Filler is the widest fixed field, and its end at 115 closes the fixed part.
				if (value.Length > 18)
				{
					_filler = value.Substring(0, 18);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 18);
				}
			}
		}

		public string VarPortion
		{
			get
			{
				return _varPortion;
			}

			set
			{
				// No width limit, trimming or padding: the value is stored exactly as given.
				_varPortion = value;
			}
		}

		#endregion
		
		#region Private Methods

    	/// <summary>
    	/// Values arriving here are at most fieldLength long. With trimming on, both leading and
    	/// trailing whitespace go, so "  A" becomes "A". Otherwise the value is padded to exactly
    	/// fieldLength, so "A" in a 3-wide field becomes "A  ".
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

	    private void PrepAddToRecord()
	    {
	    	_recordToBuild = string.Empty;
	    }
		
	    private void AddToRecord(string field, short fieldLength)
	    {
	    	// A positive length pads to that width; zero or a negative length appends the text
	    	// unchanged, which is how tRecBuffer calls it.
	    	if (fieldLength > 0) {
	    		_recordToBuild += field.PadRight(fieldLength);
	    	} else {
	    		_recordToBuild += field;
	    	}
	    }
	    
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// A one-based start lets values of 0 and below mean finished, because GetField only
			// reads while the cursor is positive.
			_nextStartField = 1;
		}
		
        private string GetField(short fieldLength)
        {
			string tmp = string.Empty;
        	try {
	        	if (_nextStartField > 0) {
	        		if (fieldLength > 0) {
		        		// Substring's zero-based index is the cursor minus one; if fewer than
		        		// fieldLength characters remain, it throws and the catch ends parsing.
		        		tmp = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
		        		_nextStartField += fieldLength;
		        		// Once the cursor passes the last character, -1 stops every later read,
		        		// including VarPortion; e.g. 115 characters leave the cursor at 116.
		        		if (_nextStartField > _recordToSplit.Length) {
		        			_nextStartField = -1;
		        		}
		        	} else {
		        		// A zero or negative length reads to the end of the record and finishes
		        		// parsing.
		        		tmp = _recordToSplit.Substring(_nextStartField - 1);
		        		_nextStartField = -1;
		        	}
	        	}
        	} catch {
       			// Out-of-range or null input ends parsing, so this field and all later ones come
       			// back empty.
       			_nextStartField = -1;
       			return string.Empty;
   			}
        	return tmp;
        }

        private string GetRecord(short smallestLength)
        {
			string tmp = string.Empty;
        	// A short record is padded up to the minimum length; a longer one is returned whole,
        	// never cut.
        	if (_recordToBuild.Length < smallestLength) {
        		if (smallestLength > 0) {
					tmp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					tmp = _recordToBuild;
				}
			} else {
				tmp = _recordToBuild;
			}
			return tmp;
		}
		
		#endregion
    }
}
