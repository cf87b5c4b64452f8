using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// The DAL component for the DVSAlert (DVSA8.DAT) object.
	/// </summary>
	public class DVSA8DALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DVSA8DALC class with the default constructor.
		/// </summary>
		public DVSA8DALC()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the DVSA8DALC class with the specified constructor.
		/// </summary>
		/// <param name="datFileName">The name of the Btrieve DAT file to open.</param>
		/// <param name="userId">The ID of the user to be associated with operations utilized.</param>
		/// <param name="enableTimestamp">Specifies whether li6 log files will.  Defaults to true.</param>
		/// <param name="accessMode">Specifies the FileMode when opening the DAT file.  Defaults to BtrFileMode.Normal.</param>
		/// <param name="cacheTimeout">Specifies the maximum amount of time that the DAT file cache will remain active.  Defaults to -1 for System Default cache timeout.</param>
		public DVSA8DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			BtrStatus btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any failure to open throws, so a constructed instance always has the file open; the
			// default constructor opens nothing.
			switch (btrStatus)
			{
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					// _btrStatus already holds the open result here because OpenFile assigns it
					// before returning.
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// An override of the _BaseDALC OpenFile method providing the unique details for the Btrieve DAT file.
		/// </summary>
		public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Declared with new, so this overload hides the base one; a call made through a
			// _BaseDALC reference reaches the base method instead.
			this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 121, 129, 133, -1, 140, 148, 152, -1);
			return this._btrStatus;
		}

		/// <summary>
		/// Determines whether or not a record exists according to the search data passed.
		/// </summary>
		/// <param name="commonObject">The data object to check against.  Must contain ALL key fields/values!</param>
		/// <returns>True if record exists, False otherwise.</returns>
		public bool Exists(ref DVSA8 commonObject, short keyNumber = 0)
		{
			// Through ref, commonObject comes back holding the stored record when found and
			// cleared when not, so callers that need their own values afterwards must keep a copy.
			return this.Get(ref commonObject, keyNumber);
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Will call GetEqual on the object's key and return true if the result was BtrStatus.NoError.
		/// </summary>
		/// <param name="commonObject">The commonObject to pass to the GetEqual operation.</param>
		/// <param name="keyNumber">The keynumber to use for the GetEqual operation.</param>
		/// <returns>True if BtrStatus.NoError, otherwise false.</returns>
		public bool Get(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		/// Calls GetEqual on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetEqual(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetFirst on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields do not have to be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetFirst(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetGreater on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetGreater(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetGreaterOrEqual on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetGreaterOrEqual(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetLast on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields do not have to be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetLast(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetLess on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetLess(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetLessOrEqual on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetLessOrEqual(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves a List of data.
		/// </summary>
		/// <param name="commonObject">The DVSAlert to retrieve against.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		public List<DVSA8> GetList(DVSA8 commonObject, short keyNumber)
		{
			// Any key below -1 is rejected before the file is touched; -1 means "all records" and
			// needs no search object.
			if (keyNumber < -1)
			{
				throw (new ArgumentOutOfRangeException("keyNumber"));
			}

			List<DVSA8> items = new List<DVSA8>();
			bool addRec = true;

			// Key -1 walks the whole file with GetFirst/GetNext and no key number, so commonObject
			// may be null there; every other key starts a GreaterOrEqual search from the key
			// values in commonObject and requires it to be non-null.
			switch (keyNumber)
			{
				case -1:
					_btrStatus = _datFile.GetFirst();
					break;
				default:
					if (commonObject == null)
					{
						throw (new ArgumentNullException("commonObject"));
					}

					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
			}

			// The loop ends at the first failed read (end of file included) or at the first record
			// whose key field no longer matches. An empty file or no match returns an empty list,
			// not an exception.
			while (_btrStatus == BtrStatus.NoError && addRec)
			{
				using (DVSA8 compareRecord = new DVSA8())
				{
					compareRecord.tRecBuffer = _datFile.Record.ValueRaw;
					// A key number above 2 throws only once a record has been read, so an empty
					// file returns an empty list even for an unsupported key.
					switch (keyNumber)
					{
						case -1:	//NO COMPARISON NEEDED - JUST ADD
							items.Add(this.GetRecordData());

							break;
						case 0:	//DVSA Suspect ID
							// Matching trims and upper-cases both sides, so " ab " and "AB" are
							// treated as equal. Records with the same value must sit next to each
							// other in this key's order, because the first mismatch stops the
							// whole listing.
							if (compareRecord.DVSASuspectID.Trim().ToUpper() == commonObject.DVSASuspectID.Trim().ToUpper())
							{
								items.Add(this.GetRecordData());
							}
							else
							{
								addRec = false;
							}

							break;
						case 1:	//DVSA Number
							if (compareRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
							{
								items.Add(this.GetRecordData());
							}
							else
							{
								addRec = false;
							}

							break;
						case 2: //DVSA Number/SSN
							// Key 2 stops on a Number mismatch as with key 1. Within a Number, an
							// SSN mismatch also stops the listing unless the search SSN is blank.
							// For example, Number "A1" with SSN "" returns every "A1" record.
							if (compareRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
							{
								//An empty SSN in the search object matches any SSN.
								if (compareRecord.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SSN.Trim()))
								{
									addRec = false;
								}
								else
								{
									items.Add(this.GetRecordData());
								}
							}
							else
							{
								addRec = false;
							}

							break;
						default:
							throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"));
					}
				}

				// Key -1 advances without a key number, matching the GetFirst() that started the
				// walk; other keys advance along the key the walk started on.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return items;
		}

		/// <summary>
		/// Calls GetNext on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetNext(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Calls GetPrevious on the specified key number.
		/// </summary>
		/// <param name="commonObject">The object to query against.  Key fields must be set.</param>
		/// <param name="keyNumber">The key number to look up the data by.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GetPrevious(ref DVSA8 commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Executes the Btrieve GetDirect operation.
		/// </summary>
		/// <param name="commonObject">The CommonObject returned by the operation if successful.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus GoToBookMark(ref DVSA8 commonObject)
		{
			// Without a bookmark, INVALID_POSITION is returned and commonObject is left as it was.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed GetDirect clears the caller's object, as the other read operations
					// do.
					commonObject.tClearRec();
				}

				return _btrStatus;
			}

			_btrStatus = BtrStatus.INVALID_POSITION;
			return _btrStatus;
		}

		/// <summary>
		/// Executes the Btrieve StepFirst operation.
		/// </summary>
		/// <param name="commonObject">The CommonObject returned by the operation if successful.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus StepFirst(ref DVSA8 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Executes the Btrieve StepLast operation.
		/// </summary>
		/// <param name="commonObject">The CommonObject returned by the operation if successful.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus StepLast(ref DVSA8 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Executes the Btrieve StepNext operation.
		/// </summary>
		/// <param name="commonObject">The CommonObject returned by the operation if successful.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus StepNext(ref DVSA8 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Executes the Btrieve StepPrevious operation.
		/// </summary>
		/// <param name="commonObject">The CommonObject returned by the operation if successful.</param>
		/// <returns>Returns a BtrStatus value indicating success or failure.</returns>
		public BtrStatus StepPrevious(ref DVSA8 commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Populates a CommonObject from the current BaseDATFile record.
		/// </summary>
		/// <returns>The CommonObject with the current data loaded.</returns>
		private DVSA8 GetRecordData()
		{
			DVSA8 newCommonObj = new DVSA8();
			newCommonObj.tRecBuffer = _datFile.Record.ValueRaw;
			return newCommonObj;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA8 commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed operations take their key
			// values from the record buffer. For First, Last and the Step operations, whatever the
			// buffer holds is simply replaced.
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

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure the caller's object is cleared, so any search values it held are
				// lost; a caller that retries has to set them again.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion

		#region Delete Methods

		/// <summary>
		/// Used to delete the specified DVSAlert.
		/// </summary>
		public bool Delete(DVSA8 commonObject, short keyNumber = 0)
		{
			// The delete is attempted only after a successful lookup on the given key; a missing
			// record returns false and nothing is deleted.
			if (this.Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = base.DeleteLast();

				if (_btrStatus == BtrStatus.NoError)
				{
					return true;
				}

				return false;
			}
			else
			{
				return false;
			}
		}

		#endregion

		#region Insert/Update/Save/Lock Methods

		/// <summary>
		/// Insert a new DVSAlert type into the database.
		/// </summary>
		public BtrStatus Insert(ref DVSA8 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The caller's object is refreshed from the record buffer only on success; on failure
			// it keeps the data it was given.
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Will perform an Insert if the record does not exist and an Update otherwise.  This creates its own internal struct copy to use so that the original struct is left unchanged.
		/// </summary>
		public bool InsertOrUpdate(DVSA8 commonObject, short keyNumber = 0)
		{
			// internalStruct takes the caller's buffer before Exists runs, because Exists replaces
			// commonObject's record with the stored one or clears it.
			DVSA8 internalStruct = new DVSA8();
			internalStruct.tRecBuffer = commonObject.tRecBuffer;

			// The outcome of Exists decides between update and insert; after a match, Update runs
			// on the record the lookup just read.
			if (Exists(ref commonObject, keyNumber))
			{
				return this.Update(ref internalStruct) == BtrStatus.NoError;
			}
			else
			{
				return this.Insert(ref internalStruct) == BtrStatus.NoError;
			}
		}

		/// <summary>
		/// Performs a Save operation using a multi record lock.
		/// </summary>
		public BtrStatus SaveAndLockMulti(DVSA8 commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithMultiLock);
		}

		/// <summary>
		/// Performs a Save operation using a single record lock.
		/// </summary>
		public BtrStatus SaveAndLockSingle(DVSA8 commonObject, short keyNumber = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.GetEqualWithSingleLock);
		}

		/// <summary>
		/// Used to update an existing DVSAlert.
		/// </summary>
		public BtrStatus Update(ref DVSA8 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// As with Insert, the caller's object is overwritten only when the update succeeds.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Whether to update or insert is decided from _btrStatus as the previous operation on this
		/// instance left it; no lookup is done here.
		/// </summary>
		private BtrStatus Save(DVSA8 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOperation)
		{
			switch (lockType)
			{
				case BtrOpCode.GetEqualWithSingleLock:
				case BtrOpCode.GetEqualWithMultiLock:
				case BtrOpCode.NoOperation:
					break;
				default:
					throw (new ArgumentOutOfRangeException("lockType"));
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.NoError)
			{
				// A lock is taken only after an insert, never after an update.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.GetEqualWithSingleLock:
							// The lock call overwrites _btrStatus, so after a successful insert
							// Save returns the lock result rather than the insert result. A lock
							// conflict surfaces as RecordLockedException.
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.GetEqualWithMultiLock:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Used to lock a DVSAlert with a Record Lock that allows multiple requests in from other systems.
		/// </summary>
		public bool LockMultiRecord(ref DVSA8 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so after a failed lock commonObject
			// holds whatever the buffer then contains.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere throws instead of returning false; false is left for other
			// non-success statuses.
			if (this.RecordWasLocked)
			{
				throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
			}

			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Used to lock a DVSAlert with a Record Lock that only allows one request in from one other system.
		/// </summary>
		public bool LockSingleRecord(ref DVSA8 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Same rule as the multi lock: a held record throws, and other failures return false.
			if (this.RecordWasLocked)
			{
				throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
			}

			return _btrStatus == BtrStatus.NoError;
		}

		#endregion
	}
}
