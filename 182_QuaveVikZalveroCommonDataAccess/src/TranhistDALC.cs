using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// TranhistDALC Class
    /// </summary>
    public class TranhistDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the TranhistDALC class.
        /// </summary>
        public TranhistDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TranhistDALC class.
        /// </summary>
        /// <param name="datFileName">Name of the data file.</param>
        /// <param name="userId">User Id.</param>
        /// <param name="enableTimestamp">Enable Timestamp.</param>
        /// <param name="accessMode">Access Mode.</param>
        /// <param name="cacheTimeout">Cache Timeout.</param>
        /// <param name="systemId">System Id.</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public TranhistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile leaves its result in _btrStatus, and only Ok lets construction finish. A
            // missing file becomes FileNotFoundException carrying the file name. Any other status
            // becomes IOException with the status text in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }

                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// Open File
        /// </summary>
        /// <param name="datFileName">Name of the data file.</param>
        /// <param name="accessMode">Access Mode.</param>
        /// <param name="cacheTimeout">Cache Timeout.</param>
        /// <param name="enableTimestamp">Enable Timestamp.</param>
        /// <param name="userId">User Id.</param>
        /// <param name="systemId">System Id.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing -1 arguments are passed unchanged to the base overload, and the
            // status is also kept in _btrStatus for later checks.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>bool.</returns>
        public bool Exists(ref Tranhist commonObject, short keyNumber = 0)
        {
            // This performs a full GetEqual read. It is not a read-only check: commonObject ends
            // up holding the stored record, or is cleared when the key is not found.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>bool.</returns>
        public bool Get(ref Tranhist commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found. Every other status, including errors other than not-found,
            // returns false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Get Equal
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetEqual(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get First
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetFirst(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetGreater(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetGreaterOrEqual(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Last
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLast(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLess(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetLessOrEqual(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="keyNumber">Which index to use in order to start the list. Specifying -1 gets all records and does not use an index.</param>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>List&lt;Tranhist&gt;.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.  Key[ + keyNumber.ToString() + ]</exception>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The using() statements handle proper disposal of our object.")]
        public List<Tranhist> GetList(Tranhist commonObject, short keyNumber)
        {
            // -1 is the lowest allowed value, meaning the whole file. Values above 1 are rejected
            // later, inside the walk.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Tranhist> list = new List<Tranhist>();
            bool match = true;
            // For -1 the file is walked from its first record in key 0 order, and commonObject is
            // not read, so it may be null. For every other key, commonObject is required and
            // supplies the start key and the filter values.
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

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search object's buffer is loaded first so the engine can take the start key
                // from it. Reading begins at the first record whose key is greater than or equal
                // to those key fields.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The walk depends on the index returning records in key order. The first record that
            // fails a comparison ends the list, and records after it are not checked.
            while (_btrStatus == BtrStatus.Ok && match)
            {
                using (Tranhist tranhist = new Tranhist())
                {
                    tranhist.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());

                            break;
                        case 0:
                            {
                                // Key 0 filter. SendYN must match after trimming and upper-casing,
                                // and the first record with a different SendYN ends the list. For
                                // example, a search object with SendYN "y " and a blank Action
                                // lists records from the start position until SendYN stops being
                                // "Y".
                                if (tranhist.SendYN.Trim().ToUpper() != commonObject.SendYN.Trim().ToUpper())
                                {
                                    match = false;
                                }

                                else
                                {
                                    // A blank Action on the search object matches any Action. A
                                    // non-blank Action that differs ends the whole walk; it does
                                    // not just skip this record.
                                    if (tranhist.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Action.Trim()))
                                    {
                                        match = false;
                                        break;
                                    }

                                    list.Add(GetRecordData());
                                }

                                break;
                            }

                        case 1:
                            {
                                // Key 1 filter. Action must match exactly after trimming and
                                // upper-casing, with no blank wildcard. A mismatch ends the list.
                                if (tranhist.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper())
                                {
                                    match = false;
                                }

                                else
                                {
                                    // Casenum and Seq are optional filters. A blank value on the
                                    // search object accepts any stored value. A non-blank value
                                    // that differs ends the walk.
                                    if (tranhist.Casenum.Trim().ToUpper() != commonObject.Casenum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Casenum.Trim()))
                                    {
                                        match = false;
                                        break;
                                    }

                                    if (tranhist.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        match = false;
                                        break;
                                    }

                                    list.Add(GetRecordData());
                                }

                                break;
                            }

                        default:
                            // This throws only once a record has been read. If no record is at or
                            // after the start key, any keyNumber above 1 returns an empty list
                            // without an exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                } // Dispose objects before losing scope

                // The next read must use the same key that positioned the walk. Mixing keys would
                // step through a different ordering.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }

                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        /// Get Next
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetNext(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get Previous
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GetPrevious(ref Tranhist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Go To Book Mark
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus GoToBookMark(ref Tranhist commonObject)
        {
            // With no bookmark set, the object is left untouched and NotLocked is returned.
            // Callers cannot tell that case from a real lock status by the code alone.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark's own key number is used, so the position restored matches the key
                // that was current when the bookmark was taken.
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

            _btrStatus = BtrStatus.NotLocked;
            return _btrStatus;
        }

        /// <summary>
        /// Step First
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepFirst(ref Tranhist commonObject)
        {
            // Step operations move in physical order and take no key, so 0 is passed only to fill
            // the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Step Last
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepLast(ref Tranhist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Step Next
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepNext(ref Tranhist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepForward, ref commonObject, 0);
        }

        /// <summary>
        /// Step Previous
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus StepPrevious(ref Tranhist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetStepBack, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>Tranhist.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The record is returned to the caller, who owns it.")]
        private Tranhist GetRecordData()
        {
            Tranhist tranhist = new Tranhist();
            tranhist.tRecBuffer = _datFile.Record.ValueRaw;
            return tranhist;
        }

        /// <summary>
        /// Builds and excutes a Btrieve Get command and returns the resulting status
        /// </summary>
        /// <param name="operation">The operation to be perfomed against the Btrieve data store.</param>
        /// <param name="commonObject">The common object to be passed into the database</param>
        /// <param name="keyNumber">The index number to be used on the get operation</param>
        /// <returns>A value from the BtrStatus enumeration representing the result of the get operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Tranhist commonObject, short keyNumber = 0)
        {
            // Key-based operations read their key values from the record buffer, so the object's
            // buffer is loaded before the call. Step operations ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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
                case BtrOpCode.GetStepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.GetStepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.GetStepForward:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.GetStepBack:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // On success the object receives the record as the file returned it. On any failure
            // the object is cleared, so the search values the caller passed in are lost.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #region Writing

        /// <summary>
        /// Deletes
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Get Operation.</param>
        /// <returns>bool.</returns>
        public bool Delete(Tranhist commonObject, short keyNumber = 0)
        {
            // The lookup must run first so that DeleteLast has a current record. If no record
            // matches the key, nothing is deleted and false is returned. Either way,
            // commonObject's buffer is overwritten or cleared by the lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Insert(ref Tranhist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the object takes the record as the file holds it after the insert. On
                // failure the object keeps the values the caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or update.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Insert or Update.</param>
        /// <returns>bool.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "We are returning an object and it is out of the scope of this class to handle disposal.")]
        public bool InsertOrUpdate(Tranhist commonObject, short keyNumber = 0)
        {
            Tranhist tempTranhist = new Tranhist();
            // The copy is taken before the lookup because Exists overwrites commonObject's buffer
            // with the stored record, or clears it when nothing matches. The copy keeps the
            // caller's values, and those values are what gets written.
            tempTranhist.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Both branches return true only for an Ok status. The caller's commonObject is
                // left holding whatever the lookup read, not the saved record.
                return (Update(ref tempTranhist) == BtrStatus.Ok);
            }

            return (Insert(ref tempTranhist) == BtrStatus.Ok);
        }

        /// <summary>
        /// Save and locks the data file for multiuser.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to use for locking.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus SaveAndLockMulti(Tranhist commonObject, short keyNumber = 0)
        {
            // The multi-user lock is applied only when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.MultiUserLock);
        }

        /// <summary>
        /// Save and locks the data file for single user.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to use for locking.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus SaveAndLockSingle(Tranhist commonObject, short keyNumber = 0)
        {
            // The single-user lock is applied only when Save inserts a new record.
            return Save(commonObject, keyNumber, BtrOpCode.SingleUserLock);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Update(ref Tranhist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                // On success the object takes the record as the file holds it after the update. On
                // failure it keeps the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves and/or locks a Tranhist record. If the record doesn't exist, a new record is added.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for Save Operation.</param>
        /// <param name="lockType">Lock Type.</param>
        /// <returns>BtrStatus.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(Tranhist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only three lock types are accepted: BtrOpCode.None for no lock, SingleUserLock and
            // MultiUserLock. Any other value throws before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleUserLock && lockType != BtrOpCode.MultiUserLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is requested only after a successful insert. The update branch
                    // requests none, and a (-1) lock type falls through both cases.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleUserLock:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.MultiUserLock:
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
        /// Locks another record besides the one in use and places an update lock for multi-users.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for locking.</param>
        /// <returns>bool.</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockMultiRecord(ref Tranhist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the object reflects what the file
            // returned even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file already held elsewhere is reported by throwing
            // RecordLockedException instead of returning false. False is returned only for other
            // non-Ok statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks another record besides the one in use and places an update lock for single users.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number to be used for locking.</param>
        /// <returns>bool.</returns>
        /// <exception cref="RecordLockedException"></exception>
        public bool LockSingleRecord(ref Tranhist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As with the multi-user lock, a locked record throws, and other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion Writing
    }
}
