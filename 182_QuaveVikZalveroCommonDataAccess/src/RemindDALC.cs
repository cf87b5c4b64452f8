using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides functionality to read the underlying data store for Remind.
    /// </summary>
    public class RemindDALC : _BaseDALC
    {
        
        #region Public Constructors

        /// <summary>
        /// Default constructor.  Be sure to call OpenFile function later to complete DALC initialization.
        /// </summary>
        public RemindDALC()
            : base()
        {
        }

        /// <summary>
        /// Constructor.  Has all required initialization and can be used immediately after being constructed.
        /// </summary>
        /// <param name="datFileName">Data store to access/query.  This value should only contain file name with extension.</param>
        /// <param name="accessMode">Access mode -- Read Only, Read Write and Exclusive.</param>
        /// <param name="cacheTimeout">Number of seconds between cache refreshes.  Zero seconds is the same as opening a file using accessMode "ReadOnlyUnlimited".</param>
        /// <param name="enableTimestamp">Indicates whether updated records will have their timestamp field "Last Changed" automatically updated.</param>
        /// <param name="userId">User Id value.  Use as a key if checking what user has the file open.</param>
        public RemindDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // The opened status is stored in _btrStatus by OpenFile, and the switch below depends
            // on that.
            OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok: //Success!
                    break;
                // A missing file is reported separately so callers can catch FileNotFoundException
                // apart from other open failures.
                case BtrStatus.FileNotFound: //Generic message
                        throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                        // Every other non-Ok status becomes an IOException that includes the
                        // status name.
                        throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion


        #region Public Functions

        /// <summary>
        /// Open or reconnect a Btrieve data store.
        /// </summary>
        /// <param name="datFileName">Data store to access/query.  This value should only contain file name with extension.</param>
        /// <param name="accessMode">Access mode -- Read Only, Read Write and Exclusive.</param>
        /// <param name="cacheTimeout">Number of seconds between cache refreshes.  Zero seconds is the same as opening a file using accessMode "ReadOnlyUnlimited".</param>
        /// <param name="enableTimestamp">Indicates whether updated records will have their timestamp field "Last Changed" automatically updated.</param>
        /// <param name="userId">User Id value.  Use as a key if checking what user has the file open.</param>
        /// <returns><see cref="BtrStatus" /> class member indicates the result of the last Btrieve operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in the member as well, because later operations such as Save read
            // _btrStatus as the result of the last call.
            _btrStatus = base.OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);
            
            return _btrStatus;
        }


        /// <summary>
        /// Attempts to get the record from the data store.  A successful operation will indicate the record exist.
        /// </summary>
        /// <param name="commonObject">Object holding the key values to look up.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Boolean; True if the record exists, False otherwise.</returns>
        public bool Exists(ref Remind commonObject, short keyNumber = 0)
        {
            // A successful check also positions the file on the found record and loads it into
            // commonObject.
            return Get(commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to get the record from the data store using the record stored in <see cref="commonObject" /> object.
        /// </summary>
        /// <param name="commonObject">Object holding the key values to look up.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Boolean; True if the record was found, False otherwise.</returns>
        public bool Get(ref Remind commonObject, short keyNumber = 0)
        {
            // Any status other than Ok, including errors that are not a miss, is reported as
            // false.
            return this.GetEqual(commonObject: ref commonObject, keyNumber: keyNumber) == BtrStatus.Ok;;
        }

        /// <summary>
        /// Attempts to get the record from the data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetEqual(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to get the first record from the data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetFirst(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetFirst, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to get the first record from the data store that has a key value greater than the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetGreater(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreater, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to gets the first record from the data store that has a key value greater than or equal to the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetGreaterOrEqual(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreaterOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to gets the last record from the data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetLast(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLast, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to get the first record from the data store that has a key value less than the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetLess(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLess, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to gets the first record from the data store that has a key value less than or equal to the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetLessOrEqual(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLessOrEqual, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Gets a list of all records matching the cross-reference on the target index.
        /// </summary>
        /// <param name="commonObject">Target object used to filter results.</param>
        /// <param name="keyNumber">Index to use for lookup.  Key must have data stored in the target object.  Using -1 will result in a listing of all records.</param>
        /// <returns>Empty or populated List(Of Remind).</returns>
        /// <exception cref="ArgumentOutOfRangeException"> </exception>
        /// <exception cref="ArgumentException"> </exception>
        /// <exception cref="ArgumentNullException"> </exception>
        public List<Remind> GetList(Remind commonObject, short keyNumber)
        {
            // The valid range is -1 (sequential, unfiltered) and 0 (PersonnelID filter). Values
            // above 0 pass this check but throw at the loop only once a first record has been
            // read. If the first read finds nothing, they return an empty list instead.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
            
            List<Remind> list = new List<Remind>();
            Boolean continueOperation = true;

            //Get the first record...
            //The "GetNext" while loop below will start with the record after this record.
            if (keyNumber == -1)
            {
                //Get first will get the first record in the file using a "sequential read" -- index/key will be ignored.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject may be null only for keyNumber -1, because only the keyed path
                // reads its key fields.
                if (commonObject is null) throw new ArgumentNullException("commonObject");
                
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // GetGreaterOrEqual positions at the first key not below the filter. Records then
                // arrive in key order, so the first non-matching record ends the run and the loop
                // can stop there.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                
            }

            //Do looping bit.  Start with initial result from prime get.
            while (_btrStatus == BtrStatus.Ok && continueOperation)
            {
                //I'm saving this off separately in case it's changed in the process...memory is cheap.
                using (Remind compareRecord = new Remind())
                {
                    // The raw buffer is copied into a separate object so the comparisons read a
                    // snapshot of the current record.
                    compareRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        //Save this off, then continue with GETNEXT operation
                        list.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        //PersonnelID Fields
                        if (compareRecord.PersonnelID.Trim().ToUpper() == commonObject.PersonnelID.Trim().ToUpper())
                        {
                            // ForDate and Seq narrow the match only when the filter value is
                            // non-blank, and all comparisons are trimmed and case-insensitive. For
                            // example, with PersonnelID "AB", ForDate blank and Seq blank, every
                            // record for "AB" is listed. With ForDate set, the loop stops at the
                            // first "AB" record whose ForDate differs. With Seq also set, it stops
                            // at the first record in that date whose Seq differs.
                            if (compareRecord.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ForDate.Trim()))
                            {
                                //Exit the while loop
                                continueOperation = false;
                            }
                            else if (compareRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                //Exit the while loop
                                continueOperation = false;
                            }
                            else
                            {
                                //Save this off, then continue with GETNEXT operation
                                list.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            //Exit the while loop
                            continueOperation = false;
                        }
                    }
                    else
                    {
                        // Only key 0 has matching rules here. Other keys have no stop condition
                        // defined.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //Get the next record...
                if (keyNumber == -1)
                {
                    // Sequential reads continue with GetNext without a key, matching the unkeyed
                    // GetFirst that started the loop.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // The same key as the opening read is used, so the scan follows that index
                    // order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                    
                }
            }

            return list;
        }

        /// <summary>
        /// Attempts to get a  record from the data store that has a key value following the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetNext(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetNext, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to get a record from the data store that has a key value preceding the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GetPrevious(ref Remind commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetPrevious, commonObject: ref commonObject, keyNumber: keyNumber);
        }

        /// <summary>
        /// Attempts to go to the stored bookmark position of the underlying data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus GoToBookMark(ref Remind commonObject)
        {
            // Without a stored bookmark the status is set to InvalidRecordAddress and commonObject
            // is left unchanged.
            if (_datFile.BookmarkIsSet)
            {
                // The stored bookmark key is used so that later Next/Previous calls continue along
                // the same index as when the bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                
                if (_btrStatus == BtrStatus.Ok)
                {
                     commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object so stale data is not mistaken for the
                    // bookmarked record.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to get the first record from the data store.  This will only have a successful result if
        /// no get or step operation have been done to establish a sequence pointer for the underlying data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus StepFirst(ref Remind commonObject)
        {
            // The key number passed is ignored by step operations.
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepFirst, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Attempts to get the last record from the data store.  This will only have a successful result if
        /// no get or step operation have been done to establish a sequence pointer for the underlying data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus StepLast(ref Remind commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepLast, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Attempts to get a  record from the data store that has a key value following the given key value.  This will only have a successful result if
        /// no operation have been done to establish a sequence pointer for the underlying data store.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus StepNext(ref Remind commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepNext, commonObject: ref commonObject, keyNumber: 0);
        }

        /// <summary>
        /// Attempts to get a record from the data store that has a key value preceding the given key value.
        /// </summary>
        /// <param name="commonObject">Object to load with data from the underlying datastore. Actual object type is dynamic.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus StepPrevious(ref Remind commonObject)
        {
            return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepPrevious, commonObject: ref commonObject, keyNumber: 0);
        }

        #endregion


        #region Private Functions

        /// <summary>
        /// Commonly used function to tie the current data record into the common CAD object for
        /// exposure to higher application layers.
        /// </summary>
        private Remind GetRecordData()
        {
            Remind commonObject = new Remind();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Do Get statement on the underlying BtrieveFile.
        /// </summary>
        /// <param name="operation">Type of get operation we want to perform.</param>
        /// <param name="commonObject">Object to load with data from the underlying datastore.</param>
        /// <param name="keyNumber">When getting on the underlying datastore no key/index is applied for comparison operations. Use -1 for no comparison.</param>
        /// <returns>Last underlying data access operation status.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Remind commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the key fields it holds are sent with the
            // operation. For a Get call, key values must be set in commonObject beforehand.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Step operations read in physical order and take no key, so keyNumber is ignored for
            // them.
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

            // On success the object takes the record that was read. On any failure it is cleared,
            // so callers cannot reuse their key values after a miss without setting them again.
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


        #region Insert/Update/Lock/Save Functions

        /// <summary>
        /// Attempts to delete the record from the data store.
        /// </summary>
        /// <param name="commonObject">Object holding the key values of the record to delete.</param>
        /// <param name="keyNumber">Key number used to find the record.</param>
        /// <returns>True if the record was found and deleted, False otherwise.</returns>
        public bool Delete(Remind commonObject, short keyNumber = 0)
        {

            // This lookup also loads commonObject with the stored record, or clears it when
            // nothing matches.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete follows the GetEqual in Exists directly, so the record found by the
                // key is the one removed.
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
        /// Insert common object into the underlying database as a new record.
        /// </summary>
        /// <param name="commonObject">Object holding the record to insert.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus Insert(ref Remind commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so the object reflects the record as the
            // file left it. On failure the object keeps the caller's data.
            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to update the record in the data store, or inserts it if it does not exist.
        /// </summary>
        /// <param name="commonObject">Object holding the record to save.</param>
        /// <param name="keyNumber">Key number used to find the record.</param>
        /// <returns>True if the record was saved, False otherwise.</returns>
        public bool InsertOrUpdate(Remind commonObject, short keyNumber = 0)
        {
            Remind tempObject = new Remind();
            // The caller's values are copied first because Exists overwrites commonObject's
            // buffer. A hit replaces it with the stored record and a miss clears it, so writing
            // commonObject afterwards would lose the new data.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update runs straight after the GetEqual inside Exists, so the record just
                // found is the one replaced. Any operation put between the two would move the
                // position.
                return (Update(ref tempObject) == BtrStatus.Ok); 
            }

            return (Insert(ref tempObject) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves the record and, if it was newly inserted, locks it with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">Object passed in to hold data read from datafile. This aids in absolute updating</param>
        /// <param name="keyNumber">If record does not exist, key number to use for lock.</param>
        /// <returns>Last underlying data access operation status.</returns>
        /// <exception cref="RecordLockedException"></exception>
        public BtrStatus SaveAndLockMulti(Remind commonObject, short keyNumber = 0)
        {
            // The multiple record lock is applied only when Save inserts a new record.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetDirectAndLockMulti);
        }

        /// <summary>
        /// Saves the record and, if it was newly inserted, locks it with a single record lock.
        /// </summary>
        /// <param name="commonObject">Object passed in to hold data read from datafile. This aids in absolute updating</param>
        /// <param name="keyNumber">If record does not exist, key number to use for lock.</param>
        /// <returns>Last underlying data access operation status.</returns>
        /// <exception cref="RecordLockedException"></exception>
        public BtrStatus SaveAndLockSingle(Remind commonObject, short keyNumber = 0)
        {
            // The single record lock is applied only when Save inserts a new record.
            return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetDirectAndLockSingle);
        }

        /// <summary>
        /// Attempts to Update the record data store.
        /// </summary>
        /// <param name="commonObject">Object holding the record to update.</param>
        /// <returns>Last underlying data access operation status.</returns>
        public BtrStatus Update(ref Remind commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An update replaces the current record, so a Get on the same record must come before
            // this call.
            _btrStatus = _datFile.UpdateRecord();

            // The buffer is copied back only on success. On failure the object keeps the data the
            // caller tried to write.
            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Save the stored database record to the data store.
        /// </summary>
        /// <param name="commonObject">Object holding the record to save.</param>
        /// <param name="keyNumber">Key number to use for the lock.</param>
        /// <param name="lockType">Lock to apply after an insert.</param>
        /// <returns>Last underlying data access operation status.</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private BtrStatus Save(Remind commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only Invalid (no lock), GetDirectAndLockSingle and GetDirectAndLockMulti are
            // accepted. Any other op code throws before the record buffer is touched.
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.GetDirectAndLockSingle && lockType != BtrOpCode.GetDirectAndLockMulti) throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests only on the status left by the previous
            // operation on this instance. Call a Get, Exists or lock for the same record right
            // before Save, so that Ok means the record was found and is the current one. Any other
            // status, whether not-found or an unrelated failure, leads to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is applied only after a fresh insert. The update branch leaves any
                    // existing lock as it is, and lockType Invalid means no lock at all.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetDirectAndLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref Remind commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The key values in commonObject select the record to lock on keyNumber.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back regardless of the lock status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException rather than returned as false.
            // False covers other non-Ok statuses.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Ok;
        }

        public bool LockSingleRecord(ref Remind commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The key values in commonObject select the record to lock on keyNumber.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException rather than returned as false.
            // False covers other non-Ok statuses.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return _btrStatus == BtrStatus.Ok;
        }

        #endregion


    }
}
