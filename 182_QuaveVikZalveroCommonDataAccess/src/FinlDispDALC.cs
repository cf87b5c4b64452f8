#region System Namespaces

using System;
using System.Collections.Generic;
using System.IO;

#endregion

#region QuaveVik Namespaces

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Record access for FinlDisp over one open DAT file. Most calls store their result in
    /// _btrStatus, and Save decides what to do from it, so the order of calls on one instance
    /// matters.
    /// </summary>
    public class FinlDispDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// No file is opened here, so OpenFile must be called before any read or write.
        /// </summary>
        public FinlDispDALC()
        {
            // Intentionally left blank
        }

        public FinlDispDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing DAT file raises FileNotFoundException. Any other non-Ok status raises
            // IOException with the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region "Btrieve Methods"
        /// <summary>
        /// Opens the Btrieve file specified for database access.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept as well as returned, so the constructor can check _btrStatus
            // straight after this call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 51, 59, 63, -1, 70, 78, 82, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Gets the specified object from the Database.
        /// </summary>
        /// <param name="commonObject">The object to get</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>True if record is found. False if not.</returns>
        public bool Exists(ref FinlDisp commonObject, short keyNumber = 0)
        {
            // Same as Get. A miss clears the passed object, so keep its values elsewhere if they
            // are still needed.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified object from the Database.
        /// </summary>
        /// <param name="commonObject">The object to get</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>True if record is found. False if not.</returns>
        public bool Get(ref FinlDisp commonObject, short keyNumber = 0)
        {
            // Any status other than Ok, not only a missing record, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the specified object from the Database.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus code for the operation.</returns>
        public BtrStatus GetEqual(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first valid physical record.
        /// </summary>
        /// <param name="commonObject">The common object reference.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus value representing the result of the operation.</returns>
        public BtrStatus GetFirst(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a valid record greater than the one specified.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus code for the operation.</returns>
        public BtrStatus GetGreater(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified object from the Database.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus code for the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last valid record.
        /// </summary>
        /// <param name="commonObject">The common object reference.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus value representing the result of the operation.</returns>
        public BtrStatus GetLast(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record less than the one specified.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus code for the operation.</returns>
        public BtrStatus GetLess(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a valid record less than or equal to the one specified.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus code for the operation.</returns>
        public BtrStatus GetLessOrEqual(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of FinlDisp objects filtered by the keyNumber parameter.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>List of FinlDisp objects</returns>
        /// <exception cref="ArgumentNullException">The commonObject parameter is null (Nothing in Visual Basic)</exception>
        /// <exception cref="ArgumentException">Invalid keyNumber parameter specified.</exception>
        public List<FinlDisp> GetList(FinlDisp commonObject, short keyNumber)
        {
            // A key number of -1 lists every record in key 0 order; any other negative is rejected
            // here. Values above 1 are only rejected by the default case once a record has been
            // read, so if the first positioning call finds nothing an empty list comes back
            // instead of an exception.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<FinlDisp> returnValue = new List<FinlDisp>();

            bool applyFilter = true;

            if (keyNumber == -1)
            {
                // With -1 the filter object is never read and may be null; the walk starts at the
                // first record in key 0 order.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The filter object's buffer supplies the key value, so the scan starts at the
                // first record whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan keeps going only while each record matches. A mismatch ends the whole list
            // rather than skipping that record, so the result is the unbroken run of matching
            // records starting at the first position found.
            while (_btrStatus == BtrStatus.Ok && applyFilter)
            {
                // No need to have multiple records hanging out once this object is out of scope
                using (FinlDisp temp = new FinlDisp())
                {
                    // The current record is loaded into a scratch object only so its fields can be
                    // compared with the filter.
                    temp.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnValue.Add(GetRecordData());
                            break;

                        case 0:
                            if (temp.FinalType.Trim().ToUpper() == commonObject.FinalType.Trim().ToUpper())
                            {

                                // Comparisons ignore case and surrounding blanks. A blank Service
                                // in the filter matches any Service; a non-blank one that differs
                                // stops the scan. The break leaves only the switch, and the loop
                                // ends on the next check of applyFilter.
                                if (temp.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Service.Trim()))
                                {
                                    applyFilter = false;
                                    break;
                                }


                                if (temp.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    applyFilter = false;
                                    break;
                                }

                                returnValue.Add(GetRecordData());



                            }
                            else
                            {
                                // The first record whose FinalType differs ends the scan.
                                applyFilter = false;
                            }

                            break;
                        case 1:
                            // Key 1 requires an exact ModifiedDate match, ignoring case and
                            // blanks. ModifiedTime is checked only when the filter's ModifiedTime
                            // is not blank.
                            if (temp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {


                                if (temp.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    applyFilter = false;
                                    break;
                                }

                                returnValue.Add(GetRecordData());

                            }
                            else
                            {
                                applyFilter = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Each step follows the same key the scan was positioned on, with key 0 used for
                // the -1 case.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets a record greater than the one specified.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus code for the operation.</returns>
        public BtrStatus GetNext(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record less than the one specified.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref FinlDisp commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record referenced by the bookmark. 
        /// The record must have previously been set using <see cref="_BaseDALC.SetBookMark">SetBookMark</see>,
        /// <see cref="_BaseDALC.SaveAndLockSingle">SaveAndLockSingle</see>, or <see cref="_BaseDALC.SaveAndLockMulti">SaveAndLockMulti</see>.
        /// </summary>
        /// <param name="commonObject">A bookmarked object exists in the Zalvero.Common.Objects.FinlDisp object.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref FinlDisp commonObject)
        {
            // Without a bookmark, no file call is made and commonObject is left untouched, not
            // cleared. Only a failed GetDirect clears it.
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
            _btrStatus = BtrStatus.NoCurrencyEstablished;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first valid physical record.
        /// </summary>
        /// <param name="commonObject">The common object reference.</param>
        /// <returns>BtrStatus value representing the result of the operation.</returns>
        public BtrStatus StepFirst(ref FinlDisp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last valid physical record.
        /// </summary>
        /// <param name="commonObject">The common object reference.</param>
        /// <returns>BtrStatus value representing the result of the operation.</returns>
        public BtrStatus StepLast(ref FinlDisp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next valid physical record.
        /// </summary>
        /// <param name="commonObject">The common object reference.</param>
        /// <returns>BtrStatus value representing the result of the operation.</returns>
        /// <remarks>This is a new function. It is intended to have a performance advantage over GetNext, 
        /// The caller needs to carefully make sure that the data file is positioned properly. The record 
        /// following the current position is returned. If the current record pointer has not already 
        /// been established this function will return Record Not Found.</remarks>
        public BtrStatus StepNext(ref FinlDisp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        /// <summary>
        /// Gets the previous valid physical record.
        /// </summary>
        /// <param name="commonObject">The common object reference.</param>
        /// <returns>BtrStatus value representing the result of the operation.</returns>
        public BtrStatus StepPrevious(ref FinlDisp commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Converts all data in the Record Buffer and puts it into a new FinlDisp object.
        /// </summary>
        /// <returns>FinlDisp object with populated data.</returns>
        private FinlDisp GetRecordData()
        {
            FinlDisp commonObject = new FinlDisp();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes the specified operation on the DAT file.
        /// </summary>
        /// <param name="operation">The operation code to execute</param>
        /// <param name="commonObject">The object representing a record in the database file.</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>BtrStatus.Ok if successful; otherwise, the data provided in the commonObject is reset/cleared</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FinlDisp commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the key-based gets take their search
            // value from the record buffer. The Step operations ignore keyNumber.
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

            // On success the object receives the record that was read. On any other status it is
            // cleared, so callers never see data from an earlier read.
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

        #region "Client Read Methods"

        /// <summary>
        /// Deletes the specified object in the database.
        /// </summary>
        /// <param name="commonObject">FinlDisp object to delete</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>True if successful. Otherwise, false.</returns>
        public bool Delete(FinlDisp commonObject, short keyNumber = 0)
        {
            // Exists both finds the record and makes it the current position. DeleteLast then
            // removes that current record, so the lookup must come first. The caller's object is
            // also refreshed from the file, or cleared when nothing matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                return _btrStatus == BtrStatus.Ok;
            }

            return false;
        }

        /// <summary>
        /// Inserts the given object in the database.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <returns>The result of the operation as a BtrStatus value.</returns>
        public BtrStatus Insert(ref FinlDisp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is taken back only on success, so a failed insert leaves the object as
            // the caller gave it.
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified object in the database with its locked data.
        /// </summary>
        /// <param name="commonObject">FinlDisp object to insert/update</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>True if successful. Otherwise, false.</returns>
        public bool InsertOrUpdate(FinlDisp commonObject, short keyNumber = 0)
        {
            // Client Read version of FinlDisp
            FinlDisp clientReadObject = new FinlDisp { tRecBuffer = commonObject.tRecBuffer };

            // Exists method is used to refresh the object
            return Exists(ref commonObject, keyNumber)
                ? Update(ref clientReadObject) == BtrStatus.Ok
                : Insert(ref clientReadObject) == BtrStatus.Ok;
        }

        /// <summary>
        /// Saves the record for which the bookmark is set with an exclusive lock that stops other users from changing it. 
        /// The record must previously have been set using <see cref="_BaseDALC.SetBookMark">SetBookMark</see>,
        /// <see cref="_BaseDALC.SaveAndLockSingle">SaveAndLockSingle</see>, or <see cref="_BaseDALC.SaveAndLockMulti">SaveAndLockMulti</see>, or <see cref="_BaseDALC.LockSingleRecord">LockSingleRecord</see>.
        /// If the lock succeeds the record pointed to by the bookmark will be returned in the Zalvero.Common.Objects.FinlDisp object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(FinlDisp commonObject, short keyNumber = 0)
        {
            // The lock type is only applied when Save ends up inserting a new record.
            return Save(commonObject, keyNumber, BtrOpCode.GetKeyMultipleWait);
        }

        /// <summary>
        /// Saves the data then Tries to find the record again and, if it succeeds, lock it for update and release the lock on the previous record (if applicable).
        /// To save a new record use BtrLockType.None as the lockType parameter.
        /// </summary>
        /// <param name="commonObject">The object to save</param>
        /// <param name="keyNumber">Optional: defaults to Key 0</param>
        /// <returns>Instance of BtrStatus as the result of this method call.</returns>
        public BtrStatus SaveAndLockSingle(FinlDisp commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetKeySingleWait);
        }

        /// <summary>
        /// Updates the given object in the database with its locked data.
        /// </summary>
        /// <param name="commonObject">The object to get, containing its key value to use as a filter on the physical database record.</param>
        /// <returns>The result of the operation as a BtrStatus value.</returns>
        public BtrStatus Update(ref FinlDisp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record at the current file position, so a get on this
            // record must come before it. On failure the object keeps its own values.
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(FinlDisp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            //need to validate the provided lockType parameter value against what the method supports.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetKeySingleWait && lockType != BtrOpCode.GetKeyMultipleWait)
            {
                // BtrOpCode.None means save without locking. Only the single and multiple wait
                // lock types are accepted.
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether to update or insert is decided by the status left by the previous operation
            // on this instance. Ok means the last call positioned on a record, so that record is
            // updated; any other status inserts. A successful get of the same key must therefore
            // come right before Save for an existing record.
            if (_btrStatus == BtrStatus.Ok)
            {
                //no need to set the keyNumber as it is currently not in use by the method being called:
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is only taken after a fresh insert. The lock call overwrites
                    // _btrStatus, so Save then returns the lock's status rather than the insert's.
                    // It can also throw RecordLockedException after the record has already been
                    // inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.GetKeySingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetKeyMultipleWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Tries to get a record by key, and to lock it for update. The lock ends as soon as a physical data record operation, 
        /// such as insert, update, or delete, is performed on the same data set.
        /// </summary>
        /// <param name="commonObject">The object containing the filter data to use</param>
        /// <param name="keyNumber">the index to the table</param>
        /// <returns>A bool. If the record is locked it returns True. If not locked it is false or an exception is thrown by the implementing class.</returns>
        public bool LockMultiRecord(ref FinlDisp commonObject, short keyNumber)
        {
            // The object's buffer supplies the key used to find the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is taken back whatever the status, so after a failed lock the object
            // holds whatever the file layer left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else raises RecordLockedException instead of returning
            // false. False is only returned for other failure statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Tries to get a record by key, and to lock it for update. If another lock is currently being held on the same record, this method will wait until it clears.
        /// </summary>
        /// <param name="commonObject">The object containing the filter data to use</param>
        /// <param name="keyNumber">the index to the table</param>
        /// <returns>Returns True if the record is locked. Returns False if not locked</returns>
        public bool LockSingleRecord(ref FinlDisp commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A single-record lock waits while another lock is held.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }


        #endregion
    }
}
