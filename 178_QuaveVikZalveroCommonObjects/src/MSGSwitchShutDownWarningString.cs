/*
 * Holds a fixed-width text record of three fields, 8, 6 and 4 characters wide, followed by a
 * free-length VarPortion, and converts it to and from one string. Setters of the three fixed
 * fields cap the value at the width, then pad or trim it according to AutoTrimFields, while
 * VarPortion stores its value untouched. Building the string walks the four field indexes through
 * tFieldName, tGetFieldValue and tFieldLength. Parsing cuts the input with a shared 1-based cursor
 * and gives VarPortion whatever follows character 18. Both loops depend on the index lookups
 * agreeing field by field.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()] 
	public class MSGSwitchShutDownWarningString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength = 18;
		private int _fieldCount = 4;
		private bool _disposed;
		private bool _autoTrimFields = false;

		//==============
		//=== Fields ===
		//==============
		private string _sdwDateSent = string.Empty;
		private string _sdwTimeSent = string.Empty;
		private string _sdwTimeLeft = string.Empty;
		private string _varPortion = string.Empty;

		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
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
					// VarPortion is recognised by name and appended without padding, so the built
					// string grows by its length beyond the 18 fixed characters.
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), - 1);
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), - 1);
				}
				// The fixed part is always exactly 18 characters, so GetRecord never pads here and
				// returns any VarPortion text in full.
				return this.GetRecord(this.tFixedRecLen);
			}
			set	
			{
				// For "ABCDEFGH123456WXYZmore" the fields receive "ABCDEFGH", "123456", "WXYZ" and
				// "more"; a string of exactly 18 characters leaves VarPortion empty because the
				// cursor is already spent.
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
		/// "sdwDateSent" Start: 0, Length: 8
		/// </summary>
		public string sdwDateSent
		{
			get {return _sdwDateSent;}
			set 
			{
				if (value.Length > 8)
				{
					_sdwDateSent = value.Substring(0, 8);
				}
				else
				{
					_sdwDateSent = GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// "sdwTimeSent" Start: 8, Length: 6
		/// </summary>
		public string sdwTimeSent
		{
			get {return _sdwTimeSent;}
			set 
			{
				if (value.Length > 6)
				{
					_sdwTimeSent = value.Substring(0, 6);
				}
				else
				{
					_sdwTimeSent = GetAutoTrimmedField(value, 6);
				}
			}
		}
		/// <summary>
		/// "sdwTimeLeft" Start: 14, Length: 4
		/// </summary>
		public string sdwTimeLeft
		{
			get {return _sdwTimeLeft;}
			set 
			{
				if (value.Length > 4)
				{
					_sdwTimeLeft = value.Substring(0, 4);
				}
				else
				{
					_sdwTimeLeft = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// "VarPortion" Start: 18, Length: Variable
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			// No width limit or padding applies, and null is accepted and stored as given.
			set {_varPortion = value;}
		}

		public MSGSwitchShutDownWarningString()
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
					return "sdwDateSent";
				case 1:
					return "sdwTimeSent";
				case 2:
					return "sdwTimeLeft";
				case 3:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{ 
				case "sdwDateSent":
					return 0;
				case "sdwTimeSent":
					return 1;
				case "sdwTimeLeft":
					return 2;
				case "VarPortion":
					return 3;
				default:
					return -1;
			}
		}
		
        public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 14;
				case 3:
					return 18;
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
				case 2:
					return 4;
				case 3:
					// tRecBuffer passes no width for VarPortion, so this value only reaches
					// outside callers of tFieldLength.
					return (16366);
				default:
					return 0;
			}
		}
		
        public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.sdwDateSent;
				case 1:
					return this.sdwTimeSent;
				case 2:
					return this.sdwTimeLeft;
				case 3:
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
					this.sdwDateSent = fieldValue;
					break;
				case 1:
					this.sdwTimeSent = fieldValue;
					break;
				case 2:
					this.sdwTimeLeft = fieldValue;
					break;
				case 3:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// The loop also reaches index 4, which tSetFieldValue ignores because no case matches
			// it; fixed fields end up as spaces unless AutoTrimFields is on.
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
					// Cloning goes through the serialized string, so the copy is re-parsed by this
					// object's setters and follows its padding mode.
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
			// Trim strips whitespace on both sides, so leading blanks are lost in trimming mode,
			// while padding only adds trailing spaces up to the width.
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
						// A length of zero or less takes everything from the cursor to the end and
						// spends the cursor, so later calls return empty strings.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{ 
				// Any Substring failure, such as fewer characters left than requested, spends the
				// cursor, so this field and every later one come back empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

        private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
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
