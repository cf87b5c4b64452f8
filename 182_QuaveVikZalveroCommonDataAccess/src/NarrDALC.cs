/*
 * Reads and writes Narr records in a keyed record file through the _datFile and _btrStatus members
 * inherited from _BaseDALC. Nearly every call follows the same pattern: copy the object's
 * tRecBuffer into _datFile.Record.ValueRaw, run one file operation, store the result in
 * _btrStatus, then copy the buffer back or clear the object. _btrStatus is shared state that later
 * calls depend on. Delete and Save in particular act on whatever status and position the previous
 * call left behind. The opening constructor turns open failures into exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
    public class NarrDALC : _BaseDALC {
        /// <summary>
        /// Opens no file, so OpenFile must be called before any other member touches _datFile.
        /// </summary>
        public NarrDALC() { }

        /// <summary>
        /// Opens the file right away and maps the resulting status to exceptions: FileNotFoundA
        /// becomes FileNotFoundException, and any other status except None becomes IOException with
        /// the status name in the message.
        /// </summary>
        public NarrDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus) {
                case BtrStatus.None:
                    break;
                case BtrStatus.FileNotFoundA:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }

        #region "File Open Methods"

        /// <summary>
        /// Hides the inherited overload of this shape and forwards to the longer base overload with
        /// eight trailing -1 arguments. The status is stored in _btrStatus so the constructor's
        /// switch can inspect it.
        /// </summary>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        #endregion

        #region "Get Operations"

        /// <summary>
        /// Same lookup as Get, so it is not read-only: commonObject is overwritten with the stored
        /// record on a hit and cleared on a miss.
        /// </summary>
        public bool Exists(ref Narr commonObject, short keyNumber = 0) {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Any status other than None, whether a plain miss or an I/O error, collapses to false.
        /// </summary>
        public bool Get(ref Narr commonObject, short keyNumber = 0) {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.None);
        }

        /// <summary>
        /// Each positioned get below uses commonObject's current buffer as the key value and
        /// replaces it with the found record.
        /// </summary>
        public BtrStatus GetEqual(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 walks every record with keyless GetFirst/GetNext. keyNumber 0 starts at the
        /// first record at or after commonObject's key and collects a run of matches. Values below
        /// -1 throw ArgumentOutOfRangeException. Any other key throws ArgumentException only once a
        /// record is found, so an empty result returns an empty list instead.
        /// </summary>
        public List<Narr> GetList(Narr commonObject, short keyNumber) {
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Narr> returnList = new List<Narr>();
            // Acts as a keep-going flag: once it is cleared, the loop ends and later records are
            // never examined, even if they would match.
            bool startReturningRecords = true;

            if (keyNumber == -1) { //-1 means to return all records regardless of other criteria.
                _btrStatus = _datFile.GetFirst();
            } else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's record supplies the starting key, and GetGreaterOrEqual positions
                // on the first stored record at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.None && startReturningRecords) {
                // tempRecord only exposes the current record's fields for comparison; each list
                // entry is a separate object built by GetRecordData.
                using (Narr tempRecord = new Narr()) {
                    tempRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1) {
                        returnList.Add(GetRecordData());
                    } else if (keyNumber == 0) { //Get all the NARR records with this CASENUM.
                        // Comparison ignores surrounding spaces and letter case, so a filter
                        // CaseNum of "ab1 " matches a stored "AB1". The first record with a
                        // different CaseNum ends the scan, so only a contiguous run is returned.
                        if (tempRecord.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper()) {
                            // A blank ID or Seq in the filter accepts any value. A non-blank one
                            // that differs stops the scan rather than skipping that record, so the
                            // run must stay contiguous within that field too.
                            if (tempRecord.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ID.Trim())) {
                                startReturningRecords = false;
                            } else if (tempRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim())) {
                                startReturningRecords = false;
                            } else {
                                returnList.Add(GetRecordData());
                            }
                        } else {
                            startReturningRecords = false;
                        }
                    } else {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advances along the same path the scan started on: keyless for -1, otherwise by
                // keyNumber.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext();
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        public BtrStatus GetNext(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Narr commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the record saved as the bookmark by reading it directly with the saved key.
        /// Without a bookmark it reports EndOfFileA and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Narr commonObject) {
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.None) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
            } else {
                _btrStatus = BtrStatus.EndOfFileA;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The Step operations ignore keys; the helper's keyNumber default is never passed on to
        /// _datFile for these.
        /// </summary>
        public BtrStatus StepFirst(ref Narr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Narr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Narr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Narr commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh Narr per call so that list entries do not share one object.
        /// </summary>
        private Narr GetRecordData() {
            Narr tempData = new Narr();
            tempData.tRecBuffer = _datFile.Record.ValueRaw;

            return tempData;
        }

        /// <summary>
        /// Central dispatcher for the get and step operations. The search value always comes from
        /// commonObject's buffer, and the outcome is written back into that same object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Narr commonObject, short keyNumber = 0) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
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

            // On failure the object is cleared rather than left holding the search key, so callers
            // cannot mistake stale input for a found record.
            if (_btrStatus == BtrStatus.None) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region "Insert, Update, Delete Methods"

        /// <summary>
        /// Although commonObject is not passed by ref, Exists replaces its buffer, so the caller's
        /// object ends up holding the stored record or cleared. DeleteLast runs only after that
        /// lookup succeeded.
        /// </summary>
        public bool Delete(Narr commonObject, short keyNumber = 0) {
            bool returnValue;

            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                returnValue = (_btrStatus == BtrStatus.None);
            } else {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// The buffer is copied back only on success, picking up whatever the file layer left in
        /// the record buffer; on failure the object keeps the caller's values.
        /// </summary>
        public BtrStatus Insert(ref Narr commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.None) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The existence check and the write both use keyNumber-0-style lookup by default. Update
        /// runs immediately after the Exists lookup on that key, with no other file call in
        /// between.
        /// </summary>
        public bool InsertOrUpdate(Narr commonObject, short keyNumber = 0) {
            bool returnValue;
            Narr localObject = new Narr();

            // Exists runs on localObject, because it overwrites the object it is given with the
            // stored record or clears it; commonObject's values are what get written.
            localObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref localObject, keyNumber)) {
                returnValue = (Update(ref commonObject) == BtrStatus.None);
            } else {
                returnValue = (Insert(ref commonObject) == BtrStatus.None);
            }

            return returnValue;
        }

        /// <summary>
        /// Multi-lock variant; the lock is taken only when Save ends up inserting.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Narr commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        public BtrStatus SaveAndLockSingle(Narr commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        public BtrStatus Update(ref Narr commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.None) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses the write from the status left by the previous call: None means update, anything
        /// else means insert. For example, GetEqual returning None leads to UpdateRecord, while a
        /// miss leads to InsertRecord followed by the requested lock. OpenFile is the no-lock
        /// choice, and any other opcode throws.
        /// </summary>
        private BtrStatus Save(Narr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.OpenFile) {
            if (lockType != BtrOpCode.OpenFile &&
                lockType != BtrOpCode.SingleLock &&
                lockType != BtrOpCode.MultiLock) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Callers therefore need a lookup on this same instance immediately beforehand, or the
            // choice rests on an unrelated earlier status.
            if (_btrStatus == BtrStatus.None) {
                _btrStatus = _datFile.UpdateRecord();
            } else {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.None) {
                    switch (lockType) {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region "Record Lock Methods"

        /// <summary>
        /// The buffer is copied back whatever the status. A record held elsewhere raises
        /// RecordLockedException instead of returning false; otherwise the result is true only for
        /// None.
        /// </summary>
        public bool LockMultiRecord(ref Narr commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.None);
        }

        /// <summary>
        /// Same flow as LockMultiRecord but with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Narr commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.None);
        }

        #endregion
    }
}
