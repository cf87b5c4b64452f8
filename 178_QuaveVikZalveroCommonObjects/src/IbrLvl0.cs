/*
 * Maps one 87-character fixed-width record to eight named string fields and back. Every field has
 * a set width, and none is named VarPortion, so no open-ended tail follows the fixed part.
 * Assigning tRecBuffer walks a one-based cursor through the text, passing each slice to its
 * property setter. Reading tRecBuffer pads each value to its width and joins the values in index
 * order. Setters cut long input and pad or trim short input, depending on AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    #region " class IbrLvl0 "
	/// <summary>
	/// Serialization writes the private parse and build buffers along with the field values.
	/// </summary>
	[Serializable()]
	public class IbrLvl0 : IDisposable, IZalveroCommonObject
	{

		#region " fields "
		/// <summary>
		/// Sum of the eight widths: 9+2+4+12+2+4+4+50 = 87.
		/// </summary>
		private short		_fixedRecordLength			= 87;
		/// <summary>
		/// Every index from 0 to 7 is a fixed-width field.
		/// </summary>
		private	int			_fieldCount					=		8;
		private bool		_disposed					= false;
		private bool		_autoTrimFields				= false;
		/// <summary>
		/// _recordToSplit and _nextStartField are the parse cursor for the tRecBuffer setter. The
		/// cursor is one-based, and -1 means reading has stopped.
		/// </summary>
		private string		_recordToSplit				= string.Empty;
		private short		_nextStartField				=		0;
		private string		_recordToBuild				= string.Empty;
		
		private string	_oRINumber	                = string.Empty;
		private string	_zeroReportMonth	        = string.Empty;
		private string	_zeroReportYear	            = string.Empty;
		private string	_incidentNum	            = string.Empty;
		private string	_tapeMonth	                = string.Empty;
		private string	_tapeYear	                = string.Empty;
		private string	_cityIndicator	            = string.Empty;
		private string	_filler	                    = string.Empty;
		#endregion

		#region " properties "
		public	bool			AutoTrimFields
		{
			get					{return _autoTrimFields;}
			// Assigning tRecBuffer to itself builds and reparses the record, so stored values pass
			// through the setters again under the new mode.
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
				// The build buffer is instance state and must be emptied before each build.
				PrepAddToRecord();

				for( short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++ )
				{
					// No field here is named "VarPortion", so every field takes this padded
					// branch, and the other branch is never entered.
					if( tFieldName( fieldNumber ) != "VarPortion" )
					{
						AddToRecord( tGetFieldValue( fieldNumber ).PadRight( tFieldLength( fieldNumber ) ), -1 );
					}
					else if( tFieldName( fieldNumber ) == "VarPortion" )
					{
						AddToRecord( tGetFieldValue( fieldNumber ), -1 );
					}
				}
				// The padded fields total exactly 87 characters, so the record returned is always
				// 87 long.
				recToReturn = GetRecord( tFixedRecLen );
				return recToReturn;
			}
			set
			{
				// The fields must be read in index order, because each GetField call continues
				// from the last one.
				PrepGetField( value );
				for( short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++ )
				{
					if( tFieldName( fieldNumber ) != "VarPortion" )
					{
						// After Filler is read from a record of 87 or more characters, the cursor
						// sits at 88 and stops. Any text beyond 87 characters is therefore
						// ignored.
						tSetFieldValue( fieldNumber, GetField( tFieldLength( fieldNumber ) ) );
					}
					else if( tFieldName( fieldNumber ) == "VarPortion" )
					{
						tSetFieldValue( fieldNumber, GetField( -1 ) );
					}
				}
			}
		}

		public	string		ORINumber
		{
			get					{return _oRINumber;}
			set
			{
				// Longer input is cut to 9 characters without trimming, so "123456789AB" is stored
				// as "123456789". Shorter input is padded to 9, or trimmed when AutoTrimFields is
				// on. A null value throws on the Length check.
				if( value.Length > 9 )
				{
					_oRINumber = value.Substring( 0, 9 );
				}
				else
				{
					_oRINumber = GetAutoTrimmedField( value, 9 );
				}
			}
		}
		public	string		ZeroReportMonth
		{
			get					{return _zeroReportMonth;}
			set
			{
				if( value.Length > 2 )
				{
					_zeroReportMonth = value.Substring( 0, 2 );
				}
				else
				{
					_zeroReportMonth = GetAutoTrimmedField( value, 2 );
				}
			}
		}
		public	string		ZeroReportYear
		{
			get					{return _zeroReportYear;}
			set
			{
				if( value.Length > 4 )
				{
					_zeroReportYear = value.Substring( 0, 4 );
				}
				else
				{
					_zeroReportYear = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		IncidentNum
		{
			get					{return _incidentNum;}
			set
			{
				// Example: a 5-character incident number is stored as itself plus 7 spaces, making
				// 12, unless AutoTrimFields is on.
				if( value.Length > 12 )
				{
					_incidentNum = value.Substring( 0, 12 );
				}
				else
				{
					_incidentNum = GetAutoTrimmedField( value, 12 );
				}
			}
		}
		public	string		TapeMonth
		{
			get					{return _tapeMonth;}
			set
			{
				if( value.Length > 2 )
				{
					_tapeMonth = value.Substring( 0, 2 );
				}
				else
				{
					_tapeMonth = GetAutoTrimmedField( value, 2 );
				}
			}
		}
		public	string		TapeYear
		{
			get					{return _tapeYear;}
			set
			{
				if( value.Length > 4 )
				{
					_tapeYear = value.Substring( 0, 4 );
				}
				else
				{
					_tapeYear = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		CityIndicator
		{
			get					{return _cityIndicator;}
			set
			{
				if( value.Length > 4 )
				{
					_cityIndicator = value.Substring( 0, 4 );
				}
				else
				{
					_cityIndicator = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		Filler
		{
			get					{return _filler;}
			set
			{
				if( value.Length > 50 )
				{
					_filler = value.Substring( 0, 50 );
				}
				else
				{
					_filler = GetAutoTrimmedField( value, 50 );
				}
			}
		}
		#endregion

		#region " constructor; dispose "
		public IbrLvl0()
		{

		}

		/// <summary>
		/// Only sets the disposed flag, since nothing else is held.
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
		/// Index order here is the order of the fields in the record, and unknown indexes give an
		/// empty string.
		/// </summary>
		public string tFieldName( short fieldNumber )
		{
			string fieldName = string.Empty;

			switch( fieldNumber )
			{
				case 0:
					fieldName = "ORINumber";
					break;
				case 1:
					fieldName = "ZeroReportMonth";
					break;
				case 2:
					fieldName = "ZeroReportYear";
					break;
				case 3:
					fieldName = "IncidentNum";
					break;
				case 4:
					fieldName = "TapeMonth";
					break;
				case 5:
					fieldName = "TapeYear";
					break;
				case 6:
					fieldName = "CityIndicator";
					break;
				case 7:
					fieldName = "Filler";
					break;
				default:
					fieldName = string.Empty;
					break;
			}
			return fieldName;
		}

		/// <summary>
		/// Case-sensitive reverse lookup, with -1 for any unknown name.
		/// </summary>
		public short tFieldByName( string fieldName )
		{
			short fieldNumber = -1;
			
			switch( fieldName )
			{
				case "ORINumber":
					fieldNumber = 0;
					break;
				case "ZeroReportMonth":
					fieldNumber = 1;
					break;
				case "ZeroReportYear":
					fieldNumber = 2;
					break;
				case "IncidentNum":
					fieldNumber = 3;
					break;
				case "TapeMonth":
					fieldNumber = 4;
					break;
				case "TapeYear":
					fieldNumber = 5;
					break;
				case "CityIndicator":
					fieldNumber = 6;
					break;
				case "Filler":
					fieldNumber = 7;
					break;
				default:
					fieldNumber = -1;
					break;
			}
			return fieldNumber;
		}
	
		/// <summary>
		/// Zero-based offsets built from the widths; for example, IncidentNum starts at 15 = 11 + 4
		/// and Filler at 37 = 33 + 4. Unknown indexes return 0, and the parse and build code do not
		/// read these offsets.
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
					startPosition = 9;
					break;
				case 2:
					startPosition = 11;
					break;
				case 3:
					startPosition = 15;
					break;
				case 4:
					startPosition = 27;
					break;
				case 5:
					startPosition = 29;
					break;
				case 6:
					startPosition = 33;
					break;
				case 7:
					startPosition = 37;
					break;
				default:
					startPosition = 0;
					break;
			}
			
			return startPosition;
		}
	
		/// <summary>
		/// These widths must agree with the setter limits and sum to _fixedRecordLength, or later
		/// fields shift.
		/// </summary>
		public short tFieldLength( short fieldNumber )
		{
			short fieldLength = 0;

			switch( fieldNumber )
			{
				case 0:
					fieldLength = 9;
					break;
				case 1:
					fieldLength = 2;
					break;
				case 2:
					fieldLength = 4;
					break;
				case 3:
					fieldLength = 12;
					break;
				case 4:
					fieldLength = 2;
					break;
				case 5:
					fieldLength = 4;
					break;
				case 6:
					fieldLength = 4;
					break;
				case 7:
					fieldLength = 50;
					break;
				default:
					fieldLength = 0;
					break;
			}

			
			return fieldLength;
		}

		/// <summary>
		/// Returns values as their setters stored them, with an empty string for unknown indexes.
		/// </summary>
		public string tGetFieldValue( short fieldNumber )
		{
			string returnString = string.Empty;
			
			switch( fieldNumber )
			{
				case 0:
					returnString = this.ORINumber;
					break;
				case 1:
					returnString = this.ZeroReportMonth;
					break;
				case 2:
					returnString = this.ZeroReportYear;
					break;
				case 3:
					returnString = this.IncidentNum;
					break;
				case 4:
					returnString = this.TapeMonth;
					break;
				case 5:
					returnString = this.TapeYear;
					break;
				case 6:
					returnString = this.CityIndicator;
					break;
				case 7:
					returnString = this.Filler;
					break;
				default:
					returnString = string.Empty;
					break;
			}
			return returnString;
		}

		/// <summary>
		/// Goes through the setters so that width limits apply, and ignores unknown indexes.
		/// </summary>
		public void tSetFieldValue( short fieldNumber, string fieldValue )
		{
			switch( fieldNumber )
			{
				case 0:
					this.ORINumber = fieldValue; 
					break;
				case 1:
					this.ZeroReportMonth = fieldValue; 
					break;
				case 2:
					this.ZeroReportYear = fieldValue; 
					break;
				case 3:
					this.IncidentNum = fieldValue; 
					break;
				case 4:
					this.TapeMonth = fieldValue; 
					break;
				case 5:
					this.TapeYear = fieldValue; 
					break;
				case 6:
					this.CityIndicator = fieldValue; 
					break;
				case 7:
					this.Filler = fieldValue; 
					break;
			}
		}

		public void tClearRec()
		{
			// Sets each of the eight fields from an empty string, leaving all spaces, or empty
			// values with AutoTrimFields on.
			for( short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++ )
			{
				tSetFieldValue( fieldNumber, string.Empty );
			}
		}

		/// <summary>
		/// Copies by reading the source's tRecBuffer through reflection, matching types by simple
		/// name. A null source, another type or any exception parses an empty string, which blanks
		/// every field.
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
		/// Pads to the width when AutoTrimFields is off, or trims both ends when it is on.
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
		/// Appends the text unpadded when fieldLength is zero or negative, as tRecBuffer calls it.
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
			// The cursor is one-based, so GetField subtracts 1 when reading.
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
						// Example: with the cursor at 16 and a width of 12, this reads offsets 15
						// to 26 and moves the cursor to 28.
						tempField = _recordToSplit.Substring( (_nextStartField - 1), fieldLength );
						_nextStartField += fieldLength;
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
				// A field that runs past the end of a short record comes back empty, and every
				// later field does too.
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
			// Pads a short build to smallestLength; a build of that length or longer is returned
			// unchanged.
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
