using System;

namespace QuaveVik.Zalvero.Common.Objects
{


	/// <summary>
	/// Description: Record string/class for MGJurTrans.  Contains methods and
	/// properties that correspond to the fields of the MapGen.MGWDJUR I/O-able
	/// structure.
	/// </summary>
	/// 
	/// <Summary>
	/// Use this class to split the moduleRcvBuffer into record submember fields
	/// </Summary>
	[Serializable]
	public class MapJurTransString: IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Each instance holds one record: a fixed three-character ZALVEROJur followed by a VarPortion
		/// that takes whatever remains, so the record is 3 characters or more.
		/// </summary>
		bool _disposed = false;
		
		/// <summary>
		/// This covers ZALVEROJur only. GetRecord pads to 3 but never cuts, so any VarPortion text
		/// makes the record longer than this.
		/// </summary>
		private short	_fixedRecordLength	= 3;
		private int		_fieldCount			= 2;
		private	bool	_autoTrimFields		= false;
		private string	_recordToSplit		= null;
		private short	_nextStartField		= 0;
		private string	_recordToBuild		= null;

		private string	_zalveRoJur		= string.Empty;
		private string	_varPortion	= string.Empty;

		#region Constructor and Destructor Functions
		/// <summary>
		/// ZALVERO Common Message Type Constructor.
		/// </summary>
		public MapJurTransString()
		{
		}
		/// <summary>
		/// Implementing deterministic finalization with the Dispose method.
		/// See http://msdn2.microsoft.com/en-US/library/fs2xkftw.aspx for more info.
		/// </summary>
		public void Dispose()
		{
			// Call a private Dispose FIRST so it can clean everything up (including the
			// unmanaged resources)
			this.Dispose(true);

			// Then call GC.SuppressFinalize and tell it this class no longer needs
			// finalizing (since it has been taken care of by the Private Dispose)
			System.GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region Performance Interface Methods and Properties
		/// <summary>
		/// Gets or sets whether field values are trimmed instead of padded.
		/// Setting it re-applies the current record buffer.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Re-applying reads the record and splits it again under the new flag. Only ZALVEROJur
				// is affected, since VarPortion is stored as given.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <Summary>
		/// Performance Interface to return the number of fields
		/// for this message type.
		/// </Summary>
		public int tFieldCount { get { return this._fieldCount; } }
		/// <Summary>
		/// Performance Interface to return the fixed length of the
		/// array being used to split and build the message structure.
		/// This assumes that all variable portions will consume the remaining space.
		/// </Summary>
		public short tFixedRecLen { get { return this._fixedRecordLength; } }
		/// <summary>
		/// Two-way communication tunnel for the record buffer
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string temp = string.Empty;
				
				this.PrepAddToRecord();

				for(short i = 0; i < this.tFieldCount; ++i)
				{							
					// The name check, not tFieldLength, decides how each field is built.
					// VarPortion is appended unpadded, so the 16381 that tFieldLength returns for
					// it plays no part here.
					if(this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if(this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), -1);
				}

				return this.GetRecord(this.tFixedRecLen);				
			}
			set
			{
				// For example, "ABCxyz" gives ZALVEROJur "ABC" and VarPortion "xyz". "ABC" alone
				// leaves VarPortion empty, because the position passes the end after the first
				// field. "AB" leaves both fields empty, with ZALVEROJur stored as "   " unless
				// trimming is on.
				this.PrepGetField(value);

				for(short i = 0; i < this.tFieldCount; ++i)
				{							
					if(this.tFieldName(i) != "VarPortion")
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					else if(this.tFieldName(i) == "VarPortion")							
						this.tSetFieldValue(i, this.GetField(-1));
				}
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's name based on its record number (0 based)
		/// </Summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: 
					return "ZALVEROJur";
				case 1: 
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's number (0 based) based on its name
		/// </Summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "ZALVEROJur": 
					return 0;
				case "VarPortion": 
					return 1;
				default:
					return -1;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's start postion (0 based)
		/// </Summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					// tRecBuffer does not read these start positions. Field 1 starting at 3
					// follows from ZALVEROJur's length of 3.
					return 3;
				default:
					return 0;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's length
		/// </Summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: 
					return 3;
				case 1:
					return 16381;
				default:
					return 0;
			}
		}
		/// <Summary>
		/// Performance Interface to get field's value
		/// </Summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: 
					return this.ZALVEROJur;
				case 1: 
					// This may hold any length. tRecBuffer appends it whole after the three ZALVEROJur
					// characters.
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
		/// <Summary>
		/// Performance Interface to set field's value
		/// </Summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0: 
					this.ZALVEROJur = fieldValue;
					break;
				case 1: 
					this.VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}
		/// <Summary>
		/// Performance Interface to clear all field values
		/// </Summary>
		public void tClearRec()
		{
			// Clearing leaves ZALVEROJur as "   " when padding or "" when trimming, and VarPortion as
			// "".
			for(short i = 0; i <= this.tFieldCount; ++i)
				this.tSetFieldValue(i, string.Empty);
		}
		/// <summary>
		/// Performance Interface to clone the same type of object.
		/// Attempts to set the object buffer to the other object's buffer.
		/// If unable to set the object buffer, then it clears this object's buffer.
		/// </summary>
		/// <param name="sourceRecObj">An object to clone.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source, a source of another type, or any failure while reading leaves
				// this record cleared, not unchanged.
				if(sourceRecObj != null)
				{
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{						
						// The property is looked up on this type and only the short type names
						// were compared. A same-named type from another namespace therefore fails
						// in GetValue and lands in the catch.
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
		#endregion

		#region Local Methods and Properties
		/// <Summary>
		/// Common method to handle fixed-length trimming
		/// </Summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// If AutoTrimFields is true then Trim the fieldValue else PadRight fieldValue with the fieldLength
			return (this._autoTrimFields == true ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
		}
		/// <Summary>
		/// Setup the local holding area to build from
		/// </Summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		/// <Summary>
		/// Add the field to the local holding area
		/// </Summary>
		private void AddToRecord(string field, short fieldLength)
		{				
			if(fieldLength > 0)
				this._recordToBuild += field.PadRight(fieldLength);
			else
				this._recordToBuild += field;
		}
		/// <Summary>
		/// Setup the local holding area to split from
		/// </Summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// A position of 1 means the first character. After ZALVEROJur it is 4 for any record
			// longer than 3 characters.
			this._nextStartField = 1;	// The String.SubString function starts from 0, but I start field preps at 1
		}
		/// <Summary>
		/// When called, this method progessively splits the buffer after considering
		/// the fieldLength as the number of chars to "get" from the local record starting
		/// at the _nextStartField local field.  One could argue that this is not the most
		/// efficient method to split a message because it does not realize until the end
		/// if the buffer is complete (read: all elements were requested).  For a fully 
		/// realized approach, a custom string-handling function would need to be developed.
		/// </Summary>
		private string GetField(short fieldLength)
		{
			string temp = string.Empty;
			try
			{
				if(this._nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						temp = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if(this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else
					{	// fieldLength is equal to or less than zero ... get the remainder of the string
						// Only VarPortion reaches here, after ZALVEROJur has moved the position to 4,
						// so this takes everything from index 3 on.
						temp = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{	// Whatever the error, make sure that we don't kick out any error data
				this._nextStartField = -1;
				return string.Empty;
			}
			return temp;
		}
		/// <Summary>
		/// Utility to "hand back" the string based on the smallest possible length
		/// Note: this does not truncate any data if the fields fill past the length
		/// </Summary>
		private string GetRecord(short smallestLength)
		{
			string temp = string.Empty;
			if(this._recordToBuild.Length < smallestLength)
				if(smallestLength > 0)
					temp = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);	// We use SubString to set the correct length
				else
					temp = this._recordToBuild;
			else
				temp = this._recordToBuild;
			return temp;
		}
		#endregion

		#region Start Submember Definitions
		//Blockquote - Submember Definitions
		/// <summary>
		/// Corresponds to the "ZALVEROJur" field
		/// </summary>
		public string ZALVEROJur
		{
			get { return this._zalveRoJur; }
			set 
			{ 
				// "  AB  " is six characters, so it is cut to "  A" without trimming. "AB "
				// becomes "AB" only when trimming is on, and "AB" becomes "AB " otherwise. A null
				// value throws on value.Length.
				if(value.Length > 3)
					this._zalveRoJur = value.Substring(0, 3);
				else
					this._zalveRoJur = this.GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// This submember is from a sub-structure modular array
		/// </summary>
		public string VarPortion
		{
			get { return this._varPortion; }
			// There is no cut, pad or trim here; the value goes into the record unchanged and sets
			// its length beyond 3. A null is treated as empty when the record is built.
			set { this._varPortion = value; }
		}
		//Blockquote - Submember Definitions
		#endregion
	} // End of Class MapJurTransString
} // End of Namespace QuaveVik.Zalvero.Common.Objects
