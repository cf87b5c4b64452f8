using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	#region MSGErrorString
	/// <summary>
	/// Fixed-width record: a 30-character tmeTitle, then VarPortion, which takes everything after
	/// position 30 and is never cut to a length.
	/// </summary>
	[Serializable()]
	public class MSGErrorString : IDisposable, IZalveroCommonObject
	{
		#region IDisposable implementation
		private bool _disposed;
 		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
 		

 		// When set, field values are trimmed instead of right-padded
		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set 
			{ 
				// Set the flag before the round trip below, because reassigning tRecBuffer re-runs
				// each field setter, and those setters read the flag to decide whether to trim or
				// pad.
				_autoTrimFields = value;
				// Assign tRecBuffer in order 
				// to enforce autotrimming
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if(!this._disposed) 
			{ 
				this._disposed = true;
			}
		}
		#endregion IDisposable implementation
		
		/// <summary>
		/// 30 is the sum of the fixed field lengths. It is also the shortest buffer the getter
		/// returns. 30 plus the listed VarPortion length of 16354 gives 16384.
		/// </summary>
		private short   _fixedRecordLength = 30;
		private int     _fieldCount = 2;

		// Record fields
		private string _tmeTitle = string.Empty;
		private string _varPortion = string.Empty;

		// Public constructor
		public MSGErrorString()
		{
		}
		
		#region Public methods
		// Returns field names for this record by ordinal position
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber) 
			{
				case 0:
					return "tmeTitle" ;
				case 1:
					return "VarPortion" ;
				default: 
					return string.Empty;
			}			

		}

		// Returns ordinal position by field name for this record
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) 
			{
				case "tmeTitle":
					return 0 ;
				case "VarPortion":
					return 1 ;
				default: 
					return -1;
			}
		}

		// Returns starting position of a field by ordinal position
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber) 
			{
				case 0:
					return 0 ;
				case 1:
					return 30 ;
				default: 
					return 0;
			}			

		}

		// Returns length of a field by ordinal position
		public  short tFieldLength(short fieldNumber)
		{

			switch(fieldNumber) 
			{
				case 0:
					return 30 ;
				case 1:
					return 16354 ;
				default: 
					return 0;
			}			

		}

		// Returns a field's value
		// Calls corresponding property using field name 
		// as property name
		public string tGetFieldValue(short fieldNumber)
		{

			switch(fieldNumber) 
			{
				case 0:
					return this.tmeTitle ;
				case 1:
					return this.VarPortion ;
				default: 
					return string.Empty;
			}			

		}

		// Sets a field's value
		// Calls corresponding property using field name 
		// as property name
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber) 
			{
				case 0:
					this.tmeTitle= fieldValue;
					break;
				case 1:
					this.VarPortion= fieldValue;
					break;
			}			

		}

		/// <summary>
		/// Empty strings go through the property setters, so fixed fields become spaces of their
		/// full length unless AutoTrimFields is set.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= this.tFieldCount ; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies by round-tripping the source's whole buffer. Types are matched by Name only. A
		/// null source, a different type or any exception assigns an empty buffer instead, which
		/// empties every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try 
			{
				if (sourceRecObj != null)
				{
					Type objType = sourceRecObj.GetType();

					if (objType.Name == (this.GetType()).Name)
					{
						this.tRecBuffer = (string)(this.GetType()).GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		#endregion Public methods

		#region Public properties

		public int tFieldCount
		{
			get  { return this._fieldCount ;}
		}
		public short tFixedRecLen
		{
			get {return this._fixedRecordLength;}
		}
		public string tRecBuffer
		{
			get
			{
				// tRecBuffer always contains the entire record
				string tempRecord = string.Empty;
				
				// Reset _recordToBuild to zero length string
				this.PrepAddToRecord();
				
				for(short i=0; i <= (this.tFieldCount - 1) ; i++)
				{
					if(this.tFieldName(i) != "VarPortion") 
					{
						// Make sure there is room for padding
						this.AddToRecord(this.tGetFieldValue(i).PadRight(
							this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i) == "VarPortion") 
					{
						// Do not allow truncation of Variable Portion field
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
                this.PrepGetField(value);
				// Fields are cut in ordinal order with a 1-based cursor, and start positions are
				// not read. A 30-character input fills tmeTitle and leaves VarPortion empty, while
				// 35 characters give VarPortion the last 5. A null input lands in GetField's catch
				// and empties every field.
				for(short i=0;i <= (this.tFieldCount - 1) ; i++)
				{
					if(this.tFieldName(i) != "VarPortion") 
					{
						// Do not allow overflow of field length
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if(this.tFieldName(i) == "VarPortion") 
					{
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}		
		public string tmeTitle 
		{
			get {	return this._tmeTitle;}
			set {

				// A value over 30 characters keeps its first 30 and is not trimmed, even with
				// AutoTrimFields set. A null value throws here.
				if(value.Length> 30)
				{
					this._tmeTitle = value.Substring(0,30);
				}
				else
				{
					this._tmeTitle = this.GetAutoTrimmedField(value, 30);
				}

			}
		}
		/// <summary>
		/// Full record before Error String StateSplit
		/// </summary>
		public string VarPortion 
		{
			get {	return this._varPortion;}
			set {	this._varPortion= value;}
		}
		#endregion Public properties

		#region Private methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();  
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		// Private methods used for get/set tRecBuffer
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		// Private methods used for set tRecBuffer
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			
			try
			{
				// Do not extract if string is fully extracted
				if(this._nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// If the record ends inside this field, Substring throws. The catch then
						// returns empty for this field and every later one, so a partial field is
						// dropped rather than returned short.
						tempField = this._recordToSplit.Substring(this._nextStartField - 1 ,fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Mark the record as fully extracted
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
					}
					else
					{
						// Extract the rest of the record
						tempField = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
				else
				{
					tempField = string.Empty;
				}
			}
			catch
			{
				// Error comes from the Substring function
				// when it tries to extract a field of length
				// greater than that of the string being manipulated.
				// This normally results when attempting to read
				// previous message versions. Running out of string
				// to substring is a normal consequence of this.
				// Therefore, swallow this error here and
				// allow the caller to decide how to handle this.
				this._nextStartField = -1;
				return string.Empty;
			}

			return tempField;
		}
		
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;
			if(this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
                    // A short record is padded up to smallestLength, and a longer one is returned
                    // whole, so VarPortion is never cut.
                    tempRecord = this._recordToBuild.PadRight(smallestLength).
                          Substring(0, smallestLength);
				}
				else
				{
					tempRecord = this._recordToBuild;
				}
			}
			else
			{
				tempRecord = this._recordToBuild;
			}
			
			return tempRecord;
		}
		#endregion Private methods


	}

	#endregion MSGErrorString
	

}
