/*
 * Holds one fixed-width 120-character record of thirteen text fields and converts between that
 * record and per-field string properties. Each property setter caps its input at the field's
 * width, then either trims it or right-pads it to the width, depending on AutoTrimFields. Reading
 * tRecBuffer pads every field to its width and concatenates the fields in field-number order.
 * Writing tRecBuffer walks the same order and cuts successive slices off the string with a cursor
 * kept in _recordToSplit and _nextStartField. The numbered switch methods drive both directions,
 * so a field's number, width and property must stay in step across all of them.
 */
using System;
using System.Reflection;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class CodeLink : IDisposable, IZalveroCommonObject
	{
		#region Constructors

		public CodeLink()
		{
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The _disposed check makes repeat calls no-ops; setting the flag is the only work done.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region Properties

		private bool _disposed;
				  /// <summary>
				  /// Defaults to false, so until it is turned on every setter right-pads values to
				  /// their field width.
				  /// </summary>
				  private bool _autoTrimFields;

		/// <summary>
		/// Scratch state for tRecBuffer. _recordToBuild collects the getter's output.
		/// _recordToSplit and the 1-based cursor _nextStartField feed the setter, where a cursor of
		/// -1 means the input is used up.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				// The buffer round trip below re-runs every field setter under the new flag. With
				// a 5-wide TableFrom, turning the flag on turns a stored "AB   " into "AB";
				// turning it off turns "AB" back into "AB   ".
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer; // To do record length checking and pad if needed.
			}
		}

		// Meta Data
		private short _fixedRecordLength = 120;
		/// <summary>
		/// Loop bound for tRecBuffer and tClearRec, which run field numbers 0 to 12; it must match
		/// the case count in each lookup switch.
		/// </summary>
		private int _fieldCount = 13;

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// 120 is the sum of the thirteen widths (1+5+10+1+5+10+8+4+7+8+4+7+50), so a fully built
		/// record fills it exactly.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// Each value is padded to its width before AddToRecord, which gets -1 and so
				// appends as-is. Because setters never store more than the width, each field lands
				// exactly in its slot.
				ClsObjRecordPrepAddToRecord();
				for (short iFldCtr = 0; iFldCtr < tFieldCount; iFldCtr++)
				{
					if (tFieldName(iFldCtr) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(iFldCtr).PadRight(tFieldLength(iFldCtr)), -1);
					}
					else if (tFieldName(iFldCtr) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(iFldCtr), -1);
					}
				}
				// A build shorter than 120 is space-padded to 120; a build of 120 or more is
				// returned unchanged.
				return ClsObjRecordGetRecord(tFixedRecLen);
			}
			set
			{
				// A string shorter than 120 empties the field that crosses its end and every later
				// field. For example, a 100-character record fills fields 0-11, which end at
				// offset 70, but Filler needs offsets 70-119, so it gets an empty value.
				// Characters past 120 are ignored.
				ClsObjRecordPrepGetField(value);
				for (short iFldCtr = 0; iFldCtr < tFieldCount; iFldCtr++)
				{
					if (tFieldName(iFldCtr) != "VarPortion")
					{
						tSetFieldValue(iFldCtr, ClsObjRecordGetField(tFieldLength(iFldCtr)));
					}
					else if (tFieldName(iFldCtr) == "VarPortion")
					{
						tSetFieldValue(iFldCtr, ClsObjRecordGetField(-1));
					}
				}
			}
		}

		// Field Specific Code
		private string _tableFromType = string.Empty;

		public string TableFromType
		{
			get { return this._tableFromType; }
			set
			{
				// Input longer than the width is cut without trimming; anything else goes through
				// GetAutoTrimmedField. A null value throws at value.Length.
				if (value.Length > 1)
				{
					this._tableFromType = value.Substring(0,1);
				}
				else
				{
					this._tableFromType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _tableFrom = string.Empty;

		public string TableFrom
		{
			get { return this._tableFrom; }
			set
			{
				if (value.Length > 5)
				{
					this._tableFrom = value.Substring(0,5);
				}
				else
				{
					this._tableFrom = this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		private string _keyCodeFrom = string.Empty;

		public string KeyCodeFrom
		{
			get { return this._keyCodeFrom; }
			set
			{
				// For example, "ABCDEFGHIJKL" stores "ABCDEFGHIJ". " X " stores "X" with
				// AutoTrimFields on, or " X " padded to 10 characters with it off.
				if (value.Length > 10)
				{
					this._keyCodeFrom = value.Substring(0,10);
				}
				else
				{
					this._keyCodeFrom = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _tableToType = string.Empty;

		public string TableToType
		{
			get { return this._tableToType; }
			set
			{
				if (value.Length > 1)
				{
					this._tableToType = value.Substring(0,1);
				}
				else
				{
					this._tableToType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _tableTo = string.Empty;

		public string TableTo
		{
			get { return this._tableTo; }
			set
			{
				if (value.Length > 5)
				{
					this._tableTo = value.Substring(0,5);
				}
				else
				{
					this._tableTo = this.GetAutoTrimmedField(value, 5);
				}
			}
		}

		private string _keyCodeTo = string.Empty;

		public string KeyCodeTo
		{
			get { return this._keyCodeTo; }
			set
			{
				if (value.Length > 10)
				{
					this._keyCodeTo = value.Substring(0,10);
				}
				else
				{
					this._keyCodeTo = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _createdDate = string.Empty;

		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0,8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _createdTime = string.Empty;

		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0,4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _createdID = string.Empty;

		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0,7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _modifiedDate = string.Empty;

		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0,8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _modifiedTime = string.Empty;

		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0,4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _modifiedID = string.Empty;

		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0,7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _filler = string.Empty;

		public string Filler
		{
			get { return this._filler; }
			set
			{
				// Filler is the last and widest slot, offsets 70-119, so it is the first field
				// lost when a record is short.
				if (value.Length > 50)
				{
					this._filler = value.Substring(0,50);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 50);
				}
			}
		}
		#endregion

		#region Methods
		public string tFieldName(short fieldNumber)
		{
			// Numbers 0-12 define the record order; any other number gives an empty string.
			switch (fieldNumber)
			{
				case 0:
					return "TableFromType";
				case 1:
					return "TableFrom";
				case 2:
					return "KeyCodeFrom";
				case 3:
					return "TableToType";
				case 4:
					return "TableTo";
				case 5:
					return "KeyCodeTo";
				case 6:
					return "CreatedDate";
				case 7:
					return "CreatedTime";
				case 8:
					return "CreatedID";
				case 9:
					return "ModifiedDate";
				case 10:
					return "ModifiedTime";
				case 11:
					return "ModifiedID";
				case 12:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, and an unknown name gives -1.
			switch (fieldName)
			{
				case "TableFromType":
					return 0;
				case "TableFrom":
					return 1;
				case "KeyCodeFrom":
					return 2;
				case "TableToType":
					return 3;
				case "TableTo":
					return 4;
				case "KeyCodeTo":
					return 5;
				case "CreatedDate":
					return 6;
				case "CreatedTime":
					return 7;
				case "CreatedID":
					return 8;
				case "ModifiedDate":
					return 9;
				case "ModifiedTime":
					return 10;
				case "ModifiedID":
					return 11;
				case "Filler":
					return 12;
				default:
					return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// These are zero-based offsets, each equal to the previous offset plus the previous
			// width (KeyCodeTo: 17 + 5 = 22). Out-of-range numbers return 0, the same as field 0.
			// tRecBuffer relies on field order and does not read these values.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 6;
				case 3:
					return 16;
				case 4:
					return 17;
				case 5:
					return 22;
				case 6:
					return 32;
				case 7:
					return 40;
				case 8:
					return 44;
				case 9:
					return 51;
				case 10:
					return 59;
				case 11:
					return 63;
				case 12:
					return 70;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			// An unknown number gives 0, which ClsObjRecordGetField would treat as "take the rest
			// of the record".
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 5;
				case 2:
					return 10;
				case 3:
					return 1;
				case 4:
					return 5;
				case 5:
					return 10;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 7;
				case 12:
					return 50;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.TableFromType;
				case 1:
					return this.TableFrom;
				case 2:
					return this.KeyCodeFrom;
				case 3:
					return this.TableToType;
				case 4:
					return this.TableTo;
				case 5:
					return this.KeyCodeTo;
				case 6:
					return this.CreatedDate;
				case 7:
					return this.CreatedTime;
				case 8:
					return this.CreatedID;
				case 9:
					return this.ModifiedDate;
				case 10:
					return this.ModifiedTime;
				case 11:
					return this.ModifiedID;
				case 12:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0-12 are ignored. Values go through the property setters, so the
			// truncation, trim and pad rules apply.
			switch (fieldNumber)
			{
				case 0:
					this.TableFromType = fieldValue;
					break;
				case 1:
					this.TableFrom = fieldValue;
					break;
				case 2:
					this.KeyCodeFrom = fieldValue;
					break;
				case 3:
					this.TableToType = fieldValue;
					break;
				case 4:
					this.TableTo = fieldValue;
					break;
				case 5:
					this.KeyCodeTo = fieldValue;
					break;
				case 6:
					this.CreatedDate = fieldValue;
					break;
				case 7:
					this.CreatedTime = fieldValue;
					break;
				case 8:
					this.CreatedID = fieldValue;
					break;
				case 9:
					this.ModifiedDate = fieldValue;
					break;
				case 10:
					this.ModifiedTime = fieldValue;
					break;
				case 11:
					this.ModifiedID = fieldValue;
					break;
				case 12:
					this.Filler = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// With AutoTrimFields off, each field then holds spaces to its width, so tRecBuffer
			// yields 120 spaces.
			for (short iFldCtr = 0; iFldCtr < tFieldCount; iFldCtr++)
			{
				tSetFieldValue(iFldCtr, string.Empty);
			}
		}
		
		public void tClone(object sourceRecObj)
		{
			// Copies by reading the source's tRecBuffer and parsing it here. Types are compared by
			// simple Name only. A null source, a differently named type, or any exception clears
			// this record instead; one such exception is PropertyInfo.GetValue rejecting a
			// same-named type from another namespace.
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						PropertyInfo pInfo = this.GetType().GetProperty("tRecBuffer");
						this.tRecBuffer = (string) pInfo.GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion
	
		#region MetaRecordSupportingMethods

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Only values no longer than the width reach here. Trimmed values stay unpadded until
			// tRecBuffer pads them.
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void ClsObjRecordPrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// Pads only for a positive fieldLength; tRecBuffer always passes -1 after padding the
			// value itself.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void ClsObjRecordPrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		private string ClsObjRecordGetField(short fieldLength)
		{
			string isegment = string.Empty;
			try
			{
				// The cursor is 1-based, hence the - 1 below. With a 120-character record, the
				// Filler slice leaves the cursor at 71 + 50 = 121, which is past the end, so it
				// becomes -1. A Substring failure from a short or null record also sets -1 and
				// yields an empty field, and so does every later call.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						isegment = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						isegment = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			return isegment;
		}

		private string ClsObjRecordGetRecord(short smallestLength)
		{
			string tempString = string.Empty;
			// This method only pads, never shortens a build. A non-positive smallestLength also
			// returns the build as it is.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempString = this._recordToBuild;
				}
			}
			else
			{
				tempString = this._recordToBuild;
			}
			return tempString;
		}
		#endregion
	}
}
