using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
	#region MSGFMSCaseRequestString
	/// <summary>
	/// Fixed-width case request record: five fixed fields totalling 58 characters, then VarPortion
	/// from position 58 with no length cut.
	/// </summary>
	[Serializable()]
	public class MSGFMSCaseRequestString : IDisposable, IZalveroCommonObject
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
				// Set the flag before the self-assignment below so that the reparsed fields are
				// trimmed or padded under the new mode.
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
		/// 58 = 24 + 7 + 2 + 1 + 24 in ordinal order. 58 plus the listed VarPortion length of 16326
		/// is 16384.
		/// </summary>
		private short   _fixedRecordLength = 58;
		private int     _fieldCount = 6;

		// Record fields
		private string _fcrCaseNumber = string.Empty;
		private string _fcrID = string.Empty;
		private string _fcrViewMode = string.Empty;
		private string _fcrGroupStatusLDN = string.Empty;
		private string _fcrGroupNumber = string.Empty;
		private string _varPortion = string.Empty;

		// Public constructor
		public MSGFMSCaseRequestString()
		{
		}
		
		#region Public methods
		// Returns field names for this record by ordinal position
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber) 
			{
				case 0:
					return "fcrCaseNumber" ;
				case 1:
					return "fcrID" ;
				case 2:
					return "fcrViewMode" ;
				case 3:
					return "fcrGroupStatusLDN" ;
				case 4:
					return "fcrGroupNumber" ;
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
				case "fcrCaseNumber":
					return 0 ;
				case "fcrID":
					return 1 ;
				case "fcrViewMode":
					return 2 ;
				case "fcrGroupStatusLDN":
					return 3 ;
				case "fcrGroupNumber":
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
			// Each zero-based start is the previous start plus its length (for example 33 + 1 =
			// 34). Buffer building and splitting ignore these and rely on ordinal order.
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
					return 34 ;
				case 5:
					return 58 ;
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
					return 1 ;
				case 4:
					return 24 ;
				case 5:
					return 16326 ;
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
					return this.fcrCaseNumber ;
				case 1:
					return this.fcrID ;
				case 2:
					return this.fcrViewMode ;
				case 3:
					return this.fcrGroupStatusLDN ;
				case 4:
					return this.fcrGroupNumber ;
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
					this.fcrCaseNumber= fieldValue;
					break;
				case 1:
					this.fcrID= fieldValue;
					break;
				case 2:
					this.fcrViewMode= fieldValue;
					break;
				case 3:
					this.fcrGroupStatusLDN= fieldValue;
					break;
				case 4:
					this.fcrGroupNumber= fieldValue;
					break;
				case 5:
					this.VarPortion= fieldValue;
					break;
			}			

		}

		/// <summary>
		/// Field setters pad the empty values, so fixed fields hold spaces unless AutoTrimFields is
		/// set.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= this.tFieldCount ; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies by reassigning the source's whole buffer. Only type Name is compared, and a null
		/// source, another type or any exception clears the record instead.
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
					// Setters already cap each value at its field length, so padding here gives
					// each field exactly its length and fixes the positions of later fields.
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
				// A 33-character input fills fcrCaseNumber, fcrID and fcrViewMode exactly and
				// marks the record consumed, leaving the rest empty. A 58-character input leaves
				// only VarPortion empty. A null input empties every field.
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
		public string fcrCaseNumber 
		{
			get {	return this._fcrCaseNumber;}
			set {

				if(value.Length> 24)
				{
					this._fcrCaseNumber = value.Substring(0,24);
				}
				else
				{
					this._fcrCaseNumber = this.GetAutoTrimmedField(value, 24);
				}

			}
		}
		/// <summary>
		/// Unit requesting the report
		/// </summary>
		public string fcrID 
		{
			get {	return this._fcrID;}
			set {

				if(value.Length> 7)
				{
					this._fcrID = value.Substring(0,7);
				}
				else
				{
					this._fcrID = this.GetAutoTrimmedField(value, 7);
				}

			}
		}
		/// <summary>
		/// Report type requested
		/// </summary>
		public string fcrViewMode 
		{
			get {	return this._fcrViewMode;}
			set {

				if(value.Length> 2)
				{
					this._fcrViewMode = value.Substring(0,2);
				}
				else
				{
					this._fcrViewMode = this.GetAutoTrimmedField(value, 2);
				}

			}
		}
		/// <summary>
		/// L = Local group
		/// D = Destination group
		/// N = Neither group
		/// </summary>
		public string fcrGroupStatusLDN 
		{
			get {	return this._fcrGroupStatusLDN;}
			set {

				// The L, D and N codes are not checked. Any single character is stored, and longer
				// values keep their first character untrimmed.
				if(value.Length> 1)
				{
					this._fcrGroupStatusLDN = value.Substring(0,1);
				}
				else
				{
					this._fcrGroupStatusLDN = this.GetAutoTrimmedField(value, 1);
				}

			}
		}
		/// <summary>
		/// Group passed in XML
		/// </summary>
		public string fcrGroupNumber 
		{
			get {	return this._fcrGroupNumber;}
			set {

				if(value.Length> 24)
				{
					this._fcrGroupNumber = value.Substring(0,24);
				}
				else
				{
					this._fcrGroupNumber = this.GetAutoTrimmedField(value, 24);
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
						// A record that ends inside this field throws, and the catch empties this
						// field and every later one rather than returning a partial value.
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
                    // A buffer under smallestLength is padded with spaces, and a longer one is
                    // returned whole.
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

	#endregion MSGFMSCaseRequestString
	

}
