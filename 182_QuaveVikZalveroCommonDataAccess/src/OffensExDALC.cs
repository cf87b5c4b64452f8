/*
 * Wraps one data file of OffensEx records, opened through the base DALC, and exposes keyed
 * lookups, physical stepping, keyed list scans, inserts, updates, deletes and record locks. Every
 * operation copies the object's tRecBuffer into _datFile.Record before calling the file, and
 * copies the record back into the object afterwards. Each operation stores its result in the
 * shared _btrStatus field. Some methods read that field as input, so the order of calls matters:
 * Save chooses update or insert from whatever status the previous operation left behind.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class OffensExDALC : _BaseDALC
    {
        //  You MUST manually OpenFile() when using this
        //  DALC this way.
        public OffensExDALC() : base()
        {
        }
        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance is always ready to use. The user and system ids default to a single space.
        /// </summary>
        public OffensExDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                            string systemId = " ")
        {
            //  This is the recommended way of creating a DALC when you need to get to a datafile
            //  using Selection Sets, Count, OpenFile(), or just want a quick, clean DALC to do
            //  the job.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Success continues. A missing file raises FileNotFoundException carrying the file
            // name. Any other status raises IOException whose message includes the status value.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        #region File Open/Close/Delete methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ")
        {
            // Forwards to the base overload with the trailing eight arguments fixed at -1. The
            // status is kept in _btrStatus, so later calls such as Save can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        #endregion

        #region Get methods

        /////<summary>
        ///// Does this Object exist in the database
        /////</summary>
        /////<param name="commonObject">Object to check for existence in database</param>
        /////<param name="keyNumber">index to use when executing query</param>
        /////<returns>true if exists, false if it doesn't</returns>
        public bool Exists(ref OffensEx commonObject, short keyNumber = 0)
        {
            // Existence is checked with a real GetEqual. As a side effect, commonObject is
            // overwritten with the stored record when one is found, or cleared when none is found.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref OffensEx commonObject, short keyNumber = 0)
        {
            // Any status other than Success gives false, so a file error cannot be told apart from
            // a record that is simply absent.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects the records that share the key values held in commonObject, in key order. A
        /// keyNumber of -1 returns every record in key-0 order, and commonObject may then be null.
        /// Values below -1 throw ArgumentOutOfRangeException before the file is touched.
        /// </summary>
        public List<OffensEx> GetList(OffensEx commonObject, short keyNumber)
        {
	    if (keyNumber < -1) {throw new ArgumentOutOfRangeException("keyNumber");}
            var list = new List<OffensEx>();
            bool match = true;

	    if (keyNumber == -1) // get the entire file
	    {
		// Scans the whole file, starting at the first entry of key 0.
		_btrStatus = _datFile.GetFirst(0);
	    } 
	    else 
	    {
	        if (commonObject == null) {throw new ArgumentNullException("commonObject");}
	        // The caller's buffer supplies the key values, and GetGreaterOrEqual positions the
	        // file at the first entry at or after them.
	        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
	        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
	    }
            // Stops at the first record that no longer matches. Entries with equal key values sit
            // next to each other in key order, so nothing later can match. If positioning fails,
            // the result is an empty list. In that case an unsupported keyNumber such as 7 returns
            // empty instead of throwing.
            while (_btrStatus == BtrStatus.Success && match)
            {
                // Wraps the current record so its fields can be compared. The using block disposes
                // this wrapper on every pass; the records added to the list are separate objects
                // from GetRecordData.
                using (var tempObject = new OffensEx
                {
                    tRecBuffer = _datFile.Record.ValueRaw
                })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add( GetRecordData() );
                            break;
                        case 0:
                            // Fields are compared after Trim and ToUpper, so " ab1" matches "AB1".
                            // A blank Seq in commonObject acts as a wildcard. For example, CaseNum
                            // "A1" with Seq blank returns every sequence of case A1, while Seq "2"
                            // returns only that entry.
                            if (tempObject.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                if (tempObject.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper() ||
                                    string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    list.Add( GetRecordData() );
                                }
                                else
                                {
                                    match = false;
                                }
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        case 1:
                            if (tempObject.OffenseGUID.Trim().ToUpper() == commonObject.OffenseGUID.Trim().ToUpper())
                            {
                                list.Add( GetRecordData() );
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        case 2:
                            if (tempObject.SmartCode.Trim().ToUpper() == commonObject.SmartCode.Trim().ToUpper())
                            {
                                list.Add( GetRecordData() );
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        case 3:
                            if (tempObject.SIN.Trim().ToUpper() == commonObject.SIN.Trim().ToUpper())
                            {
                                list.Add( GetRecordData() );
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        case 4:
                            // Print time narrows print date only when it is given; a blank
                            // FinalPrintTime returns every record printed on that date.
                            if (tempObject.FinalPrintDate.Trim().ToUpper() ==
                                commonObject.FinalPrintDate.Trim().ToUpper())
                            {
                                if (tempObject.FinalPrintTime.Trim().ToUpper() ==
                                    commonObject.FinalPrintTime.Trim().ToUpper() ||
                                    string.IsNullOrEmpty(commonObject.FinalPrintTime.Trim()))
                                {
                                    list.Add( GetRecordData() );
                                }
                                else
                                {
                                    match = false;
                                }
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        case 5:
                            // Matches CaseType exactly. CaseNum and then Seq are optional filters,
                            // each skipped when blank in commonObject.
                            if (tempObject.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                            {
                                if (tempObject.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper() ||
                                    string.IsNullOrEmpty(commonObject.CaseNum.Trim()))
                                {
                                    if (tempObject.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper() ||
                                        string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        list.Add( GetRecordData() );
                                    }
                                    else
                                    {
                                        match = false;
                                    }
                                }
                                else
                                {
                                    match = false;
                                }
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        case 6:
                            if (tempObject.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                            {
                                if (tempObject.SIN.Trim().ToUpper() == commonObject.SIN.Trim().ToUpper() ||
                                    string.IsNullOrEmpty(commonObject.SIN.Trim()))
                                {
                                    list.Add( GetRecordData() );
                                }
                                else
                                {
                                    match = false;
                                }
                            }
                            else
                            {
                                match = false;
                            }
                            break;
                        // Reached only after a record was found, so the exception comes from the
                        // first loop pass.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber + "]");
                    }
                }

                // Advances on the same key that was used for positioning, so the walk stays in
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

        public BtrStatus GetNext(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref OffensEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record by its stored address and key. With no bookmark set, the
        /// method returns InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref OffensEx commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical order and ignore the key. The 0 passed here only
        /// satisfies the helper's signature.
        /// </summary>
        public BtrStatus StepFirst(ref OffensEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirstRecord, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref OffensEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLastRecord, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref OffensEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNextRecord, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref OffensEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousRecord, ref commonObject, 0);
        }

        #region Common Object marshalling

        /// <summary>
        /// Builds a new object from the current record, so each list entry holds its own buffer and
        /// is independent of the scan wrapper.
        /// </summary>
        private OffensEx GetRecordData()
        {
            OffensEx NewRecord = new OffensEx();
            NewRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return NewRecord;
        }

        /// <summary>
        /// Shared path for every single-record read. The object's buffer goes into the record first
        /// so the keyed operations can read the search values from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OffensEx commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here leaves _btrStatus at the value from the previous call.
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
                case BtrOpCode.StepFirstRecord:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLastRecord:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNextRecord:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPreviousRecord:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // On failure the object is cleared, not left holding the search values. Callers that
            // need those values must copy them before the call.
            if (_btrStatus == BtrStatus.Success)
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

        #endregion

        #region Insert, Update, Delete methods

        /// <summary>
        /// DeleteLast runs only after Exists has found the record with GetEqual on the same key.
        /// Returns false both when no record exists and when the delete fails.
        /// </summary>
        public bool Delete(OffensEx commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the record is copied back, so any values changed during the insert appear in
        /// the object. On failure the object keeps its own values, unlike the read methods, which
        /// clear it.
        /// </summary>
        public BtrStatus Insert(ref OffensEx commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(OffensEx commonObject, short keyNumber = 0)
        {
            // Copies the caller's data before Exists runs, because Exists overwrites or clears
            // commonObject. The copy, not commonObject, is then written, and commonObject is left
            // holding the stored record or a cleared buffer.
            var tempCopy = new OffensEx {tRecBuffer = commonObject.tRecBuffer};
            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs straight after the successful GetEqual inside Exists, which makes
                // the matching record the current one.
                return Update(ref tempCopy) == BtrStatus.Success;
            }
            return Insert(ref tempCopy) == BtrStatus.Success;
        }

        public BtrStatus SaveAndLockMulti(OffensEx commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiple);
        }

        public BtrStatus SaveAndLockSingle(OffensEx commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref OffensEx commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes the buffer with -1 as the key argument. The caller must have read the record
            // first so there is a current record to update.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// No lookup happens here. A Success left in _btrStatus by the previous operation means
        /// update; any other status means insert. Locking is applied only on the insert branch, and
        /// the lock result is not returned; the method returns the insert status.
        /// </summary>
        private BtrStatus Save(OffensEx commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMultiple are accepted. Any other opcode throws before
            // the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMultiple)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region Record Locking methods

        /// <summary>
        /// The record is copied back into the object whatever the status. A lock conflict reported
        /// by RecordWasLocked raises RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref OffensEx commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Works like LockMultiRecord, but asks the file for a single-record lock. The buffer is
        /// copied back whatever the status, and a conflict throws RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref OffensEx commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
