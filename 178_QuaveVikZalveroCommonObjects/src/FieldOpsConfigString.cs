/*
 * Holds twenty settings as one fixed-width record of 41 characters and converts between that
 * record and separate string properties. Each property setter limits its value to the field's
 * width and either pads or trims it. The tRecBuffer getter pads every value to its width and joins
 * them in index order. Its setter splits an incoming record in the same order with a 1-based
 * cursor held in instance fields, so PrepGetField must run before GetField, just as
 * PrepAddToRecord must run before AddToRecord. The index-based layout methods tie each field
 * number to its name, offset, width and property.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field order, widths and offsets are each hard-coded in a separate switch (name, index,
	/// offset, width, get, set), so adding or resizing a field means changing all of them plus
	/// _fieldCount and _fixedRecordLength together.
	/// </summary>
	[Serializable]
	public class FieldOpsConfigString : IDisposable, IZalveroCommonObject
	{
		#region Private Fields

		private bool _disposed;
		/// <summary>
		/// Must equal the sum of the widths in tFieldLength: 8 + 4 + seven 1s + 10 + nine 1s + 3 =
		/// 41. GetRecord pads shorter output up to this length but does not cut longer output.
		/// </summary>
		private short _fixedRecordLength = 41;
		/// <summary>
		/// Bound for every per-field loop; each index from 0 to 19 needs a case in the layout
		/// switches.
		/// </summary>
		private int _fieldCount = 20;
		/// <summary>
		/// When false, values shorter than their width are stored right-padded with spaces; when
		/// true they are stored trimmed. Defaults to false.
		/// </summary>
		private bool _autoTrimFields;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _userAssignmentYN = string.Empty;
		private string _addNarrativeToCFSYN = string.Empty;
		private string _mediaUploadYN = string.Empty;
		private string _caseSearchYN = string.Empty;
		private string _changeStatusYN = string.Empty;
		private string _useAVLYN = string.Empty;
		private string _allowUserLogOffYN = string.Empty;
		private string _consoleTheme = string.Empty;
		private string _useDeviceAVLYN = string.Empty;
		private string _allowPanicYN = string.Empty;
		private string _allowClearPanicYN = string.Empty;
		private string _allowDispatchToCallsYN = string.Empty;
		private string _allowClearStateHitYN = string.Empty;
		private string _allowResetAlarmYN = string.Empty;
		private string _allowAddGasYN = string.Empty;
		private string _allowSetOnAirYN = string.Empty;
		private string _allowSetOutOfVehicleYN = string.Empty;
		private string _searchListLimit = string.Empty;
		/// <summary>
		/// Parse state: the record being split and the 1-based position of the next field to read.
		/// PrepGetField sets both and GetField advances the position; -1 means the end was reached
		/// or a read failed, and every later field then comes back empty.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Accumulator for the tRecBuffer getter, reset by PrepAddToRecord and extended by
		/// AddToRecord.
		/// </summary>
		private string _recordToBuild;

		#endregion

		#region Public Properties - Auto-trim

		public bool AutoTrimFields
		{
			set
			{
				_autoTrimFields = value;
				// Reading and then writing the buffer rebuilds the record from the current values
				// and parses it back, so each stored value passes through its setter again under
				// the new mode. Turning trimming on strips the padding, and turning it off pads
				// each value to its width. The flag has to be assigned before this line for the
				// reparse to use it.
				tRecBuffer = tRecBuffer;
			}
			get { return _autoTrimFields; }
		}

		#endregion

		#region Public Properties - Layout

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		#endregion

		#region Public Properties - Buffered Fields

		public string tRecBuffer
		{
			set
			{
				// Points the cursor at position 1 of the incoming record; a null or short record
				// makes reads fail inside GetField, which yields empty strings instead of an
				// exception.
				PrepGetField(value);
				// ReSharper disable RedundantBaseQualifier
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Fields are read back to back in index order, so field i starts where
						// field i-1 ended; tFieldStartPosition is not used here. Example: a
						// 10-character record gives field 0 its first 8 characters, the
						// 4-character read for field 1 fails, and fields 1 to 19 all become empty.
						tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
				// ReSharper restore RedundantBaseQualifier
			}
			get
			{
				// ReSharper disable RedundantBaseQualifier
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Values are padded to their width before being appended. The setters
						// never keep more than the width, so each field fills exactly its slot and
						// the record comes out at 41 characters.
						AddToRecord(tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// ReSharper restore RedundantBaseQualifier
				return GetRecord(tFixedRecLen);
			}
		}

		#endregion

		#region Public Properties - Header Fields

		/// <summary>
		/// Every field property follows this pattern: a value longer than the width is cut to its
		/// first width characters without trimming, so with width 1 the value " Y" becomes a single
		/// space. Otherwise the value goes through GetAutoTrimmedField. A null value throws at
		/// value.Length.
		/// </summary>
		public string CreatedDate
		{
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
			get { return _createdDate; }
		}

		public string CreatedTime
		{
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
			get { return _createdTime; }
		}

		public string UserAssignmentYN
		{
			set
			{
				if (value.Length > 1)
				{
					_userAssignmentYN = value.Substring(0, 1);
				}
				else
				{
					_userAssignmentYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _userAssignmentYN; }
		}

		public string AddNarrativeToCFSYN
		{
			set
			{
				if (value.Length > 1)
				{
					_addNarrativeToCFSYN = value.Substring(0, 1);
				}
				else
				{
					_addNarrativeToCFSYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _addNarrativeToCFSYN; }
		}

		public string MediaUploadYN
		{
			set
			{
				if (value.Length > 1)
				{
					_mediaUploadYN = value.Substring(0, 1);
				}
				else
				{
					_mediaUploadYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _mediaUploadYN; }
		}

		public string CaseSearchYN
		{
			set
			{
				if (value.Length > 1)
				{
					_caseSearchYN = value.Substring(0, 1);
				}
				else
				{
					_caseSearchYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _caseSearchYN; }
		}

		public string ChangeStatusYN
		{
			set
			{
				if (value.Length > 1)
				{
					_changeStatusYN = value.Substring(0, 1);
				}
				else
				{
					_changeStatusYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _changeStatusYN; }
		}

		public string UseAVLYN
		{
			set
			{
				if (value.Length > 1)
				{
					_useAVLYN = value.Substring(0, 1);
				}
				else
				{
					_useAVLYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _useAVLYN; }
		}

		public string AllowUserLogOffYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowUserLogOffYN = value.Substring(0, 1);
				}
				else
				{
					_allowUserLogOffYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowUserLogOffYN; }
		}

		/// <summary>
		/// Width 10 here must match tFieldLength(9).
		/// </summary>
		public string ConsoleTheme
		{
			set
			{
				if (value.Length > 10)
				{
					_consoleTheme = value.Substring(0, 10);
				}
				else
				{
					_consoleTheme = GetAutoTrimmedField(value, 10);
				}
			}
			get { return _consoleTheme; }
		}

		public string UseDeviceAVLYN
		{
			set
			{
				if (value.Length > 1)
				{
					_useDeviceAVLYN = value.Substring(0, 1);
				}
				else
				{
					_useDeviceAVLYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _useDeviceAVLYN; }
		}

		public string AllowPanicYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowPanicYN = value.Substring(0, 1);
				}
				else
				{
					_allowPanicYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowPanicYN; }
		}

		public string AllowClearPanicYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowClearPanicYN = value.Substring(0, 1);
				}
				else
				{
					_allowClearPanicYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowClearPanicYN; }
		}

		public string AllowDispatchToCallsYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowDispatchToCallsYN = value.Substring(0, 1);
				}
				else
				{
					_allowDispatchToCallsYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowDispatchToCallsYN; }
		}

		public string AllowClearStateHitYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowClearStateHitYN = value.Substring(0, 1);
				}
				else
				{
					_allowClearStateHitYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowClearStateHitYN; }
		}

		public string AllowResetAlarmYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowResetAlarmYN = value.Substring(0, 1);
				}
				else
				{
					_allowResetAlarmYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowResetAlarmYN; }
		}

		public string AllowAddGasYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowAddGasYN = value.Substring(0, 1);
				}
				else
				{
					_allowAddGasYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowAddGasYN; }
		}

		public string AllowSetOnAirYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowSetOnAirYN = value.Substring(0, 1);
				}
				else
				{
					_allowSetOnAirYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowSetOnAirYN; }
		}

		public string AllowSetOutOfVehicleYN
		{
			set
			{
				if (value.Length > 1)
				{
					_allowSetOutOfVehicleYN = value.Substring(0, 1);
				}
				else
				{
					_allowSetOutOfVehicleYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _allowSetOutOfVehicleYN; }
		}

		/// <summary>
		/// Kept as text of up to 3 characters; nothing in this class checks that it is numeric.
		/// </summary>
		public string SearchListLimit
		{
			set
			{
				if (value.Length > 3)
				{
					_searchListLimit = value.Substring(0, 3);
				}
				else
				{
					_searchListLimit = GetAutoTrimmedField(value, 3);
				}
			}
			get { return _searchListLimit; }
		}

		#endregion

		#region Constructor / Destructor / Dispose(s)

		public FieldOpsConfigString()
		{

		}

		/// <summary>
		/// Only marks the instance as disposed, since the class holds nothing but strings and
		/// flags; a second call changes nothing.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region Public Methods - Layout

		/// <summary>
		/// Maps an index to its property name; any index outside 0 to 19 gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			string tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = "CreatedDate";
					break;
				case 1:
					tReturn = "CreatedTime";
					break;
				case 2:
					tReturn = "UserAssignmentYN";
					break;
				case 3:
					tReturn = "AddNarrativeToCFSYN";
					break;
				case 4:
					tReturn = "MediaUploadYN";
					break;
				case 5:
					tReturn = "CaseSearchYN";
					break;
				case 6:
					tReturn = "ChangeStatusYN";
					break;
				case 7:
					tReturn = "UseAVLYN";
					break;
				case 8:
					tReturn = "AllowUserLogOffYN";
					break;
				case 9:
					tReturn = "ConsoleTheme";
					break;
				case 10:
					tReturn = "UseDeviceAVLYN";
					break;
				case 11:
					tReturn = "AllowPanicYN";
					break;
				case 12:
					tReturn = "AllowClearPanicYN";
					break;
				case 13:
					tReturn = "AllowDispatchToCallsYN";
					break;
				case 14:
					tReturn = "AllowClearStateHitYN";
					break;
				case 15:
					tReturn = "AllowResetAlarmYN";
					break;
				case 16:
					tReturn = "AllowAddGasYN";
					break;
				case 17:
					tReturn = "AllowSetOnAirYN";
					break;
				case 18:
					tReturn = "AllowSetOutOfVehicleYN";
					break;
				case 19:
					tReturn = "SearchListLimit";
					break;
				default:
					tReturn = string.Empty;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Reverse of tFieldName. Matching is exact and case-sensitive, and an unknown or null name
		/// returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			short tReturn;
			switch (fieldName)
			{
				case "CreatedDate":
					tReturn = 0;
					break;
				case "CreatedTime":
					tReturn = 1;
					break;
				case "UserAssignmentYN":
					tReturn = 2;
					break;
				case "AddNarrativeToCFSYN":
					tReturn = 3;
					break;
				case "MediaUploadYN":
					tReturn = 4;
					break;
				case "CaseSearchYN":
					tReturn = 5;
					break;
				case "ChangeStatusYN":
					tReturn = 6;
					break;
				case "UseAVLYN":
					tReturn = 7;
					break;
				case "AllowUserLogOffYN":
					tReturn = 8;
					break;
				case "ConsoleTheme":
					tReturn = 9;
					break;
				case "UseDeviceAVLYN":
					tReturn = 10;
					break;
				case "AllowPanicYN":
					tReturn = 11;
					break;
				case "AllowClearPanicYN":
					tReturn = 12;
					break;
				case "AllowDispatchToCallsYN":
					tReturn = 13;
					break;
				case "AllowClearStateHitYN":
					tReturn = 14;
					break;
				case "AllowResetAlarmYN":
					tReturn = 15;
					break;
				case "AllowAddGasYN":
					tReturn = 16;
					break;
				case "AllowSetOnAirYN":
					tReturn = 17;
					break;
				case "AllowSetOutOfVehicleYN":
					tReturn = 18;
					break;
				case "SearchListLimit":
					tReturn = 19;
					break;
				default:
					tReturn = -1;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Zero-based offsets, each being the previous offset plus the previous width; for example,
		/// field 10 starts at 19 + 10 = 29. An unknown index also returns 0, the same as field 0,
		/// so validate the index with tFieldByName or tFieldLength first. These offsets count from
		/// 0, whereas GetField's cursor counts from 1.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = 0;
					break;
				case 1:
					tReturn = 8;
					break;
				case 2:
					tReturn = 12;
					break;
				case 3:
					tReturn = 13;
					break;
				case 4:
					tReturn = 14;
					break;
				case 5:
					tReturn = 15;
					break;
				case 6:
					tReturn = 16;
					break;
				case 7:
					tReturn = 17;
					break;
				case 8:
					tReturn = 18;
					break;
				case 9:
					tReturn = 19;
					break;
				case 10:
					tReturn = 29;
					break;
				case 11:
					tReturn = 30;
					break;
				case 12:
					tReturn = 31;
					break;
				case 13:
					tReturn = 32;
					break;
				case 14:
					tReturn = 33;
					break;
				case 15:
					tReturn = 34;
					break;
				case 16:
					tReturn = 35;
					break;
				case 17:
					tReturn = 36;
					break;
				case 18:
					tReturn = 37;
					break;
				case 19:
					tReturn = 38;
					break;
				default:
					tReturn = 0;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// These widths drive both parsing and building, and each must match the truncation width
		/// in the matching property setter; unknown indexes return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = 8;
					break;
				case 1:
					tReturn = 4;
					break;
				case 2:
					tReturn = 1;
					break;
				case 3:
					tReturn = 1;
					break;
				case 4:
					tReturn = 1;
					break;
				case 5:
					tReturn = 1;
					break;
				case 6:
					tReturn = 1;
					break;
				case 7:
					tReturn = 1;
					break;
				case 8:
					tReturn = 1;
					break;
				case 9:
					tReturn = 10;
					break;
				case 10:
					tReturn = 1;
					break;
				case 11:
					tReturn = 1;
					break;
				case 12:
					tReturn = 1;
					break;
				case 13:
					tReturn = 1;
					break;
				case 14:
					tReturn = 1;
					break;
				case 15:
					tReturn = 1;
					break;
				case 16:
					tReturn = 1;
					break;
				case 17:
					tReturn = 1;
					break;
				case 18:
					tReturn = 1;
					break;
				case 19:
					tReturn = 3;
					break;
				default:
					tReturn = 0;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Returns the stored value, which is shorter than its width when trimming is on; unknown
		/// indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			string tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = CreatedDate;
					break;
				case 1:
					tReturn = CreatedTime;
					break;
				case 2:
					tReturn = UserAssignmentYN;
					break;
				case 3:
					tReturn = AddNarrativeToCFSYN;
					break;
				case 4:
					tReturn = MediaUploadYN;
					break;
				case 5:
					tReturn = CaseSearchYN;
					break;
				case 6:
					tReturn = ChangeStatusYN;
					break;
				case 7:
					tReturn = UseAVLYN;
					break;
				case 8:
					tReturn = AllowUserLogOffYN;
					break;
				case 9:
					tReturn = ConsoleTheme;
					break;
				case 10:
					tReturn = UseDeviceAVLYN;
					break;
				case 11:
					tReturn = AllowPanicYN;
					break;
				case 12:
					tReturn = AllowClearPanicYN;
					break;
				case 13:
					tReturn = AllowDispatchToCallsYN;
					break;
				case 14:
					tReturn = AllowClearStateHitYN;
					break;
				case 15:
					tReturn = AllowResetAlarmYN;
					break;
				case 16:
					tReturn = AllowAddGasYN;
					break;
				case 17:
					tReturn = AllowSetOnAirYN;
					break;
				case 18:
					tReturn = AllowSetOutOfVehicleYN;
					break;
				case 19:
					tReturn = SearchListLimit;
					break;
				default:
					tReturn = string.Empty;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Assigns through the property so the width and trimming rules apply; an index outside 0
		/// to 19 is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					CreatedDate = fieldValue;
					break;
				case 1:
					CreatedTime = fieldValue;
					break;
				case 2:
					UserAssignmentYN = fieldValue;
					break;
				case 3:
					AddNarrativeToCFSYN = fieldValue;
					break;
				case 4:
					MediaUploadYN = fieldValue;
					break;
				case 5:
					CaseSearchYN = fieldValue;
					break;
				case 6:
					ChangeStatusYN = fieldValue;
					break;
				case 7:
					UseAVLYN = fieldValue;
					break;
				case 8:
					AllowUserLogOffYN = fieldValue;
					break;
				case 9:
					ConsoleTheme = fieldValue;
					break;
				case 10:
					UseDeviceAVLYN = fieldValue;
					break;
				case 11:
					AllowPanicYN = fieldValue;
					break;
				case 12:
					AllowClearPanicYN = fieldValue;
					break;
				case 13:
					AllowDispatchToCallsYN = fieldValue;
					break;
				case 14:
					AllowClearStateHitYN = fieldValue;
					break;
				case 15:
					AllowResetAlarmYN = fieldValue;
					break;
				case 16:
					AllowAddGasYN = fieldValue;
					break;
				case 17:
					AllowSetOnAirYN = fieldValue;
					break;
				case 18:
					AllowSetOutOfVehicleYN = fieldValue;
					break;
				case 19:
					SearchListLimit = fieldValue;
					break;
			}
		}

		#endregion

		#region Public Methods - Actions

		/// <summary>
		/// Clears fields through their setters, so with trimming off each field holds spaces of its
		/// width (field 9 holds ten spaces), and with trimming on it holds an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies another instance's values by round-tripping its record string. The source's
		/// AutoTrimFields is not copied, so the values are stored under this instance's trimming
		/// mode.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are compared by simple name only. If a same-named type from another
					// namespace is passed, GetValue with this type's PropertyInfo throws and the
					// catch clears the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						var tFieldVal = GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						tRecBuffer = (string)tFieldVal;
					}
					else
					{
						// Assigning an empty record clears every field: the first read fails and
						// all fields receive empty strings through their setters.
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

		#region Private Methods - Formatting

		/// <summary>
		/// Only reached for values no longer than the width. Example with width 3: "5" becomes "5
		/// " when trimming is off, and " 5 " becomes "5" when it is on.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		#endregion

		#region Private Methods - Parsing

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece to that width; the tRecBuffer getter passes -1
		/// because it has already padded each value.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			var tField = string.Empty;

			try
			{
				// Once the cursor is -1, every later read returns an empty string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain, so a
						// field that would run past the end is dropped entirely rather than
						// returned in part.
						tField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Consuming the record exactly also ends parsing: after field 19 of a
						// 41-character record, the cursor is 42.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the whole remainder of the record.
						tField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tField;
		}

		private string GetRecord(short smallestLength)
		{
			string tReturn;
			// Only pads a record that is shorter than smallestLength; a record that long or
			// longer, or a smallestLength of zero or less, is returned as built.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tReturn = _recordToBuild;
				}
			}
			else
			{
				tReturn = _recordToBuild;
			}
			return tReturn;
		}

		#endregion
	}
}
