/*
 * Reads and writes Incident records in a keyed record file by moving each Incident's raw buffer
 * (tRecBuffer) into and out of the shared _datFile.Record buffer. Single-record reads all go
 * through ExecuteBtrieveGetOperation: it loads the caller's buffer as the search value, runs the
 * positioning call, then copies the found record back or clears the object. GetList positions
 * once, then walks one key path and collects records while each still matches the search fields.
 * Every operation leaves its result in the shared _btrStatus field. Save reads that field to
 * choose between update and insert, and Update and Delete act on whatever record the last read
 * positioned on, so the order of calls decides what gets written.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class IncidentDALC : _BaseDALC
	{
		/// <summary>
		/// Does not call OpenFile, so OpenFile must be called before any read or write that touches
		/// _datFile.
		/// </summary>
		public IncidentDALC() : base ()
		{
		}

		/// <summary>
		/// Opens the file at once and turns a failed open into an exception, so a constructed
		/// object always has an open file.
		/// </summary>
		public IncidentDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
		: base()
		{
			// OpenFile stores its result in _btrStatus, which the switch below reads.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.Okay: break;
				// A missing file raises FileNotFoundException carrying the path. Any other status
				// that is not Okay raises IOException naming the status.
				case BtrStatus.FileNotFound: throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default: throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#region Opens, Closes, Setups
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned, so a later Save sees Okay
			// right after a successful open.
			_btrStatus = base.OpenFile(
				datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
				237,
				245,
				249,
				-1,
				256,
				264,
				268,
				-1
			);
			return _btrStatus;
		}
		#endregion

		#region Exists
		/// <summary>
		/// Checks to see if Incident exists based on the properties that are set, and returns true or false
		/// </summary>
		public bool Exists(ref Incident commonObject, short keyNumber = 0)
		{
			// Same as Get. On a hit, commonObject is overwritten with the stored record; on a miss
			// it is cleared by tClearRec. Callers who need their own values afterwards must pass a
			// copy, as InsertOrUpdate does.
			return Get(ref commonObject, keyNumber);
		}

        #endregion

		#region Gets

		public bool Get(ref Incident commonObject, short keyNumber = 0)
		{
			// Any status other than Okay gives false, whether not-found or a real error; read
			// _btrStatus or call GetEqual to tell them apart.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
		}

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetEqual(ref Incident commonObject, short keyNumber = 0)
        {
            // The key fields already set in commonObject's buffer are the search value for key
            // keyNumber.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetFirst(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetGreater(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetLast(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetLess(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetLessOrEqual(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

		#region GetList
		/// <summary>
		/// returns a list of incidents based on a search pattern
		/// </summary>
		public List<Incident> GetList(Incident commonObject, short keyNumber)
		{
			// Throw error if keyNumber is invalid
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<Incident> returnValue = new List<Incident>();
			bool addRecord = true;

			if (keyNumber == -1)
			{
				// With key -1, commonObject is never read and may be null.
				_btrStatus = _datFile.GetFirst(0);

			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// The caller's buffer becomes the search value, so GetGreaterOrEqual lands on the
				// first record at or after it in key order, which is where matches begin.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Ends on the first status other than Okay, such as end of file, or on the first
			// record that fails its key's test. A mismatch stops the listing; it never skips ahead
			// to later matches.
			while (_btrStatus == BtrStatus.Okay && addRecord)
			{
				// tIncident only exposes the current buffer's fields for comparison. Each list
				// entry is a separate Incident built by GetRecordData.
				using (Incident tIncident = new Incident())
				{
					tIncident.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							returnValue.Add(GetRecordData());
							break;
						case 0:
							// Both sides are trimmed and upper-cased, so a stored "ab12 " matches
							// a search value "AB12".
							if (tIncident.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 1:
							if (tIncident.IBRreported.Trim().ToUpper() == commonObject.IBRreported.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 2:
							if (tIncident.IBRmodified.Trim().ToUpper() == commonObject.IBRmodified.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 3:
							if (tIncident.ReportDate.Trim().ToUpper() == commonObject.ReportDate.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 4:
							// Troop must match. Barracks and ReportDate filter only when the
							// search object has them non-blank. Example: a search of Troop "A",
							// Barracks blank, ReportDate "X" adds a record with Troop "a ",
							// Barracks "3", ReportDate "X". The next record of troop A with
							// ReportDate "Y" ends the whole list, even if records after it have
							// "X".
							if (tIncident.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (tIncident.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									addRecord = false;
								}
								else if (tIncident.ReportDate.Trim().ToUpper() != commonObject.ReportDate.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.ReportDate.Trim()))
								{
									addRecord = false;
								}
								else
								{
									returnValue.Add(GetRecordData());
								}
							}
							else
							{
								addRecord = false;
							}
							break;
						case 5:
							if (tIncident.IncidentDate.Trim().ToUpper() == commonObject.IncidentDate.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 6:
							// Same rule as key 4, with IncidentDate as the optional second filter.
							if (tIncident.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (tIncident.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									addRecord = false;
								}
								else if (tIncident.IncidentDate.Trim().ToUpper() != commonObject.IncidentDate.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.IncidentDate.Trim()))
								{
									addRecord = false;
								}
								else
								{
									returnValue.Add(GetRecordData());
								}
							}
							else
							{
								addRecord = false;
							}
							break;
						case 7:
							// Same rule as key 4, with StatusDate as the optional second filter.
							if (tIncident.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (tIncident.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									addRecord = false;
								}
								else if (tIncident.StatusDate.Trim().ToUpper() != commonObject.StatusDate.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.StatusDate.Trim()))
								{
									addRecord = false;
								}
								else
								{
									returnValue.Add(GetRecordData());
								}
							}
							else
							{
								addRecord = false;
							}
							break;
						case 8:
							if (tIncident.StatusDate.Trim().ToUpper() == commonObject.StatusDate.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 9:
							if (tIncident.OccuredFromDate.Trim().ToUpper() == commonObject.OccuredFromDate.Trim().ToUpper())
							{
								returnValue.Add(GetRecordData());
							}
							else
							{
								addRecord = false;
							}
							break;
						case 10:
							// Same rule as key 4, with OccuredFromDate as the optional second
							// filter.
							if (tIncident.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								if (tIncident.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									addRecord = false;
								}
								else if (tIncident.OccuredFromDate.Trim().ToUpper() != commonObject.OccuredFromDate.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.OccuredFromDate.Trim()))
								{
									addRecord = false;
								}
								else
								{
									returnValue.Add(GetRecordData());
								}
							}
							else
							{
								addRecord = false;
							}
							break;
						default:
							// Reached only for keys above 10, and only after positioning found a
							// record.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Advances along the same key used to position; key -1 maps to key 0, matching the
				// GetFirst above.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return returnValue;
		}
		#endregion

		public BtrStatus GetNext(ref Incident commonObject, short keyNumber = 0)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus GetPrevious(ref Incident commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

		public BtrStatus GoToBookMark(ref Incident commonObject)
		{
			// Returns to a bookmark kept by _datFile. On success the record is copied into
			// commonObject; if the read fails, the object is cleared.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Okay)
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
				// With no bookmark set, commonObject is left untouched and no file call is made.
				_btrStatus = BtrStatus.CurrencyNotEstablished;
			}

			return _btrStatus;
		}

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus StepFirst(ref Incident commonObject)
        {
			// The step operations ignore keyNumber, but the caller's buffer is still loaded into
			// the record first.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus StepLast(ref Incident commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

		public BtrStatus StepNext(ref Incident commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

        /// <summary>
        /// return btrstatus
        /// </summary>
        public BtrStatus StepPrevious(ref Incident commonObject)
        {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

		/// <summary>
		/// Populates the current record's Plain Old Data Structure (POD) from _datFile values into a new Incident object
		/// </summary>
		private Incident GetRecordData()
		{
			// Each entry is its own Incident object holding the current buffer, so entries in
			// GetList's result are distinct objects.
			Incident tempRecordData = new Incident();
			tempRecordData.tRecBuffer = _datFile.Record.ValueRaw;
			return tempRecordData;
		}

        /// <summary>
        /// Executes the specified Get Operation, returning the resulting status
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Incident commonObject, short keyNumber = 0)
        {
			// Loaded first because the key-based operations take their search value from the
			// record buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Every caller in this class passes one of the listed codes. A code not listed would
			// leave _btrStatus from the previous call, and the copy step below would still act on
			// it.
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

			// On failure the object is cleared, so after a failed read the caller's search values
			// are gone and must be set again before retrying.
			if (_btrStatus == BtrStatus.Okay)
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

		#region Deletes
		/// <summary>
		/// Deletes the Incident record from the database, and returns TRUE if successful
		/// </summary>
		public bool Delete(Incident commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast then removes it.
			// The object's buffer is overwritten or cleared by Exists, which the caller sees
			// because it is the same object.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Okay)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}
		#endregion

		#region Inserts
		/// <summary>
		/// Inserts the record into the database, then fills commonObject with the current record
		/// </summary>
		public BtrStatus Insert(ref Incident commonObject)
		{
			// On success the buffer is read back, so anything the file filled in during the insert
			// reaches the caller. On failure commonObject is left as passed.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// If exists, updates the database, otherwise, inserts into the database.
		/// </summary>
		/// <returns>Returns TRUE if successful</returns>
		public bool InsertOrUpdate(Incident commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists overwrites the buffer it is given with
			// the stored record, or clears it on a miss. The lookup uses the copy, so commonObject
			// keeps the caller's values to be written.
			Incident saveObject = new Incident();
			saveObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref saveObject, keyNumber))
			{
				// Exists has just positioned on the stored record, which is what Update rewrites.
				return (Update(ref commonObject) == BtrStatus.Okay);
			}
			else
			{
				return (Insert(ref commonObject) == BtrStatus.Okay);
			}
		}
		#endregion

		#region Saves
		public BtrStatus SaveAndLockMulti(Incident commonObject, short keyNumber = 0)
		{
			// UpdateChange selects LockMultiRecord and UpdateSame selects LockSingleRecord in
			// Save, but the lock is taken only when Save inserts.
			return Save(commonObject, keyNumber, BtrOpCode.UpdateChange);
		}

		public BtrStatus SaveAndLockSingle(Incident commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdateSame);
		}
		#endregion

		#region Updates
		/// <summary>
		/// Updates the record in the database
		/// </summary>
		public BtrStatus Update(ref Incident commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// UpdateRecord(-1) rewrites the record the file is positioned on, so a successful
			// read, Exists or lock must come just before; otherwise a different record may be
			// overwritten or the call fails.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Okay)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		private BtrStatus Save(Incident commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, UpdateSame and UpdateChange are accepted.
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.UpdateSame) && (lockType != BtrOpCode.UpdateChange))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice rests on the status of the previous operation, not on a lookup of
			// commonObject. After a successful GetEqual, Save updates; after a not-found GetEqual,
			// it inserts. Right after the file-opening constructor the status is Okay, so Save
			// would update.
			if (_btrStatus == BtrStatus.Okay)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Okay)
				{
					// Only a successful insert takes a lock; the update path and None take none
					// here.
					switch (lockType)
					{
						case BtrOpCode.UpdateSame:
							// The lock call overwrites _btrStatus, so Save then returns the lock's
							// status rather than the insert's, and throws RecordLockedException if
							// RecordWasLocked is set.
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.UpdateChange:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion

		#region File Locking
		/// <summary>
		/// Locks the current record for editing
		/// </summary>
		/// <returns>Returns TRUE if the record has been locked; throws if it is already locked</returns>
		public bool LockMultiRecord(ref Incident commonObject, short keyNumber)
		{
			// The caller's buffer is the key for the lock. The buffer is copied back whatever the
			// status, so on failure commonObject holds whatever the record buffer then contains.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When RecordWasLocked is set, this throws instead of returning false. Other failures
			// return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Okay;
		}

		/// <summary>
		/// Locks the current record for editing
		/// </summary>
		/// <returns>Returns TRUE if the record has been locked; throws if it is already locked</returns>
		public bool LockSingleRecord(ref Incident commonObject, short keyNumber)
		{
			// Same sequence as LockMultiRecord, using the single-record lock call; the buffer is
			// copied back whatever the status.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// As in LockMultiRecord, a set RecordWasLocked throws; any other status that is not
			// Okay returns false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException(@"Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Okay;
		}
		#endregion

	}
}
