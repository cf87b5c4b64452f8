/*
 * Reads and writes VOldLog records in a DAT file opened through the base class. Raw record buffers
 * move between VOldLog.tRecBuffer and _datFile.Record.ValueRaw. Every single-record get runs
 * through ExecuteBtrieveGetOperation, which loads the object's buffer as the search key, runs one
 * file operation, and then either copies the found record back or clears the object. Each call
 * leaves its result in the shared _btrStatus, and later calls read that field: Save picks update
 * or insert from it. Delete and InsertOrUpdate run Exists first so that the file sits on the
 * matched record before they write.
 */
#region Member Aliases

#region .NET Aliases

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

#endregion

#region QuaveVik Aliases

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class VOldLogDALC : _BaseDALC
    {
        #region Constructors And Finalizers

        /// <summary>
        /// Creates the object without opening a file, so OpenFile must be called before any get or
        /// write.
        /// </summary>
        public VOldLogDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any non-Ok status into an exception, so a constructed
        /// object always has an open file. A missing file raises FileNotFoundException carrying the
        /// path. Every other failure raises IOException with the status name in the message.
        /// </summary>
        public VOldLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            //Open DAT File
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    // File Opened Successfully
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Couldn't open the file for some unknown reason
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hides the base OpenFile so the returned status is also stored in _btrStatus, which the
        /// constructor's switch then inspects.
        /// </summary>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            return _btrStatus;
        }

        /// <summary>
        /// Has exactly the same effect as Get, including its side effects: on a match the caller's
        /// object is overwritten with the stored record, and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref VOldLog commonObject, short keyNumber = 0)
        {
            // If the item exists then return true
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true only when an exact-key lookup gives Ok. Any other status, such as not
        /// found, gives false, and the object has then been cleared by tClearRec.
        /// </summary>
        public bool Get(ref VOldLog commonObject, short keyNumber = 0)
        {
            // If the operation was successful...
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 returns every record, walking key 0 from the first record, and commonObject
        /// may then be null. keyNumber 0 starts at the first record at or after commonObject's key.
        /// It then collects records while E1 matches, trimmed and case-insensitive, and E2 matches
        /// too unless commonObject.E2 is blank. The walk stops at the first record that fails.
        /// Example: E1 "abc" with blank E2 collects "ABC " records with any E2 and stops at the
        /// first record whose E1 differs.
        /// </summary>
        public List<VOldLog> GetList(VOldLog commonObject, short keyNumber)
        {
            // Verify keyNumber value
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // The collection to return
            List<VOldLog> matchingList = new List<VOldLog>();

            // Assume all records are valid by default
            bool validRecord = true;

            // If -1 instead of actual key...
            if (keyNumber == -1)
            {
                // The full scan always positions on key 0, whatever key other callers use.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the key fields that the greater-or-equal
                // positioning searches from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Loop through the records
            while (_btrStatus == BtrStatus.Ok && validRecord)
            {
                // This object is used only for the comparison and is disposed at the end of each
                // pass. The list receives a separate object built by GetRecordData.
                using (VOldLog dataAccessObject = new VOldLog())
                {
                    dataAccessObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Compare against options passed in...
                    switch (keyNumber)
                    {
                        // Key -1 returns everything
                        case -1:
                            {
                                // Retrieve this data into a dataset of strongly typed records
                                matchingList.Add(GetRecordData());
                                break;
                            }

                        // Key 0 = E1, E2
                        case 0:
                            {
                                // Validate E1 field data
                                if (dataAccessObject.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())
                                {
                                    // A blank E2 in the search object acts as a wildcard. A
                                    // non-blank E2 that differs ends the whole walk, not just this
                                    // record.
                                    if (dataAccessObject.E2.Trim().ToUpper() != commonObject.E2.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.E2.Trim()))
                                    {
                                        validRecord = false;
                                    }
                                    else
                                    {
                                        matchingList.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    validRecord = false;
                                }
                                break;
                            }

                        default:
                            {
                                // A key above 0 throws only once positioning has found a record.
                                // If the first get fails, the loop never runs and an empty list is
                                // returned.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + System.Convert.ToString(keyNumber) + "]");
                            }
                    }
                }

                // Move to the next record
                if (keyNumber == -1)
                {
                    // The next record is read on the same key used to position, so that the order
                    // matches the comparison above.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Return result
            return matchingList;
        }

        public BtrStatus GetNext(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref VOldLog commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record directly at the bookmark position and key held by _datFile, and copies
        /// it into the object or clears the object depending on the status.
        /// </summary>
        public BtrStatus GoToBookMark(ref VOldLog commonObject)
        {
            if (_datFile.BookmarkIsSet)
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
                // Without a bookmark, no read is made and the object is left untouched. Only the
                // status reports the failure.
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The step operations move without a key. The default keyNumber passed to
        /// ExecuteBtrieveGetOperation is ignored for these opcodes.
        /// </summary>
        public BtrStatus StepFirst(ref VOldLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref VOldLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref VOldLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref VOldLog commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a fresh VOldLog from the current file buffer, so each list entry is independent
        /// of the disposed comparison object.
        /// </summary>
        private VOldLog GetRecordData()
        {
            VOldLog dataAccessObject = new VOldLog();
            dataAccessObject.tRecBuffer = _datFile.Record.ValueRaw;
            return dataAccessObject;
        }

        /// <summary>
        /// Loading the caller's buffer first matters for the keyed gets, which search from its key
        /// fields. The step operations ignore it. Every caller passes one of the opcodes listed
        /// below.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VOldLog commonObject, short keyNumber = 0)
        {
            // load the operation parameters
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // set the proper operation value
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // Return buffer on success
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

        #region Public Methods

        /// <summary>
        /// Deletes only after Exists has found the record by key, so DeleteLast acts on the record
        /// just read. The caller's object is filled on a match and cleared on a miss, even though
        /// it is not passed by ref. The result is true only when both the lookup and the delete
        /// succeed.
        /// </summary>
        public bool Delete(VOldLog commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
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
        /// On success the file buffer is copied back into the object. On failure the object keeps
        /// what the caller set.
        /// </summary>
        public BtrStatus Insert(ref VOldLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The caller's buffer is taken into commonObjectReference before Exists runs, because
        /// Exists replaces or clears commonObject's buffer. The write then uses
        /// commonObjectReference. When the key exists, Update runs right after the lookup, while
        /// the file is on that record.
        /// </summary>
        public bool InsertOrUpdate(VOldLog commonObject, short keyNumber = 0)
        {
            VOldLog commonObjectReference = new VOldLog();

            commonObjectReference.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref commonObjectReference) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref commonObjectReference) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Inserts, then takes a multi-record lock, or updates, as Save decides from the status
        /// left by the previous call.
        /// </summary>
        public BtrStatus SaveAndLockMulti(VOldLog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(VOldLog commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Writes over the current record, so a get for the target record should come first. On
        /// success the object receives the stored buffer.
        /// </summary>
        public BtrStatus Update(ref VOldLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only -1, LockSingleRecord and LockMultiRecord pass the check. The choice between update
        /// and insert rests on _btrStatus from whatever call came before. Example: after a GetEqual
        /// that returned Ok, the record is updated and no lock is taken. After a GetEqual that
        /// missed, the record is inserted and then locked when a lock type is given.
        /// </summary>
        private BtrStatus Save(VOldLog commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((int)lockType != -1
                 && lockType != BtrOpCode.LockSingleRecord
                 && lockType != BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Try to insert
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // If a lock up is supposed to proceed then store results back into object
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.LockMultiRecord:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the outcome. If the base class's RecordWasLocked flag
        /// is set, RecordLockedException is thrown instead of returning false. Otherwise the result
        /// is true only for Ok.
        /// </summary>
        public bool LockMultiRecord(ref VOldLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, using the file's single-record lock on the given key.
        /// </summary>
        public bool LockSingleRecord(ref VOldLog commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
