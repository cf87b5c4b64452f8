/*
 * Holds one record made of seven fixed-width text fields followed by a variable-length tail, and
 * converts between those fields and a single flat string. Reading tRecBuffer walks fields 0 to 7
 * in index order, pads each fixed field to its tFieldLength and appends VarPortion unchanged.
 * Writing tRecBuffer cuts a string back into the same fields with a 1-based cursor kept in
 * _nextStartField. Every value then passes through its property setter, which truncates, pads or
 * trims according to AutoTrimFields. The buffer code reaches fields only by number, so tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue must describe the same order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Serialization covers every instance field, including the scratch state _recordToSplit,
	/// _nextStartField and _recordToBuild left from the last tRecBuffer get or set.
	/// </summary>
	[Serializable]
	public class Comment : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _recordToSplit;
		/// <summary>
		/// 1-based read position into _recordToSplit; -1 means the record is used up or a read
		/// failed, after which GetField returns empty strings.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Width of the fixed part: 4+1+4+4+8+4+4 = 29, the sum of tFieldLength for fields 0 to 6;
		/// GetRecord pads any shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 29;
		private int _fieldCount = 8;
		private string _commentID = string.Empty;
		private string _kindOfComment = string.Empty;
		private string _employeeID = string.Empty;
		private string _statusCode = string.Empty;
		private string _commentDate = string.Empty;
		private string _startTime = string.Empty;
		private string _endTime = string.Empty;
		private string _varPortion = string.Empty;
		#region Constructor
		public Comment()
		{
		}
		#endregion

		#region Disposal
		/// <summary>
		/// Dispose(bool) only sets _disposed, so a second call changes nothing.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{

		    if(!this._disposed)
		    {
		       this._disposed = true;

		    }
		}
		#endregion


		#region AutoTrimFields Property
		public bool AutoTrimFields 
		{
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter so each stored value is
                // set again under the new mode: turning trimming on strips padding from stored
                // values, turning it off pads them back to width. The flag is assigned first so
                // the setters see the new value.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

		#endregion

		#region Field Properties
		public string CommentID
		{
			get { return _commentID; }
			set
			{
				// A null value throws NullReferenceException here. A value longer than 4 keeps its
				// first 4 characters untouched even with trimming on, so "AB  CD" is stored as "AB
				// "; shorter values go to GetAutoTrimmedField.
				if (value.Length > 4)
					_commentID = value.Substring(0, 4);
				else
					_commentID = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string KindOfComment
		{
			get { return _kindOfComment; }
			set
			{
				if (value.Length > 1)
					_kindOfComment = value.Substring(0, 1);
				else
					_kindOfComment = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EmployeeID
		{
			get { return _employeeID; }
			set
			{
				if (value.Length > 4)
					_employeeID = value.Substring(0, 4);
				else
					_employeeID = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string StatusCode
		{
			get { return _statusCode; }
			set
			{
				if (value.Length > 4)
					_statusCode = value.Substring(0, 4);
				else
					_statusCode = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string CommentDate
		{
			get { return _commentDate; }
			set
			{
				if (value.Length > 8)
					_commentDate = value.Substring(0, 8);
				else
					_commentDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string StartTime
		{
			get { return _startTime; }
			set
			{
				if (value.Length > 4)
					_startTime = value.Substring(0, 4);
				else
					_startTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string EndTime
		{
			get { return _endTime; }
			set
			{
				if (value.Length > 4)
					_endTime = value.Substring(0, 4);
				else
					_endTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string VarPortion
		{
			get { return _varPortion; }
			// Unlike the fixed fields, VarPortion is stored exactly as given, with no length
			// limit, padding or trimming.
			set { _varPortion = value; }
		}
		#endregion

		#region QuaveVik Custom
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// The getter's result is always at least 29 characters; e.g. CommentID "12" with every
		/// other field empty gives "12" followed by 27 spaces.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string rec = string.Empty;

				this.PrepAddToRecord();

				for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
				{
					// Only the field whose name is exactly "VarPortion" skips padding; every other
					// field is padded to its width before being appended.
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)),-1);
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber),-1);
					}

				}

				// GetRecord only pads, so a record with a non-empty VarPortion comes back longer
				// than 29, whole.
				rec = this.GetRecord(this.tFixedRecLen);

				return rec;

			}
			set
			{
				// Resets the cursor to 1, so parsing starts at the first character whatever an
				// earlier parse left behind.
				this.PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						// A 20-character string fills CommentID, KindOfComment, EmployeeID and
						// StatusCode (characters 1-13), but CommentDate needs characters 14-21, so
						// Substring throws, the cursor becomes -1 and CommentDate, StartTime,
						// EndTime and VarPortion all receive empty strings.
						this.tSetFieldValue(fieldNumber,this.GetField(this.tFieldLength(fieldNumber)));
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						// VarPortion takes everything after character 29. For a string of exactly
						// 29 characters the cursor was already set to -1 after EndTime, so
						// VarPortion becomes empty.
						this.tSetFieldValue(fieldNumber,this.GetField(-1));
					}

				}
			}
		}

		/// <summary>
		/// Unknown indices give an empty string; tRecBuffer depends on index 7 returning exactly
		/// "VarPortion".
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch  (fieldNumber) 
			{
				case 0:
					return "CommentID";
				case 1:
					return "KindOfComment";
				case 2:
					return "EmployeeID";
				case 3:
					return "StatusCode";
				case 4:
					return "CommentDate";
				case 5:
					return "StartTime";
				case 6:
					return "EndTime";
				case 7:
					return "VarPortion";
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Matching is case-sensitive; any name not listed gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CommentID":
					return 0;
				case "KindOfComment":
					return 1;
				case "EmployeeID":
					return 2;
				case "StatusCode":
					return 3;
				case "CommentDate":
					return 4;
				case "StartTime":
					return 5;
				case "EndTime":
					return 6;
				case "VarPortion":
					return 7;
			default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets. tRecBuffer does not read them; it reaches each position by adding
		/// tFieldLength values in order, and each offset here equals that sum (StartTime: 4+1+4+4+8
		/// = 21).
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 5;
				case 3:
					return 9;
				case 4:
					return 13;
				case 5:
					return 21;
				case 6:
					return 25;
				case 7:
					return 29;
			default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 1;
				case 2:
					return 4;
				case 3:
					return 4;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 4;
				case 7:
					return 16355;
			default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.CommentID;
				case 1:
					return this.KindOfComment;
				case 2:
					return this.EmployeeID;
				case 3:
					return this.StatusCode;
				case 4:
					return this.CommentDate;
				case 5:
					return this.StartTime;
				case 6:
					return this.EndTime;
				case 7:
					return this.VarPortion;
			default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Unknown indices are ignored. Each assignment goes through the property setter, so
		/// truncation and padding or trimming apply here too.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.CommentID = fieldValue;
					break;
				case 1:
					this.KindOfComment = fieldValue;
					break;
				case 2:
					this.EmployeeID = fieldValue;
					break;
				case 3:
					this.StatusCode = fieldValue;
					break;
				case 4:
					this.CommentDate = fieldValue;
					break;
				case 5:
					this.StartTime = fieldValue;
					break;
				case 6:
					this.EndTime = fieldValue;
					break;
				case 7:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears through the setters, so with trimming off each fixed field becomes spaces of its
		/// width rather than an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's record string and parsing it here, so the copy follows
		/// this instance's AutoTrimFields, not the source's. Types match by simple Name only; null,
		/// another name or any exception clears this record through an empty buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this instance's type and invoked on the
						// source object.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
		/// Called only for values no longer than fieldLength: with trimming on, "  7 " becomes "7";
		/// with it off, the value is padded on the right to fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{									  
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
		    _recordToBuild = string.Empty;
		}

		/// <summary>
		/// tRecBuffer always passes -1, so fields arrive already padded and are appended as they
		/// are.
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

		/// <summary>
		/// Reads fieldLength characters at the cursor and advances it; a length of zero or less
		/// reads to the end. Any exception sets the cursor to -1 and yields an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
		    string relField = string.Empty;
		    try
		    {
		        if (_nextStartField > 0)
		        {
		            if (fieldLength > 0)
		            {
		                relField = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
		                _nextStartField += fieldLength;
		                if (_nextStartField > _recordToSplit.Length)
		                {
		                    _nextStartField = -1;
		                }
		            }
		            else
		            {
		                relField = _recordToSplit.Substring(_nextStartField - 1);
		                _nextStartField = -1;
		            }
		        }
		    }
		    catch 
		    {
		        _nextStartField = -1;
		        return string.Empty;
		    }
		    return relField;
		}

		/// <summary>
		/// Pads a short record to smallestLength but never truncates, so a longer record is
		/// returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
		   string newRecord = string.Empty;

		   if (_recordToBuild.Length < smallestLength)
		   {
		       if (smallestLength > 0)
		       {
		           newRecord = (_recordToBuild.PadRight(smallestLength)).Substring(0,smallestLength);
		       }
		       else
		       {
		           newRecord = _recordToBuild;
		       }
		   }
		   else
		   {
		       newRecord = _recordToBuild;
		   }
		   return newRecord;
		}
		#endregion
	}
}
