/*
 * Reads and writes NextNum records in a DAT file. It offers keyed and positional reads, a filtered
 * list, insert, update, delete and record locking. Nearly every call first copies the object's
 * tRecBuffer into the shared _datFile.Record, runs one file operation and, on success, copies the
 * record back, so the caller's object mirrors the file's current record. The status of the last
 * operation is kept in _btrStatus, and later calls depend on it. Save picks update or insert from
 * that stored status, and Delete and InsertOrUpdate first position the file through Exists.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Declares no fields of its own; _datFile and _btrStatus are shared by every call on the
    /// instance, so each result depends on the record position and status left by the previous
    /// call.
    /// </summary>
    public class NextNumDALC : _BaseDALC
    {
        // Constructors
        //**********************************************  Constructors
        public NextNumDALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any status other than Ok into an exception, so a
        /// constructed instance always has an opened file; the parameterless constructor opens
        /// nothing, and OpenFile must be called before any read or write.
        /// </summary>
        public NextNumDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
      
          switch (_btrStatus)
          {
            case BtrStatus.Ok:
              break;
            case BtrStatus.FileNotFound:   // Btrieve was unable to find the specified DAT file.
              throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
            default:
              throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
          }
        }

        // DAT File Methods
        //**********************************************  DAT File Methods
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // Fills the eight trailing parameters of the base overload with -1 and stores the
            // status so later calls and the constructor can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        // -- Instance Methods --
        //**********************************************  Instance Methods
        public Boolean Exists(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            // Returns true only when a record with an equal key is found; as a side effect the
            // object's buffer is replaced by the stored record, or cleared when none is found.
            return Get(ref commonObject, keyNumber);
        }

        public Boolean Get(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            // Not-found and every other failure status both collapse to false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// The search key is taken from the object's current buffer, so its key fields must be
        /// filled before the call.
        /// </summary>
        public BtrStatus GetEqual(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        ///<summary>
        /// Uses the specified key for matching.  If the KeyNumbe is -1 then all records will be returned
        ///</summary>
        public List<NextNum> GetList(NextNum commonObject, Int16 keyNumber)
        {
            // Only -1 and 0 are handled; a positive key passes this check but throws inside the
            // loop once a record is read, and if positioning fails first it returns an empty list
            // without throwing.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var resultList = new List<NextNum>();

            var dataIsDesired = true;

            if (keyNumber == -1)
            {
                // With key -1, commonObject is never read, so it may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loads the caller's key values so the scan starts at the first record whose key
                // is greater than or equal to them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // Ends at the first non-Ok status, such as running past the last record, or when the
            // key 0 filter stops the scan.
            while (_btrStatus == BtrStatus.Ok && dataIsDesired)
            {
                // This temporary object is only used to read the current record's key fields for
                // the filter and is disposed on each pass.
                using (var isThisEntireObjectDesired = new NextNum())
                {
                    isThisEntireObjectDesired.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        // GetRecordData creates a new NextNum for every record, so list entries
                        // are separate objects.
                        var recordData = GetRecordData();
                        {
                            resultList.Add(recordData);
                        }
                    }
                    else if (keyNumber == 0)
                    {
                        // Fields are compared trimmed and upper-cased, and a blank NumTypeKey or
                        // numSubType in the request matches anything. A mismatch ends the scan
                        // rather than skipping the record. Example: request agency "ab " with a
                        // blank type returns each following record with agency "AB" until the
                        // first different agency.
                        if (isThisEntireObjectDesired.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                        {
                            if ((isThisEntireObjectDesired.NumTypeKey.Trim().ToUpper() != commonObject.NumTypeKey.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.NumTypeKey.Trim()))

                            {
                                dataIsDesired = false;
                            }
                            else if ((isThisEntireObjectDesired.numSubType.Trim().ToUpper() != commonObject.numSubType.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.numSubType.Trim()))

                            {
                                dataIsDesired = false;
                            }
                            else
                            {
                                var recordData = GetRecordData();
                                {
                                    resultList.Add(recordData);
                                }
                            }
                        }
                        else
                        {
                            dataIsDesired = false;
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }


                // Advances along the same path used to position: an unkeyed GetNext after the
                // unkeyed GetFirst, or the keyed GetNext after GetGreaterOrEqual.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return resultList;
        }
        public BtrStatus GetNext(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref NextNum commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// When no bookmark is set, returns BookmarkFail without touching the file or the object.
        /// </summary>
        public BtrStatus GoToBookMark(ref NextNum commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Fetches by the stored bookmark position and its key, then copies or clears the
                // object the same way as the keyed reads.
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

            _btrStatus = BtrStatus.BookmarkFail;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move through the file without a key, so keyNumber is left at its default
        /// here.
        /// </summary>
        public BtrStatus StepFirst(ref NextNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref NextNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref NextNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref NextNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        // -- Private Methods --
        private NextNum GetRecordData()
        {
            // Builds a new object from the record the file is currently positioned on.
            var returnObject = new NextNum();
            {
                returnObject.tRecBuffer = _datFile.Record.ValueRaw;
                return returnObject;
            }
        }
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NextNum commonObject, Int16 keyNumber = 0)
        {
            // Loading the buffer first is what makes the keyed operations search on the object's
            // key values.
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

            // On failure the object is cleared, so a failed read never leaves stale data in it.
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
        
        // Database Methods
        //**********************************************  Database Methods
        // -- Instance Methods --
        //**********************************************  Instance Methods
        public Boolean Delete(NextNum commonObject, Int16 keyNumber = 0)
        {
            // Exists writes the stored record into, or clears, the same object the caller passed;
            // DeleteLast is called only after that lookup succeeded.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Ok) ? true : false;
            }
            return false;
        }

        
        /// <summary>
        /// On success the record is copied back so any values set during the insert show in the
        /// object; on failure the object is left as it was, unlike the reads, which clear it.
        /// </summary>
        public BtrStatus Insert(ref NextNum commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Returns true only when the chosen update or insert returns Ok.
        /// </summary>
        public Boolean InsertOrUpdate(NextNum commonObject, Int16 keyNumber = 0)
        {
            // Exists runs on a copy because it overwrites the object it is given with the stored
            // record when it is found, and clears it when it is not. The update or insert must use
            // the caller's original values.
            var tempCommon = new NextNum();
            // Copies the caller's buffer into a separate object for the Exists check.
            tempCommon.tRecBuffer = commonObject.tRecBuffer;

            // Check for Existing Record and Update if Exists. Otherwise, Insert.
            return (Exists(ref tempCommon, keyNumber)) ? Update(ref commonObject) == BtrStatus.Ok : Insert(ref commonObject) == BtrStatus.Ok;
        }

        public BtrStatus SaveAndLockMulti(NextNum commonObject, Int16 keyNumber = 0)
        {
            // Passes the multi-record lock type; Save applies a lock only on its insert branch.
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectWithMultiLock);
        }

        public BtrStatus SaveAndLockSingle(NextNum commonObject, Int16 keyNumber = 0)
        {
            // Passes the single-record lock type; Save applies a lock only on its insert branch.
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectWithSingleLock);
        }
        
        /// <summary>
        /// UpdateRecord takes no key, so the record it changes depends on the file's current
        /// position from an earlier read.
        /// </summary>
        public BtrStatus Update(ref NextNum commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        // -- Private Methods --

        ///<summary>
        /// Saves a NextNum Object
        ///</summary>
        private BtrStatus Save(NextNum commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{

		    // BtrOpCode.None means save without locking. Any other lock type is rejected before
		    // the file is touched.
		    switch (lockType)
		    {
                case BtrOpCode.GetDirectWithSingleLock:
                case BtrOpCode.GetDirectWithMultiLock:
                case BtrOpCode.None:
                    break;
                
                default:
			        throw new ArgumentOutOfRangeException("lockType");
            }

            // Save never searches, so the caller must run a read just before it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the record is known, then the record exists and needs to be updated
            if (_btrStatus == BtrStatus.Ok)
            {
                // Reached when the previous call on this instance returned Ok, for example a
                // GetEqual that found the record; the lock type is not used on this branch.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Otherwise, the record does not exist.
                _btrStatus = _datFile.InsertRecord();
				
                // We did not lock the record when we get it, so we need to lock it now if it was successfully inserted
                if (_btrStatus == BtrStatus.Ok)
                {
                    // The lock methods overwrite _btrStatus, so Save then returns the lock's
                    // status instead of the insert's, and a RecordLockedException from them
                    // propagates out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectWithSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetDirectWithMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
          
            return _btrStatus;
        }

        public Boolean LockMultiRecord(ref NextNum commonObject, Int16 keyNumber)
        {
            // Unlike the reads, the record is copied back whatever the status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held by another user raises RecordLockedException instead of
            // returning false; any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }

        public Boolean LockSingleRecord(ref NextNum commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Like LockMultiRecord, copies the record back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // A record or file held by another user raises RecordLockedException; any other
            // failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Ok;
        }
    }
}
