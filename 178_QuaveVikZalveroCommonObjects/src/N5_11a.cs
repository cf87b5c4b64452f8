/*
 * Maps a fixed-width text record of 43 fields onto string properties and back again. The layout is
 * held in parallel switch tables indexed by field number: names, 0-based start offsets and widths.
 * tGetFieldValue and tSetFieldValue route a field number to the matching property. Reading
 * tRecBuffer walks fields 0 to 42 in order, pads each field to its width and appends VarPortion
 * without padding. Assigning tRecBuffer walks the same order and slices the text with a moving
 * cursor, and each slice goes through the property setters, which truncate or pad or trim
 * according to AutoTrimFields. The build and split helpers keep their progress in instance fields,
 * so each tRecBuffer access uses shared state on that instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Data definition for N5_11a - Arson segment loop A
	/// </summary>

	[System.Serializable]
	public class N5_11a : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		#region "tStrucDef"
		/// <summary>
		/// Dispose sets this flag, and only Dispose reads it, so a second Dispose call changes
		/// nothing. No other member checks it.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// When true, setters trim values instead of right-padding them to the field width. It is
		/// changed through AutoTrimFields, which re-parses the stored record.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// The widths of fields 0-41 add up to this (2+5+20+...+10+148 = 434), which is also
		/// VarPortion's start offset. GetRecord pads a built record to at least this length.
		/// </summary>
		private short _fixedRecordLength = 434;

		/// <summary>
		/// Fields are numbered 0 through 42, and the tRecBuffer loops run x from 0 to this value
		/// minus one.
		/// </summary>
		private int _fieldCount = 43;

		private string _deptState = string.Empty;
		private string _deptFDID = string.Empty;
		private string _incidentNum = string.Empty;
		private string _exposure = string.Empty;
		private string _agencyName = string.Empty;
		private string _agencyPhone = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _jur = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _casenum = string.Empty;
		private string _agencyORI = string.Empty;
		private string _agencyFID = string.Empty;
		private string _agencyFDID = string.Empty;
		private string _caseStatus = string.Empty;
		private string _materialAvail = string.Empty;
		private string _motivFactor1 = string.Empty;
		private string _motivFactor2 = string.Empty;
		private string _motivFactor3 = string.Empty;
		private string _groupInv1 = string.Empty;
		private string _groupInv2 = string.Empty;
		private string _groupInv3 = string.Empty;
		private string _entryMethod = string.Empty;
		private string _extentOfInv = string.Empty;
		private string _container = string.Empty;
		private string _ignition = string.Empty;
		private string _fuel = string.Empty;
		private string _ownership = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _pOBox = string.Empty;
		/// <summary>
		/// Field 41 is 148 characters at offsets 286-433 and closes the fixed part of the record.
		/// </summary>
		private string _filler = string.Empty;
		/// <summary>
		/// Field 42 is the only field without a width limit and holds everything after offset 433.
		/// </summary>
		private string _varPortion = string.Empty;

		#endregion

		#region "Constructors/Destructors"

		/// <summary>
		/// Fields start as unpadded empty strings until a setter or a tRecBuffer assignment runs.
		/// Reading tRecBuffer before that still pads them to full width.
		/// </summary>
		public N5_11a()
		{
		}

		/// <summary>
		/// Only marks the object disposed. No resources are released, and this class declares no
		/// finalizer for SuppressFinalize to skip.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region "TieicsUtils"
		
		/// <summary>
		/// Returns the property name for a field number, and tFieldByName is its inverse. Numbers
		/// outside 0-42 give an empty string. The tRecBuffer loops compare these names with
		/// "VarPortion" to decide whether a field is padded.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "Exposure";
                case 4:
                    return "AgencyName";
                case 5:
                    return "AgencyPhone";
                case 6:
                    return "StreetNum";
                case 7:
                    return "StreetName";
                case 8:
                    return "StreetSuf";
                case 9:
                    return "StreetApt";
                case 10:
                    return "Jur";
                case 11:
                    return "City";
                case 12:
                    return "State";
                case 13:
                    return "Zip";
                case 14:
                    return "Casenum";
                case 15:
                    return "AgencyORI";
                case 16:
                    return "AgencyFID";
                case 17:
                    return "AgencyFDID";
                case 18:
                    return "CaseStatus";
                case 19:
                    return "MaterialAvail";
                case 20:
                    return "MotivFactor1";
                case 21:
                    return "MotivFactor2";
                case 22:
                    return "MotivFactor3";
                case 23:
                    return "GroupInv1";
                case 24:
                    return "GroupInv2";
                case 25:
                    return "GroupInv3";
                case 26:
                    return "EntryMethod";
                case 27:
                    return "ExtentOfInv";
                case 28:
                    return "Container";
                case 29:
                    return "Ignition";
                case 30:
                    return "Fuel";
                case 31:
                    return "Ownership";
                case 32:
                    return "CreatedDate";
                case 33:
                    return "CreatedTime";
                case 34:
                    return "CreatedID";
                case 35:
                    return "ModifiedDate";
                case 36:
                    return "ModifiedTime";
                case 37:
                    return "ModifiedID";
                case 38:
                    return "StreetPreDir";
                case 39:
                    return "StreetPostDir";
                case 40:
                    return "POBox";
                case 41:
                    return "Filler";
                case 42:
                    return "VarPortion";
                default:
                    return string.Empty;
			}
		}

		/// <summary>
		/// The string switch matches ordinally and case-sensitively, so "City" returns 11 while
		/// "city" returns -1. That -1 gives an empty string from tGetFieldValue and is ignored by
		/// tSetFieldValue.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DeptState":
					return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "AgencyName":
                    return 4;
                case "AgencyPhone":
                    return 5;
                case "StreetNum":
                    return 6;
                case "StreetName":
                    return 7;
                case "StreetSuf":
                    return 8;
                case "StreetApt":
                    return 9;
                case "Jur":
                    return 10;
                case "City":
                    return 11;
                case "State":
                    return 12;
                case "Zip":
                    return 13;
                case "Casenum":
                    return 14;
                case "AgencyORI":
                    return 15;
                case "AgencyFID":
                    return 16;
                case "AgencyFDID":
                    return 17;
                case "CaseStatus":
                    return 18;
                case "MaterialAvail":
                    return 19;
                case "MotivFactor1":
                    return 20;
                case "MotivFactor2":
                    return 21;
                case "MotivFactor3":
                    return 22;
                case "GroupInv1":
                    return 23;
                case "GroupInv2":
                    return 24;
                case "GroupInv3":
                    return 25;
                case "EntryMethod":
                    return 26;
                case "ExtentOfInv":
                    return 27;
                case "Container":
                    return 28;
                case "Ignition":
                    return 29;
                case "Fuel":
                    return 30;
                case "Ownership":
                    return 31;
                case "CreatedDate":
                    return 32;
                case "CreatedTime":
                    return 33;
                case "CreatedID":
                    return 34;
                case "ModifiedDate":
                    return 35;
                case "ModifiedTime":
                    return 36;
                case "ModifiedID":
                    return 37;
                case "StreetPreDir":
                    return 38;
                case "StreetPostDir":
                    return 39;
                case "POBox":
                    return 40;
                case "Filler":
                    return 41;
                case "VarPortion":
                    return 42;
                default:
                    return -1;
			}
		}

		/// <summary>
		/// Gives the 0-based offset of a field within tRecBuffer. Each start is the previous start
		/// plus the previous width, for example IncidentNum at 7 = 2 + 5. tRecBuffer never reads
		/// this table and takes offsets only from field order and widths, so a width change must be
		/// mirrored in every later start here, in _fixedRecordLength and in the setter.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 60;
                case 6:
                    return 74;
                case 7:
                    return 80;
                case 8:
                    return 105;
                case 9:
                    return 109;
                case 10:
                    return 124;
                case 11:
                    return 127;
                case 12:
                    return 152;
                case 13:
                    return 154;
                case 14:
                    return 163;
                case 15:
                    return 183;
                case 16:
                    return 192;
                case 17:
                    return 194;
                case 18:
                    return 199;
                case 19:
                    return 201;
                case 20:
                    return 203;
                case 21:
                    return 206;
                case 22:
                    return 209;
                case 23:
                    return 212;
                case 24:
                    return 214;
                case 25:
                    return 216;
                case 26:
                    return 218;
                case 27:
                    return 221;
                case 28:
                    return 223;
                case 29:
                    return 226;
                case 30:
                    return 229;
                case 31:
                    return 232;
                case 32:
                    return 234;
                case 33:
                    return 242;
                case 34:
                    return 246;
                case 35:
                    return 253;
                case 36:
                    return 261;
                case 37:
                    return 265;
                case 38:
                    return 272;
                case 39:
                    return 274;
                case 40:
                    return 276;
                case 41:
                    return 286;
                case 42:
                    return 434;
				// Unknown numbers return 0, the same as DeptState, so this value alone cannot tell
				// them apart.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gives the width that tRecBuffer pads to when building and slices by when splitting. It
		/// has to equal the limit written into the matching property setter.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 30;
                case 5:
                    return 14;
                case 6:
                    return 6;
                case 7:
                    return 25;
                case 8:
                    return 4;
                case 9:
                    return 15;
                case 10:
                    return 3;
                case 11:
                    return 25;
                case 12:
                    return 2;
                case 13:
                    return 9;
                case 14:
                    return 20;
                case 15:
                    return 9;
                case 16:
                    return 2;
                case 17:
                    return 5;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 3;
                case 21:
                    return 3;
                case 22:
                    return 3;
                case 23:
                    return 2;
                case 24:
                    return 2;
                case 25:
                    return 2;
                case 26:
                    return 3;
                case 27:
                    return 2;
                case 28:
                    return 3;
                case 29:
                    return 3;
                case 30:
                    return 3;
                case 31:
                    return 2;
                case 32:
                    return 8;
                case 33:
                    return 4;
                case 34:
                    return 7;
                case 35:
                    return 8;
                case 36:
                    return 4;
                case 37:
                    return 7;
                case 38:
                    return 2;
                case 39:
                    return 2;
                case 40:
                    return 10;
                case 41:
                    return 148;
                // VarPortion reports 15950, but tRecBuffer does not use this value and passes -1
                // to take the whole remainder.
                case 42:
                    return 15950;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Reads a field through its property getter. Only 0-42 are mapped, and any other number
		/// gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return DeptState;
                case 1:
                    return DeptFDID;
                case 2:
                    return IncidentNum;
                case 3:
                    return Exposure;
                case 4:
                    return AgencyName;
                case 5:
                    return AgencyPhone;
                case 6:
                    return StreetNum;
                case 7:
                    return StreetName;
                case 8:
                    return StreetSuf;
                case 9:
                    return StreetApt;
                case 10:
                    return Jur;
                case 11:
                    return City;
                case 12:
                    return State;
                case 13:
                    return Zip;
                case 14:
                    return Casenum;
                case 15:
                    return AgencyORI;
                case 16:
                    return AgencyFID;
                case 17:
                    return AgencyFDID;
                case 18:
                    return CaseStatus;
                case 19:
                    return MaterialAvail;
                case 20:
                    return MotivFactor1;
                case 21:
                    return MotivFactor2;
                case 22:
                    return MotivFactor3;
                case 23:
                    return GroupInv1;
                case 24:
                    return GroupInv2;
                case 25:
                    return GroupInv3;
                case 26:
                    return EntryMethod;
                case 27:
                    return ExtentOfInv;
                case 28:
                    return Container;
                case 29:
                    return Ignition;
                case 30:
                    return Fuel;
                case 31:
                    return Ownership;
                case 32:
                    return CreatedDate;
                case 33:
                    return CreatedTime;
                case 34:
                    return CreatedID;
                case 35:
                    return ModifiedDate;
                case 36:
                    return ModifiedTime;
                case 37:
                    return ModifiedID;
                case 38:
                    return StreetPreDir;
                case 39:
                    return StreetPostDir;
                case 40:
                    return POBox;
                case 41:
                    return Filler;
                case 42:
                    return VarPortion;
                default:
                    return string.Empty;
			}
		}

		/// <summary>
		/// Writes through the property setter, so that field's truncation and auto-trim rules
		/// apply. Numbers outside 0-42 are silently ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					DeptState = fieldValue;
					break;
                case 1:
                    DeptFDID = fieldValue;
                    break;
                case 2:
                    IncidentNum = fieldValue;
                    break;
                case 3:
                    Exposure = fieldValue;
                    break;
                case 4:
                    AgencyName = fieldValue;
                    break;
                case 5:
                    AgencyPhone = fieldValue;
                    break;
                case 6:
                    StreetNum = fieldValue;
                    break;
                case 7:
                    StreetName = fieldValue;
                    break;
                case 8:
                    StreetSuf = fieldValue;
                    break;
                case 9:
                    StreetApt = fieldValue;
                    break;
                case 10:
                    Jur = fieldValue;
                    break;
                case 11:
                    City = fieldValue;
                    break;
                case 12:
                    State = fieldValue;
                    break;
                case 13:
                    Zip = fieldValue;
                    break;
                case 14:
                    Casenum = fieldValue;
                    break;
                case 15:
                    AgencyORI = fieldValue;
                    break;
                case 16:
                    AgencyFID = fieldValue;
                    break;
                case 17:
                    AgencyFDID = fieldValue;
                    break;
                case 18:
                    CaseStatus = fieldValue;
                    break;
                case 19:
                    MaterialAvail = fieldValue;
                    break;
                case 20:
                    MotivFactor1 = fieldValue;
                    break;
                case 21:
                    MotivFactor2 = fieldValue;
                    break;
                case 22:
                    MotivFactor3 = fieldValue;
                    break;
                case 23:
                    GroupInv1 = fieldValue;
                    break;
                case 24:
                    GroupInv2 = fieldValue;
                    break;
                case 25:
                    GroupInv3 = fieldValue;
                    break;
                case 26:
                    EntryMethod = fieldValue;
                    break;
                case 27:
                    ExtentOfInv = fieldValue;
                    break;
                case 28:
                    Container = fieldValue;
                    break;
                case 29:
                    Ignition = fieldValue;
                    break;
                case 30:
                    Fuel = fieldValue;
                    break;
                case 31:
                    Ownership = fieldValue;
                    break;
                case 32:
                    CreatedDate = fieldValue;
                    break;
                case 33:
                    CreatedTime = fieldValue;
                    break;
                case 34:
                    CreatedID = fieldValue;
                    break;
                case 35:
                    ModifiedDate = fieldValue;
                    break;
                case 36:
                    ModifiedTime = fieldValue;
                    break;
                case 37:
                    ModifiedID = fieldValue;
                    break;
                case 38:
                    StreetPreDir = fieldValue;
                    break;
                case 39:
                    StreetPostDir = fieldValue;
                    break;
                case 40:
                    POBox = fieldValue;
                    break;
                case 41:
                    Filler = fieldValue;
                    break;
                case 42:
                    VarPortion = fieldValue;
                    break;
			}
		}

		/// <summary>
		/// Assigns an empty string to each field through its setter. With AutoTrimFields off, every
		/// fixed field therefore becomes spaces of its width, for example City becomes 25 spaces.
		/// </summary>
		public void tClearRec()
		{
			// The loop runs to tFieldCount inclusive, and the final index 43 matches no case in
			// tSetFieldValue, so it does nothing.
			for (short x = 0; x <= tFieldCount; x++)
			{
				tSetFieldValue(x, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by passing it through text: the source's tRecBuffer is read by
		/// reflection and assigned to this object's tRecBuffer. All fields are therefore re-parsed
		/// under this object's AutoTrimFields, not the source's. A null source, a different type
		/// name or any exception makes this object parse an empty buffer instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					// Only the short type name is compared, not the namespace. If the names match
					// but GetProperty or GetValue fails, the catch below resets the record.
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						// If we are a clone of ourselves ...
						tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
					}
					else
					{
						// Parsing an empty string makes the first GetField call fail, so every
						// field gets an empty value, which is then padded if auto-trim is off.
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
				tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region "RecBuffer helpers"

		/// <summary>
		/// Holds the text that the tRecBuffer setter is splitting.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based cursor into _recordToSplit for the next GetField call. A value of -1 means the
		/// input is used up, and every later field comes back empty.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Changing the mode also re-applies it to the values already stored.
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
				// The self-assignment is a round trip: the getter serializes every field, and the
				// setter parses them back through the property setters under the new mode. For
				// example, City stored as "Reno" plus 21 spaces becomes "Reno" when trimming is
				// turned on.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Setters reach this only for values no longer than fieldLength. With trimming on, leading
		/// and trailing whitespace is removed; otherwise the value is padded with spaces to exactly
		/// fieldLength.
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
		/// Collects the text built by the tRecBuffer getter and is cleared by PrepAddToRecord
		/// before each build.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends the field padded to fieldLength, or unchanged when fieldLength is 0 or less.
		/// Both calls in the tRecBuffer getter pass -1, because the getter pads fixed fields itself
		/// first.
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
		/// Must run before a series of GetField calls, because it restarts the cursor at position
		/// 1.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor on, or returns the whole
		/// remainder when fieldLength is 0 or less. A field running past the end is not returned in
		/// part: Substring throws, the cursor becomes -1, and that field and all later ones come
		/// back empty. Example: a 10-character input yields DeptState (positions 1-2) and DeptFDID
		/// (3-7), but IncidentNum needs 20 characters from position 8 and fails, so fields 2-42 are
		/// empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			var getFieldRet = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						getFieldRet = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once the cursor passes the end it is set to -1, so later calls return
						// empty without touching the string. For input of exactly 434 characters,
						// VarPortion therefore comes back empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Don't know the specified length so return the rest of the record
						getFieldRet = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}

			}
			catch
			{
				// Any failure, including a null input, ends the split, so the remaining fields
				// read as empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return getFieldRet;
		}

		/// <summary>
		/// Returns the built text padded with spaces to at least smallestLength and leaves longer
		/// text unchanged. The getter already pads every fixed field, so padding here adds
		/// characters only if the fixed widths total less than smallestLength.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			var getRecordRet = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				// The record-to-build is shorter than the smallest length specified,
				// so build the record with enough positions to make the minimum length
				if (smallestLength > 0)
				{
					getRecordRet = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					getRecordRet = _recordToBuild;
				}
			}
			else
			{
				// The record-to-build length is larger than the smallest length
				getRecordRet = _recordToBuild;
			}
			return getRecordRet;
		}

		#endregion

		#region "Other properties"

		/// <summary>
		/// Always 43, and read by both tRecBuffer loops and by tClearRec.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// The minimum length of a built record, which the tRecBuffer getter passes to GetRecord.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// The tRecBuffer property is used to build/split the data buffer the object is using into/from its properties/sub-values.
		/// </summary>
		public string tRecBuffer
		{
			// Builds fields 0-41, each padded to its tFieldLength, then appends VarPortion as is,
			// giving 434 characters plus VarPortion's length. PadRight never shortens text, so a
			// stored value wider than its tFieldLength would shift every later offset; this is why
			// each setter truncates to that same width.
			get
			{
				PrepAddToRecord();
				for(short x = 0; x <= tFieldCount - 1; x ++)
				{
					// The name test singles out VarPortion, the one field without a fixed width.
					if (tFieldName(x) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					}
					else if (tFieldName(x) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(x), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			// Splits value back into fields in the same order with one shared cursor, handing each
			// slice to tSetFieldValue so the property setters trim or pad it. Input shorter than
			// 434 characters loses the field it cuts into and every field after it.
			set
			{
				PrepGetField(value);
				for(short x = 0; x <= tFieldCount - 1; x ++)
				{
					if (tFieldName(x) != "VarPortion")
					{
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else if (tFieldName(x) == "VarPortion")
					{
						// Passing -1 makes GetField return everything left after offset 433.
						tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}

		#endregion

		#region "UserFields"

		/// <summary>
		/// Field 0 occupies offsets 0-1 and is 2 characters wide.
		/// </summary>
		public string DeptState
		{
			get
			{
				return _deptState;
			}
			set
			{
                // A value longer than 2 is cut to its first 2 characters, and that branch neither
                // trims nor pads even when AutoTrimFields is on. Shorter values go through
                // GetAutoTrimmedField, so "T" becomes "T " with trimming off and " T" becomes "T"
                // with it on. Every fixed-width property below follows this pattern with its own
                // width.
                if (value.Length > 2) 
                {
                    _deptState = value.Substring(0, 2);
                }
                else
                {
                    _deptState = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 1 occupies offsets 2-6 and is 5 characters wide.
		/// </summary>
		public string DeptFDID
		{
			get
			{
				return _deptFDID;
			}
			set
			{
                if (value.Length > 5)
                {
                    _deptFDID = value.Substring(0, 5);
                }
                else
                {
                    _deptFDID = GetAutoTrimmedField(value, 5);
                }
			}
		}

		/// <summary>
		/// Field 2 occupies offsets 7-26 and is 20 characters wide.
		/// </summary>
		public string IncidentNum
		{
			get
			{
				return _incidentNum;
			}
			set
			{
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
			}
		}

		/// <summary>
		/// Field 3 occupies offsets 27-29 and is 3 characters wide.
		/// </summary>
		public string Exposure
		{
			get
			{
				return _exposure;
			}
			set
			{
                if (value.Length > 3)
                {
                    _exposure = value.Substring(0, 3);
                }
                else
                {
                    _exposure = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 4 occupies offsets 30-59 and is 30 characters wide, the widest field before
		/// Filler.
		/// </summary>
		public string AgencyName
		{
			get
			{
				return _agencyName;
			}
			set
			{
                if (value.Length > 30)
                {
                    _agencyName = value.Substring(0, 30);
                }
                else
                {
                    _agencyName = GetAutoTrimmedField(value, 30);
                }
			}
		}

		/// <summary>
		/// Field 5 occupies offsets 60-73 and is 14 characters wide.
		/// </summary>
		public string AgencyPhone
		{
			get
			{
				return _agencyPhone;
			}
			set
			{
                if (value.Length > 14)
                {
                    _agencyPhone = value.Substring(0, 14);
                }
                else
                {
                    _agencyPhone = GetAutoTrimmedField(value, 14);
                }
			}
		}

		/// <summary>
		/// Field 6 occupies offsets 74-79 and is 6 characters wide.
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

		/// <summary>
		/// Field 7 occupies offsets 80-104 and is 25 characters wide.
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

		/// <summary>
		/// Field 8 occupies offsets 105-108 and is 4 characters wide.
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

		/// <summary>
		/// Field 9 occupies offsets 109-123 and is 15 characters wide.
		/// </summary>
		public string StreetApt
		{
			get
			{
				return _streetApt;
			}
			set
			{
                if (value.Length > 15)
                {
                    _streetApt = value.Substring(0, 15);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 15);
                }
			}
		}

		/// <summary>
		/// Field 10 occupies offsets 124-126 and is 3 characters wide.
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

		/// <summary>
		/// Field 11 occupies offsets 127-151 and is 25 characters wide.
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

		/// <summary>
		/// Field 12 occupies offsets 152-153 and is 2 characters wide. It is separate from
		/// DeptState at offsets 0-1.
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

		/// <summary>
		/// Field 13 occupies offsets 154-162 and is 9 characters wide.
		/// </summary>
		public string Zip
		{
			get
			{
				return _zip;
			}
			set
			{
                if (value.Length > 9)
                {
                    _zip = value.Substring(0, 9);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 9);
                }
			}
		}

		/// <summary>
		/// Field 14 occupies offsets 163-182 and is 20 characters wide.
		/// </summary>
		public string Casenum
		{
			get
			{
				return _casenum;
			}
			set
			{
                if (value.Length > 20)
                {
                    _casenum = value.Substring(0, 20);
                }
                else
                {
                    _casenum = GetAutoTrimmedField(value, 20);
                }
			}
		}

		/// <summary>
		/// Field 15 occupies offsets 183-191 and is 9 characters wide.
		/// </summary>
		public string AgencyORI
		{
			get
			{
				return _agencyORI;
			}
			set
			{
                if (value.Length > 9)
                {
                    _agencyORI = value.Substring(0, 9);
                }
                else
                {
                    _agencyORI = GetAutoTrimmedField(value, 9);
                }
			}
		}

		/// <summary>
		/// Field 16 occupies offsets 192-193 and is 2 characters wide.
		/// </summary>
		public string AgencyFID
		{
			get
			{
				return _agencyFID;
			}
			set
			{
                if (value.Length > 2)
                {
                    _agencyFID = value.Substring(0, 2);
                }
                else
                {
                    _agencyFID = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 17 occupies offsets 194-198 and is 5 characters wide. It is separate from DeptFDID
		/// at offsets 2-6.
		/// </summary>
		public string AgencyFDID
		{
			get
			{
				return _agencyFDID;
			}
			set
			{
                if (value.Length > 5)
                {
                    _agencyFDID = value.Substring(0, 5);
                }
                else
                {
                    _agencyFDID = GetAutoTrimmedField(value, 5);
                }
			}
		}

		/// <summary>
		/// Field 18 occupies offsets 199-200 and is 2 characters wide.
		/// </summary>
		public string CaseStatus
		{
			get
			{
				return _caseStatus;
			}
			set
			{
                if (value.Length > 2)
                {
                    _caseStatus = value.Substring(0, 2);
                }
                else
                {
                    _caseStatus = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 19 occupies offsets 201-202 and is 2 characters wide.
		/// </summary>
		public string MaterialAvail
		{
			get
			{
				return _materialAvail;
			}
			set
			{
                if (value.Length > 2)
                {
                    _materialAvail = value.Substring(0, 2);
                }
                else
                {
                    _materialAvail = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 20 occupies offsets 203-205 and is 3 characters wide. MotivFactor2 and
		/// MotivFactor3 follow directly at 206 and 209.
		/// </summary>
		public string MotivFactor1
		{
			get
			{
				return _motivFactor1;
			}
			set
			{
                if (value.Length > 3)
                {
                    _motivFactor1 = value.Substring(0, 3);
                }
                else
                {
                    _motivFactor1 = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 21 occupies offsets 206-208 and is 3 characters wide.
		/// </summary>
		public string MotivFactor2
		{
			get
			{
				return _motivFactor2;
			}
			set
			{
                if (value.Length > 3)
                {
                    _motivFactor2 = value.Substring(0, 3);
                }
                else
                {
                    _motivFactor2 = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 22 occupies offsets 209-211 and is 3 characters wide.
		/// </summary>
		public string MotivFactor3
		{
			get
			{
				return _motivFactor3;
			}
			set
			{
                if (value.Length > 3)
                {
                    _motivFactor3 = value.Substring(0, 3);
                }
                else
                {
                    _motivFactor3 = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 23 occupies offsets 212-213 and is 2 characters wide. GroupInv2 and GroupInv3
		/// follow directly at 214 and 216.
		/// </summary>
		public string GroupInv1
		{
			get
			{
				return _groupInv1;
			}
			set
			{
                if (value.Length > 2)
                {
                    _groupInv1 = value.Substring(0, 2);
                }
                else
                {
                    _groupInv1 = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 24 occupies offsets 214-215 and is 2 characters wide.
		/// </summary>
		public string GroupInv2
		{
			get
			{
				return _groupInv2;
			}
			set
			{
                if (value.Length > 2)
                {
                    _groupInv2 = value.Substring(0, 2);
                }
                else
                {
                    _groupInv2 = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 25 occupies offsets 216-217 and is 2 characters wide.
		/// </summary>
		public string GroupInv3
		{
			get
			{
				return _groupInv3;
			}
			set
			{
                if (value.Length > 2)
                {
                    _groupInv3 = value.Substring(0, 2);
                }
                else
                {
                    _groupInv3 = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 26 occupies offsets 218-220 and is 3 characters wide.
		/// </summary>
		public string EntryMethod
		{
			get
			{
				return _entryMethod;
			}
			set
			{
                if (value.Length > 3)
                {
                    _entryMethod = value.Substring(0, 3);
                }
                else
                {
                    _entryMethod = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 27 occupies offsets 221-222 and is 2 characters wide.
		/// </summary>
		public string ExtentOfInv
		{
			get
			{
				return _extentOfInv;
			}
			set
			{
                if (value.Length > 2)
                {
                    _extentOfInv = value.Substring(0, 2);
                }
                else
                {
                    _extentOfInv = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 28 occupies offsets 223-225 and is 3 characters wide.
		/// </summary>
		public string Container
		{
			get
			{
				return _container;
			}
			set
			{
                if (value.Length > 3)
                {
                    _container = value.Substring(0, 3);
                }
                else
                {
                    _container = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 29 occupies offsets 226-228 and is 3 characters wide.
		/// </summary>
		public string Ignition
		{
			get
			{
				return _ignition;
			}
			set
			{
                if (value.Length > 3)
                {
                    _ignition = value.Substring(0, 3);
                }
                else
                {
                    _ignition = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 30 occupies offsets 229-231 and is 3 characters wide.
		/// </summary>
		public string Fuel
		{
			get
			{
				return _fuel;
			}
			set
			{
                if (value.Length > 3)
                {
                    _fuel = value.Substring(0, 3);
                }
                else
                {
                    _fuel = GetAutoTrimmedField(value, 3);
                }
			}
		}

		/// <summary>
		/// Field 31 occupies offsets 232-233 and is 2 characters wide.
		/// </summary>
		public string Ownership
		{
			get
			{
				return _ownership;
			}
			set
			{
                if (value.Length > 2)
                {
                    _ownership = value.Substring(0, 2);
                }
                else
                {
                    _ownership = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 32 occupies offsets 234-241 and is 8 characters wide. It is kept as text, and the
		/// setter does not check its format.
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
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
			}
		}

		/// <summary>
		/// Field 33 occupies offsets 242-245 and is 4 characters wide, stored as unchecked text.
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
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
			}
		}

		/// <summary>
		/// Field 34 occupies offsets 246-252 and is 7 characters wide.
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
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
			}
		}

		/// <summary>
		/// Field 35 occupies offsets 253-260 and is 8 characters wide, stored as unchecked text
		/// like CreatedDate.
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
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
			}
		}

		/// <summary>
		/// Field 36 occupies offsets 261-264 and is 4 characters wide.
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
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
			}
		}

		/// <summary>
		/// Field 37 occupies offsets 265-271 and is 7 characters wide.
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
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
			}
		}

		/// <summary>
		/// Field 38 occupies offsets 272-273 and is 2 characters wide.
		/// </summary>
		public string StreetPreDir
		{
			get
			{
				return _streetPreDir;
			}
			set
			{
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 39 occupies offsets 274-275 and is 2 characters wide.
		/// </summary>
		public string StreetPostDir
		{
			get
			{
				return _streetPostDir;
			}
			set
			{
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
			}
		}

		/// <summary>
		/// Field 40 occupies offsets 276-285 and is 10 characters wide.
		/// </summary>
		public string POBox
		{
			get
			{
				return _pOBox;
			}
			set
			{
                if (value.Length > 10)
                {
                    _pOBox = value.Substring(0, 10);
                }
                else
                {
                    _pOBox = GetAutoTrimmedField(value, 10);
                }
			}
		}

		/// <summary>
		/// With trimming off, an empty Filler is stored as 148 spaces, so the fixed part of a built
		/// record still reaches 434 characters.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
                if (value.Length > 148)
                {
                    _filler = value.Substring(0, 148);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 148);
                }
			}
		}

		/// <summary>
		/// Unlike every other property, its setter keeps the value as given, with no width limit,
		/// trimming or padding. Its length therefore adds directly to the length of the built
		/// tRecBuffer.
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

		#endregion
	}
}
