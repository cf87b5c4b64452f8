using System;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// <b>NEXTTRAC</b><br></br><i>Next Number Tracking Table</i>
	/// </summary>
	[Serializable()]
	public class NEXTTRAC : IDisposable, IZalveroCommonObject
	{
		
		#region Private Variables
		
		/// <summary>
		/// The packed width is 10+4+2+4+4+8+4+7+8+4+7+100 = 162, the sum of the tFieldLength
		/// entries in field order. When a width changes, keep this value, the start table and the
		/// setters in step.
		/// </summary>
		private short _fixedRecordLength = 162;
		/// <summary>
		/// There are twelve fields, numbered 0-11 in every switch below.
		/// </summary>
		private int _fieldCount = 12;
		
		private string _agencyCode = "";
		private string _machineID = "";
		private string _caseType = "";
		private string _clientAssignedNumber = "";
		private string _serverAssignedNumber = "";
		private string _createdDate = "";
		private string _createdTime = "";
		private string _createdID = "";
		private string _modifiedDate = "";
		private string _modifiedTime = "";
		private string _modifiedID = "";
		private string _filler = "";
		
		#endregion

		private bool _disposed; 
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// This is a one-based cursor into _recordToSplit. It becomes -1 once the record is
		/// exhausted or a read fails.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
			
		/// <summary>
		/// Set or Get AutoTrimField value.  When true, leading and trailing whitespace will be removed from each field.
		/// </summary>
		public bool AutoTrimFields
		{
			
			set
			{
				this._autoTrimFields = value;
				// Re-parsing the current record after the flag changes pushes every stored value
				// back through its setter. The new trim mode therefore applies to existing values
				// at once, not only to later assignments.
				this.tRecBuffer = this.tRecBuffer;
			}
			
			get
			{
				return this._autoTrimFields;
			}
		}
		
		/// <summary>
		/// Returns the number of table fields
		/// </summary>
		/// <returns>Integer</returns>
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}
		
		/// <summary>
		/// The smallest size (length) allowed for this record
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}
		
		/// <summary>
		/// The specified object data Structure as a single fixed field
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				int i;
				
				// Each field is padded to its width before appending. Because no stored value is
				// longer than its width, the packed record is exactly 162 characters and each
				// field sits at the offset in tFieldStartPosition.
				this.PrepAddToRecord();
				for ( i = 0; ( i <= ( this.tFieldCount - 1 ) ); i ++ )
				{
					if ( this.tFieldName( ( short ) ( i ) ) != "VarPortion" )
					{
						this.AddToRecord( this.tGetFieldValue( ( short ) ( i ) ).PadRight(this.tFieldLength((short)(i)), ' ' ), -1 );
					}
					else if ( this.tFieldName( ( short ) ( i ) ) == "VarPortion" )
					{
						this.AddToRecord( this.tGetFieldValue( ( short ) ( i ) ), -1 );
					}
				}
				
				return this.GetRecord( this.tFixedRecLen );
			}
			
			set
			{
				int i;
				// Fields are sliced in order by width. For a 20-character record, AgencyCode,
				// MachineID, CaseType and ClientAssignedNumber (ending at 20) are read. The cursor
				// then passes the end, and ServerAssignedNumber through Filler all become "".
				this.PrepGetField( value );
				for ( i = 0; ( i <= ( this.tFieldCount - 1 ) ); i++ )
				{
					if ( this.tFieldName( ( short ) ( i ) ) != "VarPortion" )
					{
						this.tSetFieldValue( ( short ) ( i ), this.GetField( this.tFieldLength( ( short ) ( i ) ) ) );
					}
					else if ( this.tFieldName( ( short ) ( i ) ) == "VarPortion" )
					{
						this.tSetFieldValue( ( short ) ( i ), this.GetField( -1 ) );
					}
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field AgencyCode
		/// </summary>
		/// <returns>string</returns>
		public string AgencyCode
		{
			get
			{
				return this._agencyCode;
			}
			
			set
			{
				if ( value.Length > 10 )
				{
					this._agencyCode = value.Substring( 0, 10 );
				}
				else
				{
					this._agencyCode = this.GetAutoTrimmedField( value, 10 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field MachineID
		/// </summary>
		/// <returns>string</returns>
		public string MachineID
		{
			get
			{
				return this._machineID;
			}
			
			set
			{
				// A value over 4 characters is kept as its first 4 and not trimmed, so "ABCDE"
				// becomes "ABCD". Shorter values are trimmed or padded to 4. A null value throws
				// at value.Length.
				if ( value.Length > 4 )
				{
					this._machineID = value.Substring( 0, 4 );
				}
				else
				{
					this._machineID = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field CaseType
		/// </summary>
		/// <returns>string</returns>
		public string CaseType
		{
			get
			{
				return this._caseType;
			}
			
			set
			{
				if ( value.Length > 2 )
				{
					this._caseType = value.Substring( 0, 2 );
				}
				else
				{
					this._caseType = this.GetAutoTrimmedField( value, 2 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field ClientAssignedNumber
		/// </summary>
		/// <returns>string</returns>
		public string ClientAssignedNumber
		{
			get
			{
				return this._clientAssignedNumber;
			}
			
			set
			{
				// ClientAssignedNumber and ServerAssignedNumber are each four characters of text.
				// Nothing here parses them as numbers, so leading zeros and spaces are kept unless
				// AutoTrimFields is on.
				if ( value.Length > 4 )
				{
					this._clientAssignedNumber = value.Substring( 0, 4 );
				}
				else
				{
					this._clientAssignedNumber = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field ServerAssignedNumber
		/// </summary>
		/// <returns>string</returns>
		public string ServerAssignedNumber
		{
			get
			{
				return this._serverAssignedNumber;
			}
			
			set
			{
				if ( value.Length > 4 )
				{
					this._serverAssignedNumber = value.Substring( 0, 4 );
				}
				else
				{
					this._serverAssignedNumber = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field CreatedDate
		/// </summary>
		/// <returns>string</returns>
		public string CreatedDate
		{
			get
			{
				return this._createdDate;
			}
			
			set
			{
				if ( value.Length > 8 )
				{
					this._createdDate = value.Substring( 0, 8 );
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField( value, 8 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field CreatedTime
		/// </summary>
		/// <returns>string</returns>
		public string CreatedTime
		{
			get
			{
				return this._createdTime;
			}
			
			set
			{
				if ( value.Length > 4 )
				{
					this._createdTime = value.Substring( 0, 4 );
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field CreatedID
		/// </summary>
		/// <returns>string</returns>
		public string CreatedID
		{
			get
			{
				return this._createdID;
			}
			
			set
			{
				if ( value.Length > 7 )
				{
					this._createdID = value.Substring( 0, 7 );
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField( value, 7 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field ModifiedDate
		/// </summary>
		/// <returns>string</returns>
		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			
			set
			{
				if ( value.Length > 8 )
				{
					this._modifiedDate = value.Substring( 0, 8 );
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField( value, 8 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field ModifiedTime
		/// </summary>
		/// <returns>string</returns>
		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			
			set
			{
				if ( value.Length > 4 )
				{
					this._modifiedTime = value.Substring( 0, 4 );
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field ModifiedID
		/// </summary>
		/// <returns>string</returns>
		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			
			set
			{
				if ( value.Length > 7 )
				{
					this._modifiedID = value.Substring( 0, 7 );
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField( value, 7 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field Filler
		/// </summary>
		/// <returns>string</returns>
		public string Filler
		{
			get
			{
				return this._filler;
			}
			
			set
			{
				// Filler is the last 100 characters, at positions 62 to 161.
				if ( value.Length > 100 )
				{
					this._filler = value.Substring( 0, 100 );
				}
				else
				{
					this._filler = this.GetAutoTrimmedField( value, 100 );
				}
			}
		}
		
		
		
		/// <summary>
		/// NEXTTRAC object constructor
		/// </summary>
		public NEXTTRAC()
		{
		}
		
		/// <summary>
		/// Releases all resource used by this object.
		/// </summary>
		public void Dispose()
		{
			// Only the flag is set, so repeated calls are harmless.
			this.Dispose( true );
			
			GC.SuppressFinalize( this );
		}
		
		private void Dispose( bool disposing )
		{
			if ( !this._disposed )
			{
				this._disposed = true;
			}
		}
		
		/// <summary>
		/// Returns the name of the specified fieldNumber (zero based)
		/// </summary>
		/// <param name="fieldNumber">Zero (0) based field number</param>
		/// <returns>string</returns>
		public string tFieldName( short fieldNumber )
		{
			// An out-of-range number gives "".
			switch ( fieldNumber )
			{

				case 0:
					return "AgencyCode";
					
				case 1:
					return "MachineID";
					
				case 2:
					return "CaseType";
					
				case 3:
					return "ClientAssignedNumber";
					
				case 4:
					return "ServerAssignedNumber";
					
				case 5:
					return "CreatedDate";
					
				case 6:
					return "CreatedTime";
					
				case 7:
					return "CreatedID";
					
				case 8:
					return "ModifiedDate";
					
				case 9:
					return "ModifiedTime";
					
				case 10:
					return "ModifiedID";
					
				case 11:
					return "Filler";
					
				default:
					return "";
			}
		}
		
		/// <summary>
		/// Returns the fieldNumber (zero based) of the specified fieldName 
		/// </summary>
		/// <param name="fieldName">Exact (case sensative) field name of a property in this class</param>
		/// <returns>Zero (0) based field number</returns>
		public short tFieldByName( string fieldName )
		{
			// Matching is exact and case-sensitive; an unknown name gives -1.
			switch ( fieldName )
			{

				case "AgencyCode":
					return 0;
					
				case "MachineID":
					return 1;
					
				case "CaseType":
					return 2;
					
				case "ClientAssignedNumber":
					return 3;
					
				case "ServerAssignedNumber":
					return 4;
					
				case "CreatedDate":
					return 5;
					
				case "CreatedTime":
					return 6;
					
				case "CreatedID":
					return 7;
					
				case "ModifiedDate":
					return 8;
					
				case "ModifiedTime":
					return 9;
					
				case "ModifiedID":
					return 10;
					
				case "Filler":
					return 11;
					
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Returns the starting position of the specified fieldNumber (zero based)
		/// </summary>
		/// <param name="fieldNumber">Zero (0) based field number</param>
		/// <returns>Start position of given fieldNumber</returns>
		public short tFieldStartPosition( short fieldNumber )
		{
			// These are zero-based; each start is the previous start plus its width, so
			// CreatedDate is at 24 = 20 + 4. Packing and unpacking do not read this table. An
			// unknown number gives 0, which cannot be told apart from AgencyCode.
			switch ( fieldNumber )
			{

				case 0:
					return 0;
					
				case 1:
					return 10;
					
				case 2:
					return 14;
					
				case 3:
					return 16;
					
				case 4:
					return 20;
					
				case 5:
					return 24;
					
				case 6:
					return 32;
					
				case 7:
					return 36;
					
				case 8:
					return 43;
					
				case 9:
					return 51;
					
				case 10:
					return 55;
					
				case 11:
					return 62;
					
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Returns the length of the specified fieldNumber (zero based)
		/// </summary>
		/// <param name="fieldNumber">Zero (0) based field number</param>
		/// <returns>Length of given fieldNumber</returns>
		public short tFieldLength( short fieldNumber )
		{
			// An unknown number gives 0. These widths alone decide where each field is cut when a
			// record is unpacked.
			switch ( fieldNumber )
			{

				case 0:
					return 10;
					
				case 1:
					return 4;
					
				case 2:
					return 2;
					
				case 3:
					return 4;
					
				case 4:
					return 4;
					
				case 5:
					return 8;
					
				case 6:
					return 4;
					
				case 7:
					return 7;
					
				case 8:
					return 8;
					
				case 9:
					return 4;
					
				case 10:
					return 7;
					
				case 11:
					return 100;
					
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Returns the value of the specified fieldNumber (zero based)
		/// </summary>
		/// <param name="fieldNumber">Zero (0) based field number</param>
		/// <returns>String</returns>
		public string tGetFieldValue( short fieldNumber )
		{
			switch ( fieldNumber )
			{

				case 0:
					return this.AgencyCode;
					
				case 1:
					return this.MachineID;
					
				case 2:
					return this.CaseType;
					
				case 3:
					return this.ClientAssignedNumber;
					
				case 4:
					return this.ServerAssignedNumber;
					
				case 5:
					return this.CreatedDate;
					
				case 6:
					return this.CreatedTime;
					
				case 7:
					return this.CreatedID;
					
				case 8:
					return this.ModifiedDate;
					
				case 9:
					return this.ModifiedTime;
					
				case 10:
					return this.ModifiedID;
					
				case 11:
					return this.Filler;
					
				default:
					return "";
			}
		}
		
		/// <summary>
		/// Sets the value of the specified fieldNumber (zero based)
		/// </summary>
		/// <param name="fieldNumber">Zero (0) based field number</param>
		/// <param name="fieldValue">String value to be set into the given field</param>
		public void tSetFieldValue( short fieldNumber, string fieldValue )
		{
			// Values go through the property setters, so truncation and trimming apply. Unknown
			// numbers do nothing.
			switch ( fieldNumber )
			{

				case 0:
					this.AgencyCode = fieldValue;
					break;
					
				case 1:
					this.MachineID = fieldValue;
					break;
					
				case 2:
					this.CaseType = fieldValue;
					break;
					
				case 3:
					this.ClientAssignedNumber = fieldValue;
					break;
					
				case 4:
					this.ServerAssignedNumber = fieldValue;
					break;
					
				case 5:
					this.CreatedDate = fieldValue;
					break;
					
				case 6:
					this.CreatedTime = fieldValue;
					break;
					
				case 7:
					this.CreatedID = fieldValue;
					break;
					
				case 8:
					this.ModifiedDate = fieldValue;
					break;
					
				case 9:
					this.ModifiedTime = fieldValue;
					break;
					
				case 10:
					this.ModifiedID = fieldValue;
					break;
					
				case 11:
					this.Filler = fieldValue;
					break;
					
				default:
					break;
			}
		}
		
		/// <summary>
		/// Sets the value of every field to "", in preparation for the next use
		/// </summary>
		public void tClearRec()
		{
			int i;
			// Clearing through the setters leaves full-width spaces when AutoTrimFields is off.
			for ( i = 0; ( i <= ( this.tFieldCount - 1 ) ); i ++ )
			{
				this.tSetFieldValue( ( short ) ( i ), "" );
			}
		}
		
		/// <summary>
		/// Clones all field values of the given object into this object
		/// </summary>
		/// <param name="sourceRecObj">Object of a class with matching tRecBuffer properties</param>
		public void tClone( object sourceRecObj )
		{
			try
			{
				if ( sourceRecObj != null )
				{
					// Only simple type names are compared. A same-named class from another
					// namespace passes, but the reflection read from it then throws, and the catch
					// turns that into a cleared record.
					if ( sourceRecObj.GetType().Name == this.GetType().Name )
					{
						// The copy goes through the packed text, so the source's trim setting does
						// not carry over.
						this.tRecBuffer = ( string ) this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null );
					}
					else
					{
						this.tRecBuffer = "";
					}
				}
				else
				{
					this.tRecBuffer = "";
				}
				
			}
			catch
			{
				this.tRecBuffer = "";
			}
		}
		
		private string GetAutoTrimmedField( string fieldValue, short fieldLength )
		{
			if ( this._autoTrimFields )
			{
				// Trimming drops leading spaces too, so a right-aligned "  12" comes back as "12"
				// and packs as "12  ".
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		private void PrepAddToRecord()
		{
			this._recordToBuild = "";
		}
		
		private void AddToRecord( string field, short fieldLength )
		{
			if ( fieldLength > 0 )
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		
		private void PrepGetField( string entireRecord )
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// A non-positive fieldLength returns the remainder of the record. A failed Substring is
		/// caught, returns "" and ends the record for all later fields.
		/// </summary>
		private string GetField( short fieldLength )
		{
			string ret = "";
			
			try
			{
				if ( this._nextStartField > 0 )
				{
					if ( fieldLength > 0 )
					{
						ret = this._recordToSplit.Substring( ( this._nextStartField - 1 ), Math.Min(fieldLength, this._recordToSplit.Length - ( this._nextStartField - 1 ) ) );
						this._nextStartField += fieldLength;
						if ( this._nextStartField > this._recordToSplit.Length )
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						ret = this._recordToSplit.Substring( ( this._nextStartField - 1 ) );
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return "";
			}
			
			return ret;
		}
		
		private string GetRecord( short smallestLength )
		{
			string ret = "";
			
			// Shorter records are space-padded to smallestLength; longer ones are returned
			// unchanged.
			if ( this._recordToBuild.Length < smallestLength )
			{
				if ( smallestLength > 0 )
				{
					ret = this._recordToBuild.PadRight(smallestLength).Substring( 0, smallestLength);
				}
				else
				{
					ret = this._recordToBuild;
				}
			}
			else
			{
				ret = this._recordToBuild;
			}
			
			return ret;
		}

	}
}
