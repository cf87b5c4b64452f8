using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Information about an Incident Based Reporting Level 2.
	/// </summary>
	public class IbrLvl2DALC : _BaseDALC
	{
		public IbrLvl2DALC() : base()
		{			
		}

		/// <summary>
		/// Initializes the DALC and attempts to open it's respective data file.
		/// </summary>
		/// <param name="datFileName">The name of the .DAT file to open.</param>
		/// <param name="userId">The user identifier.</param>
		/// <param name="enableTimestamp">If set to <c>true</c> [enable timestamp].</param>
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		public IbrLvl2DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{			
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// if an error occurred ...
			if (_btrStatus != BtrStatus.NoError)
			{				
				// ... and it was because the file could not be found?
				if (_btrStatus == BtrStatus.FileNotFound)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}

				// throw a generic exception.
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		}

		/// <summary>
		/// Determines whether data associated with the specified keyNumber/commonObject combination exists.
		/// </summary>
		/// <returns>True if the data exists, false otherwise.</returns>
		public bool Exists(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetEqual operation using the specified commonObject and key number and returns the results
		/// same as calling GetEqual except that Get returns a bool.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public bool Get(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			// Any non-success status, including not found, is reported as false.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <summary>
		/// Performs a GetEqual operation using the specified commonObject and key number and returns the results
		/// same as the overloaded method Get except that Get returns a BtrStatus.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetEqual(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetFirst operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetFirst(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetGreater operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetGreater(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetGreaterOrEqual operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetGreaterOrEqual(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetLast operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetLast(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetLess operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetLess(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetLessOrEqual operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetLessOrEqual(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns a list of data that meets a given search criteria.
		/// </summary>
		/// <param name="commonObject">If null, returns the whole list of objects in ascending order based on the key number specified.  If not null, builds and returns a list based on the search criteria specified within the object.</param>
		/// <param name="keyNumber">The key number associated with the executed search.</param>
		public List<IbrLvl2> GetList(IbrLvl2 commonObject, short keyNumber)
		{
			// -1 means no key, 0 and above are key numbers, and anything lower is rejected before
			// the file is touched.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<IbrLvl2> list = new List<IbrLvl2>();
			bool addToList = true;

			switch (keyNumber)
			{
				// no key: read every record
				case -1:
					_btrStatus = _datFile.GetFirst(0);
					break;

				default:
					// Only the keyed search needs commonObject, since its buffer supplies the
					// starting key value.
					if (commonObject == null)
					{
						throw new ArgumentNullException("commonObject");
					}

					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
			}
			
			while (_btrStatus == BtrStatus.NoError && addToList == true)
			{
				using (IbrLvl2 tempObj = new IbrLvl2())
				{
					tempObj.tRecBuffer = _datFile.Record.ValueRaw;
	
					switch (keyNumber)
					{
						// No keys
						case -1:
							list.Add(GetRecordData());
							break;

						// Records come back in key 0 order from the GetGreaterOrEqual start, so
						// the first record whose ORI, incident or sequence number differs ends the
						// scan. An empty incident or sequence number on commonObject acts as a
						// wildcard. Comparisons ignore case and surrounding spaces.
						case 0:
							// if the (ORI number matches the control record objects and (...
							if 
							(
								tempObj.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper()
							)
							{
								// ... (and incident numbers match or the control record object does not have an incident number and ...
								if
									(
										(tempObj.IncidentNumber.Trim().ToUpper() == commonObject.IncidentNumber.Trim().ToUpper())
										||
										(string.IsNullOrEmpty(commonObject.IncidentNumber.Trim()))
									)
								{							
									// ... the sequence numbers match or the control record object does not have a sequence number ...
									if
									(
										(tempObj.SequenceNumber.Trim().ToUpper() == commonObject.SequenceNumber.Trim().ToUpper())
										||
										(string.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
									)
									{		
										// ... then get the record data and add it to the list of data that needs to be returned.
										list.Add(GetRecordData());
									}
									else
									{
										    addToList = false;
									}
								}
								else
								{
										addToList = false;
								}
							}
							else
							{
								addToList = false;
							}
							break;

						// ... not an valid value.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}	// end of using tempObj

				// The next read must use the same key as the first read so the scan continues in
				// that key's order.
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
		/// Performs a GetNext operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetNext(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Performs a GetPrevious operation using the specified commonObject and key number.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public BtrStatus GetPrevious(ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Goes to the bookmarked record using a GetDirect operation. If there is no bookmark, InvalidRecordAddress is returned.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref IbrLvl2 commonObject)
		{
			// if the bookmark is set ...
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				// if no errors ...
				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				// ... error occurred.
				else
				{
					// A failed direct read clears the object rather than leaving stale data in it.
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}		

		/// <summary>
		/// Performs a StepFirst operation using the specified commonObject.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref IbrLvl2 commonObject)
		{
			// Step operations take no key number; they move through the file by record position
			// rather than key order.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Steps the last.
		/// </summary>
		public BtrStatus StepLast(ref IbrLvl2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
	
		/// <summary>
		/// Steps the next.
		/// </summary>
		public BtrStatus StepNext(ref IbrLvl2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Performs a StepPrevious operation using the specified commonObject.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref IbrLvl2 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private IbrLvl2 GetRecordData()
		{
			IbrLvl2 recData = new IbrLvl2();
			recData.tRecBuffer = _datFile.Record.ValueRaw;
			return recData;
		}

		/// <summary>
		/// Executes the specified Btrieve operation against the dat file.
		/// </summary>
		/// <param name="operation">The operation.</param>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl2 commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first so keyed operations take their search value from
			// it. On success the object is overwritten with the record found. On failure it is
			// cleared, so a failed Get or Exists wipes the caller's object.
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

			// if no errors ...
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			// ... error occurred.
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
	
		/// <summary>
		/// Executes GetEqual and then executes a deleted, also checks the status of the delete and if anything other then with no error is returned the delete will return false
		/// ex: if commonObject that matches keys is passed to function, and that object is present within the Btrieved database when functions is completed object will not exist in the database
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <param name="keyNumber">The key number.</param>
		public bool Delete(IbrLvl2 commonObject, short keyNumber = 0)
		{
			// DeleteLast runs only after a successful GetEqual on the same key. A record that
			// cannot be found returns false without any delete being attempted.
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError)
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
		/// Inserts a record based on the common object passed in.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		public BtrStatus Insert(ref IbrLvl2 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// if no errors occurred then sync with the DAT file.
			if (_btrStatus == BtrStatus.NoError)
			{
				// The object is refreshed from the file only on success, so after a failed insert
				// it still holds the caller's data.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Inserts a single object into the DAT file if it does not exist, otherwise, it updates the existing object.
		/// </summary>
		/// <param name="commonObject">The object.</param>
		/// <returns></returns>
		public bool InsertOrUpdate(IbrLvl2 commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists overwrites commonObject's buffer with
			// the stored record, or clears it when nothing matches. The copy keeps the caller's
			// data so that data is what gets written.
			IbrLvl2 copyObj = new IbrLvl2();
			copyObj.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref copyObj) == BtrStatus.NoError);
			}
			else
			{
				return (Insert(ref copyObj) == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// Saves the specified common object.
		/// </summary>
		/// Lock multi.
		/// The common object.
		/// The key number
		public BtrStatus SaveAndLockMulti(IbrLvl2 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetLocked);
		}

		/// <summary>
		/// Saves the and lock single.
		/// </summary>
		/// Lock single.
		/// The common object.
		/// The key number
		public BtrStatus SaveAndLockSingle(IbrLvl2 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Get);
		}

		/// <summary>
		/// Updates this instance.
		/// </summary>
		/// The common object.
		public BtrStatus Update(ref IbrLvl2 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// update the record - if no errors ...
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				// The object is refreshed only on success, so after a failed update it still holds
				// the caller's data.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Saves the specied common object and locks it if specified.
		/// </summary>
		/// The common object.
		/// The key number.
		/// Type of the lock.
		private BtrStatus Save(IbrLvl2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
		{
			// Only Default, Get and GetLocked are accepted. Get requests a single-record lock and
			// GetLocked a multi-record lock.
			if (lockType != BtrOpCode.Default && lockType != BtrOpCode.Get && lockType != BtrOpCode.GetLocked)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by whatever operation
			// ran last on this DALC, not on a fresh lookup. A caller must read the record first so
			// a successful read leads to an update and a failed one to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// A lock is taken only after a new record is inserted. The update branch never
					// locks, whatever lockType was passed.
					switch (lockType)
					{
						case BtrOpCode.Get:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.GetLocked:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}			

			return _btrStatus;
		}

		/// <summary>
		/// Executes a multiple record lock using a get equal operation on a local common object.
		/// </summary>
		/// The common object to lock
		/// The key number to lock on
		public bool LockMultiRecord(ref IbrLvl2 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back even when the lock fails. A failure caused by a lock held
			// elsewhere throws, and any other failure returns false.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// if the record was locked a RecordLocked exception is thrown ...
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}

		public bool LockSingleRecord(ref IbrLvl2 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back even when the lock fails. A failure caused by a lock held
			// elsewhere throws, and any other failure returns false.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// if the record was locked a RecordLocked exception is thrown ...
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
			}

			return (_btrStatus == BtrStatus.NoError);
		}		
	}
}
