using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for Cithead records in one .DAT file. Every operation shares _btrStatus and the
    /// file's current position, so results on one instance depend on the order of calls: Update,
    /// Delete and Save rely on the lookups made just before them.
    /// </summary>
    public class CitheadDALC : _BaseDALC
    {
    
        #region Constructs / Destructs
        
        /// <summary>
        /// Construct a new CitheadDALC object.
        /// </summary>
        public CitheadDALC()
        { }
        

        /// <summary>
        /// Constructs a new CitheadDALC object and opens the specified data file.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public CitheadDALC(string datFileName, 
                           string userId = " ", 
                           bool enableTimestamp = true, 
                           BtrFileMode accessMode = BtrFileMode.Normal, 
                           int cacheTimeout = -1, 
                           string systemId = " ")
        {
            // Open the file associated with this DALC.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            // Make sure we found the file...
            if ((_btrStatus != BtrStatus.NoError))
            {
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures; any other non-NoError status becomes an IOException
                // carrying the status text.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
        		    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }
        
        #endregion
        
        #region Open / Close
        
        /// <summary>
        /// Open a DAT (data) file.  
        /// </summary>
        /// <param name="datFileName">Filename and optional path location of the file to open.</param>
        /// <param name="accessMode">Optional parameter. Default = Normal.  How should the file be opened.</param>
        /// <param name="cacheTimeout">Optional parameter. Default = -1.  How long should the cached instance of the file remain to non-exclusive connections.</param>
        /// <param name="enableTimestamp">Optional parameter. Default = True.  If true then add/update the timestamp-field indicating when this record was last updated.</param>
        /// <param name="userId">Optional parameter.  User ID of the application/user opening this file.</param>
        /// <param name="systemId">Optional parameter.  System ID of the application/system using this file.</param>
        /// <returns>StatusCode from attempt to open < Normal mode = success >  Exclusive mode = success, record locking allowed.</returns>
        public BtrStatus OpenFile(string datFileName, 
                                  BtrFileMode accessMode = BtrFileMode.Normal, 
                                  int cacheTimeout = -1, 
                                  bool enableTimestamp = true, 
                                  string userId = " ",
                                  string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
    								  766,
                                      774,
                                      778,
    								  -1, 
    							      785,
    								  793,
                                      797,
    								  -1);
    
            // The status is also kept in _btrStatus, which is what the constructor checks after
            // opening.
            return _btrStatus;
        }
        #endregion
        #region Basic File Operations (Get, Exists, Insert, Update, Delete)		
        /// <summary>
        /// Checks the exitance of the Cithead data object.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to check by.</param>
        /// <returns>True if found <else False></returns>
        public bool Exists(ref Cithead commonObject, short keyNumber = 0)
        {
            // Exists is a Get, so commonObject is filled from the stored record on a hit and
            // cleared on a miss.
            return (Get(ref commonObject, keyNumber));
        }
		
        /// <summary>
        /// Checks the  existance of the Cithead data object and fills the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>True if record exists, False otherwise.</returns>
        public bool Get(ref Cithead commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Not found, a lock conflict or any other status all
            // return false, and the exact status stays in _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }
		
        /// <summary>
        /// Checks the existance of the Cithead data object and fills the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>The status of the get operation.</returns>
        public BtrStatus GetEqual(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first Cithead data object from the DataFile and populated the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The object that will be populated with the first record.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>The status of the get operation.</returns>
        public BtrStatus GetFirst(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
	
        /// <summary>
        /// Checks the existence of a Cithead data object that is "greater" than the parameter object and fills 
        /// the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>Returns the status of the get greater operation.</returns>
        public BtrStatus GetGreater(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
	
        /// <summary>
        /// Checks the existence of a Cithead data object that is "greater than or equal" to the parameter object and fills 
        /// the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>Returns the status of the get greater or equal operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
	
        /// <summary>
        /// Gets the last Cithead data object from the DataFile and populated the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The object that will be populated with the last record.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>The status of the get operation.</returns>
        public BtrStatus GetLast(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
	
        /// <summary>
        /// Checks the existence of a Cithead data object that is "less" than the parameter object and fills 
        /// the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>Returns the status of the get less operation.</returns>
        public BtrStatus GetLess(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
	
        /// <summary>
        /// Checks the existence of a Cithead data object that is "less than or equal" to the parameter object and fills 
        /// the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>Returns the status of the get less or equal operation.</returns>
        public BtrStatus GetLessOrEqual(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads a list of items from the .DAT file. 
        /// If commonObject or keynumber is specified, then it will return all items relating to the commonObject for that key number.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public List<Cithead> GetList(Cithead commonObject, short keyNumber)
        {
            // Don't allow unknown key numbers
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // For everything but a Key of -1, we pass in commonObject as sorting data.
            if (keyNumber != -1)
            {
                // Every key except -1 reads its search values from commonObject, so null cannot be
                // accepted.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
            }

            // Declare list that we return at the end.
            List<Cithead> itemList = new List<Cithead>();
            // Records arrive in key order, so once one record fails the comparison no later record
            // can match, and the scan stops rather than skipping it.
            bool compareSuccess = true;

            // If Keynumber <= -1 then we will start at the beginning of the Record list and goto the end.
            if (keyNumber == -1)
            {
                // Key -1 has no search value; it lists the whole file in key 0 order, and
                // commonObject may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            // If Keynumber >= 0 and commonObject IS specified then we will start at the first record that could contain commonObject and goto the end.
            else
            {
                // The buffer supplies the key value, so the scan starts at the first record whose
                // key is at or after commonObject's key under keyNumber.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Read, based on the criteria, each record and add the result to the list.
            while (_btrStatus == BtrStatus.NoError && compareSuccess)
            {
                // This object only exposes the key fields of the current record for comparison;
                // the list receives separate objects from GetRecordData.
                using (Cithead currentObject = new Cithead())
                {
                    currentObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Each case compares the fields making up that key after Trim and ToUpper, so
                    // "ab " on the record matches "AB" in commonObject.
                    switch (keyNumber)
                    {
                    case -1: itemList.Add(GetRecordData()); break;
                    case 0: if (currentObject.CitationNum.Trim().ToUpper() == commonObject.CitationNum.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 1: if (currentObject.OfficerID.Trim().ToUpper() == commonObject.OfficerID.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 2: if (currentObject.OperatorSSN.Trim().ToUpper() == commonObject.OperatorSSN.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 3: if (currentObject.CitationDate.Trim().ToUpper() == commonObject.CitationDate.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 4: if (currentObject.ArrestNum.Trim().ToUpper() == commonObject.ArrestNum.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 5: if (currentObject.OperatorLastName.Trim().ToUpper() == commonObject.OperatorLastName.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 6:
                        {
                            // For key 6 the troop must match. A blank Barracks or CitationDate in
                            // commonObject accepts any value in that field. A record with a
                            // differing barracks or date still ends the scan rather than being
                            // skipped, because of the stop rule above.
                            if (currentObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                if ((currentObject.Barracks.Trim().ToUpper() == commonObject.Barracks.Trim().ToUpper()) ||
                                    (string.IsNullOrEmpty(commonObject.Barracks.Trim())))
                                {
                                    if ((currentObject.CitationDate.Trim().ToUpper() == commonObject.CitationDate.Trim().ToUpper()) ||
                                        (string.IsNullOrEmpty(commonObject.CitationDate.Trim())))
                                    {
                                        itemList.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        compareSuccess = false;
                                    }
                                }
                                else
                                {
                                    compareSuccess = false;
                                }
                            }
                            else
                            {
                                compareSuccess = false;
                            }
                            break;
                        }
                    case 7: if (currentObject.OwnerLastName.Trim().ToUpper() == commonObject.OwnerLastName.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 8: if (currentObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    case 9: if (currentObject.InspectionNum.Trim().ToUpper() == commonObject.InspectionNum.Trim().ToUpper()) { itemList.Add(GetRecordData()); } else { compareSuccess = false; } break;
                    // This is reached only after a record has been read. If the starting
                    // GetGreaterOrEqual fails for a key above 9, the method returns an empty list
                    // instead of throwing.
                    default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    // Key -1 keeps walking key 0 so the order matches the GetFirst(0) start.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // Return our list of records that reach this time.
            return itemList;
        }

        /// <summary>
        /// Checks the existence of a Cithead data object that is "next" to to the the parameter object and fills 
        /// the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>Returns the status of the get next operation.</returns>
        public BtrStatus GetNext(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
	
        /// <summary>
        /// Checks the existence of a Cithead data object that is "previous" to the the parameter object and fills 
        /// the parameter object with the appropriate data if the record is found.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to check.  If found returns populated data object.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to get by.</param>
        /// <returns>Returns the status of the get previous operation.</returns>
        public BtrStatus GetPrevious(ref Cithead commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
		
        /// <summary>
        /// If the DAT file's Bookmark is set then this procedure will return the current record position.
        /// The Bookmark is set on all read operations including GetProcedures, and StepProcedures.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to return the record corresponding to the bookmark set.</param>
        /// <returns>Returns the status of the operation.</returns>
        public BtrStatus GoToBookMark(ref Cithead commonObject)
        {
            // Without a bookmark the file is not touched and commonObject is left as it was, while
            // PositionNotFound is returned.
            if (_datFile.BookmarkIsSet)
            {
                // The record is re-read by its stored position under the key that was in use when
                // the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed direct read the object is cleared, as with the Get methods.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.PositionNotFound;
                return _btrStatus;
            }
        }
		
        /// <summary>
        /// StepFirst - gets the first record in the .DAT file. The StepProcedures
        /// are unaffected by and navigate independently of the GetProcedures.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to return populated record.</param>
        /// <returns>Returns the status of the step first operation.</returns>
        public BtrStatus StepFirst(ref Cithead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
		
        /// <summary>
        /// StepLast - gets the last record in the .DAT file. The StepProcedures
        /// are unaffected by and navigate independently of the GetProcedures.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to return populated record.</param>
        /// <returns>Returns the status of the step last operation.</returns>
        public BtrStatus StepLast(ref Cithead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
		
        /// <summary>
        /// StepNext - gets next sequential record to StepFirst. The StepProcedures
        /// are unaffected by and navigate independently of the GetProcedures.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to return populated record.</param>
        /// <returns>Returns the status of the step next operation.</returns>
        public BtrStatus StepNext(ref Cithead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// StepPrevious - gets the previous sequential record to StepFirst. The StepProcedures
        /// are unaffected by and navigate independently of the GetProcedures.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to return populated record.</param>
        /// <returns>Returns the status of the step previous operation.</returns>
        public BtrStatus StepPrevious(ref Cithead commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds an copy of the Cithead record and returns a distinct Cithead data object with the properties equal to the .DAT record.
        /// </summary>
        /// <returns>Returns the Cithead data object with the properties of the current .DAT file.</returns>
        private Cithead GetRecordData()
        {
            Cithead valuesToReturn = new Cithead();
            valuesToReturn.tRecBuffer = _datFile.Record.ValueRaw;
            return valuesToReturn;
        }

        /// <summary>
        /// Executes the specified Read operation against the DAT file with the provided MDT object and keyNumber.
        /// </summary>
        /// <param name="operation">BtrOpCode of operation to perform.</param>
        /// <param name="commonObject">Data object to pass in and retrieve results into.</param>
        /// <param name="keyNumber">(optional) Alternate Index 0..N to use for read operation.</param>
        /// <returns>The Btrieve status result of the GET* operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Cithead commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the Get operations read the key value
            // for keyNumber from the record buffer. The Step operations ignore both the buffer
            // contents and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An op code not listed here issues no call, so the status from the previous operation
            // on this instance decides whether the buffer is copied back or the object is cleared
            // below.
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

            // On any status other than NoError the object is cleared. Callers of the Get and Step
            // methods therefore never keep their search values after a miss or end of file, and
            // must refill the key fields before retrying.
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
        #endregion
	
        #region Advanced File Operations (Delete, Insert, InsertOrUpdate, Update)

        /// <summary>
        /// Deletes the Cithead data object and its associated record from the associated .DAT file.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to delete.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to delete by.</param>
        /// <returns>True if successful in deleating the file <else False></returns>
        public bool Delete(Cithead commonObject, short keyNumber = 0)
        {
            // 1. Search for the commonObject to delete.
            if (Exists(ref commonObject, keyNumber))
            {
                // 2. Delete the record.
                _btrStatus = DeleteLast();

                // 3. handle Display / Report on status causes.
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                // A delete failure still leaves its status in _btrStatus for callers that need the
                // reason.
                return false;
            }
            else
            {
                return false;
            }
        }
		
        /// <summary>
        /// Inserts the Cithead data object into the associated .DAT file.  The Cithead data object will be updated with the id generated by the Btrieve operation (if applicable).
        /// </summary>
        /// <param name="commonObject">The Cithead data object to insert into the .DAT file.  Will return a populated Cithead data object representing that of the -DAT.
        /// <returns>The status of the insert operation.</returns>
        public BtrStatus Insert(ref Cithead commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();				
			
            // Display / Report on status causes.
            // We need to manually fill the data structure because the sp remains connected to the DAT and you would not normally invoke a get operation after an insert.
            //   ie: You wouldn't realistically insert a record and then retrieve the same record afterwords, this is a waste of resources and time.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
		
        /// <summary>
        /// Searches for the Cithead data object within the file, if the Cithead data object is found the associated record is updated, otherwise a new record built from the data object is inserted.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to insert or update into the .DAT file.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to search for and insert or update by.</param>
        /// <returns>True if the record existed and was updated, False if a new record was created.</returns>
        public bool InsertOrUpdate(Cithead commonObject, short keyNumber = 0)
        {
            // Optimization of Get+Update will mean ValueRaw has been populated and will "still exist" for our processing
            Cithead reusableObject = new Cithead();
            // The copy is taken before Exists runs because Exists overwrites the object it is
            // given with the stored record on a hit and clears it on a miss. The lookup uses the
            // copy, so commonObject keeps the caller's values, and those are what Update or
            // Insert writes.
            reusableObject.tRecBuffer = commonObject.tRecBuffer;

            // 1. Try to find the sp that we are specifying.
            if (Exists(ref reusableObject, keyNumber))
            {
                // 2. Perform an update operation.
                return (Update(ref commonObject) == BtrStatus.NoError);
            }
            else
            {
                // 3. Perform an insert operation.
                return (Insert(ref commonObject) == BtrStatus.NoError);
            }
        }
		
        /// <summary>
        /// Performs a multi lock on the associated .DAT record for the Cithead data object.
        /// MarkIndex: Multi Lock Record for editing.  File and Page remain locked until UnlockMarkedIndex or EndTransaction/AbortTransaction is called.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to lock.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to search for and insert or update by.</param>
        /// <returns>BtrStatus type that represents the specified condition for the request.</returns>
        public BtrStatus SaveAndLockMulti(Cithead commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save takes its insert branch.
            return Save(commonObject, keyNumber, BtrOpCode.MarkIndex);
        }
		
        /// <summary>
        /// Performs a single lock on the associated .DAT record for the Cithead data object.
        /// WriteLock: Single Lock Record for editing.  Page unlocked after ANY operation, File and/or Record remain locked until UnlockMarkedIndex or EndTransaction/AbortTransaction is called.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to lock.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to search for and insert or update by.</param>
        /// <returns>BtrStatus type that represents the specified condition for the request.</returns>
        public BtrStatus SaveAndLockSingle(Cithead commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save takes its insert branch.
            return Save(commonObject, keyNumber, BtrOpCode.WriteLock);
        }
		
        /// <summary>
        /// Updates the provided Cithead data object into the associated .DAT file.  The Cithead data object will be updated with the id generated by the Btrieve operation (if applicable).
        /// </summary>
        /// <param name="commonObject">The Cithead data object to update the .DAT file.  Will return a populated Cithead data object representing that of the .DAT.
        /// <returns>The status of the update operation.</returns>
        public BtrStatus Update(ref Cithead commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a Get of the same record on
            // this instance has to come before this call.
            _btrStatus = _datFile.UpdateRecord(-1);

            // Display / Report on status causes.
            // We need to manually fill the data structure because the sp remains connected to the DAT and you would not normally invoke a get operation after an insert.
            //   ie: You wouldn't realistically insert a record and then retrieve the same record afterwords, this is a waste of resources and time.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
		
        /// <summary>
        /// Updates the provided Cithead data object into the associated .DAT file or inserts a new record if not found.
        /// The Cithead data object will be updated with the id generated by the Btrieve operation (if applicable).
        /// </summary>
        /// <param name="commonObject">The Cithead data object to save into the .DAT file.
        /// Will return a populated Cithead data object representing that of the .DAT.</param>
        /// <param name="keyNumber">(Optional) Alternate index key number to search for and insert or update by.</param>
        /// <param name="lockType">(Optional) Default = -1, which is no locking specified, WriteLock = single-lock type, MarkIndex = multi-lock type.</param>
        /// <returns>The status of the update operation.</returns>
        private BtrStatus Save(Cithead commonObject, 
                               short keyNumber = 0, 
                               BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Don't allow invalid Lock Types to be passed around
            if (lockType != BtrOpCode.Unknown &&
                lockType != BtrOpCode.WriteLock &&
                lockType != BtrOpCode.MarkIndex)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Edit vs Add.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Edit
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Add
                _btrStatus = _datFile.InsertRecord();

                // Lock?
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only the add branch reaches this lock step, and BtrOpCode.Unknown matches no
                    // case, so no lock is taken. The bool from the lock call is discarded, and
                    // _btrStatus is then the lock's status, which is what Save returns instead of
                    // the insert's.
                    switch (lockType)
                    {
                    case BtrOpCode.WriteLock:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;

                    case BtrOpCode.MarkIndex:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    }
                }
            }

            return _btrStatus;
        }
		
        /// <summary>
        /// Performs a multi lock on the associated .DAT record for the Cithead data object.
        /// MarkIndex: Multi Lock Record for editing.  File and Page remain locked until UnlockMarkedIndex or EngTransaction/AbortTransaction is called.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to lock.</param>
        /// <param name="keyNumber">Alternate index key number to search for and insert or update by.</param>
        /// <returns>True if lock was successfully acquired, False otherwise.</returns>
        public bool LockMultiRecord(ref Cithead commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
			
            // Return the data...
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // See if the record or file was locked.
            if (RecordWasLocked)
        	{
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
		
        /// <summary>
        /// Performs a single lock on the associated .DAT record for the Cithead data object.
        /// WriteLock: Single Lock Record for editing.  Page unlocked after ANY operation, File and/or Record remain locked until UnlockMarkedIndex or EndTransaction/AbortTransaction is called.
        /// </summary>
        /// <param name="commonObject">The Cithead data object to lock.</param>
        /// <param name="keyNumber">Alternate index key number to search for and insert or update by.</param>
        /// <returns>True if lock was successfully acquired, False otherwise.</returns>
        public bool LockSingleRecord(ref Cithead commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
			
            // Return the data...
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // See if the record or file was locked.
            if (RecordWasLocked)
        	{
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
                                                "", "", 0);
            }

            return (_btrStatus == BtrStatus.NoError);
        }
        #endregion
    }
}
