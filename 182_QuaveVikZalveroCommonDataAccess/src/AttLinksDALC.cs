/*
 * Reads and writes AttLinks records in a Btrieve DAT file through the inherited _datFile and
 * _btrStatus. Each read copies the caller's tRecBuffer into _datFile.Record as the search key and
 * runs one file operation. It then copies the found record back into the same object, or clears
 * that object when the read fails, so data goes in and comes out through the ref argument. Every
 * operation stores its outcome in _btrStatus, and Save reads that stored status to choose between
 * update and insert, so the order of calls matters. GetList walks a key range and gathers matching
 * records into new objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AttLinksDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; the caller must call OpenFile before using any record operation.
        /// </summary>
        public AttLinksDALC()
        {
            // Default Constructor
        }
        public AttLinksDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is kept in _btrStatus, which later calls such as Save read.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only BTR_OK lets construction finish; every other status throws, so a constructed
            // instance always has its file open.
            switch (_btrStatus)
            {
                case BtrStatus.BTR_OK:        // status is okay...
                    // noop
                    break;
                case BtrStatus.FileNotFound:	// file not found...
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any status other than FileNotFound ends up here, and its value is put into
                    // the message to help diagnosis.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #region Methods inherited from _BaseDALC

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes fixed numeric arguments to the base overload and returns the same status it
            // stores.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 55, 63, 67, -1, 74, 82, 86, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Has the same side effects as Get: on success commonObject holds the stored record, and
        /// on failure it is cleared.
        /// </summary>
        public bool Exists(ref AttLinks commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AttLinks commonObject, short keyNumber = 0)
        {
            // Any status other than BTR_OK gives false, so a missing key cannot be told apart from
            // an I/O error here.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.BTR_OK);
        }

        public BtrStatus GetEqual(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns an empty list when the first read fails. A keyNumber of -1 lists every record
        /// and ignores commonObject.
        /// </summary>
        public List<AttLinks> GetList(AttLinks commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; it selects the keyless walk below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AttLinks> list = new List<AttLinks>();
            bool keyIsOkay = true;

            if (keyNumber == -1)
            {
                // Starts at the first record with no key, and later steps use GetNext() without a
                // key to match.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter object's buffer supplies the key value, so the walk starts at the
                // first record whose key keyNumber is at least that value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on the first status other than BTR_OK, which includes reaching the end of the
            // file, or once a record fails the filter.
            while (_btrStatus == BtrStatus.BTR_OK && keyIsOkay)
            {
                if (keyIsOkay)
                {
                    // tempObject only reads the key fields of the current record for comparison;
                    // the records that are kept come from GetRecordData.
                    using (AttLinks tempObject = new AttLinks())
                    {
                        tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                        // A keyNumber of 2 or more throws only after one read has succeeded; if no
                        // record is found, it returns an empty list.
                        switch (keyNumber)
                        {
                            case -1:
                                {
                                    list.Add(GetRecordData());
                                    break;
                                }
                            case 0:
                                {
                                    // CaseType must always match, ignoring case and surrounding
                                    // spaces. A mismatch means the key range is over, so the walk
                                    // stops instead of skipping the record.
                                    if (tempObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper())
                                    {
                                        keyIsOkay = false;
                                        // This break leaves the switch, not the while loop; the
                                        // loop ends when keyIsOkay is next checked.
                                        break;
                                    }
                                    // A blank CaseNumber in the filter acts as a wildcard. For
                                    // example, a CaseType of "ab" with a blank CaseNumber collects
                                    // every following record whose CaseType trims and upper-cases
                                    // to "AB".
                                    if (tempObject.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.CaseNumber.Trim())))
                                    {
                                        keyIsOkay = false;
                                        break;
                                    }
                                    // AttachmentGUID is checked the same way, so only a non-blank
                                    // GUID narrows the range.
                                    if (tempObject.AttachmentGUID.Trim().ToUpper() != commonObject.AttachmentGUID.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.AttachmentGUID.Trim())))
                                    {
                                        keyIsOkay = false;
                                        break;
                                    }
                                    list.Add(GetRecordData());
                                    break;
                                }
                            case 1:
                                {
                                    // Key 1 has no wildcard: a blank AttachmentGUID in the filter
                                    // matches only records whose GUID is also blank.
                                    if (tempObject.AttachmentGUID.Trim().ToUpper() == commonObject.AttachmentGUID.Trim().ToUpper())
                                    {
                                        list.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        keyIsOkay = false;
                                    }
                                    break;
                                }

                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                // This read still runs after a filter mismatch, so the file position moves one
                // record beyond the last match before the loop exits.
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


        public BtrStatus GetNext(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AttLinks commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref AttLinks commonObject)
        {
            // Without a bookmark, commonObject is left untouched and InvalidPositioning is both
            // stored and returned.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the record directly at the saved position, using the key that was stored
                // with the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.BTR_OK)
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
        /// The Step operations take no key; they move through the file without using an index.
        /// </summary>
        public BtrStatus StepFirst(ref AttLinks commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_FIRST, ref commonObject);
        }


        public BtrStatus StepLast(ref AttLinks commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_LAST, ref commonObject);
        }

        public BtrStatus StepNext(ref AttLinks commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_NEXT, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AttLinks commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_PREVIOUS, ref commonObject);
        }


        /// <summary>
        /// Gives each list entry its own AttLinks object, loaded from the current record buffer.
        /// </summary>
        private AttLinks GetRecordData()
        {
            AttLinks retRecord = new AttLinks();
            retRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return retRecord;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AttLinks commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first is what gives GetEqual, GetGreater and the other
            // keyed reads the key value they search for.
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
                case BtrOpCode.BTR_OP_STEP_FIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.BTR_OP_STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.BTR_OP_STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.BTR_OP_STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On success the caller's object is overwritten with the record that was found; on any
            // failure it is cleared, so stale data never looks like a result.
            if (_btrStatus == BtrStatus.BTR_OK)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();


            return _btrStatus;
        }
        public bool Delete(AttLinks commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast then acts on that
            // position. commonObject is overwritten by the lookup even though it is passed by
            // value.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.BTR_OK)
                {
                    return true; // delete worked.
                }
                else
                {
                    return false; // delete failed.
                }
            }
            else
            {
                return false;    // key was not found, so record cannot be deleted.
            }
        }

        public BtrStatus Insert(ref AttLinks commonObject)
        {
            // On failure the caller's object is not written back.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.BTR_OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(AttLinks commonObject, short keyNumber = 0)
        {
            // The caller's buffer is taken before the lookup, because Exists either loads the
            // stored record into commonObject or clears it.
            AttLinks tempRecord = new AttLinks();
            tempRecord.tRecBuffer = commonObject.tRecBuffer;

            // Update relies on the position that Exists has just set. Insert runs when the key is
            // not found or the lookup fails.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempRecord) == BtrStatus.BTR_OK);
            }
            else
            {
                return (Insert(ref tempRecord) == BtrStatus.BTR_OK);
            }
        }

        public BtrStatus SaveAndLockMulti(AttLinks commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        public BtrStatus SaveAndLockSingle(AttLinks commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        public BtrStatus Update(ref AttLinks commonObject)
        {
            // The update acts on the record the file is currently positioned on, so a successful
            // read must come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.BTR_OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only SaveAndLockSingle and SaveAndLockMulti call this method, so a lock type is always
        /// given.
        /// </summary>
        private BtrStatus Save(AttLinks commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Other)
        {

            if (lockType != BtrOpCode.Other && lockType != BtrOpCode.SaveAndLockSingle && lockType != BtrOpCode.SaveAndLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup is done here: a BTR_OK left by the previous operation on this instance
            // means a record is positioned, so it is updated; any other stored status leads to an
            // insert.
            if (_btrStatus == BtrStatus.BTR_OK)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.BTR_OK)
                {
                    // Only a new insert is locked, and the lock call overwrites _btrStatus, so the
                    // value returned is the lock outcome. Updates are saved without taking a lock.
                    if (lockType == BtrOpCode.SaveAndLockSingle)
                        LockSingleRecord(ref commonObject, keyNumber);
                    else if (lockType == BtrOpCode.SaveAndLockMulti)
                        LockMultiRecord(ref commonObject, keyNumber);
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref AttLinks commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so commonObject holds whatever the
            // lock read left in the record buffer.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Being locked by another user throws RecordLockedException instead of returning
            // false; false means any other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.BTR_OK);
        }

        public bool LockSingleRecord(ref AttLinks commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same steps as LockMultiRecord, but it asks the file for a single-record lock on the
            // given key.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.BTR_OK);
        }
        #endregion

    }
}
