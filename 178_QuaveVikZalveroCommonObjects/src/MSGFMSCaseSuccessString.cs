using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	#region MSGFMSCaseSuccessString
	/// <summary>
	/// Fixed-width case success record: five fixed fields totalling 54 characters, then VarPortion
	/// from position 54 with no length cut.
	/// </summary>
	[Serializable()]
	public class MSGFMSCaseSuccessString : IDisposable, IZalveroCommonObject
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
				// The flag must be stored first, since the tRecBuffer round trip below re-runs
				// each field setter, which reads it.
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
		/// 54 = 24 + 7 + 2 + 20 + 1 in ordinal order. 54 plus the listed VarPortion length of 16330
		/// is 16384.
		/// </summary>
		private short   _fixedRecordLength = 54;
		private int     _fieldCount = 6;

		// Record fields
		private string _fcsCaseNumber = string.Empty;
		private string _fcsID = string.Empty;
		private string _fcsCaseType = string.Empty;
		private string _fcsOrigCaseNumber = string.Empty;
		private string _fcsKeepEditFlag = string.Empty;
		private string _varPortion = string.Empty;

		// Public constructor
		public MSGFMSCaseSuccessString()
		{
		}
		
		#region Public methods
		// Returns field names for this record by ordinal position
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber) 
			{
				case 0:
					return "fcsCaseNumber" ;
				case 1:
					return "fcsID" ;
				case 2:
					return "fcsCaseType" ;
				case 3:
					return "fcsOrigCaseNumber" ;
				case 4:
					return "fcsKeepEditFlag" ;
				case 5:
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
				case "fcsCaseNumber":
					return 0 ;
				case "fcsID":
					return 1 ;
				case "fcsCaseType":
					return 2 ;
				case "fcsOrigCaseNumber":
					return 3 ;
				case "fcsKeepEditFlag":
					return 4 ;
				case "VarPortion":
					return 5 ;
				default: 
					return -1;
			}
		}

		// Returns starting position of a field by ordinal position
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each zero-based start is the previous start plus its length (for example 33 + 20 =
			// 53). tRecBuffer uses ordinal order and lengths, not these values.
			switch(fieldNumber) 
			{
				case 0:
					return 0 ;
				case 1:
					return 24 ;
				case 2:
					return 31 ;
				case 3:
					return 33 ;
				case 4:
					return 53 ;
				case 5:
					return 54 ;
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
					return 24 ;
				case 1:
					return 7 ;
				case 2:
					return 2 ;
				case 3:
					return 20 ;
				case 4:
					return 1 ;
				case 5:
					return 16330 ;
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
					return this.fcsCaseNumber ;
				case 1:
					return this.fcsID ;
				case 2:
					return this.fcsCaseType ;
				case 3:
					return this.fcsOrigCaseNumber ;
				case 4:
					return this.fcsKeepEditFlag ;
				case 5:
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
					this.fcsCaseNumber= fieldValue;
					break;
				case 1:
					this.fcsID= fieldValue;
					break;
				case 2:
					this.fcsCaseType= fieldValue;
					break;
				case 3:
					this.fcsOrigCaseNumber= fieldValue;
					break;
				case 4:
					this.fcsKeepEditFlag= fieldValue;
					break;
				case 5:
					this.VarPortion= fieldValue;
					break;
			}			

		}

		/// <summary>
		/// Empty input is padded by the field setters, so fixed fields become spaces unless
		/// AutoTrimFields is set.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= this.tFieldCount ; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Round-trips the source's buffer into this record. Types are matched by Name only, and a
		/// null source, another type or any exception leaves every field empty.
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
					// Padding each fixed field to its full length keeps the following fields at
					// their start positions regardless of trimming.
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
				// A 54-character input fills all fixed fields and leaves VarPortion empty. A
				// 60-character input gives VarPortion the last 6 characters. A record ending
				// mid-field empties that field and all later ones.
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
		/// <summary>
		/// Case number
		/// </summary>
		public string fcsCaseNumber 
		{
			get {	return this._fcsCaseNumber;}
			set {

				// A value longer than 24 keeps its first 24 characters without trimming. A null
				// value throws.
				if(value.Length> 24)
				{
					this._fcsCaseNumber = value.Substring(0,24);
				}
				else
				{
					this._fcsCaseNumber = this.GetAutoTrimmedField(value, 24);
				}

			}
		}
		/// <summary>
		/// Investigator requesting the report
		/// </summary>
		public string fcsID 
		{
			get {	return this._fcsID;}
			set {

				if(value.Length> 7)
				{
					this._fcsID = value.Substring(0,7);
				}
				else
				{
					this._fcsID = this.GetAutoTrimmedField(value, 7);
				}

			}
		}
		/// <summary>
		/// Report type requested
		/// </summary>
		public string fcsCaseType 
		{
			get {	return this._fcsCaseType;}
			set {

				if(value.Length> 2)
				{
					this._fcsCaseType = value.Substring(0,2);
				}
				else
				{
					this._fcsCaseType = this.GetAutoTrimmedField(value, 2);
				}

			}
		}
		/// <summary>
		/// Case number
		/// </summary>
		public string fcsOrigCaseNumber 
		{
			get {	return this._fcsOrigCaseNumber;}
			set {

				if(value.Length> 20)
				{
					this._fcsOrigCaseNumber = value.Substring(0,20);
				}
				else
				{
					this._fcsOrigCaseNumber = this.GetAutoTrimmedField(value, 20);
				}

			}
		}
		/// <summary>
		/// Keep Edit Status
		/// </summary>
		public string fcsKeepEditFlag 
		{
			get {	return this._fcsKeepEditFlag;}
			set {

				if(value.Length> 1)
				{
					this._fcsKeepEditFlag = value.Substring(0,1);
				}
				else
				{
					this._fcsKeepEditFlag = this.GetAutoTrimmedField(value, 1);
				}

			}
		}
		/// <summary>
		/// Full record before StateSplit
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
						// Substring throws when the record ends inside this field, and the catch
						// then returns empty for it and every remaining field.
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
                    // Pads short buffers to smallestLength. Longer ones are returned whole, so
                    // VarPortion is not truncated.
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

	#endregion MSGFMSCaseSuccessString
	

}
