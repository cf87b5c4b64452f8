/*
 * Wraps one Btrieve-style DAT file of MsgCntct records, moving each record between the object's
 * tRecBuffer and the file's shared Record buffer. Most readers go through
 * ExecuteBtrieveGetOperation. It loads the object's buffer as the search key, runs one positioned
 * read, then copies the found record back or clears the object. Every operation stores its result
 * in the inherited _btrStatus, and Save reads that field to choose between update and insert, so
 * the order of calls on one instance matters. GetList collects many records into new objects,
 * while the write and lock methods push a buffer in and copy the result back out.
 */
using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class MsgCntctDALC : _BaseDALC
    {
        /// <summary>
        /// KeyNumNegativeOne tells GetList to read every record with no key filter;
        /// PrimaryKeyNumZero is the only key by which GetList can match records.
        /// </summary>
        private static class ConstantManager { internal const short KeyNumNegativeOne = -1, PrimaryKeyNumZero = 0; }
        #region Constructors

        public MsgCntctDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file during construction, so a successfully constructed instance already has
        /// its file open; the defaults match OpenFile, with a blank user and system id.
        /// </summary>
        public MsgCntctDALC(string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = default(BtrFileMode),
            int cacheTimeout = -1,
            string systemId = " ")
            : base()
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file raises FileNotFoundException carrying the path; any other non-success
            // status becomes an IOException whose message includes that status.
            if (_btrStatus != BtrStatus.NoError)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            } // if
        } // constructor

        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = default(BtrFileMode),
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The trailing numeric arguments are the same for every file opened through this
            // class; the result is also kept in _btrStatus.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 90, 98, 80, -1, 112, 120, 102, -1);

            return _btrStatus;
        }

        #endregion // Constructors

        #region Btrieve Ops - Get

        #region Existence

        /// <summary>
        /// Same lookup as Get: a GetEqual on the given key, true only for NoError. As a side effect
        /// the object is overwritten with the found record, or cleared when nothing matches.
        /// </summary>
        public bool Exists(ref MsgCntct commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref MsgCntct commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        #endregion // Existence

        #region Getters

        /// <summary>
        /// Each positioned getter is a thin wrapper over ExecuteBtrieveGetOperation, returning the
        /// status it also leaves in _btrStatus.
        /// </summary>
        public BtrStatus GetEqual(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetFirst(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetGreater(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetGreaterOrEqual(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetLast(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetLess(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetLessOrEqual(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Returns records as new objects instead of filling one. Key -1 walks the whole file from
        /// an unkeyed GetFirst to the end. Key 0 seeks the first record at or after commonObject's
        /// key and keeps only the following run whose ContactID matches. A key below -1 throws
        /// ArgumentOutOfRangeException; any other key throws ArgumentException once a record is
        /// found, and gives an empty list if the seek finds nothing. commonObject itself is not
        /// changed.
        /// </summary>
        public List<MsgCntct> GetList(MsgCntct commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var list = new List<MsgCntct>();
            var continueTraverseRecordsAfterKeyNumZero = true;

            if (keyNumber == ConstantManager.KeyNumNegativeOne)
                _btrStatus = _datFile.GetFirst();
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The caller's buffer serves as the search key for the seek.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            } // else

            while (_btrStatus == BtrStatus.NoError && continueTraverseRecordsAfterKeyNumZero)
            {
                // The temporary object only exposes ContactID for the match test and is disposed
                // each pass; the object added to the list is a separate one built by
                // GetRecordData.
                using (var tempCommonObject = new MsgCntct())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber != ConstantManager.KeyNumNegativeOne)
                    {
                        switch (keyNumber)
                        {
                            case ConstantManager.PrimaryKeyNumZero:
                                // Both sides are trimmed and upper-cased, so a stored ' ab '
                                // matches a requested 'AB'. The first mismatch ends the loop, so
                                // only the run of matches directly after the seek point is
                                // returned.
                                if (tempCommonObject.ContactID.Trim().ToUpper() == commonObject.ContactID.Trim().ToUpper())
                                {
                                    var tempMsgCmnt = GetRecordData();
                                    list.Add(tempMsgCmnt);
                                }
                                else
                                    continueTraverseRecordsAfterKeyNumZero = false;
                                break;
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        } // switch
                    }
                    else
                    {
                        var msgCmnt = GetRecordData();
                        list.Add(msgCmnt);
                    } // else
                } // using - tempCommonObject

                // Reading continues in the same mode used to start: unkeyed for -1, on the given
                // key otherwise.
                if (keyNumber == ConstantManager.KeyNumNegativeOne)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            } // while

            return list;
        }

        public BtrStatus GetNext(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            return _btrStatus;
        }

        public BtrStatus GetPrevious(ref MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Reads the record at the saved bookmark using the saved bookmark key. A successful read
        /// fills the object and a failed read clears it. With no bookmark set, the object is left
        /// alone and BookmarkNotSet is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref MsgCntct commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
            } // if
            else
            {
                _btrStatus = BtrStatus.BookmarkNotSet;
            } // else

            return _btrStatus;
        }

        #endregion // Getters

        #region Stepping

        /// <summary>
        /// Step reads take no key and pass 0. They still load the object's buffer first, then copy
        /// the result back or clear the object afterwards.
        /// </summary>
        public BtrStatus StepFirst(ref MsgCntct commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);

            return _btrStatus;
        }

        public BtrStatus StepLast(ref MsgCntct commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);

            return _btrStatus;
        }

        public BtrStatus StepNext(ref MsgCntct commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);

            return _btrStatus;
        }

        public BtrStatus StepPrevious(ref MsgCntct commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);

            return _btrStatus;
        }

        #endregion // Stepping

        #region Utility

        /// <summary>
        /// Snapshots the current file record into a fresh, undisposed object owned by the list that
        /// receives it.
        /// </summary>
        private MsgCntct GetRecordData()
        {
            var tempRecordData = new MsgCntct();
            tempRecordData.tRecBuffer = _datFile.Record.ValueRaw;

            return tempRecordData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgCntct commonObject, short keyNumber = 0)
        {
            // Loading the object's buffer first lets keyed reads such as GetEqual or
            // GetGreaterOrEqual use its key fields as the search value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            #region Get data

            // Only the get and step codes listed here perform a read; keyNumber is used only by
            // the keyed Get cases.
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
            } // switch

            #endregion // Get Data

            #region Update common data - successful

            // On failure the object is cleared, so after a failed read it no longer holds the
            // search key that was loaded into it.
            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            #endregion // Update common data - successful

            return _btrStatus;
        }

        #endregion // Utility

        #endregion // Btrieve Ops - Get

        #region Btrieve Ops - Not Get

        /// <summary>
        /// DeleteLast runs only after a successful keyed lookup on commonObject; a missing record
        /// and a failed delete both give false. Because Exists reads into it, the caller's object
        /// ends up holding the matched record, or cleared.
        /// </summary>
        public bool Delete(MsgCntct commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            } // if
            else
                return false;
        }

        /// <summary>
        /// The object is refreshed from the file buffer only on success; on failure it keeps the
        /// values that were sent.
        /// </summary>
        public BtrStatus Insert(ref MsgCntct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } // if

            return _btrStatus;
        }

        public bool InsertOrUpdate(MsgCntct commonObject, short keyNumber = 0)
        {
            // Exists overwrites or clears commonObject, so the caller's values are first copied
            // into a separate object, and that copy is what gets updated or inserted.
            var tempMsgCmnt = new MsgCntct();
            tempMsgCmnt.tRecBuffer = commonObject.tRecBuffer;
            
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref tempMsgCmnt) == BtrStatus.NoError);
            else
                return (Insert(ref tempMsgCmnt) == BtrStatus.NoError);
        }

        public BtrStatus SaveAndLockMulti(MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = Save(commonObject, keyNumber, BtrOpCode.LockedMulti);

            return _btrStatus;
        }

        public BtrStatus SaveAndLockSingle(MsgCntct commonObject, short keyNumber = 0)
        {
            _btrStatus = Save(commonObject, keyNumber, BtrOpCode.LockedSingle);

            return _btrStatus;
        }

        /// <summary>
        /// Writes the object's buffer over the file's current record; the object is refreshed from
        /// the file buffer only when the update succeeds.
        /// </summary>
        public BtrStatus Update(ref MsgCntct commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update when _btrStatus, left by whichever operation last ran on this instance,
        /// is NoError, and insert otherwise. keyNumber is used only for locking. A lock is taken
        /// only after a successful insert, and the lock's status then replaces the insert's status
        /// in the return value. A lock on a record or file in use throws RecordLockedException
        /// instead.
        /// </summary>
        private BtrStatus Save(MsgCntct commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockedSingle and LockedMulti are accepted; None saves without locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockedSingle && lockType != BtrOpCode.LockedMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockedSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockedMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    } // switch
                } // if
            } // else
            return _btrStatus;
        }

        #region Locking

        /// <summary>
        /// The object receives the file buffer back whatever the status. When RecordWasLocked
        /// reports the record or file in use, RecordLockedException is thrown; any other failure
        /// returns false.
        /// </summary>
        public bool LockMultiRecord(ref MsgCntct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but requests a single-record lock on the given key.
        /// </summary>
        public bool LockSingleRecord(ref MsgCntct commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion // Locking

        #endregion // Btrieve Ops - Not Get
    } // MsgCntctDALC
} // QuaveVik.Zalvero.Common.DataAccess
