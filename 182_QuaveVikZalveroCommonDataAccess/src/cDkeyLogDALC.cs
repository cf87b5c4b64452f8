using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Class CDkeyLogDALC
    /// <summary>
    /// The 'Business Logic Layer' class for accessing of the DKEYLOG.DAT file. (Data Access Layer Component)<para/>
    /// Technical Info: This class provides 'business logic' methods for accessing data from the DKEYLOG.DAT file.
    /// The standard methods in this class should be used in most cases.<para/><para/>
    ///
    /// Developer Notes:<para/>
    /// - The standard Op methods (ex: GetEqual), use a 'commonObject' parameter for all CRUD operations.<para/>
    /// - CDkeyLog is the corresponding 'common object' used with this BLC (business logic component) to <para/>
    ///   encapsulate data access and expose table structure/data elements.
    /// 
    /// </summary>
    public class CDkeyLogDALC : _BaseDALC
    {
        private const short BTRV_KEY_0 = 0;
        #region Constructors and Destructors
        /// <summary>
        /// Object Constructor
        /// </summary>
        public CDkeyLogDALC()
        {
            //Default
        }

        /// <summary>
        /// Class constructor that opens the file. After this point, developer
        /// can use this object to navigate through data table.
        /// </summary>
        /// <param name="datFileName">The full path and filename of DAT file to be opened.</param>
        /// <param name="userId">User Identifier used as part of the 'transaction tracking keys'.</param>
        /// <param name="enableTimestamp">Set to False to disable any row-level 'tracking fields' (ex: datelastchg, timelastchg, etc.).</param>
        /// <param name="accessMode">Desired access mode [ReadOnly]:prevent Insert/Update/Delete and disable ability to Save. [Normal]:Use Data definition from Table.</param>
        /// <param name="cacheTimeout">Defines the internal cache timeout [-1]=Keep cache forever [0]=disable [>0]=refresh every x seconds.</param>
        /// <param name="systemId">Overrides the default SystemID found in _SYSTEM.DAT table.</param>
        public CDkeyLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Attempt to open the DAT file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // This operation checks for FileNotFound
            switch (_btrStatus)
            {
                // No errors
                case BtrStatus.Ok:
                    // Only a successful open returns a usable object; every other status throws.
                    break;

                // File not found
                case BtrStatus.FileNotFound:
                    // Not-found gets its own exception type so callers can tell a missing file
                    // from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                // Something else went wrong? Let the client handle it...
                default:
                    // The status name is added to the message, since the cause is otherwise lost
                    // here.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion


        #region Standard Operations/Methods
        /// <summary>
        /// Method OpenFile for the class CDkeyLogDALC.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The open status is kept in _btrStatus. The constructor checks it, and Save later
            // reads it as "last operation".
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            return _btrStatus;
        }

        #region Exists and Get Methods
        /// <summary>
        /// Returns a value determining whether the specified object exists.
        /// </summary>
        /// <param name="commonObject">The object to query.</param>
        /// <param name="keyNumber">The key number on which to validate the specified object. (Key0=Primary Key...)</param>
        public bool Exists(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            bool _returnValue = Get(ref commonObject, keyNumber);
            return _returnValue;
        }


        /// <summary>
        /// Returns a value indicating whether the request object was found.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public bool Get(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            // Exists and Get both reduce GetEqual to a bool; the exact status stays in _btrStatus.
            bool _Rtn =
                (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
            return _Rtn;
        } //End of Get


        /// <summary>
        /// (Btrieve OpCode [5]) Directs Btrieve to Get the value at the key pointing to the specified key value. 
        /// This will update the internal '_position block' for the primary key.<para/><br/>
        /// 
        /// Developer Notes:  GetEqual-This will read a record based on a Key Number and given key value.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetEqual(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetEqual

        /// <summary>
        /// (Btrieve OpCode [12]) Directs Btrieve to Get the first value in the specified index.<para/><br/>
        /// Retrieve the first record for specified file.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetFirst(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetFirst

        /// <summary>
        /// (Btrieve OpCode [8]) Directs Btrieve to Get the next value greater than the value at the key pointing to
        /// the specified key value.<para/><br/>
        /// This will update the internal '_position block' for the primary key.<para/><br/>
        /// 
        /// Developer Notes: GetGreater-Will read a record based on a Key Number and an 
        /// exclusive given key value.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetGreater(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetGreater



        /// <summary>
        /// (Btrieve OpCode [9]) Directs Btrieve to Get the next value greater or equal to the value at the key pointing
        /// to the specified key value. This will update the internal '_position block' for the primary key.<para/><br/>
        /// 
        /// Developer Notes: GetGreaterOrEqual-Will read a record based on a Key Number and an
        /// inclusive key value.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetGreaterOrEqual(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetGreaterOrEqual

        /// <summary>
        /// (Btrieve OpCode [13]) Directs Btrieve to Get the last value in the specified index.<para/><br/>
        /// Retrieve the last record for specified file.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetLast(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetLast


        /// <summary>
        /// (Btrieve OpCode [10]) Directs Btrieve to Get the next value less than the value at the key pointing to the
        /// specified key value. This will update the internal '_position block' for the primary key.<para/><br/>
        /// 
        /// Developer Notes: GetLess-Will read a record based on a Key Number and an exclusive
        /// given key value.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetLess(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetLess



        /// <summary>
        /// (Btrieve OpCode [11]) Directs Btrieve to Get the next value less or equal to the value at the key pointing
        /// to the specified key value. This will update the internal '_position block' for the primary key.<para/><br/>
        /// 
        /// Developer Notes: GetLessOrEqual-Will read a record based on a Key Number and an 
        /// inclusive given key value.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetLessOrEqual(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetLessOrEqual


        /// <summary>
        /// Method GetList for the class CDkeyLogDALC.
        /// </summary>
        /// <since>5.8.3</since>
        public List<CDkeyLog> GetList(CDkeyLog commonObject, short keyNumber)
        {
            // -1 loads every record; 0 and 1 filter by key. Anything below -1 is rejected here,
            // before the file is read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<CDkeyLog> _list = new List<CDkeyLog>();

            bool _includeItem = true;

            //If LoadAll, then call GetFirst once...
            if (keyNumber == -1)
            {
                // Load-all uses the keyless GetFirst/GetNext pair, and commonObject is never read
                // on this path, so it may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual takes its search value from the record buffer, so the list
                // starts at the first record whose key is not below commonObject's key fields.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The scan ends at the first record that fails a filter, or when the file returns a
            // non-Ok status such as end of file. An empty file, or no key at or above the search
            // value, gives an empty list.
            while ((_btrStatus == BtrStatus.Ok) && (_includeItem))
            {
                using (CDkeyLog _item = new CDkeyLog())
                {
                    // _item is used only for the comparisons below; the list entries come from
                    // GetRecordData.
                    _item.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Load All
                        case -1:
                            _list.Add(GetRecordData());
                            break;

                        // Key 0
                        case 0:
                            // Key 0 leads with ActionDate, so the first record with another date
                            // ends the scan. ActionTime, ActionDesc and CustomerID act as filters
                            // only when non-blank. A non-blank one that differs ends the scan
                            // rather than skipping that record. All comparisons ignore case and
                            // surrounding blanks. Example: with date D and customer C set and the
                            // other two blank, records are returned until the first one of date D
                            // whose CustomerID is not C.
                            if (_item.ActionDate.Trim().ToUpper() == commonObject.ActionDate.Trim().ToUpper())
                            {
                                if ((_item.ActionTime.Trim().ToUpper() != commonObject.ActionTime.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.ActionTime.Trim()))
                                    )
                                {
                                    // Stop loading items; we are at a different value
                                    _includeItem = false;
                                }
                                else if ((_item.ActionDesc.Trim().ToUpper() != commonObject.ActionDesc.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.ActionDesc.Trim()))
                                    )
                                {
                                    // Stop loading items; we are at a different value
                                    _includeItem = false;
                                }
                                    else if ((_item.CustomerID.Trim().ToUpper() != commonObject.CustomerID.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.CustomerID.Trim()))
                                    )
                                {
                                    // Stop loading items; we are at a different value
                                    _includeItem = false;
                                }
                                else
                                {
                                    CDkeyLog _tmpItem = GetRecordData();
                                    _list.Add(_tmpItem);
                                }
                            }
                            else
                            {
                                // Stop loading items; we are at a different value
                                _includeItem = false;
                            }
                            break;

                        // Key 1
                        case 1:
                            // Key 1 leads with CustomerID, so the first record for another
                            // customer ends the scan. ActionDate, ActionTime and ActionDesc follow
                            // the same blank-means-any, mismatch-stops rule as key 0.
                            if (_item.CustomerID.Trim().ToUpper() == commonObject.CustomerID.Trim().ToUpper())
                            {
                                if ((_item.ActionDate.Trim().ToUpper() != commonObject.ActionDate.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.ActionDate.Trim()))
                                    )
                                {
                                    // Stop loading items; we are at a different value
                                    _includeItem = false;
                                }
                                else if ((_item.ActionTime.Trim().ToUpper() != commonObject.ActionTime.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.ActionTime.Trim()))
                                    )
                                {
                                    // Stop loading items; we are at a different value
                                    _includeItem = false;
                                }
                                else if ((_item.ActionDesc.Trim().ToUpper() != commonObject.ActionDesc.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.ActionDesc.Trim()))
                                    )
                                {
                                    // Stop loading items; we are at a different value
                                    _includeItem = false;
                                }
                                else
                                {
                                    CDkeyLog _tmpItem = GetRecordData();
                                    _list.Add(_tmpItem);
                                }
                            }
                            else
                            {
                                // Stop loading items; we are at a different value
                                _includeItem = false;
                            }
                            break;

                        // Default
                        default:
                            // This is reached only once a record has been read. With a key above 1
                            // and nothing at or after the search value, the method returns an
                            // empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                //Move to the next record...
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Moving on the same key keeps the records in the order the leading-field
                    // checks above depend on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return _list;
        }


        /// <summary>
        /// (Btrieve OpCode [6]) Directs Btrieve to Get the next value at the key pointing to the specified key value.<para/><br/>
        /// Get record just ahead of (greater than) specified record.<para/>
        /// THIS METHOD MUST BE CALLED AFTER CALLING GET FIRST
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetNext(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            // Moves from the position set by an earlier Get on the same key. Without one, the file
            // returns a non-Ok status and commonObject is cleared.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetNext



        /// <summary>
        /// (Btrieve OpCode [7]) Directs Btrieve to Get the previous value at the key pointing to the specified key value.<para/><br/>
        /// Retrieve the previous record for specified file.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        /// <param name="keyNumber">The zero-based index specifying which key to use when querying. (Key0=Primary Key,...)</param>
        public BtrStatus GetPrevious(ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            return _btrStatus;

        } //End of GetPrevious

        #region Bookmark Methods

        /// <summary>
        /// Returns the current record using the internally-set 'bookmark value', when 'SetBookmark' was called.
        /// </summary>
        /// <param name="commonObject">The object to use when querying.</param>
        public BtrStatus GoToBookMark(ref CDkeyLog commonObject)
        {
            // The bookmark is stored on _datFile, so it belongs to this open file instance.
            if (_datFile.BookmarkIsSet)
            {
                // The key recorded with the bookmark is restored, so later GetNext/GetPrevious
                // calls follow that key.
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
            else
            {
                // Without a bookmark, the file is not touched and commonObject keeps its values.
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        #endregion
        #endregion


        #region Step Methods
        /// <summary>
        /// Positions the current record to the first record in the Data File, using the index positions previously established.
        /// </summary>
        /// <param name="commonObject">The object that will be queried and updated.</param>
        public BtrStatus StepFirst(ref CDkeyLog commonObject)
        {

            // Step operations take no key, so the 0 passed here has no effect on the order.
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);

            return _btrStatus;

        }


        /// <summary>
        /// Positions the current record to the last record in the Data File, using the index positions previously established.
        /// </summary>
        /// <param name="commonObject">The object that will be queried and updated.</param>
        public BtrStatus StepLast(ref CDkeyLog commonObject)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);

            return _btrStatus;

        }


        /// <summary>
        /// Positions the current record to the next record in the Data File, using the index positions previously established.<para/>
        /// Developer Note: THIS METHOD MUST BE CALLED AFTER CALLING STEP FIRST.
        /// </summary>
        /// <param name="commonObject">The object that will be queried and updated.</param>
        public BtrStatus StepNext(ref CDkeyLog commonObject)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);

            return _btrStatus;

        } //End of StepNext



        /// <summary>
        /// Positions the current record to the previous record in the Data File, using the index positions previously established.
        /// </summary>
        /// <param name="commonObject">The object that will be queried and updated.</param>
        public BtrStatus StepPrevious(ref CDkeyLog commonObject)
        {

            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);

            return _btrStatus;

        }

        #endregion


        #region Methods to Execute 'get' Data Operations
        /// <summary>
        /// Returns a new object filled with the current record buffer of the data file.
        /// </summary>
        private CDkeyLog GetRecordData()
        {
            CDkeyLog _tmpItem = new CDkeyLog();
            _tmpItem.tRecBuffer = _datFile.Record.ValueRaw;
            return _tmpItem;
        }


        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            // Use our existing object to update record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code not listed here leaves _btrStatus as the previous call set it, and
            // commonObject is then filled or cleared on that old status.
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

                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;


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

            // On success commonObject receives the record read. On any failure, not-found
            // included, it is cleared, so a failed Get also wipes the values the caller searched
            // with.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        } //End of ExecuteBtrieveGetOperation
        #endregion
        #endregion


        #region Standard Insert and Update Data Operations

        #region Delete Methods

        /// <summary>
        /// Verifies the existence of the specified object using the specified key. If proper data is 
        /// supplied for the instance and the appropriate record exists, an attempt is made to Delete the record, based on
        /// the current index position.
        /// </summary>
        /// <param name="commonObject">The object to delete.</param>
        /// <param name="keyNumber">The key number to use when operation is executed. (Key0=Primary Key...)</param>
        public bool Delete(CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            // Exists runs GetEqual on keyNumber, so commonObject must carry that key's value.
            // Afterwards commonObject holds the stored record, or is cleared if none matched.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the position Exists just set, so no other operation on this
                // file may run between the two.
                _btrStatus = DeleteLast();  //Use this instead of directly referencing '_datFile' object so SaveManager works properly
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion

        #region Insert/Save-Related Methods

        /// <summary>
        /// (Btrieve OpCode [2]) Directs Btrieve to Insert a record.<para/><br/>
        /// Insert a record where the Data definition is one-to-one with a common object property.
        /// </summary>
        public BtrStatus Insert(ref CDkeyLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            // commonObject is refreshed only on success, so on failure the caller keeps the values
            // it tried to insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;

        } //End of Insert

        /// <summary>
        /// This method will execute a Btrieve command which will try to Get a record and if it is found 
        /// it will update the record.  If a record does not exist to update, then member function will
        /// insert new data.<para/><br/>
        /// 
        /// Caller must check GetStatus to see what return value status is.
        /// </summary>
        /// <param name="commonObject">The Common Object to be saved.</param>
        /// <param name="keyNumber">The key number to use when operation is executed. (Key0=Primary Key...)</param>
        public bool InsertOrUpdate(CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            // Exists below overwrites commonObject with the stored record when found, or clears it
            // when not. _tmpItem takes the caller's buffer before that happens, and the save works
            // from _tmpItem.
            CDkeyLog _tmpItem = new CDkeyLog();
            _tmpItem.tRecBuffer = commonObject.tRecBuffer;

            // A successful Exists leaves the file positioned on the matching record, which is what
            // Update writes to. After this call, the caller's commonObject holds the stored record
            // or a cleared buffer, not the values it passed in.
            if (Exists(ref commonObject, keyNumber))    //Verify whether or not record exists...
            {
                //Update...
                return
                    (Update(ref _tmpItem) == BtrStatus.Ok);
            }

            //Insert...
            return
                (Insert(ref _tmpItem) == BtrStatus.Ok);

        }
        #endregion


        #region Save and Update Methods

        /// <summary>
        /// (Btrieve OpCode [400]) Saves the record: updates it when the last operation succeeded, otherwise
        /// inserts it and then locks it as a Multi record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiInsert);
        }


        /// <summary>
        /// (Btrieve OpCode [200]) Saves the record: updates it when the last operation succeeded, otherwise
        /// inserts it and then locks it as a Single record.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CDkeyLog commonObject, short keyNumber = BTRV_KEY_0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleInsert);
        }


        /// <summary>
        /// (Btrieve OpCode [3]) Directs Btrieve to Update a record.
        /// </summary>
        public BtrStatus Update(ref CDkeyLog commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();
            // As with Insert, the caller's values are kept when the update fails.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        } //End of Update

        /// <summary>
        /// Saves commonObject's buffer without re-reading it, so the current position must already
        /// be on the record to update. lockType Undefined saves without locking.
        /// </summary>
        private BtrStatus Save(CDkeyLog commonObject, short keyNumber = BTRV_KEY_0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only Undefined, SingleInsert and MultiInsert are accepted. Any other op code throws
            // before the file is touched.
            if (lockType != BtrOpCode.Undefined 
                && lockType != BtrOpCode.SingleInsert
                && lockType != BtrOpCode.MultiInsert)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update-or-insert choice rests on _btrStatus from whatever call this object made
            // last, not on the record passed in. After a GetEqual that returned Ok, Save updates
            // the record that call positioned on. After a not-found or any other failure, it
            // inserts. Right after a successful open, _btrStatus is also Ok, so a Save with no Get
            // first takes the update path.
            if (_btrStatus == BtrStatus.Ok)
            {
                //Update;
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                //Insert
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only on the insert path. Its status then replaces the insert
                    // status in _btrStatus and in the return value. A lock conflict throws
                    // RecordLockedException even though the insert has already happened.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleInsert:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiInsert:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Record Locking Methods

        /// <summary>
        /// Locks the record as a Multi record, so that another application
        /// that tries to read it during this lock must wait until it is unlocked.
        /// </summary>
        /// <param name="commonObject">The Common Object to be Locked.</param>
        /// <param name="keyNumber">The key number to use when operation is executed. (Key0=Primary Key...)</param>
        public bool LockMultiRecord(ref CDkeyLog commonObject, short keyNumber)
        {
            // Use our existing object to update record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // commonObject receives the buffer whatever the lock status, so on failure it holds
            // what the file layer left there.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws instead of returning false. false covers only other non-Ok
            // statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            return
                (_btrStatus == BtrStatus.Ok);

        } //End of LockMultiRecord

        /// <summary>
        /// Locks the record as a Single record, so that another application
        /// that tries to read it during this lock must wait until it is unlocked.
        /// </summary>
        /// <param name="commonObject">The Common Object to be Locked.</param>
        /// <param name="keyNumber">The key number to use when operation is executed. (Key0=Primary Key...)</param>
        public bool LockSingleRecord(ref CDkeyLog commonObject, short keyNumber)
        {
            // Use our existing object to update record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // As with the Multi lock, a conflict throws and false means some other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            return
                (_btrStatus == BtrStatus.Ok);

        } //End of LockSingleRecord
        #endregion
        #endregion
    }
    #endregion
} //End of namespace QuaveVik.Zalvero.Common.DataAccess
