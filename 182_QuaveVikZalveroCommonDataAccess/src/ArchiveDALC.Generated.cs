using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Every operation stores its result in _btrStatus and the file keeps one current position.
	/// Save reads that status to choose between update and insert, and DeleteLast and UpdateRecord
	/// act on the current position, so the order of calls on one instance matters.
	/// </summary>
	public class ArchiveDALC : _BaseDALC
	{
		#region construction and destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="ArchiveDALC"/> class.
		/// </summary>
		public ArchiveDALC()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ArchiveDALC"/> class.
		/// </summary>
		/// <param name="datFileName">Name of the dat file to be opened.</param>
		/// <param name="accessMode">The access mode used to open the file.  Supported modes are; Normal or accelerated</param>
		/// <param name="cacheTimeout">The cache timeout span in milliseconds.</param>
		/// <param name="enableTimestamp">Indicates whether or not to enable the automatic timestamp feature for inserting and updating records.</param>
		/// <param name="userId">The ID to be used when interfacing with the merge queue service</param>
		/// <exception cref="T:System.IO.IOException">When the file does not exist, cannot be found or cannot be opened.</exception>
		/// <exception cref="T:System.IO.FileNotFoundException">When the data file could not be found.</exception>
		public ArchiveDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile leaves its status in _btrStatus, and the switch below turns any status
			// other than NoError into an exception. A constructed instance therefore always has an
			// open file.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;

				// A missing file gets its own exception type so callers can tell it apart from
				// other open failures. Every other status becomes a generic IOException that
				// carries the status text.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#endregion construction and destruction

		#region Btrieve operations

		/// <summary>
		/// Opens the call history data file.
		/// </summary>
		/// <param name="datFileName">Name of the dat file.</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The cache timeout.</param>
		/// <param name="enableTimestamp">If set to <c>true</c> [enable timestamp].</param>
		/// <param name="userId">The user id</param>
		/// <param name="systemId">The system Id</param>
		/// <returns></returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept as well as returned, so the constructor, and later a Save, can
			// see the outcome of the open.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Checks to see if the record specified by the commonObject exists or not.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The one based key number to be used during this operation.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public bool Exists(ref Archive commonObject, short keyNumber = 0)
		{
			// This is not read-only. On a match it replaces commonObject's buffer with the stored
			// record and moves the file position onto it. On a miss the buffer is cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record specified by the commonObject.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public bool Get(ref Archive commonObject, short keyNumber = 0)
		{
			// Any status other than NoError gives false, whether the record is not found or some
			// other error occurs. The exact status stays in _btrStatus.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <summary>
		/// Gets the record identified by the key field within the commonObject record buffer.
		/// </summary>
		/// <param name="commonObject">The common object identifying the record to retrieve</param>
		/// <param name="keyNumber">The index number to be used to locate the record.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetEqual(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record within a collection of records based upon the specified key field within the commonObject.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetFirst(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the next value after the one specified by the commonObject.  This is not to be confused
		/// with the GetNext which gets the next sequential physical record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetGreater(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the next value matching or after after the one specified by the commonObject.  This is not to be confused
		/// with the GetNext which gets the next sequential physical record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetGreaterOrEqual(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record within a collection of records based upon the specified key field within the commonObject.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetLast(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the next higher value less than the one specified by the commonObject..  This is not to be confused
		/// with the GetPrevious which gets the last sequential physical record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetLess(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record with the next higher value or less than the one specified by the commonObject.  This is not to be confused
		/// with the GetPrevious which gets the last sequential physical record.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetLessOrEqual(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a generic list of records based upon the keyValue specified.  A list will be returned even if no records 
		/// are located during the get operation.  However an exception will be thrown if the record type fails to be instantiated.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The one based key number to be used during this operation.  A negative -1
		/// uses the full file extents ignoring all physical deletion markers.  A zero will use the current key indicator.
		/// </param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the keyNumber is less than the default -1 value.</exception>
		public List<Archive> GetList(Archive commonObject, short keyNumber)
		{
			// A positive keyNumber passes this check. It is rejected by the switch in the loop
			// only after a record has been read, so if no record is found it returns an empty list
			// instead of throwing.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Archive> list = new List<Archive>();
			bool isMatch = true;

			// With -1 the search values in commonObject are never read, so a null commonObject is
			// allowed only on this path.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The key fields of the buffer form the search value, so the scan starts at the
				// first record whose key is equal to or greater than them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends on the first status other than NoError, such as the end of the file,
			// or on the first record from another session. This relies on the records of one
			// session being next to each other in key order.
			while (_btrStatus == BtrStatus.NoError && isMatch)
			{
				using (Archive tillData = new Archive())
				{
					// This copy is used only for the session comparison. The stored copy comes
					// from GetRecordData.
					tillData.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
						{
							//	Use the entire dat file contents.
							list.Add(GetRecordData());
							break;
						}
						case 0:
							{
								//	Use the default key.
								if (tillData.SesionNum.Trim().ToUpper() == commonObject.SesionNum.Trim().ToUpper())
								{
									list.Add(GetRecordData());
								}
								else
								{
									isMatch = false;
								}
								break;
							}
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Both paths continue along the key they started on, so the -1 listing comes back
				// in key 0 order.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return list;
		}

		/// <summary>
		/// Gets the next record relative to the record specified.  This is not the same as GetNext which is based upon
		/// physical order within the file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetNext(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record relative to the record specified. This is not the same as GetPrevious which is based upon
		/// physical order within the file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus GetPrevious(ref Archive commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record at the specified bookmark position.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>A record not found status when a bookmark has not been set.</returns>
		public BtrStatus GoToBookMark(ref Archive commonObject)
		{
			// With no bookmark set, commonObject is left as it is and the status becomes
			// RecordNotFound. A later Save would then insert rather than update.
			if (_datFile.BookmarkIsSet)
			{
				// The bookmark's own key is passed so that later Next and Previous calls follow
				// the same key path the bookmark was taken on.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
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
				_btrStatus = BtrStatus.RecordNotFound;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Gets the record at the first position within the file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus StepFirst(ref Archive commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Steps to the last record within the file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus StepLast(ref Archive commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Gets the record relative to the last operation.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus StepNext(ref Archive commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Steps to the previous phystical record within the file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus StepPrevious(ref Archive commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion Btrieve operations

		#region Btrieve methods

		/// <summary>
		/// Gets the record/fields from the current record within the data file.
		/// </summary>
		/// <returns></returns>
		private Archive GetRecordData()
		{
			Archive result = new Archive();
			result.tRecBuffer = _datFile.Record.ValueRaw;
			return result;
		}

		/// <summary>
		/// Executes the specified btrieve get operation.
		/// </summary>
		/// <param name="operation">The operation to be applied.</param>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Archive commonObject, short keyNumber = 0)
		{	
			// The caller's buffer is copied in before every operation because key-based gets read
			// their search value from it. The step operations ignore it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;

				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;

				case BtrOpCode.GetGreater:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;

				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;

				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;

				case BtrOpCode.GetLess:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;

				case BtrOpCode.GetLessOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;

				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;

				case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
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

			// On success the caller gets the record that was found. On failure the buffer is
			// cleared, so the search values are lost and must be set again before a retry.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion Btrieve methods

		#region Btrieve and Common Object operations

		/// <summary>
		/// <para>Deletes the record specified by the common object.</para>
		/// <para>NOTE: The delete operation uses the full physical key so be sure to have the correct key buffer values.</para>
		/// </summary>
		/// <param name="commonObject">The common object of the record to be deleted.</param>
		/// <param name="keyNumber">The one based index number to be used when locating the record for deletion.</param>
		/// <returns><c>True</c> on success or <c>false</c> on failure.</returns>
		public bool Delete(Archive commonObject, short keyNumber = 0)
		{
			// Exists also positions the file on the located record, and DeleteLast removes the
			// record at that position. No other operation may run between the two calls.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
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

		/// <summary>
		/// Inserts the newRecord as a new record.
		/// </summary>
		/// <param name="commonObject">The common object of the record to be inserted.</param>
		/// <returns>On success the common object's raw buffer will contain any supplied non-null default values.</returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus Insert(ref Archive commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// <para>Inserts a new record or updates an existing record based upon the existence of matching key.</para> 
		/// <para>An insert is used when no match is located.</para>
		/// <para>NOTE: null fields within the commonObject will overwrite matching record data.</para>
		/// </summary>
		/// <param name="commonObject">The common object of the record to be updated.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		public bool InsertOrUpdate(Archive commonObject, short keyNumber = 0)
		{
			// Exists overwrites the object it is given with the stored record on a match and clears
			// it on a miss, so the lookup runs on a copy and the caller's object is what gets
			// updated or inserted.
			Archive workObject = new Archive();
			workObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref workObject, keyNumber))
			{
				// Update writes to the position that Exists just set, so it changes the matched
				// record.
				return (Update(ref commonObject) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref commonObject) == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// Obtains a LOCKMULTI lock uponthe record. The commonObject is stored within the datFile and the currently locked record will be unlocked when the next operation occurs.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">The commonObject parameter is null.</exception>
		public BtrStatus SaveAndLockMulti(Archive commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.ReadLock);
		}

		/// <summary>
		/// Obtains a LOCKSINGLE lock uponthe record. The commonObject is stored within the datFile and the currently locked record will be unlocked when the next operation occurs.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus SaveAndLockSingle(Archive commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleReadLock);
		}

		/// <summary>
		/// Updates the record contents of the commonObject.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns>On success the common object's raw buffer will contain any updated data.</returns>
		/// <exception cref="System.ArgumentNullException">When the commonObject parameter is null.</exception>
		public BtrStatus Update(ref Archive commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This rewrites the record at the current position, so a successful get or lock on the
			// same instance must come just before it.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// <para>Updates the contents of the current record when the last operation succeeded or inserts a new record otherwise.</para>
		/// <para>This method can also obtain a LOCKSINGLE or LOCKMULTI lock on an inserted record.</para>
		/// <para>When specifying a LOCKSINGLE or LOCKMULTI operation the commonObject is stored within the datFile and the currently
		/// locked record will be unlocked when the next operation occurs.
		/// </para>
		/// <para>NOTE: When performing an update operation, null fields within the commonObject will also overwrite matching record data.</para>
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <param name="lockType">The lock operation to be performed, BtrOpCode.Undefined, BtrOpCode.ReadLock or BtrOpCode.SingleReadLock</param>
		/// <returns></returns>
		private BtrStatus Save(Archive commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			//	Test to see if the supplied operation is valid.  Specifying an OpCode of 400 (0x190) will obtain a LockMulti (DataMatrix)
			//	record lock operation.  A 200 (0xC8) OpCode will obtain a LockSingle (DataMatrix) record lock operation.
			if ((int)lockType != (int)BtrOpCode.Undefined && (int)lockType != (int)BtrOpCode.SingleReadLock && (int)lockType != (int)BtrOpCode.ReadLock)
			{
				// Only no lock, a single lock or a multi lock is accepted. Any other opcode is
				// rejected before the file is touched.
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice depends on the status of the previous operation on this instance, not on
			// whether the record exists. After a successful GetEqual this updates; after a failed
			// one, or after a bookmark miss, it inserts.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// A lock is taken only on this insert path. On the update path the lockType is
				// checked but no lock is requested.
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.NoError)
				{
					// The returned status becomes the lock's status, not the insert's. If the lock
					// throws RecordLockedException, the inserted record stays in the file.
					switch (lockType)
					{
						case BtrOpCode.SingleReadLock:
							{
								LockSingleRecord(ref commonObject, keyNumber);
								break;
							}
						case BtrOpCode.ReadLock:
							{
								LockMultiRecord(ref commonObject, keyNumber);
								break;
							}
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Obtains a MULTI lock upon the specified record within the database. The record is readied for an Update or Delete operation.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>The current status of the lock operation.</returns>
		public bool LockMultiRecord(ref Archive commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, unlike the get operations, which
			// clear it on failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// When RecordWasLocked is true this throws instead of returning false. Every other
			// failure is reported only by the false result and by _btrStatus.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Obtains a SINGLE lock upon the specified record within the database.  The record is readied for an Update or Delete operation.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>The current status of the lock operation.</returns>
		public bool LockSingleRecord(ref Archive commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as the multi lock: a conflict throws, and every other failure returns
			// false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

        #endregion Btrieve and Common Object operations
	}
}
