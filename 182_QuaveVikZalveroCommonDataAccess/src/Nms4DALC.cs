using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Contains all Data Access Layer methods for accessing a Nms4 DAT file.
    /// </summary>
    public class Nms4DALC : _BaseDALC
    {
        #region Constructors/Destructors/Initializers

        public Nms4DALC() { }

        /// <summary>
        /// Initialize the Btrieve file session using the supplied information.  For most implementations this will be the only method call necessary to 
        /// open the data file needed to perform data access operations.
        /// </summary>
        /// <param name="userId">Participant Id of whomever is accessing the Btrieve data file.  Must be at least 8 characters long.  This parameter will be right trimmed of blanks and null characters.</param>
        public Nms4DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Status checks follow straight after the open, so a failed open never leaves a usable
            // object behind.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.cNoError)
            {
                // Check for Not Found error
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    // All other open failures carry the Btrieve status in the message.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }
        #endregion

        #region Btrieve File Management Functions

        /// <summary>
        /// Convenience method for accessing base _BaseDALC.OpenFile parameter
        /// </summary>
        /// <param name="datFileName">Name of the Btrieve file to open.</param>
        /// <param name="accessMode">If set to BtrFileMode.Normal, will open file in accelerated underlying driver mode (just like prior versions of this library).  
        //                           If used in a single client/server mode can be set to BtrFileMode.Exclusive for better performance.  If used in a single user 
        //                           environment, can be set to BtrFileMode.Vanilla which will offer additional performance gains.</param>
        /// <param name="cacheTimeout">How long to wait in milliseconds before flushing file from cache.  A value of -1 indicates that the file should be kept open forever.  
        ///                            Specifying 0 for the value is not allowed.</param>
        /// <param name="enableTimestamp">Indicates whether or not to update timestamp fields when Inserting or Updating records.  This value is set to ON by default.  You 
        ///                               can also override this value manually by calling PerformInsertUpdateTimestamp passing &quot;false&quot;.</param>
        /// <param name="userId">Participant Id of whomever is accessing the Btrieve data file.  Must be at least 8 characters long.  This parameter will be right trimmed of blanks and null characters.</param>
        ///  <param name="systemId">System Id of whomever is accessing the Btrieve data file.  Must be at least 8 characters long.  This parameter will be right trimmed of blanks and null characters.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing numeric arguments are fixed for this file and passed to the base open
            // unchanged. The status is also kept in _btrStatus, which later calls such as Save
            // read.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 82, 90, 94, -1, 63, 71, 75, -1);

            return _btrStatus;
        }
        #endregion

        #region Get Methods
        /// <summary>
        /// Wrapper method for Get call for easier code readability
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>True if successful or false if not.</returns>
        public bool Exists(ref Nms4 commonObject, short keyNumber = 0)
        {
            // Besides the true/false result, this moves the file position and either fills
            // commonObject with the stored record or clears it.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This method is functionally equivalent to GetEqual.  It is actually here for compatibility
        /// with the Get method functionality of Visual Basic and backwards compatibility with the
        /// previous generation ADOs.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>True if successful or false if not.</returns>
        public bool Get(ref Nms4 commonObject, short keyNumber = 0)
        {
            // Only cNoError counts as success. Every other status, including not found, gives
            // false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.cNoError;
        }

        /// <summary>
        /// Retrieves a record of the Needs Misc 4 file based on the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetEqual(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record of the Needs Misc 4 file based on the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetFirst(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record of the Needs Misc 4 file that is greater than the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetGreater(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record of the Needs Misc 4 file that is greater than or equal to the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record of the Needs Misc 4 file by the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetLast(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record of the Needs Misc 4 file that is less than the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetLess(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record of the Needs Misc 4 file that is less than or equal to the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records belonging to the Needs Misc 4 file based on the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject containing the search criteria to use.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>List&lt;&gt; of CommonObjects containing all records matching the search criteria passed. You must destroy all objects 
        ///          contained in this list upon completion of use.</returns>
        public List<Nms4> GetList(Nms4 commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed, and it selects the full scan below.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            bool proceedCompare = true; //We want to proceed if we happen to start on a data item and want to add it. (i.e. can't use continue out of switch) 
            List<Nms4> commonObjectList = new List<Nms4>();

            // A key number of -1 means an unfiltered read of every record, in key 0 order. In that
            // case commonObject is not used and may be null.
            if (keyNumber == -1)
            {   // Bloody Scan Records, gotta do something completely different.

                // The scan positions on the first record by key 0.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // A keyed search needs search values, so a null object is rejected before the file
                // is touched.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer is loaded so the search starts from its key values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // GetGreaterOrEqual sets the starting point from commonObject's key values. The
                // loop below stops at the first mismatch, so it relies on matching records sitting
                // next to each other in this key's order. If nothing is found here, an empty list
                // is returned. No key check is made, so even an unsupported key number returns an
                // empty list instead of throwing.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on any status other than cNoError, including reaching the end of the
            // file, or once a filter finds a record that doesn't match.
            while (_btrStatus == BtrStatus.cNoError && proceedCompare)
            {
                using (Nms4 dataItem = new Nms4())
                {
                    // The record just read is copied into a temporary object so it can be compared
                    // with the search values.
                    dataItem.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            Nms4 commonObjectToAdd = GetRecordData();
                            commonObjectList.Add(commonObjectToAdd);
                            break;
                        // Key 0 stops at the first record whose SSN differs. It also stops at the
                        // first record whose associate differs, unless the search associate is
                        // blank. So it collects one unbroken run from the starting position.
                        // Searching "A1" with a blank associate returns every row for "A1".
                        // Searching "A1" with associate "B2" returns rows only until the associate
                        // changes.
                        case 0:
                            // SSN comparison ignores surrounding blanks and letter case.
                            if (dataItem.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if ((dataItem.KnownAssocSSN.Trim().ToUpper() != commonObject.KnownAssocSSN.Trim().ToUpper()) &&
                                   (!string.IsNullOrEmpty(commonObject.KnownAssocSSN.Trim())))
                                {
                                    // A record for the right SSN but a different associate ends
                                    // the run, because later records are not expected to match
                                    // again.
                                    proceedCompare = false;
                                }
                                else
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // The first record with a different SSN ends the search.
                                proceedCompare = false;
                            }
                            break;
                        // Key 1 filters on SSN alone. The associate is ignored even when it is
                        // set.
                        case 1:
                            if (dataItem.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            else
                            {
                                proceedCompare = false;
                            }
                            break;
                        // Key 2 matches on the associate only, after trimming and upper-casing. A
                        // blank search associate matches only records with a blank associate.
                        case 2:
                            if ((dataItem.KnownAssocSSN.Trim().ToUpper() != commonObject.KnownAssocSSN.Trim().ToUpper()))
                            {
                                proceedCompare = false;
                            }
                            else
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                            break;
                        // Key numbers above 2 pass the first range check. They are rejected only
                        // here, once a record has been found.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The full scan keeps moving along key 0 to match the GetFirst(0) that started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return commonObjectList;
        }

        /// <summary>
        /// Retrieves the next record of the Needs Misc 4 file based on the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetNext(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record of the Needs Misc 4 file based on the values supplied in commonObject using the specified key number.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GetPrevious(ref Nms4 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record that was last identified by the client application as a BookMark.
        /// </summary>
        /// <param name="commonObject">CommonObject to set with record buffer contents if a record was bookmarked.  The contents are cleared 
        ///                     if result is anything other than cNoError.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus GoToBookMark(ref Nms4 commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // The lookup uses the stored bookmark position and the key it was taken on, not
                // the contents of commonObject.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.cNoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // If there was an error of some type, the CommonObject will be cleared
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // When no bookmark is set, commonObject is left untouched, unlike the error path
                // above, which clears it.
                _btrStatus = BtrStatus.cInvalidPositionBlock;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record of the Needs Misc 4 file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus StepFirst(ref Nms4 commonObject)
        {
            // The step operations move in physical order, so no key is used and 0 is passed only
            // to fill the argument.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the last record of the Needs Misc 4 file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus StepLast(ref Nms4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the next record of the Needs Misc 4 file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus StepNext(ref Nms4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the previous record of the Needs Misc 4 file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus StepPrevious(ref Nms4 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the current row buffer data of the row buffer ValueRaw property and initializes new Nms4 object containing all values into
        /// its data members.
        /// </summary>
        /// <returns>New Nms4 object containing all of the data members of the row buffer</returns>
        private Nms4 GetRecordData()
        {
            Nms4 newCO = new Nms4();
            // The object is filled from whatever record the file was last positioned on.
            newCO.tRecBuffer = _datFile.Record.ValueRaw;
            return newCO;
        }

        /// <summary>
        /// Wrapper method for issuing Get class (2) actions of any type against this data file.
        /// </summary>
        /// <param name="operation">BtrOpCode containing Get class (2) operation to execute.</param>
        /// <param name="commonObject">CommonObject to use for data retrieval.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Nms4 commonObject, short keyNumber = 0)
        {
            // The get operations read their key values from the record buffer, so the search
            // values must be loaded into it first.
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

            // On failure the object is cleared, so a caller never keeps key values or data from an
            // earlier record. An op code not handled above leaves _btrStatus as it was, and this
            // check then uses that earlier status.
            if (_btrStatus == BtrStatus.cNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // If there was an error of some type, the CommonObject will be cleared
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Save/Lock/Edit Methods

        /// <summary>
        /// Deletes the specified item.
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the item to delete by the keynumber.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>True if successful or false if not.</returns>
        public bool Delete(Nms4 commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned the file on the matching record, and the delete acts
                // on that position. No other operation on this object may run between the two
                // calls.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.cNoError)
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
        /// Inserts the supplied commonObject data into the Needs Misc 4 file.
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the item to insert.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus Insert(ref Nms4 commonObject)
        {
            // On success the buffer is copied back because inserting can change it, for example
            // the timestamp fields when timestamps are enabled. On failure commonObject keeps the
            // caller's values and is not cleared.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.cNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Either inserts or updates the record based on if it's found.
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the record to insert.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool InsertOrUpdate(Nms4 commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists works on commonObject by reference.
            // It overwrites that object's buffer with the stored record on success and clears it
            // on failure, and the caller sees both changes. Only the copy still holds the values
            // to write.
            Nms4 localCommonObject = new Nms4();
            localCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref localCommonObject) == BtrStatus.cNoError;
            }
            else
            {
                return Insert(ref localCommonObject) == BtrStatus.cNoError;
            }
        }

        /// <summary>
        /// Save method that saves the row buffer without unlocking it.  Also, will automatically do an Insert or an Update depending on
        /// the existence of other rows.  AUTO-LOCKING NOT SUPPORTED AND SHOULD BE SET TO OFF FOR THIS ENTIRE FILE.  Rows will be locked 
        /// except in the case that commonObject has already been locked.  In that case, this will behave just like the original SaveAndLock method
        /// using the specified lock type and key number supplied.
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the item to save.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus SaveAndLockMulti(Nms4 commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save takes the insert path. An update of an existing
            // record leaves it unlocked.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiNoWait);
        }

        /// <summary>
        /// Save method that saves the row buffer without unlocking it.  Also, will automatically do an Insert or an Update depending on
        /// the existence of other rows.  AUTO-LOCKING NOT SUPPORTED AND SHOULD BE SET TO OFF FOR THIS ENTIRE FILE.  Rows will be locked 
        /// except in the case that commonObject has already been locked.  In that case, this will behave just like the original SaveAndLock method
        /// using the specified lock type and key number supplied.
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the item to save.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus SaveAndLockSingle(Nms4 commonObject, short keyNumber = 0)
        {
            // As with SaveAndLockMulti, the single-record lock follows an insert only.
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleNoWait);
        }

        /// <summary>
        /// Updates the current record with the supplied row buffer data.
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the item to update.</param>
        /// <returns>The Btrieve error code result of the operation.</returns>
        public BtrStatus Update(ref Nms4 commonObject)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update acts on the record the file is currently positioned on, not on a key
            // lookup. A successful get or lock on the same record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.cNoError)
            {
                // The buffer is copied back for the same reason as in Insert. On failure the
                // caller's object is left as it was.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Save method that does an Insert or an Update depending on
        /// the existence of other rows.  AUTO-LOCKING NOT SUPPORTED AND SHOULD BE SET TO OFF FOR THIS ENTIRE FILE!
        /// </summary>
        /// <param name="commonObject">CommonObject that contains the item to save.</param>
        /// <param name="keyNumber">Straight keynumber to use.  No key segment keynumbers are supported.</param>
        /// <param name="lockType">Lock type to use on an inserted row.  INVALID_OP_CODE (no lock) is used by default, 
        ///                        but LockSingleNoWait or LockMultiNoWait may be passed instead.</param>
        private BtrStatus Save(Nms4 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.INVALID_OP_CODE)
        {

            // Only these three values are accepted. The default means the inserted row is left
            // unlocked.
            if ((lockType != BtrOpCode.INVALID_OP_CODE) && (lockType != BtrOpCode.LockSingleNoWait) &&
                (lockType != BtrOpCode.LockMultiNoWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by whatever call ran
            // last on this object. A success means the file is positioned on an existing record,
            // which is then updated. Any other status means inserting. So a get or lock on the
            // same record should come directly before this call.
            if (_btrStatus == BtrStatus.cNoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.cNoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleNoWait:
                            // The lock happens only after a successful insert, never after an
                            // update. If the lock hits a conflict, RecordLockedException escapes
                            // from Save. Otherwise the status returned is the lock's status, not
                            // the insert's.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to lock a multi-record (wait) lock. On failure, an exception is thrown.
        /// 
        /// Note: For T-SQL implementations this wil attempt to acquire an exclusive update lock only.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref Nms4 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome of the lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported as an exception. Any other failure comes back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.cNoError;
        }

        /// <summary>
        /// Attempts to lock a single record (wait) lock. On failure, an exception is thrown.
        /// 
        /// Note: For T-SQL implementations this will attempt to acquire exculsive update locks only.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref Nms4 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The lock uses the key values in the buffer loaded just above.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws here. Any other non-success status returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.cNoError;
        }

        #endregion
    }
}
