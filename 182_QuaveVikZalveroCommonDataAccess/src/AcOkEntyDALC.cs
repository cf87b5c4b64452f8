using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcOkEntyDALC : _BaseDALC
    {
        #region CONSTRUCTORS
        public AcOkEntyDALC() : base() { }

        /// <summary>
        /// Prepares the file object for use with Btrieve.
        /// </summary>
        /// <param name="datFileName">The full or relative path to the file.</param>
        /// <param name="userId">Oiginating process</param>
        /// <param name="enableTimestamp">true = Enable timestamp, false = Do not enable timestamp</param>
        /// <param name="accessMode">The desired mode for opening the file. Defaults to FileMode.CreateOrOpen.</param>
        /// <param name="cacheTimeout">How long a Cache object initialized from FileData MRU will remain; this does not release the FileObject; -1 = does not expire(do not use)</param>
        /// <param name="systemId">Computer name or NT Login</param>        
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        public AcOkEntyDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.CreateOrOpen, int cacheTimeout = -1,
            string systemId = " ") : base()
        {

            // Every status other than NoError makes construction fail. FileNotFound is turned into
            // FileNotFoundException and the rest into IOException carrying the status.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion
        /// <summary>
        /// Opens the associated DAT file in the current call context for Btrieve file IO operations.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.CreateOrOpen,
            int cacheTimeout= -1, bool enableTimestamp= true,
            string userId = " ", string systemId = " ")
        {
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 103,
                111, 115, -1,
                122, 130, 134, -1);
            // The status is also kept in _btrStatus, where the constructor reads it.
            return _btrStatus;
        }
                
        #region Public Methods
        /// <summary>
        /// Performs a simple test to determine if the supplied object exists. Return type is Boolean.
        /// </summary>
        /// <param name="commonObject"></param>        
        /// <returns></returns>        
        public bool Exists(ref AcOkEnty commonObject, short keyNumber = 0) {
            // Exists has the same side effects as Get. It repositions the file and fills or clears
            // commonObject, and Delete and InsertOrUpdate rely on that positioning.
            return this.Get(ref commonObject, keyNumber);
        }
            
        /// <summary>
        /// Performs a GetEqual to obtain the object supplied and populate context data. Return type is Boolean.
        /// </summary>
        /// <param name="commonObject"></param>        
        /// <returns></returns>        
        public bool Get(ref AcOkEnty commonObject, short keyNumber = 0) {
            // Only NoError counts as found. Any other status, including errors other than not
            // found, returns false.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Performs a btrieve GetEqual operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BTRStatus code</returns>        
        public BtrStatus GetEqual(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetFirst operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetFirst(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetGreater operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetGreater(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetGreaterOrEqual operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetGreaterOrEqual(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetLast operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetLast(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetLess operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetLess(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetLessOrEqual operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the _btrRecData and _btrIDXData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetLessOrEqual(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns an output parameter of List QuaveVik.Objects.AcOkEnty.Common populated from an Btrieve Key path
        /// </summary>
        /// <param name="commonObject">The reference key may have values of interest used to compare.</param>
        /// <param name="keyNumber">0-Based reference key index used to compare.  Use -1 for GetAll()</param>        
        /// <exception cref="System.ArgumentException">If keyNumber is not a supported key</exception>
        /// <exception cref="System.ArgumentNullException">If commonObject is null</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">If keyNumber is less than -1.</exception>
        public List<AcOkEnty> GetList(AcOkEnty commonObject, short keyNumber) {
            // assume keyNumber is valid because we have no way of knowing how many indexes when supporting
            // this object when cross-environment.  Instead we'll specialize this method call
            // accordingly once we can enumerate the DataObject indexes.
            if (keyNumber < -1) {

                throw new ArgumentOutOfRangeException("keyNumber");
            }
            //commonObject may have filter criteria if no error and optional record count greater than zero
            List<AcOkEnty> objList = new List<AcOkEnty>();
            bool matchingRecord = true;
            // get the first record
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst();
            }
            else {
                if (commonObject == null)  {
                    throw new ArgumentNullException("commonObject");
                }
               
                // The search values in commonObject set the start point for GetGreaterOrEqual on
                // the chosen key.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // while matching records exist...
            while (_btrStatus == BtrStatus.NoError && matchingRecord) {
                // convert the btr buffer to a .NET buffer that users can work with
                // we don't want the users working with the datafile due to locking concerns
                // which could cause a data integrity issue.
                using (AcOkEnty record = new AcOkEnty()) {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        case -1:
                            objList.Add(this.GetRecordData());
                            break;
                        case 0:
                            // AccidentNum is compared after trimming and upper-casing, so " ab1"
                            // and "AB1 " match. The listing ends at the first record whose
                            // AccidentNum differs.
                            if (record.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper()) {
                                // A blank EntityNum in commonObject returns every record for the
                                // accident. A non-blank one stops the listing at the first record
                                // whose EntityNum differs. Only the unbroken run of matches from
                                // the start point is returned.
                                if (record.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.EntityNum.Trim()))
                                {
                                    matchingRecord = false;
                                }
                                else
                                {
                                    objList.Add(this.GetRecordData());
                                }
                            }
                            else {
                                matchingRecord = false;
                            }
                            break;                        
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                }
                // get next
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext();
                }
                else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return objList;
        }

        /// <summary>
        /// Performs a btrieve GetNext operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the RecData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetNext(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a btrieve GetPrevious operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the RecData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus GetPrevious(ref AcOkEnty commonObject, short keyNumber = 0) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        public BtrStatus GoToBookMark(ref AcOkEnty commonObject) {
            // When no bookmark is set, commonObject is left untouched and NotBookmarked is
            // returned. Only a failed GetDirect clears it.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.NotBookmarked;
            return _btrStatus;
        }

        /// <summary>
        /// Performs a buffered btrieve operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the RecData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus StepFirst(ref AcOkEnty commonObject) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a buffered btrieve operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the RecData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus StepLast(ref AcOkEnty commonObject) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        /// <summary>
        /// Performs a buffered btrieve operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the RecData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus StepNext(ref AcOkEnty commonObject) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a buffered btrieve operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the RecData buffers will be assigned the values represented by the Return Value. 
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>Returns a BtrStatus code</returns>        
        public BtrStatus StepPrevious(ref AcOkEnty commonObject) {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion Public Methods

        #region private methods
        /// <summary>
        /// Returns the record data from the Btrieve file buffer within a QuaveVik.Objects.AcOkEnty.Common populated with the Btrieve record data.
        /// </summary>        
        private AcOkEnty GetRecordData() {
            AcOkEnty record = new AcOkEnty();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Performs a btrieve operation using the DataContext to build the Btrieve DataBuffer and Index DataBuffer. Upon return the supplied commonObject will be populated with the record data
        /// from the btrieve record buffer.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOkEnty commonObject, short keyNumber = 0) {
            // The caller's buffer is loaded first so the Get operations can read their key values
            // from it. The Step operations ignore both the buffer's key values and keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation) {               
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

            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else {
                // On any failed operation the caller's object is emptied, not left as passed in. A
                // caller that needs its values after a miss must copy them beforehand.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Database Methods

        #region IBTRFile Members

        /// <summary>
        /// Performs a Btrieve Deletion operation.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public bool Delete(AcOkEnty commonObject, short keyNumber = 0) {
            // Did I find a matching

            if (this.Exists(ref commonObject, keyNumber)) {
                // DeleteLast acts on the record found by the Exists call just above. On a miss, or
                // when the delete fails, the method returns false.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.NoError) {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Performs a Btrieve Insert operation.
        /// </summary>
        /// <param name="commonObject">The record to insert.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref AcOkEnty commonObject) {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;            
            _btrStatus = _datFile.InsertRecord();
            // A failed insert leaves commonObject as it was, unlike the get operations, which
            // clear it on failure. On success the buffer is refreshed from the file buffer after
            // the insert.
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs an Btrieve Insert or Update operation.
        /// </summary>
        /// <param name="commonObject">The record to insert or update.</param>
        /// <param name="keyNumber">The key used to look up an existing record.</param>        
        public bool InsertOrUpdate(AcOkEnty commonObject, short keyNumber = 0) {
            // The copy is taken before the lookup because Exists puts the stored record into
            // commonObject's buffer on a hit and clears it on a miss. The values to write come
            // from targetObject.
            AcOkEnty targetObject = new AcOkEnty();
            targetObject.tRecBuffer = commonObject.tRecBuffer;
            // Update writes to the record Exists has just positioned on. Any Btrieve call placed
            // between the two would change which record gets updated.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // we found a match so update.  RecData contains the matching row's Info at this point				
                return (this.Update(ref targetObject) == BtrStatus.NoError);
            }
            else 
            {
                return (this.Insert(ref targetObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Performs an Return Status Btrieve Insert or Update operation.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">The key used when locking the record.</param>        
        public BtrStatus SaveAndLockMulti(AcOkEnty commonObject, short keyNumber = 0) {
            return this.Save(commonObject, keyNumber, BtrOpCode.Get_LockMulti);
        }

        /// <summary>
        /// Performs an Return Status Btrieve Insert or Update operation.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">The key used when locking the record.</param>        
        public BtrStatus SaveAndLockSingle(AcOkEnty commonObject, short keyNumber = 0) {
            return this.Save(commonObject, keyNumber, BtrOpCode.Get_LockSingle);
        }

        /// <summary>
        /// Performs a Btrieve Update operation.
        /// </summary>
        /// <param name="commonObject">The record to update.</param>
        public BtrStatus Update(ref AcOkEnty commonObject) {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            // As with Insert, the caller's object is refreshed only on success. The update applies
            // to whichever record the file is currently positioned on.
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Performs an operation based on whether the current call will/should apply locking of the current record.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType">Indicates whether the current call will/should apply locking of the current record.</param>
        private BtrStatus Save(AcOkEnty commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOperation) {
            // NoOperation passes this check, but the two public callers only ever pass
            // Get_LockSingle or Get_LockMulti.
            if (lockType != BtrOpCode.NoOperation && lockType != BtrOpCode.Get_LockSingle && lockType != BtrOpCode.Get_LockMulti) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save picks update or insert from _btrStatus left by the previous call on this
            // object, not from a lookup of its own. Whether it updates depends on the last read or
            // write having succeeded, so callers should position on the record (for example with
            // Get or Exists) right before calling it.
            if (_btrStatus == BtrStatus.NoError) {
                // the last operation succeeded so we'll update the current record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else {
                // The record is locked only on this insert path. When the update path is taken, no
                // lock is applied whatever lockType says.
                _btrStatus = _datFile.InsertRecord();
                // if inserting and the status is NoError and therefore inserted successfully...
                if (_btrStatus == BtrStatus.NoError) {
                    // The lock call overwrites _btrStatus, so after a successful insert Save
                    // returns the lock's status, not the insert's. If the lock throws
                    // RecordLockedException, the inserted record stays in the file.
                    switch (lockType) {
                        case BtrOpCode.Get_LockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Get_LockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;                        
                    }
                }
            }
            return _btrStatus;
        }

        #endregion
        #endregion

        #region Locking Methods

        /// <summary>
        /// This method works the same as the GetEqual except the record returned is also locked for modification.
        /// </summary>
        public bool LockMultiRecord(ref AcOkEnty commonObject, short keyNumber) {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file buffer holds then.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict is raised as RecordLockedException rather than returned as false.
            // Other failures return false.
            if (this.RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            
            return (this._btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// This method works the same as the GetEqual except the record returned is also locked for modification.
        /// </summary>
        public bool LockSingleRecord(ref AcOkEnty commonObject, short keyNumber) {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict throws instead of returning false. The status that caused it remains
            // in _btrStatus.
            if (this.RecordWasLocked)  {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            
            return (this._btrStatus == BtrStatus.NoError);            
        }
        #endregion
    }
}
