using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This class maps directly to the database table eFSnap.
	/// It contains properties for each of the fields in the database table allowing for easier data
	/// manipulation since the developer does not have to keep track of the position that each field is
	/// supposed to be in.
	/// It also contains some helper functions for handling database records.
	/// </summary>
	[System.Serializable()]
	public class eFSnap : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		#region Private Variables

		/// <summary>
		/// This equals the summed widths of fields 0 to 13 and is also the start of VarPortion. For
		/// example, 32+20+20+5+20+5+5+8+4+7+8+4+7+500 = 645.
		/// </summary>
		private short _fixedRecordLength = 645;
		private int _fieldCount = 15;
		private bool _disposed = false;

		private string _eFileID = string.Empty;
		private string _caseNum = string.Empty;
		private string _nodeType = string.Empty;
		private string _nodeSeq = string.Empty;
		private string _parentNodeType = string.Empty;
		private string _parentNodeSeq = string.Empty;
		private string _valueSeq = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		private bool _autoTrimFields = false;
		/// <summary>
		/// This scratch state is shared by every read and write of tRecBuffer. One instance must
		/// not build and parse a buffer on two threads at once.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// This is 1-based; -1 means no fields remain and later GetField calls return empty.
		/// </summary>
		private short _nextStartField = 1;
		private string _recordToBuild = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Assigning the buffer to itself serializes the current values and parses them
				// back, so the new trim or pad rule is applied to every stored field at once.
				this.tRecBuffer = this.tRecBuffer;
			}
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
				this.PrepAddToRecord();

				for (short f = 0; f <= (short)this.tFieldCount - 1; f++)
				{
					if (this.tFieldName(f) != "VarPortion")
					{
						// Fields are laid out purely in field-number order, so tFieldStartPosition
						// must agree with the running sum of tFieldLength. Padding is still needed
						// when AutoTrimFields holds trimmed values. PadRight never shortens a
						// value; the property setters have already truncated it.
						this.AddToRecord(this.tGetFieldValue(f).PadRight(this.tFieldLength(f)), -1);
					}
					else if (this.tFieldName(f) == "VarPortion")
					{
						// VarPortion is appended without padding, so the record length is 645 plus
						// its length.
						this.AddToRecord(this.tGetFieldValue(f), -1);
					}
				}

				// might need to pad the fixed portion so that all records are the same length
				return this.GetRecord(this.tFixedRecLen);
			}

			set
			{
				this.PrepGetField(value);

				for (short f = 0; f <= (short)(this.tFieldCount - 1); f++)
				{
					if (this.tFieldName(f) != "VarPortion")
					{
						this.tSetFieldValue(f, this.GetField(this.tFieldLength(f)));
					}
					else if (this.tFieldName(f) == "VarPortion")
					{
						// A length of -1 makes GetField take everything after the fixed portion,
						// whatever its length.
						this.tSetFieldValue(f, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// The file ID for the eFile, typically a file name.
		/// </summary>
		public string eFileID
		{
			get { return _eFileID; }
			set
			{
				// An over-long value is cut to the width but is not trimmed, even with
				// AutoTrimFields on. For example, a 33-character value with a trailing space keeps
				// its first 32 characters as they are.
				if (value.Length > 32)
				{
					_eFileID = value.Substring(0, 32);
				}
				else
				{
					_eFileID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string CaseNum
		{
			get { return _caseNum; }
			set
			{
				if (value.Length > 20)
				{
					_caseNum = value.Substring(0, 20);
				}
				else
				{
					_caseNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string NodeType
		{
			get { return _nodeType; }
			set
			{
				if (value.Length > 20)
				{
					_nodeType = value.Substring(0, 20);
				}
				else
				{
					_nodeType = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string NodeSeq
		{
			get { return _nodeSeq; }
			set
			{
				if (value.Length > 5)
				{
					_nodeSeq = value.Substring(0, 5);
				}
				else
				{
					_nodeSeq = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string ParentNodeType
		{
			get { return _parentNodeType; }
			set
			{
				if (value.Length > 20)
				{
					_parentNodeType = value.Substring(0, 20);
				}
				else
				{
					_parentNodeType = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string ParentNodeSeq
		{
			get { return _parentNodeSeq; }
			set
			{
				if (value.Length > 5)
				{
					_parentNodeSeq = value.Substring(0, 5);
				}
				else
				{
					_parentNodeSeq = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string ValueSeq
		{
			get { return _valueSeq; }
			set
			{
				if (value.Length > 5)
				{
					_valueSeq = value.Substring(0, 5);
				}
				else
				{
					_valueSeq = GetAutoTrimmedField(value, 5);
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

		/// <summary>
		/// Filler is for future expansion.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 500)
				{
					_filler = value.Substring(0, 500);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 500);
				}
			}
		}

		public string VarPortion
		{
			get { return _varPortion; }
			// VarPortion is stored as given: no truncation, trimming or padding.
			set { _varPortion = value; }
		}

		#endregion

		#region Construction / Destruction

		public eFSnap()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// This only sets the flag; nothing is released and no member reads it.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		#endregion

		#region Misc Functions

		/// <summary>
		/// Takes a field number and returns the corresponding field name as defined in the database.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "eFileID";
				case 1:
					return "CaseNum";
				case 2:
					return "NodeType";
				case 3:
					return "NodeSeq";
				case 4:
					return "ParentNodeType";
				case 5:
					return "ParentNodeSeq";
				case 6:
					return "ValueSeq";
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
				case 14:
					return "VarPortion";
			}

			// An unknown number returns an empty string, which tRecBuffer treats as a fixed-length
			// field.
			return string.Empty;
		}

		/// <summary>
		/// Takes a field name as defined in the database and returns the corresponding field number in this class.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "eFileID":
					return 0;
				case "CaseNum":
					return 1;
				case "NodeType":
					return 2;
				case "NodeSeq":
					return 3;
				case "ParentNodeType":
					return 4;
				case "ParentNodeSeq":
					return 5;
				case "ValueSeq":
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
				case "VarPortion":
					return 14;
			}

			// The match is case-sensitive; an unknown name returns -1.
			return -1;
		}

		/// <summary>
		/// Takes a field number as defined in this class and returns the beginning starting position of the
		/// corresponding database field.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					// Each start equals the previous start plus the previous length. For example,
					// CaseNum starts at 32 because eFileID runs from 0 to 31.
					return 0;
				case 1:
					return 32;
				case 2:
					return 52;
				case 3:
					return 72;
				case 4:
					return 77;
				case 5:
					return 97;
				case 6:
					return 102;
				case 7:
					return 107;
				case 8:
					return 115;
				case 9:
					return 119;
				case 10:
					return 126;
				case 11:
					return 134;
				case 12:
					return 138;
				case 13:
					return 145;
				case 14:
					return 645;
			}

			// Unknown numbers return 0, the same as eFileID, so callers cannot tell them apart by
			// this result alone.
			return 0;
		}

		/// <summary>
		/// Takes a field number as defined in this class and returns the length of the corresponding database field.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 32;
				case 1:
					return 20;
				case 2:
					return 20;
				case 3:
					return 5;
				case 4:
					return 20;
				case 5:
					return 5;
				case 6:
					return 5;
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
					return 500;
				case 14:
					return 15739; // sometimes is shorter than the defined length, use AutoTrimFields
			}

			// 0 = variable length field
			return 0;
		}

		/// <summary>
		/// Takes a field number as defined in this class and returns the corresponding field value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.eFileID;
				case 1:
					return this.CaseNum;
				case 2:
					return this.NodeType;
				case 3:
					return this.NodeSeq;
				case 4:
					return this.ParentNodeType;
				case 5:
					return this.ParentNodeSeq;
				case 6:
					return this.ValueSeq;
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
				case 14:
					return this.VarPortion;
			}

			return string.Empty;
		}

		/// <summary>
		/// Takes a field number as defined in this class and sets the corresponding class property to a given value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.eFileID = fieldValue;
					break;
				case 1:
					this.CaseNum = fieldValue;
					break;
				case 2:
					this.NodeType = fieldValue;
					break;
				case 3:
					this.NodeSeq = fieldValue;
					break;
				case 4:
					this.ParentNodeType = fieldValue;
					break;
				case 5:
					this.ParentNodeSeq = fieldValue;
					break;
				case 6:
					this.ValueSeq = fieldValue;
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
				case 14:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Takes all fields and sets them to zero length strings.
		/// </summary>
		/// <returns></returns>
		public void tClearRec()
		{
			// The loop runs through tFieldCount inclusive. tSetFieldValue ignores numbers that
			// match no case.
			for (short f = 0; f <= (short)this.tFieldCount; f++)
			{
				// With AutoTrimFields off, the setters pad the empty value to each field's width,
				// so fields become spaces rather than zero-length.
				this.tSetFieldValue(f, string.Empty);
			}
		}

		/// <summary>
		/// Takes an Rec object and if the type matches, then copies over all values to itself.
		/// </summary>
		/// <param name="sourceRecObj"></param>
		/// <returns></returns>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, so a same-named class from another
					// namespace passes. Reading the property from it then throws, and the catch
					// below clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name) // check for a reflection of the name, not the actual object.
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A null source, a type mismatch or any failure all leave this record
						// parsed from an empty buffer. That makes every fixed field blank, padded
						// to its width unless AutoTrimFields is on.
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

		#region Private Functions

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With AutoTrimFields on, both ends are trimmed; otherwise the value is padded with
			// spaces to the field width. A null value throws before reaching here.
			return (_autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		#region Build a database record - used when writing to the database

		/// <summary>
		/// Sets the internal _recordToBuild variable to string.empty to prepare for building a new record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Takes a given field value and length and appends it to the end of the _recordToBuild.
		/// </summary>
		/// <param name="field"></param>
		/// <param name="fieldLength"></param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A non-positive length appends the value unchanged. tRecBuffer always passes -1 and
			// pads the value itself.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		#endregion

		#region Extract a field from a database record - used when reading from the database

		/// <summary>
		/// Takes an entire record and sets it to the interal record used for extracting fields.  Also sets the
		/// nextStartField internal global variable to tell the GetField() function where to start substringing for the field.
		/// </summary>
		/// <param name="entireRecord"></param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Takes a field length and gets the next field from it's internal string recordToSplit, then increments the global nextStartField variable
		/// in preparation for the next call.
		/// </summary>
		/// <param name="fieldLength"></param>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			string Result = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0) // If a fixed length field
					{
						// _nextStartField is 1-based, hence the minus one. If the record is
						// shorter than this field, Substring throws and the catch returns empty.
						// Every later field, including VarPortion, then reads as empty.
						Result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// just reached the end, so no more fields to get
						if (_nextStartField > _recordToSplit.Length)
						{
							// A record of exactly 645 characters ends here, so VarPortion reads as
							// empty rather than failing.
							_nextStartField = -1;
						}
					}
					else // A variable length field
					{
						Result = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return Result;
		}

		/// <summary>
		/// Returns a record with a either the minimum fixed length specified
		/// or the actual length if the actual length is greater.
		/// </summary>
		/// <param name="smallestLength"></param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			string Result = string.Empty;

			// Records shorter than smallestLength are padded with spaces; longer ones are returned
			// whole. Because the fixed fields are already padded to 645, only a record whose fixed
			// fields came out short is changed here.
			if (_recordToBuild.Length < smallestLength)
				if (smallestLength > 0)
				{
					Result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					Result = _recordToBuild;
				}
			else
				Result = _recordToBuild;

			return Result;
		}

		#endregion

		#endregion
	}
}
