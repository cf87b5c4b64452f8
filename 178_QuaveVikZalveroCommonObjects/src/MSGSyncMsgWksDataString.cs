/*
 * Holds a record made of a 15-character fixed field followed by a free-length VarPortion, and
 * converts between the field values and one string through tRecBuffer. The fixed field is capped
 * at 15 characters and padded or trimmed according to AutoTrimFields, while VarPortion is stored
 * as given. The build and split loops reach each field only through the numbered lookup methods,
 * so those switches define the layout that both directions share.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()] 
	public class MSGSyncMsgWksDataString : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength = 15;
		private int _fieldCount = 2;
		private bool _disposed;
		private bool _autoTrimFields = false;

		private string _sMWWorkstationID = string.Empty;
		private string _varPortion = string.Empty;

		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
				// Toggling the mode rebuilds and reparses the record; in trimming mode a stored
				// "AB1" plus 12 spaces comes back as "AB1".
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
					// Each fixed field is padded to its own width before appending, so even a
					// trimmed value occupies all 15 characters in the buffer.
					if (this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), - 1);
					else if (this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), - 1);
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set	
			{
				// For "ABCDEFGHIJKLMNOrest" the ID takes the first 15 characters and VarPortion
				// gets "rest". A 15-character input leaves VarPortion empty, and a shorter one
				// leaves both fields empty before padding.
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
		/// "sMWWorkstationID" Start: 0, Length: 15
		/// </summary>
		public string sMWWorkstationID
		{
			get {return _sMWWorkstationID;}
			set 
			{
				if (value.Length > 15)
				{
					_sMWWorkstationID = value.Substring(0, 15);
				}
				else
				{
					_sMWWorkstationID = GetAutoTrimmedField(value, 15);
				}
			}
		}
		/// <summary>
		/// "VarPortion" Start: 15, Length: Variable
		/// </summary>
		public string VarPortion
		{
			get {return _varPortion;}
			// VarPortion has no length check, so text of any size is carried into the built
			// record.
			set {_varPortion = value;}
		}

		public MSGSyncMsgWksDataString()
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
			// Only the first call changes _disposed; later calls do nothing, and the class
			// releases nothing else.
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
					return "sMWWorkstationID";
				case 1:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

        /// <summary>
        /// The lookup is the inverse of tFieldName for the two known names and returns -1
        /// otherwise.
        /// </summary>
        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{ 
				case "sMWWorkstationID":
					return 0;
				case "VarPortion":
					return 1;
				default:
					return -1;
			}
		}
		
        /// <summary>
        /// Start offsets are zero-based, so VarPortion begins right after the 15 fixed characters;
        /// an unknown index returns 0, like the first field.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 15;
				default:
					return 0;
			}
		}

        public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 15;
				case 1:
					return (16369);
				default:
					return 0;
			}
		}
		
        public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.sMWWorkstationID;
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
					this.sMWWorkstationID = fieldValue;
					break;
				case 1:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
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
					// Names are compared without namespaces, and the source buffer is fetched
					// through reflection on this type's tRecBuffer property before being parsed
					// here.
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
				// Padding never shortens a value; setters only reach this after capping it at the
				// field width.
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
				// A spent cursor (-1) skips all work, so GetField returns an empty string without
				// touching the record.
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
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

        private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			// The fixed field alone fills 15 characters, so padding here only matters if
			// tFixedRecLen exceeds the sum of the field widths.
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
