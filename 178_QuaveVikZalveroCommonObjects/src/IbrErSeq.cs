/*
 * Maps one fixed-width text record to named string fields and back. Twelve fixed fields of set
 * widths fill the first 49 characters, and VarPortion takes whatever text follows them. Assigning
 * tRecBuffer moves a cursor through the text in field order and passes each slice to the matching
 * property setter. Reading tRecBuffer pads each stored value to its width and joins the values
 * into one record. The tField methods address the same fields by index or name, and each fixed
 * setter cuts, pads or trims its input, depending on AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    #region " class IbrErSeq "
	/// <summary>
	/// Serialization writes the private parse and build buffers along with the field values.
	/// </summary>
	[Serializable()]
	public class IbrErSeq : IDisposable, IZalveroCommonObject
	{
		#region " fields "
		/// <summary>
		/// Width that a built record is padded up to. It equals the sum of the twelve fixed widths:
		/// 4+2+3+2+4+2+4+3+1+7+6+11 = 49.
		/// </summary>
		private short		_fixedRecordLength			= 49;
		/// <summary>
		/// Counts VarPortion as well, so the build and parse loops run over indexes 0 to 12.
		/// </summary>
		private	int			_fieldCount					=		13;
		private bool		_disposed					= false;
		private bool		_autoTrimFields				= false;
		/// <summary>
		/// _recordToSplit and _nextStartField form the parse cursor used by the tRecBuffer setter.
		/// The cursor is one-based, and -1 means no more text may be read.
		/// </summary>
		private string		_recordToSplit				= string.Empty;
		private short		_nextStartField				=		0;
		/// <summary>
		/// Collects the output text while the tRecBuffer getter runs; it is shared instance state.
		/// </summary>
		private string		_recordToBuild				= string.Empty;
		
		private string	_errorID	                = string.Empty;
		private string	_segmentLvl	                = string.Empty;
		private string	_segmentSeq	                = string.Empty;
		private string	_segmentField	            = string.Empty;
		private string	_errorCode	                = string.Empty;
		private string	_eDSMonth	                = string.Empty;
		private string	_eDSYear	                = string.Empty;
		private string	_eDSDescriptor	            = string.Empty;
		private string	_eDSAction	                = string.Empty;
		private string	_eDSMM	                    = string.Empty;
		private string	_eDSTape	                = string.Empty;
		private string	_eDSDataValue	            = string.Empty;
		private string	_varPortion	                = string.Empty;
		#endregion

		#region " properties "
		public	bool			AutoTrimFields
		{
			get					{return _autoTrimFields;}
			// Assigning tRecBuffer to itself builds the record and parses it back. Every stored
			// value then passes through its setter again and comes out trimmed or padded under the
			// new mode.
			set					{_autoTrimFields=value; tRecBuffer=tRecBuffer;}
		}
		public	int			tFieldCount
		{
			get					{return _fieldCount;}
		}
		public	short		tFixedRecLen
		{
			get					{return _fixedRecordLength;}
		}

		public string tRecBuffer
		{
			get
			{
				string recToReturn = string.Empty;
				// The build buffer keeps its text between calls, so it must be emptied before each
				// build.
				PrepAddToRecord();

				for( short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++ )
				{
					if( tFieldName( fieldNumber ) != "VarPortion" )
					{
						// Padding here keeps each fixed field at its width even when
						// AutoTrimFields stored it trimmed, so VarPortion always starts at offset
						// 49.
						AddToRecord( tGetFieldValue( fieldNumber ).PadRight( tFieldLength( fieldNumber ) ), -1 );
					}
					else if( tFieldName( fieldNumber ) == "VarPortion" )
					{
						// VarPortion is appended unpadded, so the record is as long as the fixed
						// part plus this text.
						AddToRecord( tGetFieldValue( fieldNumber ), -1 );
					}
				}
				// The padded fixed fields already fill 49 characters, so GetRecord hands the built
				// text back unchanged, and a long VarPortion is never cut.
				recToReturn = GetRecord( tFixedRecLen );
				return recToReturn;
			}
			set
			{
				// The loop must run in index order, because each GetField call takes the next
				// slice after the previous one.
				PrepGetField( value );
				for( short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++ )
				{
					if( tFieldName( fieldNumber ) != "VarPortion" )
					{
						// A record shorter than the fixed layout makes the read fail inside
						// GetField. That field and every later one then get an empty string, which
						// the setter pads or trims like any short value.
						tSetFieldValue( fieldNumber, GetField( tFieldLength( fieldNumber ) ) );
					}
					else if( tFieldName( fieldNumber ) == "VarPortion" )
					{
						// Takes the rest of the text after offset 49. For a record of exactly 49
						// characters the cursor is already -1, so VarPortion becomes empty.
						tSetFieldValue( fieldNumber, GetField( -1 ) );
					}
				}
			}
		}

		public	string		ErrorID
		{
			get					{return _errorID;}
			// Every fixed-width setter keeps this rule: longer input is cut to the width without
			// trimming, and shorter input goes through GetAutoTrimmedField. For example, with
			// width 4, "ABCDEF" is stored as "ABCD", and "AB" as "AB  ", or as "AB" when
			// AutoTrimFields is on. A null value throws on the Length check.
			set
			{
				if( value.Length > 4 )
				{
					_errorID = value.Substring( 0, 4 );
				}
				else
				{
					_errorID = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		SegmentLvl
		{
			get					{return _segmentLvl;}
			set
			{
				if( value.Length > 2 )
				{
					_segmentLvl = value.Substring( 0, 2 );
				}
				else
				{
					_segmentLvl = GetAutoTrimmedField( value, 2 );
				}
			}
		}
		public	string		SegmentSeq
		{
			get					{return _segmentSeq;}
			set
			{
				if( value.Length > 3 )
				{
					_segmentSeq = value.Substring( 0, 3 );
				}
				else
				{
					_segmentSeq = GetAutoTrimmedField( value, 3 );
				}
			}
		}
		public	string		SegmentField
		{
			get					{return _segmentField;}
			set
			{
				if( value.Length > 2 )
				{
					_segmentField = value.Substring( 0, 2 );
				}
				else
				{
					_segmentField = GetAutoTrimmedField( value, 2 );
				}
			}
		}
		public	string		ErrorCode
		{
			get					{return _errorCode;}
			set
			{
				if( value.Length > 4 )
				{
					_errorCode = value.Substring( 0, 4 );
				}
				else
				{
					_errorCode = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		EDSMonth
		{
			get					{return _eDSMonth;}
			set
			{
				if( value.Length > 2 )
				{
					_eDSMonth = value.Substring( 0, 2 );
				}
				else
				{
					_eDSMonth = GetAutoTrimmedField( value, 2 );
				}
			}
		}
		public	string		EDSYear
		{
			get					{return _eDSYear;}
			set
			{
				if( value.Length > 4 )
				{
					_eDSYear = value.Substring( 0, 4 );
				}
				else
				{
					_eDSYear = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		EDSDescriptor
		{
			get					{return _eDSDescriptor;}
			set
			{
				if( value.Length > 3 )
				{
					_eDSDescriptor = value.Substring( 0, 3 );
				}
				else
				{
					_eDSDescriptor = GetAutoTrimmedField( value, 3 );
				}
			}
		}
		public	string		EDSAction
		{
			get					{return _eDSAction;}
			set
			{
				if( value.Length > 1 )
				{
					_eDSAction = value.Substring( 0, 1 );
				}
				else
				{
					_eDSAction = GetAutoTrimmedField( value, 1 );
				}
			}
		}
		public	string		EDSMM
		{
			get					{return _eDSMM;}
			set
			{
				if( value.Length > 7 )
				{
					_eDSMM = value.Substring( 0, 7 );
				}
				else
				{
					_eDSMM = GetAutoTrimmedField( value, 7 );
				}
			}
		}
		public	string		EDSTape
		{
			get					{return _eDSTape;}
			set
			{
				if( value.Length > 6 )
				{
					_eDSTape = value.Substring( 0, 6 );
				}
				else
				{
					_eDSTape = GetAutoTrimmedField( value, 6 );
				}
			}
		}
		public	string		EDSDataValue
		{
			get					{return _eDSDataValue;}
			set
			{
				if( value.Length > 11 )
				{
					_eDSDataValue = value.Substring( 0, 11 );
				}
				else
				{
					_eDSDataValue = GetAutoTrimmedField( value, 11 );
				}
			}
		}
		public	string		VarPortion
		{
			get					{return _varPortion;}
			// No width limit applies; the value is stored exactly as given, with no padding or
			// trimming.
			set					{_varPortion = value;}
		}
		#endregion

		#region " constructor; dispose "
		public IbrErSeq()
		{

		}

		/// <summary>
		/// Only sets the disposed flag, since the instance holds nothing else to release.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		private void Dispose( bool disposing )
		{
			if( !_disposed )
			{
				_disposed = true;
			}
		}
		#endregion
		
		#region " tField methods "
		/// <summary>
		/// Index-to-name table whose order is the order of the fields in the record. tRecBuffer
		/// uses the name "VarPortion" to choose the unpadded, rest-of-record handling. Indexes
		/// outside 0 to 12 give an empty string.
		/// </summary>
		public string tFieldName( short fieldNumber )
		{
			string fieldName = string.Empty;

			switch( fieldNumber )
			{
				case 0:
					fieldName = "ErrorID";
					break;
				case 1:
					fieldName = "SegmentLvl";
					break;
				case 2:
					fieldName = "SegmentSeq";
					break;
				case 3:
					fieldName = "SegmentField";
					break;
				case 4:
					fieldName = "ErrorCode";
					break;
				case 5:
					fieldName = "EDSMonth";
					break;
				case 6:
					fieldName = "EDSYear";
					break;
				case 7:
					fieldName = "EDSDescriptor";
					break;
				case 8:
					fieldName = "EDSAction";
					break;
				case 9:
					fieldName = "EDSMM";
					break;
				case 10:
					fieldName = "EDSTape";
					break;
				case 11:
					fieldName = "EDSDataValue";
					break;
				case 12:
					fieldName = "VarPortion";
					break;
				default:
					fieldName = string.Empty;
					break;
			}
			return fieldName;
		}

		/// <summary>
		/// Reverse of tFieldName. The match is case-sensitive, and any unknown name returns -1.
		/// </summary>
		public short tFieldByName( string fieldName )
		{
			short fieldNumber = -1;
			
			switch( fieldName )
			{
				case "ErrorID":
					fieldNumber = 0;
					break;
				case "SegmentLvl":
					fieldNumber = 1;
					break;
				case "SegmentSeq":
					fieldNumber = 2;
					break;
				case "SegmentField":
					fieldNumber = 3;
					break;
				case "ErrorCode":
					fieldNumber = 4;
					break;
				case "EDSMonth":
					fieldNumber = 5;
					break;
				case "EDSYear":
					fieldNumber = 6;
					break;
				case "EDSDescriptor":
					fieldNumber = 7;
					break;
				case "EDSAction":
					fieldNumber = 8;
					break;
				case "EDSMM":
					fieldNumber = 9;
					break;
				case "EDSTape":
					fieldNumber = 10;
					break;
				case "EDSDataValue":
					fieldNumber = 11;
					break;
				case "VarPortion":
					fieldNumber = 12;
					break;
				default:
					fieldNumber = -1;
					break;
			}
			return fieldNumber;
		}
	
		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width; for example,
		/// SegmentSeq sits at 6 = 4 + 2. Unknown indexes return 0, the same as ErrorID. Parsing and
		/// building walk the fields in order and never read these offsets.
		/// </summary>
		public short tFieldStartPosition( short fieldNumber )
		{
			short startPosition = 0;

			switch( fieldNumber )
			{
				case 0:
					startPosition = 0;
					break;
				case 1:
					startPosition = 4;
					break;
				case 2:
					startPosition = 6;
					break;
				case 3:
					startPosition = 9;
					break;
				case 4:
					startPosition = 11;
					break;
				case 5:
					startPosition = 15;
					break;
				case 6:
					startPosition = 17;
					break;
				case 7:
					startPosition = 21;
					break;
				case 8:
					startPosition = 24;
					break;
				case 9:
					startPosition = 25;
					break;
				case 10:
					startPosition = 32;
					break;
				case 11:
					startPosition = 38;
					break;
				case 12:
					startPosition = 49;
					break;
				default:
					startPosition = 0;
					break;
			}
			
			return startPosition;
		}
	
		/// <summary>
		/// These widths must match the setter limits and sum to _fixedRecordLength; changing one
		/// alone shifts every later field. The VarPortion width is not read by the build or parse
		/// code, which treat that field as open-ended.
		/// </summary>
		public short tFieldLength( short fieldNumber )
		{
			short fieldLength = 0;

			switch( fieldNumber )
			{
				case 0:
					fieldLength = 4;
					break;
				case 1:
					fieldLength = 2;
					break;
				case 2:
					fieldLength = 3;
					break;
				case 3:
					fieldLength = 2;
					break;
				case 4:
					fieldLength = 4;
					break;
				case 5:
					fieldLength = 2;
					break;
				case 6:
					fieldLength = 4;
					break;
				case 7:
					fieldLength = 3;
					break;
				case 8:
					fieldLength = 1;
					break;
				case 9:
					fieldLength = 7;
					break;
				case 10:
					fieldLength = 6;
					break;
				case 11:
					fieldLength = 11;
					break;
				case 12:
					fieldLength = 16335;
					break;
				default:
					fieldLength = 0;
					break;
			}

			
			return fieldLength;
		}

		/// <summary>
		/// Returns the stored value as its setter left it, padded or trimmed. Unknown indexes give
		/// an empty string.
		/// </summary>
		public string tGetFieldValue( short fieldNumber )
		{
			string returnString = string.Empty;
			
			switch( fieldNumber )
			{
				case 0:
					returnString = this.ErrorID;
					break;
				case 1:
					returnString = this.SegmentLvl;
					break;
				case 2:
					returnString = this.SegmentSeq;
					break;
				case 3:
					returnString = this.SegmentField;
					break;
				case 4:
					returnString = this.ErrorCode;
					break;
				case 5:
					returnString = this.EDSMonth;
					break;
				case 6:
					returnString = this.EDSYear;
					break;
				case 7:
					returnString = this.EDSDescriptor;
					break;
				case 8:
					returnString = this.EDSAction;
					break;
				case 9:
					returnString = this.EDSMM;
					break;
				case 10:
					returnString = this.EDSTape;
					break;
				case 11:
					returnString = this.EDSDataValue;
					break;
				case 12:
					returnString = this.VarPortion;
					break;
				default:
					returnString = string.Empty;
					break;
			}
			return returnString;
		}

		/// <summary>
		/// Goes through the property setters so that width limits apply. Unknown indexes change
		/// nothing.
		/// </summary>
		public void tSetFieldValue( short fieldNumber, string fieldValue )
		{
			switch( fieldNumber )
			{
				case 0:
					this.ErrorID = fieldValue; 
					break;
				case 1:
					this.SegmentLvl = fieldValue; 
					break;
				case 2:
					this.SegmentSeq = fieldValue; 
					break;
				case 3:
					this.SegmentField = fieldValue; 
					break;
				case 4:
					this.ErrorCode = fieldValue; 
					break;
				case 5:
					this.EDSMonth = fieldValue; 
					break;
				case 6:
					this.EDSYear = fieldValue; 
					break;
				case 7:
					this.EDSDescriptor = fieldValue; 
					break;
				case 8:
					this.EDSAction = fieldValue; 
					break;
				case 9:
					this.EDSMM = fieldValue; 
					break;
				case 10:
					this.EDSTape = fieldValue; 
					break;
				case 11:
					this.EDSDataValue = fieldValue; 
					break;
				case 12:
					this.VarPortion = fieldValue; 
					break;
			}
		}

		public void tClearRec()
		{
			// Each setter receives an empty string, so fixed fields become all spaces, or empty
			// with AutoTrimFields on. The final index 13 matches no case and changes nothing.
			for( short fieldNumber = 0; fieldNumber <= (tFieldCount); fieldNumber++ )
			{
				tSetFieldValue( fieldNumber, string.Empty );
			}
		}

		/// <summary>
		/// Copies another instance by reading its tRecBuffer through reflection and parsing that
		/// text here. Types are compared by simple name only. A null source, a different name or
		/// any exception instead parses an empty string, which leaves every field empty or padded
		/// blank.
		/// </summary>
		public void tClone( object sourceRecObj )
		{
			try
			{
				if( sourceRecObj != null ) 
				{
					if( sourceRecObj.GetType().Name == this.GetType().Name )
					{
						this.tRecBuffer = (string)this.GetType().GetProperty( "tRecBuffer" ).GetValue( sourceRecObj, null );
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

		#region " _PrivateMethods "
		/// <summary>
		/// When AutoTrimFields is off, pads to the width. When it is on, trims both ends, so a
		/// value of only spaces becomes empty.
		/// </summary>
		private string GetAutoTrimmedField( string fieldValue, short fieldLength )
		{
			if( _autoTrimFields )
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight( fieldLength );
			}
		}
		#endregion

		#region " _AddToRecord methods "
		private void PrepAddToRecord()
		{
			_recordToBuild  = string.Empty;
		}

		/// <summary>
		/// Pads only when fieldLength is positive. Zero or a negative length, which tRecBuffer
		/// passes, appends the text as is.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if( fieldLength > 0 )
			{
				_recordToBuild += field.PadRight( fieldLength );
			}
			else
			{
				_recordToBuild += field;
			}
		}
		#endregion

		#region " _GetField methods "
		private void PrepGetField( string entireRecord )
		{
			_recordToSplit  = entireRecord;
			// The cursor starts at 1 because positions are one-based, hence the - 1 in GetField.
			_nextStartField = 1;
		}

		private string GetField( short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				//-1 is for a field that will grab the rest of the record regardless.
				if( _nextStartField > 0 )
				{
					if(fieldLength > 0 )	
					{
						// Example: with the cursor at 5 and a width of 2, this reads offsets 4 and
						// 5 and moves the cursor to 7.
						tempField = _recordToSplit.Substring( (_nextStartField - 1), fieldLength );
						_nextStartField += fieldLength;
						// Once the cursor passes the end of the text, later calls return empty
						// strings without reading.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tempField = _recordToSplit.Substring( (_nextStartField - 1) );
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A field that runs past the end of the text comes back empty rather than partial,
				// and the cursor is closed.
				_nextStartField = -1;
				return string.Empty;
			}

			return tempField;
		}
		#endregion

		#region " _GetRecord "
		private string GetRecord( short smallestLength )
		{
			string returnedRecord = string.Empty;
			// Pads a short build up to smallestLength. A build of that length or longer, or a
			// smallestLength of zero or less, is returned unchanged.
			if( _recordToBuild.Length < smallestLength )
			{
				if( smallestLength > 0 )
				{
					returnedRecord = _recordToBuild.PadRight( smallestLength ).Substring( 0, smallestLength );
				}
				else
				{
					returnedRecord = _recordToBuild;
				}
			}
			else
			{ 
				returnedRecord = _recordToBuild;
			}
			return returnedRecord;
		}	
		#endregion



	}
	#endregion

}
