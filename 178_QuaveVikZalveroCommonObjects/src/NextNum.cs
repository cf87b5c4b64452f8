using System;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// <b>NEXTNUM</b><br></br><i>Next Number Set Table</i>
/// </summary>
	[Serializable()]
	public class NextNum : IDisposable, IZalveroCommonObject
	{
		
		#region Private Variables
		
		/// <summary>
		/// The record is every field packed in tFieldName order, each padded to its tFieldLength:
		/// 10+3+5+3+1+20+8+4+7+8+4+7+20+55 = 155. Changing a field width means changing this total,
		/// the start table, the length table and that property's setter together.
		/// </summary>
		private short _fixedRecordLength = 155;
		/// <summary>
		/// This must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
		/// tSetFieldValue, because every loop runs from 0 through tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 14;
		
		private string _agencyCode = "";
		private string _numTypeKey = "";
		private string _numSubType = "";
		private string _prefix = "";
		private string _allowResetYN = "";
		private string _nextnumber = "";
		private string _numberSetDate = "";
		private string _numberSetTime = "";
		private string _numberSetID = "";
		private string _numberLastUsedDate = "";
		private string _numberLastUsedTime = "";
		private string _numberLastUsedID = "";
		private string _upperBound = "";
		private string _filler = "";
		
		#endregion

		private bool _disposed; 
		private bool _autoTrimFields;
		/// <summary>
		/// This holds scratch state for unpacking, and _recordToBuild holds it for packing. Both
		/// live on the instance, so two packs or unpacks on the same object must not run at once.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// This is the one-based position of the next field in _recordToSplit. A value of -1 marks
		/// the record as used up, so every later GetField returns "".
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
				// The flag is set first, so re-parsing the packed record runs every stored value
				// through its setter under the new mode. Turning trimming on makes "AB        "
				// into "AB", and turning it off pads "AB" back out to full width.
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
				
				// Each value is padded to its width and then appended with length -1, so
				// AddToRecord adds it as is. Since the setters cut every value to its width, the
				// result is always exactly 155 characters.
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
				// Fields are read back in order by width alone; tFieldStartPosition is not used.
				// If the record is short, empty or null, the field it runs out in and every later
				// field become "" before passing through the setter. For a 30-character record the
				// first five fields are kept, and nextnumber (characters 23-42) and everything
				// after it come back empty.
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
				// A value longer than 10 is cut to its first 10 characters without trimming, even
				// when AutoTrimFields is on. A shorter value is trimmed or padded to 10 by
				// GetAutoTrimmedField. A null value throws at value.Length.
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
        /// Sets/Gets data for field NumTypeKey
        /// </summary>
        /// <returns>string</returns>
        public string NumTypeKey
        {
            get
            {
                return this._numTypeKey;
            }

            set
            {
                if (value.Length > 3)
                {
                    this._numTypeKey = value.Substring(0, 3);
                }
                else
                {
                    this._numTypeKey = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
		
		/// <summary>
		/// Sets/Gets data for field numSubType
		/// </summary>
		/// <returns>string</returns>
		public string numSubType
		{
			get
			{
				return this._numSubType;
			}
			
			set
			{
				if ( value.Length > 5 )
				{
					this._numSubType = value.Substring( 0, 5 );
				}
				else
				{
					this._numSubType = this.GetAutoTrimmedField( value, 5 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field Prefix
		/// </summary>
		/// <returns>string</returns>
		public string Prefix
		{
			get
			{
				return this._prefix;
			}
			
			set
			{
				if ( value.Length > 3 )
				{
					this._prefix = value.Substring( 0, 3 );
				}
				else
				{
					this._prefix = this.GetAutoTrimmedField( value, 3 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field AllowResetYN
		/// </summary>
		/// <returns>string</returns>
		public string AllowResetYN
		{
			get
			{
				return this._allowResetYN;
			}
			
			set
			{
				if ( value.Length > 1 )
				{
					this._allowResetYN = value.Substring( 0, 1 );
				}
				else
				{
					this._allowResetYN = this.GetAutoTrimmedField( value, 1 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field nextnumber
		/// </summary>
		/// <returns>string</returns>
		public string nextnumber
		{
			get
			{
				return this._nextnumber;
			}
			
			set
			{
				if ( value.Length > 20 )
				{
					this._nextnumber = value.Substring( 0, 20 );
				}
				else
				{
					this._nextnumber = this.GetAutoTrimmedField( value, 20 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field NumberSetDate
		/// </summary>
		/// <returns>string</returns>
		public string NumberSetDate
		{
			get
			{
				return this._numberSetDate;
			}
			
			set
			{
				if ( value.Length > 8 )
				{
					this._numberSetDate = value.Substring( 0, 8 );
				}
				else
				{
					this._numberSetDate = this.GetAutoTrimmedField( value, 8 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field NumberSetTime
		/// </summary>
		/// <returns>string</returns>
		public string NumberSetTime
		{
			get
			{
				return this._numberSetTime;
			}
			
			set
			{
				if ( value.Length > 4 )
				{
					this._numberSetTime = value.Substring( 0, 4 );
				}
				else
				{
					this._numberSetTime = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field NumberSetID
		/// </summary>
		/// <returns>string</returns>
		public string NumberSetID
		{
			get
			{
				return this._numberSetID;
			}
			
			set
			{
				if ( value.Length > 7 )
				{
					this._numberSetID = value.Substring( 0, 7 );
				}
				else
				{
					this._numberSetID = this.GetAutoTrimmedField( value, 7 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field NumberLastUsedDate
		/// </summary>
		/// <returns>string</returns>
		public string NumberLastUsedDate
		{
			get
			{
				return this._numberLastUsedDate;
			}
			
			set
			{
				if ( value.Length > 8 )
				{
					this._numberLastUsedDate = value.Substring( 0, 8 );
				}
				else
				{
					this._numberLastUsedDate = this.GetAutoTrimmedField( value, 8 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field NumberLastUsedTime
		/// </summary>
		/// <returns>string</returns>
		public string NumberLastUsedTime
		{
			get
			{
				return this._numberLastUsedTime;
			}
			
			set
			{
				if ( value.Length > 4 )
				{
					this._numberLastUsedTime = value.Substring( 0, 4 );
				}
				else
				{
					this._numberLastUsedTime = this.GetAutoTrimmedField( value, 4 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field NumberLastUsedID
		/// </summary>
		/// <returns>string</returns>
		public string NumberLastUsedID
		{
			get
			{
				return this._numberLastUsedID;
			}
			
			set
			{
				if ( value.Length > 7 )
				{
					this._numberLastUsedID = value.Substring( 0, 7 );
				}
				else
				{
					this._numberLastUsedID = this.GetAutoTrimmedField( value, 7 );
				}
			}
		}
		
		/// <summary>
		/// Sets/Gets data for field UpperBound
		/// </summary>
		/// <returns>string</returns>
		public string UpperBound
		{
			get
			{
				return this._upperBound;
			}
			
			set
			{
				if ( value.Length > 20 )
				{
					this._upperBound = value.Substring( 0, 20 );
				}
				else
				{
					this._upperBound = this.GetAutoTrimmedField( value, 20 );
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
				// Filler takes the 55 characters left after UpperBound, at positions 100 to 154.
				if ( value.Length > 55 )
				{
					this._filler = value.Substring( 0, 55 );
				}
				else
				{
					this._filler = this.GetAutoTrimmedField( value, 55 );
				}
			}
		}
		
		
		
		/// <summary>
		/// NextNum object constructor
		/// </summary>
		public NextNum()
		{
		}
		
		/// <summary>
		/// Releases all resource used by this object.
		/// </summary>
		public void Dispose()
		{
			// Nothing is released beyond setting _disposed, so calling this more than once is
			// harmless.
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
			// A number outside 0-13 returns "".
			switch ( fieldNumber )
			{

				case 0:
					return "AgencyCode";
					
				case 1:
					return "NumTypeKey";
					
				case 2:
					return "numSubType";
					
				case 3:
					return "Prefix";
					
				case 4:
					return "AllowResetYN";
					
				case 5:
					return "nextnumber";
					
				case 6:
					return "NumberSetDate";
					
				case 7:
					return "NumberSetTime";
					
				case 8:
					return "NumberSetID";
					
				case 9:
					return "NumberLastUsedDate";
					
				case 10:
					return "NumberLastUsedTime";
					
				case 11:
					return "NumberLastUsedID";
					
				case 12:
					return "UpperBound";
					
				case 13:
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
			// Matching is exact and case-sensitive, so "NumSubType" gives -1. Note that numSubType
			// and nextnumber start in lower case.
			switch ( fieldName )
			{

				case "AgencyCode":
					return 0;
					
				case "NumTypeKey":
					return 1;
					
				case "numSubType":
					return 2;
					
				case "Prefix":
					return 3;
					
				case "AllowResetYN":
					return 4;
					
				case "nextnumber":
					return 5;
					
				case "NumberSetDate":
					return 6;
					
				case "NumberSetTime":
					return 7;
					
				case "NumberSetID":
					return 8;
					
				case "NumberLastUsedDate":
					return 9;
					
				case "NumberLastUsedTime":
					return 10;
					
				case "NumberLastUsedID":
					return 11;
					
				case "UpperBound":
					return 12;
					
				case "Filler":
					return 13;
					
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
			// These are zero-based offsets, where each start is the previous start plus that
			// field's length; for example, nextnumber is at 22 = 21 + 1. Packing and unpacking
			// never read this table, so it must be kept in step with tFieldLength by hand. An
			// unknown number returns 0, the same as AgencyCode.
			switch ( fieldNumber )
			{

				case 0:
					return 0;
					
				case 1:
					return 10;
					
				case 2:
					return 13;
					
				case 3:
					return 18;
					
				case 4:
					return 21;
					
				case 5:
					return 22;
					
				case 6:
					return 42;
					
				case 7:
					return 50;
					
				case 8:
					return 54;
					
				case 9:
					return 61;
					
				case 10:
					return 69;
					
				case 11:
					return 73;
					
				case 12:
					return 80;
					
				case 13:
					return 100;
					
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
			// An out-of-range number gives 0. These widths drive both the padding in the
			// tRecBuffer getter and the slicing in its setter.
			switch ( fieldNumber )
			{

				case 0:
					return 10;
					
				case 1:
					return 3;
					
				case 2:
					return 5;
					
				case 3:
					return 3;
					
				case 4:
					return 1;
					
				case 5:
					return 20;
					
				case 6:
					return 8;
					
				case 7:
					return 4;
					
				case 8:
					return 7;
					
				case 9:
					return 8;
					
				case 10:
					return 4;
					
				case 11:
					return 7;
					
				case 12:
					return 20;
					
				case 13:
					return 55;
					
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
					return this.NumTypeKey;
					
				case 2:
					return this.numSubType;
					
				case 3:
					return this.Prefix;
					
				case 4:
					return this.AllowResetYN;
					
				case 5:
					return this.nextnumber;
					
				case 6:
					return this.NumberSetDate;
					
				case 7:
					return this.NumberSetTime;
					
				case 8:
					return this.NumberSetID;
					
				case 9:
					return this.NumberLastUsedDate;
					
				case 10:
					return this.NumberLastUsedTime;
					
				case 11:
					return this.NumberLastUsedID;
					
				case 12:
					return this.UpperBound;
					
				case 13:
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
			// Each case goes through the property setter, so values are truncated, trimmed or
			// padded just as a direct assignment would be. Unknown field numbers are ignored.
			switch ( fieldNumber )
			{

				case 0:
					this.AgencyCode = fieldValue;
					break;
					
				case 1:
					this.NumTypeKey = fieldValue;
					break;
					
				case 2:
					this.numSubType = fieldValue;
					break;
					
				case 3:
					this.Prefix = fieldValue;
					break;
					
				case 4:
					this.AllowResetYN = fieldValue;
					break;
					
				case 5:
					this.nextnumber = fieldValue;
					break;
					
				case 6:
					this.NumberSetDate = fieldValue;
					break;
					
				case 7:
					this.NumberSetTime = fieldValue;
					break;
					
				case 8:
					this.NumberSetID = fieldValue;
					break;
					
				case 9:
					this.NumberLastUsedDate = fieldValue;
					break;
					
				case 10:
					this.NumberLastUsedTime = fieldValue;
					break;
					
				case 11:
					this.NumberLastUsedID = fieldValue;
					break;
					
				case 12:
					this.UpperBound = fieldValue;
					break;
					
				case 13:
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
			// Each "" passes through its setter, so with AutoTrimFields off the fields end up as
			// full-width spaces rather than empty strings.
			int i;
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
				// A null source, a type with a different simple name, or any exception while
				// copying leaves this object cleared rather than unchanged.
				if ( sourceRecObj != null )
				{
					// Only Name is compared, not the namespace. A same-named type from elsewhere
					// passes this check, but reading this type's tRecBuffer property from it then
					// throws and lands in the catch below.
					if ( sourceRecObj.GetType().Name == this.GetType().Name )
					{
						// The copy goes through the packed buffer, so values are re-trimmed or
						// re-padded under this object's AutoTrimFields setting, not the source's.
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
			// Trim removes leading as well as trailing whitespace. A " 12" read from a record is
			// stored as "12" and packed back as "12 " in a three-wide field.
			if ( this._autoTrimFields )
			{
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
		/// A fieldLength of 0 or less takes the rest of the record. An out-of-range read is caught
		/// and returns "" with the record marked used up, so a partly present field is dropped
		/// whole rather than cut short.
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
						ret = this._recordToSplit.Substring( ( this._nextStartField - 1 ), fieldLength);
						this._nextStartField += fieldLength;
						// Stepping just past the last character also marks the record used up;
						// after the 14th field of a 155-character record the position is 156.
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
		
		/// <summary>
		/// A record shorter than smallestLength is padded with spaces up to that length; a longer
		/// one is returned as built.
		/// </summary>
		private string GetRecord( short smallestLength )
		{
			string ret = "";
			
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
