/*
 * Wraps one DAT file, opened through the _BaseDALC helpers, to read and write AcOKEnt2 records.
 * Every operation follows the same pattern: the object's tRecBuffer is copied into
 * _datFile.Record, the file call runs, and on success the record buffer is copied back into the
 * object. Each call stores its result in the shared _btrStatus, and Save branches on the status
 * left by whatever call came before it. Lookups such as Exists also set the file's current record,
 * which Delete, Update and the lock methods then act on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcOKEnt2DALC : _BaseDALC
    {
        #region Constructor

        /// <summary>
        /// Builds an instance with no file open, so OpenFile must be called before any record
        /// operation.
        /// </summary>
        public AcOKEnt2DALC()
        {
        }

        /// <summary>
        /// Constructor for AcOKEnt2DALC object. Will attempt to open a passed DAT filename.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId">Defaults to ' '</param>
        /// <param name="enableTimestamp">Defaults to true</param>
        /// <param name="accessMode">Defaults to BtrFileMode.NORMAL</param>
        /// <param name="cacheTimeout">Defaults to -1</param>
        /// <param name="systemId">Defaults to ' '</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException" />
        public AcOKEnt2DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, and the switch below turns each status
            // other than OKAY into an exception, so a constructed instance always has an open
            // file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.OKAY:
                    break;

                case BtrStatus.FILE_NOT_FOUND:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        ///  Open the associated DAT file.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode">defaults to NORMAL</param>
        /// <param name="cacheTimeout">defaults to -1</param>
        /// <param name="enableTimestamp">defaults to true</param>
        /// <param name="userId">defaults to an empty space</param>
        /// <param name="systemId">defaults to an empty space</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes fixed numeric arguments to the base class's full OpenFile overload and keeps
            // the status so later calls can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 249, 257, 261, -1, 268, 276, 280, -1);
            return _btrStatus;
        }
        
        #endregion


        #region Document Specific Functions

        #region Get Functions

        /// <summary>
        /// Use default Key [0] to make sure we don't try to create one when it already exist.
        /// </summary>
        /// <param name="commonObject">AcOKEnt2 object. Make sure primary key is set.</param>
        /// <param name="keyNumber" >AcOKEnt2 key index.  Defaults to 0.  Keys -1 and -2 are not valid.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException" />
        /// <exception cref="System.IO.IOException" />
        public bool Exists(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            // Exists is a plain alias of Get: a GET_EQUAL lookup on the given key that reports
            // success as a bool and makes the matched record current.
            return this.Get(ref commonObject, keyNumber);
        }
        public bool Get(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            // Any status other than OKAY, including a missing key or an I/O error, comes back as
            // false, so callers cannot tell those cases apart here.
            return (BtrStatus.OKAY == this.GetEqual(ref commonObject, keyNumber));
        }
        public BtrStatus GetEqual(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
        }
        public List<AcOKEnt2> GetList(AcOKEnt2 commonObject, short keyNumber)
        {
            // Only -1 (a full scan) and 0 (matching on AccidentNum and EntityNum) are handled; a
            // value below -1 is rejected here, and a value above 0 reaches the default case in the
            // loop below.
            if (-1 > keyNumber)
                { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<AcOKEnt2> retlist = new List<AcOKEnt2>();
            bool hasMore = true;

            if (-1 == keyNumber)
                { _btrStatus = _datFile.GetFirst(0); }
            else
            {
                if (null == commonObject) { throw new ArgumentNullException("commonObject");}
                // The caller's buffer serves as the search key, so the scan starts at the first
                // record whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // The loop runs until the file reports anything other than OKAY, such as the end of
            // the file, or until the key-0 filter clears hasMore.
            while ((BtrStatus.OKAY == _btrStatus) && hasMore)
            {
                // tempObject is only used to decode the current record for comparison; each list
                // entry is a separate object built by GetRecordData.
                using (AcOKEnt2 tempObject = new AcOKEnt2())
                {
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            retlist.Add(GetRecordData());
                            break;

                        case 0:
                            // The comparison ignores case and surrounding spaces, so a stored "a1
                            // " matches a search value of "A1".
                            if (tempObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                // A blank EntityNum in commonObject matches any entity within the
                                // accident. A non-blank EntityNum that differs stops the scan;
                                // this break only leaves the switch, and the hasMore flag ends the
                                // while loop.
                                if ((tempObject.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.EntityNum.Trim())))
                                {
                                    hasMore = false;
                                    break;
                                }

                                retlist.Add(GetRecordData());
                            }
                            else
                            {
                                // Key-0 order keeps records with the same AccidentNum next to each
                                // other, so the first mismatch ends the scan.
                                hasMore = false;
                            }
                            break;

                        default:
                            // The throw only happens after a successful seek. If GetGreaterOrEqual
                            // fails for such a key, the loop never runs and an empty list is
                            // returned.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The scan moves forward in the same key order used to start it, key 0 for a full
                // scan.
                if (-1 == keyNumber)
                { _btrStatus = _datFile.GetNext(0); }
                else
                { _btrStatus = _datFile.GetNext(keyNumber); }
            }

            return retlist;
        }
        public BtrStatus GetNext(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref AcOKEnt2 commonObject)
        {
            // The bookmark is read from _datFile, so it must have been set on this same file
            // object earlier.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OKAY)
                    { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else
                    { commonObject.tClearRec (); }

                return _btrStatus;
            }

            // With no bookmark set, commonObject is left unchanged, and NO_CURRENCY is returned as
            // though the file had no current record.
            _btrStatus = BtrStatus.NO_CURRENCY;
            return _btrStatus;
        }
        /// <summary>
        /// The Step methods move through records in physical order rather than key order, so their
        /// key argument is always 0.
        /// </summary>
        public BtrStatus StepFirst(ref AcOKEnt2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref AcOKEnt2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref AcOKEnt2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref AcOKEnt2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new object for each record so entries in the returned list do not share the
        /// disposed tempObject.
        /// </summary>
        private AcOKEnt2 GetRecordData()
        {
            AcOKEnt2 tempObject = new AcOKEnt2();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject;
        }
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOKEnt2 commonObject, short keyNumber = 0)
        {
            // Loads the search key or position data into the file's record buffer. The GET_EQUAL,
            // GREATER and LESS operations read the key value from this buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GET_EQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GET_FIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GET_GREATER_OR_EQUAL:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_LAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GET_LESS:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GET_LESS_OR_EQUAL:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GET_NEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GET_PREVIOUS:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.STEP_FIRST:
                   _btrStatus = _datFile.StepFirst();
                   break;

                case BtrOpCode.STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;

                default:
                    break;
            }

            // On failure the object is cleared rather than left with its old contents, so the
            // caller cannot mistake the search key for a found record.
            if (_btrStatus == BtrStatus.OKAY)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else
                { commonObject.tClearRec(); }

            return _btrStatus;
        }
        #endregion

        #region Insert Functions
        public bool Delete(AcOKEnt2 commonObject, short keyNumber = 0)
        {
            // Exists makes the matched record current, and DeleteLast removes that current record.
            // The lookup must come first or a different record could be deleted.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();

                if (BtrStatus.OKAY == _btrStatus)
                    { return true; }

                return false;
            }

            return false;
        }
        public BtrStatus Insert(ref AcOKEnt2 commonObject)
        {
            // Insert writes a new record from the object's buffer, and the object receives the
            // stored buffer back only when the insert succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OKAY)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }
        public bool InsertOrUpdate(AcOKEnt2 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is captured before Exists runs, because Exists then writes the
            // found record, or a cleared record, into commonObject and would lose the new values.
            AcOKEnt2 tmpObject = new AcOKEnt2();
            tmpObject.tRecBuffer = commonObject.tRecBuffer;
            
            if (this.Exists(ref commonObject, keyNumber))
            { return (BtrStatus.OKAY == this.Update(ref tmpObject)); }

            return (BtrStatus.OKAY == Insert(ref tmpObject));
        }
        #endregion

        #region Update Functions
        public BtrStatus SaveAndLockMulti(AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BTR_MULTIPLE_LOCK_OP);
        }
        public BtrStatus SaveAndLockSingle(AcOKEnt2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BTR_SINGLE_LOCK_OP);
        }
        /// <summary>
        /// UpdateRecord rewrites the current record, so a Get or Step call must have positioned the
        /// file first.
        /// </summary>
        public BtrStatus Update(ref AcOKEnt2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.OKAY)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }
        private BtrStatus Save(AcOKEnt2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NOTUSED)
        {
            // Only NOTUSED, a single lock or a multiple lock are accepted.
            if ((BtrOpCode.NOTUSED != lockType) && (BtrOpCode.BTR_SINGLE_LOCK_OP != lockType) && (BtrOpCode.BTR_MULTIPLE_LOCK_OP != lockType))
                { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does no lookup of its own. An OKAY status left by the previous call, for
            // example GetEqual, means the record exists and is updated; any other earlier status
            // leads to an insert.
            if ((_btrStatus == BtrStatus.OKAY))
            { _btrStatus = _datFile.UpdateRecord(); }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // Locking follows only a successful insert. The update branch never takes a lock,
                // and NOTUSED matches no case, so it inserts without locking.
                if (_btrStatus == BtrStatus.OKAY)
                {
                    switch(lockType)
                    {
                        case BtrOpCode.BTR_SINGLE_LOCK_OP:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BTR_MULTIPLE_LOCK_OP:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }

                }
            }
            return _btrStatus;
        }
        #endregion

        #region Lock Functions

        /// <summary>
        /// Lock a record (multi lock) effectively stopping anyone else from editing it.
        /// </summary>
        /// <returns></returns>
        public bool LockMultiRecord(ref AcOKEnt2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so the object holds whatever the lock
            // call left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock refused because another user holds the record is raised as an exception,
            // while other failures only return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.OKAY);
        }

        /// <summary>
        /// Lock a record (single lock) effectively stopping anyone else from editing it.
        /// </summary>
        /// <returns></returns>
        public bool LockSingleRecord(ref AcOKEnt2 commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord but with a single-record lock; lock conflicts also
            // raise RecordLockedException.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.OKAY);
        }
        #endregion
        #endregion

    }
}
