/*
 * Reads and writes AcVTCtrl records in a Btrieve-style DAT file through the base class's _datFile,
 * and keeps the result of most operations in the shared _btrStatus field. A constructor opens the
 * file and throws if that fails. The get, step and bookmark methods move the file position and
 * copy the found record's raw buffer into the caller's object, or clear that object on failure.
 * GetList walks the file and collects matching records. Insert, update, delete, save and lock load
 * the caller's buffer into _datFile.Record before calling the file, and Delete and Save depend on
 * what an earlier lookup left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for AcVTCtrl records, built on _BaseDALC, which supplies _datFile, _btrStatus,
    /// DeleteLast and RecordWasLocked.
    /// </summary>
    public class AcVTCtrlDALC : _BaseDALC
    {
        #region Construction

        /// <summary>
        /// Opens no file, so OpenFile has to succeed before any method that goes through _datFile.
        /// </summary>
        public AcVTCtrlDALC() { }
        
        public AcVTCtrlDALC(string datFileName,
                            string userId       = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode   = BtrFileMode.UseFileFlags,
                            int cacheTimeout   = -1,
                            string systemId     = " ")
        {
            // Passes the arguments in OpenFile's parameter order, which differs from this
            // constructor's order.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Okay lets construction finish: a missing file raises FileNotFoundException, and
            // any other status raises IOException naming that status.
            switch (_btrStatus)
            {
                case BtrStatus.Okay: 
                    break;

                case BtrStatus.FileNotFound: 
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode   = BtrFileMode.UseFileFlags,
                                  int cacheTimeout   = -1,
                                  bool enableTimestamp = true,
                                  string userId       = " ",
                                  string systemId     = " ")
        {
            // Forwards to the base overload with the fixed numeric arguments this record type
            // uses, and keeps the returned status as the last status.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  424,
                                  432,
                                  436,
                                  -1,
                                  443,
                                  451,
                                  455,
                                  -1);
            return _btrStatus;
        }

        #endregion

        #region Get Methods

        /// <summary>
        /// Same as Get, so as a side effect commonObject is filled with the stored record or
        /// cleared.
        /// </summary>
        public bool Exists(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            BtrStatus resultCode = GetEqual(ref commonObject, keyNumber);
            // Turns the GetEqual status into a bool, which drops the detail of why a lookup
            // failed.
            return resultCode == BtrStatus.Okay ? true : false;
        }

        public BtrStatus GetEqual(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGrt, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGeq, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLt, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLeq, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects records in key order into new AcVTCtrl objects. -1 means every record along key
        /// 0, and 0 means the run of records whose AccidentNum matches commonObject's. Any other
        /// key of 1 or more throws once a first record is found, but returns an empty list when
        /// none is found.
        /// </summary>
        public List<AcVTCtrl> GetList(AcVTCtrl commonObject, short keyNumber)
        {
            if(keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

        #region Variable Declarations

            List<AcVTCtrl> list = new List<AcVTCtrl>();
            bool nextAsEqual       = true;

        #endregion

            // The whole-file case starts at the first key-0 record and never reads commonObject,
            // so it may be null here.
            if(keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            { 
                if(commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key value that GetGreaterOrEqual searches from,
                // so the walk starts at the first record at or after that key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops on the first failing status, such as the end of the file, or once a record
            // falls outside the matching run.
            while(_btrStatus == BtrStatus.Okay && nextAsEqual)
            {
                // obj is used only to read the current record's fields for the comparison, and it
                // is disposed each pass; the listed items come from GetRecordData instead.
                using(AcVTCtrl obj = new AcVTCtrl())
                {
                    obj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch(keyNumber)
                    {

                        case -1:
                            list.Add(GetRecordData());

                            break;

                        case 0:
                            // The match ignores surrounding spaces and case, so a stored " a1 "
                            // equals a requested "A1". Because the records are in key order, the
                            // first mismatch ends the run.
                            if(obj.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                                nextAsEqual = false;
                            
                            break;

                        // Reached only after a record was read, so an unsupported key on an empty
                        // range raises nothing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified."
                                                        + "  Key["
                                                        + keyNumber.ToString()
                                                        + "]");
                    }
                }

                // Steps along the same key the walk started on, so the order stays consistent.
                if(keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return list;
        }

        public BtrStatus GetNext(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcVTCtrl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Note: does not use the keyNumber to retrieve since the BookmarkKey and FileKey
        /// will be set on the file refreshing to its previous state.
        /// </summary>
        /// <param name="commonObject">
        /// Record to be filled with data if successful.
        /// </param>
        /// <returns>
        /// BtrStatus of operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref AcVTCtrl commonObject)
        {
            // BookmarkKey restores the key path that was current when the bookmark was set, so
            // later GetNext or GetPrevious calls continue along it.
            if(_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.Okay)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }
            else
                _btrStatus = BtrStatus.BookmarkNotSet;
                return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number and move by the file's physical order rather than by
        /// an index.
        /// </summary>
        public BtrStatus StepFirst(ref AcVTCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcVTCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcVTCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcVTCtrl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh object from the current record buffer; GetList relies on this for each
        /// item it adds.
        /// </summary>
        private AcVTCtrl GetRecordData()
        {
            AcVTCtrl newItem = new AcVTCtrl();
            newItem.tRecBuffer = _datFile.Record.ValueRaw;
            return newItem;
        }

        /// <summary>
        /// Shared by every keyed and step read: it loads the buffer, runs the chosen operation,
        /// then copies the result back or clears the record.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode         operation,
                                                     ref AcVTCtrl     commonObject,
                                                     short keyNumber = 0)
        {
            // Key-based reads such as Equal or GetGeq take their key values from this buffer, so
            // it has to be loaded before the switch.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here leaves _btrStatus unchanged, and that earlier status then
            // decides whether commonObject is filled or cleared.
            switch(operation)
            {
                case BtrOpCode.Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGrt:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGeq:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLt:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLeq:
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

            // On failure the caller's object is cleared rather than left holding stale data, so a
            // caller can't mistake old fields for a found record.
            if(_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #region Basic Operations

        /// <summary>
        /// Exists makes the found record current in the file, and DeleteLast then acts on that
        /// position. If no record is found, nothing is deleted and the result is false.
        /// </summary>
        public bool Delete(AcVTCtrl commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// On success the buffer is copied back, so the caller sees whatever the file stored for
        /// the new record.
        /// </summary>
        public BtrStatus Insert(ref AcVTCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if(_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        public bool InsertOrUpdate(AcVTCtrl commonObject, short keyNumber = 0)
        {
            // tempLocalObject takes the caller's buffer before Exists runs. Exists overwrites
            // commonObject's buffer with the stored record on success and clears it on failure.
            AcVTCtrl tempLocalObject = new AcVTCtrl();
            tempLocalObject.tRecBuffer = commonObject.tRecBuffer;
            // The update follows the successful GetEqual inside Exists, so it acts on the record
            // that lookup made current, writing the buffer the caller passed in.
            if(Exists(ref commonObject, keyNumber))
                return Update(ref tempLocalObject) == BtrStatus.Okay;
            
            return Insert(ref tempLocalObject) == BtrStatus.Okay;
        }

        /// <summary>
        /// Like SaveAndLockSingle, this passes a lock opcode to Save, which applies the lock only
        /// after an insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcVTCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultLckCurWait);
        }
        
        public BtrStatus SaveAndLockSingle(AcVTCtrl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SinglLckCurWait);
        }
        
        public BtrStatus Update(ref AcVTCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The -1 is passed to the file's UpdateRecord as it stands. The update acts on the
            // current record, so a successful read of that record should come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if(_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// lockType must be CurrentByte, SinglLckCurWait or MultLckCurWait; CurrentByte means save
        /// without locking.
        /// </summary>
        private BtrStatus Save(AcVTCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.CurrentByte)
        {
            if(lockType != BtrOpCode.CurrentByte && lockType != BtrOpCode.SinglLckCurWait && lockType != BtrOpCode.MultLckCurWait)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Chooses between update and insert from the status the previous call left. A
            // successful Get or Exists just before Save therefore leads to an update, and any
            // failure status leads to an insert.
            if (_btrStatus == BtrStatus.Okay)
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after a successful insert, and it can throw
                // RecordLockedException even though the insert has already happened.
                if (_btrStatus == BtrStatus.Okay)
                    switch (lockType)
                    {
                        case BtrOpCode.SinglLckCurWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultLckCurWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Tries to take a multiple-record lock on the record the buffer identifies, and throws if
        /// the record or file is held elsewhere.
        /// </summary>
        public bool LockMultiRecord(ref AcVTCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere becomes an exception, while other failures just return false.
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                "",
                                                "",
                                                0);
            }

            return _btrStatus == BtrStatus.Okay ? true : false;
        }

        /// <summary>
        /// The single-record version of LockMultiRecord: it loads the buffer, copies it back
        /// whatever the status, throws when RecordWasLocked is set, and otherwise returns whether
        /// the status is Okay.
        /// </summary>
        public bool LockSingleRecord(ref AcVTCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                "",
                                                "",
                                                0);
            }

            return _btrStatus == BtrStatus.Okay ? true : false;
        }
        #endregion
    }
}
