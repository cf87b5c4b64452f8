using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class DemDestDALC : _BaseDALC
    {
        #region Constructors
        //Parameterless constructor so derived classes can call OpenFile after instantiation
        public DemDestDALC() : base() { }

        public DemDestDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // OpenFile stores its result in _btrStatus, which the switch below inspects.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                // A missing file becomes FileNotFoundException. Every other non-Ok status becomes
                // IOException with the status included in the message.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }
        #endregion Constructors

        #region OpenFile
        ///<summary>
        ///   Used to attach to the file after instantiating the object with the empty constructor.
        ///</summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // This class passes no other values to base.OpenFile. The open status is kept in
            // _btrStatus, so later Save calls see it until another operation replaces it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 286, 294, 298, -1, 305, 313, 317, -1);

            return _btrStatus;
        }
        #endregion OpenFile

        #region Exists
        /// <summary>
        /// Determines if a row exists in DemDest.
        /// </summary>
        /// <param name="commonObject">A populated record object as determined by its keyNumber value, kept by calling function within ref DemDest record.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>TRUE if already loaded in DemDest | FALSE if DemDest isn't loaded</returns>
        /// <remarks>This function mimics the behavior of the previous database functions, inherited from PLTECH3, and is retained for backward compatibility.  In cases where GetEqual must be done, calling function should create a new instance of DemDest for use in the function call and reference that instance for future use.</remarks>
        public bool Exists(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            // This is a GetEqual, so commonObject is replaced by the stored record when found and
            // cleared when not.
            return Get(ref commonObject, keyNumber);
        }
        #endregion Exists

        #region Get Methods
        #region GetEqual
        /// <summary>
        /// This function does a 'GetEqual' operation on DemDest.
        /// </summary>
        /// <param name="commonObject">A populated record object as determined by its keyNumber value, kept by calling function within ref DemDest record.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>True if successful, else false.</returns>
        public bool Get(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            //The Atlas for Windows version did not have the GetEqual method so it is unclear what the
            //caller was expecting to happen. Given this lack of information, the following code returns
            //a True for equal records.

            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the exact record, only.  A non-Ok status is returned if the record does not exist.
        ///    Keys are used to determine which fields are examined.
        ///    DemDest   | Key 0
        ///    Modified   | Key 1
        ///    JuriDest   | Key 2
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetEqual(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveEqual, ref commonObject, keyNumber);
        }
        #endregion GetEqual


        #region GetFirst
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the first record in the key sequence requested.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetFirst(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveFirst, ref commonObject, keyNumber);
        }
        #endregion GetFirst


        #region GetGreater
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the first record in the key sequence requested where the key value is greater than the specified key value.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetGreater(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveGreater, ref commonObject, keyNumber);
        }
        #endregion GetGreater


        #region GetGreaterOrEqual
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the first record in the key sequence requested where the key value is greater than or equal to the specified key value.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetGreaterOrEqual(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveGreaterOrEqual, ref commonObject, keyNumber);
        }
        #endregion GetGreaterOrEqual


        #region GetLast
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the last record in the key sequence requested.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetLast(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveLast, ref commonObject, keyNumber);
        }
        #endregion GetLast


        #region GetLess
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the last record in the key sequence requested where the key value is less than the specified key value.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetLess(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveLess, ref commonObject, keyNumber);
        }
        #endregion GetLess


        #region GetLessOrEqual
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the last record in the key sequence requested where the key value is less than or equal to the specified key value.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetLessOrEqual(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion GetLessOrEqual


        #region GetList
        /// <summary>
        /// This function retrieves a list of DemDest objects that match the data contained in the specified object.
        /// The selection criteria is determined by the index file key used for the operation.
        ///    see the following:
        ///       index number '-1' returns every record
        ///       index number '0' on DemDest is index number '0'
        ///       index number '1' on DemDest equates to ModifiedKey
        ///       index number '2' on DemDest is JuriDestKey
        /// </summary>
        /// <param name="commonObject">The DemDest object used during GetGreaterOrEqual search functions.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation.</param>
        /// <returns>A List of all DemDest objects that matched the data contained in the object.</returns>
        /// <remarks>keyNumber for this function is NOT optional and MUST be provided.</remarks>
        public List<DemDest> GetList(DemDest commonObject, Int16 keyNumber)
        {
            // Values below -1 are rejected here. Values above 2 are caught later, in the switch.
            if (keyNumber < -1)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            List<DemDest> sDemDest = new List<DemDest>();

            // isMatch becomes false on the first record whose keys differ from the search values.
            bool isMatch = true;

            // Key -1 walks the whole file in key 0 order. It starts with GetFirst(0), and each
            // later step uses GetNext(0) as well.
            if (keyNumber == -1)   //Key '-1' returns all records
            {
                // This will return every record in the current btrieve file
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The null check only applies to keyed searches, because key -1 never reads
                // commonObject.
                if (commonObject == null)
                {
                    throw (new ArgumentNullException("commonObject"));
                }

                // The search object's buffer supplies the key values that GetGreaterOrEqual starts
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order from the GetGreaterOrEqual starting point. The first
            // record that does not match therefore ends the scan, so only the contiguous run of
            // matching keys is returned. A non-Ok status, such as reaching the end of the file,
            // also ends the scan.
            while (_btrStatus == BtrStatus.Ok && isMatch == true)
            {
                // commonObject2 holds the record just read so its key fields can be compared with
                // the search object.
                using (DemDest commonObject2 = new DemDest())
                {
                    commonObject2.tRecBuffer = _datFile.Record.ValueRaw;

                    // keyNumber cannot change inside the loop, so every record in a call takes the
                    // same branch.
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                sDemDest.Add(GetRecordData());
                                break;
                            }
                        case 0:      //index number 0 on DemDest (MainKey)
                            {
                                // Comparison ignores case and surrounding spaces, so "ab " and
                                // "AB" count as the same destinationID.
                                if (Convert.ToString(commonObject2.destinationID).Trim().ToUpper() != Convert.ToString(commonObject.destinationID).Trim().ToUpper())
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    sDemDest.Add(GetRecordData());
                                }
                                break;
                            }
                        case 1:      //index number 1 on DemDest (Key1)
                            {
                                // Dates and times are compared as trimmed, upper-cased strings. A
                                // blank modifiedTime in the search object acts as a wildcard, so
                                // every record with the same modifiedDate matches. For example, a
                                // date with a blank time returns the whole day.
                                if (Convert.ToString(commonObject2.modifiedDate).Trim().ToUpper() != Convert.ToString(commonObject.modifiedDate).Trim().ToUpper())
                                {
                                    isMatch = false;
                                }
                                else if (Convert.ToString(commonObject2.modifiedTime).Trim().ToUpper() != Convert.ToString(commonObject.modifiedTime).Trim().ToUpper() && string.IsNullOrEmpty(Convert.ToString(commonObject.modifiedTime).Trim()) == false)
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    sDemDest.Add(GetRecordData());
                                }
                                break;
                            }
                        case 2:      //index number 2 on DemDest (Key2)
                            {
                                // Same scheme as key 1. destinationJur must match, and a blank
                                // destinationSite in the search object matches every site in that
                                // jurisdiction.
                                if (Convert.ToString(commonObject2.destinationJur).Trim().ToUpper() != Convert.ToString(commonObject.destinationJur).Trim().ToUpper())
                                {
                                    isMatch = false;
                                }
                                else if (Convert.ToString(commonObject2.destinationSite).Trim().ToUpper() != Convert.ToString(commonObject.destinationSite).Trim().ToUpper() && string.IsNullOrEmpty(Convert.ToString(commonObject.destinationSite).Trim()) == false)
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                    sDemDest.Add(GetRecordData());
                                }
                                break;
                            }
                        // A keyNumber above 2 only reaches this throw once a record has been read.
                        // If GetGreaterOrEqual finds nothing, an empty list is returned and no
                        // exception is raised.
                        default:
                            {
                                throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));
                            }
                    }
                }

                // The next read must use the same key as the starting read, or the sequence would
                // jump to another index order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return sDemDest;
        }
        #endregion GetList


        #region GetNext
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the next record in the key sequence requested.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetNext(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrieveNext, ref commonObject, keyNumber);
        }
        #endregion GetNext


        #region GetPrivious
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the previous record in the key sequence requested.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation. Defaults to 0.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GetPrevious(ref DemDest commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.DirectRetrievePrevious, ref commonObject, keyNumber);
        }
        #endregion GetPrivious


        #region GoToBookMark
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Uses the existing bookmark to retrieve the exact record.  No indexes are used for this operation.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus GoToBookMark(ref DemDest commonObject)
        {
            // Without a bookmark the file is not touched, commonObject is left unchanged, and
            // InvalidPosition is reported.
            if (_datFile.BookmarkIsSet == true)
            {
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
                // This status is stored in _btrStatus, so a Save called next would take the insert
                // branch.
                _btrStatus = BtrStatus.InvalidPosition;

                return _btrStatus;
            }
        }
        #endregion GoToBookMark


        #region Step Operations

        #region StepFirst
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the first record in the entire dataset.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus StepFirst(ref DemDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion StepFirst


        #region StepLast
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the last record in the entire dataset.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus StepLast(ref DemDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion StepLast


        #region StepNext
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the next record in the entire dataset.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus StepNext(ref DemDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion StepNext


        #region StepPrevious
        /// <summary>
        /// The BtrStatus version of Get.
        ///    Retrieves the previous record in the entire dataset.
        /// </summary>
        /// <param name="commonObject">The record object to retrieve values into on ==, undefined upon error.</param>
        /// <returns>The BtrStatus that the Get function completed with.</returns>
        public BtrStatus StepPrevious(ref DemDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion StepPrevious

        #endregion Step Operations

        #region GetRecordData
        /// <summary>
        /// This function returns a new DemDest object with data reflecting
        /// the current record of the specified object, not just the indexed key values.
        /// </summary>
        /// <returns>A new DemDest object reflecting the full current record.</returns>
        private DemDest GetRecordData()
        {
            DemDest CommonObject = new DemDest();
            CommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return CommonObject;
        }
        #endregion GetRecordData

        #region ExecuteBtrieveGetOperation
        /// <summary>
        /// This function runs the specified Btrieve GET operation.
        /// </summary>
        /// <param name="operation">The Btrieve GET operation to run.</param>
        /// <param name="commonObject">The record object to perform the get operation on.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation.</param>
        /// <returns>The BtrStatus that the operation completed with.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DemDest commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded before every operation, so Equal, Greater, Less and
            // similar searches take their key values from commonObject. Next and Previous continue
            // from the current position.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.DirectRetrieveEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrieveNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.DirectRetrievePrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // On success the caller receives the full stored record. On any other status the
            // object is cleared so that no stale data from the caller survives.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // tClearRec runs on every failure, including normal end-of-file statuses from Next
                // and Previous.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion ExecuteBtrieveGetOperation
        #endregion Get Methods

        #region Update Methods

        #region Delete

        /// <summary>
        /// Calls GetEqual on the record passed in.  If it's found, it is deleted.
        /// </summary>
        /// <param name="commonObject">a DemDest record object used to find the record to delete</param>
        /// <param name="keyNumber">Default 0: key being used to find the object in the data set</param>
        /// <returns>
        /// TRUE: it was found and deleted
        /// FALSE: it wasn't found or couldn't be deleted
        /// </returns>
        public bool Delete(DemDest commonObject, Int16 keyNumber = 0)
        {
            // Exists runs a GetEqual that positions the file on the record, and DeleteLast then
            // acts on that position. commonObject is passed by ref, so the caller's copy ends up
            // holding the stored record or a cleared one.
            if (Exists(ref commonObject, keyNumber))  //do a GetEqual on the current data set based on the key being used
            {
                // The deleted record is the one GetEqual just found. A successful lookup followed
                // by a failed delete still returns false.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else //_btrStatus = not 0
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion Delete

        #region Insert
        /// <summary>
        /// This function insert a record into DemDest.
        /// </summary>
        /// <param name="commonObject">The record object to insert.</param>
        /// <returns>The BtrStatus that the insert completed with.</returns>
        public BtrStatus Insert(ref DemDest commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On failure, for example a duplicate key, the caller's object keeps the values it
            // tried to insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion Insert

        #region InsertOrUpdate
        /// <summary>
        /// This function calls on Exists to determine if the record exists, then calls the appropriate function
        /// to update or insert it into the DemDest.dat file.
        /// </summary>
        /// <param name="commonObject">The data object to insert or update values into.</param>
        /// <param name="keyNumber">The key number (index) to use during the Exists operation.</param>
        /// <returns>TRUE on a successful call</returns>
        public bool InsertOrUpdate(DemDest commonObject, Int16 keyNumber = 0)
        {
            DemDest record = new DemDest();
            // The buffer is copied before Exists runs because Exists overwrites commonObject with
            // the stored record on success and clears it on failure. The copy is what keeps the
            // caller's values for the following Update or Insert.
            record.tRecBuffer = commonObject.tRecBuffer;
            // A successful GetEqual leaves the file positioned on the matching record, which
            // Update relies on. When no match is found, the record is inserted instead.
            if (Exists(ref commonObject, keyNumber))  //do a GetEqual on the current data set based on the key being used
            {
                return Update(ref record) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref record) == BtrStatus.Ok;
            }
        }
        #endregion InsertOrUpdate

        #region Save
        /// <summary>
        /// This function is used to update or insert a valid DemDest row.
        /// </summary>
        /// <param name="commonObject">The data object to insert or update values into.</param>
        /// <param name="keyNumber">The key number (index) to use when locking an inserted record.</param>
        /// <returns>The BtrStatus that the function completed with.</returns>
        public BtrStatus SaveAndLockMulti(DemDest commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockMulti);
        }

        /// <summary>
        /// This function is used to update or insert a valid DemDest row.
        /// </summary>
        /// <param name="commonObject">The data object to insert or update values into.</param>
        /// <param name="keyNumber">The key number (index) to use when locking an inserted record.</param>
        /// <returns>The BtrStatus that the function completed with.</returns>
        public BtrStatus SaveAndLockSingle(DemDest commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLockSingle);
        }
    #endregion Save

        #region Update
        /// <summary>
        /// Executes an Btrieve update operation on DemDest.dat.
        /// </summary>
        /// <param name="commonObject">The data object used for the update.</param>
        /// <returns>The BtrStatus resulting from the operation.</returns>
        public BtrStatus Update(ref DemDest commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update writes over the record the file is currently positioned on, so a successful
            // Get or Exists must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            // The buffer is copied back only on success. After a failure, the caller's object
            // still holds the values that were sent.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion Update

        #region Save
        /// <summary>
        /// This function is used to update or insert a valid DemDest row.
        /// </summary>
        /// <param name="commonObject">The data object to insert or update values into.</param>
        /// <param name="keyNumber">The key number (index) to use during the operation.</param>
        /// <param name="lockType">The lock operation to use.</param>
        /// <returns>The BtrStatus that the function completed with.</returns>
        private BtrStatus Save(DemDest commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only NoLock and the two update-lock codes are accepted. Any other op code throws
            // before the file is touched.
            if ((lockType != BtrOpCode.NoLock) && (lockType != BtrOpCode.UpdateLockSingle) && (lockType != BtrOpCode.UpdateLockMulti))
            {
                throw (new ArgumentOutOfRangeException("lockType"));
            }

            // The caller's buffer is loaded first so that both the update and the insert write the
            // caller's values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on the status left by whatever operation this object ran last,
            // not on anything in commonObject. Ok means the last call, usually a Get or Exists,
            // positioned the file on an existing record, so that record is updated. Any other
            // status, including a failed GetEqual, leads to an insert. Run the intended lookup
            // immediately before saving and make no other call in between, or the wrong branch is
            // taken.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // A lock is only taken after a successful insert. The update branch never locks,
                // and a failed insert skips the lock as well.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // NoLock reaches the default case and returns the insert status without
                    // locking.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateLockSingle:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.UpdateLockMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }
        #endregion Save
        #endregion Update Methods

        #region Record Locking

        /// <summary>
        /// lockMultiRecord Tries to set a multi-record lock on the current btrieve record (recbuffer object)
        /// </summary>     
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>bool : if _btrStatus == BtrStatus.Ok, TRUE : Else FALSE </returns>
        public bool LockMultiRecord(ref DemDest commonObject, Int16 keyNumber)
        {
            // The caller's buffer is loaded before locking and copied back afterwards whatever the
            // status, so commonObject always reflects the buffer after the lock attempt.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException rather than returning
            // false. false covers every other non-Ok status.
            if (RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0));
            }

            // true only for Ok.
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// lockSingleRecord Tries to set a single-record lock on the current btrieve record (recBuffer object)
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>bool : if _btrStatus == BtrStatus.Ok, TRUE : Else FALSE </returns>
        public bool LockSingleRecord(ref DemDest commonObject, Int16 keyNumber)
        {
            // Same sequence as LockMultiRecord, but it requests a single-record lock. A record
            // held elsewhere raises RecordLockedException, and any other failure returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw (new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0));
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion Record Locking
    }
}
