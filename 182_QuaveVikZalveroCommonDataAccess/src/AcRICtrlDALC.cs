/*
 * Reads and writes AcRICtrl records in one keyed data file through the inherited _datFile handle.
 * Every call moves data through the shared record area `_datFile.Record.ValueRaw`: the object's
 * tRecBuffer is loaded into it before an engine call, and read back from it on success. The status
 * of the last engine call is kept in _btrStatus and outlives the call. As a result, Save's choice
 * between update and insert depends on whatever ran before it, and Delete depends on the position
 * its own lookup leaves. The file must be opened, by the parameterised constructor or by OpenFile,
 * before any other member is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcRICtrlDALC : _BaseDALC
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Leaves the file unopened; OpenFile must be called before any read or write.
        /// </summary>
        public AcRICtrlDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any non-NoError status into an exception, so an
        /// instance built this way always starts with an open file.
        /// </summary>
        public AcRICtrlDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                // A missing file gets its own exception type carrying the file name; every other
                // failing status becomes an IOException quoting the status text.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region OPEN

        /// <summary>
        /// Passes the caller's options, plus a fixed list of integers, to the inherited OpenFile
        /// overload. It records the result in _btrStatus and returns it, so a failed open is
        /// reported but not thrown.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 57, 65, 69,
                                  -1, 76, 84, 88, -1);
            return _btrStatus;
        }

        #endregion

        #region EXISTS, GET, ADD...

        /// <summary>
        /// Same as Get, including its side effect: the passed object's buffer is replaced by the
        /// stored record on a match, or cleared on a miss.
        /// </summary>
        public bool Exists(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            // True only for NoError; not-found and every other status give false with no
            // exception.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns matching records as new objects. keyNumber -1 lists the whole file. keyNumber 0
        /// starts at the first record at or after commonObject's key value and collects records
        /// while AccidentNum matches.
        /// </summary>
        public List<AcRICtrl> GetList(AcRICtrl commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; anything lower is rejected before the file
            // is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var rtnList = new List<AcRICtrl>();
            var matched = true;

            // For -1 the scan starts from an unkeyed GetFirst and commonObject may be null.
            // Otherwise commonObject must be non-null, because its buffer supplies the value that
            // GetGreaterOrEqual positions on.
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

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first failing status, such as the end of the file, or at the
            // first record that no longer matches.
            while (_btrStatus == BtrStatus.NoError && matched)
            {
                using (var testObj = new AcRICtrl())
                {
                    testObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            rtnList.Add(GetRecordData());

                            break;
                        // Compares trimmed, upper-cased AccidentNum values, so a stored " ab12 "
                        // matches a requested "AB12". Since the scan runs in key order from the
                        // seek point, the first differing value ends the list.
                        case 0:
                            if (testObj.AccidentNum.Trim().ToUpper() ==
                                commonObject.AccidentNum.Trim().ToUpper())
                            {
                                rtnList.Add(GetRecordData());
                            }
                            else
                            {
                                matched = false;
                            }

                            break;
                        // Any key above 0 throws here once the seek finds a record. If the seek
                        // fails, the loop never runs and an empty list is returned instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber +
                                                        "]");
                    }
                }

                // Advances the same way the scan began: unkeyed for -1, along the chosen key
                // otherwise.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return rtnList;
        }

        public BtrStatus GetNext(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcRICtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record saved as the file's bookmark, using the key stored with it. On success
        /// it fills the object; on failure it clears the object.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcRICtrl commonObject)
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
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // With no bookmark set, the object is left as passed and NotABookMark is returned.
            _btrStatus = BtrStatus.NotABookMark;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref AcRICtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcRICtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcRICtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcRICtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh object from the current record, so each list entry holds its own object.
        /// </summary>
        private AcRICtrl GetRecordData()
        {
            var commonObject = new AcRICtrl();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Shared body of every single-record read: it loads the object's buffer, runs the
        /// requested navigation, and then fills or clears the object according to the result.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(
            BtrOpCode operation,
            ref AcRICtrl commonObject,
            short keyNumber = 0)
        {
            // The keyed calls below take no search value of their own, so the object's buffer is
            // placed in the record area first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The step cases ignore keyNumber. An opcode not listed here leaves _btrStatus at the
            // value from the previous call.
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

            // On failure the object is cleared, so old field values cannot be mistaken for a found
            // record.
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

        #region MODIFICATION

        /// <summary>
        /// Deletes the record whose key value matches the object's. It returns false both when no
        /// match exists and when the delete itself fails.
        /// </summary>
        public bool Delete(AcRICtrl commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs directly after the successful GetEqual inside Exists, with no
                // other file call in between.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Writes the object's buffer as a new record and copies the record area back into the
        /// object only on NoError; on failure the object keeps its content.
        /// </summary>
        public BtrStatus Insert(ref AcRICtrl commonObject)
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
        /// tempObject takes the caller's buffer before Exists replaces commonObject's buffer with
        /// the stored record or clears it. Update or Insert then writes tempObject, so the caller's
        /// values are what gets saved. The result is not copied back into commonObject.
        /// </summary>
        public bool InsertOrUpdate(AcRICtrl commonObject, short keyNumber = 0)
        {
            var tempObject = new AcRICtrl();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempObject) == BtrStatus.NoError;
            }

            return Insert(ref tempObject) == BtrStatus.NoError;
        }

        /// <summary>
        /// Saves through Save, asking for a multi-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcRICtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqualForUpdateLockMul);
        }

        /// <summary>
        /// Saves through Save, asking for a single-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(AcRICtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.DeleteForUpdateLockSin);
        }

        /// <summary>
        /// Rewrites the current record from the object's buffer and refreshes the object only on
        /// NoError.
        /// </summary>
        public BtrStatus Update(ref AcRICtrl commonObject)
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
        /// Writes the object as an update or an insert, depending on the status left by the
        /// previous operation on this instance. A read that found the record must come first for an
        /// update to happen.
        /// </summary>
        private BtrStatus Save(AcRICtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two lock values used by the public Save methods are accepted.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.DeleteForUpdateLockSin
                && lockType != BtrOpCode.GetGreaterOrEqualForUpdateLockMul)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // NoError from the previous call means a record is current, so it is updated. Any
            // other earlier status, such as not-found, leads to an insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is applied only after a successful insert, never after an update.
                    // When a lock runs, its status replaces the insert status that Save returns.
                    switch (lockType)
                    {
                        case BtrOpCode.DeleteForUpdateLockSin:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetGreaterOrEqualForUpdateLockMul:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Places a multi-record lock along the given key. The record area is copied back into the
        /// object whatever the status, and a record held elsewhere raises RecordLockedException
        /// rather than a false result.
        /// </summary>
        public bool LockMultiRecord(ref AcRICtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is read after the buffer copy, so even when this throws, the object
            // already holds the record area's content.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref AcRICtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
