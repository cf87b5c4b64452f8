using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer Class for IbrRwCtl data.
    /// </summary>
    public class IbrRwCtlDALC : _BaseDALC
    {
        private static class _Constants { internal const short BTR_KEY_NUMBER_ALL = -1, BTR_KEY_NUMBER_0 = 0, BTR_KEY_NUMBER_1 = 1, BTR_KEY_NUMBER_2 = 2, BTR_KEY_NUMBER_3 = 3; }
        /// <summary>
        /// Initializes a new instance of the <see cref="IbrRwCtlDALC"/> class.
        /// </summary>
        public IbrRwCtlDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IbrRwCtlDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        public IbrRwCtlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ExclusiveKey, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The constructor depends on OpenFile storing its status in _btrStatus. A missing file
            // becomes FileNotFoundException, and every other non-OK status becomes an IOException
            // naming the status. The parameterless constructor opens no file.
            switch (this._btrStatus)
            {
                case BtrStatus.OK:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", this._btrStatus.ToString(), "'"));
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ExclusiveKey, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // This overload passes the same trailing numeric arguments on every open; the result
            // is kept in _btrStatus as well as returned.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 129, 137, -1, -1, -1, -1, -1, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Indicates whether the requested record exists.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool Exists(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            // This is not a read-only check: it runs a GetEqual, moving the file position and
            // replacing or clearing commonObject's buffer.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to fetch the requested record - GetEqual is used during the lookup.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool Get(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            // Every non-OK status, not only a missing record, becomes false; read _btrStatus to
            // tell a miss from another failure.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.OK ? true : false);
        }

        /// <summary>
        /// Attempts to fetch the requested record - GetEqual is used during the lookup.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetEqual(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches the first record in the specified index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetFirst(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first record with a key value that is greater than the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetGreater(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first record with a key value that equals or is greater than the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetGreaterOrEqual(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches the last record in the specified index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetLast(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first record with a key value that is less than the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetLess(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the first record with a key value that equals or is less than the specified criteria.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetLessOrEqual(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of records with key values that match the specified key value.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public List<IbrRwCtl> GetList(IbrRwCtl commonObject, short keyNumber)
        {
            // Values below -1 are rejected at once. Any other unsupported key number throws only
            // when the first record is examined, so an empty file or a search past the last key
            // returns an empty list instead.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<IbrRwCtl> list = new List<IbrRwCtl>();
            bool addRecordToList = true;

            if (keyNumber == _Constants.BTR_KEY_NUMBER_ALL)
            {
                // Listing every record ignores commonObject, which may be null only in this mode.
                this._btrStatus = this._datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The search starts at the first key equal to or above the criteria. Records
                // sharing a key value follow one another, so the loop ends at the first record
                // that no longer matches.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // addRecordToList is the stop flag; once a record fails to match it is set false and
            // no further records are added.
            while (this._btrStatus == BtrStatus.OK && addRecordToList)
            {
                using (IbrRwCtl tmpCObject = new IbrRwCtl())
                {
                    tmpCObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case _Constants.BTR_KEY_NUMBER_ALL:  //All
                            list.Add(this.GetRecordData());
                            break;
                        case _Constants.BTR_KEY_NUMBER_0:
                            // Comparisons trim and upper-case both sides, so a stored " ab "
                            // matches criteria "AB".
                            if (tmpCObject.SubmissionID.Trim().ToUpper() == commonObject.SubmissionID.Trim().ToUpper()) //Submission ID
                            {
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                addRecordToList = false;
                            }
                            break;
                        case _Constants.BTR_KEY_NUMBER_1:
                            if (tmpCObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper()) //ORI Number
                            {
                                // A blank date or time in the criteria matches any value. A
                                // differing non-blank value ends the whole scan rather than
                                // skipping the record, so results are only complete when key 1
                                // orders records by date and time within an ORI number.
                                if (tmpCObject.SubmissionDate.Trim().ToUpper() != commonObject.SubmissionDate.Trim().ToUpper() //Submission Date
                                    && !string.IsNullOrEmpty(commonObject.SubmissionDate.Trim()))
                                {
                                    addRecordToList = false;
                                    // This break leaves the switch, not the loop, so the add is
                                    // skipped; the loop then stops on the cleared flag.
                                    break;
                                }
                                if (tmpCObject.SubmissionTime.Trim().ToUpper() != commonObject.SubmissionTime.Trim().ToUpper() //Submission Time
                                    && !string.IsNullOrEmpty(commonObject.SubmissionTime.Trim()))
                                {
                                    addRecordToList = false;
                                    break;
                                }

                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                addRecordToList = false;
                            }
                            break;
                        case _Constants.BTR_KEY_NUMBER_2:
                            if (tmpCObject.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper()) //VendorID
                            {
                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                addRecordToList = false;
                            }
                            break;
                        case _Constants.BTR_KEY_NUMBER_3:
                            if (tmpCObject.IBRProcessDate.Trim().ToUpper() == commonObject.IBRProcessDate.Trim().ToUpper()) //IBR Process Date
                            {
                                // A blank process time matches every time on the process date; a
                                // differing non-blank time ends the scan.
                                if (tmpCObject.IBRProcessTime.Trim().ToUpper() != commonObject.IBRProcessTime.Trim().ToUpper() //IBR Process Time
                                    && !string.IsNullOrEmpty(commonObject.IBRProcessTime.Trim()))
                                {
                                    addRecordToList = false;
                                    break;
                                }

                                list.Add(this.GetRecordData());
                            }
                            else
                            {
                                addRecordToList = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // This read also runs after the record that stopped the scan, so the file is left
                // one position past it.
                if (keyNumber == _Constants.BTR_KEY_NUMBER_ALL)
                {
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        /// Fetches the next record in the specified index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetNext(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches the previous record in the specified index.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus GetPrevious(ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record, by BookMark, that is currently set.  If GoToBookMark is executed without setting a valid BookMark (i.e. via the "Bookmark" property or calling a "Get*" operation), then no action will be performed.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus GoToBookMark(ref IbrRwCtl commonObject)
        {
            // Without a bookmark nothing is read, commonObject is left as it was, and
            // InvalidPositioning is stored and returned.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears commonObject, as the keyed reads do.
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidPositioning;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Retrieves the first record by physical order within the datafile.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus StepFirst(ref IbrRwCtl commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last record by physical order within the datafile.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus StepLast(ref IbrRwCtl commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next record by physical order within the datafile.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus StepNext(ref IbrRwCtl commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous record by physical order within the datafile.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus StepPrevious(ref IbrRwCtl commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region :    Private Methods    :


        /// <summary>
        /// Gets the record data.
        /// </summary>
        private IbrRwCtl GetRecordData()
        {
            IbrRwCtl recordData = new IbrRwCtl();
            recordData.tRecBuffer = this._datFile.Record.ValueRaw;
            return recordData;
        }


        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            // Key-based reads take their search value from this buffer; the step operations ignore
            // it and keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the listed op codes perform a read. Any other leaves _btrStatus as the previous
            // call set it, and the object is then filled or cleared according to that earlier
            // status.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // A failed read clears the caller's object, so the search values put in it are lost;
            // keep a copy if they are needed after a miss.
            if (this._btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        #endregion



        #region :    Other Methods    :

        /// <summary>
        /// Deletes the specified record object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool Delete(IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            // Exists positions the file on the matching record and DeleteLast removes the record
            // last read, so nothing may touch the file in between. The lookup also overwrites the
            // caller's object with the stored record, or clears it when none matches. False is
            // returned both for no match and for a failed delete; _btrStatus tells them apart.
            if (this.Exists(ref commonObject,keyNumber))
            {
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.OK)
                    return true;
                else
                    return false;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the specified record object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus Insert(ref IbrRwCtl commonObject)
        {
            // On failure commonObject keeps the values passed in; on success it takes the buffer
            // as the file left it.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return this._btrStatus;
        }

        /// <summary>
        /// Inserts or Updates the specified record object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public bool InsertOrUpdate(IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            // The copy is taken before Exists because the lookup replaces commonObject's buffer
            // with the stored record, or clears it when none is found, which would lose the values
            // to be saved. The caller's object ends up holding that lookup result, not the saved
            // values.
            IbrRwCtl commonObjectCopy = new IbrRwCtl();
            commonObjectCopy.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record the Exists lookup just positioned on, so no other
                // file operation may run between the two.
                return (this.Update(ref commonObjectCopy) == BtrStatus.OK);
            }
            else
            {
                return (this.Insert(ref commonObjectCopy) == BtrStatus.OK);
            }
        }

        

        /// <summary>
        /// Saves the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus SaveAndLockMulti(IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.NoWait400);
        }

        /// <summary>
        /// Saves the and lock.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        public BtrStatus SaveAndLockSingle(IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.NoWait200);
        }

        /// <summary>
        /// Updates the specified record object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        public BtrStatus Update(ref IbrRwCtl commonObject)
        {
            // UpdateRecord rewrites the record the file is positioned on, so a read of that record
            // must come first. As with Insert, commonObject takes the file's buffer only on
            // success.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.OK)
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return this._btrStatus;
        }

        /// <summary>
        /// Saves the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(IbrRwCtl commonObject, short keyNumber = _Constants.BTR_KEY_NUMBER_0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, NoWait200 and NoWait400 are accepted; None saves without locking.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.NoWait200) && (lockType != BtrOpCode.NoWait400))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous operation, not by a
            // lookup here. Save must therefore follow a read of the same record: OK means the file
            // is positioned on it and it is rewritten, and any other status inserts a new record.
            if (this._btrStatus == BtrStatus.OK)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.OK)
                {
                    // A lock is only taken after a successful insert; the update path saves
                    // without locking. The lock methods overwrite _btrStatus, so the returned
                    // status is the lock's, and a RecordLockedException can escape after the
                    // insert has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.NoWait200:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.NoWait400:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockMultiRecord(ref IbrRwCtl commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer supplies the key value of the record to lock.
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            //Make sure commonObject.tRecBuffer is up-to-date with lock applied.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // When RecordWasLocked is set an exception is thrown instead of returning false, so
            // false means some other non-OK status. The buffer has already been copied back either
            // way.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return this._btrStatus == BtrStatus.OK;
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref IbrRwCtl commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            //Make sure commonObject.tRecBuffer is up-to-date with lock applied.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // The rule is the same as in LockMultiRecord: RecordWasLocked throws, and any other
            // failure returns false after the buffer is copied back.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return this._btrStatus == BtrStatus.OK;
        }

        #endregion

    }
}
