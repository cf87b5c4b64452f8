using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class DocketDALC : _BaseDALC
    {
        #region public DocketDALC()...

        public DocketDALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of a viewer class object and opens a physical disk (DAT) file (table) using the specified parameters.
        /// </summary>
        /// <param name="datFileName">name (not path!) of the DAT file to open</param>
        /// <param name="userId">user identifier to use instead of reading it from the DAT</param>
        /// <param name="enableTimestamp">enable or disable timestamp updating on modifications to the file</param>
        /// <param name="accessMode">Defines if the file is opened in read/write (0) or read-only (-2) mode.</param>
        /// <param name="systemId">station identification to use instead of reading it from the DAT FIle</param>
        /// <param name="cacheTimeout">Timeout, in seconds, of the buffer held in memory before it is written (or purged). Set to -1 (default) for no cache.</param>
        /// <exception cref="System.IO.FileNotFoundException">
        /// Could not find DAT file.
        /// </exception>
        /// <exception cref="System.IO.IOException">
        /// Unable to open file '[file_name]'
        /// </exception>
        public DocketDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile records its result in _btrStatus, which the switch turns into an exception
            // for any status other than NoError. A constructed instance is therefore always open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The storage status is put in the message because IOException has no field
                    // for it.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region FILE...

        /// <summary>
        /// Opens the specified physical DAT file (table).
        /// </summary>
        /// <param name="datFileName">Full path and name of the DAT file to open</param>
        /// <param name="accessMode">Defines if the file is opened in read/write (0) or read-only (-2) mode.</param>
        /// <param name="cacheTimeout">Timeout of the buffer held in memory before it is written (or purged). Set to -1 (default) for no cache.</param>
        /// <param name="enableTimestamp">Enable or disable update of timestamp record field on modification to the file</param>
        /// <param name="userId">Value to use instead of default user Id read from the DAT file config section</param>
        /// <param name="systemId">Value to use instead of default system Id read from the DAT file config section</param>
        /// <returns>BtrStatus - status of the operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing fixed arguments go unchanged to the base OpenFile. Only the
            // caller-visible options vary.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 0xC2, 0xCA, 0xCE, -1, 0xD5, 0xDD, 0xE1, -1);
            return _btrStatus;
        }
        #endregion

        #region PUBLIC GET METHODS...

        /// <summary>
        /// Determines if the a matching object exists in the database based on supplied unique object keys.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Boolean value - True if object does exist in the database (GetEqual returns NoError), False if it doesn't exist 
        /// (GetEqual returns something other than NoError)</returns>
        public bool Exists(ref Docket commonObject, short keyNumber = 0)
        {
            // Exists is exactly Get, so a successful check also overwrites the caller's object
            // with the stored record, and a miss clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first matching object in the database based on supplied unique object keys.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>True if GetEqual returns NoError and False if GetEqual returns anything else.</returns>
        public bool Get(ref Docket commonObject, short keyNumber = 0)
        {
            // _btrStatus keeps the detailed status for callers that need more than the boolean.
            _btrStatus = GetEqual(ref commonObject, keyNumber);

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Retrieves the first matching object in the database based on supplied unique object keys.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetEqual(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record logically in the file / index using the key index provided.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetFirst(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record greater than the supplied unique object key.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetGreater(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record greater than OR equal to the supplied unique object key.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Greater_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record in the file / index logically using the key index provided.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetLast(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record less than the supplied unique object key, returning
        /// the relative Btv status code results. If no record is found, the object being populated is cleared.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetLess(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record less than OR equal to the supplied unique object key, returning
        /// the relative Btv status code results. If no record is found, the object being populated is cleared.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetLessOrEqual(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Less_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of Docket objects from the database based on supplied unique object key fields.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file. Use -1 to read the whole file.</param>
        /// <returns>Returns a reference to a Generic List containing the Docket objects read from the database.</returns>
        public List<Docket> GetList(Docket commonObject, short keyNumber)
        {

            // The only valid values are -1 for the whole file and 0, 1 or 2. Values below -1 are
            // rejected here. Values above 2 are rejected only after a first record has been read,
            // so an empty file or a failed first read returns an empty list instead.
            if (keyNumber < -1)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            List<Docket> recordList = new List<Docket>();

            bool continueProcess = true;

            // With -1 the whole file is read from its first record, and commonObject is neither
            // checked nor used.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {

                // For a keyed listing, the criteria object supplies both the starting key and the
                // field values each record is compared against.
                if (commonObject == null)
                {
                    throw (new ArgumentNullException("commonObject"));
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // GreaterOrEqual positions the scan on the first record at or after the criteria
                // key. The loop below then keeps records only while they still match.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-zero status, such as end of file, or as soon as a
            // record falls outside the match. Because records arrive in key order, the first
            // mismatch ends the run.
            while ((_btrStatus == BtrStatus.NoError) && (continueProcess))
            {
                // tempObject exists only to read the fields of the current record for comparison;
                // the kept copy comes from GetRecordData.
                using (Docket tempObject = new Docket())
                {

                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            recordList.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 matches on case number and, when one is given, offence number.
                            // The comparison ignores surrounding spaces and letter case, so "ab12
                            // " matches "AB12". An empty or blank offence number lists every
                            // record of the case. A non-blank one stops the scan at the first
                            // record with a different offence.
                            if (tempObject.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
                            {

                                if ((tempObject.OffenseNum.Trim().ToUpper() != commonObject.OffenseNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.OffenseNum.Trim())))
                                {
                                    continueProcess = false;
                                }
                                else
                                {
                                    recordList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                continueProcess = false;
                            }
                            break;
                        case 1:
                            // Key 1 lists the run of records whose court date equals the criteria,
                            // compared as trimmed, upper-cased text.
                            if (tempObject.CourtDate.Trim().ToUpper() == commonObject.CourtDate.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                continueProcess = false;
                            }
                            break;
                        case 2:
                            // Key 2 lists the run of records whose disposition date equals the
                            // criteria, compared the same way.
                            if (tempObject.Dispdate.Trim().ToUpper() == commonObject.Dispdate.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());

                            }
                            else
                            {
                                continueProcess = false;
                            }
                            break;
                        default:
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));
                    }
                }

                // Stepping must use the same key the scan started on so that records keep arriving
                // in that key's order. The whole-file read uses GetNext without a key.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordList;
        }

        /// <summary>
        /// Retrieves the next matching object in the database based on supplied unique object keys.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetNext(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Next, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record in the file using the key index specified.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GetPrevious(ref Docket commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Get_Previous, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the data file using a bookmark stored in memory for the data file.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus GoToBookMark(ref Docket commonObject)
        {

            // The bookmark must have been set earlier on this file. Without one the call returns
            // InvalidPositioning and leaves commonObject untouched.
            if (_datFile.BookmarkIsSet)
            {

                // GetDirect goes to the bookmarked record under the key saved with the bookmark,
                // so later GetNext or GetPrevious calls follow that key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the caller's object, the same as a failed get.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;

                return _btrStatus;
            }
        }

        /// <summary>
        /// Moves to the first record in a file using the current key buffer to determine the physical placement of the record.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        /// <remarks>Before calling this method, set the key to positionally sort by using a B_Get_Equal, B_Get_Greater,
        /// B_Get_Greater_or_Equal, B_Get_Less, B_Get_Less_or_Equal, B_Get_First, or B_GetLast call with - 1 as the key value. The 
        /// key changes each time a record is changed or deleted.</remarks>
        /// <example>
        ///  Completely reads from the beginning of file sequentially...
        ///  btrOpcode = BtrOpCode.B_Get_First; -- or BtrOpCode.B_Get_Next;
        ///  while (_btrStatus == BtrStatus.NoError)
        ///  {
        ///        _datFile.GetFirst() or _datFile.GetNext()...
        ///     ...process the current record...
        ///     _btrStatus = _datFile.StepNext();
        ///  }
        /// </example>
        public BtrStatus StepFirst(ref Docket commonObject)
        {
            // Step operations move in physical order, so the records come back in no key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Step_First, ref commonObject);
        }

        /// <summary>
        /// Moves to the last record in a file using the current key buffer to determine the physical placement of the record.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        /// <remarks>Before calling this method, set the key to positionally sort by using a B_Get_Equal, B_Get_Greater,
        /// B_Get_Greater_or_Equal, B_Get_Less, B_Get_Less_or_Equal, B_Get_First, or B_GetLast call with - 1 as the key value. The 
        /// key changes each time a record is changed or deleted.</remarks>
        /// <example>
        ///  Completely reads the file sequentially in order backwards from the end of file...
        ///  btrOpcode = BtrOpCode.B_Get_Last; -- or BtrOpCode.B_Get_Previous;
        ///  while (_btrStatus == BtrStatus.NoError)
        ///  {
        ///        _datFile.GetLast() or _datFile.GetPrevious()...
        ///     ...process the current record...
        ///     _btrStatus = _datFile.StepPrevious();
        ///  }
        /// </example>
        public BtrStatus StepLast(ref Docket commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Step_Last, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next logical record of a file.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus StepNext(ref Docket commonObject)
        {
            // Step operations ignore the key, so this continues from the current physical
            // position, wherever the last operation left it.
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Step_Next, ref commonObject);
        }

        /// <summary>
        /// Moves to the previous record of a file using the current key buffer to determine the physical placement of the record.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus StepPrevious(ref Docket commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_Step_Previous, ref commonObject);
        }
        #endregion PUBLIC GET METHODS

        #region PRIVATE GET METHODS...

        /// <summary>
        /// Retrieves the record data for the object
        /// </summary>
        /// <returns>Docket - structure of data relevant to the object from the database</returns>
        private Docket GetRecordData()
        {
            Docket objectData = new Docket();
            objectData.tRecBuffer = _datFile.Record.ValueRaw;

            return objectData;
        }

        /// <summary>
        /// Executes a standard data file read operation given the opcode of the operation to perform.
        /// </summary>
        /// <param name="operation">BtrOpCode of Get method to execute</param>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>BtrStatus enum specifying the type of opcode status that was returned from the DAT operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Docket commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that the keyed gets search on the key values
            // it holds. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here leaves _btrStatus as the previous call set it. The buffer
            // is then copied back or cleared based on that earlier status.
            switch (operation)
            {
                case BtrOpCode.B_Get_Equal:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.B_Get_First:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.B_Get_Greater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.B_Get_Greater_Or_Equal:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.B_Get_Last:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.B_Get_Less:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.B_Get_Less_Or_Equal:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.B_Get_Next:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.B_Get_Previous:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.B_Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.B_Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.B_Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.B_Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On any non-zero status the caller's object is cleared, so the search criteria it
            // carried are lost. A caller that wants to retry must rebuild them.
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
        #endregion PRIVATE GET METHODS


        #region PUBLIC INSERT/UPDATE/DELETE METHODS...

        /// <summary>
        /// Deletes a physical Docket object record using the standard database delete method.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Boolean value determining if the operation was successful or not.</returns>
        /// <remarks>This method performs a GetEqual operation first to establish record positioning and record buffer content.</remarks>
        public bool Delete(Docket commonObject, short keyNumber = 0)
        {
            // Exists performs GetEqual, which positions the file on the record that DeleteLast
            // then acts on. On a miss the caller's Docket buffer is cleared and false is returned
            // without attempting a delete.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus=DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts a new physical Docket record based on supplied data.
        /// </summary>
        /// <param name="commonObject">Structure of data to use to insert the new Docket record.</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus Insert(ref Docket commonObject)
        {

            // The insert takes every field from the caller's buffer. On success the buffer is
            // copied back so the caller sees the record as stored.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // On failure the caller's buffer is left as it was and can be corrected and
                // inserted again.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// First tries to determine if the object exists, and if it does, attempts to update the database; otherwise, it tries to Insert a new object to the database.
        /// </summary>
        /// <param name="commonObject">Structure of data to use to insert or update the object depending upon if it exists in the Database or not.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Boolean value determining if the insert/update was successful or not.</returns>
        public bool InsertOrUpdate(Docket commonObject, short keyNumber = 0)
        {
            // The second object takes the caller's data before Exists runs. Exists replaces
            // the buffer it is given with the stored record on a match, or clears it on a miss, so
            // the lookup uses the copy and the update or insert uses commonObject.
            Docket commonObject2 = new Docket();

            commonObject2.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject2, keyNumber))
            {
                // Update writes at the position Exists just established, so nothing may touch the
                // file between the two calls.
                return (Update(ref commonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref commonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves a new or updated object to a physical Docket record using a multi-control lock until it is no longer in use.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus SaveAndLockMulti(Docket commonObject, short keyNumber = 0)
        {
            // The multi lock is applied only when Save inserts; an update takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.B_Lock_Multi);
        }

        /// <summary>
        /// Saves a new or updated object to a physical Docket record using a single-control lock until it is no longer in use.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        public BtrStatus SaveAndLockSingle(Docket commonObject, short keyNumber = 0)
        {
            // The single lock is applied only when Save inserts; an update takes no lock.
            return Save(commonObject, keyNumber, BtrOpCode.B_Lock_Single);
        }

        /// <summary>
        /// Updates an existing physical Docket record using the standard database update method.
        /// </summary>
        /// <param name="commonObject">Structure of data to use to update the existing Docket record.</param>
        /// <returns>
        /// Returns the Btrieve error code that gives more information about the results of the database operation. 
        /// </returns>
        public BtrStatus Update(ref Docket commonObject)
        {

            // Update writes the record the file is currently positioned on. A successful Get or
            // Exists for the same record must come immediately before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            // As with Insert, a failed update leaves the caller's data untouched.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion PUBLIC INSERT/UPDATE/DELETE METHODS...


        #region PRIVATE SAVE METHOD...
        /// <summary>
        /// Performs a Docket object save operation using the specified lock, either single- or multi-control.
        /// </summary>
        /// <param name="commonObject">Structure of data to use to insert/update the record.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <param name="lockType">BtrOpCode identifying the lock type that was requested to be used during the save operation</param>
        /// <returns>Returns the Btrieve error code that gives more information about the results of the database operation.</returns>
        private BtrStatus Save(Docket commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {

            // Only -1 (no lock), B_Lock_Single and B_Lock_Multi are accepted. With -1 the switch
            // below matches nothing and no lock is taken.
            if (((int)lockType != -1) && ((int)lockType != (int)BtrOpCode.B_Lock_Single) && ((int)lockType != (int)BtrOpCode.B_Lock_Multi))
            {
                throw (new ArgumentOutOfRangeException("lockType"));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on whatever status the previous call on
            // this instance left in _btrStatus, not on a fresh lookup. So a save updates only when
            // the last operation succeeded, typically a Get that also positioned the file on the
            // record; after any failure it inserts.
            if (_btrStatus == BtrStatus.NoError)
            {

                _btrStatus = _datFile.UpdateRecord(-1);

            }
            else
            {

                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locking happens only after a successful insert, never after an update. The
                    // lock call overwrites _btrStatus, so the status returned is that of the lock
                    // rather than the insert. If the lock throws RecordLockedException, the
                    // inserted record stays in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.B_Lock_Single:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.B_Lock_Multi:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion PRIVATE SAVE METHOD...


        #region PUBLIC LOCK METHODS...

        /// <summary>
        /// Locks the specified multi-control record until it is no longer in use.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Boolean value that determines success or failure in locking the record</returns>
        public Boolean LockMultiRecord(ref Docket commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome, so the caller sees what the lock
            // call left in the record buffer, even on failure.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user is reported by exception rather than by the return
            // value. False means some other non-zero status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the specified single-control record until it is no longer in use.
        /// </summary>
        /// <param name="commonObject">Structure of object data to use as criteria to match in the database.</param>
        /// <param name="keyNumber">Unique key to use when doing the match operation. This System.Int16 must be the zero based key index number, 
        /// meaning key 0 is the first available key in the DAT file</param>
        /// <returns>Boolean value that determines success or failure in locking the record</returns>
        public Boolean LockSingleRecord(ref Docket commonObject, short keyNumber)
        {
            // Same sequence as LockMultiRecord, using the single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws; any other failure returns false with the
            // status kept in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion PUBLIC LOCK METHODS...
    }
}
