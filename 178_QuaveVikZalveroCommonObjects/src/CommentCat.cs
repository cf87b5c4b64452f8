/*
 * Holds a record of two fixed-width fields, a 4-character IssueId and an 8000-character Comment,
 * and converts between them and one flat string through tRecBuffer. Reading the buffer pads each
 * field to its width and joins them. Writing the buffer cuts the string into the same widths with
 * a 1-based cursor in _nextStartField, and each value passes through its property setter, which
 * truncates, pads or trims according to AutoTrimFields. Neither field is named VarPortion, so both
 * always take the fixed-width path.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class CommentCat : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Larger than the 4 + 8000 = 8004 characters the fields occupy, so GetRecord pads every
		/// built record with 6500 trailing spaces up to 14504; parsing ignores everything after
		/// character 8004.
		/// </summary>
		private short _fixedRecordLength = 14504;
		private int _fieldCount = 2;
		private string _issueId = string.Empty;
		private string _comment = string.Empty;
		#region Constructor
		public CommentCat()
		{
		}
		#endregion

		#region Disposal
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
                // Round-trips the record so stored values are set again under the new trimming
                // mode; the flag is assigned first so the setters see it.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

		#endregion

		#region Field Properties
		public string IssueId
		{
			get { return _issueId; }
			set
			{
				if (value.Length > 4)
					_issueId = value.Substring(0, 4);
				else
					_issueId = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string Comment
		{
			get { return _comment; }
			set
			{
				// A null value throws NullReferenceException. A value over 8000 characters keeps
				// its first 8000 untouched; a shorter one is padded to 8000 or trimmed.
				if (value.Length > 8000)
					_comment = value.Substring(0, 8000);
				else
					_comment = this.GetAutoTrimmedField(value, 8000);
			}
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

		public string tRecBuffer
		{
			get
			{
				string rec = string.Empty;

				this.PrepAddToRecord();

				for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						// No name from tFieldName equals "VarPortion", so both fields are padded
						// to their widths here.
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)),-1);
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber),-1);
					}

				}

				rec = this.GetRecord(this.tFixedRecLen);

				return rec;

			}
			set
			{
				this.PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						// Comment is read with Substring(4, 8000), so a string shorter than 8004
						// characters throws, the cursor becomes -1 and Comment is set empty; e.g.
						// a 100-character string keeps its IssueId and loses all 96 remaining
						// characters.
						this.tSetFieldValue(fieldNumber,this.GetField(this.tFieldLength(fieldNumber)));
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.tSetFieldValue(fieldNumber,this.GetField(-1));
					}

				}
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch  (fieldNumber) 
			{
				case 0:
					return "IssueId";
				case 1:
					return "Comment";
			default:
				return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "IssueId":
					return 0;
				case "Comment":
					return 1;
			default:
					return -1;
			}
		}

		/// <summary>
		/// Offsets 0 and 4 equal the running sum of tFieldLength; tRecBuffer does not read this
		/// table.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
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
					return 8000;
			default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.IssueId;
				case 1:
					return this.Comment;
			default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.IssueId = fieldValue;
					break;
				case 1:
					this.Comment = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clearing goes through the setters, so with trimming off the fields become 4 and 8000
		/// spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount-1; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		/// <summary>
		/// Copies through the record string, so the result follows this instance's AutoTrimFields;
		/// null, a type with another simple Name, or any exception clears the record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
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
		/// With trimming on, leading and trailing white space is removed; otherwise the value is
		/// padded on the right to fieldLength.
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
		/// Reads fieldLength characters at the cursor and advances it; zero or less reads to the
		/// end. Once the cursor is -1, every later call returns an empty string.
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
		/// Pads a short record to smallestLength but never truncates; here every built record of
		/// 8004 characters gets padded.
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
