/*
 * Reads and writes DemUnit records in a Btrieve-style data file, moving each record's raw buffer
 * (tRecBuffer) between a DemUnit object and the record of the inherited _datFile. Every operation
 * stores its result in the shared _btrStatus field, and later calls depend on it. Delete relies on
 * Exists having found the record first, and Save picks update or insert from whatever status the
 * previous call left behind. Single-record reads all go through ExecuteBtrieveGetOperation.
 * GetList walks one key and gathers fresh copies until the key value stops matching.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class DemUnitDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file. OpenFile must be called before any other method, because the record
        /// methods here all work through the file it opens.
        /// </summary>
        public DemUnitDALC() {}

        /// <summary>
        /// Opens the file at once and turns any status other than Success into an exception, so an
        /// instance built this way always has its file open.
        /// </summary>
        public DemUnitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.EnsureExists, int cacheTimeout = -1, string systemId = " ")
        {
            //
            //  Database access object constructors generally specify a DAT file name parameter only.  However, additional
            //  parameters are available to control file access mode, cache timeout for that data file...
            //
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file gets its own exception type carrying the file name. Every other
                // failing status becomes an IOException with that status in the message.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Open a BTR file
        /// </summary>
        /// <param name="datFileName">Specifies file to be opened</param>
        /// <param name="accessMode">
        ///     GetExistance - gets status = success if file exists, else status = not found
        ///     EnsureExists - auto-creates the file if it does not exist
        /// </param>
        /// <param name="cacheTimeout">How long to keep the Btrieve file cached open after access has stopped</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.EnsureExists, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed integer arguments go unchanged to the base open. Its status is kept in
            // _btrStatus, where the constructor reads it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 33, 41, 45, -1, 52, 60, 64, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Identical to Get, so it has the same side effects: on success the object's buffer is
        /// replaced by the stored record, and on a miss the object is cleared.
        /// </summary>
        public bool Exists(ref DemUnit commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true only for Success. Not-found and every other status give false.
        /// </summary>
        public bool Get(ref DemUnit commonObject, short keyNumber = 0)
        {
            _btrStatus = GetEqual(ref commonObject, keyNumber);
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// The key value is read from the object's current buffer. The result is both returned and
        /// kept in _btrStatus.
        /// </summary>
        public BtrStatus GetEqual(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 lists the whole file in key 0 order, with no filter, and commonObject may
        /// be null. Key 0 lists records whose UnitID matches. Key 1 matches ModifiedDate and, if
        /// the caller set it, ModifiedTime. Values below -1 are rejected before any file access.
        /// </summary>
        public List<DemUnit> GetList(DemUnit commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<DemUnit> items = new List<DemUnit>();

            bool recordIsNowInFilter = true;

            // For -1 the caller's buffer is not loaded, because GetFirst needs no key value.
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

                // The caller's buffer supplies the starting key, so the scan begins at the first
                // record whose key is greater than or equal to the caller's.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first failed read, such as the end of the file, or at the first
            // record outside the filter. Records sharing a key value sit together in key order, so
            // stopping at the first mismatch loses none.
            while (_btrStatus == BtrStatus.Success && recordIsNowInFilter)
            {
                // This object is used only to read the current record's fields for comparison.
                // Each list entry is a separate object made by GetRecordData.
                using (DemUnit tempCommonObject = new DemUnit())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            items.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and upper-cases both sides. For example, a
                            // caller UnitID of " ab " matches a stored "AB".
                            if (tempCommonObject.UnitID.Trim().ToUpper() == commonObject.UnitID.Trim().ToUpper())
                            {
                                items.Add(GetRecordData());
                            }
                            else
                            {
                                recordIsNowInFilter = false;
                            }
                            break;
                        case 1:
                            // If the caller's ModifiedTime is blank, every record with the date is
                            // kept. If it is set, the first record on that date with a different
                            // time ends the scan.
                            if (tempCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {                                
                                // only add a record if ModifiedTime matches when set by the caller
                                if (tempCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    recordIsNowInFilter = false;
                                    // This break leaves only the switch. The while loop stops
                                    // through recordIsNowInFilter being false.
                                    break;
                                }
                                else
                                {
                                    // ASSERT:  record does match the caller's criteria for inclusion and therefore can be added to the list
                                    items.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                recordIsNowInFilter = false;
                            }
                            
                            break;
                        // A key number of 2 or more throws only once a record has been read. If
                        // the first seek fails, an empty list is returned instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");

                    }
                }

                
                // The step must follow the same key the scan started on. The -1 case maps to key
                // 0, matching GetFirst(0).
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return items;
        }

        public BtrStatus GetNext(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref DemUnit commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The bookmark is set outside this class. Without one, the status becomes
        /// InvalidRecordPosition and the object is left untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref DemUnit commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Reads directly at the saved position using the key stored with the bookmark. As
                // with the other reads, the object is then filled on success or cleared otherwise.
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

            _btrStatus = BtrStatus.InvalidRecordPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical order and take no key. The default key 0 passed to
        /// ExecuteBtrieveGetOperation is not used for these cases.
        /// </summary>
        public BtrStatus StepFirst(ref DemUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref DemUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref DemUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref DemUnit commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new DemUnit from the current record so that each list entry is its own object.
        /// </summary>
        private DemUnit GetRecordData()
        {
            DemUnit item = new DemUnit();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }

        /// <summary>
        /// Shared by every single-record read. It loads the object's buffer, runs the operation
        /// selected by the opcode, then copies the result back or clears the object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemUnit commonObject, short keyNumber = 0)
        {
            // Loaded before every operation so that key-based reads take their search value from
            // the caller's object.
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

            // Clearing on failure means that after a miss the object holds an empty record rather
            // than the caller's old key or data.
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
        /// The lookup has to come first because DeleteLast acts on the record the lookup found.
        /// Returns false both when no match exists and when the delete itself fails.
        /// </summary>
        public bool Delete(DemUnit commonObject, short keyNumber = 0)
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

        public BtrStatus Insert(ref DemUnit commonObject)
        {
            // On success the buffer is copied back, since the insert can change the stored key
            // values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // Voyager and some functions require the key to be updated to reflect sequenced UNIQUE keys... 
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The copy is taken before Exists because Exists overwrites or clears commonObject.
        /// updateObject keeps the caller's data for the write. Update then writes over the record
        /// Exists just found.
        /// </summary>
        public bool InsertOrUpdate(DemUnit commonObject, short keyNumber = 0)
        {
            DemUnit updateObject = new DemUnit();
            updateObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref updateObject) == BtrStatus.Success;
            }

            return Insert(ref updateObject) == BtrStatus.Success;
        }

        /// <summary>
        /// Uses the same update-or-insert choice as Save. The record is locked only when Save
        /// inserts it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(DemUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(DemUnit commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleNW);
        }

        /// <summary>
        /// UpdateRecord(-1) rewrites the current record. The record must already have been found by
        /// an earlier read, as InsertOrUpdate does through Exists.
        /// </summary>
        public BtrStatus Update(ref DemUnit commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // DO NOT USE WITH UNIQUE KEYS
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The choice between update and insert comes from the _btrStatus left by the previous
        /// call, not from a lookup here. For example, after a Get that missed, the status is not
        /// Success, so the record is inserted.
        /// </summary>
        private BtrStatus Save(DemUnit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
        {
            // Only NotSet and the two lock opcodes are accepted. Any other opcode throws before
            // the file is touched.
            if (lockType != BtrOpCode.NotSet && lockType != BtrOpCode.LockSingleNW && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Success from the previous call means the current record is the one to update.
            // Locking is done only on the insert path.
            if (_btrStatus == BtrStatus.Success)     // don't allow for insert+update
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
                        case BtrOpCode.LockSingleNW:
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
        /// Unlike the reads, the buffer is copied back whether or not the lock succeeds. When
        /// RecordWasLocked is set, a RecordLockedException with no details is thrown. Otherwise the
        /// method returns true only for Success.
        /// </summary>
        public bool LockMultiRecord(ref DemUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);  // callers who need specifics will need to look them up on the passed in commonObject
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same steps as LockMultiRecord, but it calls the single-record lock on the data file.
        /// </summary>
        public bool LockSingleRecord(ref DemUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);  // callers who need specifics will need to look them up on the passed in commonObject
            }
            return _btrStatus == BtrStatus.Success;
        }
    }
}
