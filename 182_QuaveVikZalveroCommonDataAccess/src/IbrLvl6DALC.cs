/*
 * Moves IbrLvl6 objects in and out of a keyed record file opened through the base class, by
 * copying each object's tRecBuffer into the file's single shared record buffer before an operation
 * and copying the buffer back afterward. Single-record reads and steps all go through
 * ExecuteBtrieveGetOperation, which stores the result in _btrStatus and clears the caller's object
 * on failure. GetList starts at a position found from a template object and reads forward,
 * collecting records while their key fields match the template. Writes and locks use the same
 * _btrStatus field, and Save picks update or insert from whatever status the previous call left
 * there, so the order of calls on one instance matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class IbrLvl6DALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file, unlike the other constructor; OpenFile is the step that opens one before
        /// the record methods are used.
        /// </summary>
        public IbrLvl6DALC()
        {

        }

        /// <summary>
        /// The parameter order differs from OpenFile's: enableTimestamp comes before accessMode
        /// here, and the call below reorders them to match OpenFile.
        /// </summary>
        public IbrLvl6DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = (-1), string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success leaves the object unusable, so construction fails. A
            // missing file gets its own exception type.
            switch(_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = (-1), bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Keeping the open status in _btrStatus matters because Save reads it: a successful
            // open leaves Success, so a Save called right after opening takes its update branch.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            return _btrStatus;
        }

        /// <summary>
        /// Exists is a full read, not a check: on success commonObject is overwritten with the
        /// stored record and the file is positioned on it, and on failure the object is cleared.
        /// Delete and InsertOrUpdate depend on both effects.
        /// </summary>
        public bool Exists(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            // Every status other than Success, not found included, becomes false; the exact status
            // stays in _btrStatus.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The key values for keyNumber are taken from commonObject's buffer, which
        /// ExecuteBtrieveGetOperation loads into the file before the call.
        /// </summary>
        public BtrStatus GetEqual(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 lists the whole file in key 0 order and ignores commonObject, which may
        /// then be null. Keys 0 to 2 start at the first record greater than or equal to the
        /// template and stop at the first record that no longer matches. A key above 2 passes the
        /// range check and throws only once a record is read, so if the start finds nothing the
        /// result is an empty list.
        /// </summary>
        public List<IbrLvl6> GetList(IbrLvl6 commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retVal = new List<IbrLvl6>();
            // Cleared at the first non-matching record, which ends the loop: records arrive in key
            // order, so matching ones are contiguous.
            var includeInList = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // The template's buffer supplies the key values for the starting search.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && includeInList)
            {
                // Used only for comparing fields and disposed each pass; the objects added to the
                // list come from GetRecordData instead.
                using (var tempCommonObject = new IbrLvl6 { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(this.GetRecordData());
                            break;
                        case 0: //ORINumber-IncidentNumber-SequenceNumber
                            // Comparisons trim and uppercase both sides. ORINumber must match,
                            // while a blank IncidentNumber or SequenceNumber in the template
                            // matches anything. Example: template ORI "a1", incident "5", sequence
                            // "" lists every sequence of incident 5 under ORI "A1" and stops at
                            // incident 6.
                            if (tempCommonObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                            {
                                if (tempCommonObject.IncidentNumber.Trim().ToUpper() != commonObject.IncidentNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNumber.Trim()))
                                {
                                    includeInList = false;
                                }
                                else if (tempCommonObject.SequenceNumber.Trim().ToUpper() != commonObject.SequenceNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SequenceNumber.Trim()))
                                {
                                    includeInList = false;
                                }
                                else
                                {
                                    retVal.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                includeInList = false;
                            }
                            break;
                        case 1: //ArrestDate
                            // No wildcard for this key: a blank template ArrestDate matches only
                            // records whose ArrestDate is blank.
                            if (tempCommonObject.ArrestDate.Trim().ToUpper() == commonObject.ArrestDate.Trim().ToUpper())
                            {
                                retVal.Add(this.GetRecordData());
                            }
                            else
                            {
                                includeInList = false;
                            }
                            break;
                        // ORINumber must match; a blank template ArrestDate lists every record for
                        // that ORINumber.
                        case 2: //ORINumber-ArrestDate
                            if (tempCommonObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                            {
                                if (tempCommonObject.ArrestDate.Trim().ToUpper() != commonObject.ArrestDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ArrestDate.Trim()))
                                {
                                    includeInList = false;
                                }
                                else
                                {
                                    retVal.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                includeInList = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Reading next on the same key keeps the walk in the order the start position
                // used; -1 maps to key 0, matching GetFirst(0) above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retVal;
        }

        public BtrStatus GetNext(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the saved bookmark through the key stored with it. Without a
        /// bookmark the status is NoPosition and commonObject is left untouched, unlike a failed
        /// read, which clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref IbrLvl6 commonObject)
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
                _btrStatus = BtrStatus.NoPosition;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Step operations pass no key number to the file, so no key is involved in where they
        /// move.
        /// </summary>
        public BtrStatus StepFirst(ref IbrLvl6 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref IbrLvl6 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref IbrLvl6 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref IbrLvl6 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        //#################  Private Functions  ##########################

        private IbrLvl6 GetRecordData()
        {
            // A new object per record, so list entries never share the temporary object that
            // GetList disposes.
            var retVal = new IbrLvl6();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl6 commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first gives key-based operations their search values; it
            // is loaded for step operations too.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case (BtrOpCode.GetEqual):
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case (BtrOpCode.GetFirst):
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case (BtrOpCode.GetGreater):
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case (BtrOpCode.GetGreaterOrEqual):
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case (BtrOpCode.GetLast):
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case (BtrOpCode.GetLess):
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case (BtrOpCode.GetLessOrEqual):
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case (BtrOpCode.GetNext):
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case (BtrOpCode.GetPrevious):
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case (BtrOpCode.StepFirst):
                    _btrStatus = _datFile.StepFirst();
                    break;
                case (BtrOpCode.StepLast):
                    _btrStatus = _datFile.StepLast();
                    break;
                case (BtrOpCode.StepNext):
                    _btrStatus = _datFile.StepNext();
                    break;
                case (BtrOpCode.StepPrevious):
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On any status other than Success the object is cleared, so callers never see data from an earlier record.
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
        /// Returns false both when no record matches and when the delete fails; _btrStatus tells
        /// the two apart. After a match, commonObject holds the stored record rather than the
        /// values passed in.
        /// </summary>
        public bool Delete(IbrLvl6 commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Relies on the position the successful Exists read has just set.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// On success the buffer is copied back so the object holds what the file returned; on
        /// failure the object keeps what was passed.
        /// </summary>
        public BtrStatus Insert(ref IbrLvl6 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(IbrLvl6 commonObject, short keyNumber = 0)
        {
            // The copy is taken first because Exists overwrites commonObject with the stored
            // record on success and clears it on failure; tempObject keeps the caller's new data
            // to write.
            var tempObject = new IbrLvl6{tRecBuffer = commonObject.tRecBuffer};

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Writes to the record Exists has just positioned on.
                return this.Update(ref tempObject) == BtrStatus.Success;
            }
            
            return this.Insert(ref tempObject) == BtrStatus.Success;
        }

        /// <summary>
        /// InsertExtended is used only as a marker telling Save to take a multi-record lock after
        /// inserting.
        /// </summary>
        public BtrStatus SaveAndLockMulti(IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.InsertExtended);
        }

        /// <summary>
        /// InsertWithSingleWait likewise only tells Save to take a single-record lock after
        /// inserting.
        /// </summary>
        public BtrStatus SaveAndLockSingle(IbrLvl6 commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.InsertWithSingleWait);
        }

        public BtrStatus Update(ref IbrLvl6 commonObject)
        {
            // Writes through the file's current position, so a read of the same record has to come
            // first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
   
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        //####################### private functions ###############################
        private BtrStatus Save(IbrLvl6 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // lockType BtrOpCode.None means save without locking. Only the two insert opcodes are
            // accepted as lock markers: InsertWithSingleWait selects a single-record lock and
            // InsertExtended a multi-record lock.
            if (lockType != BtrOpCode.None
             && lockType != BtrOpCode.InsertWithSingleWait
             && lockType != BtrOpCode.InsertExtended)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // The caller's data is loaded for either branch below.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this updates or inserts depends only on the status left by the previous
            // operation on this instance. Callers must do a successful Get for the same record
            // just before; otherwise a stale Success status would update whatever record the file
            // is positioned on.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
                return _btrStatus;
            }

            // Reached only when the previous status was not Success, such as after a failed Get
            // for this record.
            _btrStatus = _datFile.InsertRecord();
            
            if (_btrStatus == BtrStatus.Success)
            {
                // Locks are taken only after a successful insert; the update branch above returns
                // without locking even when a lock type was passed. A lock method may throw
                // RecordLockedException, which then leaves Save after the record is already
                // inserted.
                switch (lockType)
                {
                    case BtrOpCode.InsertWithSingleWait:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.InsertExtended:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record found by keyNumber using the object's key values. Returns true only on
        /// Success, and throws when the inherited RecordWasLocked check reports the record or file
        /// is in use.
        /// </summary>
        public bool LockMultiRecord(ref IbrLvl6 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the get methods, the buffer is copied back whatever the status, and the
            // object is never cleared here.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but asks the file for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref IbrLvl6 commonObject, short keyNumber)
        {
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
