using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class XtraservDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public XtraservDALC() { }

        /// <summary>
        /// Constructor that opens DAT file with default path.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId"></param>
        public XtraservDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
                         BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Opening happens here so a constructed instance is always ready to read; any status
            // other than NoError throws instead of leaving a half-opened object.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // The status checked is the one OpenFile just stored in _btrStatus. A missing file
            // gets its own exception type so callers can tell it apart from other open failures.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region public methods

        #region (enabled) OpenFile

        /// <summary>
        /// - Opens a Btrieve file.
        ///     - Specify the name of the file.
        /// </summary>
        /// <param name="datFileName">Name of the file to open.</param>
        /// <param name="cacheTimeout">Data cache time-out in minutes.</param>
        /// <param name="accessMode">Access mode of the file to open. Default behaviour is as described in BtrFileMode enumeration.</param>
        /// <param name="enableTimestamp">Flag indicating whether time stamping should be enabled. </param>
        /// <param name="userId">Login ID used to enable user id tracking.</param>
        /// <param name="systemId">Indicates the system or machine id.</param>
        /// <returns>BtrStatus indicating success or reason for failure </returns> 
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                                   bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed arguments after systemId go to the base overload unchanged for every open
            // of this file; this wrapper only fills in the caller's settings.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                   -1, -1,
                                   -1, -1,
                                   139,
                                   147, 151, -1);
            return this._btrStatus;
        }

        #endregion

        #region (enabled) Exists
        /// <summary>
        /// Checks if the primary key exists. 
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        /// <returns></returns>
        public bool Exists(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            // This is Get under another name. It replaces the caller's object with the stored
            // record, or clears it, and moves the file position.
            return this.Get(ref commonObject, keyNumber);
        }
        #endregion

        #region (enabled) Get

        /// <summary>
        /// Fetches record from datastore. Fetch is done with a equals key function with the current key value.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public bool Get(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            // Any status other than NoError gives false, not only a missing key.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Fetches record from datastore. Fetch is done with a equals key function with the current key value.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetEqual(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Fetches first record for flat files. Use GetEqual for keyed files. 
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetFirst(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns the first record where the current key value (primary key value or as positioned by method) is greater.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetGreater(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.Greater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns the first record where the current key value (primary key value or as positioned by method) is greater than or equal to primary key value 
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetGreaterOrEqual(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Fetches last record for flat files. Use GetEqual for keyed files. 
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetLast(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns the first record where the current key value (primary key value or as positioned by method) is less
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetLess(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.Less, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns the first record where the current key value (primary key value or as positioned by method) is less than or equal to primary key value.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetLessOrEqual(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns a list of records starting at object supplied (excluding objects whose ServeNum, and/or Seq does not match, if they are not empty).
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<Xtraserv> GetList(Xtraserv commonObject, Int16 keyNumber)
        {
            // -1 is the only negative value allowed and stands for all records.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Xtraserv> lReturnList = new List<Xtraserv>();
            Boolean lMatchFound = true;

            // keyNumber -1 walks every record in key 0 order. commonObject is not read on this
            // path, so it may be null.
            if (keyNumber == -1)
            {
                this._btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                else
                {
                    // The caller's record buffer supplies the key value, so the walk starts at the
                    // first record at or after it.
                    this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                }
            }

            // The walk stops at the end of the file, on any error status, or at the first record
            // that fails the filter.
            while (this._btrStatus == BtrStatus.NoError && lMatchFound)
            {
                using (Xtraserv lRecord = new Xtraserv())
                {
                    lRecord.tRecBuffer = this._datFile.Record.ValueRaw;

                    // Keys other than -1 and 0 throw here, but only once a record has been found;
                    // an empty start returns an empty list.
                    switch (keyNumber)
                    {
                        case -1:
                            lReturnList.Add(this.GetRecordData());
                            break;

                        case 0:
                            // CivilNum, ServeNum and Seq are compared ignoring case and
                            // surrounding spaces. For example, " ab1 " matches "AB1".
                            if (lRecord.CivilNum.Trim().ToUpper() == commonObject.CivilNum.Trim().ToUpper())
                            {
                                // An empty or blank ServeNum or Seq on commonObject means no
                                // filter on that field.
                                if (lRecord.ServeNum.Trim().ToUpper() != commonObject.ServeNum.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.ServeNum.Trim())))
                                {
                                    // A mismatch ends the walk rather than skipping the record, so
                                    // only the leading run of matching records is returned.
                                    lMatchFound = false;
                                    // This break leaves only the switch; the loop ends because
                                    // lMatchFound is now false.
                                    break;
                                }
                                if (lRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !(string.IsNullOrEmpty(commonObject.Seq.Trim())))
                                {
                                    lMatchFound = false;
                                    break;
                                }
                                lReturnList.Add(this.GetRecordData());
                            }
                            else
                            {
                                lMatchFound = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The walk continues on the same key it was positioned with; -1 continues on key
                // 0.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return (lReturnList);
        }

        /// <summary>
        ///  Returns the next record where the current key value (primary key value or as positioned by method) and is relative to the current record.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetNext(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Returns the previous record where the current key value (primary key value or as positioned by method) and is relative to the current record.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        public BtrStatus GetPrevious(ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Fetches record from datastore. This method will retrieve a record by passing the bookmark stored.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        public BtrStatus GoToBookMark(ref Xtraserv commonObject)
        {
            // Without a bookmark the call returns InvalidPositioning and leaves commonObject
            // untouched.
            if (this._datFile.BookmarkIsSet)
            {
                _btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the caller's object, as the other reads do.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
            }
            return _btrStatus;
        }

        #endregion


      

        #region (enabled) Stepping

        /// <summary>
        /// Retrieves the first record according to the physical ordering of the data as stored in the data file.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        public BtrStatus StepFirst(ref Xtraserv commonObject)
        {
            // Stepping follows physical storage order, so the key number is ignored and 0 is
            // passed.
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }


        /// <summary>
        /// Retrieves the last record according to the physical ordering of the data as stored in the data file.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        public BtrStatus StepLast(ref Xtraserv commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        /// <summary>
        /// Retrieves the next record reference according to the when your start the stepping. This is a forward navigation.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        public BtrStatus StepNext(ref Xtraserv commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        /// <summary>
        /// Retrieving the physically previous record in the data file.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        public BtrStatus StepPrevious(ref Xtraserv commonObject)
        {
            return (this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        #endregion

        #region private methods

        /// <summary>
        /// Copies the file's current record buffer into a new Xtraserv for the result list.
        /// </summary>
        private Xtraserv GetRecordData()
        {
            Xtraserv lRecord = new Xtraserv();
            lRecord.tRecBuffer = this._datFile.Record.ValueRaw;

            return lRecord;
        }

        /// <summary>
        /// This method will excecute any Btrieve GET operation for a given BtrOpCode or throw exception if an operation is not supported.
        /// </summary>
        /// <param name="operation">Btrieve operation to excecute</param>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Xtraserv commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded before the operation so that key searches start from
            // the caller's key values.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Every caller in this class passes one of the codes listed below.
            switch (operation)
            {
                case BtrOpCode.Equal:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Greater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Less:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessOrEqual:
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

            // On any failure the caller's object is cleared, so a miss never leaves it holding
            // stale values from an earlier read.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion
        
        
        #endregion


        #region (KEEP) Insert/Update/InsertOrUpdate/Delete

        /// <summary>
        /// This function deletes an existing record. A call to this function must be preceeded by a Get On the same record.
        /// This function should not be called when doing a mass update as it would not make sense to call it in a loop.
        /// </summary>
        /// <param name="commonObject">Record to be deleted</param>
        /// <param name="keyNumber">Specify a key number to delete by key.  -1 = no key (record will be deleted by current position).</param>
        /// <returns>True = Success, False = An Error occured. LastStatusCode & LastException will be set if an error occured.</returns>
        public bool Delete(Xtraserv commonObject, Int16 keyNumber = 0)
        {
            // Exists positions the file on the record and replaces the caller's object with the
            // stored values; a miss clears it and returns false without deleting.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast removes the record last read, so nothing may touch the file between
                // the Exists call and this call.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// This function inserts a new row.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <returns>BtrStatus indicating success or reason for failure.</returns>
        public BtrStatus Insert(ref Xtraserv commonObject)
        {
            // The record is written from the caller's buffer. On success, values set by the file
            // on insert are copied back; on failure the caller's object is left as it was.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// This function inserts a new row or updates an existing row depending on whether the primary key value exists or not.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        /// <returns>True = Success, False = An Error occured. LastStatusCode & LastException will be set if an error occured.</returns>
        public bool InsertOrUpdate(Xtraserv commonObject, Int16 keyNumber = 0)
        {
            // The caller's values are copied first because Exists overwrites commonObject with the
            // stored record, or clears it on a miss.
            Xtraserv lUpdateObject = new Xtraserv();
            lUpdateObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists also positions the file on the matching record, which Update needs to write
            // over it.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // The written values stay in the copy. The caller's object ends up holding the
                // previously stored record, or cleared when none existed.
                return (this.Update(ref lUpdateObject) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref lUpdateObject) == BtrStatus.NoError);
            }
        }
   

        /// <summary>
        /// Attempts to update the record into the store. If not possible (record does not exist) attempt is made to insert the record.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        /// <returns>BtrStatus indicating success or reason for failure.</returns>
        public BtrStatus SaveAndLockMulti(Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (this.Save(commonObject, keyNumber, BtrOpCode.MultiLockUpdate));
        }

        /// <summary>
        /// Attempts to update the record into the store. If not possible (record does not exist) attempt is made to insert the record.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">The key that is being used. The record with the key that matches the input value will be returned.</param>
        /// <returns>BtrStatus indicating success or reason for failure.</returns>
        public BtrStatus SaveAndLockSingle(Xtraserv commonObject, Int16 keyNumber = 0)
        {
            return (this.Save(commonObject, keyNumber, BtrOpCode.SingleLockUpdate));
        }

        /// <summary>
        /// This function updates in a datastore the data in the current row.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <returns>BtrStatus indicating success or reason for failure.</returns>
        public BtrStatus Update(ref Xtraserv commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the record at the current position, so a Get on the same record must
            // come first.
            _btrStatus = this._datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region private (or restricted) methods

        /// <summary>
        /// Attempts to update the record into the store. If not possible (record does not exist) attempt is made to insert the record. 
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="lockType">Type of lock to obtain</param>
        /// <returns>BtrStatus indicating success or reason for failure.</returns>
        private BtrStatus Save(Xtraserv commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotDefined)
        {
            // NotDefined is accepted and means insert or update without any lock.
            if (lockType != BtrOpCode.NotDefined && lockType != BtrOpCode.SingleLockUpdate && lockType != BtrOpCode.MultiLockUpdate)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this updates or inserts depends on the status left by the previous operation
            // on this instance, not on a fresh lookup. A successful Get or Exists on the same
            // record must come right before it for the update path to be taken.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = this._datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a successful insert; the update path never locks
                    // here.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockUpdate:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockUpdate:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            // After an insert that was followed by a lock, this is the lock's status, because the
            // lock call overwrites _btrStatus. A lock attempt on a record in use throws
            // RecordLockedException instead.
            return _btrStatus;
        }

        /// <summary>
        /// This method attempts to lock a record for editing. A lock is achieved by performing a GetEqual with a multilock in it. If the record is presently in use, LastStatus & LastStatuCode will throw an error.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">Specify a key by UserDefinedIndexName, or an index number to use for locking.</param>
        /// <returns>True = Success, False = An Error occured. LastStatusCode & LastException will be set if an error occured.</returns>
        public bool LockMultiRecord(ref Xtraserv commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back on failure as well, so the caller's object always reflects
            // the file buffer after the attempt.
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record or file in use throws RecordLockedException rather than returning false.
            // Other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// This method attempts to lock a record for editing. A lock is achieved by performing a GetEqual with a lock in it. If the record is presently in use, LastStatus & LastStatuCode will throw an error.
        /// </summary>
        /// <param name="commonObject">The properties of this object will be overwritten with db values retrieved.</param>
        /// <param name="keyNumber">Specify a key by UserDefinedIndexName, or an index number to use for locking.</param>
        /// <returns>True = Success, False = An Error occured. LastStatusCode & LastException will be set if an error occured.</returns>
        public bool LockSingleRecord(ref Xtraserv commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // Same rule as the multi lock: in use throws, any other failure returns false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
