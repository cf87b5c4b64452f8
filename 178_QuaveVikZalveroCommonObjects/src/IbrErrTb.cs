/*
 * Maps one fixed-width text record to named string fields and back. Seven fixed fields fill the
 * first 805 characters, and an open-ended VarPortion follows them. Assigning tRecBuffer walks a
 * one-based cursor through the text and passes each slice to the matching property setter. Reading
 * tRecBuffer pads every fixed value to its width and joins the values in index order. Setters cut
 * long input and pad or trim short input, depending on AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    #region " class IbrErrTb "
	/// <summary>
	/// Serialization writes the private parse and build buffers along with the field values.
	/// </summary>
	[Serializable()]
	public class IbrErrTb : IDisposable, IZalveroCommonObject
	{

		#region " fields "
		/// <summary>
		/// Sum of the seven fixed widths: 4+200+500+1+4+1+95 = 805.
		/// </summary>
		private short		_fixedRecordLength			= 805;
		/// <summary>
		/// Counts VarPortion as well, so the loops run over indexes 0 to 7.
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
		
		private string	_errorCode	                = string.Empty;
		private string	_errorDescription	        = string.Empty;
		private string	_errorComment	            = string.Empty;
		private string	_activeYN	                = string.Empty;
		private string	_nIBRSPageNumber	        = string.Empty;
		private string	_errorType	                = string.Empty;
		private string	_filler	                    = string.Empty;
		private string	_varPortion	                = string.Empty;
		#endregion

		#region " properties "
		public	bool			AutoTrimFields
		{
			get					{return _autoTrimFields;}
			// Assigning tRecBuffer to itself builds and reparses the record, so stored values are
			// trimmed or padded again under the new mode.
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
					if( tFieldName( fieldNumber ) != "VarPortion" )
					{
						// Padding keeps each fixed field at full width even when it was stored
						// trimmed, so VarPortion always starts at offset 805.
						AddToRecord( tGetFieldValue( fieldNumber ).PadRight( tFieldLength( fieldNumber ) ), -1 );
					}
					else if( tFieldName( fieldNumber ) == "VarPortion" )
					{
						AddToRecord( tGetFieldValue( fieldNumber ), -1 );
					}
				}
				// The padded fixed part already fills 805 characters, so the built text is
				// returned unchanged, with the whole of VarPortion.
				recToReturn = GetRecord( tFixedRecLen );
				return recToReturn;
			}
			set
			{
				// Field order matters, because each GetField call continues where the previous one
				// stopped.
				PrepGetField( value );
				for( short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++ )
				{
					if( tFieldName( fieldNumber ) != "VarPortion" )
					{
						// If the text ends before a fixed field is complete, that field and every
						// later one receive an empty string.
						tSetFieldValue( fieldNumber, GetField( tFieldLength( fieldNumber ) ) );
					}
					else if( tFieldName( fieldNumber ) == "VarPortion" )
					{
						// Takes everything after offset 805. A record of exactly 805 characters
						// leaves the cursor at -1, so VarPortion becomes empty.
						tSetFieldValue( fieldNumber, GetField( -1 ) );
					}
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
		public	string		ErrorDescription
		{
			get					{return _errorDescription;}
			set
			{
				// Example: a 250-character description keeps its first 200 characters. A
				// 20-character one is padded to 200, or trimmed when AutoTrimFields is on. Long
				// input is cut but never trimmed.
				if( value.Length > 200 )
				{
					_errorDescription = value.Substring( 0, 200 );
				}
				else
				{
					_errorDescription = GetAutoTrimmedField( value, 200 );
				}
			}
		}
		public	string		ErrorComment
		{
			get					{return _errorComment;}
			set
			{
				if( value.Length > 500 )
				{
					_errorComment = value.Substring( 0, 500 );
				}
				else
				{
					_errorComment = GetAutoTrimmedField( value, 500 );
				}
			}
		}
		public	string		ActiveYN
		{
			get					{return _activeYN;}
			set
			{
				// Only one character is kept, so "YES" is stored as "Y".
				if( value.Length > 1 )
				{
					_activeYN = value.Substring( 0, 1 );
				}
				else
				{
					_activeYN = GetAutoTrimmedField( value, 1 );
				}
			}
		}
		public	string		NIBRSPageNumber
		{
			get					{return _nIBRSPageNumber;}
			set
			{
				if( value.Length > 4 )
				{
					_nIBRSPageNumber = value.Substring( 0, 4 );
				}
				else
				{
					_nIBRSPageNumber = GetAutoTrimmedField( value, 4 );
				}
			}
		}
		public	string		ErrorType
		{
			get					{return _errorType;}
			set
			{
				if( value.Length > 1 )
				{
					_errorType = value.Substring( 0, 1 );
				}
				else
				{
					_errorType = GetAutoTrimmedField( value, 1 );
				}
			}
		}
		public	string		Filler
		{
			get					{return _filler;}
			set
			{
				if( value.Length > 95 )
				{
					_filler = value.Substring( 0, 95 );
				}
				else
				{
					_filler = GetAutoTrimmedField( value, 95 );
				}
			}
		}
		public	string		VarPortion
		{
			get					{return _varPortion;}
			// Stored exactly as given, with no width limit, padding or trimming.
			set					{_varPortion = value;}
		}
		#endregion

		#region " constructor; dispose "
		public IbrErrTb()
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
		/// Index order here is the order of the fields in the record. The name "VarPortion" selects
		/// the unpadded, rest-of-record handling in tRecBuffer.
		/// </summary>
		public string tFieldName( short fieldNumber )
		{
			string fieldName = string.Empty;

			switch( fieldNumber )
			{
				case 0:
					fieldName = "ErrorCode";
					break;
				case 1:
					fieldName = "ErrorDescription";
					break;
				case 2:
					fieldName = "ErrorComment";
					break;
				case 3:
					fieldName = "ActiveYN";
					break;
				case 4:
					fieldName = "NIBRSPageNumber";
					break;
				case 5:
					fieldName = "ErrorType";
					break;
				case 6:
					fieldName = "Filler";
					break;
				case 7:
					fieldName = "VarPortion";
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
				case "ErrorCode":
					fieldNumber = 0;
					break;
				case "ErrorDescription":
					fieldNumber = 1;
					break;
				case "ErrorComment":
					fieldNumber = 2;
					break;
				case "ActiveYN":
					fieldNumber = 3;
					break;
				case "NIBRSPageNumber":
					fieldNumber = 4;
					break;
				case "ErrorType":
					fieldNumber = 5;
					break;
				case "Filler":
					fieldNumber = 6;
					break;
				case "VarPortion":
					fieldNumber = 7;
					break;
				default:
					fieldNumber = -1;
					break;
			}
			return fieldNumber;
		}
	
		/// <summary>
		/// Zero-based offsets built from the widths; for example, ErrorComment starts at 204 = 4 +
		/// 200 and ActiveYN at 704 = 204 + 500. Unknown indexes return 0, and the parse and build
		/// code do not read these offsets.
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
					startPosition = 204;
					break;
				case 3:
					startPosition = 704;
					break;
				case 4:
					startPosition = 705;
					break;
				case 5:
					startPosition = 709;
					break;
				case 6:
					startPosition = 710;
					break;
				case 7:
					startPosition = 805;
					break;
				default:
					startPosition = 0;
					break;
			}
			
			return startPosition;
		}
	
		/// <summary>
		/// These widths must agree with the setter limits and sum to 805. The VarPortion width is
		/// not used when building or parsing.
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
					fieldLength = 200;
					break;
				case 2:
					fieldLength = 500;
					break;
				case 3:
					fieldLength = 1;
					break;
				case 4:
					fieldLength = 4;
					break;
				case 5:
					fieldLength = 1;
					break;
				case 6:
					fieldLength = 95;
					break;
				case 7:
					fieldLength = 15579;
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
					returnString = this.ErrorCode;
					break;
				case 1:
					returnString = this.ErrorDescription;
					break;
				case 2:
					returnString = this.ErrorComment;
					break;
				case 3:
					returnString = this.ActiveYN;
					break;
				case 4:
					returnString = this.NIBRSPageNumber;
					break;
				case 5:
					returnString = this.ErrorType;
					break;
				case 6:
					returnString = this.Filler;
					break;
				case 7:
					returnString = this.VarPortion;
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
					this.ErrorCode = fieldValue; 
					break;
				case 1:
					this.ErrorDescription = fieldValue; 
					break;
				case 2:
					this.ErrorComment = fieldValue; 
					break;
				case 3:
					this.ActiveYN = fieldValue; 
					break;
				case 4:
					this.NIBRSPageNumber = fieldValue; 
					break;
				case 5:
					this.ErrorType = fieldValue; 
					break;
				case 6:
					this.Filler = fieldValue; 
					break;
				case 7:
					this.VarPortion = fieldValue; 
					break;
			}
		}

		public void tClearRec()
		{
			// Each field is set from an empty string. The last pass, index 8, matches no case.
			for( short fieldNumber = 0; fieldNumber <= (tFieldCount); fieldNumber++ )
			{
				tSetFieldValue( fieldNumber, string.Empty );
			}
		}

		/// <summary>
		/// Copies by reading the source's tRecBuffer through reflection, matching types by simple
		/// name. A null source, another type or any exception parses an empty string instead.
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
						// Example: with the cursor at 205 and a width of 500, this reads offsets
						// 204 to 703 and moves the cursor to 705.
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
				// A read past the end returns empty and stops all later reads.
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
			// Pads a short build to smallestLength; a longer one is returned unchanged.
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
