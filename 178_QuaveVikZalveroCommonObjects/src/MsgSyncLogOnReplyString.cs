/*
 * Holds a record of a 10-character field, a 1-character field and a free-length VarPortion, and
 * converts between the field values and one string through tRecBuffer. The two fixed fields are
 * capped at their widths and padded or trimmed according to AutoTrimFields, and VarPortion is
 * stored untouched. Building appends the padded fixed fields and the raw VarPortion to
 * _recordToBuild. Parsing walks a shared 1-based cursor through the input: 10 characters, then 1,
 * then the rest.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()] 
	public class MsgSyncLogOnReplyString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength = 11;
		private int _fieldCount = 3;
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _lrLogOnId = string.Empty;
		private string _lrSuccessYN = string.Empty;
		private string _varPortion = string.Empty;

		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
				// Switching modes re-parses the whole record, so a blank one-character field
				// becomes an empty string under trimming, and padding mode turns it back into one
				// space.
				this.tRecBuffer = this.tRecBuffer;  // Attempt to convert any already set fields to new padding
			}
		}

		public int tFieldCount
		{
			get {return _fieldCount;}
		}

		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}

        public string tRecBuffer
		{
			get
			{
				string returnValue = string.Empty;
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// The name check separates the last index from the two fixed fields, which are
					// padded to 10 and 1 characters before appending.
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), - 1);
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), - 1);
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set	
			{
				// For "ABCDEFGHIJYrest" the cursor moves from 1 to 11 to 12, giving "ABCDEFGHIJ",
				// "Y" and "rest". An 11-character input ends the cursor at 12, past the end, so
				// VarPortion becomes empty.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					else if (this.tFieldName(i) == "VarPortion")
						this.tSetFieldValue(i, this.GetField(- 1));
				}
			}
		}

		/// <summary>
		/// "lrLogOnId" Start: 0, Length: 10
		/// </summary>
		public string lrLogOnId
		{
			get {return _lrLogOnId;}
			set 
			{
				if (value.Length > 10)
				{
					_lrLogOnId = value.Substring(0, 10);
				}
				else
				{
					_lrLogOnId = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// "lrSuccessYN" Start: 10, Length: 1
		/// </summary>
		public string lrSuccessYN
		{
			get {return _lrSuccessYN;}
			set 
			{
				// Only the first character of a longer value is kept, so "Yes" is stored as "Y";
				// an empty value becomes one space unless trimming is on.
				if (value.Length > 1)
				{
					_lrSuccessYN = value.Substring(0, 1);
				}
				else
				{
					_lrSuccessYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// "VarPortion" Start: 11, Length: Variable
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			// Unlike the fixed fields, this setter neither caps, pads nor trims.
			set {_varPortion = value;}
		}

		public MsgSyncLogOnReplyString()
		{
		}

		/// <summary>
		/// Deterministic disposal of resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The flag is set once; repeated Dispose calls leave the object as it is.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "lrLogOnId";
				case 1:
					return "lrSuccessYN";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

        /// <summary>
        /// Unknown or differently cased names return -1, which no field index uses.
        /// </summary>
        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{ 
				case "lrLogOnId":
					return 0;
				case "lrSuccessYN":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}
		
        /// <summary>
        /// Each offset is the sum of the earlier widths: 0, then 10, then 10+1.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 10;
				case 2:
					return 11;
				default:
					return 0;
			}
		}

        public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 10;
				case 1:
					return 1;
				case 2:
					// tRecBuffer ignores this width and takes VarPortion as the remainder of the
					// record.
					return (16373);
				default:
					return 0;
			}
		}
		
        public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.lrLogOnId;
				case 1:
					return this.lrSuccessYN;
				case 2:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

        public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.lrLogOnId = fieldValue;
					break;
				case 1:
					this.lrSuccessYN = fieldValue;
					break;
				case 2:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// The loop runs through index 3, which matches no case in tSetFieldValue and changes
			// nothing.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Same-named types are copied by reading the source's tRecBuffer through
					// reflection; any failure falls to the catch and clears this record through an
					// empty buffer.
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

		//------------------------------------------------------------------------------
		// Private helper methods below go here...
		//------------------------------------------------------------------------------
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trimming can leave a field shorter than its width; tRecBuffer restores the width
			// when building, so the fixed part stays 11 characters.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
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
			this._recordToBuild = string.Empty;
		}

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

        private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length)
						{ 
							this._nextStartField = -1;
						}
					}
					else
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{ 
				// On failure the field reads as empty, and the spent cursor makes every later call
				// empty too, so a short record cannot shift later fields.
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

        private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			// With the fixed part always 11 characters, this pads nothing and returns any
			// VarPortion text in full.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				returnValue = this._recordToBuild;
			}
			return returnValue;
		}
	}
}
