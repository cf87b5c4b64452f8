/*
 * Wraps one Btrieve-style DAT file of ALRMDEF records, with single-record reads, a filtered list
 * read, bookmark and physical-order navigation, and insert, update, delete and lock calls. Each
 * call copies the record object's raw buffer into the shared file record, runs one file operation,
 * stores the result in the inherited _btrStatus and, on success, copies the file record back into
 * the object. Because _btrStatus and the file's current position carry over between calls, order
 * matters: Delete and Update act on the record the last read positioned on, and Save picks insert
 * or update from whatever status the previous call left.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class ALRMDEFDALC : _BaseDALC
	{
		#region -- Constructors --
		public ALRMDEFDALC()
		{
			
		}
		/// <summary>
		/// Opens the file at once and turns any status other than Ok into an exception, so a
		/// constructed instance always has an open file; the parameterless constructor leaves
		/// opening to a later OpenFile call.
		/// </summary>
		public ALRMDEFDALC( string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
		{
			OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );
			switch( _btrStatus )
			{
				case BtrStatus.Ok:
					{
						//All good.
						break;
					}
				case BtrStatus.FileNotFound:
					{
						throw new FileNotFoundException( "Could not find DAT file.", datFileName );
					}
				default:
					{
						throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'" );
					}
			}
		}
		#endregion

		#region -- File Management --
		public BtrStatus OpenFile( string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " " )
		{
			// Passes -1 for all eight trailing arguments of the base overload, then keeps the
			// result in _btrStatus so callers can read it later as well as from the return value.
			_btrStatus = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1 );
			return _btrStatus;
		}
		#endregion

		#region -- Btrieve Functions --

		#region -- Exists --
		/// <summary>
		/// A miss leaves the object cleared by tClearRec, and a hit overwrites its buffer with the
		/// stored record, so callers that need their own values afterwards must copy them first, as
		/// InsertOrUpdate does.
		/// </summary>
		public bool Exists( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			//No need for this to tell us why it didn't get what we ask for, simply return whether we did or didn't get it.
			return this.Get( ref commonObject, keyNumber );
		}
		#endregion
		#region -- Get* --
		public bool Get( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return this.GetEqual( ref commonObject, keyNumber ) == BtrStatus.Ok;
		}
		public BtrStatus GetEqual( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
		}
		public BtrStatus GetFirst( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
		}
		public BtrStatus GetGreater( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
		}
		public BtrStatus GetGreaterOrEqual( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
		}
		public BtrStatus GetLast( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
		}
		public BtrStatus GetLess( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
		}
		public BtrStatus GetLessOrEqual( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
		}
		public List<ALRMDEF> GetList( ALRMDEF commonObject, short keyNumber )
		{
			// -1 is the only negative key allowed; it means an unfiltered read of every record
			// along key 0.
			if( keyNumber < -1 )
			{
				throw new ArgumentOutOfRangeException( "keyNumber" );
			}
			List<ALRMDEF> data = new List<ALRMDEF>();

			bool addData = true;
			if( keyNumber == -1 )
			{
				//Provided a key of -1, requested list of records equal to 
				//default naturalOrder key...if we had a code-based filter, it's ignored.
				_btrStatus = _datFile.GetFirst( 0 );
			}
			else
			{
				if( commonObject == null )
				{
					throw new ArgumentNullException( "commonObject" );
				}

				// Retrieve the first record that matches the given value.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The caller's buffer supplies the key values, and positioning starts at the first
				// record at or after them.
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}

			while( _btrStatus == BtrStatus.Ok && addData )
			{
				// tempData is only used for the key 0 comparison; each record added to the list is
				// a separate object built by GetRecordData from the same raw record.
				using( ALRMDEF tempData = new ALRMDEF() )
				{
					tempData.tRecBuffer = _datFile.Record.ValueRaw;
					switch( keyNumber )
					{
						case( -1 ):
						{
							// No special filtering needed.  All cols match.
							ALRMDEF tempRecord = GetRecordData();
							data.Add( tempRecord );
							break;
						}
						case( 0 ):
						{
							// -- Own filtering for the following cols and types: 
							//    String: Jur...
							//    String: AlarmType...
							if( tempData.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper() )
							{
								// A blank AlarmType on the filter matches any type, so only Jur is
								// compared. The loop stops at the first mismatch rather than
								// skipping it; for example, a filter with Jur "ab " and blank
								// AlarmType collects records whose trimmed, upper-cased Jur is
								// "AB" until the first record with another Jur.
								if( tempData.AlarmType.Trim().ToUpper() != commonObject.AlarmType.Trim().ToUpper() && !string.IsNullOrEmpty( commonObject.AlarmType.Trim() ) )
								{
									addData = false;
								}
								else
								{
									ALRMDEF tempRecord = GetRecordData();
									data.Add( tempRecord );
								}
							}
							else
							{
								addData = false;
							}
							break;
						}
						default:
						{
							// This is only reached after the first read succeeds, so an
							// unsupported key on an empty range returns an empty list instead of
							// throwing.
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" );
						}
					}
				}

				if( keyNumber == -1 )
				{
					// Keeps stepping along the same key used to position, so the results come back
					// in that key's order.
					_btrStatus = _datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			}

    		return data;
		}
		public BtrStatus GetNext( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
		}
		public BtrStatus GetPrevious( ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
		}
		#endregion

		/// <summary>
		/// Reads the record at the bookmark set by the base class, along the key saved with it;
		/// without a bookmark the object is left untouched and NoBookMark is returned.
		/// </summary>
		public BtrStatus GoToBookMark( ref ALRMDEF commonObject )
		{
			if( _datFile.BookmarkIsSet )
			{
				_btrStatus = _datFile.GetDirect( this._datFile.Bookmark, this._datFile.BookmarkKey );
				if( _btrStatus == BtrStatus.Ok )
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.NoBookMark;
				return _btrStatus;
			}
		}

		#region -- Static Step --
		/// <summary>
		/// The Step operations move in physical file order and take no key, so keyNumber falls back
		/// to its default of 0 and is not used.
		/// </summary>
		public BtrStatus StepFirst( ref ALRMDEF commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
		}
		public BtrStatus StepLast( ref ALRMDEF commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
		}
		public BtrStatus StepNext( ref ALRMDEF commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
		}
		public BtrStatus StepPrevious( ref ALRMDEF commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
		}
		#endregion

		private ALRMDEF GetRecordData()
		{
			ALRMDEF data = new ALRMDEF();
			data.tRecBuffer = this._datFile.Record.ValueRaw;
			return data;
		}

		/// <summary>
		/// Each single-record read goes through here. The object's buffer is copied in first
		/// because the Get operations take their search key values from the file record; on success
		/// the found record is copied back, and on failure the object is cleared so no stale data
		/// remains.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref ALRMDEF commonObject, short keyNumber = 0 )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch( operation )
			{
				case BtrOpCode.GetEqual:
				{
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;
				}
				case BtrOpCode.GetFirst:
				{
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;
				}
				case BtrOpCode.GetGreater:
				{
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;
				}
				case BtrOpCode.GetGreaterOrEqual:
				{
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
					break;
				}
				case BtrOpCode.GetLast:
				{
					_btrStatus = _datFile.GetLast( keyNumber );
					break;
				}
				case BtrOpCode.GetLess:
				{
					_btrStatus = _datFile.GetLess( keyNumber );
					break;
				}
				case BtrOpCode.GetLessOrEqual:
				{
					_btrStatus = _datFile.GetLessOrEqual( keyNumber );
					break;
				}
				case BtrOpCode.GetNext:
				{
					_btrStatus = _datFile.GetNext( keyNumber );
					break;
				}
				case BtrOpCode.GetPrevious:
				{
					_btrStatus = _datFile.GetPrevious( keyNumber );
					break;
				}
				case BtrOpCode.StepFirst:
				{
					_btrStatus = _datFile.StepFirst();
					break;
				}
				case BtrOpCode.StepLast:
				{
					_btrStatus = _datFile.StepLast();
					break;
				}
				case BtrOpCode.StepNext:
				{
					_btrStatus = _datFile.StepNext();
					break;
				}
				case BtrOpCode.StepPrevious:
				{
					_btrStatus = _datFile.StepPrevious();
					break;
				}
			}

			if( _btrStatus == BtrStatus.Ok )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion

		#region Custom Functions
		/// <summary>
		/// Exists positions the file on the matching record, and DeleteLast then removes it. False
		/// means the record was not found or the delete failed; _btrStatus says which.
		/// </summary>
		public bool Delete( ALRMDEF commonObject, short keyNumber = 0 )
		{
			if( this.Exists( ref commonObject, keyNumber ) )
			{
				_btrStatus = DeleteLast();
				if( _btrStatus == BtrStatus.Ok )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		public BtrStatus Insert( ref ALRMDEF commonObject )
		{
			// Writes the caller's buffer and copies the stored record back only on success, so a
			// failed insert leaves the object as it was.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if( _btrStatus == BtrStatus.Ok )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		public bool InsertOrUpdate( ALRMDEF commonObject, short keyNumber = 0 )
		{
			// The caller's values are copied first because Exists overwrites commonObject with the
			// stored record or clears it. The GetEqual inside Exists also positions the file,
			// which is the record the following Update writes over.
			ALRMDEF tempObject = new ALRMDEF();
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			if( this.Exists( ref commonObject, keyNumber ) )
			{
				return this.Update( ref tempObject ) == BtrStatus.Ok;
			}
			else
			{
				return this.Insert( ref tempObject ) == BtrStatus.Ok;
			}
		}
		public BtrStatus SaveAndLockMulti( ALRMDEF commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.LockMulti );
		}
		public BtrStatus SaveAndLockSingle( ALRMDEF commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.LockSingle );
		}
		public BtrStatus Update( ref ALRMDEF commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Writes over the record the file is currently positioned on, so a successful read of
			// that record must come before this call.
			_btrStatus = _datFile.UpdateRecord( -1 );
			if( _btrStatus == BtrStatus.Ok )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save( ALRMDEF commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None )
		{
			// Only None, LockSingle and LockMulti are accepted; any other operation code throws
			// before the file is touched.
			if( lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti )
			{
				throw new ArgumentOutOfRangeException( "lockType" );
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Picks update or insert from the status the previous call left in _btrStatus, not
			// from a fresh lookup, so the read that decides this must come just before Save.
			if( _btrStatus == BtrStatus.Ok )
			{
				_btrStatus = _datFile.UpdateRecord( -1 );
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				// A lock is taken only after a successful insert, never after an update. The lock
				// call's bool result is discarded, but _btrStatus is overwritten with the lock
				// status, and RecordWasLocked can still throw from inside it.
				if( _btrStatus == BtrStatus.Ok && lockType != BtrOpCode.None )
				{
					//Requested the Save to also Lock the record too...
					switch( lockType )
					{
						case BtrOpCode.LockSingle:
						{
							LockSingleRecord( ref commonObject, keyNumber );
							break;
						}
						case BtrOpCode.LockMulti:
						{
							LockMultiRecord( ref commonObject, keyNumber );
							break;
						}
					}
				}
			}
			return _btrStatus;
		}

		public bool LockMultiRecord( ref ALRMDEF commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord( keyNumber );
			// The buffer is copied back whatever the status, so a failed lock still overwrites the
			// caller's data with the file record's current contents.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record held elsewhere raises RecordLockedException instead of returning false;
			// false covers any other failure.
			if( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			return _btrStatus == BtrStatus.Ok;
		}
		public bool LockSingleRecord( ref ALRMDEF commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Mirrors LockMultiRecord but requests a single-record lock on the given key.
			_btrStatus = _datFile.LockSingleRecord( keyNumber );
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			return _btrStatus == BtrStatus.Ok;
		}
		#endregion
	}
}
