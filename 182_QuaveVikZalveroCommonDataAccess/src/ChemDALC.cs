/*
 * Reads and writes Chem records in a keyed data file that the base class holds as _datFile. Each
 * call copies the Chem's tRecBuffer into _datFile.Record.ValueRaw, runs one file operation and
 * copies the record back on success; the get operations also clear the Chem on failure. Every
 * operation stores its result in the shared _btrStatus field, and Save branches on whatever status
 * the previous call left there. So a lookup such as Exists must run right before a save. GetList
 * repeats next-record reads to collect either all records or those matching the search object's
 * key fields.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ChemDALC : _BaseDALC
    {
        #region Constructors

        public ChemDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file and turns a failed open into an exception, so a constructed instance
        /// always has the file open; a missing file gives FileNotFoundException and any other
        /// non-success status gives IOException with the status in the message.
        /// </summary>
        public ChemDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                        string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.btrErrorNone:
                    {
                        break;
                    }
                case BtrStatus.btrErrorFileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                    }
            }
        }

        #endregion

        #region Open File

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ")
        {
            // Calls the base overload with -1 for its eight trailing arguments, then stores the
            // status so later calls such as Save can see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        #endregion

        #region Get Commands

        /// <summary>
        /// Same as Get, so it has the same side effect: on a hit the caller's object is overwritten
        /// with the stored record, and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref Chem commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Chem commonObject, short keyNumber = 0)
        {
            // Every non-success status, including real I/O errors, becomes false, so callers
            // cannot tell "not found" from a failure.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.btrErrorNone);
        }

        public BtrStatus GetEqual(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record in key 0 order and ignores commonObject, which may
        /// then be null. keyNumber 0 returns the run of records matching the primary-key fields of
        /// commonObject. Any other non-negative key throws ArgumentException, but only once a first
        /// record has been read; on an empty result it returns an empty list.
        /// </summary>
        public List<Chem> GetList(Chem commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Chem> resultsSet = new List<Chem>();
            bool includeRecord = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);    //return in ascending key sequence using key #0
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Seeding the record buffer with the search values makes GetGreaterOrEqual start
                // at the first record at or after them on that key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first failed read, such as running past the last record, or on
            // the first record that does not match.
            while ((_btrStatus == BtrStatus.btrErrorNone) && includeRecord)
            {
                // searchResult is used only for the comparison and is disposed each pass; the list
                // receives separate Chem instances from GetRecordData.
                using (Chem searchResult = new Chem())
                {
                    searchResult.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        resultsSet.Add(GetRecordData());    //grab all recs
                    }
                    else if (keyNumber == 0)         //Primary Key
                    {
                        // IncidentNum must match after trimming and upper-casing, and a blank
                        // ExposureNum or Seq in the search object matches anything. Example:
                        // searching IncidentNum "a1 " with ExposureNum "" collects records whose
                        // IncidentNum is "A1". If ExposureNum is "2", the scan stops at the first
                        // "A1" record whose ExposureNum is not "2". A non-matching record ends the
                        // scan rather than being skipped.
                        if (searchResult.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                        {
                            if ((searchResult.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.ExposureNum.Trim())))
                            {
                                includeRecord = false;
                            }
                            else if ((searchResult.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                                && (!string.IsNullOrEmpty(commonObject.Seq.Trim())))
                            {
                                includeRecord = false;
                            }
                            else
                            {
                                resultsSet.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            includeRecord = false;
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next read runs even after a mismatch, so on return _btrStatus and the file
                // position reflect the record after the last one examined.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);    //return in ascending key sequence using key #0
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return resultsSet;
        }

        public BtrStatus GetNext(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Chem commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpGetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark and key stored on the file object. With no bookmark
        /// set, it returns btrErrorInvalidBookmarkPosition and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Chem commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.btrErrorNone)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.btrErrorInvalidBookmarkPosition;

            return _btrStatus;
        }

        /// <summary>
        /// The step operations take no key, so the helper's default key 0 goes unused.
        /// </summary>
        public BtrStatus StepFirst(ref Chem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpStepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Chem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpStepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Chem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpStepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Chem commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.btrOpStepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new Chem from whatever record the file currently holds, so it must be called
        /// before the next read replaces that record.
        /// </summary>
        private Chem GetRecordData()
        {
            Chem searchResult = new Chem();
            searchResult.tRecBuffer = _datFile.Record.ValueRaw;
            return searchResult;
        }

        /// <summary>
        /// Shared by all get and step operations: the caller's buffer goes into the file record,
        /// one operation runs and the outcome is written back into the caller's object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Chem commonObject, short keyNumber = 0)
        {
            // Copying the caller's values in first lets the equal, greater and less operations
            // locate records by the key fields the caller filled in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.btrOpGetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpGetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.btrOpStepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.btrOpStepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.btrOpStepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.btrOpStepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            if (_btrStatus == BtrStatus.btrErrorNone)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller also loses the key values it searched with, so they must
                // be set again before a retry.
                commonObject.tClearRec();       //reset the var commonObject to an empty record.
            }

            return _btrStatus;
        }

        #endregion

        #region Delete Command

        /// <param name="keyNumber">the index segment key to use to locate the <paramref name="commonObject"/></param>
        public bool Delete(Chem commonObject, short keyNumber = 0)
        {
            // DeleteLast runs only after a successful lookup on the given key. False means either
            // that no record was found or that the delete failed. The lookup also rewrites the
            // buffer of the caller's object.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.btrErrorNone)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        #endregion

        #region Insert Command

        /// <summary>
        /// The buffer is copied back only on success, so the caller's object keeps its own values
        /// after a failed insert.
        /// </summary>
        public BtrStatus Insert(ref Chem commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.btrErrorNone)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <param name="keyNumber">the index segment key to use to locate the <paramref name="commonObject"/></param>
        public bool InsertOrUpdate(Chem commonObject, short keyNumber = 0)
        {
            // Update and Insert write from temp, not from commonObject, because Exists overwrites
            // commonObject with the stored record on a hit and clears it on a miss.
            Chem temp = new Chem();       //DO NOT USE USING() HERE!
            temp.tRecBuffer = commonObject.tRecBuffer;  //to avoid out of scoping

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the preceding Exists having just read the matching record.
                return (Update(ref temp) == BtrStatus.btrErrorNone);
            }
            else
            {
                return (Insert(ref temp) == BtrStatus.btrErrorNone);
            }
        }

        #endregion

        #region Save Command

        /// <summary>
        /// The opcode chooses which lock Save applies after a fresh insert. An update does not
        /// lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Chem commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.btrOpInsertUnlockMulti);
        }

        public BtrStatus SaveAndLockSingle(Chem commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.btrOpInsertUnlockSingle);
        }

        #endregion

        #region Update Command

        public BtrStatus Update(ref Chem commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);      //passed -1 to pass static analysis
            if (_btrStatus == BtrStatus.btrErrorNone)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Misc. Save Stuff...

        /// <summary>
        /// Chooses update or insert from the _btrStatus left by the previous operation, not from a
        /// lookup of its own. Example: after Exists returns false, the status is not success, so
        /// the record is inserted and then locked. After a successful Exists, the record is
        /// updated. Any other call in between changes which branch runs.
        /// </summary>
        private BtrStatus Save(Chem commonObject, short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.btrOpInsert)
        {
            // Only the three insert opcodes are accepted; anything else throws before the file is
            // touched.
            if ((lockType != BtrOpCode.btrOpInsert) 
                && (lockType != BtrOpCode.btrOpInsertUnlockSingle) 
                && (lockType != BtrOpCode.btrOpInsertUnlockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.btrErrorNone)
            {
                _btrStatus = _datFile.UpdateRecord(-1);      //passed -1 to pass static analysis
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.btrErrorNone)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.btrOpInsertUnlockSingle:
                            {
                                // The lock's bool result is ignored, but the lock overwrites
                                // _btrStatus, so Save returns the lock status, not the insert
                                // status. A RecordLockedException leaves the new record inserted.
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.btrOpInsertUnlockMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the get operations, the record is copied back whether or not the lock succeeded.
        /// If RecordWasLocked reports a conflict, RecordLockedException is thrown instead of
        /// returning false.
        /// </summary>
        public bool LockMultiRecord(ref Chem commonObject, short keyNumber)
        {
            //record object prep
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //method call
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            //record object post
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //some cleanup
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.btrErrorNone);
        }

        /// <summary>
        /// Same sequence as LockMultiRecord but calls the file's single-record lock, with the same
        /// copy-back and the same RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref Chem commonObject, short keyNumber)
        {
            //record object prep
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //method call
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //record object post
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //some cleanup
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.btrErrorNone);
        }

        #endregion
    }
}
