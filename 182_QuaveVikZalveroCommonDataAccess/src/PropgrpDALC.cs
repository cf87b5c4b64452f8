/*
 * Wraps one record file of Propgrp records in keyed and positional reads, list scans, inserts,
 * updates, deletes and record locks. Every operation moves data the same way: the Propgrp's
 * tRecBuffer is copied into _datFile.Record, the file call runs, and the record buffer is copied
 * back into the Propgrp. Status is shared through the _btrStatus field from _BaseDALC. Because
 * each call overwrites that field, later calls can depend on it, and Save in particular branches
 * on it. File position is also shared: Update and Delete act on whatever record the previous read
 * positioned on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;


namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Propgrp-specific data access layer over the base record-file class; one instance holds one
	/// open file and its current position.
	/// </summary>
	public class PropgrpDALC : _BaseDALC
	{
        #region -- Constructor --
        public PropgrpDALC()
            : base()
        {


        }
        
        /// <summary>
        /// Opens the file at once and turns any non-OK open status into an exception, so a
        /// constructed instance has an open file. The userId and systemId defaults are a single
        /// space, not empty.
        /// </summary>
        public PropgrpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            // FileNotFound gets its own exception type so callers can tell a missing file apart
            // from other open failures; every other status becomes an IOException that names the
            // status.
            switch(_btrStatus)
            {
                case BtrStatus.OK:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
            }
        }
        #endregion
		
		#region -- OpenFile --
		/// <summary>
		/// Stores the open status in _btrStatus as well as returning it, so the constructor and
		/// later Save calls can read it.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Forwards to the base overload with a fixed set of numeric arguments specific to this
			// record type.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 115, 123, 127, -1, 91, 99, 103, -1);
			
			return _btrStatus;
		}
		#endregion
		
        #region -- Exists --
        /// <summary>
        /// Exists is a GetEqual lookup, so it also loads the found record into commonObject or
        /// clears it when nothing matches.
        /// </summary>
        public bool Exists(ref Propgrp commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region -- GetXXX --
        /// <summary>
        /// Collapses the status to true only for OK; not-found and every error both give false.
        /// </summary>
        public bool Get(ref Propgrp commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        public BtrStatus GetEqual(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record in key-0 order and allows a null commonObject.
        /// keyNumber 0 returns the run of records whose group code matches commonObject's,
        /// optionally narrowed by canteen code. Values below -1 throw before any read.
        /// </summary>
        public List<Propgrp> GetList(Propgrp commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Propgrp> returnList = new List<Propgrp>();
            bool addRecord = true;

            /* 
                Reading multiple records:
                    keyNumber == -1						GetFirst, GetNext
                    otherwise							GetGreaterOrEqual, GetNext
            */
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject supplies the starting key, so it is only required when positioning
                // by key.
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                // Loads the search values into the file buffer so GetGreaterOrEqual can position
                // on the first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;       // Populate DAL from COMMON object.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-OK status, such as end of file, or when a case clears
            // addRecord.
            while (_btrStatus == BtrStatus.OK && addRecord)
            {
                using (Propgrp dalcObject = new Propgrp())
                {
                    dalcObject.tRecBuffer = _datFile.Record.ValueRaw;          // Populate this from DAL object.
                    addRecord = true;          // Reset for each iteration.

                    switch (keyNumber)
                    {
                        // all records = no filter
                        case (-1):
                            returnList.Add(GetRecordData());
                            break;

                        // by group code = possible filter for canteen code
                        case (0):
                            // Comparison trims and uppercases both sides, so "ab " matches "AB".
                            // Records arrive in key order, so the first non-matching group code
                            // means no later record can match.
                            if (dalcObject.GroupCode.Trim().ToUpper() == commonObject.GroupCode.Trim().ToUpper())     
                            {
                                // filter canteen as well
                                if (dalcObject.CanteenCode.Trim().ToUpper() != commonObject.CanteenCode.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CanteenCode.Trim()))
                                {
                                    addRecord = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else    // It's greater.  Stop processing because we know they're sorted in index order.
                            {
                                addRecord = false;
                            }
                            break;

                        default:
                            // Any key other than -1 or 0 throws here, but only if the first read
                            // succeeded. If no record was found, the method returns an empty list
                            // instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // Get next record
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return returnList;
        }

        public BtrStatus GetNext(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Propgrp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record saved in the base class's bookmark. Without a bookmark it returns
        /// InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Propgrp commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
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
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
            
        }

        /// <summary>
        /// Step operations always pass key 0, which ExecuteBtrieveGetOperation ignores for steps.
        /// </summary>
        public BtrStatus StepFirst(ref Propgrp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Propgrp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Propgrp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Propgrp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new Propgrp from the record currently in the file buffer, giving each list
        /// entry its own object.
        /// </summary>
        private Propgrp GetRecordData()
        {
            Propgrp tempObject = new Propgrp();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject;
        }

        /// <summary>
        /// Shared path for all single-record reads. The caller's buffer goes into the file buffer
        /// first, so key-based operations search on its key fields. On OK the fetched record
        /// replaces the caller's buffer; on any other status the caller's record is cleared, so a
        /// failed read never leaves stale data behind.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Propgrp commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;       // Populate DAL from COMMON object.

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

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;          // Populate COMMON object from DAL object.
            }
            else
            {
                commonObject.tClearRec();          // Clear COMMON buffer.
            }

            return _btrStatus;
        }
        #endregion

        #region -- Delete --
        /// <summary>
        /// Deletes only after a successful keyed lookup, so DeleteLast acts on the record that
        /// lookup just positioned on. A missing record and a failed delete both return false.
        /// </summary>
        public bool Delete(Propgrp commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK)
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

        #region -- Insert --
        /// <summary>
        /// On success, the buffer is copied back so commonObject reflects the record as the file
        /// stored it.
        /// </summary>
        public BtrStatus Insert(ref Propgrp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The copy in tempObject is taken before Exists runs, because Exists writes the found
        /// record into commonObject or clears it. The caller's new values would be lost otherwise.
        /// </summary>
        public bool InsertOrUpdate(Propgrp commonObject, short keyNumber = 0)
        {
            Propgrp tempObject = new Propgrp();
            tempObject.tRecBuffer = commonObject.tRecBuffer;      // Make new instance.

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on Exists having just positioned the file on the matching record.
                return Update(ref tempObject) == BtrStatus.OK;
            }
            else
            {
                return Insert(ref tempObject) == BtrStatus.OK;
            }
        }
        #endregion
		
        #region -- SaveAndLock --
        /// <summary>
        /// Both SaveAndLock variants go through Save. They differ only in the lock type applied
        /// after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Propgrp commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWait);
        }

        public BtrStatus SaveAndLockSingle(Propgrp commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWait);
        }
        #endregion

        #region -- Update --
        /// <summary>
        /// UpdateRecord(-1) rewrites the current record, so a read must have positioned on it
        /// first. On its own, Update does no lookup.
        /// </summary>
        public BtrStatus Update(ref Propgrp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region -- Private Save Functions --
        /// <summary>
        /// Only NotSet, SingleNoWait and MultiNoWait are accepted lock types; anything else throws
        /// before any file access.
        /// </summary>
        private BtrStatus Save(Propgrp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.SingleNoWait && lockType != BtrOpCode.MultiNoWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch reads the status left by the most recent operation on this instance. An
            // OK status means an update in place, and anything else means an insert, so the result
            // depends on the call made just before Save. keyNumber is used only for the lock.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // The lock is taken only after a successful insert. The lock methods overwrite
                // _btrStatus, so in that case the returned status is the lock's, not the insert's.
                if (_btrStatus == BtrStatus.OK)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion
		
        #region -- Lock Methods
        /// <summary>
        /// The file buffer is copied back into commonObject whatever the status. If the base class
        /// reports the record was already locked, this throws RecordLockedException instead of
        /// returning false.
        /// </summary>
        public bool LockMultiRecord(ref Propgrp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;               // Populate DAL from COMMON object.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but it requests a single-record lock through the file's
        /// LockSingleRecord.
        /// </summary>
        public bool LockSingleRecord(ref Propgrp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;               // Populate DAL from COMMON object.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }
        #endregion
	}
}
