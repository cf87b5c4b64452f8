using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Record for one bill charge: nine fixed-width fields fill the first 1039 characters, then
	/// VarPortion follows with no set length. Every fixed setter keeps its value no longer than its
	/// width. That cap keeps the offsets in tFieldStartPosition true when the buffer is built.
	/// </summary>
	[Serializable]
	public class BilChrgs : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;

		#region Record Definition
		/// <summary>
		/// This is the sum of the fixed widths, 4+3+8+4+7+8+4+7+994 = 1039, and it is also where
		/// VarPortion starts. A width change must be matched here, in the later start positions and
		/// in the setter's limit.
		/// </summary>
		private short _fixedRecordLength = 1039;
		private int _fieldCount = 10;

		#endregion /* Record Definition */

		#region Field Definitions
		private string _billNumber = string.Empty;
		private string _seq = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _variable = string.Empty;
		private string _varPortion = string.Empty;
		#endregion /* Field Definitions */

		/// <summary>
		/// Set to True to remove all trailing white spaces from the data fields.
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
				// Feeding the record back through its own buffer runs every held value through its
				// setter again, so the new flag applies to existing data. Turning it on strips
				// each field; turning it off pads each back to its width. The flag has to be
				// assigned before this line.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		/// <summary>
		/// The number of fields contained in the record.
		/// </summary>
		public int tFieldCount
		{
			get {return _fieldCount;}
		}

		/// <summary>
		/// The fixed size of the record including the table's header fields.
		/// </summary>
		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}

		/// <summary>
		/// The entire record contained as a single string record.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string record = string.Empty;
				PrepAddToRecord();
				for(short idx = 0; idx <= (tFieldCount - 1); idx++)
				{
					// The variable field is recognised only by this name. If the string from
					// tFieldName changed, VarPortion would be padded to 15345 when written and
					// read as a fixed field when parsed.
					if (!this.tFieldName(idx).Equals("VarPortion"))
					{
						// PadRight only widens. The setters already cap each value at its width,
						// so each piece is exactly its width even when held trimmed.
						AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)), -1);
					}
					// Don't parse the variable length field.  It will be the last field added to the record.
					else if (this.tFieldName(idx).Equals("VarPortion")) 
					{
						AddToRecord(tGetFieldValue(idx), -1);
					}
				}
				// The fixed length is a floor, not a cap: the result is 1039 characters plus the
				// whole VarPortion.
				return GetRecord(this.tFixedRecLen);
			}

			set
			{
				PrepGetField(value);
				for(short idx = 0; idx <= (tFieldCount - 1); idx++)
				{
					if (!this.tFieldName(idx).Equals("VarPortion"))
					{
						tSetFieldValue(idx, GetField(tFieldLength(idx)));
					}
					else if (this.tFieldName(idx).Equals("VarPortion")) // Don't parse the variable length field.
					{
						// A buffer of exactly 1039 characters has already stopped the cursor, so
						// VarPortion becomes empty. A 1045-character buffer gives it the last 6.
						tSetFieldValue(idx, GetField(-1));
					}
				}
			}
		}
	
			
		/// <summary>
		/// Contains the BillNumber.
		/// </summary>
		public string BillNumber
		{
			get {return _billNumber;}
			set
			{
				// Values over the width are cut to it as they are, without trimming or padding,
				// even with AutoTrimFields on. Shorter values go through GetAutoTrimmedField.
				// "12345" is kept as "1234", and "12" as "12  " or, when trimming, "12". A null
				// value throws here.
				if (value.Length > 4)
				{
					_billNumber = value.Substring(0, 4);
				}
				else
				{
					_billNumber = GetAutoTrimmedField(value, 4);
				}
			}
		}


		/// <summary>
		/// Contains the Seq.
		/// </summary>
		public string Seq
		{
			get {return _seq;}
			set
			{
				if (value.Length > 3)
				{
					_seq = value.Substring(0, 3);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}


		/// <summary>
		/// Contains the CreatedDate.
		/// </summary>
		public string CreatedDate
		{
			get {return _createdDate;}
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
		/// Contains the CreatedTime.
		/// </summary>
		public string CreatedTime
		{
			get {return _createdTime;}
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
		/// Contains the CreatedID.
		/// </summary>
		public string CreatedID
		{
			get {return _createdID;}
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
		/// Contains the ModifiedDate.
		/// </summary>
		public string ModifiedDate
		{
			get {return _modifiedDate;}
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
		/// Contains the ModifiedTime.
		/// </summary>
		public string ModifiedTime
		{
			get {return _modifiedTime;}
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
		/// Contains the ModifiedID.
		/// </summary>
		public string ModifiedID
		{
			get {return _modifiedID;}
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
		/// Contains the Variable.
		/// </summary>
		public string Variable
		{
			get {return _variable;}
			set
			{
				if (value.Length > 994)
				{
					_variable = value.Substring(0, 994);
				}
				else
				{
					_variable = GetAutoTrimmedField(value, 994);
				}
			}
		}


		/// <summary>
		/// Contains the VarPortion.
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			set
			{
				// If the value is larger than the length of the field, the data dictionary will determine this when the record is populated using the RecBuffer and isn't checked here.
				_varPortion = value;
			}
		}


		/// <summary>
		/// Default constructor.
		/// </summary>
		public BilChrgs()
		{
		}


		public void Dispose()
		{
			// Dispose of the managed and unmanaged resources
			Dispose(true);

			// Tell the garbage collector that the resources for this object have been disposed.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Given the field's number, return the field's name.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's name.</returns>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "BillNumber";
				case 1:
					return "Seq";
				case 2:
					return "CreatedDate";
				case 3:
					return "CreatedTime";
				case 4:
					return "CreatedID";
				case 5:
					return "ModifiedDate";
				case 6:
					return "ModifiedTime";
				case 7:
					return "ModifiedID";
				case 8:
					return "Variable";
				case 9:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Given the field's name, return the field's number.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>The field's number.</returns>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "BillNumber":
					return 0;
				case "Seq":
					return 1;
				case "CreatedDate":
					return 2;
				case "CreatedTime":
					return 3;
				case "CreatedID":
					return 4;
				case "ModifiedDate":
					return 5;
				case "ModifiedTime":
					return 6;
				case "ModifiedID":
					return 7;
				case "Variable":
					return 8;
				case "VarPortion":
					return 9;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Given the field's number, return the starting position within the record of the desired field.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's starting position.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 7;
				case 3:
					return 15;
				case 4:
					return 19;
				case 5:
					return 26;
				case 6:
					return 34;
				case 7:
					return 38;
				case 8:
					return 45;
				case 9:
					// Positions are 0-based, and VarPortion starts where the fixed part ends.
					return 1039;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Given the field's number, return the field's length.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's length.</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 3;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 7;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 7;
				case 8:
					return 994;
				case 9:
					// Nothing in this class limits VarPortion to this length. With the fixed part,
					// 1039 + 15345 = 16384.
					return 15345;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Given the field's number, return the field's value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns>The field's value.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.BillNumber;
				case 1:
					return this.Seq;
				case 2:
					return this.CreatedDate;
				case 3:
					return this.CreatedTime;
				case 4:
					return this.CreatedID;
				case 5:
					return this.ModifiedDate;
				case 6:
					return this.ModifiedTime;
				case 7:
					return this.ModifiedID;
				case 8:
					return this.Variable;
				case 9:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
	
		/// <summary>
		/// Same as FieldValue to allow for set in C#
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.BillNumber = fieldValue;
					break;
				case 1:
					this.Seq = fieldValue;
					break;
				case 2:
					this.CreatedDate = fieldValue;
					break;
				case 3:
					this.CreatedTime = fieldValue;
					break;
				case 4:
					this.CreatedID = fieldValue;
					break;
				case 5:
					this.ModifiedDate = fieldValue;
					break;
				case 6:
					this.ModifiedTime = fieldValue;
					break;
				case 7:
					this.ModifiedID = fieldValue;
					break;
				case 8:
					this.Variable = fieldValue;
					break;
				case 9:
					this.VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Reset the entire record so that all fields are empty.
		/// </summary>
		public void tClearRec()
		{
			// Clearing goes through the setters. Unless AutoTrimFields is on, each fixed field
			// ends up as spaces at its width rather than empty.
			for(short idx = 0; idx <= this.tFieldCount; idx++)
			{
				tSetFieldValue(idx, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record of the same type into this one.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. The copied buffer passes through this
					// record's setters, so this record's AutoTrimFields mode applies. A null
					// source, another name or any exception clears every field through an empty
					// buffer.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

		/// <summary>
		/// Determine if the requested field is to be automatically trimmed to remove trailing white space.
		/// </summary>
		/// <param name="fieldValue">The raw field value.</param>
		/// <param name="fieldLength">The datadictionary's defined length of the field.</param>
		/// <returns>The field's value, possibly auto trimmed of trailing white spaces.</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields == true)
			{
				// Only trailing white space is removed, so " 12" keeps its leading space.
				return fieldValue.TrimEnd();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
	
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
	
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
			// The cursor is 1-based, and -1 means nothing more can be read.
			_nextStartField = 1;
		}
	
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Reading past the end throws here. The catch returns empty and stops the
						// cursor, so this field and all later ones come back empty rather than
						// partial. A null buffer ends the same way.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Ending exactly on the last character also stops the cursor.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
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
	
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}
			return record;
		}
	}
}
