using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{       
    /// <summary>
    /// Data access for CustmCtl records. Every operation stores its result in _btrStatus, and
    /// record data moves between the file and the object through tRecBuffer.
    /// </summary>
    public class CustmCtlDALC : _BaseDALC
    {
        #region -- Methods --

        #region -- Constructors

        /// <summary>
        /// No file is opened here. OpenFile must succeed before any record operation is used.
        /// </summary>
        public CustmCtlDALC()
        {
        }

        /// <summary>
        /// To instantiate, use the New keyword, and provide values for the parameters of this method.
        /// </summary>
        /// <param name="datFileName">The full path and file name of the Btrieve file.  Ex.  C:\MyApp\Abc.dat</param>
        /// <param name="userId">A valid LOGIN.SIGN_ON value.  Leave <strong>Empty</strong> when using Remote Extensions</param>
        /// <param name="enableTimestamp">If <strong>true</strong> and <paramref name="userId"/> points to the valid entry then attach every change to the record with the timestamp.<br/>
        /// If <strong>false</strong> don't add any timestamp to change data.<br/>
        /// </param>
        /// <param name="cacheTimeout">Number of minutes after which a record has to be checked against the file. </param>
        /// <param name="systemId">Identifies the system that opens the file. Ex.  001 for the CM, 002 for the RM. The system must be exactly three characters.  It is set to non-empty to minimize locking conflicts with other systems.</param>
        /// <exception cref="System.IO.FileNotFoundException" />
        /// <exception cref="IOException" />
        public CustmCtlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is checked right away so a failed open surfaces as an exception
            // instead of a half-built object.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

           switch (_btrStatus)
           {
                    
           case BtrStatus.StatusOk:
               break;

           // A missing file gets its own exception type so callers can tell it apart from other
           // open failures. Every other status lands in the default branch with the status in the
           // message.
           case BtrStatus.FileNotFound:
               throw (new FileNotFoundException("Could not find DAT file.", datFileName));

           default:
               throw (new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'"));

           }
        }
        
        /// <summary>
        /// Opens an existing Btrieve table file.  
        /// </summary>
        /// <param name="datFileName">The full path and file name of the Btrieve file.  Ex.  C:\MyApp\Abc.dat</param>
        /// <param name="accessMode">Determines how the file will be opened.  Use the Normal value if the file will be shared and you want resonably fast performance.  Review the help on this class for more information.</param>
        /// <param name="cacheTimeout">In Normal Mode: Requests the time interval that the driver reads fresh data from disk to the data buffer in cache mode.  The time is specified in minutes as a byte value.  The range of values is 0 to 254 minutes.<br /> 
        /// In Exclusive Mode: Controls the closing of a file.  Zero causes the file to stay open until the client closes the file (recommended).  Any non-zero value closes the file after the number of minutes specified.
        /// </param>
        /// <param name="enableTimestamp">If <strong>true</strong> and userId points to a valid LOGIN.SIGN_ON value, then attach every change to the record with the timestamp.  If <strong>false</strong> don't add any timestamp info.</param>
        /// <param name="userId">A valid LOGIN.SIGN_ON value.  Leave <strong>Empty</strong> when using Remote Extensions</param>
        /// <param name="systemId">Identifies the system that opens the file. Ex.  001 for the CM, 002 for the RM. The system is not trimmed.  It is set to non-empty to minimize locking conflicts with other systems.  The length must be 3 characters.</param>
        /// <returns>Returns a BtrStatus value.  Checks for common status values and if not able to open file then calls the server to find out why.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, because the constructor reads
            // it there.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 504, 512, 516, 523, 526, 534, 538, 545);
            
            return _btrStatus;
        }

        #endregion -- Constructors --
        
        /// <summary>
        /// Verifies if the record exists in the current table.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">To check existence based on a key other than the primary key, pass in this value</param>
        /// <remarks>This method makes a call to the [Get()] method.  [Recordset] may be modified.</remarks>
        public bool Exists(ref CustmCtl commonObject, short keyNumber = 0)
        {
            // Exists has side effects: it overwrites the passed object with the stored record on
            // success and clears it on failure.
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves the record at a specific physical location.  Makes a record fetch based on primary key value if the key value within the passed in object is non-zero, otherwise, fetches the first record.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">To fetch record based on a key other than the primary key, pass in this value</param>
        /// <returns>If <strong>true</strong> the record and position is fetched from the Btrieve file.  The fields of the passed in CommonObject are returned with the values in the Btrieve record.</returns>
        /// <remarks>May modify the position of the file table and <strong>Recordset</strong>.</remarks>
        public bool Get(ref CustmCtl commonObject, short keyNumber = 0)
        {
            // Only StatusOk gives true. Not found, end of file and errors all give false, so read
            // _btrStatus to tell them apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk;
        }

        /// <summary>
        /// Gets a record based on the specified key value.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">To fetch record based on a key other than the primary key, pass in this value</param>
        public BtrStatus GetEqual(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Equal, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// For any record retrieval.  Gets the file's first record based on the key passed in.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">For example: If keyNumber = 1, first record by Key1 would be returned.  If keyNumber = 0, first record by primary key would be returned.</param>
        public BtrStatus GetFirst(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the file at a physical location strictly greater than the position of the last operation where [SymphAccessDb.FileIsInPhysicalState] was set to True.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">For example: If keyNumber = 2, first record greater by Key2 would be returned.  If keyNumber = 0, first record greater by primary key would be returned.</param>
        /// <remarks>May modify the position of the file table.</remarks>
        public BtrStatus GetGreater(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the file at a physical location >= the position of the last operation where [SymphAccessDb.FileIsInPhysicalState] was set to True.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">For example: If keyNumber = 2, first record greater than or equal by Key2 would be returned.  If keyNumber = 0, first record greater than or equal by primary key would be returned.</param>
        /// <remarks>May modify the position of the file table.</remarks>
        public BtrStatus GetGreaterOrEqual(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Greater_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the file at the last physical location... with respect to the last operation where [SymphAccessDb.FileIsInPhysicalState] was set to True.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">For example: If keyNumber = 1, the last record by Key1 would be returned.  If keyNumber = 0, last record by primary key would be returned.</param>
        /// <remarks>May modify the position of the file table.</remarks>
        public BtrStatus GetLast(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the file at a physical location &lt; the position of the last operation where [SymphAccessDb.FileIsInPhysicalState] was set to True.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">For example: If keyNumber = 2, first record less by Key2 would be returned.  If keyNumber = 0, first record less by primary key would be returned.</param>
        /// <remarks>May modify the position of the file table.</remarks>
        public BtrStatus GetLess(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the file at a physical location &lt;= the position of the last operation where [SymphAccessDb.FileIsInPhysicalState] was set to True.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">For example:  If keyNumber = 1, first record less than or equal by Key1 would be returned.  If keyNumber = 0, first record less than or equal by primary key would be returned.</param>
        /// <remarks>May modify the position of the file table.</remarks>
        public BtrStatus GetLessOrEqual(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Less_Or_Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of common objects or an empty list if no matches were found
        /// </summary>
        /// <param name="commonObject">Typically, the commonObject will be blank and a keyNumber of -1 will be passed.</param>
        /// <param name="keyNumber">Use -1 for a full list, 0 for primary key matches, 1 for Key 1 matches, etc.  Make sure that the correct object is passed in as the common object so that searches may be made based on the non-primary-key keys.</param>
        /// <returns>May be an empty list if no data was found.</returns>
        /// <remarks>May modify the position of the file table.</remarks>
        public List<CustmCtl> GetList(CustmCtl commonObject, short keyNumber)
        {
            // Values above 2 are rejected only inside the loop. If the starting read finds
            // nothing, no exception is thrown and an empty list comes back.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");
            
            var list    = new List<CustmCtl>();
            // include turns false at the first record outside the filter, which ends the loop.
            var include = true;

            // Set the file to the starting position

            if (keyNumber == -1)
            {
                // A full list always walks key 0 from the first record and ignores commonObject,
                // so null is accepted only in this case.
                _btrStatus = _datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // The search object's buffer is loaded first so GetGreaterOrEqual starts at the
                // first record whose key is at or past its field values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus        = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first non-OK status or the first record that fails the filter.
            // Records after that first mismatch are never examined, even if they would match.
            while (_btrStatus == BtrStatus.StatusOk && include)
            {
                using (var tempCommonObject = new CustmCtl())
                {
                    // tempCommonObject exists only to compare the current record's fields against
                    // the search object.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        // Each list entry is built from the current record buffer by
                        // GetRecordData.
                        list.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // For key 0, System must match exactly after trimming and upper-casing.
                        // Section, SubSection, FrmName and CtrlName are compared only when
                        // non-blank in the search object, so blank fields act as wildcards.
                        // Example: System "ABC" with only FrmName "MAIN" set collects records
                        // until System or FrmName first differs.
                        if (tempCommonObject.System.Trim().ToUpper() == commonObject.System.Trim().ToUpper())
                        {
                            if (tempCommonObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.Section.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.SubSection.Trim().ToUpper() != commonObject.SubSection.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.SubSection.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.FrmName.Trim().ToUpper() != commonObject.FrmName.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.FrmName.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.CtrlName.Trim().ToUpper() != commonObject.CtrlName.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.CtrlName.Trim())))
                            {
                                include = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            include = false;
                        }
                    }
                    else if (keyNumber == 1)
                    {
                        // For key 1, System must match. Section, SubSection, FrmName, TabIndex,
                        // Enabled and Visible are wildcards when blank in the search object.
                        if (tempCommonObject.System.Trim().ToUpper() == commonObject.System.Trim().ToUpper())
                        {
                            if (tempCommonObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.Section.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.SubSection.Trim().ToUpper() != commonObject.SubSection.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.SubSection.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.FrmName.Trim().ToUpper() != commonObject.FrmName.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.FrmName.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.TabIndex.Trim().ToUpper() != commonObject.TabIndex.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.TabIndex.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.Enabled.Trim().ToUpper() != commonObject.Enabled.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.Enabled.Trim())))
                            {
                                include = false;
                            }
                            else if (tempCommonObject.Visible.Trim().ToUpper() != commonObject.Visible.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.Visible.Trim())))
                            {
                                include = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            include = false;
                        }
                    }
                    else if (keyNumber == 2)
                    {
                        // For key 2, ModifiedDate must match. ModifiedTime is compared only when
                        // it is non-blank.
                        if (tempCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                        {
                            if (tempCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                            {
                                include = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            include = false;
                        }
                    }
                    else
                    {
                        // Any key number above 2 ends here, but only once a record has been found.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                
                // The scan advances along the same key used to position it, which keeps records in
                // the order the filters expect.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            
            return list;
        }
        
        /// <summary>
        /// For any record retrieval.  Gets the file's next record based on the key last passed in when calling an Btrieve operation/method.  Otherwise, gets the file's next record based on the previously supplied key if not specified.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">In ordinary use, it is not necessary to pass this parameter because the Btrieve datrecord holds the position of the prior operation.  To override the default (most recent positional operation), specify the desired key.</param>
        public BtrStatus GetNext(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// For any record retrieval.  Gets the file's previous record based on the key last passed in when calling an Btrieve operation/method.  Otherwise, gets the file's previous record based on the previously supplied key if not specified.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        /// <param name="keyNumber">To fetch record based on a key other than the primary key, pass in this value</param>
        public BtrStatus GetPrevious(ref CustmCtl commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_Previous, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Returns the record pointed to by the bookmark.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        public BtrStatus GoToBookMark(ref CustmCtl commonObject)
        {
            // The stored bookmark is read back with the key it was taken on, so later Next and
            // Previous calls follow that key.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.StatusOk)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            
            // With no bookmark set, Other43 is returned and the passed object is left untouched
            // rather than cleared.
            _btrStatus = BtrStatus.Other43;
            return _btrStatus;
        }

        /// <summary>
        /// For any record retrieval.  Gets the file's first physical record.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        public BtrStatus StepFirst(ref CustmCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
        }

        /// <summary>
        /// For any record retrieval.  Gets the file's last physical record.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        public BtrStatus StepLast(ref CustmCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
        }

        /// <summary>
        /// For any record retrieval.  Step Next is the fastest possible way to scan sequentially through a database from beginning to end.  It is based on an initial position of Btrieve in the database (the result of a preceding Step First, Step Last, Get First, or Get Last operation) and does not require cursor results or retrieval offsets.
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        public BtrStatus StepNext(ref CustmCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
        }

        /// <summary>
        /// Fetches the physically previous record.  The fetched record is returned in this common object
        /// </summary>
        /// <param name="commonObject">Any object may be passed in as more than one object may be located in the same physical table file.</param>
        public BtrStatus StepPrevious(ref CustmCtl commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
        }
          
        /// <summary>
        /// Builds a new object from the record buffer the file currently holds.
        /// </summary>
        private CustmCtl GetRecordData()
        {
            var newCommonObject = new CustmCtl();
            newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return newCommonObject;
        }

        /// <summary>
        /// Calls the BtrOperation for any requested Get XXX operation.  After calling this method, checks the command and sets the private _btrStatus variable to the return value of the BtrieveOperation.  Before returning, if <strong>_btrStatus</strong> = 0, then this object is set to the values of the Btrieved file.
        /// </summary>
        /// <param name="operation">Examples:  GetEqual, GetNext, GetPrevious, GetFirst, GetLast, StepNext, StepPrevious.</param>
        /// <param name="commonObject">The _btrStatus will reflect the operation results.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CustmCtl commonObject, short keyNumber = 0)
        {
           // The object's buffer is loaded first so the key-based searches start from its field
           // values. The Step operations go by physical position instead.
           _datFile.Record.ValueRaw = commonObject.tRecBuffer;

           // An opcode not listed here leaves _btrStatus as the previous operation set it, and the
           // object is then filled or cleared by that stale status.
           switch (operation)
           {
                    
           case BtrOpCode.Get_Equal:
               _btrStatus = _datFile.GetEqual(keyNumber);
		       break;
            
           case BtrOpCode.Get_First:
               _btrStatus = _datFile.GetFirst(keyNumber);
		       break;
           
           case BtrOpCode.Get_Greater:
               _btrStatus = _datFile.GetGreater(keyNumber);
		       break;
            
           case BtrOpCode.Get_Greater_Or_Equal:
               _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
		       break;
            
           case BtrOpCode.Get_Last:
               _btrStatus = _datFile.GetLast(keyNumber);
		       break;
            
           case BtrOpCode.Get_Less:
               _btrStatus = _datFile.GetLess(keyNumber);
		       break;
            
           case BtrOpCode.Get_Less_Or_Equal:
               _btrStatus = _datFile.GetLessOrEqual(keyNumber);
		       break;
            
           case BtrOpCode.Get_Next:
               _btrStatus = _datFile.GetNext(keyNumber);
		       break;
            
           case BtrOpCode.Get_Previous:
               _btrStatus = _datFile.GetPrevious(keyNumber);
		       break;
            
           case BtrOpCode.Step_First:
               _btrStatus = _datFile.StepFirst();
		       break;
            
           case BtrOpCode.Step_Last:
               _btrStatus = _datFile.StepLast();
		       break;

           case BtrOpCode.Step_Next:
               _btrStatus = _datFile.StepNext();
		       break;

           case BtrOpCode.Step_Previous:
               _btrStatus = _datFile.StepPrevious();
		       break;

           }
           
           // On failure the object is cleared, so any search values in it are lost. Callers that
           // need them again must keep a copy.
           if (_btrStatus == BtrStatus.StatusOk)
           {
               commonObject.tRecBuffer = _datFile.Record.ValueRaw;
           }
           else
           {
               commonObject.tClearRec();
           }
           
           return _btrStatus;
        }
        
        /// <summary>
        /// Deletes the matching record in Btrieve database.
        /// </summary>
        public bool Delete(CustmCtl commonObject, short keyNumber = 0)
        {
            // The passed object is overwritten with the stored record, or cleared, by this lookup.
            // DeleteLast runs only after a successful lookup, so the file is positioned on the
            // matching record.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                
                if (_btrStatus == BtrStatus.StatusOk)
                {
                    return true;
                }
                
                return false;
            }
            
            return false;
        }

        /// <summary>
        /// Inserts a Btrieve record from the project table object. Notice that a reference to the object is relflected back to the object and that it should catch the new Autoincrement value for the key.
        /// </summary>
        public BtrStatus Insert(ref CustmCtl commonObject)
        {
            // On success the buffer is copied back so values set by the file during the insert
            // reach the caller. On failure the object keeps its values rather than being cleared.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// If you have a record set and narrow down the selection to one record, you can edit values in the one remaining record and commit the updates with this method.
        /// </summary>
        public bool InsertOrUpdate(CustmCtl commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it on a miss. The write must use the caller's edited
            // values, so it goes through tCommonObject. The caller's object ends up holding the
            // old stored values, or blanks, not the values written.
            var tCommonObject = new CustmCtl();

            tCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record the file is positioned on, which is the one Exists
                // just found by GetEqual.
                return Update(ref tCommonObject) == BtrStatus.StatusOk;
            }

            // On a miss the caller's object has already been cleared by Exists, so the insert uses
            // the saved copy.
            return Insert(ref tCommonObject) == BtrStatus.StatusOk;
        }

        /// <summary>   
        /// If you have a record set and narrow down the selection to one record, you can edit values in the one remaining record and commit the updates with this method.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CustmCtl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock_Multiple);
        }

        /// <summary>   
        /// If you have a record set and narrow down the selection to one record, you can edit values in the one remaining record and commit the updates with this method.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CustmCtl commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Lock_Single);
        }
        
        /// <summary>
        /// If you have a record set and narrow down the selection to one record, you can edit values in the one remaining record and commit the updates with this method.
        /// </summary> 
        public BtrStatus Update(ref CustmCtl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This writes to the record the file is currently positioned on, so a successful read
            // of that record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
        
            if (_btrStatus == BtrStatus.StatusOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
        
            return _btrStatus;
        }
        
        /// <summary>   
        /// If you have a record set and narrow down the selection to one record, you can edit values in the one remaining record and commit the updates with this method.
        /// </summary>
        private BtrStatus Save(CustmCtl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only the public SaveAndLock methods call Save, and they always pass a lock type.
            // None also passes this check, and then no lock is taken.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Lock_Single && lockType != BtrOpCode.Lock_Multiple)   // -1, 200, 400
                throw (new ArgumentOutOfRangeException("lockType"));

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save chooses between update and insert from the status left by whatever operation
            // ran last on this object, not from a fresh lookup. A successful Get on the same
            // record must come right before it; any non-OK status, including an earlier lookup
            // miss, leads to an insert.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.StatusOk)
                {
                    // A lock is taken only after an insert; the update branch never locks. When a
                    // lock call runs, it overwrites _btrStatus, so Save returns the lock status,
                    // not the insert status.
                    switch (lockType)
                    {
                        
                    case BtrOpCode.Lock_Single:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    
                    case BtrOpCode.Lock_Multiple:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;

                    }
                }
            }
            
            return _btrStatus;
        }

        /// <summary>
        /// To globally update (or globally delete) records. DO NOT make any calls to <see cref="Get"/>, or any other Btrieve interface defined by this class until you've finished with the current transaction and have unlocked the records.
        /// </summary>
        public bool LockMultiRecord(ref CustmCtl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The buffer is copied back whatever the status, unlike the Get methods, which clear
            // the object on failure.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false. Any
            // other failure returns false.
            if (RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }

            return _btrStatus == BtrStatus.StatusOk;
        }

        /// <summary>
        /// This procedure can be used when the current record must be updated or deleted. DO NOT make any calls to <see cref="Get"/>, or any other Btrieve interface defined by this class until you've finished with the current transaction and have unlocked the record.
        /// </summary>
        public bool LockSingleRecord(ref CustmCtl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // The buffer is copied back whatever the status, unlike the Get methods, which clear
            // the object on failure.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false. Any
            // other failure returns false.
            if (RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0));
            }

            return _btrStatus == BtrStatus.StatusOk;
        }
        #endregion -- Methods --
    }
}
