using System;
using System.Collections.Generic;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;



namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class encapsulates all of the data access code for the component's Data Access Layer.
    /// </summary>
    public class CaseLinkDALC : _BaseDALC
    {
        // key 0 = RelatedNumberType, key 1 = PrimaryNumberType, key 2 = LinkedNumberType
        private enum CaseLinkKeys : short { RelatedNumberType, PrimaryNumberType, LinkedNumberType }
        #region Constructors

        public CaseLinkDALC()
        : base()
        {
        }

        public CaseLinkDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // A non-success status is turned into an exception, so a constructed instance always
            // has an open file. The parameterless constructor opens nothing, and OpenFile must be
            // called before any other method.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch(_btrStatus)
            {
                case BtrStatus.StsNoError:
                    break;
                case BtrStatus.StsErrorOpenningFile:
                    // Only StsErrorOpenningFile maps to FileNotFoundException; every other
                    // non-success status becomes IOException carrying the status name.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens a file with the name specified.  A file mode may also be specified to allow you to specify the type of access to permit.
        /// A timeout period may also be specified.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="userId"></param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // These values are positional; keep each one beside the label that names its parameter
            // in the base overload.
            _btrStatus = OpenFile( datFileName,  accessMode,  cacheTimeout,  enableTimestamp,  userId, systemId,
                   45, // relatedTypeLen
                   53, // relatedNumberLen
                   57, // relatedTypeOff
                   -1, // relatedNumberOff
                   64, // linkedTypeLen
                   72, // linkedNumberLen
                   76, // linkedTypeOff
                   -1  // linkedNumberOff
                   );
            // The status is also kept in _btrStatus, which later calls such as Save read.
            return _btrStatus;
        }
        #endregion

#region Public Methods




        /// <summary>
        /// This method attempts to get the common object for the record specified, if it exists.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            // This is the same as Get: on success the object is filled from the stored record,
            // otherwise it is cleared.
            return(Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method attempts to retrieve a record from the file by the key specified using the values of the specified common object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Get(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            // Any non-success status, not only key-not-found, reports false.
            return(GetEqual(ref commonObject, keyNumber) == BtrStatus.StsNoError);
        }
        /// <summary>
        /// This method retrieves a record from the file using the key of of the specified common object.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetEqual(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method retrieves the first record for the specified key.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetFirst(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This methods retrieves the next record sequentially by the key provided with a value that is greater than the object provided.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetGreater(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This methods retrieves the next record sequentially by the key provided with a value that is greater than or equal to the specified object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method retrieves the last record for the specified key.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetLast(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method retrieves the previous record for the specified key with a key value less than the value specified in the commonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetLess(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method retrieves the previous record for the specified key in reverse sequence that has a key value less than or equal to the value specified in the commonObject.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetLessOrEqual(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method retrieves a list of records that meet the key provided.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber">If set to -1 no filtering will occur and all records from the starting point will be retrieved.
        ///  key 0  = CaseLink.RelatedNumberType
        ///  key 1  = CaseLink.PrimaryNumberType
        ///  key 2  = CaseLink.LinkedNumberType
        /// </param>
        /// <returns></returns>
        public List<CaseLink> GetList(CaseLink commonObject, short keyNumber)
        {
            // Only -1 and the key numbers 0 to 2 are meaningful. A larger value is rejected only
            // once a first record has been read, so on an empty file or failed start it returns an
            // empty list instead of throwing.
            if(keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            
            bool retrievalIsValid = true;
            List<CaseLink> commonObjectList = new List<CaseLink>();
            
            // Set up query starting position
            if(keyNumber == -1) 
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if(commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The filter's buffer supplies the key value, so the scan starts at the first
                // record whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
              
            // Retrieve recordset according to parameters
            while(_btrStatus == BtrStatus.StsNoError && retrievalIsValid)
            {
                using (CaseLink tCommonObject = new CaseLink())
                {
                    // This copy of the current record is used only to compare fields against the
                    // filter.
                    tCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            commonObjectList.Add(GetRecordData());
                            break;

                        case 0: // CaseLink.RelatedNumberType
                            // Fields are compared after trimming and upper-casing, so "ab1 "
                            // matches "AB1". A filter field that is blank after trimming matches
                            // any value.
                            if (tCommonObject.CaseNumber.Trim().ToUpper()==commonObject.CaseNumber.Trim().ToUpper())
                            {
                                // Each break here leaves the switch with retrievalIsValid false,
                                // which stops the loop after this record.
                                if (tCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    retrievalIsValid = false;
                                    break;
                                }
                                if (tCommonObject.LinkedCaseNumber.Trim().ToUpper() != commonObject.LinkedCaseNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LinkedCaseNumber.Trim()))
                                {
                                    retrievalIsValid = false;
                                    break;
                                }
                                if (tCommonObject.LinkedCaseType.Trim().ToUpper() != commonObject.LinkedCaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LinkedCaseType.Trim()))
                                {
                                    retrievalIsValid = false;
                                    break;
                                }
                                commonObjectList.Add(GetRecordData());
                            }
							else
							{
								// A different case number means the scan has moved past the
								// requested group.
								retrievalIsValid = false;
							}
							break;

                        case 1: // CaseLink.PrimaryNumberType
                            // Key 1 filters on case number and type only; the linked fields in the
                            // filter are ignored.
                            if (tCommonObject.CaseNumber.Trim().ToUpper()==commonObject.CaseNumber.Trim().ToUpper())
                            {
                                if (tCommonObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CaseType.Trim()))
                                {
                                    retrievalIsValid = false;
                                    break;
                                }
                                commonObjectList.Add(GetRecordData());
                            }
							else
							{
								retrievalIsValid = false;
							}
							break;

                        case 2: // CaseLink.LinkedNumberType
                            // Key 2 filters on the linked case number and type; CaseNumber and
                            // CaseType in the filter are ignored.
                            if (tCommonObject.LinkedCaseNumber.Trim().ToUpper()==commonObject.LinkedCaseNumber.Trim().ToUpper())
                            {
                                if (tCommonObject.LinkedCaseType.Trim().ToUpper() != commonObject.LinkedCaseType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LinkedCaseType.Trim()))
                                {
                                    retrievalIsValid = false;
                                    break;
                                }
                                commonObjectList.Add(GetRecordData());
                            }
							else
							{
								retrievalIsValid = false;
							}
							break;

						default:
						   throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } ;
                }

                // Retrieve next record
                if(keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            
            // Return result set
            return commonObjectList;
        }

        /// <summary>
        /// This method retrieves the next record relative to the record specified by the common object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetNext(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
       {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
       }

        /// <summary>
        /// This method retrieves the previous record relative to the record specified by the common object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus GetPrevious(ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
       {
            return(ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// This method retrieves the record at the bookmarked position, if a bookmark is set.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref CaseLink commonObject)
        {
            // Without a bookmark the result is StsKeyValueNotFound and, unlike a failed read,
            // commonObject is left unchanged.
            if(_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.StsNoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, matching the other Get methods.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.StsKeyValueNotFound;
                return _btrStatus;
            }
        }
        
        /// <summary>
        /// This method retrieves the first record by record sequence number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
		public BtrStatus StepFirst(ref CaseLink commonObject)
        {
            // Step operations move by physical record position, so the key number passed is not
            // used.
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }
        
        /// <summary>
        /// This method retrieves the last record by record sequence number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
		public BtrStatus StepLast(ref CaseLink commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        /// <summary>
        /// This method retrieves the next record by record sequence number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
		public BtrStatus StepNext(ref CaseLink commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        /// <summary>
        /// This method retrieves the previous record by record sequence number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
		public BtrStatus StepPrevious(ref CaseLink commonObject)
        {
            return(ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        /// <summary>
        /// This method populates a common object with the current record data.
        /// </summary>
        /// <returns></returns>
        private CaseLink GetRecordData()
        {
            CaseLink commonObjectItem = new CaseLink();
            commonObjectItem.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObjectItem;
        }


        /// <summary>
        /// Used by many of the "Get" methods this method performs a Btrieve operation to
        /// retrieve a record of data.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            // The caller's buffer is loaded first so key-based operations read their search value
            // from it; the Step operations ignore it.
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


            if(_btrStatus == BtrStatus.StsNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the object is cleared, so the caller's search values are lost;
                // keep a copy when a lookup may need to be retried.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

#endregion // Public Methods


#region Commit Methods


        /// <summary>
        /// This method performs a delete of the data for the common object provided.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public bool Delete(CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {

            // Exists must run first so the file is positioned on the matching record that
            // DeleteLast removes. As a side effect the caller's object receives the stored record,
            // or is cleared when nothing matches.
            if(Exists(ref commonObject,keyNumber))
            {
                _btrStatus = DeleteLast();
                if(_btrStatus == BtrStatus.StsNoError)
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
       
        /// <summary>
        /// This method inserts a new record into the database using the data from the record specified.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus</returns>
		public BtrStatus Insert(ref CaseLink commonObject)
        {
            // On failure the object keeps the data it was given; on success it is refreshed from
            // the file's buffer after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if(_btrStatus == BtrStatus.StsNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
       
        /// <summary>
        /// This method performs an insert or update on the specified record.  
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public bool InsertOrUpdate(CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            // Exists below overwrites commonObject's buffer with the stored record, or passes it
            // to tClearRec when none matches. The caller's data is copied first so the copy, not
            // the lookup result, is what gets written.
            var tempCommonObject = new CaseLink();
            
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            
            // A successful lookup also positions the file on the matching record, which Update
            // then rewrites in place.
            if(Exists(ref commonObject, keyNumber))
            {
                return Update(ref tempCommonObject) == BtrStatus.StsNoError;
            }
            else
            {
                return Insert(ref tempCommonObject) == BtrStatus.StsNoError;
            }
        }

        /// <summary>
        /// This method saves the record specified and, if it was inserted, places a multiple record lock on it.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus SaveAndLockMulti(CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            // The key number is used only for the lock that follows an insert; whether to update
            // or insert is still decided by the preceding status.
            return Save(commonObject,keyNumber, lockType: BtrOpCode.MultiNoWaitLock);
        }
        /// <summary>
        /// This method saves the record specified and, if it was inserted, places a single record lock on it.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
		public BtrStatus SaveAndLockSingle(CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType)
        {
            return Save(commonObject,keyNumber, lockType: BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// This method updates the current record in the database with the data of the specified common object.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns>BtrStatus</returns>
		public BtrStatus Update(ref CaseLink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This rewrites the record the file is currently positioned on, so a successful Get of
            // that record must come first on this instance.
            _btrStatus = _datFile.UpdateRecord(-1);
            if(_btrStatus == BtrStatus.StsNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }



        /// <summary>
        /// This private method, accessed by the SaveAndLock methods performs a save or insert for
        /// the common object specified and places a lock on the data according to the lock type 
        /// specified by the lockType.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(CaseLink commonObject, short keyNumber = (short)CaseLinkKeys.RelatedNumberType, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is the sentinel for no lock; only the two no-wait lock codes are
            // accepted besides it.
            if(lockType != BtrOpCode.None &&
                lockType != BtrOpCode.SingleNoWaitLock &&
                lockType != BtrOpCode.MultiNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on whatever operation last set _btrStatus
            // on this instance, not on a lookup made here. A Get for the same record must run just
            // before, so a success leaves the file positioned on it for UpdateRecord; any failure,
            // including one from an unrelated earlier call, leads to an insert.
            if(_btrStatus == BtrStatus.StsNoError)
            {
                // If the last operation succeeded, then do an update operation
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Otherwise do an insert operation
                _btrStatus = _datFile.InsertRecord();

                // The lock is placed only after a successful insert; an update path never locks.
                // If the lock call throws RecordLockedException, the inserted record stays in the
                // file.
                if(_btrStatus == BtrStatus.StsNoError)
                {
                    switch(lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }

                        case BtrOpCode.MultiNoWaitLock:
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }

                        default:
                            // do nothing
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        /// <summary>
        /// This method places a multiple record lock on a record using the commonObject data and the key provided.
        /// If the record is in use by another workstation or already locked a RecordLockedException 
        /// is thrown.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref CaseLink commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, so the object reflects the file
            // buffer even after a failed lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // A record held elsewhere raises RecordLockedException; any other failure returns
            // false instead of throwing.
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.StsNoError;
            }
        }
          
        /// <summary>
        /// This method locks a single record using the commonObject data and the key provided.  
        /// If the record is in use by another workstation or already locked a RecordLockedException 
        /// is thrown.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref CaseLink commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same rules as LockMultiRecord: a held record throws, other failures return false.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            if(RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.StsNoError;
            }
        }
        
#endregion // Commit Methods
    }

}
