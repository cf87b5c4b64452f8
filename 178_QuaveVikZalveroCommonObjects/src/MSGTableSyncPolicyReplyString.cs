using System;
namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// Record layout: system code at 0 (3 chars), file name at 3 (8), update-finished flag at 11 (1),
/// then VarPortion from 12 to the end.
/// </summary>
[Serializable()]
public class MSGTableSyncPolicyReplyString : IDisposable, IZalveroCommonObject
	{
	private bool _disposed;
	private bool _autoTrimFields = false;
	/// <summary>
	/// Sum of the fixed widths, 3 + 8 + 1; a built record is never shorter than this.
	/// </summary>
	private short _fixedRecordLength = 12;
	private int _fieldCount = 4;
	private string _recordToSplit;
    /// <summary>
    /// One-based read position into _recordToSplit; -1 means no more fields can be read, so every
    /// later field comes back empty.
    /// </summary>
    private short _nextStartField;
    private string _recordToBuild;
    private string _trPForSystem = string.Empty;
    private string _trPFileName = string.Empty;
    private string _trPUpdateFindished = string.Empty;
    private string _varPortion = string.Empty;
		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{
				_autoTrimFields = value;
                // Builds the record and parses it again, so every stored field is padded, or
                // trimmed, under the new setting.
                tRecBuffer = tRecBuffer; // Ensures that all fields comply with the new setting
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
				this.PrepAddToRecord();
				for(short tIndex= 0; tIndex <= tFieldCount - 1; tIndex++)
				{
					if (this.tFieldName(tIndex) != "VarPortion")
					{
						// Fixed fields are padded back to their widths here, so trimmed values
						// still land at their start positions.
						AddToRecord(this.tGetFieldValue(tIndex).PadRight(this.tFieldLength(tIndex)), -(1));
					}
					else if (this.tFieldName(tIndex) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(tIndex), -(1));
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// A record too short for a field gives that field and all later ones as empty, and
				// each setter then pads them. "ABCFILE" gives system "ABC", and the rest come out
				// blank.
				this.PrepGetField(value);
				for(short tIndex= 0; tIndex <= tFieldCount - 1; tIndex++)
				{
					if (this.tFieldName(tIndex) != "VarPortion")
					{
						this.tSetFieldValue(tIndex, this.GetField(this.tFieldLength(tIndex)));
					}
					else if (this.tFieldName(tIndex) == "VarPortion")
					{
						this.tSetFieldValue(tIndex, this.GetField(-(1)));
					}
				}
			}
		}
		public string trPForSystem
		{
			get
			{
				return _trPForSystem;
			}
			set
			{
				// A value longer than the width is cut and never trimmed, even with AutoTrimFields
				// on. "AB  " is stored as "AB ".
				if (value.Length > 3)
					_trPForSystem = value.Substring(0, 3);
				else
                    _trPForSystem = GetAutoTrimmedField(value, 3);
			}
		}
		public string trPFileName
		{
			get
			{
				return _trPFileName;
			}
			set
			{
				if (value.Length > 8)
					_trPFileName = value.Substring(0, 8);
				else
                    _trPFileName = GetAutoTrimmedField(value, 8);
			}
		}
		public string trPUpdateFindished
		{
			get
			{
				return _trPUpdateFindished;
			}
			set
			{
				if (value.Length > 1)
					_trPUpdateFindished = value.Substring(0, 1);
				else
                    _trPUpdateFindished = GetAutoTrimmedField(value, 1);
			}
		}
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored as given, with no padding, trimming or length limit.
				_varPortion = value;
			}
		}
	
	
		// Class constructor
        public MSGTableSyncPolicyReplyString()
		{
		}
	
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) below.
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
		public string tFieldName(short fieldNumber)
		{
			string tFieldName;
			switch(fieldNumber)
			{
				case 0:
					tFieldName = "trPForSystem";
					break;
				case 1:
					tFieldName = "trPFileName";
					break;
				case 2:
					tFieldName = "trPUpdateFindished";
					break;
				case 3:
					tFieldName = "VarPortion";
					break;
				default:
					tFieldName = string.Empty;
					break;
			}
			return tFieldName;
		}
	
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "trPForSystem":
					return 0;
				case "trPFileName":
					return 1;
				case "trPUpdateFindished":
					return 2;
				case "VarPortion":
					return 3;
				default:
					//The referenced field does not appear in this object.
					return -1;
			}
		}
	
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 11;
				case 3:
					return 12;
				default:
					return 0;
			}
		}
	
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 8;
				case 2:
					return 1;
				case 3:
					// 12 fixed characters plus 16372 make 16384. Neither the getter nor the setter
					// of VarPortion enforces this length.
					return 16372;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.trPForSystem;
				case 1:
					return this.trPFileName;
				case 2:
					return this.trPUpdateFindished;
				case 3:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
	
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.trPForSystem = fieldValue;
					break;
				case 1:
					this.trPFileName = fieldValue;
					break;
				case 2:
					this.trPUpdateFindished = fieldValue;
					break;
				case 3:
					this.VarPortion = fieldValue;
					break;
			}
		}
	
		public void tClearRec()
		{
			for(short tFieldNumber= 0; tFieldNumber <= tFieldCount; tFieldNumber++)
			{
			tSetFieldValue(tFieldNumber, string.Empty);
			}	
		}
		public void tClone(object sourceRecObj)
		{
			try
			{
			if (sourceRecObj != null)
			{
			// Only the type names are compared. A same-named type from another namespace makes
			// GetValue throw, and the catch leaves an empty record.
			if (sourceRecObj.GetType().Name == this.GetType().Name)
			{
			this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		/// Only reached with values no longer than fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord; // Do not add code to this function. This function is a helper function for the class' Property set accessor functions. 
            _nextStartField = 1;
		}
		
		private string GetField(Int16 fieldLength)
		{
			//Returns a string containing a portion of the entire record
			string theField = string.Empty;
			try 
			{
				// _nextStartField comparison to zero -  Protect from reading out of bounds if number of fields HAS been exceeded.
				if (_nextStartField > 0)
				{
					// This means there is a specific field length, just use it.
					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain, or when the record
						// is null. The catch turns that into an empty field.
						theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
                        // _nextStartField larger than record length - Check to avoid out of bounds exception on Substring call.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; /* There are no more fields to take from the record */  
                        } 
					}
					// No specific field length was given. This means the rest of
					// the record is to be read into this field.
					else
					{
						theField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1; /* There are no more fields to take from the record */
					}
				}
			}
			catch // continue with an empty string
			{
				_nextStartField = -1; /* There are no more fields to take from the record */
				return string.Empty;
			}
			return theField;
		}
		
		private string GetRecord(Int16 smallestLength)
		{
			string theField = string.Empty;
            // Records longer than smallestLength are returned whole, VarPortion included.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    theField = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                    theField = _recordToBuild;
            }
            else
            {
                theField = _recordToBuild;
            }
			return theField;
		}
    }
}
