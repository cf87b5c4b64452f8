/*
 * Reads and writes IbrLvlL records in a DAT file opened through the _BaseDALC base class, passing
 * each record between the object's tRecBuffer and _datFile.Record.ValueRaw. Before each file call
 * the object's buffer is copied into the shared record, so the object's key fields act as the
 * search key, and after a successful call the record is copied back into the object. The last file
 * status is kept in _btrStatus, which later steps read: the constructor turns it into exceptions
 * and Save picks update or insert from it. Delete and InsertOrUpdate run a GetEqual lookup before
 * they write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class IbrLvlLDALC : _BaseDALC
    {
        #region | Constructors |

        public IbrLvlLDALC()
        {
        }
        /// <summary>
        /// Opens the file at once and throws unless the open returns Ok, so a constructed instance
        /// always has an open file.
        /// </summary>
        public IbrLvlLDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {

            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus, which is why the switch reads the field
            // rather than a return value.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                //If its file handle is invalid its more intuitive to report it as file not found.
                case BtrStatus.InvalidFileHandle:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // The message includes the raw status so that open failures other than a bad
                    // handle can still be told apart.
                    throw new IOException("Unable to open file '" + datFileName + "'." + "  " + "LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region | Base Overrides |

        /// <summary>
        /// Hides the base OpenFile with `new`, which means the call's target depends on the
        /// reference's static type; it forwards to the longer base overload with eight -1 arguments
        /// and records the result in _btrStatus.
        /// </summary>
        public new BtrStatus OpenFile(string datFileName,
                                        BtrFileMode accessMode = BtrFileMode.Normal,
                                        int cacheTimeout = -1,
                                        bool enableTimestamp = true,
                                        string userId = " ",
                                        string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName,
                                    accessMode,
                                    cacheTimeout,
                                    enableTimestamp,
                                    userId,
                                    systemId,
                                    -1, -1,
                                    -1, -1,
                                    -1, -1,
                                    -1, -1);

            return _btrStatus;
        }

        #endregion

        #region | Exists, Get, Get* and GetList |

        /// <summary>
        /// Identical to Get, so a successful check also overwrites commonObject with the stored
        /// record, and a failed check clears it.
        /// </summary>
        public bool Exists(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            // Collapses every non-Ok status, including errors as well as "not found", into false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of new objects rather than filling commonObject. A keyNumber of -1 reads
        /// the whole file in key 0 order. A keyNumber of 0 reads the run of records whose ORINumber
        /// matches commonObject's, ignoring case and surrounding spaces, starting from
        /// GetGreaterOrEqual.
        /// </summary>
        public List<IbrLvlL> GetList(IbrLvlL commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access, and no list is built.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var tResult = new List<IbrLvlL>();
            var tContinue = true;
            // With -1, commonObject is never read, so null is allowed only in this case.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // A failed positioning call skips the loop and returns an empty list. This also
                // means an unsupported keyNumber such as 2 returns empty instead of throwing when
                // nothing is found.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok)
            {
                // The temporary object is used only to compare ORINumber and SubmitDate; the items
                // added to the list come from GetRecordData as separate objects.
                using (var tTempObject = new IbrLvlL())
                {
                    tTempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        tResult.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Example: a search ORINumber of "ab1 " matches a stored "AB1". The scan
                        // stops at the first record with a different ORINumber, which relies on
                        // key 0 keeping equal ORINumbers together.
                        if (tTempObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                        {
                            // A blank SubmitDate in commonObject matches any date. A non-blank one
                            // ends the scan at the first record with the same ORINumber but
                            // another date, so later records with the matching date are not
                            // reached.
                            if (tTempObject.SubmitDate.Trim().ToUpper() != commonObject.SubmitDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SubmitDate.Trim()))
                            {
                                tContinue = false;
                            }
                            else
                            {
                                tResult.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            tContinue = false;
                        }
                    }
                    else
                    {
                        // Raised only after a record has been read, because key numbers other than
                        // -1 and 0 are checked inside the loop.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next record is fetched before the tContinue check, so when the loop ends
                // early, _btrStatus and the file position reflect that extra read.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                if (tContinue == false)
                    break;
            }

            return tResult;
        }

        public BtrStatus GetNext(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref IbrLvlL commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the bookmark held by _datFile. If no bookmark is set, it returns
        /// InvalidPositioning and leaves commonObject unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref IbrLvlL commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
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
        /// The Step methods take no key number, and ExecuteBtrieveGetOperation's default key 0 is
        /// ignored for them.
        /// </summary>
        public BtrStatus StepFirst(ref IbrLvlL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref IbrLvlL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref IbrLvlL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref IbrLvlL commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current record buffer, used by GetList for each accepted
        /// record.
        /// </summary>
        private IbrLvlL GetRecordData()
        {
            var tTempObject = new IbrLvlL();
            tTempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tTempObject;
        }

        /// <summary>
        /// Shared path for all single-record reads. It loads commonObject's buffer as the key,
        /// dispatches on operation, then either copies the found record back or calls tClearRec, so
        /// callers never keep stale data after a failed read.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvlL commonObject, short keyNumber = 0)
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
            if (_btrStatus == BtrStatus.Ok)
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

        #region | Delete, Insert, InsertOrUpdate, SaveAndLock* and Update |

        /// <summary>
        /// commonObject is a reference type, so the Exists lookup overwrites or clears the caller's
        /// object even though it is not passed by ref.
        /// </summary>
        public bool Delete(IbrLvlL commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // DeleteLast runs only after the GetEqual inside Exists succeeded, so it follows
                // the lookup of the record to delete.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// On failure the object keeps the data it was given; on success it receives the record
        /// buffer as it stands after the insert.
        /// </summary>
        public BtrStatus Insert(ref IbrLvlL commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(IbrLvlL commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, which loads the stored record into commonObject on
            // success and clears it on failure. Update or Insert then works from the copy, so the
            // caller's values are what get saved.
            var tObjectCopy = new IbrLvlL();
            tObjectCopy.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {
                // The update follows the GetEqual done by Exists on the same keyNumber.
                return (Update(ref tObjectCopy) == BtrStatus.Ok);
            }
            return (Insert(ref tObjectCopy) == BtrStatus.Ok);
        }

        public BtrStatus SaveAndLockMulti(IbrLvlL commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.NoWaitMultiLock);
        }

        public BtrStatus SaveAndLockSingle(IbrLvlL commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.NoWait);
        }

        public BtrStatus Update(ref IbrLvlL commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Unlike the read methods, a failed update does not clear commonObject.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from whatever _btrStatus the previous call on this instance
        /// left: Ok leads to UpdateRecord, anything else to InsertRecord. A lookup such as GetEqual
        /// should therefore come just before it.
        /// </summary>
        private BtrStatus Save(IbrLvlL commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, NoWait and NoWaitMultiLock are accepted; None saves without locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.NoWait && lockType != BtrOpCode.NoWaitMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // The lock is requested only after a successful insert, not after an update.
                    // Its result replaces _btrStatus, and a locked record raises
                    // RecordLockedException from the lock method.
                    switch (lockType)
                    {
                        case BtrOpCode.NoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.NoWaitMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Copies the lock call's record back into commonObject whatever the status. It throws when
        /// RecordWasLocked reports another user's lock; otherwise it returns true only for Ok.
        /// </summary>
        public bool LockMultiRecord(ref IbrLvlL commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Same sequence as LockMultiRecord but calls LockSingleRecord on the file.
        /// </summary>
        public bool LockSingleRecord(ref IbrLvlL commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion
    }
}
