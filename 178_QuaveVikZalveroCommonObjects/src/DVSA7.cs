/*
 * Holds one 220-character fixed-width record as fourteen string fields and converts between the
 * two forms. Each property setter cuts a value to its column width and then either trims it or
 * pads it with spaces, depending on AutoTrimFields. Reading tRecBuffer walks field numbers 0 to
 * 13, pads each value to its tFieldLength width and joins them. Writing tRecBuffer slices the
 * string in the same order with a one-based cursor and feeds each slice back through
 * tSetFieldValue. The name, offset and width tables must stay in step with each other, with
 * _fieldCount and with _fixedRecordLength.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Every instance field is serialized with the attribute, including the parse cursor and build
	/// buffer.
	/// </summary>
	[Serializable()]
	public class DVSA7: IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sets _disposed on the first call; later calls find it set and do nothing, and the
		/// disposing argument is not read.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}

		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Assigning tRecBuffer to itself builds the record and parses it back, so every
				// stored field passes through its setter again under the new mode. Turning
				// trimming on strips the padding, and turning it off pads trimmed values back to
				// full width. The flag has to be set first, or the round trip would apply the old
				// mode.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// _recordToBuild must start empty because AddToRecord only appends.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// A field named VarPortion would be appended without padding and, when
					// parsing, would take everything left in the string; any other field occupies
					// exactly its tFieldLength width.
					if (this.tFieldName(i) != "VarPortion")
					{
						// Setters never store more than the width, so each field adds exactly its
						// width: DVSANumber "A1" adds "A1" plus 18 spaces.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The widths sum to 220, so the joined string already has this length and
				// GetRecord returns it unchanged.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the start of the new string; a null or empty value ends up
				// clearing every field.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// A string shorter than the layout empties the field that crosses its end
						// and all later ones. For a 50-character input, DVSAProtectiveOrderID gets
						// characters 0-35, then Substring(36, 20) throws, so DVSANumber and the
						// rest become empty.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		public string DVSAProtectiveOrderID
		{
			get { return this._dVSAProtectiveOrderID; }
			set
			{
				// Every setter follows this pattern. A value longer than the width is cut to the
				// width, without trimming even when AutoTrimFields is set, so 40 characters keep
				// their first 36. Shorter values go through GetAutoTrimmedField. The value must
				// not be null, since Length is read first.
				if (value.Length > 36)
				{
					this._dVSAProtectiveOrderID = value.Substring(0, 36);
				}
				else
				{
					this._dVSAProtectiveOrderID = this.GetAutoTrimmedField(value, 36);
				}
			}
		}
		public string DVSANumber
		{
			get { return this._dVSANumber; }
			set
			{
				if (value.Length > 20)
				{
					this._dVSANumber = value.Substring(0, 20);
				}
				else
				{
					this._dVSANumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string ProtectionOrderNumber
		{
			get { return this._protectionOrderNumber; }
			set
			{
				if (value.Length > 20)
				{
					this._protectionOrderNumber = value.Substring(0, 20);
				}
				else
				{
					this._protectionOrderNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string Active
		{
			get { return this._active; }
			set
			{
				// "YES" is stored as "Y"; "" is stored as " " unless trimming is on.
				if (value.Length > 1)
				{
					this._active = value.Substring(0, 1);
				}
				else
				{
					this._active = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string OrderType
		{
			get { return this._orderType; }
			set
			{
				if (value.Length > 2)
				{
					this._orderType = value.Substring(0, 2);
				}
				else
				{
					this._orderType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string StateIssued
		{
			get { return this._stateIssued; }
			set
			{
				if (value.Length > 2)
				{
					this._stateIssued = value.Substring(0, 2);
				}
				else
				{
					this._stateIssued = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string RONCOChecked
		{
			get { return this._rONCOChecked; }
			set
			{
				if (value.Length > 1)
				{
					this._rONCOChecked = value.Substring(0, 1);
				}
				else
				{
					this._rONCOChecked = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 100)
				{
					this._filler = value.Substring(0, 100);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 100);
				}
			}
		}

		/// <summary>
		/// Must equal the sum of the tFieldLength widths: 36+20+20+1+2+2+1+8+4+7+8+4+7+100 = 220.
		/// </summary>
		private short _fixedRecordLength = 220;
		/// <summary>
		/// Loops run from 0 to this count minus 1, so a new field needs this raised and a case
		/// added to every switch.
		/// </summary>
		private int _fieldCount = 14;

		/// <summary>
		/// Fields start as empty strings, not padded ones; a new record still reads back as 220
		/// spaces because the tRecBuffer getter pads each value.
		/// </summary>
		private string _dVSAProtectiveOrderID = String.Empty;
		private string _dVSANumber = String.Empty;
		private string _protectionOrderNumber = String.Empty;
		private string _active = String.Empty;
		private string _orderType = String.Empty;
		private string _stateIssued = String.Empty;
		private string _rONCOChecked = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _filler = String.Empty;

		/// <summary>
		/// Numbers outside 0-13 give an empty string; tRecBuffer compares these names with
		/// VarPortion.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DVSAProtectiveOrderID";
				case 1:
					return "DVSANumber";
				case 2:
					return "ProtectionOrderNumber";
				case 3:
					return "Active";
				case 4:
					return "OrderType";
				case 5:
					return "StateIssued";
				case 6:
					return "RONCOChecked";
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
					return String.Empty;
			}
		}

		/// <summary>
		/// Reverse of tFieldName; the match is exact and case-sensitive, and an unknown name gives
		/// -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DVSAProtectiveOrderID":
					return 0;
				case "DVSANumber":
					return 1;
				case "ProtectionOrderNumber":
					return 2;
				case "Active":
					return 3;
				case "OrderType":
					return 4;
				case "StateIssued":
					return 5;
				case "RONCOChecked":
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
		/// The zero-based offset equals the sum of the earlier widths, e.g. Active starts at
		/// 36+20+20 = 76. Unknown numbers also give 0, the same as field 0. tRecBuffer does not use
		/// these offsets; it advances by the widths.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 36;
				case 2:
					return 56;
				case 3:
					return 76;
				case 4:
					return 77;
				case 5:
					return 79;
				case 6:
					return 81;
				case 7:
					return 82;
				case 8:
					return 90;
				case 9:
					return 94;
				case 10:
					return 101;
				case 11:
					return 109;
				case 12:
					return 113;
				case 13:
					return 120;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The setters repeat these numbers as their cut-off lengths, so a change has to be made in
		/// both places. Unknown numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 36; /* DVSAProtectiveOrderID */
				case 1: return 20; /* DVSANumber */
				case 2: return 20; /* ProtectionOrderNumber */
				case 3: return 1; /* Active */
				case 4: return 2; /* OrderType */
				case 5: return 2; /* StateIssued */
				case 6: return 1; /* RONCOChecked */
				case 7: return 8; /* CreatedDate */
				case 8: return 4; /* CreatedTime */
				case 9: return 7; /* CreatedID */
				case 10: return 8; /* ModifiedDate */
				case 11: return 4; /* ModifiedTime */
				case 12: return 7; /* ModifiedID */
				case 13: return 100; /* Filler */
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.DVSAProtectiveOrderID;
				case 1:
					return this.DVSANumber;
				case 2:
					return this.ProtectionOrderNumber;
				case 3:
					return this.Active;
				case 4:
					return this.OrderType;
				case 5:
					return this.StateIssued;
				case 6:
					return this.RONCOChecked;
				case 7:
					return this.CreatedDate;
				case 8:
					return this.CreatedTime;
				case 9:
					return this.CreatedID;
				case 10:
					return this.ModifiedDate;
				case 11:
					return this.ModifiedTime;
				case 12:
					return this.ModifiedID;
				case 13:
					return this.Filler;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters so that cutting, trimming and padding apply; unknown
		/// numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.DVSAProtectiveOrderID = fieldValue;
					break;
				case 1:
					this.DVSANumber = fieldValue;
					break;
				case 2:
					this.ProtectionOrderNumber = fieldValue;
					break;
				case 3:
					this.Active = fieldValue;
					break;
				case 4:
					this.OrderType = fieldValue;
					break;
				case 5:
					this.StateIssued = fieldValue;
					break;
				case 6:
					this.RONCOChecked = fieldValue;
					break;
				case 7:
					this.CreatedDate = fieldValue;
					break;
				case 8:
					this.CreatedTime = fieldValue;
					break;
				case 9:
					this.CreatedID = fieldValue;
					break;
				case 10:
					this.ModifiedDate = fieldValue;
					break;
				case 11:
					this.ModifiedTime = fieldValue;
					break;
				case 12:
					this.ModifiedID = fieldValue;
					break;
				case 13:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Fields end up as spaces of full width, or as empty strings when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, String.Empty);
			}
		}

		/// <summary>
		/// Copies a record by reading the source's tRecBuffer through reflection and parsing it
		/// here, so this instance's AutoTrimFields decides how the copied values are stored.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace. A null source,
					// another name, or any exception during the copy clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Callers pass only values no longer than fieldLength. Trimming removes leading and
		/// trailing whitespace, turning "  AB " into "AB". Otherwise "AB" with width 4 becomes "AB
		/// ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// _nextStartField is a one-based position into _recordToSplit; -1 means the input is used
		/// up.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}
		/// <summary>
		/// A positive fieldLength pads the piece; zero or less appends it as given, which is how
		/// tRecBuffer calls it after padding the value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them; a fieldLength of
		/// zero or less returns the rest. After the cursor becomes -1, each call returns an empty
		/// string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = String.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Reading the last character moves the cursor to Length+1, e.g. 221 for a
						// 220-character record.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						result = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice running past the end, or a null record, throws; the partial tail is
				// dropped rather than returned.
				this._nextStartField = -1;
				return String.Empty;
			}
			return result;
		}
		/// <summary>
		/// A build shorter than smallestLength is padded to it, and one that is as long or longer
		/// is returned uncut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = String.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = this._recordToBuild;
				}
			}
			else
			{
				result = this._recordToBuild;
			}
			return result;
		}
	}
}
