using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	#region MSGFMSCaseOverRideString
	/// <summary>
	/// Fixed-width override record: six fixed fields totalling 56 characters, then VarPortion from
	/// position 56 with no length limit.
	/// </summary>
	[Serializable()]
	public class MSGFMSCaseOverRideString : IDisposable, IZalveroCommonObject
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
				// Store the flag first, because the tRecBuffer round trip below re-applies every
				// field setter under the new trim mode.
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
		/// 56 = 24 + 7 + 2 + 2 + 20 + 1, the fixed lengths in ordinal order. 56 plus the listed
		/// VarPortion length of 16328 is 16384.
		/// </summary>
		private short   _fixedRecordLength = 56;
		private int     _fieldCount = 7;

		// Record fields
		private string _fcoCaseNumber = string.Empty;
		private string _fcoID = string.Empty;
		private string _fcoCaseType = string.Empty;
		private string _fcoOverRideType = string.Empty;
		private string _fcoOrigCaseNumber = string.Empty;
		private string _fcoKeepEditFlag = string.Empty;
		private string _varPortion = string.Empty;

		// Public constructor
		public MSGFMSCaseOverRideString()
		{
		}
		
		#region Public methods
		// Returns field names for this record by ordinal position
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber) 
			{
				case 0:
					return "fcoCaseNumber" ;
				case 1:
					return "fcoID" ;
				case 2:
					return "fcoCaseType" ;
				case 3:
					return "fcoOverRideType" ;
				case 4:
					return "fcoOrigCaseNumber" ;
				case 5:
					return "fcoKeepEditFlag" ;
				case 6:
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
				case "fcoCaseNumber":
					return 0 ;
				case "fcoID":
					return 1 ;
				case "fcoCaseType":
					return 2 ;
				case "fcoOverRideType":
					return 3 ;
				case "fcoOrigCaseNumber":
					return 4 ;
				case "fcoKeepEditFlag":
					return 5 ;
				case "VarPortion":
					return 6 ;
				default: 
					return -1;
			}
		}

		// Returns starting position of a field by ordinal position
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based starts, each being the previous start plus its length (for example 24 + 7
			// = 31). tRecBuffer never reads these, so they must be kept in step with tFieldLength
			// and the ordinal order by hand.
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
					return 35 ;
				case 5:
					return 55 ;
				case 6:
					return 56 ;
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
					return 2 ;
				case 4:
					return 20 ;
				case 5:
					return 1 ;
				case 6:
					// This length is not enforced: neither the VarPortion setter nor the
					// tRecBuffer getter cuts to it.
					return 16328 ;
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
					return this.fcoCaseNumber ;
				case 1:
					return this.fcoID ;
				case 2:
					return this.fcoCaseType ;
				case 3:
					return this.fcoOverRideType ;
				case 4:
					return this.fcoOrigCaseNumber ;
				case 5:
					return this.fcoKeepEditFlag ;
				case 6:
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
					this.fcoCaseNumber= fieldValue;
					break;
				case 1:
					this.fcoID= fieldValue;
					break;
				case 2:
					this.fcoCaseType= fieldValue;
					break;
				case 3:
					this.fcoOverRideType= fieldValue;
					break;
				case 4:
					this.fcoOrigCaseNumber= fieldValue;
					break;
				case 5:
					this.fcoKeepEditFlag= fieldValue;
					break;
				case 6:
					this.VarPortion= fieldValue;
					break;
			}			

		}

		/// <summary>
		/// Each fixed field ends up as spaces of its length, or as an empty string when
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
		/// Matches types by Name only and reads the source buffer through reflection. A null
		/// source, another type or any failure clears the record by assigning an empty buffer.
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
					// Padding each field to its length keeps every later field at its start
					// position, even when values are stored trimmed.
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
				// A 56-character input fills every fixed field and leaves VarPortion empty. With
				// 40 characters, the first four fields fill, then fcoOrigCaseNumber overruns the
				// end, so it, fcoKeepEditFlag and VarPortion come back empty.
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
		public string fcoCaseNumber 
		{
			get {	return this._fcoCaseNumber;}
			set {

				if(value.Length> 24)
				{
					this._fcoCaseNumber = value.Substring(0,24);
				}
				else
				{
					this._fcoCaseNumber = this.GetAutoTrimmedField(value, 24);
				}

			}
		}
		/// <summary>
		/// Investigator ID
		/// </summary>
		public string fcoID 
		{
			get {	return this._fcoID;}
			set {

				if(value.Length> 7)
				{
					this._fcoID = value.Substring(0,7);
				}
				else
				{
					this._fcoID = this.GetAutoTrimmedField(value, 7);
				}

			}
		}
		/// <summary>
		/// Value passed from the XML of FMS
		/// </summary>
		public string fcoCaseType 
		{
			get {	return this._fcoCaseType;}
			set {

				if(value.Length> 2)
				{
					this._fcoCaseType = value.Substring(0,2);
				}
				else
				{
					this._fcoCaseType = this.GetAutoTrimmedField(value, 2);
				}

			}
		}
		/// <summary>
		/// XM = Cross reference
		/// DC = Delete delete TC = Transfer case
		/// CO = Close case
		/// RD = Regional Directed
		/// </summary>
		public string fcoOverRideType 
		{
			get {	return this._fcoOverRideType;}
			set {

				// The codes listed above are not checked. Any two characters are stored, and
				// longer values keep their first two.
				if(value.Length> 2)
				{
					this._fcoOverRideType = value.Substring(0,2);
				}
				else
				{
					this._fcoOverRideType = this.GetAutoTrimmedField(value, 2);
				}

			}
		}
		/// <summary>
		/// Case number
		/// </summary>
		public string fcoOrigCaseNumber 
		{
			get {	return this._fcoOrigCaseNumber;}
			set {

				if(value.Length> 20)
				{
					this._fcoOrigCaseNumber = value.Substring(0,20);
				}
				else
				{
					this._fcoOrigCaseNumber = this.GetAutoTrimmedField(value, 20);
				}

			}
		}
		/// <summary>
		/// Keep Edit Case
		/// </summary>
		public string fcoKeepEditFlag 
		{
			get {	return this._fcoKeepEditFlag;}
			set {

				if(value.Length> 1)
				{
					this._fcoKeepEditFlag = value.Substring(0,1);
				}
				else
				{
					this._fcoKeepEditFlag = this.GetAutoTrimmedField(value, 1);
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
						// A field that runs past the end throws here, and the catch gives empty
						// for it and for all remaining fields.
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
                    // Buffers shorter than the fixed length are space-padded. Longer ones keep
                    // their full VarPortion.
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

	#endregion MSGFMSCaseOverRideString
	

}
