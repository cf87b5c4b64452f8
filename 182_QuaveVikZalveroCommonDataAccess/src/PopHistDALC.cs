using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Ref: AP102
    ///  Ovr: True
    /// </summary>
    public class PopHistDALC : _BaseDALC
    {
        private static class DAL { internal const short Key_Serial = -1, Key0 = 0, Key1 = 1, Key2 = 2; }
        #region Constructor(s) 

        /// <summary>
        /// This constructor opens no file. OpenFile must be called before any other member is used.
        /// </summary>
        public PopHistDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the 'PopHistDALC' class.
        /// </summary>
        public PopHistDALC( string datFileName, 
                             string userId = " ", 
                             bool enableTimestamp = true,
                             BtrFileMode accessMode = BtrFileMode.ReadWrite,
                             int cacheTimeout = -1,
                             string systemId = " " ) 
        {
            // The open status decides whether construction succeeds. A missing file raises
            // FileNotFoundException, and any other status other than Ok raises IOException with
            // the status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch(_btrStatus)
            {
                case BtrStatus.Ok:
                    // Nothing to do.
                    break;
                
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region OpenFile method

        /// <summary>
        /// Opens a DAT file.
        /// </summary>
        /// <param name="datFileName">The DAT file to open.</param>
        /// <param name="accessMode">Specifies the mode in which the DAT file should be opened.</param>
        /// <param name="cacheTimeout">Specifies the amount of seconds a keyset can be unused before it is removed from memory.  Used for the Async methods.</param>
        /// <param name="enableTimestamp">Specifies if all changes to the file should be timestamped with the user's id.</param>
        /// <param name="userId">The user's id to be stored in the DAT file.</param>
        /// <param name="systemId">The system's id to be stored in the DAT file.</param>
        /// <returns>The status of the open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Open the new file.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The status is also stored in _btrStatus, which Save reads later to choose between
            // insert and update.
            return _btrStatus;
        }
        #endregion

        #region Get methods

        /// <summary>
        /// Does a fast existence check.
        /// </summary>
        /// <newpara>AP102</newpara>
        /// <param name="commonObject">A common business object to test existence in the database.</param>
        /// <returns>True if the end user has the rights and the common business object exists in the database, false if not.</returns>
        /// <param name="keyNumber">AP102</param>
        public bool Exists(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            // Because commonObject is passed by ref, this check also replaces its contents with
            // the found record, or clears them when no record matches.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from Btrieve, on a specified Key.
        /// </summary>
        /// <newpara>AP102</newpara>
        /// <param name="commonObject">The business object to populate with the data retrieved from Btrieve.</param>
        /// <param name="keyNumber">The key number to use for the Get operation.</param>
        /// <returns>The Btrieve response of the operation.</returns>
        public bool Get(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            // Any status other than Ok counts as not found, including errors that are not a key
            // miss.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of objects
        /// </summary>
        /// <param name="commonObject">The object from which to get the list.</param>
        /// <param name="keyNumber">Key number to sping through. Pass -1 to page serially through all objects.</param>
        public List<PopHist> GetList(PopHist commonObject, short keyNumber)
        {
            // key trapping
            if (keyNumber < DAL.Key_Serial)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // variable declarations
            var list = new List<PopHist>();
            bool isMatch = true;

            // Serial mode reads every record in Key0 order and never reads commonObject, so it may
            // be null here.
            if (keyNumber == DAL.Key_Serial)
            {
                _btrStatus = _datFile.GetFirst(DAL.Key0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The seek starts from the key fields in commonObject's buffer and lands on the
                // first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Scanning stops at the first record that fails to match rather than skipping it. Only
            // a run of matching records right after the seek point is returned. If the seek finds
            // nothing, the list is empty.
            while (_btrStatus == BtrStatus.Ok && isMatch)
            {
                using (var foundItem = new PopHist())
                {
                    foundItem.tRecBuffer = _datFile.Record.ValueRaw;

                    switch(keyNumber)
                    {
                        case DAL.Key_Serial:
                            list.Add(GetRecordData());
                             break;
                        case DAL.Key0:

                             // Fields are trimmed and upper-cased on both sides before comparing,
                             // so "a1 " matches "A1". A blank JailNum in commonObject matches any
                             // jail for the given date.
                             if(foundItem.ForDate.Trim().ToUpper() == commonObject.ForDate.Trim().ToUpper()) 
                             {

                                if (foundItem.JailNum.Trim().ToUpper() != commonObject.JailNum.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.JailNum.Trim()))
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        case DAL.Key1:

                             // A blank ForDate in commonObject matches any date for the given
                             // jail.
                             if (foundItem.JailNum.Trim().ToUpper() == commonObject.JailNum.Trim().ToUpper()) 
                             {
                                if (foundItem.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.ForDate.Trim()))
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        case DAL.Key2:

                             // Troop must match. A blank Barracks or ForDate in commonObject
                             // matches any value. Barracks is checked before ForDate.
                             if (foundItem.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) 
                             {

                                if (foundItem.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    isMatch = false;
                                }
                                else if (foundItem.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper()
                                    && !string.IsNullOrEmpty(commonObject.ForDate.Trim()))
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        // A key number above Key2 is rejected only after a record has been read.
                        // If the seek returns a status other than Ok, the list is returned empty
                        // and no exception is thrown.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                
                // Serial mode advances on Key0 to match the Key0 GetFirst that started it. Keyed
                // mode advances on the same key used for the seek.
                if (keyNumber == DAL.Key_Serial)
                {
                    _btrStatus = _datFile.GetNext(DAL.Key0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses the bookmark to get a specific record.
        /// </summary>
        /// <param name="commonObject">The object to store the data in.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref PopHist commonObject)
        {
            // With no bookmark set, InvalidPosition is returned and commonObject is left
            // unchanged.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, the same as the other get
                    // operations.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref PopHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref PopHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref PopHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref PopHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Private Get fill methods

        private PopHist GetRecordData()
        {
            var popHist = new PopHist();
            popHist.tRecBuffer = _datFile.Record.ValueRaw;
            return popHist;
        }

        /// <summary>
        /// Executes the various Get operations on Btrieve and fills the commonObject based on those calls.
        /// </summary>
        /// <param name="operation">The type of Get to execute.</param>
        /// <param name="commonObject">The object to store the results in.</param>
        /// <param name="keyNumber">The Btrieve key number to use.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PopHist commonObject, short keyNumber = DAL.Key0)
        {
            // The caller's buffer is loaded first because the keyed gets read their key values
            // from the record buffer. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here leaves _btrStatus at its previous value, and the object is
            // then filled or cleared based on that value.
            switch (operation)
            {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }
            // On failure the object is cleared, so the caller never keeps stale or partial data
            // from an earlier record.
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

        #region Delete method

        /// <summary>
        /// Deletes a record from the associated DAT file.
        /// </summary>
        /// <param name="commonObject">The common business object to delete from Btrieve.</param>
        /// <param name="keyNumber">The key to position the record pointer on before deleting it.</param>
        /// <returns>True if the common business object was successfully deleted, false if not.</returns>
        public bool Delete(PopHist commonObject, short keyNumber = DAL.Key0)
        {
            // DeleteLast acts on the record that Exists just positioned on. Nothing else may touch
            // the file between these two calls.
            if (Exists(ref commonObject, keyNumber) == true)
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
        #endregion

        #region Insert method

        /// <summary>
        /// Inserts a new record into Btrieve.
        /// </summary>
        /// <param name="commonObject">The common business object to insert into Btrieve.</param>
        /// <returns>The Btrieve response of the operation.</returns>
        public BtrStatus Insert(ref PopHist commonObject)
        {
            // On failure commonObject keeps the values the caller passed. On success it is
            // refreshed from the file's buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate method

        /// <summary>
        /// Checks to see if the common business object exists and if so performs an update, if not performs an insert.
        /// </summary>
        /// <newpara>AP102</newpara>
        /// <param name="commonObject">The object to perform the insert/update.</param>
        /// <returns>True if the insert or update succeeded, false if not.</returns>
        public bool InsertOrUpdate(PopHist commonObject, short keyNumber = DAL.Key0)
        {
            // temp takes the caller's buffer before Exists runs. Exists passes commonObject by ref
            // and refills it with the found record, or clears it on a miss, so temp keeps the
            // values to write.
            var temp = new PopHist();
            temp.tRecBuffer = commonObject.tRecBuffer;
            // Update depends on the position that Exists leaves when it finds the record. Insert
            // is used only when no record matches on keyNumber.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref temp) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref temp) == BtrStatus.Ok);
            }
        }

        public BtrStatus SaveAndLockMulti(PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecordWait);
        }

        public BtrStatus SaveAndLockSingle(PopHist commonObject, short keyNumber = DAL.Key0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecordWait);
        }
        #endregion

        #region Update method

        /// <summary>
        /// Updates an existing record in Btrieve.
        /// </summary>
        /// <param name="commonObject">The common business object to update into Btrieve.</param>
        /// <returns>The Btrieve response of the operation.</returns>
        public BtrStatus Update(ref PopHist commonObject)
        {
            // The record is updated at the current file position, so a get on the target record
            // must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region Save method

        /// <summary>
        /// Saves a common business object to Btrieve, first checking if it is an Insert or an Update.
        /// </summary>
        /// <newpara>AP102</newpara>
        /// <param name="commonObject">The common business object to save to Btrieve.</param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType">Specifies the lock type to execute after a successful insert.</param>
        /// <returns>The Btrieve response of the operation.</returns>
        private BtrStatus Save(PopHist commonObject, short keyNumber = DAL.Key0, BtrOpCode lockType = BtrOpCode.Null)
        {
            // Only three lock types are accepted: Null (no lock), single-record wait and
            // multi-record wait.
            if (lockType != BtrOpCode.Null && lockType != BtrOpCode.LockSingleRecordWait && lockType != BtrOpCode.LockMultiRecordWait)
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
                    // A lock is taken only after a successful insert, never after an update. The
                    // lock methods overwrite _btrStatus, so after an insert with a lock, the
                    // returned status is the lock's status. A RecordLockedException from them
                    // passes through to the caller.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecordWait: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.LockMultiRecordWait: LockMultiRecord(ref commonObject, keyNumber); break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region LockMultiRecord method

        /// <summary>
        /// Locks a multiple record in read/write mode.
        /// </summary>
        /// <newpara>AP102</newpara>
        /// <param name="commonObject">The business object to update with the locked Btrieve fields.</param>
        /// <param name="keyNumber"></param>
        /// <returns>True if the commonObject locked, false if not.</returns>
        /// <exception cref="T:QuaveVik.Zalvero.Common.RecordLockedException">Thrown when the record is locked by another process and can not be locked.</exception>
        public bool LockMultiRecord(ref PopHist commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status. RecordWasLocked then raises an
            // exception instead of returning false, so false means some other failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                var rle = new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                throw rle;
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks a single record in read/write mode.
        /// </summary>
        /// <newpara>AP102</newpara>
        /// <param name="commonObject">The business object to update with the locked Btrieve fields.</param>
        /// <param name="keyNumber"></param>
        /// <returns>True if the commonObject locked, false if not.</returns>
        /// <exception cref="T:QuaveVik.Zalvero.Common.RecordLockedException">Thrown when the record is locked by another process and can not be locked.</exception>
        public bool LockSingleRecord(ref PopHist commonObject, short keyNumber)
        {
            // Same order as the multi-record lock: load the buffer, lock, copy the buffer back,
            // then throw if another process holds the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                var rle = new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
                throw rle;
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion

    }
}
