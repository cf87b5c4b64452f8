/*
 * Holds a two-field fixed-width text record, 8 characters then 6, and converts it to and from one
 * 14-character string. Each field setter caps its value at the field width, then pads it with
 * spaces or trims it according to AutoTrimFields. The tRecBuffer getter walks the fields by index
 * through the lookup methods and appends each padded value to _recordToBuild. Its setter hands the
 * input to PrepGetField and cuts fixed-width slices in field order with GetField. Each pass resets
 * its shared builder or cursor state first.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()] 
	public class MSGSwitchShutDownString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength = 14;
		private int _fieldCount = 2;
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _ssdDate = string.Empty;
		private string _ssdTime = string.Empty;

		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
				// Round-trips the current values through the buffer so each field passes its
				// setter again under the new mode; for example, a stored "AB      " becomes "AB"
				// when trimming is switched on.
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
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), - 1);
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), - 1);
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set	
			{
				// A null or too-short value makes GetField fail, and every remaining field is then
				// set from an empty string; "ABC" thus leaves ssdDate as 8 spaces and ssdTime as 6
				// spaces while AutoTrimFields is off.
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
		/// "ssdDate" Start: 0, Length: 8
		/// </summary>
		public string ssdDate
		{
			get {return _ssdDate;}
			set 
			{
				// Longer input is cut to 8 characters and kept untrimmed even in trimming mode; a
				// null value throws here because Length is read first.
				if (value.Length > 8)
				{
					_ssdDate = value.Substring(0, 8);
				}
				else
				{
					_ssdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// "ssdTime" Start: 8, Length: 6
		/// </summary>
		public string ssdTime
		{
			get {return _ssdTime;}
			set 
			{
				if (value.Length > 6)
				{
					_ssdTime = value.Substring(0, 6);
				}
				else
				{
					_ssdTime = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public MSGSwitchShutDownString()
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
					return "ssdDate";
				case 1:
					return "ssdTime";
				default:
					return string.Empty;
			}
		}

        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{ 
				case "ssdDate":
					return 0;
				case "ssdTime":
					return 1;
				default:
					return -1;
			}
		}
		
        /// <summary>
        /// Offsets are zero-based running sums of the earlier widths (0, then 0+8); an unknown
        /// index also returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				default:
					return 0;
			}
		}

        public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 6;
				default:
					return 0;
			}
		}
		
        public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ssdDate;
				case 1:
					return this.ssdTime;
				default:
					return string.Empty;
			}
		}

        public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ssdDate = fieldValue;
					break;
				case 1:
					this.ssdTime = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source, a type with a different simple name, or any exception below all
				// reset this record as if an empty buffer were assigned.
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Only the simple type name is compared, and the source's buffer is read
						// by reflection and parsed here, so the copy follows this instance's
						// padding mode.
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
						// For "ABCDEFGH123456" the first call takes characters 0 to 7 and moves
						// the 1-based cursor to 9, and the second takes 8 to 13 and moves it to
						// 15. That is past length 14, so the cursor is set to -1.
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
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

        private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			// A shorter record is padded to exactly smallestLength, and a longer one is returned
			// whole; here the fixed fields already sum to 14.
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
