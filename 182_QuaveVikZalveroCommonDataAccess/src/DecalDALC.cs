using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class DecalDALC : _BaseDALC
    {
        /// <summary>
        /// Empty Constructor.
        /// </summary>
        public DecalDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens btrieve file.
        /// </summary>
        /// <param name="datFileName">a file-system object (e.g. a decal DAT file)</param>
        /// <param name="accessMode">AccessMode should be Open - Normal(0) or Open - Read-only(-2)</param>
        /// <param name="cacheTimeout">-1 indicates that the host object should select a default timeout for each operation</param>
        /// <param name="userId">Contains user id</param>
        /// <param name="systemId">For audit trail, defines which computer host made the change</param>
        public DecalDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its status in _btrStatus. The constructor throws on any status other
            // than NoError, so a constructed instance always has an open file. A missing file gets
            // FileNotFoundException and other failures get IOException naming the status.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.",datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Executes Open operation against the SQL DAT file, allowing named DAT file to be opened for use by other operation methods.
        /// </summary>
        /// <param name="accessMode">Defines how DAT file should be opened (e.g. for exclusive use or for sharing).  Valid values are listed in BtrFileMode enumeration while choosing from the BTRieve Operation Codes (e.g. Open - Accelerated(-3), Open - Exclusive(-4), Open - Normal(0), Open - Read-only(-2), and Open - Verify(-1).</param>
        /// <param name="cacheTimeout">Cache timeout value passed to the SQL DAT File Open method.</param>
		/// <param name="enableTimeStamp">Defines if the modified date/time or creation date/time for the record will be updated</param>
        /// <param name="userId">Used for setting the MODY-OPER field value.</param>
        /// <param name="systemId">Used for setting the SYST-MODI field value.</param>
        /// <returns>Returns the result of the Open operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept on the instance as well as returned, because the constructor
            // reads it back.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 420, 428, 432, -1, 439, 447, 451, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determines if given record exists in DAT file, returns true if record exists; otherwise, returns false.
        /// </summary>
        /// <param name="commonObject">Decal record object passed in uninitialized expected to contain data based on key value specified.</param>
        /// <param name="keyNumber">Get Equal operations can only use key 0.</param>
		/// <returns>Returns true or false.</returns>
        public bool Exists(ref Decal commonObject, short keyNumber = 0)
        {
            // Same side effects as Get. A hit loads the stored record into commonObject and a miss
            // clears it, so the search values are lost after a miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// For backward compatibility, this method executes a BTRieve Get Equal operation via call to the GetEqual method.  Returns true if operation returns status code 0; otherwise, returns false.
        /// </summary>
        /// <param name="commonObject">[ByRef] Used as OUT-parameter to hold object return.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
		/// <returns>Returns true or false.</returns>
        public bool Get(ref Decal commonObject, short keyNumber = 0)
        {
            // Every non-NoError status gives false, not only a missing record, so read the status
            // after a false when the cause matters.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Executes Get Equal operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Equal operation</returns>
        public BtrStatus GetEqual(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get First operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get First operation</returns>
        public BtrStatus GetFirst(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Greater operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Greater operation</returns>
        public BtrStatus GetGreater(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Greater Or Equal operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Greater Or Equal operation</returns>
        public BtrStatus GetGreaterOrEqual(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Last operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Last operation</returns>
        public BtrStatus GetLast(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Less operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Less operation</returns>
        public BtrStatus GetLess(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Less Or Equal operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Less Or Equal operation</returns>
        public BtrStatus GetLessOrEqual(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses matching key value to populate collection of Decal records with record data from the SQL DAT file.
        /// </summary>
        /// <param name="commonObject">Decal record object passed in uninitialized with certain fields expected to be populated.</param>
        /// <param name="keyNumber">Get List method requires key be specified as follows...  -1 = Get First record; 0 = DecalNum match; 1 = LastName match; 2 = PurchaseDate match; 3 = SSN</param>
        /// <returns>List of Decal records or empty list.</returns>
        public List<Decal> GetList(Decal commonObject, short keyNumber)
        {
            bool isValid = true;

            // Values below -1 are rejected before any file access. Values above 3 are rejected
            // only once a record has been read, so an empty file or a search past the last key
            // returns an empty list without an exception.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<Decal> objList = new List<Decal>();

            if (keyNumber == -1)
            {//we have been requested to return all records as indicated by a keyNumber of -1; therefore, execute an operation to get all records...
                // The all-records path uses keyless calls for both the first read and the
                // following reads, so it stays on one ordering.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Only keyed searches read commonObject, so it may be null when keyNumber is -1.
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The search value comes from the record buffer, so the caller fills the field of
                // the chosen key in commonObject.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Keyed searches start at the first key greater than or equal to the search value and
            // rely on matching records being adjacent in key order. The walk stops at the first
            // mismatch. For last names Smith, Smith, Snow and a search for "smith ", two records
            // are returned and the walk stops on Snow. With no Smith at all, the first record read
            // is Snow and the list is empty.
            while (_btrStatus == BtrStatus.NoError && isValid)
            {//loop through all records in SQL DAT file until we confirm we have iterated past all possible matches...
                using (Decal resultRec = new Decal())
                {
                    // resultRec is used only to compare the record just read against the search
                    // value.
                    resultRec.tRecBuffer = _datFile.Record.ValueRaw;
                    //if we were not requested to return all records, a Get GreaterOrEqual operation was executed using key value passed in...
                    //each iteration must now test the key of the resulting record to confirm we have a match...
                    switch (keyNumber)
                    {
                        case -1:
                            objList.Add(GetRecordData());
                            break;
                        case 0:
                            // Matching ignores surrounding blanks and letter case, so " ab12 "
                            // matches "AB12".
                            if (resultRec.DecalNum.Trim().ToUpper() == commonObject.DecalNum.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else isValid = false;
                            break;
                        case 1:
                            if (resultRec.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else isValid = false;
                            break;
                        case 2:
                            if (resultRec.PurchaseDate.Trim().ToUpper() == commonObject.PurchaseDate.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else isValid = false;
                            break;
                        case 3:
                            if (resultRec.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                objList.Add(GetRecordData());
                            }
                            else isValid = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //use previously defined logic to determine if Get Next operation should be executed againsthe SQL DAT file.
                if (keyNumber == -1)
                {
                    // The all-records walk advances without a key, the same as the first read.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Keyed walks advance on the same key used to position, so adjacent matches
                    // come next.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }//loop until _btrieveCallStatus != 0 or a non-matching record is found

            // _btrStatus is left as the walk ended. End of file leaves a non-NoError status. A
            // mismatch leaves NoError with the file on the first non-matching record, which Save
            // then treats as found.
            return objList;
        }

        /// <summary>
        /// Executes Get Next operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Next operation</returns>
        public BtrStatus GetNext(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Previous operation against the SQL DAT file.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the Get Previous operation</returns>
        public BtrStatus GetPrevious(ref Decal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes Get Position operation against the SQL DAT file, using the physical record position value (i.e. the CommonObject.ID "column") to set position of next record operation.
        /// </summary>
        /// <param name="commonObject">[ByRef] Used as IN-OUT parameter; commonObject.ID holds the bookmark (i.e. physical record position) for operation...</param>
        /// <returns>Returns the result of the Go To Bookmark operation</returns>
        public BtrStatus GoToBookMark(ref Decal commonObject)
        {
            // The position comes from the file's own bookmark and bookmark key, not from
            // commonObject, which is only written here.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else commonObject.tClearRec();

                return _btrStatus;
            }

            // With no bookmark set, commonObject is left untouched, unlike a failed GetDirect,
            // which clears it.
            _btrStatus = BtrStatus.BookmarkNotEstablished;
            return _btrStatus;
        }

        /// <summary>
        /// Implements StepFirst operation where NO LOCK is used and WAIT mode is disabled.  
        /// This executes a StepFirst operation that ignores other reservations by other applications or connections.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as OUT-parameter to hold result of operation</param>
        /// <returns>Returns the result of the Step First operation</returns>
        public BtrStatus StepFirst(ref Decal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Implements StepLast operation where NO LOCK is used and WAIT mode is disabled.  
        /// This executes a StepLast operation that ignores other reservations by other applications or connections.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as OUT-parameter to hold result of operation</param>
        /// <returns>Returns the result of the Step Last operation</returns>
        public BtrStatus StepLast(ref Decal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Implements StepNext operation where NO LOCK is used and WAIT mode is disabled.  
        /// This executes a StepNext operation that ignores other reservations by other applications or connections.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as OUT-parameter to hold result of operation</param>
        /// <returns>Returns the result of the Step Next operation</returns>
        public BtrStatus StepNext(ref Decal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Implements StepPrevious operation where NO LOCK is used and WAIT mode is disabled.  
        /// This executes a StepPrevious operation that ignores other reservations by other applications or connections.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as OUT-parameter to hold result of operation</param>
        /// <returns>Returns the result of the Step Previous operation</returns>
        public BtrStatus StepPrevious(ref Decal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Reads single record from the Decal SQL DAT file and populates Decal object with record data.
        /// </summary>
        /// <returns>Decal</returns>
        private Decal GetRecordData()
        {
            // Reads whatever the file buffer holds now, so call it only right after the read that
            // positioned on the wanted record.
            Decal retData = new Decal();
            retData.tRecBuffer = _datFile.Record.ValueRaw;
            return retData;
        }

        /// <summary>
        /// Executes SQL DAT file operation based using operation parameter.
        /// </summary>
        /// <param name="operation">Valid operations...  Get Equal, Get First, Get Greater, Get Greater Or Equal, Get Last, Get Less, Get Less Or Equal, Get Next, Get Previous, StepFirst, StepLast, StepNext, StepPrevious</param>
        /// <param name="commonObject">[ByRef] Used as IN-OUT parameter to pass in the search criteria and contains the results of the operation.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        /// <returns>Returns the result of the operation executed.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Decal commonObject, short keyNumber = 0)
        {
            // Get operations take their search value from the record buffer, so it is loaded
            // before every call. Step operations ignore the buffer and keyNumber.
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
                // Any other opcode makes no file call, so the status tested below is the one left
                // by the previous operation.
                default:
                    break;
            }

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else commonObject.tClearRec();

            return _btrStatus;
        }

        /// <summary>
        /// Locates record (using key number specified) and deletes record...
        /// </summary>
        /// <param name="commonObject">[BtrString] Validate existence of this record before commiting the delete operation</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
        public bool Delete(Decal commonObject, short keyNumber = 0)
        {
            // Exists runs a Get Equal on the same instance, so DeleteLast always follows a
            // successful lookup of this key. As a side effect, the caller's object is loaded with
            // the stored record on a hit and cleared on a miss.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError) return true; else return false;
            }
            else return false;
        }

        /// <summary>
        /// Executes Insert operation to add a record to DAT file based on data from commonObject parameter.
        /// </summary>
        /// <param name="commonObject">[In] Used as the input data for the insert operation.</param>
        /// <returns>Returns the result of the Insert operation</returns>
        public BtrStatus Insert(ref Decal commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The record is read back after success so commonObject carries any fields the
                // file layer filled in during the insert. On failure it keeps the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Determines if given record exists in DAT file based on key value specified and then executes Insert or Update operation to commit data to DAT file for specified record.
        /// </summary>
        /// <param name="commonObject">Decal record object passed in uninitialized expected to contain data based on key value specified.</param>
        /// <param name="keyNumber">Defaults to Key0; however, it may be any valid key value [0 .. 255], that is defined for the corresponding SQL DAT file and record definition.</param>
		/// <returns>Returns true or false.</returns>
        public bool InsertOrUpdate(Decal commonObject, short keyNumber = 0)
        {//we want to disconnect the return var that is also used as a param to base method...
            // retObject is filled before Exists runs because Exists replaces commonObject's record
            // on a hit and clears it on a miss. Update and Insert must write the caller's values,
            // not the stored or cleared ones. When the method returns, commonObject holds the
            // stored record or nothing.
            Decal retObject = new Decal();
            retObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {//ok, the record already exists so Update record...
                // Update relies on the position set by the Get Equal inside Exists just above.
                if (Update(ref retObject) == BtrStatus.NoError) return true;
                else return false;
            }
            else
            {//a new record was passed in, execute Insert operation...
                if (Insert(ref retObject) == BtrStatus.NoError) return true;
                else return false;
            }
        }

        /// <summary>
        /// Executes Save operation to insert or update data in DAT file depending on current record status based on the specified key number and defines the resulting lock type to a value of "Lock Multiple".
        /// </summary>
        /// <param name="commonObject">[In] Used as the input data for the save operation.</param>
        /// <param name="keyNumber">Save with locks requires a key # specified; otherwise, defaults to Key0.</param>
        /// <returns>Returns the result of the Save (with locks) operation.</returns>
        public BtrStatus SaveAndLockMulti(Decal commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Executes Save operation to insert or update data in DAT file depending on current record status based on the specified key number and defines the resulting lock type to a value of "Lock Single".
        /// </summary>
        /// <param name="commonObject">[In] Used as the input data for the save operation.</param>
        /// <param name="keyNumber">Save with locks requires a key # specified; otherwise, defaults to Key0.</param>
        /// <returns>Returns the result of the Save (with locks) operation.</returns>
        public BtrStatus SaveAndLockSingle(Decal commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Executes UpdateRecord to update selected fields to SQL DAT file.
        /// </summary>
        /// <param name="commonObject">[ByRef] Used as IN-OUT parameter to hold data.</param>
        /// <returns>Returns the result of the Update operation</returns>
        public BtrStatus Update(ref Decal commonObject)
        {
            // UpdateRecord takes no key, so the stored record that is replaced is chosen by the
            // current position from an earlier get on this instance.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The record is read back after success so commonObject carries any fields the
                // file layer filled in during the write. On failure commonObject keeps the
                // caller's values and is not cleared.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Executes insert operation to add new record to DAT file, sets lock provides resulting LastBtrStatus value to indicate result of the lock operation instead of the Update result.
        /// </summary>
        /// <param name="commonObject">[ByRef] Used as IN-OUT parameter to hold data.</param>
        /// <param name="keyNumber">Save with locks requires a key # specified; otherwise, defaults to Key0.</param>
        /// <param name="lockType">Save with locks requires a LockType (e.g. BtrOpCode.LockSingleRecord or BtrOpCode.LockMultiRecord); otherwise, defaults to no lock (i.e. -1).</param>
        /// <returns>Returns the result of the Insert or Update operations and or the result of the Lock Single Record or Lock Multi-Record operation if executed (where LastBtrStatus reflects result of the lock operation)</returns>
        private BtrStatus Save(Decal commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 means no lock, and any opcode other than the two lock codes is rejected before
            // the buffer or file is touched. Both public wrappers pass a lock code, so -1 is
            // reached only through the default.
            if ((short)lockType != -1 && (short)lockType != (short)BtrOpCode.LockSingleRecord && (short)lockType != (short)BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save does no lookup of its own. It reads the status left by the previous call on
            // this instance: NoError means update the record that call positioned on, and any
            // other status means insert. Run a get for this record's key right before saving. A
            // GetList that stopped on a non-matching record also leaves NoError.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locks are taken only on this insert path; the update path returns the update
                    // status unlocked. The lock call overwrites _btrStatus, so the value returned
                    // is the lock result, not the insert result, and a record held elsewhere
                    // surfaces as RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.LockMultiRecord: LockMultiRecord(ref commonObject, keyNumber); break;
                        default: break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Executes Lock Multi-Record operation for a given decal record.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to hold data.</param>
        /// <param name="keyNumber">Defines index value or key number used to determine which record must be locked.</param>
        /// <returns>Returns true or false</returns>
        public bool LockMultiRecord(ref Decal commonObject, short keyNumber)
        {
            // The lock is located through keyNumber using the key value in this buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises an exception instead of returning false, so false
            // means some other failure. commonObject has already received the buffer by then,
            // whatever the status.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
            }

            if (_btrStatus == BtrStatus.NoError) return true; else return false;
        }

        /// <summary>
        /// Executes Lock Single-Record operation for a given decal record.
        /// </summary>
        /// <param name="CommonObject">[ByRef] Used as IN-OUT parameter to hold data.</param>
        /// <param name="keyNumber">Defines index value or key number used to determine which record must be locked.</param>
        /// <returns>Returns true or false</returns>
        public bool LockSingleRecord(ref Decal commonObject, short keyNumber)
        {
            // The lock is located through keyNumber using the key value in this buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises an exception instead of returning false. The buffer
            // copy above happens even when the lock fails.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.","","",0);
            }
            if (_btrStatus == BtrStatus.NoError) return true; else return false;
        }
    }
}
