/*
 * Gives typed access to a keyed data file of XtrnlIDs records, built on the shared file object
 * held by _BaseDALC. Most single-record calls follow one path: the object's tRecBuffer is copied
 * into the file's record, a positioning or write call runs, and on success the record bytes are
 * copied back, while failed reads clear the object. Every call stores its result in the shared
 * _btrStatus, and some methods depend on it: Save picks update or insert from the status the
 * previous call left, and Delete relies on Exists having positioned on the record. GetList walks a
 * key from a starting record and collects copies while the key fields still match.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each instance works on one file through the base class. The file must be opened, by the
    /// file-name constructor or by OpenFile, before any read or write. Dispose in the base unlocks
    /// multi-record locks and closes the file.
    /// </summary>
    public class XtrnlIDsDALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened, so OpenFile must be called before any record call.
        /// </summary>
        public XtrnlIDsDALC() : base() { }

        /// <summary>
        /// Throws instead of returning a status, so an object built with this overload has its file
        /// open.
        /// </summary>
        public XtrnlIDsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                // The base OpenFile reports a missing file as FileNotFound, so that status
                // becomes FileNotFoundException here.
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                // Any status other than FileNotFound and NoError becomes IOException carrying the
                // status name. The order of the cases does not matter in a switch.
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
                case BtrStatus.NoError:
                    break;
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight numbers go, in order, to the base parameters createdDatePosition through
            // modifiedInSystemPosition. So 50 is the created date position, 69 the modified date
            // position, and both in-system positions stay at -1, the base default.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 50, 58, 43, -1, 69, 77, 62, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. A hit leaves the file positioned on the found record and fills commonObject
        /// with it, which Delete and InsertOrUpdate rely on. A miss clears commonObject.
        /// </summary>
        public bool Exists(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Turns every status other than NoError into false, not only not-found. Read LastStatus to
        /// tell the cases apart.
        /// </summary>
        public bool Get(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// commonObject must carry the field values of key keyNumber, because its whole buffer is
        /// sent as the search record.
        /// </summary>
        public BtrStatus GetEqual(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns new objects for consecutive records, in key order, whose key fields match
        /// commonObject; comparisons trim and ignore case. keyNumber -1 returns every record in
        /// GetFirst/GetNext order instead. A blank second field acts as a wildcard: with key 0,
        /// IDType "A" and blank ExternalID and ID, every following record of IDType "A" is
        /// returned. The scan stops at the first record that fails the test.
        /// </summary>
        public List<XtrnlIDs> GetList(XtrnlIDs commonObject, short keyNumber)
        {
            // Values above 3 pass this check. They throw ArgumentException on the first record
            // read in the loop, but return an empty list when the start finds no record.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<XtrnlIDs> matches = new List<XtrnlIDs>();

            bool more = true;

            // Key -1 never reads commonObject, so only here may it be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the starting key, so the scan begins at the first
                // record not below it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while ((_btrStatus == BtrStatus.NoError) && more)
            {
                // myCommonObject only holds the current record for comparison and is disposed each
                // pass. The list gets separate objects built by GetRecordData.
                using (XtrnlIDs myCommonObject = new XtrnlIDs())
                {
                    myCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                matches.Add(GetRecordData());
                                break;
                            }
                        // Key 0 checks IDType, then ExternalID, then ID. A mismatch on any
                        // non-blank field ends the scan.
                        case 0:
                            {
                                if ((myCommonObject.IDType.Trim().ToUpper() == commonObject.IDType.Trim().ToUpper()))
                                {
                                    // Example: with search ExternalID "X1", a record with "x1 "
                                    // passes, since both trim and upper-case to "X1", while a
                                    // record with "X2" stops the scan.
                                    if ((myCommonObject.ExternalID.Trim().ToUpper() != commonObject.ExternalID.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ExternalID.Trim())))
                                    {
                                        more = false;
                                        break;
                                    }
                                    else if ((myCommonObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ID.Trim())))
                                    {
                                        more = false;
                                        break;
                                    }
                                    else
                                    {
                                        matches.Add(GetRecordData());
                                        break;
                                    }

                                }
                                else
                                {
                                    more = false;
                                    break;
                                }
                            }
                        // Key 1 matches on ID; IDType narrows the match only when it is not blank.
                        case 1:
                            {
                                if ((myCommonObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper()))
                                {
                                    if ((myCommonObject.IDType.Trim().ToUpper() != commonObject.IDType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.IDType.Trim())))
                                    {
                                        more = false;
                                        break;
                                    }
                                    else
                                    {
                                        matches.Add(GetRecordData());
                                        break;
                                    }

                                }
                                else
                                {
                                    more = false;
                                    break;
                                }
                            }
                        // Key 2 matches on ID alone, with no second field checked.
                        case 2:
                            {
                                if ((myCommonObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper()))
                                {
                                    matches.Add(GetRecordData());
                                }
                                else
                                {
                                    more = false;
                                    break;
                                }
                                break;
                            }
                        // Key 3 matches on ModifiedDate; ModifiedTime narrows the match only when
                        // it is not blank.
                        case 3:
                            {
                                if ((myCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()))
                                {
                                    if ((myCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                    {
                                        more = false;
                                        break;
                                    }
                                    else
                                    {
                                        matches.Add(GetRecordData());
                                        break;
                                    }

                                }
                                else
                                {
                                    more = false;
                                    break;
                                }
                            }
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }
                // The next read must use the same path as the first one: GetNext with no key for
                // -1, otherwise GetNext on keyNumber. The loop ends on the first status other than
                // NoError or when more turns false.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return matches;
        }

        public BtrStatus GetNext(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref XtrnlIDs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads back the record saved by SetBookMark, using the stored position and key. Without a
        /// bookmark no read happens, commonObject is left untouched and InvalidPosition is
        /// returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref XtrnlIDs commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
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
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step calls pass no key number, so keyNumber keeps its default in
        /// ExecuteBtrieveGetOperation and is not used.
        /// </summary>
        public BtrStatus StepFirst(ref XtrnlIDs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref XtrnlIDs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref XtrnlIDs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref XtrnlIDs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the record the file currently holds. It is not disposed here,
        /// so the returned list owns it.
        /// </summary>
        private XtrnlIDs GetRecordData()
        {
            XtrnlIDs match = new XtrnlIDs();
            match.tRecBuffer = _datFile.Record.ValueRaw;
            return match;
        }

        /// <summary>
        /// Shared path for every get and step call. The caller's buffer goes into the file record
        /// first so that search calls see its key values. On success the fetched record replaces
        /// the buffer; on failure the object is cleared, so callers never keep stale values after a
        /// miss. An opcode missing from the switch leaves _btrStatus as the previous call set it,
        /// and the object is still copied or cleared on that basis.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XtrnlIDs commonObject, short keyNumber = 0)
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
        /// Exists overwrites commonObject with the found record and positions the file on it, which
        /// is the record DeleteLast removes. Returns false both when no record has the key and when
        /// the delete fails.
        /// </summary>
        public bool Delete(XtrnlIDs commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = base.DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Copies the buffer back after a successful insert, so commonObject matches the record as
        /// the file object stored it.
        /// </summary>
        public BtrStatus Insert(ref XtrnlIDs commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied first because Exists overwrites commonObject on a hit and clears it
        /// on a miss; the copy keeps the caller's values for the write. On a hit, Update changes
        /// the record Exists positioned on; on a miss, the copy is inserted. Afterwards the
        /// caller's commonObject holds the record that Exists read, or is cleared, not the written
        /// values.
        /// </summary>
        public bool InsertOrUpdate(XtrnlIDs commonObject, short keyNumber = 0)
        {
            XtrnlIDs commonObjectOrig = new XtrnlIDs();
            commonObjectOrig.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref commonObjectOrig) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref commonObjectOrig) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Both lock variants go through Save, which requests a lock only after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(XtrnlIDs commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(XtrnlIDs commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Update writes to the current record, so a read that positions on it, such as Get, must
        /// come first.
        /// </summary>
        public BtrStatus Update(ref XtrnlIDs commonObject)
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
        /// Picks update or insert from the _btrStatus left by the previous call on this object.
        /// NoError updates the current record; any other status, such as a failed GetEqual,
        /// inserts. A lock is requested only after a successful insert, and its status then becomes
        /// the return value; a RecordLocked or ConflictingLock status throws instead. A lock type
        /// other than None, LockSingle or LockMulti throws before anything is written.
        /// </summary>
        private BtrStatus Save(XtrnlIDs commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the record found on keyNumber using the buffer's key values. The buffer takes the
        /// file record afterwards even when the lock fails. RecordLocked or ConflictingLock throws
        /// RecordLockedException; other failures return false. Dispose calls
        /// UnlockMultiRecord(true).
        /// </summary>
        public bool LockMultiRecord(ref XtrnlIDs commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but uses the file object's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref XtrnlIDs commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

    }
}
