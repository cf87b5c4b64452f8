/*
 * Reads, walks, writes and locks UCRLEOKA records in a DAT file through the _datFile handle
 * inherited from _BaseDALC. Most single-record calls first copy the caller's tRecBuffer into
 * _datFile.Record, so the key fields already in that buffer steer the lookup, and on success copy
 * the resulting record back into the caller's object. Each call stores its status in the shared
 * _btrStatus field, and Save later reads that field to choose between update and insert, so the
 * order of calls matters. GetList positions once and then steps with GetNext for as long as the
 * key fields still match, while the lock methods throw RecordLockedException when the base reports
 * a locked record.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class UCRLEOKADALC : _BaseDALC
    {
        #region ' Constructors '

        /// <summary>
        /// Opens nothing, so callers must open the file with OpenFile before using any other
        /// method.
        /// </summary>
        public UCRLEOKADALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Okay into an exception, so a
        /// constructed instance always has an open file.
        /// </summary>
        public UCRLEOKADALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Okay: // =0, // The operation was successful.
                    break;

                case BtrStatus.FileNotFound: // =12, // The file specified not found.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    // The status is written into the message so that failures other than a missing
                    // file can be told apart.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region ' Methods '

        #region ' Btrieve Operations '

        /// <summary>
        /// Forwards to the base overload with the remaining arguments fixed at -1, and also keeps
        /// the status in _btrStatus so that later calls can read it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Runs the same GetEqual lookup as Get, so on a hit commonObject is overwritten with the
        /// stored record and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            // True only for Okay, so a missing key and any other error both give false; read
            // _btrStatus to tell them apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }

        public BtrStatus GetEqual(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records matching commonObject's key fields, or every record when keyNumber
        /// is -1, in which case commonObject may be null. If nothing is found, the list comes back
        /// empty without an exception, even for an unsupported keyNumber.
        /// </summary>
        public List<UCRLEOKA> GetList(UCRLEOKA commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var commonObjects = new List<UCRLEOKA>();

            bool add = true;

            if (keyNumber == -1)
            {
                // When every record is wanted, the scan walks key 0 from its first entry instead
                // of using a search value.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual positions on the first record whose key is not below the
                // caller's key fields, so the loop starts at the first candidate match.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails the match, because records sharing a
            // key prefix lie next to each other in key order.
            while (_btrStatus == BtrStatus.Okay && add)
            {
                using (var record = new UCRLEOKA())
                {
                    // This disposable copy is used only for the comparison; the record added to
                    // the list comes from GetRecordData as a separate object.
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: //All Records
                            commonObjects.Add(GetRecordData());
                            break;

                        case 0: //UCRLEOKA_Key0 - SubmissionID
                            // Matching ignores surrounding spaces and case, so a filter of " ab"
                            // matches a stored "AB ".
                            if (record.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                add = false;
                            }
                            break;

                        case 1: //UCRLEOKA_Key1 - SubmissionID, Circumstance
                            if (record.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper())
                            {
                                // A blank Circumstance in the filter acts as a wildcard, returning
                                // every circumstance for the SubmissionID; a non-blank one ends
                                // the scan at the first record that differs.
                                if (record.Circumstance.Trim().ToUpper() != commonObject.Circumstance.Trim().ToUpper() &&
                                     !string.IsNullOrEmpty(commonObject.Circumstance.Trim()))
                                {
                                    add = false;
                                }
                                else
                                {
                                    commonObjects.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                add = false;
                            }
                            break;

                        default:
                            // This is reached only after a record has been read, so an unsupported
                            // key on an empty file returns an empty list rather than throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Key -1 is not a real key number, so the scan must keep walking key 0 as it
                // started.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjects;
        }

        public BtrStatus GetNext(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref UCRLEOKA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions on the bookmark held by _datFile, using the key it was taken on. With no
        /// bookmark set, it returns InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref UCRLEOKA commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Okay)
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
        /// Step operations take no key number and walk records without using any index.
        /// </summary>
        public BtrStatus StepFirst(ref UCRLEOKA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref UCRLEOKA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref UCRLEOKA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref UCRLEOKA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Builds a new object for each record so that list entries do not share the loop's
        /// disposable instance.
        /// </summary>
        private UCRLEOKA GetRecordData()
        {
            var record = new UCRLEOKA();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Central dispatcher for the public read methods. Key-based operations use the key fields
        /// loaded from the caller's buffer, while Step operations ignore keyNumber. An opcode not
        /// listed in the switch leaves _btrStatus as the previous call set it, and the copy-back
        /// below acts on that value.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref UCRLEOKA commonObject, short keyNumber = 0)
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

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the caller's object, so stale data from an earlier record
                // is not mistaken for a result.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion

        #region ' Btrieve Modifications '

        /// <summary>
        /// The delete is attempted only after the GetEqual lookup in Exists succeeds, so it acts on
        /// the record that lookup just positioned on; commonObject ends up holding that record.
        /// </summary>
        public bool Delete(UCRLEOKA commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Okay)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        public BtrStatus Insert(ref UCRLEOKA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On a failed insert the caller's buffer is left as it was, so it can be retried or
            // inspected.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Exists overwrites or clears commonObject, so the buffer to be written is taken into
        /// tempCommonObject beforehand. When the key exists, Update relies on the position that
        /// lookup just set.
        /// </summary>
        public bool InsertOrUpdate(UCRLEOKA commonObject, short keyNumber = 0)
        {
            var tempCommonObject = new UCRLEOKA();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.Okay;
            }

            return Insert(ref tempCommonObject) == BtrStatus.Okay;
        }

        public BtrStatus SaveAndLockMulti(UCRLEOKA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(UCRLEOKA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Rewrites the record at the current position, so a successful Get or lock on the same key
        /// must come first.
        /// </summary>
        public BtrStatus Update(ref UCRLEOKA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by whatever ran before: Okay means a
        /// record is positioned and is updated, and anything else, such as a failed lookup, means
        /// insert. Only a successful insert is followed by a lock. The lock call replaces
        /// _btrStatus, so the value returned is then the lock's status.
        /// </summary>
        private BtrStatus Save(UCRLEOKA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only the three lock choices are accepted; any other opcode is rejected before the
            // file is touched.
            if (lockType != BtrOpCode.NoLock &&
                 lockType != BtrOpCode.SingleNoWaitLock &&
                 lockType != BtrOpCode.MultipleNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Okay)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region ' Btrieve Record Locking '

        /// <summary>
        /// Loads the caller's key into the record and locks under the multiple-lock mode, then
        /// copies the buffer back whatever the status. If the base reports the record as held by
        /// another user, this throws instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref UCRLEOKA commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Works like LockMultiRecord but uses the single-record lock mode, with the same buffer
        /// copy-back and the same RecordLockedException when the record is already held.
        /// </summary>
        public bool LockSingleRecord(ref UCRLEOKA commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Okay;
        }

        #endregion

        #endregion
    }
}
