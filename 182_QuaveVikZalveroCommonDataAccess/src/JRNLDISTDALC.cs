using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>Data Access Layer Component for Btrieve file(s) JRNLDIST.</summary>
	public class JRNLDISTDALC : _BaseDALC
	{
		#region Constructors
		
		/// <summary>Initializes a new instance of the <see cref="JRNLDISTDALC" /> class.</summary>
		public JRNLDISTDALC(){}

		/// <summary>Initializes a new instance of the <see cref="JRNLDISTDALC" /> class.</summary>
		/// <param name="datFileName">Name of the DAT file.</param>
		/// <param name="userId">UniqueID user name.</param>
		/// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The cache timeout in seconds.</param>
		/// <param name="systemId">Value indicating which system used during locking (see various version overrides).</param>
		public JRNLDISTDALC(string datFileName,
								 string userId = " ",
								 bool enableTimestamp = true,
								 BtrFileMode accessMode = BtrFileMode.Normal,
								 int cacheTimeout = -1,
								 string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Any failure to open ends construction with an exception, so a constructed instance
			// always has its file open. A missing file throws FileNotFoundException so callers can
			// tell it apart from other open errors.
			switch (_btrStatus)
			{
				case BtrStatus.OK: break;
				case BtrStatus.FileNotFound: throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default: throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion Constructors


		#region Methods

		#region OpenClose Methods

		/// <summary>Opens the DAT file.</summary>
		/// <param name="datFileName">Name of the DAT file.</param>
		/// <param name="accessMode">The BtrFileMode access mode value.</param>
		/// <param name="cacheTimeout">The cache timeout in seconds (default = -1).</param>
		/// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
		/// <param name="userId">UniqueID user name.</param>
		/// <param name="systemId">Value indicating which system used during locking (see various version overrides).</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus OpenFile(string datFileName,
									BtrFileMode accessMode = BtrFileMode.Normal,
									int cacheTimeout = -1,
									bool enableTimestamp = true,
									string userId = " ",
									string systemId = " ")
		{
			// These fixed values go to the base overload unchanged for the JRNLDIST layout. The
			// result is also kept in _btrStatus, which the constructor checks.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 53, 61, 65, -1, 72, 80, 84, -1);
			return _btrStatus;
		}
		#endregion OpenClose Methods


		#region Exists Methods

		/// <summary>Determines whether an record exists based a specified key value of a given object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>Value indicating the existence of the specified record in the database.</returns>
		public bool Exists(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			// A hit leaves the found record in commonObject and a miss clears it, so the caller's
			// values do not survive this call.
			return Get(ref commonObject, keyNumber);      // Get method updates commonObject - no need to do it here as well
		}

		/// <summary>Retrieves the object associated with the specified key value.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>Value indicating if a record was found and the commonObject parameter should contain the associated data values.</returns>
		public bool Get(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			// Every status other than OK, including lock or I/O errors, is reported as not found.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
		}
		#endregion Exists Methods


		#region Get Methods
		
		/// <summary>Performs a Btrieve getEqual with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetEqual(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>Performs a Btrieve getFirst with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetFirst(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>Performs a Btrieve getGreater with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetGreater(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>Performs a Btrieve getGreaterOrEqual with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetGreaterOrEqual(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>Performs a Btrieve getLast with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetLast(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>Performs a Btrieve getLess with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetLess(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>Performs a Btrieve getLessOrEqual with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus GetLessOrEqual(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>Retrieves the list of objects associated with the specified key value.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching.</param>
		/// <returns>The List of objects returned.</returns>
		/// <remarks>It is the responsibility of the caller to dispose of the object.  E.g. useing() {}.</remarks>
		public List<JRNLDIST> GetList(JRNLDIST commonObject, short keyNumber)
		{
			// keyNumber -1 lists the whole file in key 0 order and ignores commonObject. Key 0
			// lists the rows matching commonObject. Any other key at or above 1 passes this check
			// but throws below once a record is read; if nothing is found it returns an empty list
			// instead.
			if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
			List<JRNLDIST> list = new List<JRNLDIST>();
			bool bContinue = true;
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				// commonObject is only needed here, where it supplies the starting key. The -1
				// path accepts null.
				if (commonObject == null) throw new ArgumentNullException("commonObject");
				// GetGreaterOrEqual takes its search key from the record buffer, so the buffer is
				// loaded first.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (_btrStatus == BtrStatus.OK && bContinue)
			{
				using (JRNLDIST newObject = new JRNLDIST())
				{
					newObject.tRecBuffer = _datFile.Record.ValueRaw;
					if (keyNumber == -1)
					{
						list.Add(GetRecordData());
					}
					else 
					if (keyNumber == 0)
					{
						// Matches ignore case and surrounding spaces, so a JournalID of "ab "
						// matches "AB". The loop stops at the first JournalID that differs, so it
						// relies on key 0 keeping records with the same JournalID together.
						if (newObject.JournalID.Trim().ToUpper() == commonObject.JournalID.Trim().ToUpper())
						{					
							// A blank District in commonObject returns every row for the
							// JournalID. A non-blank District stops the loop at the first row
							// whose District differs, ignoring case and surrounding spaces.
							if (newObject.District.Trim().ToUpper() != commonObject.District.Trim().ToUpper() && 
								!string.IsNullOrEmpty(commonObject.District.Trim())) bContinue = false;
							else
								list.Add(GetRecordData());
						}
						else
							bContinue = false;
					}
					else
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
				}
				// The next record is read along the same key used to start the list. For -1 that
				// is key 0.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}
			return list;
		}

		/// <summary>Retrieves the next object in respect to the supplied object and key value.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus GetNext(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>Retrieves the previous object in respect to the supplied object and key value.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus GetPrevious(ref JRNLDIST commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>Goes to the record represented by the object stored in the current object's Bookmark property.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus GoToBookMark(ref JRNLDIST commonObject)
		{
			// Verify that the BookMark is set
			if (_datFile.BookmarkIsSet)
			{
				// A failed read clears commonObject, the same as the other Get methods.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			// BookMark was not set
			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		}

		/// <summary>Performs a Btrieve stepFirst with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus StepFirst(ref JRNLDIST commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>Performs a Btrieve stepLast with the specified key value on the specified JRNLDIST file object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		/// <remarks>Sets the singular BOOKMARK Key if a record is successfully found.</remarks>
		public BtrStatus StepLast(ref JRNLDIST commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>Retrieves the next sequential object based on the current object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus StepNext(ref JRNLDIST commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>Retrieves the previous sequential object based on the current object.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus StepPrevious(ref JRNLDIST commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}


		/// <summary>Create a JRNLDIST common object containing the raw data of the current Btrieve record.</summary>
		/// <returns>Object containing contents of the new row read.</returns>
		private JRNLDIST GetRecordData()
		{
			JRNLDIST newObject = new JRNLDIST();
			newObject.tRecBuffer = _datFile.Record.ValueRaw;
			return newObject;
		}

		/// <summary>Executes a Btrieve Get operation (internal call).</summary>
		/// <param name="operation">Type of Btrieve Get operation (ex: GetEqual, GetFirst, GetLast, ...).</param>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JRNLDIST commonObject, short keyNumber = 0)
		{
			// The Get operations read their key value from the record buffer, so it is loaded
			// before the switch. The Step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
				case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
				case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater (keyNumber); break;
				case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
				case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
				case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
				case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
				case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
				case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
				case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
				case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
				case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
				case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
			}

			// On success the caller's object receives the record read. On any other status it is
			// cleared, so callers must check the returned status before using the object.
			if (_btrStatus == BtrStatus.OK)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		#endregion Get Methods


		#region Data Manipulation Methods

		#region Delete Methods

		/// <summary>Deletes the specified object from the database if it exists.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>Value indicating the success of the deletion.</returns>
		public bool Delete(JRNLDIST commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// Exists runs first so the record to delete has just been read by key. A missing
				// record returns false without calling DeleteLast.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.OK)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		#endregion Delete Methods


		#region Insert Methods

		/// <summary>Performs a Btrieve btrInsert operation.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus Insert(ref JRNLDIST commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// The buffer is copied back only on success, so a failed insert leaves the caller's
			// object as it was.
			if (_btrStatus == BtrStatus.OK) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		/// <summary>Inserts a new row in the table associated with common object or updates the contents if the row exists.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <returns>Value indicating the success of the operation.</returns>
		public bool InsertOrUpdate(JRNLDIST commonObject, short keyNumber = 0)
		{
			// Make a copy of the parameter - Exist(ByRef) will change the values.
			JRNLDIST insertRow = new JRNLDIST();
			insertRow.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update runs straight after Exists, so it acts on the record that Exists just
				// found.
				return (Update(ref insertRow) == BtrStatus.OK);
			}
			else
			{
				return (Insert(ref insertRow) == BtrStatus.OK);
			}
		}
		#endregion Insert Methods


		#region Save Methods
		
		/// <summary>Saves and locks the JRNLDIST object using multi (wait) lock.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used in the locking (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus SaveAndLockMulti(JRNLDIST commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		/// <summary>Saves and locks the JRNLDIST object using single lock.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used in the locking (default = 0).</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus SaveAndLockSingle(JRNLDIST commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}


		/// <summary>Performs a Btrieve btrUpdate operation.</summary>
		/// <param name="commonObject">The object.</param>
		/// <returns>The last Btrieve return status.</returns>
		public BtrStatus Update(ref JRNLDIST commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			// The buffer is copied back only on success, so a failed update leaves the caller's
			// object as it was.
			if (_btrStatus == BtrStatus.OK) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}


		/// <summary>Saves the specified object and optionally locks it.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number used for index specification and searching (default = 0).</param>
		/// <param name="lockType">Values indicating lock and wait status (default = -1/NONE).</param>
		/// <returns>The last Btrieve return status.</returns>
		private BtrStatus Save(JRNLDIST commonObject, short keyNumber = 0, BtrOpCode lockType = BtrConstants.DefaultLockType)
		{
			// Only LockMultiRecord, LockSingleRecord or the NONE value (the default) are accepted.
			// Anything else throws before the buffer is touched.
			if ((lockType != BtrOpCode.LockMultiRecord) && 
				(lockType != BtrOpCode.LockSingleRecord) && 
				((int)lockType != (int)BtrConstants.DefaultLockType)) 
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert comes from the status left by the last call on
			// this instance, not from a lookup here. A Get for this record must run just before
			// Save so this branch reflects whether it exists.
			if (_btrStatus == BtrStatus.OK)
			{
				// Common object was found
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				// Common object was not found
				_btrStatus = _datFile.InsertRecord();
				// The lock is only taken after a successful insert. A failed lock throws
				// RecordLockedException from the lock method rather than changing the returned
				// status.
				if (_btrStatus == BtrStatus.OK)
				{

					switch (lockType)
					{
						case BtrOpCode.LockSingleRecord: LockSingleRecord(ref commonObject, keyNumber); break;
						case BtrOpCode.LockMultiRecord: LockMultiRecord(ref commonObject, keyNumber); break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion Save Methods

		#endregion Data Manipulation Methods


		#region Locking Methods

		/// <summary>Locks the last record using multi-lock (wait) option</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>Value indicating the success of the lock.</returns>
		public bool LockMultiRecord(ref JRNLDIST commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// When the record is held by another user this throws instead of returning false. The
			// buffer is copied back into commonObject before the check, whatever the status.
			if (this.RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}

		/// <summary>Locks the last record with single lock (no wait) option.</summary>
		/// <param name="commonObject">The object.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns>Value indicating the success of the lock.</returns>
		public bool LockSingleRecord(ref JRNLDIST commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// When the record is held by another user this throws instead of returning false. The
			// buffer is copied back into commonObject before the check, whatever the status.
			if (this.RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}
		#endregion Locking Methods
		#endregion Methods

	}
}
