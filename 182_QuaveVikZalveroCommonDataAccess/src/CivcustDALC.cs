/*
 * Provides record-level access to one Btrieve data file whose rows map to Civcust objects, on top
 * of the shared file handle and status kept by _BaseDALC. A caller opens the file through a
 * constructor or OpenFile and then reads by key, by physical step or by bookmark, or writes with
 * Insert, Update, Delete, Save and the lock methods. Every operation moves data the same way: the
 * Civcust buffer is loaded into _datFile.Record, the file call runs, and the record is copied back
 * on success or the object is cleared. _btrStatus records the outcome of the last call, and Save
 * depends on it.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CivcustDALC : _BaseDALC
    {
        public CivcustDALC()
            : base() { }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception. FileNotFound becomes
        /// FileNotFoundException, and any other status except NoError becomes IOException with the
        /// status in its message.
        /// </summary>
        public CivcustDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.FileNotFound:
                    throw (new FileNotFoundException("Could not find DAT file.", datFileName));
                case BtrStatus.NoError:
                    break;
                default:
                    throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"));
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the caller's options on with a fixed list of numeric arguments that this
            // class uses for every open; the status is also kept in _btrStatus.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 407, 415, 419, -1, 274, 282, 267, -1);
            return _btrStatus;

        }

        /// <summary>
        /// The lookup is a GetEqual, so it also has that call's side effects: on a match
        /// commonObject is filled with the stored record, and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref Civcust commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Civcust commonObject, short keyNumber = 0)
        {
            // Every status other than NoError gives false, so a missing key and an I/O failure
            // cannot be told apart here; read _btrStatus to find out which.
            bool result = GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
            return result;
        }

        public BtrStatus GetEqual(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects the run of records that share the key value found in commonObject, or with
        /// keyNumber -1 every record in the file. Comparisons trim and upper-case both sides, so
        /// "ab " matches "AB".
        /// </summary>
        public List<Civcust> GetList(Civcust commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            var list = new List<Civcust>();
            bool result = true;

            // With -1 the scan starts at the first record and never reads commonObject, so
            // commonObject may be null only in this case.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw (new ArgumentNullException("commonObject"));
                }

                // The seek uses the key fields in the caller's buffer, and GetGreaterOrEqual lands
                // on the first record at or after that key. The loop then stops at the first
                // record whose key field differs.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // result is cleared on the first mismatch. That ends the loop, but only after one more
            // GetNext has run and overwritten _btrStatus.
            while (_btrStatus == BtrStatus.NoError && result)
            {
                using (Civcust tempObject = new Civcust())
                {
                    // tempObject only serves for comparing key fields and is disposed each pass.
                    // Items added to the list come from GetRecordData, which builds a separate
                    // object.
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        // For key 0, CustID must match, and CustExt must also match unless the
                        // caller's CustExt is blank. For example, a caller CustID "C1" with
                        // CustExt "" collects every C1 record, while CustExt "02" stops at the
                        // first C1 record whose extension is not "02".
                        case 0:
                            if (tempObject.CustID.Trim().ToUpper() == commonObject.CustID.Trim().ToUpper())
                            {
                                if (tempObject.CustExt.Trim().ToUpper() != commonObject.CustExt.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CustExt.Trim()))
                                {
                                    result = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        case 1:
                            if (tempObject.CustName.Trim().ToUpper() == commonObject.CustName.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        case 2:
                            if (tempObject.DelinquentYN.Trim().ToUpper() == commonObject.DelinquentYN.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        case 3:
                            if (tempObject.AttentionTo.Trim().ToUpper() == commonObject.AttentionTo.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        // A keyNumber above 3 is rejected only inside the loop. If the initial
                        // seek finds nothing, an empty list is returned without this exception.
                        default:
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));
                    }
                }

                // Each following read uses the same path as the first: an unkeyed GetNext for a
                // full scan, and a keyed GetNext so the walk follows the index order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Civcust commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the position stored on _datFile. If no bookmark is set, BookmarkNotSet is
        /// returned and commonObject is left as it was.
        /// </summary>
        public BtrStatus GoToBookMark(ref Civcust commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect is given the bookmark together with the key it was taken under, so the
                // reread record arrives through that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref Civcust commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Civcust commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Civcust commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Civcust commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns a new Civcust filled from the current record. It is not disposed here, so the
        /// caller, or the list in GetList, owns it.
        /// </summary>
        private Civcust GetRecordData()
        {
            Civcust tempObject = new Civcust();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject;
        }

        /// <summary>
        /// Central read path shared by the public Get and Step methods. The caller's buffer is
        /// loaded first because keyed reads take their search value from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Civcust commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Step operations ignore keyNumber. An op code not listed below makes no file call,
            // and the status from the previous call is then used.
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

            // On failure the object is cleared, so a caller must test the status and not the
            // fields. A stale record can never look like a hit.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// The record is found with GetEqual before DeleteLast runs, so the delete follows the
        /// lookup of the matching record. A miss returns false without calling DeleteLast.
        /// </summary>
        public bool Delete(Civcust commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        public BtrStatus Insert(ref Civcust commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The record is copied back only on success, so the caller sees any values the file
            // set during the insert. On failure the object keeps what the caller supplied.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(Civcust commonObject, short keyNumber = 0)
        {
            // tempObject takes the caller's buffer before Exists runs, because Exists replaces
            // commonObject's buffer with the stored record on a hit and clears it on a miss.
            // tempObject is what gets written.
            var tempObject = new Civcust();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs right after the GetEqual inside Exists, so it follows the lookup of
                // the existing record.
                return (Update(ref tempObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Writes the record and, if it was newly inserted, takes a multi-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Civcust commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.GetEqualAndMulti));
        }

        public BtrStatus SaveAndLockSingle(Civcust commonObject, short keyNumber = 0)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.GetEqualAndSingle));
        }

        public BtrStatus Update(ref Civcust commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous call, not from a fresh
        /// lookup, so the caller must read the record just before. For example, a GetEqual that
        /// returned NoError leads to UpdateRecord, while any failed read leads to InsertRecord.
        /// </summary>
        private BtrStatus Save(Civcust commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only -1 or one of the two lock op codes is accepted, so an unrelated op code cannot
            // pass through as a lock type.
            if ((int)lockType != -1 && (int)lockType != (int)BtrOpCode.GetEqualAndSingle && (int)lockType != (int)BtrOpCode.GetEqualAndMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // The lock is taken only after a successful insert; the update branch never locks.
                // A RecordLockedException from the lock methods reaches the caller, and the lock's
                // boolean result is ignored here.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualAndMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The record is copied back whatever the lock status is. When RecordWasLocked is set, a
        /// RecordLockedException is thrown instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref Civcust commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.NoError;
        }

        public bool LockSingleRecord(ref Civcust commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same flow as LockMultiRecord, but through the single-record lock. The return value
            // is true only when the lock call reports NoError.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.NoError;
        }
    }
}
