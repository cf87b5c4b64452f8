/*
 * Reads and writes MedNarr records in a keyed DAT file through the inherited _datFile handle. Each
 * call copies the object's raw buffer into the shared _datFile.Record, runs one file operation,
 * then copies the buffer back on success or clears the object on failure. The latest result is
 * kept in _btrStatus, which later calls read. Save, for example, updates or inserts depending on
 * the status left by the previous call. The file must be opened by the full constructor or
 * OpenFile before any other member is used. GetList walks forward in key order from a seeded key
 * and collects records until the key fields stop matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Uses _datFile, _btrStatus, DeleteLast, RecordWasLocked and a wider OpenFile overload, none
    /// of which are declared here.
    /// </summary>
    public class MedNarrDALC : _BaseDALC
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public MedNarrDALC()
        {
        }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public MedNarrDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor turns a failed open into an exception: FileNotFound becomes
            // FileNotFoundException carrying the path, and any other non-success status becomes
            // IOException with the status text.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(String.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", _btrStatus.ToString(), "'"));
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes fixed integer arguments through to the wider overload. The status is also
            // stored in _btrStatus so the constructor can test it after the call.
            _btrStatus =  OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 8, 16, 20, -1, 27, 35, 39, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Works like Get, and so also positions the file on the match, which Delete relies on. It
        /// overwrites commonObject with the stored record, or clears it on a miss.
        /// </summary>
        public bool Exists(ref MedNarr commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref MedNarr commonObject, short keyNumber = 0)
        {
            // Only BtrStatus.Success counts as found; every other status, including end of file,
            // gives false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref MedNarr commonObject, short keyNumber = 0)
        {
            // The caller fills the key fields of commonObject first; they seed the lookup buffer
            // for the chosen key.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 scans every record from the first without a key, 0 matches on key 0, and
        /// values below -1 are rejected at once. Values above 0 pass this check but reach the
        /// default case and throw, though only after a read has succeeded. If the first read fails,
        /// an empty list is returned.
        /// </summary>
        public List<MedNarr> GetList(MedNarr commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<MedNarr> records = new List<MedNarr>();
            bool isValid = true;

            // On the -1 path commonObject is never read, so null is accepted there.
            if (keyNumber == -1)
            {
                // Key number -1 indicates no index
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // If the common object is null, the user has failed to give proper data.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Seed the record buffer with the key you wish to match
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // make GTEQ read - this assumes the keyNumber passed in is an index key
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-success read (such as end of file) or on the first
            // record that no longer matches.
            while (_btrStatus == BtrStatus.Success && isValid)
            {
                if (isValid)
                {
                   // temp only exposes the current buffer's fields for comparison and is disposed
                   // each pass. The list gets a separate object from GetRecordData.
                   using (MedNarr temp = new MedNarr())
                    {
                        temp.tRecBuffer = _datFile.Record.ValueRaw;

                        switch (keyNumber)
                        {
                            case -1:
                                records.Add(GetRecordData());

                                break;
                            case 0:
                                // Comparison trims and upper-cases both sides. With a search
                                // ScreenNum " ab " and a blank Seq, every consecutive record whose
                                // ScreenNum is "AB" is collected. With Seq "1", the scan stops at
                                // the first "AB" record whose Seq differs from "1". Because the
                                // walk stops at the first mismatch, later records are never
                                // examined, so this relies on key 0 ordering.
                                if ((temp.ScreenNum.Trim().ToUpper() == commonObject.ScreenNum.Trim().ToUpper()))
                                {
                                    if ((temp.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        // The item no longer matches our search criteria, so cancel out.
                                        isValid = false;
                                    }
                                    else
                                        records.Add(GetRecordData());
                                }
                                else
                                {
                                    // The item no longer matches our search criteria, so cancel out.
                                    isValid = false;
                                }

                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }
                }

                // Now, moving forward...
                if (keyNumber == -1)
                {
                    // Key number -1 denotes natural order "traversal"
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Moves forward along the same key used for the seek, keeping records in that
                    // key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // _btrStatus keeps the last read's result: a non-success status when the file ran out,
            // or Success when a mismatch stopped the walk.
            return records;
        }

        public BtrStatus GetNext(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MedNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Move the record block held in memory by the bookmark to the DAL buffer.
        /// Re-sync the common object with the DAL buffer (e.g., keyn = 0) if the record
        /// is already sync'd with the key, GoToBookMark will succeed, but nothing will actually change.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref MedNarr commonObject)
        {
            // The bookmark and the key it was taken on both come from _datFile. The direct read
            // repositions the file on that record.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On failure the object is cleared rather than left holding its old values.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // Invalid Data File Position - no bookmark is set.
                _btrStatus = BtrStatus.InvalidDataFilePosition;
                // No file call is made here; the status is set locally so callers see the same
                // error type a failed positioning call would report.
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step operations move in physical order and take no key, so ExecuteBtrieveGetOperation's
        /// default keyNumber of 0 is passed but not used.
        /// </summary>
        public BtrStatus StepFirst(ref MedNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref MedNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref MedNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref MedNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private MedNarr GetRecordData()
        {
            // A new MedNarr is built for each record so list entries are separate objects.
            MedNarr med = new MedNarr();
            {
                med.tRecBuffer = _datFile.Record.ValueRaw;
                return med;
            }
        }

        /// <summary>
        /// Shared by every keyed and step read. The seed buffer supplies key values for GetEqual
        /// and the range reads; commonObject must not be null.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MedNarr commonObject, short keyNumber = 0)
        {
            //insert the DAT record into the btrieve object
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

            // On failure the caller's object is cleared, so a failed GetEqual also loses the key
            // values that were passed in.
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
        /// Exists positions the file on the matching record first, and DeleteLast acts on that
        /// position. The result is false both when no record matches and when DeleteLast reports
        /// non-success. On a miss, tClearRec is also called on the caller's object.
        /// </summary>
        public bool Delete(MedNarr commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Copies the buffer back only on success, so the object reflects what the file stored. On
        /// failure the caller's object keeps its values.
        /// </summary>
        public BtrStatus Insert(ref MedNarr commonObject)
        {
            // Set the record object to hold the values in tRecBuffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // Pull the values from the Btrieve DAT Record object back into the tRecBuffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(MedNarr commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it on a miss. temp keeps the caller's values, and those are
            // what get written.
            MedNarr temp = new MedNarr();
            temp.tRecBuffer = commonObject.tRecBuffer;

            // Check to see if a similar record is already in the database.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref temp) == BtrStatus.Success) ? true : false;
            else
                return (Insert(ref temp) == BtrStatus.Success) ? true : false;
        }

        /// <summary>
        /// Insert-or-update followed, after an insert only, by a multiple-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MedNarr commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithMultipointerLock);
        }

        /// <summary>
        /// Same as SaveAndLockMulti but takes a single-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(MedNarr commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrUpdateWithSinglepointerLock);
        }

        public BtrStatus Update(ref MedNarr commonObject)
        {
            // Set the record object to hold the values in tRecBuffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Updates the record the file is currently positioned on, so a successful read of the
            // target record should come first.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // Pull the values from the Btrieve DAT Record object back into the tRecBuffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Only None and the two lock opcodes are accepted.
        /// </summary>
        private BtrStatus Save(MedNarr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None) 
                && (lockType != BtrOpCode.InsertOrUpdateWithSinglepointerLock) 
                && (lockType != BtrOpCode.InsertOrUpdateWithMultipointerLock))
                throw new ArgumentOutOfRangeException("lockType");

            // Set the record object to hold the values in tRecBuffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice rests on the status left by the caller's previous operation. After a
            // successful GetEqual, for example, the positioned record is updated. After a miss (or
            // any failed call) a new record is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking happens only after a successful insert, never after an update. The
                    // lock call overwrites _btrStatus, so the returned status is the lock's, and a
                    // RecordLockedException from it passes straight to the caller.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrUpdateWithSinglepointerLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertOrUpdateWithMultipointerLock:
                            LockMultiRecord(ref commonObject, keyNumber);                            
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref MedNarr commonObject, short keyNumber)
        {
            // The buffer is copied back whether or not the lock succeeded, so the object holds
            // whatever the lock call left in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by exception rather than by the false return, which
            // covers all other non-success statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Success ? true : false);
            }
        }

        public bool LockSingleRecord(ref MedNarr commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Same sequence as LockMultiRecord but requests a single-record lock on the given key.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Success ? true : false);
            }
        }
    }
}
