/*
 * Reads and writes N5_11b records in a Btrieve-style DAT file through the inherited _datFile and a
 * shared _btrStatus field. Most single-record reads go through ExecuteBtrieveGetOperation, which
 * loads the caller's buffer into the file record, runs the operation, and copies the result back
 * or clears the object. GetList walks the file by key and gathers matching records, while Insert,
 * Update, Delete, InsertOrUpdate and the Save/Lock methods write or lock records. Because every
 * call overwrites _btrStatus, the result of one call can change how the next behaves, most visibly
 * in Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region N5_11bDALC

    public class N5_11bDALC : _BaseDALC
    {
        #region Constructors / Destructor

        public N5_11bDALC() : base()
        {
        }

        /// <summary>
        /// Opens the file right away and turns any status other than NoError into an exception, so
        /// a constructed instance always has its file open. FileNotFound gives
        /// FileNotFoundException; every other status gives IOException with the status name in the
        /// message.
        /// </summary>
        public N5_11bDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (this._btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors / Destructor

        #region Property Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor can check
            // it and later calls such as Save see it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 66, 74, 78, -1, 85, 93, 97, -1);
            return this._btrStatus;
        }

        #endregion Property Methods

        #region Exists Methods

        /// <summary>
        /// Same as Get: on a match it also fills commonObject with the stored record and leaves the
        /// file positioned there; on a miss it clears commonObject.
        /// </summary>
        public bool Exists(ref N5_11b commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        #endregion Exists Methods

        #region Get Methods

        public bool Get(ref N5_11b commonObject, short keyNumber = 0)
        {
            // True only for NoError, so "not found" and real I/O errors both give false; check
            // LastStatus-style state via _btrStatus if the two must be told apart.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        #endregion Get Methods

        #region GetByKey Methods

        public BtrStatus GetEqual(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the record that equals the key value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetFirst(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the first record for the key specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the first record that is greater than the value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the first record that is greater or equal to the value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the last record for the key specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the record that is less than the value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the record that is less than or equal to the value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Key -1 reads the whole file with unkeyed GetFirst/GetNext and takes every record; key 0
        /// starts at the first record greater or equal to commonObject's key and keeps reading
        /// while records match. Keys below -1 throw at once. Any key above 0 throws
        /// ArgumentException only once a record is found, so on an empty result it returns an empty
        /// list instead.
        /// </summary>
        public List<N5_11b> GetList(N5_11b commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<N5_11b> objectList = new List<N5_11b>();
            bool useRecord = true;

            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst();
            }
            else
            {
                // Only the keyed path needs commonObject; with key -1 it may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The search key is taken from the caller's buffer, so commonObject must hold the
                // key fields before the call.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Reading stops at the first record that fails the filter rather than skipping it,
            // which relies on key 0 ordering matching records together.
            while (this._btrStatus == BtrStatus.NoError && useRecord)
            {
                // tempObject only serves for the comparison and is disposed each pass; records put
                // in the list are new objects from GetRecordData.
                using (N5_11b tempObject = new N5_11b())
                {
                    tempObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(GetRecordData());
                            break;
                        case 0:
                            // DeptState must always match; the later fields are compared only when
                            // the criterion is not blank, so a blank field acts as a wildcard.
                            // Comparisons ignore surrounding spaces and case. Example: criteria
                            // DeptState "ca", DeptFDID "", IncidentNum "123" accept a record with
                            // "CA " and "123" whatever its DeptFDID, and stop at the first record
                            // whose state differs or whose incident number is not "123".
                            if (tempObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (tempObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !(String.IsNullOrEmpty(commonObject.DeptFDID.Trim())))
                                {
                                    useRecord = false;
                                }
                                else if (tempObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !(String.IsNullOrEmpty(commonObject.IncidentNum.Trim())))
                                {
                                    useRecord = false;
                                }
                                else if (tempObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !(String.IsNullOrEmpty(commonObject.Exposure.Trim())))
                                {
                                    useRecord = false;
                                }
                                else if (tempObject.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !(String.IsNullOrEmpty(commonObject.SeqDate.Trim())))
                                {
                                    useRecord = false;
                                }
                                else if (tempObject.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !(String.IsNullOrEmpty(commonObject.SeqTime.Trim())))
                                {
                                    useRecord = false;
                                }
                                else
                                {
                                    objectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                useRecord = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read must use the same access path as the first one: unkeyed for -1,
                // the same key otherwise.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return objectList;
        }

        #endregion GetByKey Methods

        #region GetOrder Methods

        public BtrStatus GetNext(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the next record for the key value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_11b commonObject, short keyNumber = 0)
        {
            //  Get the previos record for the key value specified into the buffer.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion GetOrder Methods

        #region Navigate Methods

        /// <summary>
        /// Returns to the bookmark kept by _datFile, using the key stored with it so later keyed
        /// reads continue from there. With no bookmark set it returns InvalidPositionInDB and
        /// leaves commonObject untouched, unlike a failed GetDirect, which clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_11b commonObject)
        {
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

                switch (this._btrStatus)
                {
                    case BtrStatus.NoError:
                        commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                        break;
                    default:
                        commonObject.tClearRec();
                        break;
                }

                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidPositionInDB;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Step operations go through the shared helper, which calls them without a key number, so
        /// reading here follows the file's physical order and not any index.
        /// </summary>
        public BtrStatus StepFirst(ref N5_11b commonObject)
        {
            //  Get the first record in the physical sequence the data file.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref N5_11b commonObject)
        {
            //  Get the last record in the physical sequence the data file.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref N5_11b commonObject)
        {
            //  Get the next record in the physical sequence the data file.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref N5_11b commonObject)
        {
            //  Get the previous record in the physical sequence the data file.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Navigate Methods

        #region ExecuteBtrieveGetOperation Methods

        /// <summary>
        /// Each call builds a new object from the current file record, so list entries do not share
        /// one instance.
        /// </summary>
        private N5_11b GetRecordData()
        {
            N5_11b returnValue = new N5_11b();
            returnValue.tRecBuffer = this._datFile.Record.ValueRaw;

            return returnValue;
        }

        /// <summary>
        /// The caller's buffer is loaded first because keyed Get operations read their search value
        /// from the record buffer. An operation not listed in the switch runs nothing and leaves
        /// _btrStatus as the previous call set it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_11b commonObject, short keyNumber = 0)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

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

            // On success the found record replaces the caller's buffer; on any failure the object
            // is cleared, so callers must check the returned status and not the object's contents.
            switch (this._btrStatus)
            {
                case BtrStatus.NoError:
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    break;
                default:
                    commonObject.tClearRec();
                    break;
            }

            return this._btrStatus;
        }

        #endregion ExecuteBtrieveGetOperation Methods

        /// <summary>
        /// Exists runs GetEqual first, which positions the file on the matching record and fills
        /// commonObject; DeleteLast runs only after that succeeds. False covers both "no match" and
        /// a failed delete.
        /// </summary>
        public bool Delete(N5_11b commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success, so after a failed insert commonObject keeps
        /// what the caller gave.
        /// </summary>
        public BtrStatus Insert(ref N5_11b commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        public bool InsertOrUpdate(N5_11b commonObject, short keyNumber = 0)
        {
            // The buffer is taken into a separate object before Exists runs, because Exists
            // overwrites commonObject on a match and clears it on a miss; the write is then issued
            // from recordToInsert. On the update path the preceding successful GetEqual has
            // positioned the file on the record being replaced.
            N5_11b recordToInsert = new N5_11b();
            recordToInsert.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref recordToInsert) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref recordToInsert) == BtrStatus.NoError);
            }
        }

        #region SaveAndLock Methods

        /// <summary>
        /// GetDirectWait here only selects LockMultiRecord inside Save; SaveAndLockSingle likewise
        /// selects LockSingleRecord through GetDirect_SingleRecord.
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_11b commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetDirectWait);
        }

        public BtrStatus SaveAndLockSingle(N5_11b commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.GetDirect_SingleRecord);
        }

        #endregion SaveAndLock Methods

        /// <summary>
        /// Like Insert, commonObject is refreshed only when the update succeeds.
        /// </summary>
        public BtrStatus Update(ref N5_11b commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #region LockMultiRecord Methods

        /// <summary>
        /// Only None and the two lock selectors are accepted; anything else throws before the file
        /// is touched.
        /// </summary>
        private BtrStatus Save(N5_11b commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetDirect_SingleRecord && lockType != BtrOpCode.GetDirectWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert is made from _btrStatus as left by the last
            // operation on this instance, not from a new lookup: NoError leads to UpdateRecord,
            // any other status to InsertRecord.
            if (this._btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                // Locking happens only after a successful insert; the update branch never locks,
                // and a lock that fails does not change the returned status of the insert, since
                // the lock result is stored but Save returns _btrStatus after it.
                if (this._btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirect_SingleRecord:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirectWait:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status, so commonObject reflects the record
        /// buffer after the lock attempt. When RecordWasLocked is set the method throws
        /// RecordLockedException instead of returning false; false means another failure.
        /// </summary>
        public bool LockMultiRecord(ref N5_11b commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.NoError);
        }

        #endregion LockMultiRecord Methods

        #region LockSingleRecord Methods

        /// <summary>
        /// Same flow as LockMultiRecord but through the file's single-record lock; a record held
        /// elsewhere raises RecordLockedException and any other failure returns false.
        /// </summary>
        public bool LockSingleRecord(ref N5_11b commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.NoError);
        }

        #endregion LockSingleRecord Methods
    }

    #endregion N5_11bDALC
}
