using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data-Access Layer class for the STQRYREQ.DAT file.
	/// </summary>
	public class StQryReqDALC : _BaseDALC
	{
		/// <summary>Initializes an empty StQryReqDALC.</summary>
		public StQryReqDALC()
		    : base()
		{

		}

		/// <summary>
		/// Creates a new DALC instance, opens the DAT file and parses the record into an StQryReq.
		/// </summary>
		/// <param name="datFileName">Name of the DAT file to open.</param>
		/// <param name="userId">User associated with all the record inserts/updates.</param>
		/// <param name="enableTimestamp">True to enable timestamp tracking, false to disable.</param>
		/// <param name="accessMode">Database access mode (Network or Local Btrieve file).</param>
		/// <param name="cacheTimeout">Timeout value for a cached DAT file (only used for network access mode).</param>
		/// <param name="systemId">Name of the system (process) that is associated with all the record inserts/updates.</param>
		/// <exception cref="System.IO.FileNotFoundException">
		/// If the ACS database file is missing (DAT file) from the specified path.</exception>
		/// <exception cref="System.IO.IOException">
		/// If the Database file is locked or has another problem that prevents it from being opened.<p/>
		/// If the Database file has a time out error.</exception>
		public StQryReqDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " " )
		{
			// OpenFile records its result in _btrStatus, which the checks below read. The
			// parameterless constructor opens nothing.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Did an error occur while trying to open this DAT file?
			if (_btrStatus == BtrStatus.FileNotFound)
			{
				throw new FileNotFoundException("Could not find DAT file.", datFileName);
			}
			else if (_btrStatus != BtrStatus.OK)
			{
				// Any other non-OK status, such as a lock or timeout, is reported with the status
				// name in the message.
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Used to open a file specified by its file path and name.
		/// </summary>
		/// <param name="datFileName">DAT file name (including the path).</param>
		/// <param name="accessMode">Database access mode (Network or Local Btrieve file).</param>
		/// <param name="cacheTimeout">A timeout value to use with the file cache (only used when using network access mode).</param>
		/// <param name="enableTimestamp">True to enable timestamp tracking, false to disable.</param>
		/// <param name="userId">User associated with all the record inserts/updates.</param>
		/// <param name="systemId">Name of the system (process) that is associated with all the record inserts/updates.</param>
		/// <returns>Status value convertible to the BtrStatus enum.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			//  * , - , 21 , 29 , - , - , - , - , - , -
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 21, 29, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		}

		/// <summary>
		/// Equal operation. Equal operations return a record that matches the passed key.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">Index key number.</param>
		/// <returns>True if the operation succeeded and the common object contains data.</returns>
		public bool Exists( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return Get( ref commonObject, keyNumber );
		}

		/// <summary>
		/// Get/equal operation. Equal operations return a record that matches the passed key.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">Index key number.</param>
		/// <returns>True if the operation succeeded and the common object contains data.</returns>
		public bool Get( ref StQryReq commonObject, short keyNumber = 0 )
		{
			bool returnValue;

			// Every non-OK status, whether not found, locked or an I/O error, becomes false.
			// Callers needing the reason should use GetEqual.
			if (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK)
			{
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}

			return returnValue;
		}

		/// <summary>Get/equal operation. Equal operations return a record that matches the passed key.</summary>
		public BtrStatus GetEqual( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.Equal , ref commonObject, keyNumber );
		}

		/// <summary>Get/first operation. The first operation returns a record the first record in the file order by the specified key.</summary>
		public BtrStatus GetFirst( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.First , ref commonObject, keyNumber );
		}

		/// <summary>Get/greater operation. Greater operations return records greater than a specified key.</summary>
		public BtrStatus GetGreater( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.Greater , ref commonObject, keyNumber );
		}

		/// <summary>Get/greater or equal. Greater or equal get operations return a record that matches or exceeds the passed key.</summary>
		public BtrStatus GetGreaterOrEqual( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GreaterOrEqual , ref commonObject, keyNumber );
		}

		/// <summary>Get/last operation. The last operation returns a record the first record in the file order by the specified key.</summary>
		public BtrStatus GetLast( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.Last , ref commonObject, keyNumber );
		}

		/// <summary>Get/less operation. Less operations return records less than a specified key.</summary>
		public BtrStatus GetLess( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.Less , ref commonObject, keyNumber );
		}

		/// <summary>Get/less or equal. Less or equal get operations return a record that matches or precedes the passed key.</summary>
		public BtrStatus GetLessOrEqual( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.LessOrEqual , ref commonObject, keyNumber );
		}

		/// <summary>Get list operation.  List operations return records based on a specified key.</summary>
		/// <remarks>The valid key numbers are 0-4. Additionally, a keyNumber of -1 can be used to retrieve the entire file.</remarks>
		///<param name="commonObject">Common object to search for.</param>
		///<param name="keyNumber">Which key number to use (0,1,2,3,4).</param>
		/// <returns><p>The list of records meeting the request criteria.</p></returns>
		public List<StQryReq> GetList(StQryReq commonObject, short keyNumber)
		{
			// Only values below -1 are rejected here. A number above 4 reaches the default case
			// only when the first read succeeds; if that read fails, the result is an empty list
			// instead of an exception.
			if( keyNumber < -1 )
			{
				throw new ArgumentOutOfRangeException( "keyNumber" );
			}

			List<StQryReq> returnValue = new List<StQryReq>();
			bool keepIteratingList = true;

			if( keyNumber == -1 )
			{
				// Key -1 walks the whole file in key 0 order from the first record and never reads
				// commonObject, which may then be null.
				_btrStatus = _datFile.GetFirst( 0 );
			}
			else
			{
				if( commonObject == null )
				{
					throw new ArgumentNullException( "commonObject" );
				}
				// The key fields in commonObject set the start position. GetGreaterOrEqual lands
				// on the first record at or after them, which may already belong to another group
				// and give an empty list.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
			}

			// Ends on the first non-OK status, such as the end of the file, or when a filter below
			// ends the run. Records come back in key order.
			while( _btrStatus == BtrStatus.OK && keepIteratingList )
			{
				using( StQryReq tempRecord = new StQryReq() { tRecBuffer = _datFile.Record.ValueRaw } )
				{
					switch( keyNumber )
					{
						case -1: // No filtering.
							returnValue.Add( GetRecordData() );
							break;

						
						 // Records sharing AgencyId are returned while they stay contiguous in key
						 // order. A blank CorrelationId takes the whole agency; a non-blank one
						 // keeps only the run of records equal to it and stops at the first that
						 // differs. Comparisons trim and ignore case, so " a1" matches "A1".
						 case 0: //Req by agency strting wit correlation id
							if( tempRecord.AgencyId.Trim().ToUpper() == commonObject.AgencyId.Trim().ToUpper() )
							{
								if( ( tempRecord.CorrelationId.Trim().ToUpper() != commonObject.CorrelationId.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.CorrelationId.Trim() ) ) )
								{
									keepIteratingList = false;
								}
								else
								{
									returnValue.Add( GetRecordData() );
								}
							}
							else
							{
								keepIteratingList = false;
							}
							break;
						 
						  
						 // Same pattern as key 0, with StateORIFrom as the group and CreatedDate
						 // as the optional start value.
						 case 1: //Req by state ORI starting with created date
							if( tempRecord.StateORIFrom.Trim().ToUpper() == commonObject.StateORIFrom.Trim().ToUpper() )
							{
								if( ( tempRecord.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.CreatedDate.Trim() ) ) ) // Start Date
								{
									keepIteratingList = false;
								}
								else
								{
									returnValue.Add( GetRecordData() );
								}
							}
							else
							{
								keepIteratingList = false;
							}

							break;

						  // Same pattern, with OfficerId as the group and CreatedDate as the
						  // optional start value.
						  case 2: //Req by officer
							if( tempRecord.OfficerId.Trim().ToUpper() == commonObject.OfficerId.Trim().ToUpper() )
							{
								if( ( tempRecord.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.CreatedDate.Trim() ) ) ) // Start Date
								{
									keepIteratingList = false;
								}
								else
								{
									returnValue.Add( GetRecordData() );
								}
							}
							else
							{
								keepIteratingList = false;
							}
							break;

						// Same pattern, with CaseNumber as the group and CaseType as the optional
						// value.
						case 3: // Request case numer
							if( tempRecord.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper() )
							{
								if( ( tempRecord.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.CaseType.Trim() ) ) ) // Case type
								{
									keepIteratingList = false;
								}
								else
								{
									returnValue.Add( GetRecordData() );
								}
							}
							else
							{
								keepIteratingList = false;
							}
							break;
						// CreatedDate is the group. CreatedTime, CreatedSec and StateORIFrom are
						// each optional, and the first non-blank one that differs from the record
						// ends the list.
						case 4: // List By time			
							if( tempRecord.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper() )
							{

								if( ( tempRecord.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.CreatedTime.Trim() ) ) ) // Time hh:mm:ss
								{
									keepIteratingList = false;
								}
								else if( ( tempRecord.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.CreatedSec.Trim() ) ) )
								{
									keepIteratingList = false;
								}
								else if( ( tempRecord.StateORIFrom.Trim().ToUpper() != commonObject.StateORIFrom.Trim().ToUpper() ) && ( !String.IsNullOrEmpty( commonObject.StateORIFrom.Trim() ) ) )
								{
									keepIteratingList = false;
								}
								else
								{
									returnValue.Add( GetRecordData() );
								}
							}
							else
							{
								keepIteratingList = false;
							}
							break;


						default:
							throw new ArgumentException( "Invalid keyNumber parameter specified.  Key[" + keyNumber + "]" );
					}
				}

				// Advances on the same key used to position the file, so the walk follows that
				// key's order.
				if( keyNumber == -1 )
				{
					_btrStatus = _datFile.GetNext( 0 );
				}
				else
				{
					_btrStatus = _datFile.GetNext( keyNumber );
				}
			}

			return returnValue;
		}

		/// <summary>Get/next operation. The next operation returns the next record in the file order by the specified key.</summary>
		public BtrStatus GetNext( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetNext , ref commonObject, keyNumber );
		}

		/// <summary>Get/previous operation. The previous operation returns the previous record in the file order by the specified key.</summary>
		public BtrStatus GetPrevious( ref StQryReq commonObject, short keyNumber = 0 )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.GetPrevious , ref commonObject, keyNumber );
		}
		  
		/// <summary>Go to book mark. Repopulates an object with information directly from the Btrieve DAT file without criteria parameters.</summary>
		/// <returns>A Btrieve Status code distinguishing whether the operation succeeded (convertible to BtrStatus).</returns>
		public BtrStatus GoToBookMark( ref StQryReq commonObject )
		{
			// Without a bookmark the result is InvalidRecordAddress and commonObject is left as it
			// was; a failed direct read clears it.
			if( _datFile.BookmarkIsSet )
			{
				_btrStatus = _datFile.GetDirect( _datFile.Bookmark, _datFile.BookmarkKey );

				if( _btrStatus == BtrStatus.OK )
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

		 /// <summary>Step first operation.  Forces use of a specific key (ignoring the key set by setKey).</summary>
		public BtrStatus StepFirst( ref StQryReq commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepFirst , ref commonObject );
		}

		 /// <summary>Step last operation.  Forces use of a specific key (ignoring the key set by setKey).</summary>
		public BtrStatus StepLast( ref StQryReq commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepLast , ref commonObject );
		}

		 /// <summary>Step move first operation.  Forces use of a specific key (ignoring the key set by setKey).</summary>
		public BtrStatus StepNext( ref StQryReq commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepNext , ref commonObject );
		}

		 /// <summary>Step previous operation.  Forces use of a specific key (ignoring the key set by setKey).</summary>
		public BtrStatus StepPrevious( ref StQryReq commonObject )
		{
			return ExecuteBtrieveGetOperation( BtrOpCode.StepPrevious , ref commonObject );
		}

		/// <summary>
		/// Captures the current record and returns it in a new RecordData object.
		/// </summary>
		/// <returns>A copy of the currently loaded record data.</returns>
		private StQryReq GetRecordData()
		{
			StQryReq tempReq = new StQryReq();
			tempReq.tRecBuffer = _datFile.Record.ValueRaw;
			return tempReq;
		}

		/// <summary>
		/// Handles copying the structure data in and out of the RecordData instance from/to the Db_Buffer instance,
		/// and performs the various Btrieve operations that are specified by the operation parameter.
		/// </summary>
		/// <param name="operation">The Btrieve operation to execute.</param>
		private BtrStatus ExecuteBtrieveGetOperation( BtrOpCode operation, ref StQryReq commonObject, short keyNumber = 0 )
		{
			// The buffer is loaded first because the key-based operations take their key value
			// from it. The step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer; // Copy contents of record buffer byte string into database file buffer


			// Performs the appropriate get function
			switch( operation )
			{
				case BtrOpCode.Equal:
					_btrStatus = _datFile.GetEqual( keyNumber );
					break;

				case BtrOpCode.First:
					_btrStatus = _datFile.GetFirst( keyNumber );
					break;

				case BtrOpCode.Greater:
					_btrStatus = _datFile.GetGreater( keyNumber );
					break;

				case BtrOpCode.GreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual( keyNumber );
					break;

				case BtrOpCode.Last:
					_btrStatus = _datFile.GetLast( keyNumber );
					break;

				case BtrOpCode.Less:
					_btrStatus = _datFile.GetLess( keyNumber );
					break;

				case BtrOpCode.LessOrEqual:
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


			if( _btrStatus == BtrStatus.OK )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw; // Copy contents of database buffer into the record buffer byte string
			}
			else
			{
				// On any failure the caller's record is cleared, so it never keeps values from an
				// earlier read.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Performs a delete operation.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">Index key number.</param>
		/// <returns>A value indicating that the specified object was successfully deleted.</returns>
		public bool Delete( StQryReq commonObject, short keyNumber = 0 )
		{
			bool returnValue = false;

			// Exists overwrites commonObject's contents with the stored record, or clears them
			// when nothing matches on this key.
			if (Exists(ref commonObject, keyNumber))
			{
				// Relies on the Exists call just above having read the matching record, so that
				// lookup must stay immediately before this call.
				_btrStatus = base.DeleteLast();

				if (_btrStatus == BtrStatus.OK)
				{
					returnValue = true;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// A wrapper around the Btrieve Insert() operation.
		/// </summary>
		/// <param name="commonObject">Details about the record that represents this issue.</param>
		///<returns>If the insert operation succeeded, the Status is BtrStatus.OK (0), else the Status is an Error code.</returns>
		/// <exception cref="System.IO.IOException">If the DAT file is corrupted, read-only, locked or has another problem.</exception>
		public BtrStatus Insert( ref StQryReq commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// Detect if inserted record is to be updated (it currently exists)
			if (_btrStatus == BtrStatus.OK)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw; // Update object's timestamp values
			}

			return _btrStatus;
		}

		/// <summary>
		/// Performs an insert/update operation.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">Index key number.</param>
		/// <returns>A value indicating that the specified object was successfully inserted/updated.</returns>
		public bool InsertOrUpdate( StQryReq commonObject, short keyNumber = 0 )
		{
			// Exists runs on a copy because a failed lookup clears the object it is given and a
			// match overwrites it with the stored record. Insert or Update must work from the
			// caller's original values, which commonObject keeps.
			StQryReq localCopy = new StQryReq() { tRecBuffer = commonObject.tRecBuffer };

			if (Exists(ref localCopy, keyNumber) )
			{
				return Update(ref commonObject) == BtrStatus.OK;
			}
			else
			{
				return Insert(ref commonObject) == BtrStatus.OK;
			}
		}

		/// <summary>
		/// Saves the record's contents with record locking (multi-record lock).
		/// If the record already exists, it is updated, otherwise it is created.
		/// 
		/// <para>
		/// We refer to this lock as multi-record lock because when we hold onto
		/// the record we are trying to modify, no other client can update any of
		/// it's content.  The record in question is simply waiting for the client
		/// to decide what to do with it.  Typically we only want to use this lock
		/// when the logic has been properly broken down so that typing, system
		/// message processing, process into table calculations and the like are
		/// all performed outside of a single record lock.
		/// </para>
		/// <para>
		/// Note that the multi-record lock does not placed a long-term lock on the
		/// file, it is simply a placeholder for a record which is maintained by
		/// Btrieve.  We can lock all the records we want to in this manner.  However,
		/// one should keep in mind that once one does exist, no modifications can
		/// be made to the record until the lock is released (ie: the record is
		/// inaccessible to anyone but the client holding the lock).
		/// </para>
		/// </summary>
		/// <param name="commonObject">CommonObject to save.</param>
		/// <param name="keyNumber">Local Id key.  Default is zero.</param>
		/// <returns>Status code.</returns>
		public BtrStatus SaveAndLockMulti(StQryReq commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		/// Saves the record's contents with record locking (single-record lock).
		/// If the record already exists, it is updated, otherwise it is created.
		/// <para>
		/// We refer to this lock as single-record lock because when we hold onto
		/// 
		/// the record we are trying to modify, no other client can read the the
		/// record (much less obtain a single-record lock or modify it).  This
		/// locking scheme is more akin to what we typically use when dealing
		/// with our summary records (Call Lock.../Call Unlock...).
		/// </para>
		/// <para>
		/// Typically for the CAD system, we will not use this method unless the
		/// record is a summary record.
		/// </para>
		/// </summary>
		/// <param name="commonObject">CommonObject to save.</param>
		/// <param name="keyNumber">Local Id key.  Default is zero.</param>
		/// <returns>Status code.</returns>
		public BtrStatus SaveAndLockSingle(StQryReq commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		/// A wrapper around the Btrieve Update() operation.
		/// </summary>
		/// <param name="commonObject">Details about the record to update.</param>
		///<returns>If the update operation succeeded, the Status is BtrStatus.OK (0), else the Status is an Error code.</returns>
		/// <exception cref="System.IO.IOException">If the DAT file is corrupted, read-only, locked or has another problem.</exception>
		public BtrStatus Update( ref StQryReq commonObject )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();

			// Detect if inserted record is to be updated (it currently exists)
			if (_btrStatus == BtrStatus.OK)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw; // Update object's timestamp values
			}

			return _btrStatus;
		}

		/// <summary>
		/// Saves the record with the optionally specified locking type.  Typically the
		/// default lock type is sufficient for temporarily locking a table row for
		/// modification.  One should not use LockSingle unless told otherwise.  In this
		/// case we're calling a file (table) lock as "single".
		/// </summary>
		/// <param name="commonObject">Record to save.</param>
		/// <param name="keyNumber">Key (index).</param>
		/// <param name="lockType">Editing record lock-type.  Defaults to None.</param>
		/// <returns>Status code.</returns>
		private BtrStatus Save(StQryReq commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, LockSingle and LockMulti are accepted; any other opcode is rejected
			// before the file buffer is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Chooses between update and insert from the status left by whatever operation last
			// ran on this instance, not from a fresh lookup. Run Get or Exists on the same record
			// just before calling, or an unrelated earlier result decides the branch.
			if (_btrStatus == BtrStatus.OK)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.OK)
				{
					// Locks are taken only after a successful insert; the update branch takes
					// none.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							// The lock call reassigns _btrStatus, so Save returns the lock status
							// rather than the insert status. A RecordLockedException thrown here
							// leaves the new record already inserted.
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber); // Lock record after we know it has been successfully inserted
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		///   Performs multi record lock.
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">Index key number.</param>
		/// <returns>A value indicating that the specified record was locked.</returns>
		/// <exception cref="RecordLockedException">If the record is locked/locked by another process/computer.</exception>
		public bool LockMultiRecord( ref StQryReq commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord( keyNumber );
			// Copied back whatever the status, so commonObject reflects the file buffer after the
			// lock attempt even when it fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held elsewhere surfaces as RecordLockedException, not a false return; false
			// is left for other non-OK statuses.
			if( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}

			return _btrStatus == BtrStatus.OK;
		}

		/// <summary>
		/// Performs single record lock (as opposed to multi record lock).
		/// </summary>
		/// <param name="commonObject">Common object.</param>
		/// <param name="keyNumber">Index key number.</param>
		/// <returns>A value indicating that the specified object/file was locked.</returns>
		/// <exception cref="RecordLockedException">If the record is locked/locked by another process/computer.</exception>
		public bool LockSingleRecord( ref StQryReq commonObject, short keyNumber )
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord( keyNumber );
			// Copied back whatever the status, as in LockMultiRecord.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock held elsewhere throws; only other non-OK statuses return false.
			if( RecordWasLocked )
			{
				throw new RecordLockedException( "Record or file is in use and cannot be locked for editing.", "", "", 0 );
			}

			return _btrStatus == BtrStatus.OK;
		}
	}
}
