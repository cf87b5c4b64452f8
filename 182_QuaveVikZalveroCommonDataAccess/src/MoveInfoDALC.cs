/*
 * Wraps record-level access to one DAT file of MoveInfo records, using the file handle, record
 * buffer and last status held in the _BaseDALC base class. Each read copies the caller's MoveInfo
 * buffer into the shared record, runs one keyed or step operation, then copies the fetched bytes
 * back or clears the object on failure. Writes such as Update, Save and Delete act on whatever
 * record the previous read positioned, so a successful Get or Exists must come before them.
 * GetList walks a key forward from a seek point and collects consecutive records whose key fields
 * match the probe object.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using Enumerations;
    using Objects;

    #endregion

    public class MoveInfoDALC : _BaseDALC
    {
        /// <summary>
        /// Marker meaning "save without locking"; Save accepts it alongside the two GetEqual lock
        /// codes and rejects any other op code.
        /// </summary>
        private const BtrOpCode NoLock = BtrOpCode.None;

        public MoveInfoDALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns a failed open into an exception, so a constructed
        /// instance always has an open file; the parameterless constructor leaves opening to a
        /// later OpenFile call.
        /// </summary>
        public MoveInfoDALC(string datFileName, string userId = " ",
            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite,
            int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName +
                        "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing -1 arguments fill the extra parameters of the base OpenFile
            // overload; the status is kept in _btrStatus so the constructor and later calls can
            // inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Identical to Get: a successful check also loads the stored record into commonObject and
        /// positions the file on it, which Delete and InsertOrUpdate rely on.
        /// </summary>
        public bool Exists(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref MoveInfo commonObject, short keyNumber = 0)
        {
            // Any non-Success status, including not-found and I/O errors, collapses to false; call
            // GetEqual directly to see the actual status.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the run of records that share the probe's key fields, starting at the first
        /// record at or after commonObject on keyNumber. Passing -1 returns every record in key 0
        /// order and ignores commonObject, which may then be null.
        /// </summary>
        public List<MoveInfo> GetList(MoveInfo commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var thisList = new List<MoveInfo>();
            var subItem = true;

            // Key -1 starts at the first record of key 0 and the loop later advances on key 0 too,
            // so the whole file is read.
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
                // Loading the probe's bytes into the shared record supplies the key value that
                // GetGreaterOrEqual seeks from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Success read, such as end of file, or once a record
            // no longer matches the probe. With an unsupported keyNumber and no record found at
            // the seek point the loop never runs, so an empty list comes back instead of the
            // ArgumentException.
            while (_btrStatus == BtrStatus.Success && subItem)
            {
                using (var tmpRec = new MoveInfo())
                {
                    // tmpRec only decodes the current record's fields for comparison; the list
                    // gets a separate copy from GetRecordData.
                    tmpRec.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            thisList.Add(GetRecordData());
                            break;

                        case 0:
                            // Trimmed, upper-cased comparison, so "ab1 " on disk matches a probe
                            // of "AB1" and padding or case differences do not end the run.
                            if (tmpRec.UnitCode.Trim().ToUpper() ==
                                commonObject.UnitCode.Trim().ToUpper())
                            {
                                thisList.Add(GetRecordData());
                            }
                            else
                            {
                                subItem = false;
                            }
                            break;

                        case 1:
                            if (tmpRec.ApparatusType.Trim().ToUpper() ==
                                commonObject.ApparatusType.Trim().ToUpper())
                            {
                                // A blank probe ToStation matches every station of the apparatus
                                // type. A non-blank one stops the scan at the first record with a
                                // different station, so only the leading run that matches both
                                // fields is returned.
                                if (tmpRec.ToStation.Trim().ToUpper() !=
                                    commonObject.ToStation.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ToStation.Trim()))
                                {
                                    subItem = false;
                                }
                                else
                                {
                                    thisList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                subItem = false;
                            }
                            break;

                        case 2:
                            if (tmpRec.ForCallNum.Trim().ToUpper() ==
                                commonObject.ForCallNum.Trim().ToUpper())
                            {
                                thisList.Add(GetRecordData());
                            }
                            else
                            {
                                subItem = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                keyNumber.ToString() + "]");
                    }
                }

                // The next read must use the same key the scan started on, or the records would
                // come back in a different order and the match test would stop at the wrong place.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return thisList;
        }

        public BtrStatus GetNext(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MoveInfo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns InvalidRecordAddress when no bookmark is set, leaving commonObject untouched;
        /// otherwise it fetches the bookmarked record by its address and loads or clears
        /// commonObject like the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref MoveInfo commonObject)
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
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical record order and take no key, so keyNumber stays at its
        /// default and is ignored.
        /// </summary>
        public BtrStatus StepFirst(ref MoveInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref MoveInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref MoveInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref MoveInfo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gives each list entry its own MoveInfo holding the current record bytes, so later reads
        /// into the shared record do not alter entries already added.
        /// </summary>
        private MoveInfo GetRecordData()
        {
            var returnCO = new MoveInfo();
            returnCO.tRecBuffer = _datFile.Record.ValueRaw;
            return returnCO;
        }

        /// <summary>
        /// Shared path for all reads. The caller's buffer goes in first because the keyed
        /// operations read their search key from the record buffer. On success the fetched record
        /// replaces commonObject's contents; on any failure commonObject is cleared, so callers
        /// never see stale data.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MoveInfo commonObject, short keyNumber = 0)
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

        /// <summary>
        /// Exists both checks for the record and positions on it, and DeleteLast removes the record
        /// found there. The passed object is overwritten with the stored record, or cleared when no
        /// match is found.
        /// </summary>
        public bool Delete(MoveInfo commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }
            return false;
        }

        /// <summary>
        /// On success the record buffer is copied back, so commonObject holds the bytes as they
        /// were after the insert.
        /// </summary>
        public BtrStatus Insert(ref MoveInfo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(MoveInfo commonObject, short keyNumber = 0)
        {
            // The caller's data is copied before Exists runs, because Exists overwrites
            // commonObject with the stored record or clears it. The copy then supplies the new
            // values for Update or Insert.
            var tmpCO = new MoveInfo();
            tmpCO.tRecBuffer = commonObject.tRecBuffer;
            return Exists(ref commonObject, keyNumber) ? Update(ref tmpCO) == BtrStatus.Success :
                Insert(ref tmpCO) == BtrStatus.Success;
        }

        public BtrStatus SaveAndLockMulti(MoveInfo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockMulti);
        }

        public BtrStatus SaveAndLockSingle(MoveInfo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockSingle);
        }

        /// <summary>
        /// Passes -1 to UpdateRecord and rewrites whichever record the last successful read
        /// positioned on, with no key lookup here; call Get or GetEqual first so the right record
        /// is replaced.
        /// </summary>
        public BtrStatus Update(ref MoveInfo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the status left by the previous operation:
        /// Success means the file is positioned on an existing record, which is rewritten; anything
        /// else inserts commonObject. The chosen lock is taken only after a successful insert, and
        /// a lock failure shows up as an exception or in _btrStatus, not in a separate return
        /// value.
        /// </summary>
        private BtrStatus Save(MoveInfo commonObject, short keyNumber = 0, BtrOpCode lockType = NoLock)
        {
            if (lockType != NoLock && lockType != BtrOpCode.GetEqualLockSingle &&
                lockType != BtrOpCode.GetEqualLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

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
                        case BtrOpCode.GetEqualLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEqualLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref MoveInfo commonObject, short keyNumber)
        {
            // The record bytes are copied back whatever the status, so commonObject reflects what
            // the lock call left in the shared record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already held by another user is reported by throwing RecordLockedException
            // rather than returning false; false covers other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref MoveInfo commonObject, short keyNumber)
        {
            // Works like LockMultiRecord but requests a single-record lock; the buffer is still
            // copied back before the locked check.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }
    }
}
