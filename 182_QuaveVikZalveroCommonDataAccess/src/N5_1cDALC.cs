using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for N5_1c records. Each call loads the object's tRecBuffer into the file record
	/// before the operation. The result of each operation is kept in _btrStatus, and later calls
	/// such as Save read it.
	/// </summary>
	public class N5_1cDALC : _BaseDALC
	{
		#region Public constructors
		///<summary>
		/// Main constructor
		///</summary>
		public N5_1cDALC()
		{
		}

		///<summary>
		/// Chaining constructor.  Performs inline file open.
		///</summary>
		///<exception cref="System.IO.FileNotFoundException">File was not found.</exception>
		///<exception cref="System.IO.IOException">Unable to open file.</exception>
		public N5_1cDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than Ok ends construction with an exception. FileNotFound gets its
			// own type, carrying the file name.
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  " + "LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion Public constructors

		#region Generic Operations

		///<summary>
		/// Method to open the database DAT file.  To be run after the connection itself has been established.
		///</summary>
		///<param name="datFileName">Full or partial name of database file. Partial names can only be used for
		///applications that also specify the DataDirectory attribute in the configuration file.</param>
		///<param name="accessMode">Normal, Exclusive, or Read Only mode.</param>
		///<param name="cacheTimeout">The timeout, in milliseconds, for updating the file information cache. A timeout
		///of 0 means no value is cached and every function call retrieves the
		///value from the actual file.  The default cache timeout is -1.</param>
		///<param name="enableTimestamp">Set to True to update the timestamp when a record
		///is changed, or False to prevent the system from
		///automatically updating timestamps of changed records.</param>
		///<param name="userId">A 40 character security ID. This value will default to all blanks if left.</param>
		///<param name="systemId">A 70 character security ID. This value will default to all blanks if left.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The open result is also stored in _btrStatus, so the constructor and later calls can
			// read it.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
						55, 63, 67, -1,
						74, 82, 86, -1);

			return _btrStatus;
		}

		///<summary>
		/// Checks the existance of a specific record using a simple Get operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>True if a record matching the key field is found.</returns>
		public bool Exists(ref N5_1c commonObject, short keyNumber = 0)
		{
			// Same as Get: on a hit the object holds the stored record, and on a miss it is
			// cleared.
			return Get(ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>True if the returned BtrStatus was zero(0).  False for all other BtrStatus values.</returns>
		public bool Get(ref N5_1c commonObject, short keyNumber = 0)
		{
			// Not found and any other failure both give false; read _btrStatus to tell them apart.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		///<summary>
		/// Submits an Get Equal operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetEqual(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get First operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetFirst(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Greater Than operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetGreater(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Greater Than Or Equal operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetGreaterOrEqual(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Last operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetLast(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Less Than operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetLess(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Less Than Or Equal operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetLessOrEqual(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Next operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetNext(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		///<summary>
		/// Submits an Get Previous operation.
		///</summary>
		///<param name="keyNumber">Default value is 0, which is equivalent to "no key", which is also equivalent to Primary Key.</param>
		///<returns>BtrStatus</returns>
		public BtrStatus GetPrevious(ref N5_1c commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		///<summary>
		/// Method to check the Bookmark, ensure it's set, and then do the lookup.
		///</summary>
		///<returns>BtrStatus</returns>
		public BtrStatus GoToBookMark(ref N5_1c commonObject)
		{
			// Without a bookmark, no file call is made, the object is left untouched, and
			// PosBlockNotSaved is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed bookmark lookup clears the object, the same as the Get operations.
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			_btrStatus = BtrStatus.PosBlockNotSaved;
			return _btrStatus;
		}

		///<summary>
		/// Submits a Step First operation.
		///</summary>
		///<returns>BtrStatus</returns>
		public BtrStatus StepFirst(ref N5_1c commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		///<summary>
		/// Submits a Step Last operation.
		///</summary>
		///<returns>BtrStatus</returns>
		public BtrStatus StepLast(ref N5_1c commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		///<summary>
		/// Submits a Step Next operation.
		///</summary>
		///<returns>BtrStatus</returns>
		public BtrStatus StepNext(ref N5_1c commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		///<summary>
		/// Submits a Step Previous operation.
		///</summary>
		///<returns>BtrStatus</returns>
		public BtrStatus StepPrevious(ref N5_1c commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		#endregion Generic Operations

		#region Get List
		///<summary>
		/// Method to return a list of objects greater than or equal to the specified object.
		///</summary>
		///<param name="commonObject">Instance of N5_1c holding the key values to search on.</param>
		///<param name="keyNumber">-1 returns every record in the file, 0 returns the records matching the primary key values.</param>
		///<returns>List of matching N5_1c objects.</returns>
		public List<N5_1c> GetList(N5_1c commonObject, short keyNumber)
		{
			// Allowed values are -1 and 0. A value above 0 passes this check but throws
			// ArgumentException once the first record is read. If the positioning call finds
			// nothing, it returns an empty list instead.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<N5_1c> returnList = new List<N5_1c>();
			bool continueSearch = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// The search object is only read for keyed scans, so null is accepted with -1.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record at or after the search values. The match loop then
				// decides where the range ends.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while ((_btrStatus == BtrStatus.Ok) && continueSearch)
			{
				// Used only for the field comparison and disposed each pass. Added records come
				// from GetRecordData.
				using (N5_1c currentObject = new N5_1c())
				{
					currentObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							// Each listed object is built from the file's current record buffer,
							// not from currentObject.
							returnList.Add(GetRecordData());
							break;
						case 0:
							// Key 0 scan: DeptState must match (trimmed, case-insensitive). The
							// other fields are compared in key order, and a blank field matches
							// anything. The first non-blank field that differs ends the whole scan
							// rather than skipping that record. Example: DeptState "CA", DeptFDID
							// "12345", rest blank returns every record for that department and
							// stops at the next department.
							if (currentObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
							{
								if ((currentObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
								{
									continueSearch = false;
								}
								else if ((currentObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
								{
									continueSearch = false;
								}
								else if ((currentObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
								{
									continueSearch = false;
								}
								else if ((currentObject.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SeqDate.Trim()))
								{
									continueSearch = false;
								}
								else if ((currentObject.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.SeqTime.Trim()))
								{
									continueSearch = false;
								}
								else
								{
									returnList.Add(GetRecordData());
								}
							}
							else
							{
								continueSearch = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// A full listing keeps walking key 0, the same path GetFirst(0) started on.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return returnList;
		}
		#endregion Get List

		#region GetRecordData
		///<summary>
		/// Given a object containing a valid Btrieve Record Buffer, create a new object which
		/// represents the information
		///</summary>
		private N5_1c GetRecordData()
		{
			// Copies the current file record into a new N5_1c. It does not touch the record buffer
			// the caller passed in.
			N5_1c returnObject = new N5_1c();
			returnObject.tRecBuffer = _datFile.Record.ValueRaw;
			return returnObject;
		}
		#endregion GetRecordData

		#region ExecuteBtrieveGetOperation
		///<summary>
		///Performs the common logic for executing any of the GetXXX() operations.
		///<param name="operation">The Btrieve operation to be performed.</param>
		///<param name="keyNumber">The key segment you wish to use to retrieve the record.
		///Specifying 0(Zero) implies that you do not wish to use any keyNumber, and will
		///instead retrieve a record based on the primary key segment.  This value will
		///default to 0 if left blank.</param>
		///</summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_1c commonObject, short keyNumber = 0)
		{
			// The search values come from the object's buffer, so it is loaded before the call.
			// The Step operations ignore keyNumber. An opcode not listed here leaves _btrStatus
			// from the previous call.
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

			// On failure the caller's buffer is cleared and its search values are lost. Copy the
			// buffer first if it is still needed, as InsertOrUpdate does.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		#endregion ExecuteBtrieveGetOperation

		#region Generic Operations

		///<summary>
		/// Deletes the record matching the key field, if it exists.
		///</summary>
		///<param name="commonObject">Instance of N5_1c to base delete upon.</param>
		///<param name="keyNumber">List based on Shared Memory Map.  Primary key is "no key".</param>
		///<returns>Returns a boolean representation of BtrStatus.  True for BtrStatus.Ok, False for all others.</returns>
		public bool Delete(N5_1c commonObject, short keyNumber = 0)
		{
			// DeleteLast runs only after a successful lookup on keyNumber. A missing record
			// returns false without a delete call.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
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

		///<summary>
		/// Submits an Insert operation.
		///</summary>
		///<returns>Return BtrStatus</returns>
		public BtrStatus Insert(ref N5_1c commonObject)
		{
			// On failure the object keeps the buffer it was passed; it is not cleared.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		///<summary>
		/// Non-key specific database UPDATE method... inserts record if it doesn't exist and updates the record if it does.
		///</summary>
		///<param name="commonObject">Instance of N5_1c to base insert upon.</param>
		///<param name="keyNumber">List based on Shared Memory Map.  Primary key is "no key".</param>
		///<returns>Returns a boolean representation of BtrStatus.  True for BtrStatus.Ok, False for all others.</returns>
		public bool InsertOrUpdate(N5_1c commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists, because Exists overwrites the buffer on a hit and
			// clears it on a miss.
			N5_1c tempObject = new N5_1c();
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				//Must use the copied object, since the tRecBuffer was altered by "Exists" method.
				return (Update(ref tempObject) == BtrStatus.Ok);
			}
			else
			{
				//Must use the new object so the altered tRecBuffer isn't saved to disk.
				return (Insert(ref tempObject) == BtrStatus.Ok);
			}
		}


		///<summary>
		/// Method to save a Multi-Lock version of a record to disk (400).
		///</summary>
		public BtrStatus SaveAndLockMulti(N5_1c commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		///<summary>
		/// Method to save a Single-Lock version of a record to disk (200).
		///</summary>
		public BtrStatus SaveAndLockSingle(N5_1c commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}


		///<summary>
		/// Submits an Update operation.
		///</summary>
		///<returns>BtrStatus</returns>
		public BtrStatus Update(ref N5_1c commonObject)
		{
			// Btrieve updates the record the file is positioned on, so a successful get or lock
			// must come before this.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Validates lockType before touching the file, so an invalid value throws with nothing
		/// written. Update versus insert depends on the _btrStatus left by this instance's previous
		/// call, not on a fresh lookup. Run a get first so that Ok means the record exists.
		/// </summary>
		private BtrStatus Save(N5_1c commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			//Validate lock type.
			if ((lockType != BtrOpCode.Undefined) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMulti))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			//Insert or update the record as normal.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				//If the record was inserted and it needs to be locked...
				if (_btrStatus == BtrStatus.Ok)
				{
					// The lock is requested only after an insert, never after an update. Save
					// returns the insert status and ignores the lock result, but a held lock still
					// throws RecordLockedException.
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

		///<summary>
		/// Method to request a Multi-Lock version of a record from disk (400).
		///</summary>
		public bool LockMultiRecord(ref N5_1c commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the status, unlike the get operations, which
			// clear it on failure.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere throws instead of returning false. Other failures return
			// false with the status in _btrStatus.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.Ok);
			}
		}

		///<summary>
		/// Method to request a Single-Lock version of a record from disk (200).
		///</summary>
		public bool LockSingleRecord(ref N5_1c commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as LockMultiRecord: a held record throws, and any other failure returns
			// false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.Ok);
			}
		}
		#endregion Generic Operations
	}
} //End of namespace
