/*
 * Reads and writes DetGroup records in a keyed DAT file through the inherited _datFile and
 * _btrStatus members. Every operation copies the object's tRecBuffer into _datFile.Record.ValueRaw
 * first, so the key values for a lookup come from the object, and copies the record back only on
 * success. _btrStatus holds the status of the most recent call, and Save reads it to choose
 * between update and insert, so Save must directly follow a lookup. Delete, InsertOrUpdate and
 * Save rely on a prior lookup to position the file on the target record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Opening happens in the parameterised constructor or through OpenFile; the parameterless
    /// constructor leaves the file closed.
    /// </summary>
    public class DetGroupDALC : _BaseDALC
    {
        #region PublicMethods

        #region Constructors

        public DetGroupDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file right away so a constructed instance is usable or the constructor throws;
        /// userId comes second here but fourth in OpenFile.
        /// </summary>
        public DetGroupDALC(string datFileName
            , string userId = " "
            , bool enableTimestamp = true
            , BtrFileMode accessMode = BtrFileMode.Normal
            , int cacheTimeout = -1
            , string systemId = " "
            )
            : base()
        {
            // Arguments are reordered to match OpenFile's parameter order, so default values still
            // line up with the intended parameters.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    // Only a missing file gets its own exception type; any other non-success
                    // status becomes an IOException that carries the status text.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        /// <summary>
        /// Hides the base OpenFile with a fixed set of eight key locations, so callers never pass
        /// them and all opens of this file use the same layout.
        /// </summary>
        public new BtrStatus OpenFile(string datFileName
            , BtrFileMode accessMode = BtrFileMode.Normal
            , int cacheTimeout = -1
            , bool enableTimestamp = true
            , string userId = " "
            , string systemId = " "
            )
        {
            // These are the key/segment placeholders for the index name/path locations (-1 is none):
            const int KEY00 = -1;
            const int KEY01 = -1;
            const int KEY02 = -1;
            const int KEY03 = -1;
            // Only keys 4, 5 and 6 pass a location; the other five pass none.
            const int KEY04 = 7;
            const int KEY05 = 15;
            const int KEY06 = 19;
            const int KEY07 = -1;
            
            _btrStatus = base.OpenFile(
                datFileName
                , accessMode
                , cacheTimeout
                , enableTimestamp
                , userId
                , systemId
                , KEY00
                , KEY01
                , KEY02
                , KEY03
                , KEY04
                , KEY05
                , KEY06
                , KEY07
            );
            // The status is stored as well as returned, so a later Save sees the open result until
            // another call replaces it.
            return _btrStatus;
        }

        #region BtrieveAPIMethods

        #region GetMethods

        /// <summary>
        /// Same as Get; on success the object's buffer is replaced with the stored record, on
        /// failure it is cleared, and the file is left positioned for Delete or Update.
        /// </summary>
        public bool Exists(ref DetGroup commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref DetGroup commonObject, short keyNumber = 0)
        {
            // Any non-success status, not only a missing key, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With -1, returns every record in key 0 order from the first; with 0 or 1, starts at the
        /// first record at or after the object's key value and collects records while they keep
        /// matching. The list ends at the first record that does not match.
        /// </summary>
        public List<DetGroup> GetList(DetGroup commonObject, short keyNumber)
        {
            // A value above 1 is only rejected inside the loop, so if the starting lookup fails
            // the method returns an empty list instead of throwing.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<DetGroup> commonObjects = new List<DetGroup>();

            bool blnValid = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The object is required only in keyed mode, because -1 never reads it.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // The search key comes from the object's buffer, for example its GroupID for key
                // 0.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && blnValid)
            {
                // This temporary record is used only for comparison and is disposed each pass; the
                // list receives separate copies from GetRecordData.
                using (DetGroup record = new DetGroup())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // ALL
                            {
                                commonObjects.Add(GetRecordData());
                                break;
                            }

                        case 0:
                            // Comparison ignores case and surrounding spaces, so " abc" matches
                            // "ABC".
                            if (record.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper())
                            {
                                commonObjects.Add(GetRecordData());
                            }
                            else
                            {
                                // Matching records sit next to each other in key order, so the
                                // first mismatch ends the scan.
                                blnValid = false;
                            }
                            break;

                        case 1:
                            if (record.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Accepts when the times match or when the caller's time is blank.
                                // With a blank time, every record on that date is taken; with
                                // "10:00" against a record at "10:05", the scan stops.
                                if (
                                    !
                                    (
                                        record.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                        && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())
                                    )
                                )
                                {
                                    commonObjects.Add(GetRecordData());
                                }
                                else
                                {
                                    blnValid = false;
                                }
                            }
                            else
                            {
                                blnValid = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Continues on the same key the scan started on; -1 walks key 0.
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

        public BtrStatus GetNext(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref DetGroup commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the bookmark held by _datFile using the key it was taken on; with no bookmark
        /// it returns InvalidPositioning and leaves the object untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref DetGroup commonObject)
        {
            if(_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical order and use no key, so the helper's default key
        /// number is ignored.
        /// </summary>
        public BtrStatus StepFirst(ref DetGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref DetGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref DetGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref DetGroup commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion GetMethods

        #endregion BtrieveAPIMethods


        #region DALMethods

        #region Delete


        /// <summary>
        /// Exists positions the file on the matching record, and DeleteLast then removes it; a
        /// lookup miss or a failed delete both give false. The lookup also overwrites or clears the
        /// caller's object buffer.
        /// </summary>
        public bool Delete(DetGroup commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Delete

        #region Insert

        /// <summary>
        /// On failure the object keeps its buffer, unlike the get methods, which clear it.
        /// </summary>
        public BtrStatus Insert(ref DetGroup commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Insert

        #region InsertOrUpdate

        /// <summary>
        /// The caller's values are copied into localObject before Exists, because Exists overwrites
        /// commonObject's buffer with the stored record or clears it. Writing localObject keeps the
        /// caller's values, and the lookup leaves the file on the record to update. Afterwards the
        /// caller's object holds the old stored record or an empty one, not the written values.
        /// </summary>
        public bool InsertOrUpdate(DetGroup commonObject, short keyNumber = 0)
        {
            DetGroup localObject = new DetGroup();
            localObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref localObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref localObject) == BtrStatus.Success;
            }
        }

        #endregion InsertOrUpdate

        #region Save

        public BtrStatus SaveAndLockMulti(DetGroup commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrMultiLock);
        }

        public BtrStatus SaveAndLockSingle(DetGroup commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrSingleLock);
        }

        #endregion Save

        #region Update

        public BtrStatus Update(ref DetGroup commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Decides between update and insert only from _btrStatus, so the caller must run a lookup
        /// on the same record right before this call, for example GetEqual. Success means the file
        /// is on that record and it is updated; any other status causes an insert.
        /// </summary>
        private BtrStatus Save(DetGroup commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // None means save without locking; any other opcode is rejected before anything is
            // written.
            if (!(lockType == BtrOpCode.None || lockType == BtrOpCode.BtrSingleLock || lockType == BtrOpCode.BtrMultiLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Success) //Do Update
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else //Do Insert
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock runs only after a successful insert, and its status replaces the
                    // insert status in the return value. A RecordLockedException thrown here does
                    // not undo the insert. With None, no case matches and no lock is taken.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BtrMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }

                }
            }

            return _btrStatus;
        }

        #endregion Update

        #region Locking

        /// <summary>
        /// The buffer is copied back whatever the status, so the object reflects the record buffer
        /// even after a failed lock. A record held elsewhere raises RecordLockedException instead
        /// of returning false.
        /// </summary>
        public bool LockMultiRecord(ref DetGroup commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Single-record form of the lock above, with the same buffer copy-back and exception
        /// rules.
        /// </summary>
        public bool LockSingleRecord(ref DetGroup commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion Locking

        #endregion DALMethods

        #endregion PublicMethods

        #region SubroutineMethods

        #region CreateObject

        /// <summary>
        /// Builds a separate object from the current record so each list entry has its own buffer.
        /// </summary>
        private DetGroup GetRecordData()
        {
            DetGroup record = new DetGroup();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        #endregion CreateObject

        #region ExecuteBtrieveGetOperation

        /// <summary>
        /// Loading the buffer first supplies the key value for the Equal, Greater and Less
        /// searches. An opcode outside these cases makes no call, so the result is whatever
        /// _btrStatus already held.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DetGroup commonObject, short keyNumber = 0)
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

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Clearing on failure keeps stale data from an earlier record out of the caller's
                // object.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion ExecuteBtrieveGetOperation

        #endregion SubroutineMethods
    }
}
