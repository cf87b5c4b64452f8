using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	///    Exclusion Point common object DAT file data access class.
	/// </summary>
	public class EPDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		///    Creates a new exclusion point data access class instance.
		/// </summary>
		public EPDALC()	{}

		/// <summary>
		///    Opens a Btrieve data file.
		/// </summary>
		/// <param name="datFileName">Name of the file to be opened.</param>
		/// <param name="userId">Windows login ID (typically LibraryNumber + ProgArea or Client ID + string.Empty)</param>
		/// <param name="enableTimestamp">Updates date and time values if ON; set false to disable.</param>
		/// <param name="accessMode">Optional.  File access mode.</param>
		/// <param name="cacheTimeout">The length Btrieve will cache the current transaction.  Negative value leaves existing.</param>
		/// <param name="systemId">Instance reference</param>
		public EPDALC(string datFileName, string userId = " ",
			bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1, string systemId = " ")
		{
			// Any status other than NoError ends construction with an exception, so an instance
			// built with a file name always has the file open. The parameterless constructor opens
			// nothing, so OpenFile must be called before any read or write.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// was the file opened successfully?
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					// A missing file gets its own exception type, so callers can tell it apart
					// from other open failures, which carry the Btrieve status in the message.
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		///    Opens the data file using the key layout of this table.
		/// </summary>
		/// <param name="datFileName">Name of the file to open.</param>
		/// <param name="accessMode">Optional.  File access mode.</param>
		/// <param name="cacheTimeout">The length Btrieve will cache the current transaction.  Negative value leaves existing.</param>
		/// <param name="enableTimestamp">Updates date and time values if ON; set false to disable.</param>
		/// <param name="userId">Windows login ID (typically LibraryNumber + ProgArea or Client ID + string.Empty)</param>
		/// <param name="systemId">Instance reference</param>
		/// <returns>Result of Btrieve OPEN Operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1, bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
		{
			// The eight integer arguments are fixed for this table and go unchanged to the base
			// overload, which opens the file with them; they must agree with the layout of the
			// file on disk.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				72, 80, 84, -1, 91, 99, 103, -1);
			return _btrStatus;
		}


		/// <summary>
		/// Returns a value indicating whether the specified exclusion point exists in the dat file.
		/// Performs a Get Equal.
		/// Returns false when the record doesn't exist.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>Boolean true if the exclusion point exists in the data file.</returns>
		public bool Exists(ref EP commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns a value indicating whether the specified exclusion point exists in the dat file.
		/// Performs a Get Equal.
		/// Returns false when the record doesn't exist.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>Boolean true if the exclusion point exists in the data file.</returns>
		public bool Get(ref EP commonObject, short keyNumber = 0)
		{
			// Any status other than NoError, including a lock or I/O failure, reads as "does not
			// exist".
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <summary>
		/// Performs a Get Equal operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetEqual(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get First operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetFirst(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get Greater Than operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetGreater(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get Greater Than or Equal operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get Last operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetLast(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get Less Than operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetLess(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get Less Than or Equal operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetLessOrEqual(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Returns a list of EPs with the same key as specified and after 
		/// the specified EP.  If the key number is -1, all records will be returned.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>List of EP Common Objects.</returns>
		public List<EP> GetList(EP commonObject, short keyNumber)
		{
			// Values below -1 are rejected before any file access. For -1, commonObject is never
			// read and may be null.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var objectList = new List<EP>();
			var matching = true;

			if (keyNumber == -1)
			{
				// With -1, the whole file is walked in key 0 order from the first record.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The filter's buffer supplies the search key. GetGreaterOrEqual lands on the
				// first record at or after it, and matches are contiguous from there in key order.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends at the first record that fails the filter or on any non-NoError
			// status. An empty file or no record at or after the key gives an empty list.
			while ((_btrStatus == BtrStatus.NoError) && matching)
			{
				using (EP currentCommonObject = new EP())
				{
					currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1: // No key (First)
							objectList.Add(GetRecordData());
							break;
							
						// Incident numbers must match. Exposure and Seq are compared only when
						// they are non-blank in the filter, so a blank Exposure returns every
						// exposure of that incident. Every comparison trims and upper-cases both
						// sides, so " a1 " matches "A1".
						case 0:  // Incident # + Exposure # + Seq (if they are not empty)
							if (currentCommonObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								if ((currentCommonObject.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper()) &&
									(!string.IsNullOrEmpty(commonObject.ExposureNum.Trim())))
								{
									matching = false;
									// This break leaves the switch, not the loop. Setting matching
									// to false stops the loop after the next read below.
									break;
								}

								if ((currentCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) &&
									(!string.IsNullOrEmpty(commonObject.Seq.Trim())))
								{
									matching = false;
									break;
								}

								objectList.Add(GetRecordData());
							}
							else
							{
								matching = false;
							}
							break;

						case 1:  // Start date
							if (currentCommonObject.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper())
							{
								objectList.Add(GetRecordData());

							}
							else
							{
								matching = false;
							}
							break;

						// A key above 1 throws only when a record was found. If GetGreaterOrEqual
						// fails, the loop never runs and an empty list is returned.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Now get the next record
				_btrStatus = (keyNumber == -1)
								 ? _datFile.GetNext(0)
								 : _datFile.GetNext(keyNumber);
			}

			return objectList;
		}

		/// <summary>
		/// Performs a Get Next operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetNext(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get Previous operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">The key number to use in the query.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GetPrevious(ref EP commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a Get By BookMark operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus GoToBookMark(ref EP commonObject)
		{
			// Without a bookmark, ParameterOutOfRange is returned and stored in _btrStatus, and
			// commonObject is left untouched.
			if (_datFile.BookmarkIsSet)
			{
				// The stored bookmark and its key reposition the file, so later Next and Previous
				// calls continue from that record.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}

			_btrStatus = BtrStatus.ParameterOutOfRange;
			return _btrStatus;
		}

		/// <summary>
		/// Performs a Step First operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus StepFirst(ref EP commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Performs a Step Last operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus StepLast(ref EP commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Performs a Step Next operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus StepNext(ref EP commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Performs a Step Previous operation on the data file.
		/// Returns the BtrStatus result of the operation.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus StepPrevious(ref EP commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}


		/// <summary>
		/// Returns an EP instance that represents the currently loaded record.
		/// </summary>
		/// <returns>EP</returns>
		private EP GetRecordData()
		{
			EP curRecord = new EP();
			curRecord.tRecBuffer = _datFile.Record.ValueRaw;
			return curRecord;
		}


		/// <summary>
		/// Executes the Get family of Btrieve operations and returns the result.
		/// Use this to return single records (keyed by a primary key.)
		/// </summary>
		/// <param name="operation">Specifies the btCommon btrOpCode parameter type</param>
		/// <param name="commonObject">Common object linked to data file method is called on.</param>
		/// <param name="keyNumber">Optional.  Specifies key to search.  Default search key is 0.</param>
		/// <returns>BtrStatus</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref EP commonObject, short keyNumber = 0)
		{
			// For Get operations the buffer carries the key values to search for. Step operations
			// ignore the key and move in physical order.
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

			// A failed read clears the record, so the caller never keeps the searched-for key
			// values as if they were found. Exists and Get therefore clear the object on a miss.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		/// <summary>
		/// Deletes the specified record and all indexes.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Optional.  The key number to use in the query.</param>
		/// <returns>Boolean true if the deletion is successful.</returns>
		public bool Delete(EP commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast then removes that
			// current record. If the record is missing, nothing is deleted and false is returned.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.NoError);
			}

			return false;
		}

		/// <summary>
		/// Inserts the constructed EP into the dat file.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus Insert(ref EP commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// On failure the buffer is not copied back, so the object keeps exactly what the
			// caller supplied.
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Updates if the specified EP exists, otherwise inserts it.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Optional.  The key number to use in the query.</param>
		/// <returns>Boolean true if the inserts or update succeeds.</returns>
		public bool InsertOrUpdate(EP commonObject, short keyNumber = 0)
		{
			// copy the Common Object for manipulation...
			var tempCommonObject = new EP
			{
				tRecBuffer = commonObject.tRecBuffer
			};

			// Exists overwrites commonObject's buffer with the stored record, or clears it on a
			// miss. The copy made above keeps the caller's values, so they are what Update or
			// Insert writes. The update acts on the record Exists just positioned on.
			var status = Exists(ref commonObject, keyNumber)
						  ? Update(ref tempCommonObject)
						  : Insert(ref tempCommonObject);

			return (status == BtrStatus.NoError);
		}

		/// <summary>
		/// Returns the record lock status of the encapsulating data file,
		/// and will attempt to save the record by updating if the record and
		/// inserting if not.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Defines which datafile key to use when saving.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus SaveAndLockMulti(EP commonObject, short keyNumber = 0)
		{
			// The saved record is locked with a multiple-record lock only when it is newly
			// inserted.
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>
		/// Returns the record lock status of the encapsulating data file,
		/// and will attempt to save the record by updating if the record and
		/// inserting if not.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Defines which datafile key to use when saving.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus SaveAndLockSingle(EP commonObject, short keyNumber = 0)
		{
			// The saved record is locked with a single-record lock only when it is newly inserted.
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		/// Updates the specified EP in the dat file.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <returns>BtrStatus result of the operation.</returns>
		public BtrStatus Update(ref EP commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This updates the record at the current position. It relies on an earlier Get on this
			// instance having positioned the file on the same record.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// Returns the record lock status of the encapsulating data file,
		/// and will attempt to save the record by updating if the record and
		/// inserting if not.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Defines which datafile key to use when saving.</param>
		/// <param name="lockType">Defines save type (single or multi.)</param>
		/// <returns>BtrStatus result of the operation.</returns>
		private BtrStatus Save(EP commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NullCommand)
		{
			// The lock type is checked before the buffer is touched, so a bad value changes
			// nothing.
			switch (lockType)
			{
				case BtrOpCode.NullCommand:
				case BtrOpCode.LockSingle:
				case BtrOpCode.LockMulti:
					break;
				default:
					throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// No lookup happens here: the status left by the previous operation picks the branch.
			// A caller must run a Get or Exists for this record first, or a stale NoError updates
			// whichever record is current and a stale failure inserts a duplicate.
			if (_btrStatus == BtrStatus.NoError)
			{
				// A successful update takes no lock; only a newly inserted record is locked below.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// The lock call overwrites _btrStatus, so after an insert Save returns the
					// lock status, not the insert status. A lock conflict throws
					// RecordLockedException out of Save even though the insert has already been
					// stored.
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		#endregion

		#region Locking

		/// <summary>
		/// Locks the specified record with a multiple-record lock.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Key used in record location.</param>
		/// <returns>boolean value of Btrieve lock attempt.</returns>
		/// <exception cref="RecordLockedException">Thrown if the record is already locked.</exception>
		public bool LockMultiRecord(ref EP commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so after a failed lock the object
			// holds whatever the record buffer held.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A record already locked by another user is reported by exception. Any other failure
			// returns false, with the status left in _btrStatus.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

			return (_btrStatus == BtrStatus.NoError);
		}

		/// <summary>
		/// Locks the specified record for single user editing.
		/// </summary>
		/// <param name="commonObject">EP Common Object instance reference.</param>
		/// <param name="keyNumber">Key used in record location.</param>
		/// <returns>boolean value of Btrieve lock attempt.</returns>
		/// <exception cref="RecordLockedException">Thrown if the record is already locked.</exception>
		public bool LockSingleRecord(ref EP commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as the multi-record lock: a lock conflict throws and other failures return
			// false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

			return (_btrStatus == BtrStatus.NoError);
		}

		#endregion
	}
}
