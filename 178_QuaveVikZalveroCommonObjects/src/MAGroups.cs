using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width group record of 300 characters: GroupID 4, GroupName 60 and Filler 236 (4 + 60 +
	/// 236 = 300). tRecBuffer walks the fields by index, so tFieldName, tFieldLength,
	/// tGetFieldValue and tSetFieldValue must all list them in the same order.
	/// </summary>
	[Serializable()]
	public class MAGroups: IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		private short _fixedRecordLength = 300;
		private int _fieldCount = 3;
		private bool _disposed;
		private bool _autoTrimFields;
	    private string _groupID = string.Empty;
		private string _groupName = string.Empty;
		private string _filler = string.Empty;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Runs the record out and back in so every field is stored again under the new
				// mode. The flag must be set first. With trimming turned on, a GroupID held as "AB
				// " becomes "AB".
				tRecBuffer = tRecBuffer;
			}
		}
		
		public MAGroups()
		{
		}
		
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(Boolean disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		public string tRecBuffer
		{
			get
			{
				string returnValue = string.Empty;

				PrepAddToRecord();

				for (short ix = 0; ix <= tFieldCount - 1; ++ix)
				{
					if (tFieldName(ix) != "VarPortion")
					{
						// The padding is done here, so AddToRecord gets -1. Setters never keep
						// more than a field's width, so each field adds exactly its width and the
						// record always comes out at 300 characters.
						AddToRecord(tGetFieldValue(ix).PadRight(tFieldLength(ix)), -1);
					}
					else if (tFieldName(ix) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(ix), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Fields are read left to right from position 1 by width; tFieldStartPosition is
				// not used. If the text ends before a field does, that field and every field after
				// it come back empty. Null text clears every field the same way.
				PrepGetField(value);

				for (short ix = 0; ix <= tFieldCount - 1; ++ix)
				{
					if (tFieldName(ix) != "VarPortion")
					{
						tSetFieldValue(ix, GetField(tFieldLength(ix)));
					}
					else if (tFieldName(ix) == "VarPortion")
					{
						tSetFieldValue(ix, GetField(-1));
					}
				}
			}
		}
		
	    public string GroupID
		{
			get
			{
				return _groupID;
			}
		    set
			{
				// A longer value is cut to 4 characters and is not trimmed, even with
				// AutoTrimFields on. A shorter one is trimmed or padded. A null value throws.
				if (value.Length > 4)
				{
					_groupID = value.Substring(0, 4);
				}
				else
				{
					_groupID = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string GroupName
		{
			get
			{
				return _groupName;
			}
			set
			{
				if (value.Length > 60)
				{
					_groupName = value.Substring(0, 60);
				}
				else
				{
					_groupName = GetAutoTrimmedField(value, 60);
				}
			}
		}
		
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 236)
				{
					_filler = value.Substring(0, 236);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 236);
				}
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "GroupID";
				case 1:
					return "GroupName";
				case 2:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "GroupID":
					return 0;
				case "GroupName":
					return 1;
				case "Filler":
					return 2;
				default:
					return -1;
			}
		}
		
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// Zero-based offsets, each the sum of the widths before it: GroupName at 4, Filler
				// at 4 + 60 = 64.
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 64;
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
					return 60;
				case 2:
					return 236;
				default:
					return 0;
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return GroupID;
				case 1:
					return GroupName;
				case 2:
					return Filler;
				default:
					return string.Empty;
			}
		}
		
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					GroupID = fieldValue;
					break;
				case 1:
					GroupName = fieldValue;
					break;
				case 2:
					Filler = fieldValue;
					break;
			}
		}
		
		public void tClearRec()
		{
			for (var i = 0; i <= tFieldCount - 1; ++i)
			{
				// An empty value leaves each field as spaces of its width, or empty when
				// AutoTrimFields is on.
				this.tSetFieldValue((short)i, String.Empty);
			}
		}
		
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Only the simple type names are compared. The copy goes through the source's
					// record text, so it is stored under this instance's AutoTrimFields. A null
					// source, another type or any exception clears every field instead.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch {
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// Returns the trimmed field if this.AutoTrimFields is true. Otherwise returns a field padded to the specified length.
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
		
		/// <summary>
		/// Clears the record to build. Dependent on AddToRecord.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends a field onto our record buffer.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else // variable length field: append it directly
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		/// <summary>
		/// Sets up our instance variables before pulling fields off the rec buffer. Dependent on GetField.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next string off of entireRecord based on specified start position and field length. Bumps _nextStartField up for the next call.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0) // fixed length, we know exactly where the next one starts.
					{
						// _nextStartField is 1-based, hence the minus one. If the text is too
						// short, Substring throws and the catch ends the parse.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// The last field ended at or past the end of the text, so later calls
						// return empty.
						if (this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else // variable length field: just get the rest of the record
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1; // this is our last field, so we're done.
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

		/// <summary>
		/// Returns the buffer filled with spaces to the specified smallestLength.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;

			// A buffer that is already long enough is returned whole and is never cut to
			// smallestLength.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else // no fixed record length, just return the Rec Buffer as is.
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
