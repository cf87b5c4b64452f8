/*
 * Converts between one 101-character fixed-width text record and 11 string fields, each held by a
 * property whose setter cuts the value to its width and then pads or trims it. The tRecBuffer
 * getter concatenates the fields in index order, each padded to its tFieldLength; its setter
 * slices an input string in the same order with a shared one-based cursor and routes each slice
 * through tSetFieldValue. No field is named VarPortion, so the unbounded branches in tRecBuffer
 * never run, and characters beyond position 101 are ignored on parsing. Because every stored value
 * is capped at its width, a built record is always exactly 101 characters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Nms4 : IDisposable, IZalveroCommonObject
	{

		#region Private Variables

		/// <summary>
		/// 101 is the sum of the 11 widths. Since each built field is exactly its width, GetRecord
		/// receives 101 characters and returns them unchanged.
		/// </summary>
		private short _fixedRecordLength = 101;
		/// <summary>
		/// Bound for the tRecBuffer and tClearRec loops; it must match the 11 cases in the switch
		/// methods.
		/// </summary>
		private int _fieldCount = 11;
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _sSN = string.Empty;
		private string _knownAssocSSN = string.Empty;
		private string _relIndToKA = string.Empty;
		private string _relKAtoInd = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based read position for GetField; -1 stops all further slicing, so remaining fields
		/// get empty values.
		/// </summary>
		private short _nextStartField = -1;
		private string _recordToBuild = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Round-trips the record so each stored value is re-run through its setter under the
			// new mode, trimming or re-padding it.
			set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				_recordToBuild = string.Empty;
				PrepAddToRecord();
				for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
				{
					// No field name here equals "VarPortion", so every field takes this branch.
					if (tFieldName(fieldCtr) != "VarPortion")
					{
						// Padding restores the full width for values shortened by trim mode;
						// RelIndToKA stored as "ab" is written as "ab" plus 18 spaces.
						AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
					}
					else if (tFieldName(fieldCtr) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldCtr), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Sets the cursor to 1 and keeps the input for GetField; fields must then be read
				// in index order.
				PrepGetField(value);
				for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
				{
					if (tFieldName(fieldCtr) != "VarPortion")
					{
						// A 100-character input fills fields 0 to 9 and moves the cursor to 101,
						// which is beyond the end, so Filler reads as empty and its setter pads it
						// to one space. A 30-character input fills only SSN and KnownAssocSSN,
						// because RelIndToKA needs offsets 22 to 41.
						tSetFieldValue(fieldCtr,GetField(tFieldLength(fieldCtr)));
					}
					else if (tFieldName(fieldCtr) == "VarPortion")
					{
						tSetFieldValue(fieldCtr,GetField( - 1));
					}
				}
			}
		}
		public string SSN
		{
			get { return _sSN; }
			set 
			{
				// Longer values are cut to 11 without trimming; shorter ones go through
				// GetAutoTrimmedField. A null value throws on Length. The other setters repeat
				// this with their own widths.
				if (value.Length > 11)
				{
					_sSN = value.Substring(0, 11);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		public string KnownAssocSSN
		{
			get { return _knownAssocSSN; }
			set 
			{
				if (value.Length > 11)
				{
					_knownAssocSSN = value.Substring(0, 11);
				}
				else
				{
					_knownAssocSSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		public string RelIndToKA
		{
			get { return _relIndToKA; }
			set 
			{
				// Width 20 must agree with tFieldLength(2) and with the start positions of later
				// fields.
				if (value.Length > 20)
				{
					_relIndToKA = value.Substring(0, 20);
				}
				else
				{
					_relIndToKA = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string RelKAtoInd
		{
			get { return _relKAtoInd; }
			set 
			{
				if (value.Length > 20)
				{
					_relKAtoInd = value.Substring(0, 20);
				}
				else
				{
					_relKAtoInd = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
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
			get { return _modifiedTime; }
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
			get { return _modifiedID; }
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
		public string CreatedDate
		{
			get { return _createdDate; }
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
			get { return _createdTime; }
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
			get { return _createdID; }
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
		public string Filler
		{
			get { return _filler; }
			set 
			{
				// The single Filler character ends the record at 101.
				if (value.Length > 1)
				{
					_filler = value.Substring(0, 1);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 1);
				}
			}
		}

		#endregion

		#region Constructor/Destructor

		public Nms4()
		{
		}

		/// <summary>
		/// Nothing is released. The method only sets _disposed, which no other member checks.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true); 
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{ 
			if (!this._disposed)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources. 
				if (disposing)
				{
					// Dispose managed resources.
				}
				// Release unmanaged resources. If disposing is false, 
				// only the following code is executed.
										_disposed = true; 
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Unknown numbers return an empty string, which tRecBuffer would treat as an ordinary
		/// field name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "SSN";
				case 1:
					return "KnownAssocSSN";
				case 2:
					return "RelIndToKA";
				case 3:
					return "RelKAtoInd";
				case 4:
					return "ModifiedDate";
				case 5:
					return "ModifiedTime";
				case 6:
					return "ModifiedID";
				case 7:
					return "CreatedDate";
				case 8:
					return "CreatedTime";
				case 9:
					return "CreatedID";
				case 10:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName; any other name, including null, returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "SSN":
					return 0;
				case "KnownAssocSSN":
					return 1;
				case "RelIndToKA":
					return 2;
				case "RelKAtoInd":
					return 3;
				case "ModifiedDate":
					return 4;
				case "ModifiedTime":
					return 5;
				case "ModifiedID":
					return 6;
				case "CreatedDate":
					return 7;
				case "CreatedTime":
					return 8;
				case "CreatedID":
					return 9;
				case "Filler":
					return 10;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width; for example,
		/// RelKAtoInd starts at 42 = 22 + 20. Unknown numbers return 0. No member of this class
		/// reads them.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 11;
				case 2:
					return 22;
				case 3:
					return 42;
				case 4:
					return 62;
				case 5:
					return 70;
				case 6:
					return 74;
				case 7:
					return 81;
				case 8:
					return 89;
				case 9:
					return 93;
				case 10:
					return 100;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Unknown numbers return 0; these widths drive both tRecBuffer loops.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 11;
				case 1:
					return 11;
				case 2:
					return 20;
				case 3:
					return 20;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 1;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.SSN;
				case 1:
					return this.KnownAssocSSN;
				case 2:
					return this.RelIndToKA;
				case 3:
					return this.RelKAtoInd;
				case 4:
					return this.ModifiedDate;
				case 5:
					return this.ModifiedTime;
				case 6:
					return this.ModifiedID;
				case 7:
					return this.CreatedDate;
				case 8:
					return this.CreatedTime;
				case 9:
					return this.CreatedID;
				case 10:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Uses the property setters so truncation and padding apply. Numbers outside 0 to 10 do
		/// nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.SSN = fieldValue;
					break;
				case 1:
					this.KnownAssocSSN = fieldValue;
					break;
				case 2:
					this.RelIndToKA = fieldValue;
					break;
				case 3:
					this.RelKAtoInd = fieldValue;
					break;
				case 4:
					this.ModifiedDate = fieldValue;
					break;
				case 5:
					this.ModifiedTime = fieldValue;
					break;
				case 6:
					this.ModifiedID = fieldValue;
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
					this.Filler = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Covers indexes 0 to 10. Each field becomes its width in spaces, or empty when trim
			// mode is on.
			for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
			{
				tSetFieldValue(fieldCtr, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Matches on the short type name only; a reflection failure lands in the
					// catch, which clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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

		#region Private Methods

		/// <summary>
		/// Reached only for values no longer than fieldLength: it trims both ends in trim mode,
		/// otherwise pads to exactly fieldLength.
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

		/// <summary>
		/// tRecBuffer always passes -1, so the value is appended without extra padding.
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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Reads successive slices: from cursor 1, an 11-character read takes offsets 0 to 10 and
		/// leaves the cursor at 12, and the next 11 takes offsets 11 to 21. Any Substring failure
		/// sets the cursor to -1 and returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{

			string returnValue = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returnValue;

		}

		/// <summary>
		/// Pads only when the build is shorter than smallestLength and never cuts a longer one.
		/// </summary>
		private string GetRecord(short smallestLength)
		{

			string returnValue = string.Empty;

			if ((_recordToBuild.Length) < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}

			return returnValue;

		}

		#endregion

	}
}
