using System;

namespace QuaveVik.Zalvero.Common.Objects
{


	/// <summary>
	/// Description: Record string/class for MGFieldLayout.  Contains methods and
	/// properties that correspond to the fields of the MapGen.MGFIELDLAY I/O-able
	/// structure.
	/// </summary>
	/// 
	/// <Summary>
	/// Use this class to split the moduleRcvBuffer into record submember fields
	/// </Summary>
	[Serializable]
	public class MapFieldLayoutString: IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Each instance holds one fixed-width record of 26 fields, 298 characters in all, with no
		/// variable portion.
		/// </summary>
		bool _disposed = false;
		
		/// <summary>
		/// Must equal the sum of the field lengths: fifteen 16-character fields make 240, then
		/// 1+2+2+1+1+1 make 248, then 16+1+16+1+16 make 298. GetRecord pads a shorter build to this
		/// but does not cut a longer one.
		/// </summary>
		private short	_fixedRecordLength	= 298;
		/// <summary>
		/// Must match the number of cases in every switch below, because the buffer loops run from
		/// 0 to 25 off this count.
		/// </summary>
		private int		_fieldCount			= 26;
		private bool	_autoTrimFields		= false;
		private string	_recordToSplit		= null;
		private short	_nextStartField		= 0;
		private string	_recordToBuild		= null;

		private string	_streetPrefix		= string.Empty;
		private string	_streetName			= string.Empty;
		private string	_streetSuf			= string.Empty;
		private string	_startNumLeft		= string.Empty;
		private string	_startNumRight		= string.Empty;
		private string	_endNumLeft			= string.Empty;
		private string	_endNumRight		= string.Empty;
		private string	_townCode			= string.Empty;
		private string	_latituteFrom		= string.Empty;
		private string _longitudeFrom		= string.Empty;
		private string _latituteTo			= string.Empty;
		private string _longitudeTo			= string.Empty;
		private string	_zipCodeFrom		= string.Empty;
		private string	_zipCodeTo			= string.Empty;
		private string	_defaultLabel		= string.Empty;
		private string	_layerType			= string.Empty;
		private string	_layerFormat		= string.Empty;
		private string	_layerSearchPriority= string.Empty;
		private string	_layerSearchType	= string.Empty;
		private string	_renderLayerYN		= string.Empty;
		private string	_usePrefixSuffixYN	= string.Empty;
		private string	_prefixDir			= string.Empty;
		private string	_preFixPosition		= string.Empty;
		private string	_suffixDir			= string.Empty;
		private string	_suffixPosition		= string.Empty;
		private string	_unitNum			= string.Empty;

		#region Constructor and Destructor Functions
		/// <summary>
		/// ZALVERO Common Message Type Constructor.
		/// </summary>
		public MapFieldLayoutString()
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
				// The flag must be set before the buffer is re-applied, since the setters read it
				// during the split.
				this._autoTrimFields = value;
				// Re-applying splits the 298-character record again under the new flag, so all 26
				// stored values switch between trimmed and padded at once.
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

				// None of the 26 names is "VarPortion", so every field takes the padded branch.
				for(short i = 0; i < this.tFieldCount; ++i)
				{	// "VarPortion" is a safety, it shouldn't ever occur, because it is fixed length by default
					if(this.tFieldName(i) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if(this.tFieldName(i) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(i), -1);
				}

				// Every value is at most its width and padded to it, so the build is exactly 298
				// characters. The padding in GetRecord only matters if that ever falls short.
				return this.GetRecord(this.tFixedRecLen);				
			}
			set
			{
				// The split walks the fields in order using tFieldLength alone. For example, a
				// 20-character record fills StreetPrefix from the first 16 characters. StreetName
				// cannot take 16 more, so it and the 24 fields after it are left empty. A null
				// record leaves all 26 fields empty.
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
					return "StreetPrefix";
				case 1: 
					return "StreetName";
				case 2: 
					return "StreetSuf";
				case 3: 
					return "StartNumLeft";
				case 4: 
					return "StartNumRight";
				case 5: 
					return "EndNumLeft";
				case 6: 
					return "EndNumRight";
				case 7: 
					return "TownCode";
				case 8: 
					return "LatituteFrom";
				case 9: 
					return "LongitudeFrom";
				case 10: 
					return "LatituteTo";
				case 11: 
					return "LongitudeTo";
				case 12: 
					return "ZipCodeFrom";
				case 13: 
					return "ZipCodeTo";
				case 14: 
					return "DefaultLabel";
				case 15: 
					return "LayerType";
				case 16: 
					return "LayerFormat";
				case 17: 
					return "LayerSearchPriority";
				case 18: 
					return "LayerSearchType";
				case 19: 
					return "RenderLayerYN";
				case 20: 
					return "UsePrefixSuffixYN";
				case 21: 
					return "PrefixDir";
				case 22: 
					return "PreFixPosition";
				case 23: 
					return "SuffixDir";
				case 24: 
					return "SuffixPosition";
				case 25: 
					return "UnitNum";
				default:
					return string.Empty;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's number (0 based) based on its name
		/// </Summary>
		public short tFieldByName(string fieldName)
		{
			// Names are matched exactly and case-sensitively, including spellings such as
			// LatituteFrom and PreFixPosition. Anything else returns -1, which callers must check
			// before using the result as a field number.
			switch(fieldName)
			{
				case "StreetPrefix": 
					return 0;
				case "StreetName": 
					return 1;
				case "StreetSuf": 
					return 2;
				case "StartNumLeft": 
					return 3;
				case "StartNumRight": 
					return 4;
				case "EndNumLeft": 
					return 5;
				case "EndNumRight": 
					return 6;
				case "TownCode": 
					return 7;
				case "LatituteFrom": 
					return 8;
				case "LongitudeFrom": 
					return 9;
				case "LatituteTo": 
					return 10;
				case "LongitudeTo": 
					return 11;
				case "ZipCodeFrom": 
					return 12;
				case "ZipCodeTo": 
					return 13;
				case "DefaultLabel": 
					return 14;
				case "LayerType": 
					return 15;
				case "LayerFormat": 
					return 16;
				case "LayerSearchPriority": 
					return 17;
				case "LayerSearchType": 
					return 18;
				case "RenderLayerYN": 
					return 19;
				case "UsePrefixSuffixYN": 
					return 20;
				case "PrefixDir": 
					return 21;
				case "PreFixPosition": 
					return 22;
				case "SuffixDir": 
					return 23;
				case "SuffixPosition": 
					return 24;
				case "UnitNum": 
					return 25;
				default:
					return -1;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's start postion (0 based)
		/// </Summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous length. For example, PrefixDir
			// starts at 248 = 247 + 1, and UnitNum starts at 282 = 281 + 1 and ends at 298.
			// tRecBuffer does not read this table, so it must be kept in step by hand. Numbers
			// outside the table return 0, the same as field 0.
			switch(fieldNumber)
			{
				case 0: 
					return 0;
				case 1: 
					return 16;
				case 2: 
					return 32;
				case 3: 
					return 48;
				case 4: 
					return 64;
				case 5: 
					return 80;
				case 6: 
					return 96;
				case 7: 
					return 112;
				case 8: 
					return 128;
				case 9: 
					return 144;
				case 10: 
					return 160;
				case 11: 
					return 176;
				case 12: 
					return 192;
				case 13: 
					return 208;
				case 14: 
					return 224;
				case 15: 
					return 240;
				case 16: 
					return 241;
				case 17: 
					return 243;
				case 18: 
					return 245;
				case 19: 
					return 246;
				case 20: 
					return 247;
				case 21: 
					return 248;
				case 22: 
					return 264;
				case 23: 
					return 265;
				case 24: 
					return 281;
				case 25: 
					return 282;
				default:
					return 0;
			}
		}
		/// <Summary>
		/// Performance Interface to return a field's length
		/// </Summary>
		public short tFieldLength(short fieldNumber)
		{
			// These widths drive both splitting and building. Changing one shifts every later
			// field, and the start table and the 298 must change with it. Numbers outside the
			// table return 0, which GetField would treat as "rest of the record".
			switch(fieldNumber)
			{
				case 0: 
					return 16;
				case 1: 
					return 16;
				case 2: 
					return 16;
				case 3: 
					return 16;
				case 4: 
					return 16;
				case 5: 
					return 16;
				case 6: 
					return 16;
				case 7: 
					return 16;
				case 8: 
					return 16;
				case 9: 
					return 16;
				case 10: 
					return 16;
				case 11: 
					return 16;
				case 12: 
					return 16;
				case 13: 
					return 16;
				case 14: 
					return 16;
				// Fields 15 to 20 are 1 or 2 characters wide and together fill positions 240 to
				// 247, 8 characters.
				case 15: 
					return 1;
				case 16: 
					return 2;
				case 17: 
					return 2;
				case 18: 
					return 1;
				case 19: 
					return 1;
				case 20: 
					return 1;
				case 21: 
					return 16;
				case 22: 
					return 1;
				case 23: 
					return 16;
				case 24: 
					return 1;
				case 25: 
					return 16;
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
					return this.StreetPrefix;
				case 1: 
					return this.StreetName;
				case 2: 
					return this.StreetSuf;
				case 3: 
					return this.StartNumLeft;
				case 4: 
					return this.StartNumRight;
				case 5: 
					return this.EndNumLeft;
				case 6: 
					return this.EndNumRight;
				case 7: 
					return this.TownCode;
				case 8: 
					return this.LatituteFrom;
				case 9: 
					return this.LongitudeFrom;
				case 10: 
					return this.LatituteTo;
				case 11: 
					return this.LongitudeTo;
				case 12: 
					return this.ZipCodeFrom;
				case 13: 
					return this.ZipCodeTo;
				case 14: 
					return this.DefaultLabel;
				case 15: 
					return this.LayerType;
				case 16: 
					return this.LayerFormat;
				case 17: 
					return this.LayerSearchPriority;
				case 18: 
					return this.LayerSearchType;
				case 19: 
					return this.RenderLayerYN;
				case 20: 
					return this.UsePrefixSuffixYN;
				case 21: 
					return this.PrefixDir;
				case 22: 
					return this.PreFixPosition;
				case 23: 
					return this.SuffixDir;
				case 24: 
					return this.SuffixPosition;
				case 25: 
					return this.UnitNum;
				default:
					return string.Empty;
			}
		}
		/// <Summary>
		/// Performance Interface to set field's value
		/// </Summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Each case goes through the property setter, so the value is cut, padded or trimmed
			// to that field's width. Numbers outside 0 to 25 are ignored without error.
			switch(fieldNumber)
			{
				case 0: 
					this.StreetPrefix = fieldValue;
					break;
				case 1: 
					this.StreetName = fieldValue;
					break;
				case 2: 
					this.StreetSuf = fieldValue;
					break;
				case 3: 
					this.StartNumLeft = fieldValue;
					break;
				case 4: 
					this.StartNumRight = fieldValue;
					break;
				case 5: 
					this.EndNumLeft = fieldValue;
					break;
				case 6: 
					this.EndNumRight = fieldValue;
					break;
				case 7: 
					this.TownCode = fieldValue;
					break;
				case 8: 
					this.LatituteFrom = fieldValue;
					break;
				case 9: 
					this.LongitudeFrom = fieldValue;
					break;
				case 10: 
					this.LatituteTo = fieldValue;
					break;
				case 11: 
					this.LongitudeTo = fieldValue;
					break;
				case 12: 
					this.ZipCodeFrom = fieldValue;
					break;
				case 13: 
					this.ZipCodeTo = fieldValue;
					break;
				case 14: 
					this.DefaultLabel = fieldValue;
					break;
				case 15: 
					this.LayerType = fieldValue;
					break;
				case 16: 
					this.LayerFormat = fieldValue;
					break;
				case 17: 
					this.LayerSearchPriority = fieldValue;
					break;
				case 18: 
					this.LayerSearchType = fieldValue;
					break;
				case 19: 
					this.RenderLayerYN = fieldValue;
					break;
				case 20: 
					this.UsePrefixSuffixYN = fieldValue;
					break;
				case 21: 
					this.PrefixDir = fieldValue;
					break;
				case 22: 
					this.PreFixPosition = fieldValue;
					break;
				case 23: 
					this.SuffixDir = fieldValue;
					break;
				case 24: 
					this.SuffixPosition = fieldValue;
					break;
				case 25: 
					this.UnitNum = fieldValue;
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
			// Clearing sets each field to its width in spaces when padding, for example 16 spaces
			// for StreetName, or to "" when trimming. The built record is 298 spaces either way.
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
				// A null source, a source of another type, or any failure while reading leaves
				// this record cleared rather than unchanged.
				if(sourceRecObj != null)
				{
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{						
						// The source's tRecBuffer comes back in its padded 298-character form and
						// is split into this record's fields under this record's own
						// AutoTrimFields.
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
			// tRecBuffer always passes -1, so each field must arrive already padded to its width.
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
			// is used up.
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
						// A complete record moves the position from 283 to 299 after UnitNum,
						// which passes the end of 298 and marks the record used up.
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
				// Marking the record used up makes every later field empty as well, so nothing
				// after a short record is read from a shifted offset.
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
			// A build longer than 298 is returned uncut. The Substring after PadRight leaves the
			// padded length as it is.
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
		/// Corresponds to the "StreetPrefix" field
		/// </summary>
		public string StreetPrefix
		{
			get { return this._streetPrefix; }
			set 
			{ 
				// A value longer than 16 is cut to its first 16 characters without trimming.
				// Shorter values are trimmed or padded to 16 according to AutoTrimFields. A null
				// value throws on value.Length.
				if(value.Length > 16)
					this._streetPrefix = value.Substring(0, 16);
				else
					this._streetPrefix = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "StreetName" field
		/// </summary>
		public string StreetName
		{
			get { return this._streetName; }
			set 
			{ 
				if(value.Length > 16)
					this._streetName = value.Substring(0, 16);
				else
					this._streetName = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "StreetSuf" field
		/// </summary>
		public string StreetSuf
		{
			get { return this._streetSuf; }
			set 
			{ 
				if(value.Length > 16)
					this._streetSuf = value.Substring(0, 16);
				else
					this._streetSuf = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "StartNumLeft" field
		/// </summary>
		public string StartNumLeft
		{
			get { return this._startNumLeft; }
			set 
			{ 
				if(value.Length > 16)
					this._startNumLeft = value.Substring(0, 16);
				else
					this._startNumLeft = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "StartNumRight" field
		/// </summary>
		public string StartNumRight
		{
			get { return this._startNumRight; }
			set 
			{ 
				if(value.Length > 16)
					this._startNumRight = value.Substring(0, 16);
				else
					this._startNumRight = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "EndNumLeft" field
		/// </summary>
		public string EndNumLeft
		{
			get { return this._endNumLeft; }
			set 
			{ 
				if(value.Length > 16)
					this._endNumLeft = value.Substring(0, 16);
				else
					this._endNumLeft = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "EndNumRight" field
		/// </summary>
		public string EndNumRight
		{
			get { return this._endNumRight; }
			set 
			{ 
				if(value.Length > 16)
					this._endNumRight = value.Substring(0, 16);
				else
					this._endNumRight = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "TownCode" field
		/// </summary>
		public string TownCode
		{
			get { return this._townCode; }
			set 
			{ 
				if(value.Length > 16)
					this._townCode = value.Substring(0, 16);
				else
					this._townCode = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "LatituteFrom" field
		/// </summary>
		public string LatituteFrom
		{
			get { return this._latituteFrom; }
			set 
			{ 
				if(value.Length > 16)
					this._latituteFrom = value.Substring(0, 16);
				else
					this._latituteFrom = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "LongitudeFrom" field
		/// </summary>
		public string LongitudeFrom
		{
			get { return this._longitudeFrom; }
			set 
			{ 
				if(value.Length > 16)
					this._longitudeFrom = value.Substring(0, 16);
				else
					this._longitudeFrom = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "LatituteTo" field
		/// </summary>
		public string LatituteTo
		{
			get { return this._latituteTo; }
			set 
			{ 
				if(value.Length > 16)
					this._latituteTo = value.Substring(0, 16);
				else
					this._latituteTo = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "LongitudeTo" field
		/// </summary>
		public string LongitudeTo
		{
			get { return this._longitudeTo; }
			set 
			{ 
				if(value.Length > 16)
					this._longitudeTo = value.Substring(0, 16);
				else
					this._longitudeTo = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "ZipCodeFrom" field
		/// </summary>
		public string ZipCodeFrom
		{
			get { return this._zipCodeFrom; }
			set 
			{ 
				if(value.Length > 16)
					this._zipCodeFrom = value.Substring(0, 16);
				else
					this._zipCodeFrom = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "ZipCodeTo" field
		/// </summary>
		public string ZipCodeTo
		{
			get { return this._zipCodeTo; }
			set 
			{ 
				if(value.Length > 16)
					this._zipCodeTo = value.Substring(0, 16);
				else
					this._zipCodeTo = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "DefaultLabel" field
		/// </summary>
		public string DefaultLabel
		{
			get { return this._defaultLabel; }
			set 
			{ 
				if(value.Length > 16)
					this._defaultLabel = value.Substring(0, 16);
				else
					this._defaultLabel = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "LayerType" field
		/// </summary>
		public string LayerType
		{
			get { return this._layerType; }
			set 
			{ 
				// LayerType is one character wide. "XY" is stored as "X", and "" as " " unless
				// trimming is on.
				if(value.Length > 1)
					this._layerType = value.Substring(0, 1);
				else
					this._layerType = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "LayerFormat" field
		/// </summary>
		public string LayerFormat
		{
			get { return this._layerFormat; }
			set 
			{ 
				// LayerFormat and LayerSearchPriority are the only 2-character fields. "ABC" is
				// stored as "AB", and "A" as "A " unless trimming is on.
				if(value.Length > 2)
					this._layerFormat = value.Substring(0, 2);
				else
					this._layerFormat = this.GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Corresponds to the "LayerSearchPriority" field
		/// </summary>
		public string LayerSearchPriority
		{
			get { return this._layerSearchPriority; }
			set 
			{ 
				if(value.Length > 2)
					this._layerSearchPriority = value.Substring(0, 2);
				else
					this._layerSearchPriority = this.GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Corresponds to the "LayerSearchType" field
		/// </summary>
		public string LayerSearchType
		{
			get { return this._layerSearchType; }
			set 
			{ 
				if(value.Length > 1)
					this._layerSearchType = value.Substring(0, 1);
				else
					this._layerSearchType = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "RenderLayerYN" field
		/// </summary>
		public string RenderLayerYN
		{
			get { return this._renderLayerYN; }
			set 
			{ 
				if(value.Length > 1)
					this._renderLayerYN = value.Substring(0, 1);
				else
					this._renderLayerYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "UsePrefixSuffixYN" field
		/// </summary>
		public string UsePrefixSuffixYN
		{
			get { return this._usePrefixSuffixYN; }
			set 
			{ 
				if(value.Length > 1)
					this._usePrefixSuffixYN = value.Substring(0, 1);
				else
					this._usePrefixSuffixYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "PrefixDir" field
		/// </summary>
		public string PrefixDir
		{
			get { return this._prefixDir; }
			set 
			{ 
				if(value.Length > 16)
					this._prefixDir = value.Substring(0, 16);
				else
					this._prefixDir = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "PreFixPosition" field
		/// </summary>
		public string PreFixPosition
		{
			get { return this._preFixPosition; }
			set 
			{ 
				if(value.Length > 1)
					this._preFixPosition = value.Substring(0, 1);
				else
					this._preFixPosition = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "SuffixDir" field
		/// </summary>
		public string SuffixDir
		{
			get { return this._suffixDir; }
			set 
			{ 
				if(value.Length > 16)
					this._suffixDir = value.Substring(0, 16);
				else
					this._suffixDir = this.GetAutoTrimmedField(value, 16);
			}
		}
		/// <summary>
		/// Corresponds to the "SuffixPosition" field
		/// </summary>
		public string SuffixPosition
		{
			get { return this._suffixPosition; }
			set 
			{ 
				if(value.Length > 1)
					this._suffixPosition = value.Substring(0, 1);
				else
					this._suffixPosition = this.GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Corresponds to the "UnitNum" field
		/// </summary>
		public string UnitNum
		{
			get { return this._unitNum; }
			set 
			{ 
				if(value.Length > 16)
					this._unitNum = value.Substring(0, 16);
				else
					this._unitNum = this.GetAutoTrimmedField(value, 16);
			}
		}
		//Blockquote - Submember Definitions
		#endregion
	} // End of Class MapFieldLayoutString
} // End of Namespace QuaveVik.Zalvero.Common.Objects
