/*
 * Provides typed read, scan, insert, update, delete and lock operations over one record file whose
 * records are carried as courseob objects. Nearly every operation follows the same pattern. It
 * copies the object's raw buffer into the shared record held by _datFile, runs one file operation,
 * and stores the resulting status in _btrStatus. It then copies the record back into the object on
 * success. The Save path reads the _btrStatus left by the previous call, so the order of calls
 * matters. The file must be opened, either through the path constructor or through OpenFile,
 * before any record method runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access class for courseob records, built on _BaseDALC, which supplies _datFile,
    /// _btrStatus, DeleteLast and RecordWasLocked.
    /// </summary>
    public class courseobDALC : _BaseDALC
    {
        #region constructors
        /// <summary>
        /// Opens no file, so the caller must call OpenFile before using any record method.
        /// </summary>
        public courseobDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any failure into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public courseobDALC(string datFileName, string userId = " ",
                                   bool enableTimestamp = true,
                                         BtrFileMode accessMode = BtrFileMode.Normal,
                                         int cacheTimeout = -1,
                                         string systemId = " "
            )
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only NoError lets construction finish. FileNotFound raises FileNotFoundException,
            // and every other status raises IOException with the status text in the message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region general methods

        /// <summary>
        /// Passes the caller's settings plus a fixed list of integer arguments to the base
        /// OpenFile. It keeps the status for later calls and returns it instead of throwing.
        /// </summary>
        public BtrStatus OpenFile(string  datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                    string userId = " ",
                                    string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 21, 29, 33, -1, 40, 48, 52, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same result as Get. On success commonObject is overwritten with the stored record, and
        /// on a miss it is cleared.
        /// </summary>
        public bool Exists(ref courseob commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only when GetEqual returns NoError. Any other status, including a file error, reads
        /// as "not found".
        /// </summary>
        public bool Get(ref courseob commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects consecutive records in key order, starting from the search values in
        /// commonObject and stopping at the first record that no longer matches. With keyNumber -1
        /// it collects the whole file in key 0 order, and commonObject may then be null.
        /// </summary>
        public List<courseob> GetList(courseob commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed. Keys above 1 pass this check but throw from
            // the switch once a first record has been read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            //containers
            List<courseob> target = new List<courseob>();
            bool notDone = true;

            // In whole-file mode there is no search key, so the scan starts at the first record on
            // key 0.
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

                // The search object's buffer becomes the key image for the GreaterOrEqual seek.
                // For example, a CourseDate value positions the scan at the first record whose key
                // is at or after that date.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the seek finds nothing, the loop never runs and an empty list is returned, even
            // for an unsupported keyNumber.
            while (_btrStatus == BtrStatus.NoError && notDone)
            {
                // obj is only a view for comparing fields and is disposed each pass. The copy kept
                // in the list is a separate object built by GetRecordData.
                using (courseob obj = new courseob())
                {
                    obj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            target.Add(GetRecordData());
                            break;
                        // CourseDate
                        case 0:
                            // Comparisons ignore case and surrounding spaces. A different
                            // CourseDate ends the scan, because records sharing the date sit next
                            // to each other in key order.
                            if (obj.CourseDate.Trim().ToUpper() == commonObject.CourseDate.Trim().ToUpper()) // Exact Match
                            {
                                // An empty EventNumber in the search object acts as a wildcard. A
                                // non-empty one that differs stops the entire scan rather than
                                // skipping that record. This break leaves only the switch, and
                                // notDone then ends the loop.
                                if (obj.EventNumber.Trim().ToUpper() != commonObject.EventNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EventNumber.Trim())) // Exact Match
                                {
                                    notDone = false;
                                    break;
                                }
                                // ObjectiveCode works the same way. With search values CourseDate
                                // D, EventNumber empty and ObjectiveCode X, records for D are
                                // added until the first one whose code is not X.
                                if (obj.ObjectiveCode.Trim().ToUpper() != commonObject.ObjectiveCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ObjectiveCode.Trim())) // Exact Match
                                {
                                    notDone = false;
                                    break;
                                }
                                target.Add(GetRecordData());
                            }
                            else
                            {
                                notDone = false;
                            }
                            break;

                        // ObjectiveCode
                        case 1:
                            // Key 1 checks only ObjectiveCode and stops at the first record with a
                            // different code.
                            if (obj.ObjectiveCode.Trim().ToUpper() == commonObject.ObjectiveCode.Trim().ToUpper()) // Exact Match
                            {
                                target.Add(GetRecordData());
                            }
                            else
                            {
                                notDone = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next record is read on the same key used for the seek, or on key 0 in
                // whole-file mode, so the order matches the match rules above.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return target;
        }

        public BtrStatus GetNext(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref courseob commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the position saved as the bookmark and reads that record with the key saved
        /// with it.
        /// </summary>
        public BtrStatus GoToBookMark(ref courseob commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // Like the get operations, a failed direct read leaves the object cleared
                    // instead of holding stale data.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                // With no bookmark set, it reports InvalidRecordAddress and leaves commonObject
                // untouched.
                _btrStatus = BtrStatus.InvalidRecordAddress;    // Invalid bookmark
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref courseob commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref courseob commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref courseob commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref courseob commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region private methods
        /// <summary>
        /// Builds a new courseob from the current record, so each list entry holds its own object.
        /// </summary>
        private courseob GetRecordData()
        {
            courseob toAdd = new courseob();
            toAdd.tRecBuffer = _datFile.Record.ValueRaw;
            return toAdd;
        }

        /// <summary>
        /// Shared body of every positioned read. The object's buffer is loaded first so that its
        /// key fields serve as the search value for the operation.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref courseob commonObject, short keyNumber = 0)
        {
            //load commonObject into bdfStructure
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The Step operations take no key, so keyNumber matters only for the Get operations.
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


            // On success the object receives the record just read. On any other status it is
            // cleared, so callers can't mistake old contents for a match.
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

        #endregion

        #region Save/Update/Insert Methods

        /// <summary>
        /// Deletes the record matching commonObject on keyNumber. The Exists lookup must succeed
        /// first, and only then is DeleteLast called. A miss returns false without attempting a
        /// delete.
        /// </summary>
        public bool Delete(courseob commonObject, short keyNumber = 0)
        {
            //first verify that the record exists
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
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
        /// Inserts the object's buffer as a new record. On success the object is refreshed from the
        /// record; on failure it is left as it was, not cleared.
        /// </summary>
        public BtrStatus Insert(ref courseob commonObject)
        {
            //load commonObject into bdfStructure
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the stored record if one matches on keyNumber, otherwise inserts. The copy is
        /// taken before Exists because Exists overwrites commonObject with the stored record or
        /// clears it, and the copy keeps the values to be saved.
        /// </summary>
        public bool InsertOrUpdate(courseob commonObject, short keyNumber = 0)
        {
            courseob tempCommonObject = new courseob();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.NoError;
            }
            else
            {
                return Insert(ref tempCommonObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Saves, and after an insert takes a multi-record lock. The Save rules below decide
        /// between update and insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(courseob commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqual_Lock_Multi);
        }

        public BtrStatus SaveAndLockSingle(courseob commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqual_Lock_Single);
        }

        /// <summary>
        /// Writes the object's buffer over the current record. On success the object is refreshed;
        /// on failure it keeps its own values.
        /// </summary>
        public BtrStatus Update(ref courseob commonObject)
        {
            //load commonObject into bdfStructure
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves without a lookup of its own: a NoError status left by the previous call means
        /// update, and any other status means insert. For example, after GetEqual returns NoError
        /// it updates, and after a not-found status it inserts.
        /// </summary>
        private BtrStatus Save(courseob commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two GreaterOrEqual lock opcodes are accepted; any other opcode
            // throws before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetGreaterOrEqual_Lock_Single && lockType != BtrOpCode.GetGreaterOrEqual_Lock_Multi)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //load commonObject into bdfStructure
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError) //Update
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else //Insert
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is requested only after a successful insert, not after an update. The
                    // lock call overwrites _btrStatus, so the returned status is the lock result,
                    // and a RecordLockedException from it propagates to the caller.
                    switch (lockType)
                    {
                        case BtrOpCode.GetGreaterOrEqual_Lock_Single:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetGreaterOrEqual_Lock_Multi:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record matching the object's key, allowing more than one lock. The record
        /// buffer is copied back whatever the status, and RecordWasLocked raises
        /// RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref courseob commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Works like LockMultiRecord, but requests a single-record lock. It returns true only when
        /// the lock call gives NoError.
        /// </summary>
        public bool LockSingleRecord(ref courseob commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}
