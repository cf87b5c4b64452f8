/*
 * Converts between fixed-width text records and per-field string properties, for two layouts:
 * DInChrge with 14 fields in 248 characters and DInfCtrl with 26 fields in 250 characters. Each
 * class describes its layout through index-keyed lookups for name, offset and width. tRecBuffer
 * uses those lookups either to build the record, padding each field and joining them in index
 * order, or to split an incoming string by moving a cursor through it. Each field property's
 * setter cuts a value to the field width, then trims or pads it according to AutoTrimFields.
 * Cloning copies a source with the same type name by round-tripping its record string.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region NameSpaces

	using System;

	#endregion


	#region Type Declarations

	/// <summary>
	/// Holds one 248-character record as 14 string fields, from ChargeNum at offset 0 through
	/// Filler at offset 186. The field index (0–13) is the shared key for tFieldName,
	/// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue. Adding or moving a
	/// field therefore means changing every one of those switches, together with _fieldCount and
	/// _fixedRecordLength.
	/// </summary>
	[Serializable()]
	public class DInChrge : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Only Dispose(bool) sets this flag; the class holds only strings and flags, so disposal
		/// has nothing else to release.
		/// </summary>
		private bool _disposed;

		#region My Class Variables

		/// <summary>
		/// Equals the sum of all 14 field widths: Filler starts at 186 and is 62 long, and 186 + 62
		/// = 248. GetRecord uses it as the minimum width of the built record.
		/// </summary>
		short _fixedRecordLength = 248;
		/// <summary>
		/// Bounds every index loop (0 through 13), so it must match the number of cases in the
		/// field switches.
		/// </summary>
		int _fieldCount = 14;
		/// <summary>
		/// When true, setters store values trimmed of surrounding whitespace; when false (the
		/// default), they store values right-padded to the field width.
		/// </summary>
		bool _autoTrimFields;
		string _chargeNum = string.Empty;
		string _chargeCode = string.Empty;
		string _casenum = string.Empty;
		string _desc = string.Empty;
		string _level = string.Empty;
		string _disposition = string.Empty;
		string _comments = string.Empty;
		string _createdDate = string.Empty;
		string _createdTime = string.Empty;
		string _createdID = string.Empty;
		string _modifiedDate = string.Empty;
		string _modifiedTime = string.Empty;
		string _modifiedID = string.Empty;
		string _filler = string.Empty;
		/// <summary>
		/// Parsing state for the tRecBuffer setter: the record being split and a 1-based cursor
		/// into it. A cursor of -1 means the record is used up, and later GetField calls return
		/// empty. PrepGetField resets both before each parse.
		/// </summary>
		string _recordToSplit;
		short _nextStartField;
		/// <summary>
		/// Record being assembled by the tRecBuffer getter; PrepAddToRecord clears it before each
		/// build.
		/// </summary>
		string _recordToBuild;

		#endregion

		/// <summary>
		/// Changing the flag reapplies it at once to every stored value, not only to later
		/// assignments.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Self-assignment builds the record from the current values and parses it straight
				// back, so each field passes through its setter again under the new flag. For
				// example, with ChargeNum stored as "AB  ", setting true leaves "AB", and setting
				// false again restores "AB  ". The flag must be assigned first, or the round trip
				// would reuse the old setting.
				tRecBuffer = tRecBuffer;
			}
		}

		#region Iimc001r Members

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
		/// The getter pads each field value to its width and joins the fields in index order. The
		/// setter slices the incoming string in the same order and assigns each slice through
		/// tSetFieldValue, so the truncation and trimming rules of the setters apply.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for(short idx = 0; idx <= tFieldCount - 1; idx++)
                {
					if(tFieldName(idx) != "VarPortion")
						AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)));
					else if(tFieldName(idx) == "VarPortion")
                        AddToRecord(tGetFieldValue(idx));
                }

				// Every setter keeps a value at or below its width and the loop pads it back up,
				// so the built string is exactly 248 characters and GetRecord returns it
				// unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// The cursor starts at 1 and each GetField call consumes the next field's width.
				// Characters past offset 248 are ignored. A record too short for a field leaves
				// that field and all later ones empty, or space-filled when AutoTrimFields is
				// false. A null record clears every field the same way.
				PrepGetField(value);

				for(short idx = 0; idx <= tFieldCount - 1; idx++)
				{
					if(tFieldName(idx) != "VarPortion")
						tSetFieldValue(idx, GetField(tFieldLength(idx)));
					else if(tFieldName(idx) == "VarPortion")
						tSetFieldValue(idx, GetField(-1));
				}
			}
		}

		/// <summary>
		/// Each field property follows the same rule. A value longer than the field width is cut to
		/// its first characters; otherwise it is trimmed or padded by GetAutoTrimmedField. A null
		/// value throws on its Length check before anything is stored.
		/// </summary>
		public string ChargeNum
		{
			get
			{
				return _chargeNum;
			}
			set
			{
				// The truncating branch skips GetAutoTrimmedField, so trimming does not apply to
				// over-long input. With AutoTrimFields true, " AB  X" (6 characters) is stored as
				// " AB " rather than "AB".
				if(value.Length > 4)
					_chargeNum = value.Substring(0, 4);

				else
					_chargeNum = GetAutoTrimmedField(value, 4);
			}
		}

		public string ChargeCode
        {
			get
			{
				return _chargeCode;
			}
			set
			{
				if(value.Length > 2)
					_chargeCode = value.Substring(0, 2);

				else
					_chargeCode = GetAutoTrimmedField(value, 2);
			}
		}

		public string Casenum
        {
			get
			{
				return _casenum;
			}
			set
			{
				if(value.Length > 20)
					_casenum = value.Substring(0, 20);

				else
					_casenum = GetAutoTrimmedField(value, 20);
			}
		}

		public string Desc
        {
			get
			{
				return _desc;
			}
			set
			{
				if(value.Length > 60)
					_desc = value.Substring(0, 60);

				else
					_desc = GetAutoTrimmedField(value, 60);
			}
		}

		public string Level
		{
			get
			{
				return _level;
			}
			set
			{
				if(value.Length > 1)
					_level = value.Substring(0, 1);

				else
					_level = GetAutoTrimmedField(value, 1);
			}
		}

		public string Disposition
		{
			get
			{
				return _disposition;
			}
			set
			{
				if(value.Length > 1)
					_disposition = value.Substring(0, 1);

				else
					_disposition = GetAutoTrimmedField(value, 1);
			}
		}

		public string Comments
        {
			get
			{
				return _comments;
			}
			set
			{
				if(value.Length > 60)
					_comments = value.Substring(0, 60);

				else
					_comments = GetAutoTrimmedField(value, 60);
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
				if(value.Length > 8)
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
				if(value.Length > 4)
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
				if(value.Length > 7)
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
				if(value.Length > 8)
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
				if(value.Length > 4)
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
				if(value.Length > 7)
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
				// Filler is the last and widest field (62 characters); it fills the record out to
				// its full 248 characters.
				if(value.Length > 62)
					_filler = value.Substring(0, 62);

				else
					_filler = GetAutoTrimmedField(value, 62);
			}
		}

		/// <summary>
		/// Maps an index 0–13 to its property name; any other index yields an empty string.
		/// tRecBuffer consults it for every field, so the names must stay in step with
		/// tGetFieldValue and tSetFieldValue.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "ChargeNum";

				case 1:
					return "ChargeCode";

				case 2:
					return "Casenum";

				case 3:
					return "Desc";

				case 4:
					return "Level";

				case 5:
					return "Disposition";

				case 6:
					return "Comments";

				case 7:
					return "CreatedDate";

				case 8:
					return "CreatedTime";

				case 9:
					return "CreatedID";

				case 10:
					return "ModifiedDate";

				case 11:
					return "ModifiedTime";

				case 12:
					return "ModifiedID";

				case 13:
					return "Filler";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName: returns the index for an exact, case-sensitive property name, or
		/// -1 for any other string, including null.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "ChargeNum":
					return 0;

				case "ChargeCode":
					return 1;

				case "Casenum":
					return 2;
					
				case "Desc":
					return 3;
					
				case "Level":
					return 4;
					
				case "Disposition":
					return 5;
					
				case "Comments":
					return 6;
					
				case "CreatedDate":
					return 7;
					
				case "CreatedTime":
					return 8;
					
				case "CreatedID":
					return 9;
					
				case "ModifiedDate":
					return 10;
					
				case "ModifiedTime":
					return 11;
					
				case "ModifiedID":
					return 12;
					
				case "Filler":
					return 13;
					
				default:
					return -1;
			}
		}

		/// <summary>
		/// Returns each field's 0-based offset, which is the running total of the preceding widths
		/// (Desc starts at 26 = 4 + 2 + 20). tRecBuffer does not read these offsets and walks the
		/// fields in order instead, so they must be kept consistent by hand. Out-of-range indexes
		/// return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
					
				case 1:
					return 4;
					
				case 2:
					return 6;
					
				case 3:
					return 26;
					
				case 4:
					return 86;
					
				case 5:
					return 87;
					
				case 6:
					return 88;
					
				case 7:
					return 148;
					
				case 8:
					return 156;
					
				case 9:
					return 160;
					
				case 10:
					return 167;
					
				case 11:
					return 175;
					
				case 12:
					return 179;
					
				case 13:
					return 186;
					
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns each field's width, which matches the truncation limit in its property setter;
		/// out-of-range indexes return 0. These widths decide how tRecBuffer pads and slices the
		/// record.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 4;
					
				case 1:
					return 2;
					
				case 2:
					return 20;
					
				case 3:
					return 60;
					
				case 4:
					return 1;
					
				case 5:
					return 1;
					
				case 6:
					return 60;
					
				case 7:
					return 8;
					
				case 8:
					return 4;
					
				case 9:
					return 7;
					
				case 10:
					return 8;
					
				case 11:
					return 4;
					
				case 12:
					return 7;
					
				case 13:
					return 62;
					
				default:
					return 0;
			}
		}

		/// <summary>
		/// Reads a field by index through its property, so the value comes back as stored (trimmed
		/// or padded); unknown indexes return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return ChargeNum;

				case 1:
					return ChargeCode;

				case 2:
					return Casenum;

				case 3:
					return Desc;

				case 4:
					return Level;

				case 5:
					return Disposition;

				case 6:
					return Comments;

				case 7:
					return CreatedDate;

				case 8:
					return CreatedTime;

				case 9:
					return CreatedID;

				case 10:
					return ModifiedDate;

				case 11:
					return ModifiedTime;

				case 12:
					return ModifiedID;

				case 13:
					return Filler;

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Writes a field by index through its property setter, so truncation and AutoTrimFields
		/// apply; an unknown index is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					ChargeNum = fieldValue;
					break;

				case 1:
					ChargeCode = fieldValue;
					break;

				case 2:
					Casenum = fieldValue;
					break;

				case 3:
					Desc = fieldValue;
					break;

				case 4:
					Level = fieldValue;
					break;

				case 5:
					Disposition = fieldValue;
					break;

				case 6:
					Comments = fieldValue;
					break;

				case 7:
					CreatedDate = fieldValue;
					break;

				case 8:
					CreatedTime = fieldValue;
					break;

				case 9:
					CreatedID = fieldValue;
					break;

				case 10:
					ModifiedDate = fieldValue;
					break;

				case 11:
					ModifiedTime = fieldValue;
					break;

				case 12:
					ModifiedID = fieldValue;
					break;

				case 13:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Assigns an empty string to every field. Depending on AutoTrimFields, the fields end up
		/// empty or filled with spaces to their widths.
		/// </summary>
		public void tClearRec()
		{
			for(short idx = 0; idx <= tFieldCount - 1; idx++)
				tSetFieldValue(idx, string.Empty);
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and parsing that
		/// string here. The values are therefore reshaped by this instance's AutoTrimFields, not
		/// the source's. A null source, a source of another type, or any exception clears this
		/// record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// Only the simple type name is compared, not the namespace or assembly.
				if(sourceRecObj == null)
					tRecBuffer = string.Empty;

				else if(sourceRecObj.GetType().Name == GetType().Name)
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				// Any exception from reflection or the cast ends with the fields cleared instead
				// of being passed to the caller.
				tRecBuffer = string.Empty;
			}
		}

		#endregion


		#region My Methods

		/// <summary>
		/// Trims leading and trailing whitespace when AutoTrimFields is set; otherwise right-pads
		/// to fieldLength with spaces. Callers pass only values no longer than fieldLength, so
		/// padding yields exactly that width.
		/// </summary>
		string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Must run before the AddToRecord calls, or the new record would be appended to the
		/// previous one.
		/// </summary>
		void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends a field to the record being built. tRecBuffer calls it without a length and pads
		/// beforehand, so the field goes in as given.
		/// </summary>
		void AddToRecord(string field, short fieldLength = -1)
		{
			if(fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);

			else
				_recordToBuild += field;
		}
		
		/// <summary>
		/// Starts a parse; the cursor is 1-based, so the first GetField reads from index 0.
		/// </summary>
		void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor; a length of zero or
		/// less returns the rest of the record. Once the cursor is -1, every call returns an empty
		/// string without touching the record.
		/// </summary>
		string GetField(short fieldLength = -1)
		{
			var field = string.Empty;

			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws when the field runs past the end, and the catch turns
						// that into an empty result. For a 10-character record, ChargeNum reads
						// 0–3 and ChargeCode reads 4–5. Casenum then needs 20 characters from
						// index 6 but only 4 remain, so it and every later field come back empty.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						
						_nextStartField += fieldLength;

						// A cursor beyond the last character means the record is used up. For a
						// 248-character record this happens after Filler, when the cursor reaches
						// 249.
						if(_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}

					else
					{
						// Takes everything from the cursor onward and ends the parse.
						field = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Marks the record as exhausted, so later fields do not read from a shifted
				// position after a failed slice.
				_nextStartField = -1;
				return string.Empty;
			}

			return field;
		}

		/// <summary>
		/// Pads a short record with spaces to smallestLength. A record already that long or longer,
		/// or a non-positive smallestLength, is returned as built. The Substring after PadRight
		/// never shortens anything, since the padded string is exactly smallestLength long.
		/// </summary>
		string GetRecord(short smallestLength)
		{
			var record = string.Empty;
			
			if(_recordToBuild.Length < smallestLength)
            {
				if(smallestLength > 0)
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

				else
					record = _recordToBuild;
			}
			else
				record = _recordToBuild;

			return record;
		}

		#endregion


		#region Constructors

		/// <summary>
		/// All field values start as empty strings and AutoTrimFields as false, so the first
		/// tRecBuffer read yields 248 spaces.
		/// </summary>
		public DInChrge()
		{
		}

		#endregion


		#region Implement IDisposable

		/// <summary>
		/// Runs the disposal step and tells the garbage collector that no finalization is needed
		/// for this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the first call changes anything; later calls find the flag set and do nothing. The
		/// disposing argument is not read.
		/// </summary>
		void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion
	}

	#endregion


	#region Type Declarations

	/// <summary>
	/// Uses the same record mechanics as DInChrge for a 26-field, 250-character layout, from
	/// InfractionNum at offset 0 to Filler at offset 201. The field index 0–25 keys every layout
	/// switch below.
	/// </summary>
	[Serializable()]
	public class DInfCtrl : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		#region My Class Variables

		/// <summary>
		/// Sum of all 26 field widths: Filler starts at 201 and is 49 long, giving 250.
		/// </summary>
		short _fixedRecordLength = 250;
		/// <summary>
		/// Loop bound for tRecBuffer and tClearRec; it must equal the number of cases (0–25) in
		/// each field switch.
		/// </summary>
		int _fieldCount = 26;
		/// <summary>
		/// Selects trimmed (true) or space-padded (false, the default) storage in every field
		/// setter.
		/// </summary>
		bool _autoTrimFields;
		string _infractionNum = string.Empty;
		string _troop = string.Empty;
		string _barracks = string.Empty;
		string _occuredDate = string.Empty;
		string _occuredTime = string.Empty;
		string _reportDate = string.Empty;
		string _reportTime = string.Empty;
		string _enteredByID = string.Empty;
		string _approvalID = string.Empty;
		string _approvalDate = string.Empty;
		string _approvalTime = string.Empty;
		string _unapprovedNarrsYN = string.Empty;
		string _currentStatus = string.Empty;
		string _currentStatusDate = string.Empty;
		string _currentStatusTime = string.Empty;
		string _infractionLocation = string.Empty;
		string _hearingDate = string.Empty;
		string _hearingTime = string.Empty;
		string _appealStatus = string.Empty;
		string _createdDate = string.Empty;
		string _createdTime = string.Empty;
		string _createdID = string.Empty;
		string _modifiedDate = string.Empty;
		string _modifiedTime = string.Empty;
		string _modifiedID = string.Empty;
		string _filler = string.Empty;
		/// <summary>
		/// Parse and build state used by the tRecBuffer setter and getter. Each resets its part
		/// before use, so nothing carries over between calls.
		/// </summary>
		string _recordToSplit;
		short _nextStartField;
		string _recordToBuild;

		#endregion

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Rebuilds and re-parses the record so the new trim setting applies to all 26
				// stored values immediately.
				tRecBuffer = tRecBuffer;
			}
		}

		#region Iimc001r Members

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
		/// Builds a 250-character record from the fields in index order, or splits an incoming
		/// string into the fields using the widths from tFieldLength.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for(short idx = 0; idx <= tFieldCount - 1; idx++)
                {
					if(tFieldName(idx) != "VarPortion")
						AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)));
					else if(tFieldName(idx) == "VarPortion")
                        AddToRecord(tGetFieldValue(idx));
                }

				// Each field is padded to its width and no setter stores more, so the built record
				// is exactly 250 characters and is returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// A short record fills fields until one no longer fits. With 30 characters,
				// InfractionNum takes 0–19, Troop 20–22 and Barracks 23–25. OccuredDate then needs
				// 8 characters from index 26 where only 4 remain, so it and all later fields are
				// left empty or space-filled.
				PrepGetField(value);

				for(short idx = 0; idx <= tFieldCount - 1; idx++)
				{
					if(tFieldName(idx) != "VarPortion")
						tSetFieldValue(idx, GetField(tFieldLength(idx)));
					else if(tFieldName(idx) == "VarPortion")
						tSetFieldValue(idx, GetField(-1));
				}
			}
		}

		/// <summary>
		/// All field properties here share the DInChrge rule. Over-long input is cut to the width
		/// without trimming, shorter input goes through GetAutoTrimmedField, and null throws on the
		/// Length check.
		/// </summary>
		public string InfractionNum
		{
			get
			{
				return _infractionNum;
			}
			set
			{
				if(value.Length > 20)
					_infractionNum = value.Substring(0, 20);

				else
					_infractionNum = GetAutoTrimmedField(value, 20);
			}
		}

		public string Troop
		{
			get
			{
				return _troop;
			}
			set
			{
				// Three characters wide; with AutoTrimFields false, "A" is stored as "A  ".
				if(value.Length > 3)
					_troop = value.Substring(0, 3);

				else
					_troop = GetAutoTrimmedField(value, 3);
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
				if(value.Length > 3)
					_barracks = value.Substring(0, 3);

				else
					_barracks = GetAutoTrimmedField(value, 3);
			}
		}

		public string OccuredDate
		{
			get
			{
				return _occuredDate;
			}
			set
			{
				if(value.Length > 8)
					_occuredDate = value.Substring(0, 8);

				else
					_occuredDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string OccuredTime
        {
			get
			{
				return _occuredTime;
			}
			set
			{
				if(value.Length > 4)
					_occuredTime = value.Substring(0, 4);

				else
					_occuredTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string ReportDate
        {
			get
			{
				return _reportDate;
			}
			set
			{
				if(value.Length > 8)
					_reportDate = value.Substring(0, 8);

				else
					_reportDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string ReportTime
        {
			get
			{
				return _reportTime;
			}
			set
			{
				if(value.Length > 4)
					_reportTime = value.Substring(0, 4);

				else
					_reportTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string EnteredByID
        {
			get
			{
				return _enteredByID;
			}
			set
			{
				if(value.Length > 7)
					_enteredByID = value.Substring(0, 7);

				else
					_enteredByID = GetAutoTrimmedField(value, 7);
			}
		}

		public string ApprovalID
        {
			get
			{
				return _approvalID;
			}
			set
			{
				if(value.Length > 7)
					_approvalID = value.Substring(0, 7);

				else
					_approvalID = GetAutoTrimmedField(value, 7);
			}
		}

		public string ApprovalDate
        {
			get
			{
				return _approvalDate;
			}
			set
			{
				if(value.Length > 8)
					_approvalDate = value.Substring(0, 8);

				else
					_approvalDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string ApprovalTime
        {
			get
			{
				return _approvalTime;
			}
			set
			{
				if(value.Length > 4)
					_approvalTime = value.Substring(0, 4);

				else
					_approvalTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// One-character field; any longer input keeps only its first character.
		/// </summary>
		public string UnapprovedNarrsYN
        {
			get
			{
				return _unapprovedNarrsYN;
			}
			set
			{
				if(value.Length > 1)
					_unapprovedNarrsYN = value.Substring(0, 1);

				else
					_unapprovedNarrsYN = GetAutoTrimmedField(value, 1);
			}
		}

		public string CurrentStatus
        {
			get
			{
				return _currentStatus;
			}
			set
			{
				if(value.Length > 1)
					_currentStatus = value.Substring(0, 1);

				else
					_currentStatus = GetAutoTrimmedField(value, 1);
			}
		}

		public string CurrentStatusDate
		{
			get
			{
				return _currentStatusDate;
			}
			set
			{
				if(value.Length > 8)
					_currentStatusDate = value.Substring(0, 8);

				else
					_currentStatusDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string CurrentStatusTime
        {
			get
			{
				return _currentStatusTime;
			}
			set
			{
				if(value.Length > 4)
					_currentStatusTime = value.Substring(0, 4);

				else
					_currentStatusTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string InfractionLocation
        {
			get
			{
				return _infractionLocation;
			}
			set
			{
				// This is the widest data field in the layout: 60 characters at offsets 90–149.
				if(value.Length > 60)
					_infractionLocation = value.Substring(0, 60);

				else
					_infractionLocation = GetAutoTrimmedField(value, 60);
			}
		}

		public string HearingDate
        {
			get
			{
				return _hearingDate;
			}
			set
			{
				if(value.Length > 8)
					_hearingDate = value.Substring(0, 8);

				else
					_hearingDate = GetAutoTrimmedField(value, 8);
			}
		}

		public string HearingTime
        {
			get
			{
				return _hearingTime;
			}
			set
			{
				if(value.Length > 4)
					_hearingTime = value.Substring(0, 4);

				else
					_hearingTime = GetAutoTrimmedField(value, 4);
			}
		}

		public string AppealStatus
        {
			get
			{
				return _appealStatus;
			}
			set
			{
				if(value.Length > 1)
					_appealStatus = value.Substring(0, 1);

				else
					_appealStatus = GetAutoTrimmedField(value, 1);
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
				if(value.Length > 8)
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
				if(value.Length > 4)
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
				if(value.Length > 7)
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
				if(value.Length > 8)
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
				if(value.Length > 4)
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
				if(value.Length > 7)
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
				// Filler is 49 wide here, not 62 as in DInChrge, which brings the layout to 250
				// characters.
				if(value.Length > 49)
					_filler = value.Substring(0, 49);

				else
					_filler = GetAutoTrimmedField(value, 49);
			}
		}

		/// <summary>
		/// Maps indexes 0–25 to property names and returns empty for anything else; it must stay
		/// aligned with tGetFieldValue and tSetFieldValue.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "InfractionNum";

				case 1:
					return "Troop";

				case 2:
					return "Barracks";

				case 3:
					return "OccuredDate";

				case 4:
					return "OccuredTime";

				case 5:
					return "ReportDate";

				case 6:
					return "ReportTime";

				case 7:
					return "EnteredByID";

				case 8:
					return "ApprovalID";

				case 9:
					return "ApprovalDate";

				case 10:
					return "ApprovalTime";

				case 11:
					return "UnapprovedNarrsYN";

				case 12:
					return "CurrentStatus";

				case 13:
					return "CurrentStatusDate";

				case 14:
					return "CurrentStatusTime";

				case 15:
					return "InfractionLocation";

				case 16:
					return "HearingDate";

				case 17:
					return "HearingTime";

				case 18:
					return "AppealStatus";

				case 19:
					return "CreatedDate";

				case 20:
					return "CreatedTime";

				case 21:
					return "CreatedID";

				case 22:
					return "ModifiedDate";

				case 23:
					return "ModifiedTime";

				case 24:
					return "ModifiedID";

				case 25:
					return "Filler";

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Returns the index of an exact, case-sensitive property name, or -1 for unknown names and
		/// null.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "InfractionNum":
					return 0;

				case "Troop":
					return 1;

				case "Barracks":
					return 2;

				case "OccuredDate":
					return 3;

				case "OccuredTime":
					return 4;

				case "ReportDate":
					return 5;

				case "ReportTime":
					return 6;

				case "EnteredByID":
					return 7;

				case "ApprovalID":
					return 8;

				case "ApprovalDate":
					return 9;

				case "ApprovalTime":
					return 10;

				case "UnapprovedNarrsYN":
					return 11;

				case "CurrentStatus":
					return 12;

				case "CurrentStatusDate":
					return 13;

				case "CurrentStatusTime":
					return 14;

				case "InfractionLocation":
					return 15;

				case "HearingDate":
					return 16;

				case "HearingTime":
					return 17;

				case "AppealStatus":
					return 18;

				case "CreatedDate":
					return 19;

				case "CreatedTime":
					return 20;

				case "CreatedID":
					return 21;

				case "ModifiedDate":
					return 22;

				case "ModifiedTime":
					return 23;

				case "ModifiedID":
					return 24;

				case "Filler":
					return 25;

				default:
					return -1;
			}
		}

		/// <summary>
		/// 0-based offsets equal to the running sum of earlier widths, e.g. InfractionLocation at
		/// 90 = 86 + 4. tRecBuffer does not read them and walks the fields in order; unknown
		/// indexes return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;

				case 1:
					return 20;

				case 2:
					return 23;

				case 3:
					return 26;

				case 4:
					return 34;

				case 5:
					return 38;

				case 6:
					return 46;

				case 7:
					return 50;

				case 8:
					return 57;

				case 9:
					return 64;

				case 10:
					return 72;

				case 11:
					return 76;

				case 12:
					return 77;

				case 13:
					return 78;

				case 14:
					return 86;

				case 15:
					return 90;

				case 16:
					return 150;

				case 17:
					return 158;

				case 18:
					return 162;

				case 19:
					return 163;

				case 20:
					return 171;

				case 21:
					return 175;

				case 22:
					return 182;

				case 23:
					return 190;

				case 24:
					return 194;

				case 25:
					return 201;

				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths that drive padding and slicing in tRecBuffer and match each setter's truncation
		/// limit; unknown indexes return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 20;

				case 1:
					return 3;

				case 2:
					return 3;

				case 3:
					return 8;

				case 4:
					return 4;

				case 5:
					return 8;

				case 6:
					return 4;

				case 7:
					return 7;

				case 8:
					return 7;

				case 9:
					return 8;

				case 10:
					return 4;

				case 11:
					return 1;

				case 12:
					return 1;

				case 13:
					return 8;

				case 14:
					return 4;

				case 15:
					return 60;

				case 16:
					return 8;

				case 17:
					return 4;

				case 18:
					return 1;

				case 19:
					return 8;

				case 20:
					return 4;

				case 21:
					return 7;

				case 22:
					return 8;

				case 23:
					return 4;

				case 24:
					return 7;

				case 25:
					return 49;

				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value of a field by index, or an empty string for an unknown index.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return InfractionNum;

				case 1:
					return Troop;

				case 2:
					return Barracks;

				case 3:
					return OccuredDate;

				case 4:
					return OccuredTime;

				case 5:
					return ReportDate;

				case 6:
					return ReportTime;

				case 7:
					return EnteredByID;

				case 8:
					return ApprovalID;

				case 9:
					return ApprovalDate;

				case 10:
					return ApprovalTime;

				case 11:
					return UnapprovedNarrsYN;

				case 12:
					return CurrentStatus;

				case 13:
					return CurrentStatusDate;

				case 14:
					return CurrentStatusTime;

				case 15:
					return InfractionLocation;

				case 16:
					return HearingDate;

				case 17:
					return HearingTime;

				case 18:
					return AppealStatus;

				case 19:
					return CreatedDate;

				case 20:
					return CreatedTime;

				case 21:
					return CreatedID;

				case 22:
					return ModifiedDate;

				case 23:
					return ModifiedTime;

				case 24:
					return ModifiedID;

				case 25:
					return Filler;

				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes the value through the matching property setter so the width and trim rules apply;
		/// unknown indexes are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					InfractionNum = fieldValue;
					break;

				case 1:
					Troop = fieldValue;
					break;

				case 2:
					Barracks = fieldValue;
					break;

				case 3:
					OccuredDate = fieldValue;
					break;

				case 4:
					OccuredTime = fieldValue;
					break;

				case 5:
					ReportDate = fieldValue;
					break;

				case 6:
					ReportTime = fieldValue;
					break;

				case 7:
					EnteredByID = fieldValue;
					break;

				case 8:
					ApprovalID = fieldValue;
					break;

				case 9:
					ApprovalDate = fieldValue;
					break;

				case 10:
					ApprovalTime = fieldValue;
					break;

				case 11:
					UnapprovedNarrsYN = fieldValue;
					break;

				case 12:
					CurrentStatus = fieldValue;
					break;

				case 13:
					CurrentStatusDate = fieldValue;
					break;

				case 14:
					CurrentStatusTime = fieldValue;
					break;

				case 15:
					InfractionLocation = fieldValue;
					break;

				case 16:
					HearingDate = fieldValue;
					break;

				case 17:
					HearingTime = fieldValue;
					break;

				case 18:
					AppealStatus = fieldValue;
					break;

				case 19:
					CreatedDate = fieldValue;
					break;

				case 20:
					CreatedTime = fieldValue;
					break;

				case 21:
					CreatedID = fieldValue;
					break;

				case 22:
					ModifiedDate = fieldValue;
					break;

				case 23:
					ModifiedTime = fieldValue;
					break;

				case 24:
					ModifiedID = fieldValue;
					break;

				case 25:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears each of the 26 fields through its setter, leaving empty strings or space-filled
		/// fields depending on AutoTrimFields.
		/// </summary>
		public void tClearRec()
		{
			for(short idx = 0; idx <= tFieldCount - 1; idx++)
				tSetFieldValue(idx, string.Empty);
		}

		/// <summary>
		/// Copies a source whose type name matches by parsing its tRecBuffer string. A null or
		/// differently named source, or any exception, clears this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj == null)
					tRecBuffer = string.Empty;

				else if(sourceRecObj.GetType().Name == GetType().Name)
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}

		#endregion


		#region My Methods

		/// <summary>
		/// Trims or right-pads to fieldLength; it is only reached when the value already fits the
		/// width.
		/// </summary>
		string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		void AddToRecord(string field, short fieldLength = -1)
		{
			if(fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);

			else
				_recordToBuild += field;
		}
		
		/// <summary>
		/// Loads the string to split and sets the 1-based cursor to its first character.
		/// </summary>
		void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fixed-width slice and advances the cursor, or the remainder when no
		/// positive length is given. After the cursor reaches -1, it returns empty strings.
		/// </summary>
		string GetField(short fieldLength = -1)
		{
			var field = string.Empty;

			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// If the slice would pass the end of the record, Substring throws, and the
						// catch below returns empty and ends the parse.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						
						_nextStartField += fieldLength;

						if(_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}

					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);

						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return field;
		}

		/// <summary>
		/// Pads a record shorter than smallestLength with trailing spaces; otherwise it returns the
		/// record as built, longer records included.
		/// </summary>
		string GetRecord(short smallestLength)
		{
			var record = string.Empty;
			
			if(_recordToBuild.Length < smallestLength)
            {
				if(smallestLength > 0)
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

				else
					record = _recordToBuild;
			}
			else
				record = _recordToBuild;

			return record;
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Starts with every field empty, so reading tRecBuffer yields 250 spaces.
		/// </summary>
		public DInfCtrl()
		{
		}

		#endregion


		#region Implement IDisposable

		/// <summary>
		/// Marks the instance disposed and suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sets the disposed flag on the first call only; the disposing argument is not used.
		/// </summary>
		void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion
	}

	#endregion
}
