/*
 * Holds a record made of a 10-character fixed field followed by a free-length VarPortion, and
 * converts it to and from one string. The fixed field's setter caps it at 10 characters, then pads
 * or trims it according to AutoTrimFields; VarPortion is kept as given. Reading tRecBuffer
 * concatenates the padded fixed field and the raw VarPortion through the _recordToBuild helpers.
 * Writing it splits the input with the _recordToSplit cursor, taking 10 characters and then the
 * remainder.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()] 
	public class MSGSyncLogOnDataString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength = 10;
		private int _fieldCount = 2;
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _slLogOnID = string.Empty;
		private string _varPortion = string.Empty;

		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
				// Reassigning the buffer to itself re-runs every setter; VarPortion is parsed back
				// from the text after character 10, so a non-null value survives the round trip
				// and a null one comes back empty.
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
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// tFieldName must return exactly "VarPortion" for the last index; any other
					// name would make this loop cut it at the width from tFieldLength instead of
					// taking the remainder.
					if (this.tFieldName(i) != "VarPortion")
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					else if (this.tFieldName(i) == "VarPortion")
						this.tSetFieldValue(i, this.GetField(- 1));
				}
			}
		}

		/// <summary>
		/// "slLogOnID" Start: 0, Length: 10
		/// </summary>
		public string slLogOnID
		{
			get {return _slLogOnID;}
			set 
			{
				// An over-long ID keeps its first 10 characters and is not trimmed; shorter input
				// is padded to 10 or trimmed, so "AB" is stored as "AB" plus 8 spaces while
				// AutoTrimFields is off.
				if (value.Length > 10)
				{
					_slLogOnID = value.Substring(0, 10);
				}
				else
				{
					_slLogOnID = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// "VarPortion" Start: 10, Length: Variable
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			set {_varPortion = value;}
		}

		public MSGSyncLogOnDataString()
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
					return "slLogOnID";
				case 1:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

        /// <summary>
        /// Names are matched exactly and case-sensitively; anything else returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{ 
				case "slLogOnID":
					return 0;
				case "VarPortion":
					return 1;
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
					return 10;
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
					// The variable part is read and written without this width, so changing it
					// does not alter tRecBuffer.
					return (16374);
				default:
					return 0;
			}
		}
		
        public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.slLogOnID;
				case 1:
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
					this.slLogOnID = fieldValue;
					break;
				case 1:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Index 2 is also visited and matches no case in tSetFieldValue; clearing leaves
			// slLogOnID as 10 spaces unless trimming is on, and leaves VarPortion empty.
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
					// A null source, a mismatched type name or an exception during the reflective
					// read leaves this record parsed from an empty buffer.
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
			// The cursor starts at 1 and stays positive while text remains; -1 marks the split as
			// spent for every later GetField call.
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
						// Landing one past the end, as after taking all 10 characters of a
						// 10-character record, also spends the cursor, so VarPortion then reads as
						// empty.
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
			// Records are never truncated here; only one shorter than smallestLength is padded
			// with trailing spaces.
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
