using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Btrieve Data Access Layer Component for Message
    /// </summary>
    public class MessageDALC : _BaseDALC
    {
        #region PUBLIC CONSTRUCTORS

        /// <summary>
        /// This constructor opens no file, so OpenFile must succeed before any other member is
        /// used.
        /// </summary>
        public MessageDALC() { }

        public MessageDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Opening happens during construction, and any status other than StatusOk ends in an
            // exception. A constructed instance therefore always has an open file.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (this._btrStatus)
            {
                case BtrStatus.StatusOk:
                    return;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type so callers can tell it apart from
                    // other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The exception message carries the file status for diagnosis.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion

        //---------------------------------------------------- PUBLIC METHODS ---------------------------------------------------

        #region PUBLIC DATAFILE ACCESS METHODS

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The file status is stored as well as returned, so LastStatus-style checks see the
            // open result.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return this._btrStatus;
        }

        #endregion

        #region PUBLIC COMMON OBJECT METHODS

        /// <summary>
        /// Determines if key match has been found
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Boolean indicating whether or not a key match has been found</returns>
        public bool Exists(ref Message commonObject, short keyNumber = 0)
        {
            // Exists has the same side effect as Get: commonObject is replaced by the stored
            // record or cleared.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Similar to GetEqual with the exception that a True/False value is returned
        /// indicating a successful key match.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Boolean indicating whether or not a key match has been found</returns>
        public bool Get(ref Message commonObject, short keyNumber = 0)
        {
            // Every status other than StatusOk becomes false. The exact status is still kept in
            // _btrStatus.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk);
        }

        /// <summary>
        /// Gets an exact match based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetEqual(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first positional record based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetFirst(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a greater than match based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetGreater(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a greater than or equal match based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetGreaterOrEqual(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last positional record based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetLast(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a less than match based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetLess(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a less than or equal match based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetLessOrEqual(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>List of objects</returns>
        public List<Message> GetList(Message commonObject, short keyNumber)
        {
            // keyNumber -1 reads the whole file from its first record, and commonObject may then
            // be null. A value below -1 is rejected.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<Message> returnval = new List<Message>();
            bool getNextRecord = true;

            if (keyNumber == -1)
                this._btrStatus = this._datFile.GetFirst();
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search starts at the first key greater than or equal to commonObject's key.
                // It runs to the end of the file in that key's order and is not limited to equal
                // keys.
                this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops at the first status that is not StatusOk. That status, usually end of
            // file, stays in _btrStatus, and an empty list is returned when the first read fails.
            while (this._btrStatus == BtrStatus.StatusOk && getNextRecord)
            {
                //retrieve record
                Message record = new Message();
                {
                    record.RecordByteArray = this._datFile.Record.ValueByteArray;
                    returnval.Add(record); //Populate the return object
                }

                //Get The Next Record In Sequence
                if (keyNumber == -1)
                    this._btrStatus = this._datFile.GetNext();
                else
                    this._btrStatus = this._datFile.GetNext(keyNumber);
            }

            //BtrStatus.EndOfFile or any other are not terminating errors yet for lists
            return returnval;
        }

        /// <summary>
        /// Gets the next positional record from the record that is already in context based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetNext(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous positional record from the record that is already in context based on the specified key.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus GetPrevious(ref Message commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record at the bookmarked position, if a bookmark is set.
        /// </summary>
        /// <param name="commonObject"> commonObject </param>
        /// <returns>Integer status value</returns>
        public BtrStatus GoToBookMark(ref Message commonObject)
        {
            // If no bookmark is set, commonObject is left untouched and BookmarkNoSet is returned.
            if (this._datFile.BookmarkIsSet)
            {
                // The record is read back by its bookmark position and the key saved with that
                // bookmark.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.StatusOk)
                    commonObject.RecordByteArray = this._datFile.Record.ValueByteArray;
                else
                    commonObject.tClearRec();

                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.BookmarkNoSet;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Gets the first step positional record.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <returns>Integer status value</returns>
        public BtrStatus StepFirst(ref Message commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last step positional record.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <returns>Integer status value</returns>
        public BtrStatus StepLast(ref Message commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next step positional record from the record that is already in context.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <returns>Integer status value</returns>
        public BtrStatus StepNext(ref Message commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous step positional record from the record that is already in context.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <returns>Integer status value</returns>
        public BtrStatus StepPrevious(ref Message commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private Message GetRecordData()
        {
            Message record = new Message();
            record.RecordByteArray = this._datFile.Record.ValueByteArray;
            return record;
        }

        #region GetOperations Helper
        /// <summary>
        /// Every get and step goes through here. The caller's bytes are loaded into the file buffer
        /// first, so the key fields already set in commonObject are what the key-based operations
        /// work from. On StatusOk commonObject receives the found record; on any other status it is
        /// cleared.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Message commonObject, short keyNumber = 0)
        {
            this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;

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
                // Step operations ignore keyNumber.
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
                default:
                    break;
            }

            if (this._btrStatus == BtrStatus.StatusOk)
                commonObject.RecordByteArray = this._datFile.Record.ValueByteArray;
            else
                commonObject.tClearRec();

            return this._btrStatus;
        }
        #endregion

        #endregion

        #region PUBLIC EDIT CORE METHODS

        /// <summary>
        /// Implements a DeleteLast after checking that the record being edited exists
        /// in the data file.  This method does not retrieve an exclusive lock and will
        /// not error in the event a lock already exists on the file or the record.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>True if successfully deleted; otherwise, false</returns>
        public bool Delete(Message commonObject, short keyNumber = 0)
        {
            bool returnval = false;
            // Exists positions the file on the matching record, and DeleteLast then removes that
            // record. On a miss the GetEqual status stays in _btrStatus, the caller's record is
            // cleared and false is returned.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.StatusOk)
                    returnval = true;
            }

            return returnval;
        }

        /// <summary>
        /// Implements an InsertRecord after setting the record value.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <returns>Integer status value</returns>
        public BtrStatus Insert(ref Message commonObject)
        {
            // On failure commonObject is left as passed in, unlike the get methods, which clear
            // it.
            this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            this._btrStatus = this._datFile.InsertRecord();

            // After a successful write the buffer is copied back, so the caller holds the record
            // as the file buffer has it.
            if (this._btrStatus == BtrStatus.StatusOk)
                commonObject.RecordByteArray = this._datFile.Record.ValueByteArray;

            return this._btrStatus;
        }

        /// <summary>
        /// Checks whether the record exists, then updates it if it does; otherwise,
        /// inserts it.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>True if the record could be updated or added; otherwise, false</returns>
        public bool InsertOrUpdate(Message commonObject, short keyNumber = 0)
        {
            // The caller's bytes are copied first because Exists runs GetEqual, which overwrites
            // commonObject with the stored record on a match or clears it on a miss. newRecord
            // keeps the values to be written.
            Message newRecord = new Message();
            newRecord.RecordByteArray = commonObject.RecordByteArray;

            // Update depends on the position that this GetEqual has just set, so nothing may run
            // between the two calls.
            if (this.Exists(ref commonObject, keyNumber))
                return (this.Update(ref newRecord) == BtrStatus.StatusOk);
            else
                return (this.Insert(ref newRecord) == BtrStatus.StatusOk);
        }

        /// <summary>
        /// Updates the record if the last operation succeeded; otherwise, inserts it
        /// and then locks it with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus SaveAndLockMulti(Message commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiLockBias);
        }

        /// <summary>
        /// Updates the record if the last operation succeeded; otherwise, inserts it
        /// and then locks it with a single record lock.
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <param name="keyNumber">key</param>
        /// <returns>Integer status value</returns>
        public BtrStatus SaveAndLockSingle(Message commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleLockBias);
        }

        /// <summary>
        /// Moves the record contained in the specified common object into the Btrieve
        /// Data Access Layer and attempts to update it. 
        /// </summary>
        /// <param name="commonObject">Message</param>
        /// <returns>Integer status value</returns>
        public BtrStatus Update(ref Message commonObject)
        {
            this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            // UpdateRecord acts on the record the file is currently positioned on, so a successful
            // get must come first.
            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.StatusOk)
                commonObject.RecordByteArray = this._datFile.Record.ValueByteArray;

            return this._btrStatus;
        }

        #region Save Helper Method
        /// <summary>
        /// Save relies on the status left by the previous call: StatusOk means the current record
        /// is updated, any other status means commonObject is inserted. Callers should run a get on
        /// the same key just before saving. A lockType of BtrOpCode.None means no lock.
        /// </summary>
        private BtrStatus Save(Message commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only the no-lock value and the two lock biases are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLockBias && lockType != BtrOpCode.MultiLockBias)
                throw new ArgumentOutOfRangeException("lockType");

            this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            if (this._btrStatus == BtrStatus.StatusOk)
                this._btrStatus = this._datFile.UpdateRecord();
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.StatusOk)
                {
                    // A lock is attempted only after a successful insert; the update path never
                    // locks. The lock call overwrites _btrStatus, so after an insert Save returns
                    // the lock status, not the insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockBias:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockBias:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }
        #endregion

        public bool LockMultiRecord(ref Message commonObject, short keyNumber)
        {
            // The caller's bytes are loaded so the lock applies to the record that commonObject
            // describes. commonObject itself is not changed.
            this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            // A lock refused because the record or file is in use raises RecordLockedException
            // instead of returning false. Other failures return false with the status in
            // _btrStatus.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (this._btrStatus == BtrStatus.StatusOk);
        }

        public bool LockSingleRecord(ref Message commonObject, short keyNumber)
        {
            this._datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (this._btrStatus == BtrStatus.StatusOk);
        }
        #endregion
    }
}
