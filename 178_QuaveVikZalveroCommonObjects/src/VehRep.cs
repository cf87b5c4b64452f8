using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class VehRep : IDisposable, IZalveroCommonObject
	{
		#region Private Members
		
		private bool _disposed;
		private bool _autoTrimFields;
		
		// Parsing members for SetRecord
		private string _recordToSplit;
		private short _nextStartField;
		
		// Building members for GetRecord
		private string _recordToBuild;
		
		/// <summary>
		/// This must equal the sum of the field lengths: 7+4+8+1+3+60+8+8+4+7+8+8+4+7+8+4+7+77 =
		/// 233.
		/// </summary>
		private short	_fixedRecordLength = 233;
		/// <summary>
		/// This must match the 18 cases in each field switch below, because every loop walks field
		/// numbers 0 to 17.
		/// </summary>
		private int     _fieldCount   = 18;
		
		private string	_iD                     	= string.Empty;
		private string	_seq                    	= string.Empty;
		private string	_forDate                	= string.Empty;
		private string	_activity               	= string.Empty;
		private string	_trackCode              	= string.Empty;
		private string	_comments               	= string.Empty;
		private string	_cost                   	= string.Empty;
		private string	_odometer               	= string.Empty;
		private string	_forTime                	= string.Empty;
		private string	_vendor                 	= string.Empty;
		private string	_hourMeter              	= string.Empty;
		private string	_createdDate            	= string.Empty;
		private string	_createdTime            	= string.Empty;
		private string	_createdID              	= string.Empty;
		private string	_modifiedDate           	= string.Empty;
		private string	_modifiedTime           	= string.Empty;
		private string	_modifiedID             	= string.Empty;
		private string	_filler                 	= string.Empty;
		#endregion
		#region Public Members
		
		public bool AutoTrimFields
		{
			set 
			{ 
				this._autoTrimFields = value;
				// Reassigning the buffer to itself rebuilds the record and parses it again, so
				// every stored field is padded or trimmed again under the new AutoTrimFields
				// setting.
				this.tRecBuffer = this.tRecBuffer;
			}
			get { return this._autoTrimFields; }
		}
		
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		
		public Int16 tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		
		public string tRecBuffer
		{
			get
			{
				string recordBuffer = string.Empty;
				
				this.PrepAddToRecord();
				
				for (Int16 fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
				{
					// Each value is padded to its declared width, so every field lands at the
					// position tFieldStartPosition gives for it.
					if (this.tFieldName(fieldNumber) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
					else if (this.tFieldName(fieldNumber) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
				}
				
				// The record is padded to 233 when it is shorter, but a longer build is returned
				// uncut.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The input is cut by position from a cursor. If it is shorter than 233
				// characters, the first field that runs past the end and every field after it are
				// set empty. For example, with 100 characters, ForTime (99 plus 4) fails, so
				// ForTime through Filler become empty. A null or empty input clears every field.
				this.PrepGetField(value);
				
				for (Int16 fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
						this.tSetFieldValue(fieldNumber, GetField(this.tFieldLength(fieldNumber)));
					else if (this.tFieldName(fieldNumber) == "VarPortion")
						this.tSetFieldValue(fieldNumber, GetField(-1));
				}
			}
		}
		
		/// <summary>
		/// [M] Incident Number
		/// </summary>
		public string ID
		{
			set
			{
				// A value longer than the field width is cut to the width and is not trimmed, even
				// when AutoTrimFields is on. A shorter value is trimmed or padded to the width.
				// For example, " AB " becomes "AB" when trimming and " AB" plus three spaces when
				// not. A null value throws. Every field setter below follows this rule.
				if (value.Length > 7)
					this._iD = value.Substring(0, 7);
				else
					this._iD = this.GetAutoTrimmedField(value, 7);
			}

			get { return this._iD; }
		}		

		/// <summary>
		/// [M] Report sequence within the incident
		/// </summary>
		public string Seq
		{
			set
			{
				if (value.Length > 4)
					this._seq = value.Substring(0, 4);
				else
					this._seq = this.GetAutoTrimmedField(value, 4);
			}

			get { return this._seq; }
		}		

		/// <summary>
		/// [M] Processed For date - if blank - filled with Date Recvd
		/// </summary>
		public string ForDate
		{
			set
			{
				if (value.Length > 8)
					this._forDate = value.Substring(0, 8);
				else
					this._forDate = this.GetAutoTrimmedField(value, 8);
			}

			get { return this._forDate; }
		}		

		/// <summary>
		/// [M] Vehicle activity ID
		/// </summary>
		public string Activity
		{
			set
			{
				if (value.Length > 1)
					this._activity = value.Substring(0, 1);
				else
					this._activity = this.GetAutoTrimmedField(value, 1);
			}

			get { return this._activity; }
		}		

		/// <summary>
		/// [M] Track code
		/// </summary>
		public string TrackCode
		{
			set
			{
				if (value.Length > 3)
					this._trackCode = value.Substring(0, 3);
				else
					this._trackCode = this.GetAutoTrimmedField(value, 3);
			}

			get { return this._trackCode; }
		}		

		/// <summary>
		/// Vehicle comments
		/// </summary>
		public string Comments
		{
			set
			{
				if (value.Length > 60)
					this._comments = value.Substring(0, 60);
				else
					this._comments = this.GetAutoTrimmedField(value, 60);
			}

			get { return this._comments; }
		}		

		/// <summary>
		/// monetary unit time cost
		/// </summary>
		public string Cost
		{
			set
			{
				if (value.Length > 8)
					this._cost = value.Substring(0, 8);
				else
					this._cost = this.GetAutoTrimmedField(value, 8);
			}

			get { return this._cost; }
		}		

		/// <summary>
		/// Optional odometer	
		/// </summary>
		public string Odometer
		{
			set
			{
				if (value.Length > 8)
					this._odometer = value.Substring(0, 8);
				else
					this._odometer = this.GetAutoTrimmedField(value, 8);
			}

			get { return this._odometer; }
		}		

		/// <summary>
		/// Processed For time
		/// </summary>
		public string ForTime
		{
			set
			{
				if (value.Length > 4)
					this._forTime = value.Substring(0, 4);
				else
					this._forTime = this.GetAutoTrimmedField(value, 4);
			}

			get { return this._forTime; }
		}		

		/// <summary>
		/// Optional vendor
		/// </summary>
		public string Vendor
		{
			set
			{
				if (value.Length > 7)
					this._vendor = value.Substring(0, 7);
				else
					this._vendor = this.GetAutoTrimmedField(value, 7);
			}

			get { return this._vendor; }
		}		

		/// <summary>
		/// Optional hour meter
		/// </summary>
		public string HourMeter
		{
			set
			{
				if (value.Length > 8)
					this._hourMeter = value.Substring(0, 8);
				else
					this._hourMeter = this.GetAutoTrimmedField(value, 8);
			}

			get { return this._hourMeter; }
		}		

		/// <summary>
		/// [M] Date rec. was created.
		/// This set after recvd
		/// </summary>
		public string CreatedDate
		{
			set
			{
				if (value.Length > 8)
					this._createdDate = value.Substring(0, 8);
				else
					this._createdDate = this.GetAutoTrimmedField(value, 8);
			}

			get { return this._createdDate; }
		}		

		/// <summary>
		/// This set after rec. is recvd
		/// </summary>
		public string CreatedTime
		{
			set
			{
				if (value.Length > 4)
					this._createdTime = value.Substring(0, 4);
				else
					this._createdTime = this.GetAutoTrimmedField(value, 4);
			}

			get { return this._createdTime; }
		}		

		/// <summary>
		/// [M] Last UserID to create rec/assigned unit
		/// </summary>
		public string CreatedID
		{
			set
			{
				if (value.Length > 7)
					this._createdID = value.Substring(0, 7);
				else
					this._createdID = this.GetAutoTrimmedField(value, 7);
			}

			get { return this._createdID; }
		}		

		/// <summary>
		/// [M] Date rec was last modified
		/// </summary>
		public string ModifiedDate
		{
			set
			{
				if (value.Length > 8)
					this._modifiedDate = value.Substring(0, 8);
				else
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
			}

			get { return this._modifiedDate; }
		}		

		/// <summary>
		/// Time rec. was last modified
		/// </summary>
		public string ModifiedTime
		{
			set
			{
				if (value.Length > 4)
					this._modifiedTime = value.Substring(0, 4);
				else
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
			}

			get { return this._modifiedTime; }
		}		

		/// <summary>
		/// [M] Last UserID to modif rec/assigned unit
		/// </summary>
		public string ModifiedID
		{
			set
			{
				if (value.Length > 7)
					this._modifiedID = value.Substring(0, 7);
				else
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
			}

			get { return this._modifiedID; }
		}		

		/// <summary>
		/// Future
		/// </summary>
		public string Filler
		{
			set
			{
				if (value.Length > 77)
					this._filler = value.Substring(0, 77);
				else
					this._filler = this.GetAutoTrimmedField(value, 77);
			}
			get { return this._filler; }
		}
		#endregion
		#region Class Constructors
		public VehRep()
		{}
		#endregion
		#region Base Methods
		
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Call the private Dispose(bool) helper and indicate 
			// that we are explicitly disposing
			this.Dispose(true);
			
			// Tell the garbage collector that the object doesn't require any 
			// cleanup when collected since Dispose was called explicitly.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		/// <param name="disposing">Free other state (managed objects).</param>
		private void Dispose(bool disposing)
		{
			// Only the flag is set. This class holds no resources to release, and fields stay
			// usable after disposal.
			if (!this._disposed)
			{
				// Note disposing has been done.
				_disposed = true;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Given the field number return the field name
		/// </summary>
		/// <param name="fieldNumber">0 based index integer of the field number</param>
		/// <returns>The string containing the field name</returns>
		public string tFieldName(Int16 fieldNumber)
		{
			// Unknown numbers return an empty name, and the other lookups return empty or 0 for
			// them, so out-of-range numbers never throw.
			switch (fieldNumber)
			{
				case 0: return "ID";
				case 1: return "Seq";
				case 2: return "ForDate";
				case 3: return "Activity";
				case 4: return "TrackCode";
				case 5: return "Comments";
				case 6: return "Cost";
				case 7: return "Odometer";
				case 8: return "ForTime";
				case 9: return "Vendor";
				case 10: return "HourMeter";
				case 11: return "CreatedDate";
				case 12: return "CreatedTime";
				case 13: return "CreatedID";
				case 14: return "ModifiedDate";
				case 15: return "ModifiedTime";
				case 16: return "ModifiedID";
				case 17: return "Filler";
						
				default:return string.Empty;
			}
		}
		
		/// <summary>
		/// Given the field name of a field in this class, returns the 0 based field number
		/// </summary>
		/// <param name="fieldName">String field name. Case sensitive.</param>
		/// <returns><para>The zero based field number. -1 if not found.</para></returns>
		public Int16 tFieldByName(string fieldName)
		{
			// The match is case sensitive. An unknown name returns -1, which no other field method
			// accepts as a valid field.
			switch (fieldName)
			{
				case "ID": return 0;
				case "Seq": return 1;
				case "ForDate": return 2;
				case "Activity": return 3;
				case "TrackCode": return 4;
				case "Comments": return 5;
				case "Cost": return 6;
				case "Odometer": return 7;
				case "ForTime": return 8;
				case "Vendor": return 9;
				case "HourMeter": return 10;
				case "CreatedDate": return 11;
				case "CreatedTime": return 12;
				case "CreatedID": return 13;
				case "ModifiedDate": return 14;
				case "ModifiedTime": return 15;
				case "ModifiedID": return 16;
				case "Filler": return 17;
						
				default:return -1;
			}
		}
		
		/// <summary>
		/// Given the field number will return the field start in a field. Positions are zero based.
		/// </summary>
		/// <param name="fieldNumber">Ordinal position of the field to lookup</param>
		/// <returns><para>The starting position of the lookup. 0 if not found.</para></returns>
		public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
		{
			// Each start is the sum of the lengths before it. For example, Comments starts at 23 =
			// 7+4+8+1+3. The default of 0 for an unknown number cannot be told apart from field 0.
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 7;
				case 2: return 11;
				case 3: return 19;
				case 4: return 20;
				case 5: return 23;
				case 6: return 83;
				case 7: return 91;
				case 8: return 99;
				case 9: return 103;
				case 10: return 110;
				case 11: return 118;
				case 12: return 126;
				case 13: return 130;
				case 14: return 137;
				case 15: return 145;
				case 16: return 149;
				case 17: return 156;
							
				default:return 0;
			}
		}

		/// <summary>
		/// Given the field number will return the field length
		/// </summary>
		/// <param name="fieldNumber">Ordinal position of the field to lookup</param>
		/// <returns>The length of the field. A value of 0 if not found.</returns>
		public System.Int16 tFieldLength(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 7;
				case 1: return 4;
				case 2: return 8;
				case 3: return 1;
				case 4: return 3;
				case 5: return 60;
				case 6: return 8;
				case 7: return 8;
				case 8: return 4;
				case 9: return 7;
				case 10: return 8;
				case 11: return 8;
				case 12: return 4;
				case 13: return 7;
				case 14: return 8;
				case 15: return 4;
				case 16: return 7;
				case 17: return 77;
						
				default:return 0;
			}
		}
		
		/// <summary>
		/// Get the field value for the given field number. Indexes are zero based.
		/// </summary>
		/// <param name="fieldNumber">Specifies the ordinal position of the field to retrieve</param>
		/// <returns>
		/// The string value of the given field.
		/// </returns>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return this.ID;
				case 1: return this.Seq;
				case 2: return this.ForDate;
				case 3: return this.Activity;
				case 4: return this.TrackCode;
				case 5: return this.Comments;
				case 6: return this.Cost;
				case 7: return this.Odometer;
				case 8: return this.ForTime;
				case 9: return this.Vendor;
				case 10: return this.HourMeter;
				case 11: return this.CreatedDate;
				case 12: return this.CreatedTime;
				case 13: return this.CreatedID;
				case 14: return this.ModifiedDate;
				case 15: return this.ModifiedTime;
				case 16: return this.ModifiedID;
				case 17: return this.Filler;
						
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Sets a value to a specific field in the object.  
		/// </summary>
		/// <param name="fieldNumber">0 based index integer of the field number</param>
		/// <param name="fieldValue">Specifies the field value to set</param>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			// An unknown number is ignored and changes nothing.
			switch (fieldNumber)
			{
				case 0: this.ID = fieldValue; break;
				case 1: this.Seq = fieldValue; break;
				case 2: this.ForDate = fieldValue; break;
				case 3: this.Activity = fieldValue; break;
				case 4: this.TrackCode = fieldValue; break;
				case 5: this.Comments = fieldValue; break;
				case 6: this.Cost = fieldValue; break;
				case 7: this.Odometer = fieldValue; break;
				case 8: this.ForTime = fieldValue; break;
				case 9: this.Vendor = fieldValue; break;
				case 10: this.HourMeter = fieldValue; break;
				case 11: this.CreatedDate = fieldValue; break;
				case 12: this.CreatedTime = fieldValue; break;
				case 13: this.CreatedID = fieldValue; break;
				case 14: this.ModifiedDate = fieldValue; break;
				case 15: this.ModifiedTime = fieldValue; break;
				case 16: this.ModifiedID = fieldValue; break;
				case 17: this.Filler = fieldValue; break;
			}
		}
		
		
		 /// <summary>
		/// Clears the record
		/// </summary>
		public void tClearRec()
		{
			for (Int16 fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
			{
				// An empty value is padded to full width unless AutoTrimFields is on, in which
				// case each field stays empty.
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}
		
		/// <summary> 
		/// Copy the specified object. Assumes the specified parameter is of the same type as this class
		/// </summary> 
		/// <param name="sourceRecObj">The object to copy</param> 
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are matched by short name only. A same-named type from another
					// namespace passes this check, and the reflected GetValue then throws, which
					// clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The source is copied through its own built record, so this object's
						// trimming setting is applied to the copied values.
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
				// A null source, a type mismatch or any failure all leave this record cleared
				// rather than partly copied.
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// This is used only when the value fits the width. Trimming removes spaces on both sides.
		/// Padding never shortens the value.
		/// </summary>
		private string GetAutoTrimmedField (string fieldValue, Int16 fieldLength)
		{
			// If this object trims its fields, return the fieldvalue without doing any padding
			if (this._autoTrimFields)
				return fieldValue.Trim();
			
			return fieldValue.PadRight(fieldLength);
		}
		
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// For use in build the record. Add the given field to the entire record.
		/// </summary>
		/// <param name="field">The value of the field</param>
		/// <param name="fieldLength">How long is the field</param>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			
			// A length of zero or less appends the value as it is. tRecBuffer passes -1 because
			// its values are already padded.
			if (fieldLength > 0)
				this._recordToBuild += field.PadRight(fieldLength);
			else
				this._recordToBuild += field;
		}
		
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based, and GetField subtracts 1 before each Substring. Zero or a
			// negative value means nothing is left to read.
			this._nextStartField = 1;
		}
		
		private string GetField(Int16 fieldLength)
		{
			// Spawn a string to hold the value
			string fieldToReturn = string.Empty;
			
			// Any exception, such as a null record or a length past the end, is caught below. It
			// turns this field and all later ones into empty strings instead of failing the whole
			// parse.
			try
			{ 
				// If the next start field is not positive - we've got nothing to return
				if (this._nextStartField > 0)
				{
					// If the length is greater than 0 then return the norm - what we expect
					if (fieldLength > 0)
					{
						// Take the substring for the specified length
						fieldToReturn = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						
						// Add that fields length to our next start
						this._nextStartField += fieldLength;
						
						// If we've gone beyond our record - set our next start to -1
						if (this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else // fieldLength not positive - so take the rest
					{
						// Take everything left in the string
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1);

						// Set our next start to -1 so we don't try anything else
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// There was an error - not sure what - but just set our next start to -1 to kill and make 
				// sure we return an empty string
				this._nextStartField = -1;
				return string.Empty;
			}
			 
			// Return whatever we got.
			return fieldToReturn;
		}
		
		/// <summary>
		/// This method uses the record we've built and ensures that the record is at least a certain length - padded out if necessary
		/// </summary>
		/// <param name="smallestLength">The smallest acceptable length for the record</param>
		/// <returns>The record we've built</returns>
		private string GetRecord(Int16 smallestLength)
		{
			// Create a string to hold the padded record if necessary
			string recordToReturn = string.Empty;
			
			// If the record we've built is smaller than the smallest acceptable record length - then pad out the record
			// if not
			if (this._recordToBuild.Length < smallestLength)
			{
				// If the smallest length is > 0 then pad out the record - trimming off any excess if necessary
				if (smallestLength > 0)
					recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					recordToReturn = this._recordToBuild;
			}
			else
			{
				// A record that is already long enough, or a length of zero or less, is returned
				// unchanged.
				recordToReturn = this._recordToBuild;
			}
			return recordToReturn;
		}
		#endregion
	}
}
