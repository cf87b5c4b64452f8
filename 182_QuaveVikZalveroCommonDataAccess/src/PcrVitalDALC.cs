using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access laying class for PcrVital.dat.
	/// </summary>
	[CLSCompliant( false )]
	public class PcrVitalDALC : _BaseDALC
	{
		/// <summary>Constructor: Creates the object instance.</summary>
		public PcrVitalDALC()
			: base()
		{
		}

		/// <summary>
		/// Constructor: Creates and initializes the object instance, using the supplied .DAT file.
		/// </summary>
		/// <param name="datFileName">Name of the file (including path) to be used.</param>
		/// <param name="userId">User's ID for recording audit data.</param>
		/// <param name="enableTimestamp">Flag to turn on time stamping.</param>
		/// <param name="accessMode">Access mode to use when opening the file.</param>
		/// <param name="cacheTimeout">Number of seconds file is to remain cached since last access.</param>
		/// <param name="systemId">default constructor sets this to blank as not used</param>
		/// <exception cref="FileNotFoundException"></exception>
		/// <exception cref="IOException"></exception>
		public PcrVitalDALC( string datFileName,
							string userId = " ",
							bool enableTimestamp = true,
							BtrFileMode accessMode = BtrFileMode.Normal,
							int cacheTimeout = -1,
							string systemId = " ")
		{
			OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId );

			// Open failures become exceptions here, so a constructed instance always has an open
			// file. A missing file is reported as FileNotFoundException, and every other
			// non-success status as IOException carrying the status name.
			switch ( _btrStatus )
			{
				case BtrStatus.Successful:
					break;

				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException( "Could not find DAT file.", datFileName );

				default:
					throw new System.IO.IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}
		}

		/// <summary>
		/// Closes Current file, and re-opens a DAL for the specified .DAT file.
		/// </summary>
		/// <param name="datFileName">Name (and path) of the .DAT file to open.</param>
		/// <param name="accessMode">Access mode to use when opening the file.</param>
		/// <param name="cacheTimeout">Number of seconds file is to remain cached since last access.</param>
		/// <param name="enableTimestamp">Flag to turn on time stamping.</param>
		/// <param name="userId">User's ID for recording audit data.</param>
		/// <param name="systemId">systemId param of the base class method to pass. Defaults to a space for Server reserved for future use for null a set value.</param>
		public BtrStatus OpenFile( string datFileName,
											BtrFileMode accessMode = BtrFileMode.Normal,
											int cacheTimeout = -1,
											bool enableTimestamp = true,
											string userId = " ",
											string systemId = " "
											)
		{
			// The status is kept in _btrStatus as well as returned, because later calls such as
			// Save read the last status from that field.
			_btrStatus = base.OpenFile( datFileName, //Path and DAT file name 
										 accessMode,//File mode flag 
										 cacheTimeout,//DAT file cache timeout		
										 enableTimestamp,//Flag to turn on time stamping. 
										 userId,
										 systemId,
										 144, 152, 156, -1,
										 163, 171, 175, -1
										 );

			return _btrStatus;
		}

		/// <summary>
		/// Checks for the existence of the supplied record (uses the default key).
		/// </summary>
		/// <param name="commonObject">Object to use for determining existence.</param>
		/// <returns>True if object found; False if not found.</returns>
		public bool Exists( ref PcrVital commonObject, short keyNumber = 0 )
		{
			return Get( ref commonObject, keyNumber );
		}

		/// <summary>
		/// Starting with first record, locates the record matching the specified record's key number,
		/// if it exists. Retrieves the record if found, otherwise, leaves in commonObject as-is.
		/// </summary>
		/// <param name="commonObject">Position in file and returned record (if found).</param>
		/// <param name="keyNumber">Key with which to find matching record.</param>
		/// <returns>True if current file or supplied object contains a record, otherwise, False if not.</returns>
		/// <exception cref="ArgumentException">Invalid key search value supplied.</exception>
		public bool Get( ref PcrVital commonObject, short keyNumber = 0 )
		{
			// Any status other than Successful, including not found and errors, collapses to
			// false. The detailed code stays in _btrStatus.
			return ( GetEqual( ref commonObject, keyNumber ) == BtrStatus.Successful );
		}

		/// <summary>
		/// Gets the first record in the file, with a key value Equal to that of the supplied record.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetEqual( ref PcrVital commonObject,
												short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetEqual, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the first record in the file, using the supplied Key to determine first record order.
		/// </summary>
		/// <param name="commonObject">Object to use to return the record.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetFirst( ref PcrVital commonObject,
													short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetFirst, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the first record with a key value Greater than the supplied record.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetGreater( ref PcrVital commonObject,
													short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreater, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the first record with a key value Greater or Equal to that of the supplied record.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetGreaterOrEqual( ref PcrVital commonObject,
															short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the last record in the file, using the supplied Key to determine last record order.
		/// </summary>
		/// <param name="commonObject">Object to use to return the record.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetLast( ref PcrVital commonObject,
																		short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLast, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the first record with a key value Less than the supplied record.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetLess( ref PcrVital commonObject,
													 short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLess, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the first record with a key value Less or Equal than the supplied record.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetLessOrEqual( ref PcrVital commonObject,
													short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Returns a list of commonObject types, with each element representing a record from the .dat file, matching the criteria in the keyNumber parameter.
		/// </summary>
		/// <param name="commonObject">Contains the key value to search on.</param>
		/// <param name="keyNumber">Index to search with.</param>
		/// <returns>List of commonObject types with each element representing a record from the .dat file returned from the leg layer procedures.</returns>
		public System.Collections.Generic.List<PcrVital> GetList( PcrVital commonObject, short keyNumber )
		{
			// Values below -1 are rejected. -1 means the whole file, 0 and 1 are the supported
			// keys, and other values are caught in the loop.
			if ( keyNumber < -1 )
				throw new ArgumentOutOfRangeException( "keyNumber" );

			System.Collections.Generic.List<PcrVital> theList = new System.Collections.Generic.List<PcrVital>();

			bool foundOneMatch = true;

			// Are we wanting the first record of the specified key order? If so, do it by
			// that key order. Also, we don't need to examine any of the bytes except
			// for the one used by the specified key, like in the upcoming cases.
			if ( keyNumber == -1 )
			{
				// Key -1 is not passed to the file. The first record is taken in key 0 order
				// instead.
				_btrStatus = _datFile.GetFirst( 0 );
			}
			else
			{

				// commonObject and its pcrNum, seq, takenDate and takenTime must be non-null for
				// keys 0 and 1, since each is trimmed in the comparisons.
				if ( commonObject == null )
					throw new ArgumentNullException( "commonObject" );

				// The search key is taken from the record buffer, so the caller's record has to be
				// loaded before the seek.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;


				// Go to the first one in the specified key order.
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}

			// Loop through the data file, starting with the first group member we know
			// is in that list.
			while ( _btrStatus == BtrStatus.Successful && foundOneMatch )
			{
				using ( PcrVital tempObject = new PcrVital() )
				{
					tempObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch ( keyNumber )
					{
						// Get all IN THE FILE!
						case -1:
							theList.Add( GetRecordData() );
							break;

						// Get all IN THE GROUP!
						case 0:
							// Key 0 groups by pcrNum and seq, compared trimmed and upper-cased. A
							// blank seq matches every sequence for the pcrNum. For example, pcrNum
							// "a1 " with seq "" collects every record whose pcrNum reads "A1", and
							// stops at the first record with another pcrNum.
							if ( tempObject.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper() && ( tempObject.seq.Trim().ToUpper() == commonObject.seq.Trim().ToUpper() || String.IsNullOrEmpty( commonObject.seq.Trim() ) ) )
							{
								theList.Add( GetRecordData() );
							}
							else
							{
								// The scan starts at GetGreaterOrEqual and follows key order, so
								// matching records are contiguous and the first mismatch ends the
								// loop.
								foundOneMatch = false;
							}
							break;

						// Get all with a matching date/time!
						case 1:
							// Key 1 matches on pcrNum plus taken date and time. A blank takenDate
							// or takenTime on commonObject acts as a wildcard for that field only.
							// pcrNum is never a wildcard here.
							if ( tempObject.pcrNum.Trim().ToUpper() == commonObject.pcrNum.Trim().ToUpper() &&
								( tempObject.takenDate.Trim().ToUpper() == commonObject.takenDate.Trim().ToUpper() || String.IsNullOrEmpty( commonObject.takenDate.Trim() ) ) &&
								( tempObject.takenTime.Trim().ToUpper() == commonObject.takenTime.Trim().ToUpper() || String.IsNullOrEmpty( commonObject.takenTime.Trim() ) ) )
							{
								theList.Add( GetRecordData() );
							}
							else
							{
								foundOneMatch = false;
							}
							break;

						// Any keyNumber above 1 throws only after a record has been read. If the
						// seek finds nothing, the method returns an empty list without throwing.
						default:
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]" );
					}
				}

				// Key -1 is not an index, so the whole-file walk keeps stepping by key 0, the same
				// order GetFirst used.
				if ( keyNumber == -1 )
				{
					_btrStatus = _datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			}

			return theList;
		}

		/// <summary>
		/// Gets the next record in the current index, using the supplied object to find the "current" position.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetNext( ref PcrVital commonObject,
			short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetNext, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Gets the previous record in the current index, using the supplied object to find the "current" position.
		/// </summary>
		/// <param name="commonObject">Record containing the key value to use for seeking.</param>
		/// <param name="keyNumber">Key (index) number to use for searching.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>BtrStatus for success result (StatusCodesEnum.Successful) or failure type.</returns>
		public BtrStatus GetPrevious( ref PcrVital commonObject,
			short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious, ref commonObject, keyNumber );
		}

		/// <summary>
		/// Seeks for a record using the object's position code in the cursor (bookmars).
		/// </summary>
		/// <param name="commonObject">Object to return any record found.</param>
		/// <returns>BtrStatus for success (Successful) or failure code.</returns>
		public BtrStatus GoToBookMark( ref PcrVital commonObject )
		{
			// When no bookmark is set, the status is InvalidRecordAddress and commonObject is left
			// untouched, unlike a failed GetDirect, which clears it.
			if ( _datFile.BookmarkIsSet )
			{
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );

				// The seek uses the stored bookmark and its key, not any value in commonObject.
				if ( _btrStatus == BtrStatus.Successful )
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.InvalidRecordAddress;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Moves to the first record of the file, using the current key as the "moving direction".
		/// </summary>
		/// <param name="commonObject">Object to return any record found.</param>
		/// <returns>BtrStatus for success (Successful) or failure code.</returns>
		public BtrStatus StepFirst( ref PcrVital commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst, ref commonObject );
		}

		/// <summary>
		/// Moves to the last record of the file, using the current key as the "moving direction".
		/// </summary>
		/// <param name="commonObject">Object to return any record found.</param>
		/// <returns>BtrStatus for success (Successful) or failure code.</returns>
		public BtrStatus StepLast( ref PcrVital commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepLast, ref commonObject );
		}

		/// <summary>
		/// Steps to the next record, using the object to determine "current" position.
		/// </summary>
		/// <param name="commonObject">Object to return any record found.</param>
		/// <returns>BtrStatus for success (Successful) or failure code.</returns>
		public BtrStatus StepNext( ref PcrVital commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepNext, ref commonObject );
		}

		/// <summary>
		/// Steps to the previous record, using the object to determine "current" position.
		/// </summary>
		/// <param name="commonObject">Object to return any record found.</param>
		/// <returns>BtrStatus for success (Successful) or failure code.</returns>
		public BtrStatus StepPrevious( ref PcrVital commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious, ref commonObject );
		}

		///
		///<summary>Retrieves the data currently stored in the underlying .dat file's buffer.</summary>
		///
		private PcrVital GetRecordData()
		{
			var object1 = new PcrVital();
			object1.tRecBuffer = _datFile.Record.ValueRaw;

			return object1;
		}

		/// <summary>
		/// Takes care of getting the record information and copying it to our class property.
		/// </summary>
		/// <param name="operation">Operation to perform..</param>
		/// <param name="commonObject">Object to return any record found.</param>
		/// <param name="keyNumber">Key to use for record seeking.</param>
		/// <returns>BtrStatus for success (Successful) or failure code.</returns>
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref PcrVital commonObject, short keyNumber = 0 )
		{
			// The caller's record goes into the file buffer first because the Get operations read
			// their seek key from it. The Step operations ignore both the buffer key and
			// keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch ( operation )
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;

				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;

				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;

				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
					break;

				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast( keyNumber );
					break;

				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess( keyNumber );
					break;

				case BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual( keyNumber );
					break;

				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext( keyNumber );
					break;

				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious( keyNumber );
					break;

				case BtrOpCode.StepFirst:
					_btrStatus = _datFile.StepFirst();
					break;

				case BtrOpCode.StepLast:
					_btrStatus = _datFile.StepLast();
					break;

				case BtrOpCode.StepNext:
					_btrStatus = _datFile.StepNext();
					break;

				case BtrOpCode.StepPrevious:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			// On success commonObject receives the record read. On any failure it is cleared with
			// tClearRec, so it never holds a partial or earlier result.
			if ( _btrStatus == BtrStatus.Successful )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Deletes the record matching the (if any).
		/// </summary>
		/// <param name="commonObject">Object to delete</param>
		/// <param name="keyNumber">Key number to use for "Exists" check. </param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <returns>True (successully deleted) or False (failed to delete).</returns>
		public bool Delete( PcrVital commonObject, short keyNumber = 0 )
		{
			// The delete runs only after Exists has found the record by keyNumber, so the file is
			// positioned on that record first. A missing record returns false without calling
			// DeleteLast.
			if ( Exists( ref commonObject, keyNumber ) )
			{
				_btrStatus = DeleteLast();

				if ( _btrStatus == BtrStatus.Successful )
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Adds the supplied object to the end of the file.
		/// </summary>
		/// <param name="commonObject">Object to insert.</param>
		/// <returns>Success, if added (Successful) or failure code (all others).</returns>
		public BtrStatus Insert( ref PcrVital commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if ( _btrStatus == BtrStatus.Successful )
			{
				// commonObject is refreshed only on success. On failure it keeps what the caller
				// sent, and the status tells why.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Inserts a record if this is not already in the file, otherwise, updates the current information in the file with this record.
		/// </summary>
		public bool InsertOrUpdate( PcrVital commonObject, short keyNumber = 0 )
		{
			// The caller's values are moved into tempObject before Exists runs, because Exists
			// replaces commonObject's buffer with the stored record on a hit and calls tClearRec
			// on a miss. Update or Insert then writes tempObject, not commonObject.
			PcrVital tempObject = new PcrVital();
			tempObject.tRecBuffer = commonObject.tRecBuffer;

			// Exists also positions the file on the found record, which Update needs because it
			// writes at the current position.
			if ( Exists( ref commonObject, keyNumber ) )
			{
				return ( Update( ref tempObject ) == BtrStatus.Successful );
			}
			else
			{
				return ( Insert( ref tempObject ) == BtrStatus.Successful );
			}
		}

		/// <summary>
		/// Saves a record if exists otherwise will perform an insert, then locks the records to prepare them for being updated with very minimum time delay.
		/// </summary>
		/// <param name="commonObject">Object to save</param>
		/// <param name="keyNumber">key Number being used</param>
		/// <returns>Success, if saved (Successful) or failure code (all others).</returns>
		public BtrStatus SaveAndLockMulti( PcrVital commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.MultiBtrieveLockUpdate );
		}

		/// <summary>
		/// Saves a record if exists otherwise will perform an insert, locks the records to prepare them for being updated with very minimum time delay.
		/// </summary>
		/// <param name="commonObject">Object to save</param>
		/// <param name="keyNumber">key Number being used</param>
		/// <returns>Success, if saved (Successful) or failure code (all others).</returns>
		public BtrStatus SaveAndLockSingle( PcrVital commonObject, short keyNumber = 0 )
		{
			return Save( commonObject, keyNumber, BtrOpCode.SingleBtrieveLockUpdate );
		}

		/// <summary>
		/// Updates the current record with this object information.
		/// </summary>
		/// <param name="commonObject">Object to update.</param>
		/// <returns>Success, if updated (Successful) or failure code (all others).</returns>
		public BtrStatus Update( ref PcrVital commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The write targets the current file position, so a successful Get or Exists for this
			// record must come before Update.
			_btrStatus = _datFile.UpdateRecord( -1 );

			// On success commonObject takes the buffer as stored. On failure it keeps the values
			// the caller sent.
			if ( _btrStatus == BtrStatus.Successful )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		private BtrStatus Save( PcrVital commonObject, short keyNumber = 0, BtrOpCode lockType = ( BtrOpCode )( -1 ) )
		{
			// Only -1, SingleBtrieveLockUpdate and MultiBtrieveLockUpdate are accepted, and the
			// check runs before the buffer or file is touched.
			if ( ( int )lockType != ( -1 ) && lockType != BtrOpCode.SingleBtrieveLockUpdate && lockType != BtrOpCode.MultiBtrieveLockUpdate )
				throw new ArgumentOutOfRangeException( "lockType" );

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by the previous
			// operation on this instance. A caller that wants an update must first run a
			// successful positioning call, such as Exists or GetEqual, on the same record. Any
			// other prior status leads to an insert.
			if ( _btrStatus == BtrStatus.Successful )
			{
				_btrStatus = _datFile.UpdateRecord( -1 );
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// A lock is taken only after a successful insert; the update branch never locks. A
				// lockType of -1, the default, inserts without locking.
				if ( _btrStatus == BtrStatus.Successful )
				{
					switch ( lockType )
					{
						case BtrOpCode.SingleBtrieveLockUpdate:
							LockSingleRecord( ref commonObject, keyNumber );
							break;

						case BtrOpCode.MultiBtrieveLockUpdate:
							LockMultiRecord( ref commonObject, keyNumber );
							break;
					}
				}
			}

			return _btrStatus;
		}

		///
		///<summary>
		///Locks the current record in multi user mode and keeps track of "RecordWasLocked"
		///to prevent record locking errors with other users.
		///The record is locked until the next Update, Delete, or Unlock operation.
		///</summary>
		///
		///<param name="commonObject">commonObject for the record to lock.</param>
		///<param name="keyNumber">Byte array to hold value to search for.</param>
		///
		///<returns>Returns true if successful. Returns false when unsuccessful.</returns>
		///
		public bool LockMultiRecord( ref PcrVital commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord( keyNumber );
			// The buffer is copied back whatever the lock status, so commonObject holds what the
			// lock call left in the file buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When the base class reports the record as locked by someone else, this throws
			// instead of returning false. The false result covers only other failures.
			if ( RecordWasLocked == true )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			return ( _btrStatus == BtrStatus.Successful );
		}

		///
		///<summary>
		///Locks the current record in single user mode and keeps track of "RecordWasLocked"
		///to prevent record locking errors with other users.
		///The record is locked until the next Update, Delete, or Unlock operation.
		///</summary>
		///
		///<param name="commonObject">commonObject for the record to lock.</param>
		///<param name="keyNumber">Byte array to hold value to search for.</param>
		///
		///<returns>Returns true if successful. Returns false when unsuccessful.</returns>
		///
		public bool LockSingleRecord( ref PcrVital commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord( keyNumber );
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same as the multi-record lock: a record held elsewhere raises RecordLockedException
			// rather than a false return.
			if ( RecordWasLocked == true )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}
			return ( _btrStatus == BtrStatus.Successful );
		}
	}
}
