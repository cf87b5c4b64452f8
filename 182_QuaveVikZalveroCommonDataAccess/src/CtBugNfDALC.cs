/*
 * Maps CtBugNf objects to and from the raw record buffer of the data file held by the base class
 * (_datFile). Each read copies the object's buffer into the file record as the key image, runs one
 * positioning operation, then copies the found record back into the object or clears it. Every
 * operation stores its status in the shared _btrStatus field, and later code reads it: the
 * constructor checks it after opening, and Save picks update or insert from whatever the previous
 * operation left there. GetList scans forward from a key value and collects the run of consecutive
 * matching records. Inserts, updates and locks pass through the same record buffer.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>Zalvero_Bug_Nf DAT File DALC object.</summary>
    public class CtBugNfDALC : _BaseDALC
    {
        /// <summary>
        /// Default lock type for Save, meaning no lock is taken after an insert; Save rejects any
        /// code other than this, LockSingle and LockMulti.
        /// </summary>
        private const BtrOpCode NoLockType = BtrOpCode.None;

        #region Public Constructors

        /// <summary>
        /// Opens no file, unlike the constructor below, so calling OpenFile is left to the caller.
        /// </summary>
        public CtBugNfDALC() { }

        /// <summary>
        /// Takes userId before enableTimestamp, unlike OpenFile, so the call below reorders the
        /// arguments. Opening failures become exceptions instead of a status: a missing file gives
        /// FileNotFoundException, and any other non-success status gives IOException with that
        /// status in the message.
        /// </summary>
        public CtBugNfDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.ReadWrite, Int32 cacheTimeout = -1,
                           String systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Reads the status that OpenFile has just stored in the shared field.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException(message: "Could not find DAT file.", fileName: datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Passes the caller's options plus eight fixed integer arguments to the base class
        /// overload. The result is kept in _btrStatus as well as returned, so the constructor and
        /// later calls can read it.
        /// </summary>
        public BtrStatus OpenFile
        (
            String datFileName,
            BtrFileMode accessMode = BtrFileMode.ReadWrite,
            Int32 cacheTimeout = -1,
            Boolean enableTimestamp = true,
            String userId = " ",
            String systemId = " "
        )
        {
            _btrStatus = OpenFile
                         (
                          datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                          6,
                          33,
                          26,
                          -1,
                          37,
                          45,
                          49,
                          -1
                         );
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. Delete and InsertOrUpdate use it to test for a stored record before
        /// writing, and it overwrites or clears the object it is given.
        /// </summary>
        public Boolean Exists(ref CtBugNf commonObject, Int16 keyNumber = 0) { return Get(ref commonObject, keyNumber); }

        /// <summary>
        /// True only for Success; any other status, including not found, gives false and leaves the
        /// object cleared.
        /// </summary>
        public Boolean Get(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success); }

        /// <summary>
        /// The object's current buffer supplies the key value to search on for the given key
        /// number.
        /// </summary>
        public BtrStatus GetEqual(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber); }

        public BtrStatus GetFirst(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber); }

        public BtrStatus GetGreater(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber); }

        public BtrStatus GetGreaterOrEqual(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber); }

        public BtrStatus GetLast(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber); }

        public BtrStatus GetLess(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber); }

        public BtrStatus GetLessOrEqual(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber); }

        /// <summary>
        /// Returns the run of consecutive records that starts at the first key value not less than
        /// the one in commonObject. The run ends at the first record whose compared fields differ.
        /// keyNumber -1 instead reads every record in key 0 order and ignores commonObject, which
        /// may then be null. Fields are compared after Trim and ToUpper, so "ab " matches "AB".
        /// </summary>
        public List<CtBugNf> GetList(CtBugNf commonObject, Int16 keyNumber)
        {
            // Rejects values below -1. Values above 5 are rejected only inside the loop, so if no
            // record is found at the start the method returns an empty list without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retList = new List<CtBugNf>();
            // Set to false when the current record fails the filter; the loop ends right after the
            // next read.
            var compareData = true;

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

                // Seeds the record buffer with the caller's key values so the search starts at
                // them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus               = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                // This object only wraps the current buffer so its fields can be read. The list
                // gets a separate object from GetRecordData, because this one is disposed at the
                // end of the block.
                using (var tmpCommonObject = new CtBugNf())
                {
                    tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            retList.Add(GetRecordData());

                            break;
                        // Key 0 matches on RecKey alone.
                        case 0:
                            if (tmpCommonObject.RecKey.Trim().ToUpper() == commonObject.RecKey.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                compareData = false;
                            }

                            break;
                        // Key 1 requires RecType to match. CreatedDate and Build are checked only
                        // when the filter value is non-blank. Example: a filter with RecType "X",
                        // CreatedDate "" and Build "7" keeps records with RecType X and Build 7,
                        // whatever their date.
                        case 1:
                            if (tmpCommonObject.RecType.Trim().ToUpper() == commonObject.RecType.Trim().ToUpper())
                            {
                                if (tmpCommonObject.CreatedDate.Trim().ToUpper() !=
                                    commonObject.CreatedDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                {
                                    compareData = false;
                                }
                                else if (tmpCommonObject.Build.Trim().ToUpper() != commonObject.Build.Trim().ToUpper()
                                         && !String.IsNullOrEmpty(commonObject.Build.Trim()))
                                {
                                    compareData = false;
                                }
                                else
                                {
                                    retList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                compareData = false;
                            }

                            break;
                        // Keys 2 and 5 each compare one field exactly, and a blank filter value is
                        // not treated as a wildcard.
                        case 2:
                            if (tmpCommonObject.Build.Trim().ToUpper() == commonObject.Build.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                compareData = false;
                            }

                            break;
                        // Key 3 requires RecType to match; a blank Build in the filter accepts any
                        // build.
                        case 3:
                            if (tmpCommonObject.RecType.Trim().ToUpper() == commonObject.RecType.Trim().ToUpper())
                            {
                                if (tmpCommonObject.Build.Trim().ToUpper() != commonObject.Build.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.Build.Trim()))
                                {
                                    compareData = false;
                                }
                                else
                                {
                                    retList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                compareData = false;
                            }

                            break;
                        // Key 4 requires State to match; RecType and Build act as extra filters
                        // only when they are non-blank.
                        case 4:
                            if (tmpCommonObject.State.Trim().ToUpper() == commonObject.State.Trim().ToUpper())
                            {
                                if (tmpCommonObject.RecType.Trim().ToUpper() != commonObject.RecType.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.RecType.Trim()))
                                {
                                    compareData = false;
                                }
                                else if (tmpCommonObject.Build.Trim().ToUpper() != commonObject.Build.Trim().ToUpper()
                                         && !String.IsNullOrEmpty(commonObject.Build.Trim()))
                                {
                                    compareData = false;
                                }
                                else
                                {
                                    retList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                compareData = false;
                            }

                            break;
                        case 5:
                            if (tmpCommonObject.KBIid.Trim().ToUpper() == commonObject.KBIid.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else
                            {
                                compareData = false;
                            }

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances before the stop check. When the loop ends on a mismatch, the file is
                // already positioned on the record after the first non-matching one.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // Also stops at end of file or on any read error; records collected so far are
                // still returned.
                if (_btrStatus != BtrStatus.Success || compareData == false)
                {
                    break;
                }
            }

            return retList;
        }

        public BtrStatus GetNext(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber); }

        public BtrStatus GetPrevious(ref CtBugNf commonObject, Int16 keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber); }

        /// <summary>
        /// Uses the bookmark held by the base data file. When no bookmark is set, the object is
        /// left untouched and BookmarkHasNotBeenSet is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref CtBugNf commonObject)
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
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkHasNotBeenSet;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key, so 0 only fills the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref CtBugNf commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0); }

        public BtrStatus StepLast(ref CtBugNf commonObject) { return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0); }

        public BtrStatus StepNext(ref CtBugNf commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0); }

        public BtrStatus StepPrevious(ref CtBugNf commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0); }

        #endregion

        #region Private Methods

        /// <summary>
        /// Wraps the current record buffer in a new object for the result list.
        /// </summary>
        private CtBugNf GetRecordData()
        {
            var newCommonObject = new CtBugNf();
            newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return newCommonObject;
        }

        /// <summary>
        /// Central read path. It loads the object's buffer into the record first, so key-based
        /// searches use the object's key values. It then dispatches the operation and copies the
        /// found record back, or clears the object on any non-success status. Every public caller
        /// passes one of the listed codes; a code not listed would leave _btrStatus at its previous
        /// value.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CtBugNf commonObject, Int16 keyNumber = 0)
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

        #region Public Methods

        /// <summary>
        /// Deletes only when Exists finds a match on the given key, and DeleteLast runs straight
        /// after that read. Returns false both when nothing matches and when the delete fails. The
        /// lookup overwrites or clears the object's buffer.
        /// </summary>
        public Boolean Delete(CtBugNf commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success, so the object then reflects the record as
        /// stored; on failure it keeps the caller's data.
        /// </summary>
        public BtrStatus Insert(ref CtBugNf commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus               = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public Boolean InsertOrUpdate(CtBugNf commonObject, Int16 keyNumber = 0)
        {
            // The buffer is copied out first because Exists overwrites the object it is given
            // with the stored record, or clears it when none is found. The write must use the
            // caller's data.
            var tmpCommonObject = new CtBugNf();
            tmpCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // A match on keyNumber chooses Update, otherwise Insert. The result is true only when
            // the chosen write reports Success.
            if (Exists(ref tmpCommonObject, keyNumber))
            {
                return (Update(ref commonObject) == BtrStatus.Success);
            }

            return (Insert(ref commonObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves the record, then locks it with a multi-record lock, but only if the save was an
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CtBugNf commonObject, Int16 keyNumber = 0)
        { return Save(commonObject, keyNumber, BtrOpCode.LockMulti); }

        /// <summary>
        /// Saves the record, then locks it with a single-record lock, but only if the save was an
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CtBugNf commonObject, Int16 keyNumber = 0)
        { return Save(commonObject, keyNumber, BtrOpCode.LockSingle); }

        /// <summary>
        /// Passes -1 to UpdateRecord and, like Insert, copies the buffer back only on success.
        /// </summary>
        public BtrStatus Update(ref CtBugNf commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus               = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous call on this instance, not
        /// from a lookup. Success means update and anything else means insert. For example, after a
        /// GetEqual that returned Success, Save updates; after a failed GetEqual it inserts. A lock
        /// is taken only after a successful insert, and keyNumber is used only for that lock.
        /// </summary>
        private BtrStatus Save(CtBugNf commonObject, Int16 keyNumber = 0,
                               BtrOpCode lockType = NoLockType)
        {
            if (lockType != NoLockType && lockType != BtrOpCode.LockSingle
                && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The record is loaded before the branch, so both UpdateRecord and InsertRecord write
            // the caller's data.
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

                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. If the base reports RecordWasLocked, a
        /// RecordLockedException is thrown instead of returning false; otherwise the result is true
        /// only for Success.
        /// </summary>
        public Boolean LockMultiRecord(ref CtBugNf commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus               = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer  = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but takes a single-record lock.
        /// </summary>
        public Boolean LockSingleRecord(ref CtBugNf commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus               = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer  = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion
    }
}
