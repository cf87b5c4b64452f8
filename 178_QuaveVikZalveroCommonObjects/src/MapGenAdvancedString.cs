using System;

namespace QuaveVik.Zalvero.Common.Objects
{


	/// <summary>
	/// Description: Record string/class for MGAdvanced.  Contains methods and
	/// properties that correspond to the fields of the MapGen.MGADVANCED I/O-able
	/// structure.
	/// </summary>
	/// 
	/// <Summary>
	/// Use this class to split the moduleRcvBuffer into record submember fields
	/// </Summary>
	[Serializable]
	public class MapGenAdvancedString: IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Each instance holds one fixed-width record of four one-character fields. The flag below
		/// only records that Dispose ran.
		/// </summary>
		bool _disposed = false;
		
		/// <summary>
		/// Must equal the sum of the field lengths, 1+1+1+1 = 4. GetRecord pads a shorter build up
		/// to this length but never cuts a longer one.
		/// </summary>
		private short	_fixedRecordLength	= 4;
		private int	_fieldCount				= 4;
		private bool	_autoTrimFields		= false;
		private string	_recordToSplit		= null;
		private short	_nextStartField		= 0;
		private string	_recordToBuild		= null;

		private string _useLabelSettingYN	= string.Empty;
		private string _useSearchRadiusYN	= string.Empty;
		private string _useMapExtentYN		= string.Empty;
		private string _useCallFontYN		= string.Empty;

		#region Constructor and Destructor Functions
		/// <summary>
		/// ZALVERO Common Message Type Constructor.
		/// </summary>
		public MapGenAdvancedString()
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
		/// <summary>
		/// Only flips the flag. The class holds nothing else to release, and a second call does
		/// nothing.
		/// </summary>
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
				// The flag must be stored before the buffer is re-applied, because the field
				// setters read it while the record is split again.
				this._autoTrimFields = value;
				// The getter builds the record from the current values, padded as usual, and the
				// setter splits it back. Each stored value then becomes trimmed or padded under
				// the new flag, so a blank " " field becomes "" when trimming turns on.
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
				
				// Every field is padded to its width before it is appended. Values are already cut
				// to one character, so the built record is always exactly 4 characters, whatever
				// AutoTrimFields says.
				this.PrepAddToRecord();

				for(short i = 0; i < this.tFieldCount; ++i)
				{	// "VarPortion" is a safety, it shouldn't ever occur, because it is fixed length by default
					if(this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if(this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), -1);
				}

				return this.GetRecord(this.tFixedRecLen);				
			}
			set
			{
				// A record shorter than 4 characters stops the split at the first field it cannot
				// fill. For example, "YN" gives "Y" and "N", and the last two fields get empty
				// values, stored as " " unless trimming is on. A null record clears every field
				// the same way.
				this.PrepGetField(value);

				for(short i = 0; i < this.tFieldCount; ++i)
				{	// "VarPortion" is a safety, it shouldn't ever occur, because it is fixed length by default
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
					return "UseLabelSettingYN";
				case 1: 
					return "UseSearchRadiusYN";
				case 2: 
					return "UseMapExtentYN";
				case 3: 
					return "UseCallFontYN";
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
				case "UseLabelSettingYN": 
					return 0;
				case "UseSearchRadiusYN": 
					return 1;
				case "UseMapExtentYN": 
					return 2;
				case "UseCallFontYN": 
					return 3;
				default:
					return -1;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's start postion (0 based)
		/// </Summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// tRecBuffer never reads these start positions. A change to a length must be copied
			// here and into _fixedRecordLength by hand. Numbers outside the table return 0, the
			// same as field 0.
			switch(fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					return 1;
				case 2: 
					return 2;
				case 3: 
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
			// A zero length, as returned for numbers outside the table, would make GetField take
			// the rest of the record.
			switch(fieldNumber)
			{
				case 0: 
					return 1;
				case 1: 
					return 1;
				case 2: 
					return 1;
				case 3: 
					return 1;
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
					return this.UseLabelSettingYN;
				case 1: 
					return this.UseSearchRadiusYN;
				case 2: 
					return this.UseMapExtentYN;
				case 3: 
					return this.UseCallFontYN;
				default:
					return string.Empty;
			}
		}
		/// <Summary>
		/// Performance Interface to set field's value
		/// </Summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Numbers outside 0 to 3 are ignored without error.
			switch(fieldNumber)
			{
				case 0: 
					this.UseLabelSettingYN = fieldValue;
					break;
				case 1: 
					this.UseSearchRadiusYN = fieldValue;
					break;
				case 2: 
					this.UseMapExtentYN = fieldValue;
					break;
				case 3: 
					this.UseCallFontYN = fieldValue;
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
			// Clearing goes through the property setters, so each field ends as " " when padding
			// and "" when trimming.
			for(short i = 0; i < this.tFieldCount; ++i)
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
				// A null source, a source of another type, or any failure while reading its buffer
				// all leave this record cleared rather than unchanged.
				if(sourceRecObj != null)
				{
					if(sourceRecObj.GetType().Name == this.GetType().Name)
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
			// tRecBuffer always passes -1, so fields are appended exactly as given and must arrive
			// already padded.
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
			// While _nextStartField holds a position it is 1-based. Zero or below means the record
			// is used up, and every later GetField returns empty.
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
						// Substring throws when fewer than fieldLength characters remain, so a
						// partly present field is dropped whole rather than kept in part.
						temp = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Passing the end is the normal finish of a complete record: the fourth
						// field moves the position from 4 to 5.
						if(this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else
					{	// fieldLength is equal to or less than zero ... get the remainder of the string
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
		/// Corresponds to the "UseLabelSettingYN" field
		/// </summary>
		public string UseLabelSettingYN
		{
			get { return this._useLabelSettingYN; }
			set 
			{ 
				// A longer value is cut to its first character without trimming, even with
				// AutoTrimFields on. Only values of one character or less are trimmed or padded. A
				// null value throws on value.Length.
				if(value.Length > 1)
					this._useLabelSettingYN = value.Substring(0, 1);
				else
					this._useLabelSettingYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "UseSearchRadiusYN" field
		/// </summary>
		public string UseSearchRadiusYN
		{
			get { return this._useSearchRadiusYN; }
			set 
			{ 
				if(value.Length > 1)
					this._useSearchRadiusYN = value.Substring(0, 1);
				else
					this._useSearchRadiusYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "UseMapExtentYN" field
		/// </summary>
		public string UseMapExtentYN
		{
			get { return this._useMapExtentYN; }
			set 
			{ 
				if(value.Length > 1)
					this._useMapExtentYN = value.Substring(0, 1);
				else
					this._useMapExtentYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "UseCallFontYN" field
		/// </summary>
		public string UseCallFontYN
		{
			get { return this._useCallFontYN; }
			set 
			{ 
				if(value.Length > 1)
					this._useCallFontYN = value.Substring(0, 1);
				else
					this._useCallFontYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		//Blockquote - Submember Definitions
		#endregion
	} // End of Class MapGenAdvancedString
} // End of Namespace QuaveVik.Zalvero.Common.Objects
