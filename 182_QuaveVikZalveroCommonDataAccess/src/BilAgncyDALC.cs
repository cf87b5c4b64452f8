using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every operation moves data through the single record buffer of _datFile and leaves its
    /// result in _btrStatus. The outcome of a call on one instance can therefore depend on the
    /// calls made before it.
    /// </summary>
    public class BilAgncyDALC : _BaseDALC
    {
        #region Ctor

        /// <summary>
        /// This constructor opens nothing, so OpenFile must be called before any get or save.
        /// </summary>
        public BilAgncyDALC() { }

        public BilAgncyDALC(string datFileName,
                                  string userId = " ",
                                  bool enableTimestamp = true,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // -- Check to see if the DAT file was not opened and thus throw an exception to the calling routine.
            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    break;
                case BtrStatus.File_Not_Found:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            } // -- switch (_btrStatus)
        }

        #endregion

        #region Public routines

        /// <summary>
        /// Used to specifically open the DAT file so that the DAT File Class
        /// can be used outside of the Constructor / Destructor nomenclature.
        /// 
        /// All calls made to OpenFile() should be matched by one CloseFile()
        /// call to ensure the File handler resource is properly cleared.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="userId"></param>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName,
                                         BtrFileMode accessMode = BtrFileMode.Normal,
                                         int cacheTimeout = -1,
                                         bool enableTimestamp = true,
                                         string userId = " ",
                                         string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the next Save sees the
            // outcome of the open.
            _btrStatus = OpenFile(datFileName,
                                 accessMode,
                                 cacheTimeout,
                                 enableTimestamp,
                                 userId,
                                 systemId,
                                 271,
                                 279,
                                 283,
                                 -1,
                                 290,
                                 298,
                                 302,
                                 -1);
            return _btrStatus;
        }

        /// <summary>
        /// Performs the underlying GetEqual
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns></returns>
        public bool Exists(ref BilAgncy commonObject, short keyNumber = 0)
        {
            // Exists and Get are the same lookup. On success commonObject holds the stored record,
            // and that record is current for a following Update or Delete.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This is the wrapper method to GetEqual() but then evaluates the return in a boolean
        /// and recasts the value to the Immediate caller.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> Returns a boolean if the operation failed or succeeded.</returns>
        public bool Get(ref BilAgncy commonObject, short keyNumber = 0)
        {
            // -- Set the key value to keyNumber
           return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
        }

        /// <summary>
        /// Retrieves a Btrieve Record at a specific location in the Btrieve File
        /// by using a Equal Operator. 
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetEqual(ref BilAgncy commonObject, short keyNumber = 0)
        {
            // On any status but Okay the caller's object is cleared rather than left as it was.
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record from the Btrieve File specified.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetFirst(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a Btrieve Record by using a Greater operator.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetGreater(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a Btrieve Record by using a Greater Or Equal operator.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetGreaterOrEqual(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record from the Btrieve file specified
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetLast(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a Btrieve Record by using a Less operator.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetLess(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a Btrieve Record by using a LessOrEqual Operator.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetLessOrEqual(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves all Bil Agncys from the Btrieve Database that is bounded by the specific keyNumber parameter.
        /// To return all records, specify -1 as the keyNumber.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key number to search with, or -1 to return all records. </param>
        /// <returns> Returns all Bil Agncys that match this filter.</returns>
        public List<BilAgncy> GetList(BilAgncy commonObject,
                                             short keyNumber)
        {
            // Only -1 and above pass this check. Keys above 0 get through here and are rejected
            // inside the loop.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            var result = new List<BilAgncy>();
            var getDataNormally = true;

            // -- Setup our Get Operation to use
            if (keyNumber == -1)
            {
                // With -1 the whole file is walked in key 0 order; commonObject is not read here
                // and may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // GetGreaterOrEqual takes its search value from this buffer, so the object's key
                // fields set the starting point of the scan.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // -- Now loop through the records.
            while (_btrStatus == BtrStatus.Okay && getDataNormally)
            {
                // itemToLoad is only used to read the ID for the key 0 comparison.
                using (var itemToLoad = new BilAgncy { tRecBuffer = _datFile.Record.ValueRaw })
                {

                    // -- Column name for Key0
                    switch (keyNumber)
                    {
                        case -1:
                            // -- No need to check anything if we are to get all records.
                            result.Add(this.GetRecordData());
                            break;
                        case 0: // BilAgncy_Key0
                            // The scan stops at the first record whose trimmed, upper-cased ID
                            // differs from the search object's, so only the consecutive run after
                            // the starting position is returned. For example, a search for "ab "
                            // also matches a stored "AB".
                            if (itemToLoad.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                result.Add(this.GetRecordData());
                            }
                            else
                            { // Return results now.
                                getDataNormally = false;
                            }
                            break;

                        // Any key other than -1 and 0 throws here, but only once a record has been
                        // found. If the initial positioning fails, the loop never runs and an
                        // empty list comes back.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    } // -- switch ( keyNumber )

                } // -- using (var itemToLoad = new BilAgncy())

                // -- Move to the next record
                if (keyNumber == -1)
                {
                    // Stepping has to use the same key as the positioning call or the order of the
                    // walk changes; -1 maps to key 0 to match GetFirst(0).
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            } // -- while (_btrStatus == BtrStatus.Okay && getDataNormally)

            return result;
        }

        /// <summary>
        /// Retrieves the next Btrieve Record.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetNext(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous Btrieve Record.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus GetPrevious(ref BilAgncy commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves the internal locational pointer to the specified bookmarked record.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> Returns BTRV_ERROR_OPERATION_OUT_OF_SEQUENCE (43) if the BookMarkIsSet property is false.</returns>
        public BtrStatus GoToBookMark(ref BilAgncy commonObject)
        {
            // Without a bookmark the call returns Operation_Out_Of_Sequence and leaves
            // commonObject untouched. A failed GetDirect, by contrast, clears it.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay)
                { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }
                return _btrStatus;
            }

            this._btrStatus = BtrStatus.Operation_Out_Of_Sequence;
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record from the Btrieve Database but does not update the internal
        /// cursor.  In this way, you can perform numerous Steps and the cursor remains in the same
        /// location until after the Get() routine is called.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus StepFirst(ref BilAgncy commonObject)
        {
            // Step operations ignore keys, so the 0 passed here has no effect; the same holds for
            // the other Step methods.
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the last record from the Btrieve Database but does not update the internal
        /// cursor.  In this way, you can perform numerous Steps and the cursor remains in the same
        /// location until after the Get() routine is called.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus StepLast(ref BilAgncy commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the next record from the Btrieve Database but does not update the internal
        /// cursor.  In this way, you can perform numerous Steps and the cursor remains in the same
        /// location until after the Get() routine is called.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus StepNext(ref BilAgncy commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the previous record from the Btrieve Database but does not update the internal
        /// cursor.  In this way, you can perform numerous Steps and the cursor remains in the same
        /// location until after the Get() routine is called.
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus StepPrevious(ref BilAgncy commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Share_Accessed_StepPrevious, ref commonObject, 0);
        }

        #region Get Helpers

        /// <summary>
        /// Used to return the data from the Ref object passed in the parameter and store that data
        /// into the balance of this object.  This saves on object creation and extra processing
        /// of data where this most used portion of code in this class will be saved and not have to
        /// be coded within each Get Operation method.
        /// </summary>
        /// <returns> BilAgncy </returns>
        private BilAgncy GetRecordData()
        {
            // -- This object MUST BE OWN OBJECT TO ALLOW for multiple instances of this to clone each other.

                var commonObject = new BilAgncy();
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

                return commonObject;

        }

        /// <summary>
        /// This routine will take a builtin BtrOpCode and apply it to the BaseDALC
        /// routine specified.  Then if no error is found, it will load the Data from
        /// the Ref object into this common Object seamlessly.  If an error is found.
        /// The current object is zereod out
        /// 
        /// set defaultKeyNumber Key to 0
        /// </summary>
        /// <param name="operation"> The operation to execute on the passed in database object</param>
        /// <param name="commonObject">BilAgncy that will be updated with the data retrieved.</param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BilAgncy commonObject, short keyNumber = 0)
        {
            // The key operations read their search value from the record buffer, so the caller's
            // buffer must be loaded before the switch. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.Share_Accessed_GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Share_Accessed_StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.Share_Accessed_StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.Share_Accessed_StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.Share_Accessed_StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
                default:
                    break;
            } // -- switch (operation)

            // -- Now pull all the data in.
            if (this._btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // A failed get clears the caller's object, including the key fields it was
                // searched with, so the same object has to be refilled before a retry.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #endregion

        #region Record Update and Management

        /// <summary>
        /// This method performs a GetEqual() and if there is a record within the DAT file, that record
        /// is deleted.  A true is returned to the caller method if the delete succeeds.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use to delete</param>
        /// <returns> Boolean </returns>
        public bool Delete(BilAgncy commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast takes no key, so it acts on the record that the GetEqual inside
                // Exists has just made current; keep the Exists call directly before it.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Okay)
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
        /// This method performs an Insert() for a record in the DAT file.  It evaluates the results
        /// and updates the Ref object with the new data, including the new RecordedDate and TimeLastModified
        /// data into the BilAgncy.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus Insert(ref BilAgncy commonObject)
        {
            // The buffer is copied back only on Okay, so after a failed insert the caller keeps
            // its own values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }

            return _btrStatus;
        }

        /// <summary>
        /// This method checks to see if the commonObject exists using the Exists() method.
        /// if the commonObject does exist, then it will call and Update() and return a true
        /// if the Update is successful.  If the commonObject does not exist, it will call and
        /// Insert() and return a true if the Insert operation is successful.  A false is returned for
        /// all other results.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use to InsertOrUpdate</param>
        /// <returns> Boolean </returns>
        public bool InsertOrUpdate(BilAgncy commonObject, short keyNumber = 0)
        {
            var objToSave = new BilAgncy();
            // The caller's values are copied out before Exists runs, because Exists takes
            // commonObject by ref and overwrites its buffer with the stored record on a hit or
            // clears it on a miss. objToSave is what gets written, and commonObject is left
            // holding the lookup result, not the saved data.
            objToSave.tRecBuffer = commonObject.tRecBuffer;

            // -- Determine if the record exists in the DAT File and update or insert it
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just made the matching record current, and that is the record Update
                // rewrites.
                return (Update(ref objToSave) == BtrStatus.Okay);
            }
            else
            {
                return (Insert(ref objToSave) == BtrStatus.Okay);
            } // -- if (Exists(ref commonObject, keyNumber))
        }

        /// <summary>
        /// Saves an existing commonObject to the DAT file.  If the commonObject does not already
        /// exist in the DAT file, then it will be added.
        /// 
        /// This will call LockMultiRecord() after a new Insert and before passing the commonObject back to the calling value.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus SaveAndLockMulti(BilAgncy commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.Insert_With_Lock_for_Multiple_Records);
        }

        /// <summary>
        /// Saves an existing commonObject to the DAT file.  If the commonObject does not already
        /// exist in the DAT file, then it will be added.
        /// 
        /// This will call LockSingleRecord() after a new Insert and before passing the commonObject back to the calling value.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus SaveAndLockSingle(BilAgncy commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.Insert_With_Lock_for_Single_Record);
        }

        /// <summary>
        /// This methods calls an UpdateRecord() on the Common Object.  It checks the results and, if
        /// the status is Okay, updates the Common Object that was passed in as a Ref param
        /// with the current Data in the _datFile.Record.ValueRaw.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <returns> The Btrieve Return Status </returns>
        public BtrStatus Update(ref BilAgncy commonObject)
        {
            // The caller's buffer becomes the new contents of the record made current by the last
            // get on this file. On failure the caller's object is left unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }

            return _btrStatus;
        }

        /// <summary>
        /// Saves an existing commonObject to the DAT file.  If the commonObject does not already
        /// exist in the DAT file, then it will be added.
        /// 
        /// This will automatically lock the resultant Record, if it is inserted into the file.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <param name="lockType"> The Lock type to perform after the save.</param>
        /// <returns> The Btrieve Return Status </returns>
        BtrStatus Save(BilAgncy commonObject,
                              short keyNumber = 0,
                              BtrOpCode lockType = BtrOpCode.NONE)
        {
            // Only NONE and the two insert-with-lock codes are accepted; any other opcode is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.NONE && lockType != BtrOpCode.Insert_With_Lock_for_Single_Record && lockType != BtrOpCode.Insert_With_Lock_for_Multiple_Records)
            { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by whatever operation ran last on
            // this instance, not from a lookup made here. After a successful Get or Step the
            // current record is updated, and after any failure a new record is inserted. A Save
            // straight after a successful open also takes the update path, so run a Get on the key
            // first when the choice matters.
            if (_btrStatus == BtrStatus.Okay)
            {
                // -- Perform a Update
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // -- Perform a Insert
                _btrStatus = _datFile.InsertRecord();

                // -- Lock the new record if we succeeded
                if (_btrStatus == BtrStatus.Okay)
                {
                    // Locking happens only on the insert path, and an update does not lock. A
                    // RecordLockedException from either lock method passes straight out of Save.
                    // When a lock returns false instead, Save returns the lock's status, not the
                    // insert's.
                    switch (lockType)
                    {
                        case BtrOpCode.Insert_With_Lock_for_Single_Record:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Insert_With_Lock_for_Multiple_Records:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// This method is used to lock the Record in a Multi lock mode.  This lock mode allows
        /// other users to check out the same record in a Multi Mode lock.  If the record is already
        /// locked, a RecordLockedException is thrown, otherwise the locking information is loaded
        /// into the commonObject for reference.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> Boolean </returns>
        public bool LockMultiRecord(ref BilAgncy commonObject, short keyNumber)
        {
            // -- First load the record back to the DAT for the Lock call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // -- Put the Record back to the CommonObject.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The buffer has already been copied back to commonObject when this throws, so the
            // caller's object reflects the lock call even on the exception path.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            // Statuses other than a lock conflict come back as false rather than as an exception.
            return (_btrStatus == BtrStatus.Okay);
        }

        /// <summary>
        /// This method is used to lock the Record in a Single lock mode.  This lock mode prevents
        /// other users to check out the same record in a Multi Mode lock or Single Mode lock.
        /// If the record is already locked, a RecordLockedException is thrown, otherwise the locking
        /// information is loaded into the commonObject for reference.
        /// </summary>
        /// <param name="commonObject"> BilAgncy </param>
        /// <param name="keyNumber"> The key to use for the Get Operation</param>
        /// <returns> Boolean </returns>
        public bool LockSingleRecord(ref BilAgncy commonObject, short keyNumber)
        {
            // -- First load the record back to the DAT for the Lock call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // -- Put the Record back to the CommonObject.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, the throw comes after the buffer copy, and any other failure
            // returns false.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (_btrStatus == BtrStatus.Okay);
        }

        #endregion

    }
}
