/*
 * Converts between a fixed-width text record and one string property per field: twelve padded
 * fields making 115 characters, followed by a variable-length VarPortion tail. Reading tRecBuffer
 * walks field numbers 0 to tFieldCount-1, pads each fixed field to its tFieldLength and appends
 * VarPortion as stored. Writing tRecBuffer slices the string back in the same order through one
 * shared cursor. The numbered lookups tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue
 * must agree on the numbering, since both directions depend on it. Each fixed-field setter cuts a
 * value to its width, then pads or trims it according to AutoTrimFields.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MSGMNXASReplyString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// When true, fixed-field setters store trimmed values. When false, the default, they store
		/// values right-padded to the field width.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Builds the record and parses it back so every stored field is stored again under
				// the new setting. Example: mrLastName held as "SMITH" padded to 20 characters;
				// turning trimming on re-parses that 20-character slice, which is not longer than
				// 20, so GetAutoTrimmedField trims it to "SMITH".
				tRecBuffer = tRecBuffer;
			}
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

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Stored values may be trimmed, so each fixed field is padded here to keep the
				// following fields at their tFieldStartPosition offsets. No value exceeds its
				// width, because the setters truncate.
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// VarPortion is appended without padding, so the record is 115 characters
						// plus the length of VarPortion.
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// The padded fixed fields already total 115 characters
				// (7+10+10+11+20+14+8+1+1+2+30+1), so padding to tFixedRecLen leaves a record
				// built here unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1. Fields must then be read strictly in
				// field-number order, because each GetField call advances the same cursor.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Each slice passes through the property setter, so it is padded or
						// trimmed per AutoTrimFields. If the input is too short for this field,
						// GetField returns empty, and this field and every later one are stored as
						// spaces (or as empty when trimming).
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// A length of -1 takes the rest of the string. Example: a 118-character
						// record leaves the cursor at 116 after field 11, so VarPortion gets the
						// last 3 characters. A record of exactly 115 characters has already set
						// the cursor to -1, so VarPortion is empty.
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Width of the fixed part; it equals tFieldStartPosition(12), where VarPortion begins.
		/// </summary>
		private short _fixedRecordLength = 115;
		/// <summary>
		/// Count of numbered fields, with VarPortion counted as field 12.
		/// </summary>
		private int _fieldCount = 13;
		private string _mrIDRequesting = string.Empty;
		private string _mrXARefID = string.Empty;
		private string _mrCorrelationID = string.Empty;
		private string _mrSSN = string.Empty;
		private string _mrLastName = string.Empty;
		private string _mrFirstName = string.Empty;
		private string _mrDOB = string.Empty;
		private string _mrPrintAllChargesYN = string.Empty;
		private string _mrTypeLookUP = string.Empty;
		private string _mrLicenseState = string.Empty;
		private string _mrLicenseNumber = string.Empty;
		private string _mrIncludeAliasYN = string.Empty;
		private string _varPortion = string.Empty;

		public string mrIDRequesting
		{
			get
			{
				return _mrIDRequesting;
			}
			set
			{
				// Values longer than 7 are cut to 7 characters without any trimming or padding,
				// whatever AutoTrimFields says. Shorter or equal values go through
				// GetAutoTrimmedField. A null value throws at value.Length.
				if (value.Length > 7)
				{
					_mrIDRequesting = value.Substring(0, 7);
				}
				else
				{
					_mrIDRequesting = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string mrXARefID
		{
			get
			{
				return _mrXARefID;
			}
			set
			{
				if (value.Length > 10)
				{
					_mrXARefID = value.Substring(0, 10);
				}
				else
				{
					_mrXARefID = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string mrCorrelationID
		{
			get
			{
				return _mrCorrelationID;
			}
			set
			{
				if (value.Length > 10)
				{
					_mrCorrelationID = value.Substring(0, 10);
				}
				else
				{
					_mrCorrelationID = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string mrSSN
		{
			get
			{
				return _mrSSN;
			}
			set
			{
				// Same rule with width 11: a 12-character input keeps its first 11 characters, and
				// a 9-character one is padded with 2 spaces unless trimming is on.
				if (value.Length > 11)
				{
					_mrSSN = value.Substring(0, 11);
				}
				else
				{
					_mrSSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		public string mrLastName
		{
			get
			{
				return _mrLastName;
			}
			set
			{
				if (value.Length > 20)
				{
					_mrLastName = value.Substring(0, 20);
				}
				else
				{
					_mrLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string mrFirstName
		{
			get
			{
				return _mrFirstName;
			}
			set
			{
				if (value.Length > 14)
				{
					_mrFirstName = value.Substring(0, 14);
				}
				else
				{
					_mrFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}
		public string mrDOB
		{
			get
			{
				return _mrDOB;
			}
			set
			{
				if (value.Length > 8)
				{
					_mrDOB = value.Substring(0, 8);
				}
				else
				{
					_mrDOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string mrPrintAllChargesYN
		{
			get
			{
				return _mrPrintAllChargesYN;
			}
			set
			{
				// One-character flag: "YES" is stored as "Y", and an empty value becomes a single
				// space when not trimming.
				if (value.Length > 1)
				{
					_mrPrintAllChargesYN = value.Substring(0, 1);
				}
				else
				{
					_mrPrintAllChargesYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string mrTypeLookUP
		{
			get
			{
				return _mrTypeLookUP;
			}
			set
			{
				if (value.Length > 1)
				{
					_mrTypeLookUP = value.Substring(0, 1);
				}
				else
				{
					_mrTypeLookUP = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string mrLicenseState
		{
			get
			{
				return _mrLicenseState;
			}
			set
			{
				if (value.Length > 2)
				{
					_mrLicenseState = value.Substring(0, 2);
				}
				else
				{
					_mrLicenseState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string mrLicenseNumber
		{
			get
			{
				return _mrLicenseNumber;
			}
			set
			{
				if (value.Length > 30)
				{
					_mrLicenseNumber = value.Substring(0, 30);
				}
				else
				{
					_mrLicenseNumber = GetAutoTrimmedField(value, 30);
				}
			}
		}
		public string mrIncludeAliasYN
		{
			get
			{
				return _mrIncludeAliasYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_mrIncludeAliasYN = value.Substring(0, 1);
				}
				else
				{
					_mrIncludeAliasYN = GetAutoTrimmedField(value, 1);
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
				// Stored exactly as given, with no truncation, padding or trimming, even though
				// tFieldLength reports 16269 for it.
				_varPortion = value;
			}
		}

		public MSGMNXASReplyString()
		{
		}

		public void Dispose()
		{
			// Only marks the instance as disposed; the class holds no other resource in this code.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			// Out-of-range numbers return an empty string.
			switch (fieldNumber)
			{
				case 0:
					return "mrIDRequesting";
				case 1:
					return "mrXARefID";
				case 2:
					return "mrCorrelationID";
				case 3:
					return "mrSSN";
				case 4:
					return "mrLastName";
				case 5:
					return "mrFirstName";
				case 6:
					return "mrDOB";
				case 7:
					return "mrPrintAllChargesYN";
				case 8:
					return "mrTypeLookUP";
				case 9:
					return "mrLicenseState";
				case 10:
					return "mrLicenseNumber";
				case 11:
					return "mrIncludeAliasYN";
				case 12:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Inverse of tFieldName. The string switch is case-sensitive, so a name with different
			// casing, or an unknown name, returns -1.
			switch (fieldName)
			{
				case "mrIDRequesting":
					return 0;
				case "mrXARefID":
					return 1;
				case "mrCorrelationID":
					return 2;
				case "mrSSN":
					return 3;
				case "mrLastName":
					return 4;
				case "mrFirstName":
					return 5;
				case "mrDOB":
					return 6;
				case "mrPrintAllChargesYN":
					return 7;
				case "mrTypeLookUP":
					return 8;
				case "mrLicenseState":
					return 9;
				case "mrLicenseNumber":
					return 10;
				case "mrIncludeAliasYN":
					return 11;
				case "VarPortion":
					return 12;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the sum of the preceding tFieldLength values; for example,
		/// field 4 starts at 7+10+10+11 = 38. The cursor in GetField is one-based, so it is one
		/// more than these.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 17;
				case 3:
					return 27;
				case 4:
					return 38;
				case 5:
					return 58;
				case 6:
					return 72;
				case 7:
					return 80;
				case 8:
					return 81;
				case 9:
					return 82;
				case 10:
					return 84;
				case 11:
					return 114;
				case 12:
					return 115;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 10;
				case 2:
					return 10;
				case 3:
					return 11;
				case 4:
					return 20;
				case 5:
					return 14;
				case 6:
					return 8;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 2;
				case 10:
					return 30;
				case 11:
					return 1;
				case 12:
					return 16269;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Out-of-range numbers return an empty string rather than throwing.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.mrIDRequesting;
				case 1:
					return this.mrXARefID;
				case 2:
					return this.mrCorrelationID;
				case 3:
					return this.mrSSN;
				case 4:
					return this.mrLastName;
				case 5:
					return this.mrFirstName;
				case 6:
					return this.mrDOB;
				case 7:
					return this.mrPrintAllChargesYN;
				case 8:
					return this.mrTypeLookUP;
				case 9:
					return this.mrLicenseState;
				case 10:
					return this.mrLicenseNumber;
				case 11:
					return this.mrIncludeAliasYN;
				case 12:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Out-of-range numbers match no case and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.mrIDRequesting = fieldValue;
					break;
				case 1:
					this.mrXARefID = fieldValue;
					break;
				case 2:
					this.mrCorrelationID = fieldValue;
					break;
				case 3:
					this.mrSSN = fieldValue;
					break;
				case 4:
					this.mrLastName = fieldValue;
					break;
				case 5:
					this.mrFirstName = fieldValue;
					break;
				case 6:
					this.mrDOB = fieldValue;
					break;
				case 7:
					this.mrPrintAllChargesYN = fieldValue;
					break;
				case 8:
					this.mrTypeLookUP = fieldValue;
					break;
				case 9:
					this.mrLicenseState = fieldValue;
					break;
				case 10:
					this.mrLicenseNumber = fieldValue;
					break;
				case 11:
					this.mrIncludeAliasYN = fieldValue;
					break;
				case 12:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Each field goes through its setter, so cleared fixed fields hold spaces of their
			// width unless AutoTrimFields is true.
			for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace. On a match, the
					// source's record string is read by reflection and parsed here, so the copy
					// follows this instance's AutoTrimFields setting, not the source's.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// Parsing an empty buffer makes the first GetField fail, so every fixed
						// field is blanked and VarPortion becomes empty.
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
				// Any exception during the copy also ends with the record cleared through an empty
				// buffer.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Trims both ends when trimming is on; otherwise right-pads to the width. Callers pass
		/// only values no longer than fieldLength.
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
		/// Accumulator used in sequence by PrepAddToRecord, AddToRecord and GetRecord during one
		/// read of tRecBuffer.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the field first. tRecBuffer passes -1, so values arrive
			// already padded and are appended as given.
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}


		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next field to read, or -1 once the end has been passed or a
		/// read has failed.
		/// </summary>
		private short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string getFieldReturn = string.Empty;

			try
			{
				// After the cursor is -1, every later call returns an empty string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain. The
						// catch below turns that into an empty result and stops all further reads.
						getFieldReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Example: in a 115-character record, reading field 11 moves the cursor to
						// 116, which is past the end, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						getFieldReturn = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				getFieldReturn = string.Empty;
			}

			return getFieldReturn;
		}

		/// <summary>
		/// Pads a shorter record to smallestLength. A longer one is returned unchanged and never
		/// truncated, and a zero or negative length leaves the record as built.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string getRecordReturn = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					getRecordReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					getRecordReturn = _recordToBuild;
				}
			}
			else
			{
				getRecordReturn = _recordToBuild;
			}

			return getRecordReturn;
		}
	}
}
