/*
 * Converts between a 143-character fixed-width text record and nineteen string properties, one per
 * field. Reading tRecBuffer pads each field to its tFieldLength in field-number order and joins
 * them. Writing tRecBuffer slices the string back through one shared cursor in the same order and
 * passes each slice through its property setter. The setters cut values to the field width and
 * then pad or trim them per AutoTrimFields. The numbered lookups tFieldName, tFieldLength,
 * tGetFieldValue and tSetFieldValue must share one numbering, or fields would be read from the
 * wrong offsets.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MSGMNXASRequestString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// Chooses how fixed-field setters store values that fit: trimmed when true, right-padded
		/// to the width when false, which is the default.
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
				// Builds the record and parses it straight back, so each field is stored again
				// under the new setting. Example: mrCautionType holding "AB" padded to 3
				// characters; turning trimming on re-parses that 3-character slice and stores
				// "AB".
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
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					// No field here is named "VarPortion", so every field takes this padded branch
					// and the else-if branch below is never entered.
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Padding is needed because stored values may be trimmed; without it,
						// every later field would shift left and land at the wrong
						// tFieldStartPosition.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// The padded fields total 143 characters (115 for the first twelve, plus
				// 1+1+1+1+20+3+1), which equals tFixedRecLen, so this returns exactly what was
				// built.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Starts the cursor at position 1. The loop must read fields in numeric order,
				// because each GetField call moves the same cursor forward.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Example: a 120-character input parses fields 0 to 15, leaving the cursor
						// at 120. Field 16 needs 20 more characters, so Substring throws, GetField
						// returns empty, and fields 16 to 18 are stored blank.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Sum of all nineteen field widths; it equals tFieldStartPosition(18) plus 1.
		/// </summary>
		private short _fixedRecordLength = 143;
		/// <summary>
		/// Number of numbered fields, 0 to 18.
		/// </summary>
		private int _fieldCount = 19;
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
		private string _mrNightModeYN = string.Empty;
		private string _mrMaleYN = string.Empty;
		private string _mrFemaleYN = string.Empty;
		private string _mrUnknownYN = string.Empty;
		private string _mrXAgencyFromID = string.Empty;
		private string _mrCautionType = string.Empty;
		private string _mrNonBinaryYN = string.Empty;

		public string mrIDRequesting
		{
			get
			{
				return _mrIDRequesting;
			}
			set
			{
				// Values longer than 7 are cut to 7 characters without being padded or trimmed,
				// regardless of AutoTrimFields. Values that fit go through GetAutoTrimmedField. A
				// null value throws at value.Length.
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
					// A 25-character name keeps its first 20 characters; a 5-character one is
					// padded to 20 unless trimming is on.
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
		public string mrNightModeYN
		{
			get
			{
				return _mrNightModeYN;
			}
			set
			{
				// Single-character flag: any longer input keeps only its first character, and an
				// empty input becomes one space unless trimming is on.
				if (value.Length > 1)
				{
					_mrNightModeYN = value.Substring(0, 1);
				}
				else
				{
					_mrNightModeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string mrMaleYN
		{
			get
			{
				return _mrMaleYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_mrMaleYN = value.Substring(0, 1);
				}
				else
				{
					_mrMaleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string mrFemaleYN
		{
			get
			{
				return _mrFemaleYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_mrFemaleYN = value.Substring(0, 1);
				}
				else
				{
					_mrFemaleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string mrUnknownYN
		{
			get
			{
				return _mrUnknownYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_mrUnknownYN = value.Substring(0, 1);
				}
				else
				{
					_mrUnknownYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string mrXAgencyFromID
		{
			get
			{
				return _mrXAgencyFromID;
			}
			set
			{
				// Width 20, occupying offsets 119 to 138 of the record.
				if (value.Length > 20)
				{
					_mrXAgencyFromID = value.Substring(0, 20);
				}
				else
				{
					_mrXAgencyFromID = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string mrCautionType
		{
			get
			{
				return _mrCautionType;
			}
			set
			{
				// Three-character field: "ABCD" is stored as "ABC", and "A" becomes "A" plus two
				// spaces unless trimming is on.
				if (value.Length > 3)
				{
					_mrCautionType = value.Substring(0, 3);
				}
				else
				{
					_mrCautionType = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string mrNonBinaryYN
		{
			get
			{
				return _mrNonBinaryYN;
			}
			set
			{
				// Last field of the record, at offset 142; like the other flags, it keeps one
				// character.
				if (value.Length > 1)
				{
					_mrNonBinaryYN = value.Substring(0, 1);
				}
				else
				{
					_mrNonBinaryYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public MSGMNXASRequestString()
		{
		}

		public void Dispose()
		{
			// Only sets the disposed flag; the class releases no other resource in this code.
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
			// Numbers outside 0 to 18 return an empty string.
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
					return "mrNightModeYN";
				case 13:
					return "mrMaleYN";
				case 14:
					return "mrFemaleYN";
				case 15:
					return "mrUnknownYN";
				case 16:
					return "mrXAgencyFromID";
				case 17:
					return "mrCautionType";
				case 18:
					return "mrNonBinaryYN";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Inverse of tFieldName. Matching is case-sensitive, and unknown names return -1.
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
				case "mrNightModeYN":
					return 12;
				case "mrMaleYN":
					return 13;
				case "mrFemaleYN":
					return 14;
				case "mrUnknownYN":
					return 15;
				case "mrXAgencyFromID":
					return 16;
				case "mrCautionType":
					return 17;
				case "mrNonBinaryYN":
					return 18;
				default:
					return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each the running total of the earlier widths. For example, field
			// 17 starts at 119 + 20 = 139, after the 20-character field 16. GetField's one-based
			// cursor equals these offsets plus 1.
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
				case 13:
					return 116;
				case 14:
					return 117;
				case 15:
					return 118;
				case 16:
					return 119;
				case 17:
					return 139;
				case 18:
					return 142;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths drive both padding when building and slice sizes when parsing; unknown
		/// numbers return 0.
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
					return 1;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 1;
				case 16:
					return 20;
				case 17:
					return 3;
				case 18:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, which may be padded or trimmed; out-of-range numbers give an
		/// empty string.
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
					return this.mrNightModeYN;
				case 13:
					return this.mrMaleYN;
				case 14:
					return this.mrFemaleYN;
				case 15:
					return this.mrUnknownYN;
				case 16:
					return this.mrXAgencyFromID;
				case 17:
					return this.mrCautionType;
				case 18:
					return this.mrNonBinaryYN;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Each assignment goes through the property setter, so width limits and AutoTrimFields
			// apply. Numbers outside 0 to 18 are ignored.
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
					this.mrNightModeYN = fieldValue;
					break;
				case 13:
					this.mrMaleYN = fieldValue;
					break;
				case 14:
					this.mrFemaleYN = fieldValue;
					break;
				case 15:
					this.mrUnknownYN = fieldValue;
					break;
				case 16:
					this.mrXAgencyFromID = fieldValue;
					break;
				case 17:
					this.mrCautionType = fieldValue;
					break;
				case 18:
					this.mrNonBinaryYN = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Setting each field to empty leaves fields of spaces at their full widths, or empty
			// strings when AutoTrimFields is true.
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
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
					// Compares only the simple type name. On a match, the source's tRecBuffer is
					// read by reflection and parsed into this instance, so trimming follows this
					// instance's setting.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// An empty buffer makes the first slice fail, so every field is stored
						// blank.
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
				// Any exception while reading or parsing the source also clears every field
				// through an empty buffer.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Called only with values no longer than fieldLength. It trims both ends when trimming is
		/// on and pads on the right otherwise.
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
		/// Holds the record being built during one read of tRecBuffer; PrepAddToRecord resets it,
		/// and GetRecord reads it.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// tRecBuffer passes -1, so the field is appended as given. A positive length would pad
			// it first.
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
		/// One-based position of the next character to read; -1 means the end was passed or a read
		/// failed.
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
				// Once the cursor is -1, every later call returns an empty string without reading.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain; the catch turns
						// this into an empty result and stops the reads that follow.
						getFieldReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Example: with an input of exactly 143 characters, reading field 18 moves
						// the cursor from 143 to 144, which is past the end, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes everything from the cursor to the end and
						// then stops further reads.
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
		/// Pads a record shorter than smallestLength with spaces. A longer record is returned as
		/// built and never cut, and a zero or negative length also leaves it unchanged.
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
