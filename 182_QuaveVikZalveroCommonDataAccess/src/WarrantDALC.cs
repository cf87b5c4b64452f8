/*
 * Reads and writes Warrant records in a keyed data file held by the base class as _datFile. Most
 * operations copy the Warrant's record buffer into the shared _datFile.Record and run one file
 * call. They store the result in _btrStatus, then copy the buffer back on success or clear the
 * Warrant on failure. The file keeps its own position, so GetNext, GetPrevious, the Step calls and
 * Delete depend on an earlier successful Get or Step. Save also reads the _btrStatus left by the
 * previous call to choose between update and insert.
 */
#region Option Explicit and Imports...
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Each instance owns one open file position and one _btrStatus, so interleaved calls from
	/// different callers affect each other's next and previous results.
	/// </summary>
	public class WarrantDALC : _BaseDALC
    {
		#region "Constructors"

		/// <summary>
		/// Opens no file; OpenFile must be called before the record operations that use _datFile.
		/// </summary>
		public WarrantDALC() : base() 
		{
		}


        /// <summary>
        /// Opens the file at once and turns any failing status into an exception, so a constructed
        /// instance always has an open file. FileNotFound becomes FileNotFoundException; every
        /// other status becomes an IOException whose message carries the status name.
        /// </summary>
        public WarrantDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.BtrNoErrors)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

		#endregion


		#region "File management routines"

        /// <summary>
        /// Forwards the caller's options to the base overload together with a fixed list of numeric
        /// arguments, and both stores and returns the resulting status.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
				195, 203, 207, -1, 214, 222, 226, -1);
			return _btrStatus;
		}


		#endregion


		#region "Get operations..."
		/// <summary>
		/// Calls Get with no other check. As a side effect it loads the found record into
		/// commonObject and positions the file on it, or clears commonObject on a miss; Delete
		/// relies on that position.
		/// </summary>
		public bool Exists(ref Warrant commonObject, short keyNumber = 0)
		{
            return Get(ref commonObject, keyNumber);
		}


		/// <summary>
		/// Success means an exact key match on keyNumber; any other status, including not found,
		/// gives false.
		/// </summary>
		public bool Get(ref Warrant commonObject, short keyNumber = 0)
		{
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.BtrNoErrors) ? true : false;
		}


		public BtrStatus GetEqual(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber); 
		}


        public BtrStatus GetFirst(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber); 
		}


		public BtrStatus GetGreater(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber); 
		}
		

		public BtrStatus GetGreaterOrEqual(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber); 
		}
		

		public BtrStatus GetLast(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation((BtrOpCode.GetLast), ref commonObject, keyNumber);
		}


		public BtrStatus GetLess(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation((BtrOpCode.GetLess), ref commonObject, keyNumber);
		}


		public BtrStatus GetLessOrEqual(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation((BtrOpCode.GetLessOrEqual), ref commonObject, keyNumber);
		}


        /// <summary>
        /// With keyNumber -1, commonObject is ignored and may be null; every record is returned in
        /// key 0 order. For keys 0 to 4, the scan seeks to the first record at or above
        /// commonObject's key. It then reads forward, adding records until the first one whose
        /// fields differ. For example, key 1 with Troop "a1" and blank Barracks and ApplicationDate
        /// returns each consecutive record whose trimmed Troop is "A1" in any case.
        /// </summary>
        public List<Warrant> GetList(Warrant commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. A number above 4 throws ArgumentException
            // only once a record has been read, so a seek that finds nothing returns an empty list
            // instead.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Warrant> returnList = new List<Warrant>();
            bool includeRecord = true;

            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                else
                {
                    // The seek takes its key value from this buffer, so commonObject's key fields
                    // must be filled for the chosen key.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }

			while (_btrStatus == BtrStatus.BtrNoErrors && includeRecord)
            {
				// This object is only a view for comparing fields and is disposed each pass.
				// Records kept in the list are separate copies made by GetRecordData.
				using (Warrant dataObject = new Warrant())
				{
					dataObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1: 
							{
								Warrant listDataObject = GetRecordData();
								{
									returnList.Add(listDataObject);
									break;
								}
							}
						case 0: // WarrantNum
							// Comparison trims and upper-cases both sides, so "ab " matches "AB".
							if (dataObject.WarrantNum.Trim().ToUpper() == commonObject.WarrantNum.Trim().ToUpper())
							{
								Warrant listDataObject = GetRecordData();
								{
									returnList.Add(listDataObject);
									break;
								}
							}
							else
							{
								includeRecord = false;
								break;
							}

						case 1: // Troop
							if (dataObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
							{
								// A blank Barracks in commonObject disables this filter. When it
								// is set and differs, the scan ends here instead of skipping the
								// record.
								if (dataObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
								{
									includeRecord = false;
									break;
								}
								// A blank ApplicationDate likewise matches any date; when set and
								// different, it also ends the scan.
								if (dataObject.ApplicationDate.Trim().ToUpper() != commonObject.ApplicationDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ApplicationDate.Trim()))
								{
									includeRecord = false;
									break;
								}
								Warrant listDataObject = GetRecordData();
								{
									returnList.Add(listDataObject);
									break;
								}
							}
							else
							{
								includeRecord = false;
								break;
							}

						case 2: // ApplicationDate
							if (dataObject.ApplicationDate.Trim().ToUpper() == commonObject.ApplicationDate.Trim().ToUpper())
							{
								Warrant listDataObject = GetRecordData();
								{
									returnList.Add(listDataObject);
									break;
								}
							}
							else
							{
								includeRecord = false;
								break;
							}

						case 3: // IncidentNum
							if (dataObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
							{
								Warrant listDataObject = GetRecordData();
								{
									returnList.Add(listDataObject);
									break;
								}
							}
							else
							{
								includeRecord = false;
								break;
							}

						case 4: // StatusCode
							if (dataObject.StatusCode.Trim().ToUpper() == commonObject.StatusCode.Trim().ToUpper())
							{
								// A blank StatusDate matches any date; when set and different, the
								// scan stops just as for StatusCode.
								if (dataObject.StatusDate.Trim().ToUpper() != commonObject.StatusDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.StatusDate.Trim()))
								{
									includeRecord = false;
									break;
								}
								Warrant listDataObject = GetRecordData();
								{
									returnList.Add(listDataObject);
									break;
								}
							}
							else
							{
								includeRecord = false;
								break;
							}

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
                // The scan must advance along the same key it sought on, or the consecutive-match
                // rule would not hold; key 0 stands in for -1.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return returnList;
        }


		public BtrStatus GetNext(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber); 
		}


		public BtrStatus GetPrevious(ref Warrant commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber); 
		}


		/// <summary>
		/// Uses the bookmark and its key stored in _datFile. Without one, the method returns
		/// MissingPositionBlock and leaves commonObject unchanged.
		/// </summary>
		public BtrStatus GoToBookMark(ref Warrant commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.BtrNoErrors)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            }
            else
                _btrStatus = BtrStatus.MissingPositionBlock;
            return _btrStatus;
        }


		/// <summary>
		/// Step operations take no key number and move through the file without a key order.
		/// </summary>
		public BtrStatus StepFirst(ref Warrant commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}


		public BtrStatus StepLast(ref Warrant commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}


		public BtrStatus StepNext(ref Warrant commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}


		public BtrStatus StepPrevious(ref Warrant commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion


		#region "Private methods"

		/// <summary>
		/// Builds a new Warrant from the file's current buffer, so each list entry holds its own
		/// record buffer.
		/// </summary>
		private Warrant GetRecordData()
		{
			Warrant dataObject = new Warrant();
			{
				dataObject.tRecBuffer = _datFile.Record.ValueRaw;
				return dataObject;
			}
		}

        /// <summary>
        /// The buffer is copied in first because the keyed operations read their search value from
        /// the record buffer.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Warrant commonObject, short keyNumber = 0)
        {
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

            // On failure the Warrant is cleared, so callers cannot reuse its key fields after a
            // miss without setting them again.
            if (_btrStatus == BtrStatus.BtrNoErrors)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();
            return _btrStatus;
        }


        #endregion


        #region "Delete operations..."

        /// <summary>
        /// Exists finds the record by keyNumber and positions the file on it; DeleteLast then acts
        /// on that position. False covers both a missing record and a failed delete.
        /// </summary>
        public bool Delete(Warrant commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.BtrNoErrors)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #endregion


		#region "Insert operations..."

		/// <summary>
		/// On success the buffer returned by the file replaces the object's buffer, so any changes
		/// the file made are seen by the caller.
		/// </summary>
		public BtrStatus Insert(ref Warrant commonObject)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.BtrNoErrors)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}


		/// <summary>
		/// The copy is taken before Exists because Exists overwrites commonObject with the stored
		/// record or clears it. The caller's values are kept in dataObject and written.
		/// </summary>
		public bool InsertOrUpdate(Warrant commonObject, short keyNumber = 0)
        {
			Warrant dataObject = new Warrant();
			dataObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
            {
				return Update(ref dataObject) == BtrStatus.BtrNoErrors;
            }
            else
            {
				return Insert(ref dataObject) == BtrStatus.BtrNoErrors;
            }
        }


		#endregion


		#region "Save and lock record for editing..."

		/// <summary>
		/// Saves the record, then applies a multiple-record lock; see Save for when the lock is
		/// taken.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Warrant commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.DirectiveBitGetAndMultiLock);
		}


		/// <summary>
		/// Saves the record, then applies a single-record lock; see Save for when the lock is
		/// taken.
		/// </summary>
		public BtrStatus SaveAndLockSingle(Warrant commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.DirectiveBitGetAndLock);
		}


		/// <summary>
		/// Writes through UpdateRecord with a fixed argument of -1. On success the returned buffer
		/// replaces the object's buffer.
		/// </summary>
		public BtrStatus Update(ref Warrant commonObject)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.BtrNoErrors)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}



		/// <summary>
		/// Any lock type whose integer value is not -1 or one of the two lock directives is
		/// rejected.
		/// </summary>
		private BtrStatus Save(Warrant commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if (((int)lockType != (-1)) && ((int)lockType != ((int)BtrOpCode.DirectiveBitGetAndLock)) && ((int)lockType != ((int)BtrOpCode.DirectiveBitGetAndMultiLock)))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice rests on the status of the previous call on this instance. After a
			// successful Get the record is updated; after a miss or failure it is inserted.
			if (_btrStatus == BtrStatus.BtrNoErrors)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.BtrNoErrors)
                {
                    // A lock is applied only after a successful insert; the update path takes no
                    // lock. A failing lock call throws or leaves its status in _btrStatus, which
                    // is then returned.
                    switch (lockType)
                    {
                        case BtrOpCode.DirectiveBitGetAndLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.DirectiveBitGetAndMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
			}
			return _btrStatus;
		}


		#endregion

		/// <summary>
		/// The buffer is copied back whatever the status, then RecordWasLocked is checked. A record
		/// held elsewhere raises RecordLockedException, and any other failure gives false.
		/// </summary>
		public bool LockMultiRecord(ref Warrant commonObject, short keyNumber)
		{
		    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
		    _btrStatus = _datFile.LockMultiRecord(keyNumber);
		    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
			return (_btrStatus == BtrStatus.BtrNoErrors);
		}


        /// <summary>
        /// Works the same way as LockMultiRecord but asks the file for a single-record lock. The
        /// buffer is copied back before the RecordWasLocked check.
        /// </summary>
        public bool LockSingleRecord(ref Warrant commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
			return (_btrStatus == BtrStatus.BtrNoErrors);
		}
	}
}
