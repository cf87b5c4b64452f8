using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region class VictimDALC : _BaseDALC
    /// <summary>
    /// This is the DATA Access layer file for the business RULES layer.
    /// This file contains all of the basic GET and WRITE
    /// </summary>
    public class VictimDALC : _BaseDALC
    {
        # region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public VictimDALC()
            : base()
        {
        }

        /// <summary>
        /// Overloaded constructor, to open a file.
        /// </summary>
        /// <param name="datFileName">Full path and file name of DAT file to open.  Ex: "c:\\Plex1\\VictimF.DAT"</param>
        /// <param name="userId">One character used in logging, to identify the agent who modified a record, to put in the Timestamp.</param>
        /// <param name="accessMode">BtrFileMode.Normal then BtrFileMode.ReadOnly</param>
        /// <param name="cacheTimeout">Amount of time data is permitted to reside in cache before being read from disk again</param>
        /// <param name="enableTimestamp">Indicates whether Btrieve 'Timestamp' functionality should be enabled for this file</param>
        /// <param name="systemId">When logging is enabled, when a non-0 value is supplied, indicates from which system a changed record originated</param>
        public VictimDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            // The overload records its status in _btrStatus, which the switch below inspects.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Check LastSattus
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    // do nothing, just continue
                    break;
                // A missing file gets a FileNotFoundException carrying the path. Every other
                // non-success status becomes an IOException that includes the status name.
                case BtrStatus.FileNotFound:
                    // throw a file not found error
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // throw a standard io error
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion // Constructors

        #region Open and Close Dat File Methods

        #region OpenFile

        /// <summary>
        /// Opens the Dat file.
        /// </summary>
        /// <param name="datFileName">Full path and file name of DAT file to open.  Ex: "c:\\Plex1\\VictimF.DAT"</param>
        /// <param name="accessMode">BtrFileMode.Normal then BtrFileMode.ReadOnly</param>
        /// <param name="cacheTimeout">Amount of time data is permitted to reside in cache before being read from disk again</param>
        /// <param name="enableTimestamp">Indicates whether Btrieve 'Timestamp' functionality should be enabled for this file</param>
        /// <param name="userId">One character used in logging, to identify the agent who modified a record, to put in the Timestamp.</param>
        /// <param name="systemId">When logging is enabled, when a non-0 value is supplied, indicates from which system a changed record originated</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed trailing arguments are passed to the base overload unchanged on every
            // open.
            this._btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 435, 443, 447, -1, 454, 462, 466, -1);
            return this._btrStatus;
        }

        #endregion // OpenFile

        #endregion // Open and Close Dat File

        #region Public Get Methods

        #region Exists

        /// <summary>
        /// Checks for the existence of a record (or records) using the indicated key, which is populated in the object.
        /// </summary>
        /// <param name="commonObject">Victim object populated with a value to search for</param>
        /// <param name="keyNumber">Index number to use when searching</param>
        /// <returns>True if found; otherwise false</returns>
        public bool Exists(ref Victim commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, so commonObject is overwritten with the found record, or
            // cleared when there is none.
            return this.Get(ref commonObject, keyNumber);
        }

        #endregion // Exists

        #region GetEqual Methods

        /// <summary>
        /// Performs a GetEqual operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>True if the operation is successful; otherwise false</returns>
        public bool Get(ref Victim commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including a missing key, gives false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }


        /// <summary>
        /// /// Performs a GetEqual operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion // GetEqual Methods

        #region GetFirst Methods

        /// <summary>
        /// Performs a GetFirst operation
        /// </summary>
        /// <param name="commonObject">Victim object used to get object array</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion // GetFirst Methods

        #region GetGreater Methods

        /// <summary>
        /// /// Performs a GetGreater operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion // GetGreater Methods

        #region GetGreaterOrEqual Methods

        /// <summary>
        /// Performs a GetGreaterOrEqual operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion // GetGreaterOrEqual Methods

        #region GetLast Methods

        /// <summary>
        /// Performs a GetLast operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion // GetLast Methods

        #region GetLess Methods

        /// <summary>
        /// /// Performs a GetLess operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion // GetLess Methods

        #region GetLessOrEqual Methods

        /// <summary>
        /// Performs a GetLessOrEqual operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion // GetLessOrEqual Methods

        #region GetList Methods

        /// <summary>
        /// Returns a list of Victim objects.  Blank Seq wilcards are treated as '*' for searching.
        /// </summary>
        /// <param name="commonObject">Victim object with at least one populated field.  Can be null when keyNumber is -1.</param>
        /// <param name="keyNumber">If value is -1, will return full list in primary key order.</param>
        /// <returns>Populated list of Victim objects</returns>
        public List<Victim> GetList(Victim commonObject, short keyNumber)
        {
            // check default, ensure it has not been changed
            if (keyNumber < -1)
            {
                // Only values below -1 are rejected here. A key number above 3 is rejected only
                // once a record has been read, so on an empty result it returns an empty list
                // without throwing.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Victim> resultList = new List<Victim>();
            // Cleared on the first non-matching record, so the loop ends after that pass without
            // reading further.
            bool ConcatResults = true;

            // Key -1 reads the whole file in key 0 order from the first record, and commonObject
            // is never read on that path.
            if (keyNumber == -1)
            {
                // With an empty file this read fails, the loop never runs, and an empty list is
                // returned.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // need to check commonObject.  Can only be null if keyNumber is -1
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // populate commonObject
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // get equal or greather
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Loop while keys and IncidentNum match
            while (_btrStatus == BtrStatus.NoError &&
                ConcatResults)
            {
                // The comparison copy is built from the current record before the switch, so every
                // case compares against the record the cursor is on.
                using (Victim checkObject = new Victim())
                {
                    // populate record
                    checkObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    // get data based on key
                    switch (keyNumber)
                    {
                        case -1:
                            //IncidentNum     - Primary key - full list
                            // If full list, just return the record
                            {
                                resultList.Add(GetRecordData());
                                // break out of switch and move to the next object
                                break;
                            }

                        case 0:
                            //IncidentNum/Seq - Primary key

                            // check incident/seq values.  they must match (blank seq is a wildcard)
                            if (checkObject.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                // A blank Seq acts as a wildcard. For example, Incident "A1" with
                                // a blank Seq returns A1/1, A1/2 and A1/3 until the incident
                                // changes. Incident "A1" with Seq "2" returns the A1/2 records and
                                // stops at A1/3. Comparisons are trimmed and case-insensitive, so
                                // "a1 " matches "A1".
                                if ((checkObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) &&
                                     !string.IsNullOrEmpty(commonObject.Seq.Trim().Trim()))
                                {
                                    ConcatResults = false; // stop after this loop
                                    break; // break out of switch and skip adding to list
                                }
                                {
                                    resultList.Add(GetRecordData());
                                    // break out of switch
                                    break;
                                }
                            }
                            else
                            {
                                // Records arrive in key order, so the first record with a
                                // different incident ends the run, and no later record can match.
                                ConcatResults = false; // stop after this loop
                                break; // break out of switch and skip adding to list
                            }

                        // The LastName, SSN and BusinessName cases return every consecutive record
                        // whose field matches exactly, after trimming and ignoring case. The run
                        // ends at the first record that differs.
                        case 1:
                            //Name            - Name for search of LastName
                            if (checkObject.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                {
                                    resultList.Add(GetRecordData());
                                    // break out of switch
                                    break;
                                }
                            }
                            else
                            {
                                ConcatResults = false; // stop after this loop
                                break; // break out of switch and skip adding to list
                            }

                        case 2:
                            //SSN             - Key number 2
                            if (checkObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                {
                                    resultList.Add(GetRecordData());
                                    // break out of switch
                                    break;
                                }
                            }
                            else
                            {
                                ConcatResults = false; // stop after this loop
                                break; // break out of switch and skip adding to list
                            }

                        case 3:
                            //BusinessName    - Key number 3
                            if (checkObject.BusinessName.Trim().ToUpper() == commonObject.BusinessName.Trim().ToUpper())
                            {
                                {
                                    resultList.Add(GetRecordData());
                                    // break out of switch
                                    break;
                                }
                            }
                            else
                            {
                                ConcatResults = false; // stop after this loop
                                break; // break out of switch and skip adding to list
                            }

                        // This is reached only after a record has been read for an unknown key
                        // number.
                        default:
                            // unaccounted for keyNumber value
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // advance pointer
                if (keyNumber == -1)
                {
                    // Key -1 advances on key 0, the same index it was positioned on, so the walk
                    // stays in primary key order.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // The scan advances on the same key it was positioned on. Any other key would
                    // make the stop-at-first-mismatch rule return the wrong records.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

            } // end while

            return resultList;
        }

        #endregion // GetList Methods
        #endregion // Public GET Methods

        #region GetNext methods

        /// <summary>
        /// Performs a GetNext operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion // GetNext methods

        #region GetPrevious methods

        /// <summary>
        /// Performs a GetPrevious operation
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number to use</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref Victim commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion // GetPrevious methods

        #region GoToBookmark methods

        /// <summary>
        /// Moves the current record pointer to the indicated bookmark.  If a key-only read had executed prior to setting
        /// the bookmark, the Current Record Buffer is also updated as a result. 
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref Victim commonObject)
        {
            // Without a bookmark no read is issued, and commonObject is left as it was. The result
            // is InvalidRecordAddress, so callers can tell this case apart from a failed read.
            if (this._datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // After a failed jump the caller's object is cleared, so stale values are
                    // never taken for the bookmarked record.
                    commonObject.tClearRec(); // Clear the Object on Error
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }

        #endregion

        #region Step methods

        /// <summary>
        /// Steps to, and returns, the first database record in physical order
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref Victim commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        /// <summary>
        /// Steps to, and returns, the last database record in physical order
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref Victim commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        /// <summary>
        /// Steps to, and returns, the next database record in physical order
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref Victim commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        /// <summary>
        /// Steps to, and returns, the previous database record in physical order
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref Victim commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion // Steps

        #region Private Methods - Helper Methods

        /// <summary>
        /// Builds a new Victim from the record the cursor is currently on.
        /// </summary>
        private Victim GetRecordData()
        {
            Victim resultObject = new Victim();
            {
                resultObject.tRecBuffer = this._datFile.Record.ValueRaw;
                return resultObject;
            }
        }

        /// <summary>
        /// Private method to execute all GET operations.
        /// </summary>
        /// <param name="operation">BtrOpCode to execute</param>
        /// <param name="commonObject">Common Object to use</param>
        /// <param name="keyNumber">Index number to use</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Victim commonObject, short keyNumber = 0)
        {
            // populate RecordBuffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here issues no call, and _btrStatus keeps the value from the
            // previous operation.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case  BtrOpCode.GetNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                // Step operations ignore keyNumber and move in physical record order, not index
                // order.
                case BtrOpCode.StepFirst:
                    _btrStatus = this._datFile.StepFirst();
                    break;
                case  BtrOpCode.StepLast:
                    _btrStatus = this._datFile.StepLast();
                    break;
                case  BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // check GetEqual
            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the object holds the record just read. On any other status it is
                // cleared, so a failed read never leaves earlier values behind.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec(); // Clear the Object on Error
            }

            return _btrStatus;
        }

        #endregion // Private Methods - Helper Methods

        #region Delete

        /// <summary>
        /// Deletes a complete record (hole).  Performs a GetEqual, then, if the record is successfully located, delete it.
        /// </summary>
        /// <param name="commonObject">Victim object populated with index value of record to delete</param>
        /// <param name="keyNumber">Index by which to search for the record</param>
        /// <returns>True if the record was deleted successfully, false otherwise</returns>
        public bool Delete(Victim commonObject, short keyNumber = 0)
        {
            // The delete runs only after the lookup by the given key has succeeded. A missing
            // record returns false without issuing a delete.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // if full GetEqual was required, locate and delete the record
                _btrStatus = this.DeleteLast();

                // Any non-success status from the delete is reported as false, and the status
                // stays available in _btrStatus.
                if (_btrStatus == BtrStatus.NoError)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        #endregion // Delete

        #region Insert

        /// <summary>
        /// Calls datFile Insert method, then updates the commonObject with the returned record buffer value, such as when an AUTOINCREMENT field
        /// is in the file, or other server-side data operations have altered its contents during the insert operation.
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref Victim commonObject)
        {
            // Get the buffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object is left as passed in, and only _btrStatus reports the
            // error.
            _btrStatus = this._datFile.InsertRecord();
            // The buffer is copied back only on success, so values filled in during the insert
            // reach the caller.
            if (_btrStatus == BtrStatus.NoError)
            {
                // retrieve autoincremented values or default non-null values set by server (there's no other way to get to them)
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion // Insert

        #region InsertOrUpdate

        /// <summary>
        /// Checks for existence of record.  If it does not exist, insert it.  If it does, update it.
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Index number by which to do the record search</param>
        /// <returns>True if the insert or update succeeds, false otherwise</returns>
        public bool InsertOrUpdate(Victim commonObject, short keyNumber = 0)
        {
            // Exists overwrites the object it is given with the stored record on a hit and clears
            // it on a miss. The lookup uses the copy, so the caller's values, and not the result of
            // the lookup, are written.
            Victim tempObject = new Victim();
            // make copy for Exists
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            // The existence check uses the caller's key number. The update that follows is made on
            // the record this lookup found.
            if (this.Exists(ref tempObject, keyNumber))
            {
                // try update
                if (this.Update(ref commonObject) == BtrStatus.NoError)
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
                // try insert
                if (this.Insert(ref commonObject) == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion // Insert or Update

        #region SaveAndLock Methods

        /// <summary>
        /// Saves the passed-in object to the database, attempting first to update the record, then to insert, 
        /// and, finally, to lock the record which has just now been inserted into the database.
        /// BtrOpCode.LockMulti (400), providing multi-user lock on record after save.
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number of index by which to lock the record.  Defaults to 0 for the primary key which must be known</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(Victim commonObject, short keyNumber = 0)
        {
            // Here keyNumber only chooses the index used for the lock after an insert.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }


        /// <summary>
        /// Saves the passed-in object to the database, attempting first to update the record, then to insert, 
        /// and, finally, to lock the record which has just now been inserted into the database.
        /// BtrOpCode.LockSingle (200), providing single-user lock on the record after save.
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number of index by which to lock the record.  Defaults to 0 for the primary key which must be known</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(Victim commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        #endregion // Save and Lock methods

        #region Update

        /// <summary>
        /// Calls datFile Update method, then updates the commonObject with returned values
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref Victim commonObject)
        {
            // Get the buffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's object is left unchanged, as with Insert.
            _btrStatus = this._datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // retrieve autoincremented values or default non-null values set by server (there's no other way to get to them)
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion // Update

        #region Save methods

        /// <summary>
        /// Saves the passed-in object to the database, optionally locking it after save.
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Key number of index by which to lock the record.  Defaults to 0 for the primary key which must be known</param>
        /// <param name="lockType">Type of lock to use (must be BtrOpCode.NullOperation, BtrOpCode.LockSingle or BtrOpCode.LockMulti</param>
        /// <returns>BtrStatus</returns>
        private BtrStatus Save(Victim commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NullOperation)
        {
            // The lock type is checked before anything touches the record buffer or the file, so
            // an invalid value throws with nothing written.
            if (lockType != BtrOpCode.NullOperation && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // assign record buffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // try to update first
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // update didn't work, now try as insert
                _btrStatus = this._datFile.InsertRecord();

                // Lock after insert
                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only a fresh insert is locked; the update path returns without locking.
                    // NullOperation falls through the switch, so the record is saved unlocked.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            // The lock call overwrites _btrStatus, so after a locked insert the
                            // returned status is the lock's status rather than the insert's.
                            // RecordLockedException from the lock call propagates to the caller.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion // Save methods

        #region Lock Methods
        
        /// <summary>
        /// Locks the record located using the specified key number
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Index number</param>
        /// <returns>True if the lock was successful; otherwise false</returns>
        public bool LockMultiRecord(ref Victim commonObject, short keyNumber)
        {
            // assign record buffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // lock the record
            _btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // reassign commonObject values
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            
            // check lock status
            if (RecordWasLocked == true)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            
            // otherwise, return whether the lock succeeded
            return (this._btrStatus == BtrStatus.NoError);
        }


        /// <summary>
        /// Locks the record located using the specified key number
        /// </summary>
        /// <param name="commonObject">Victim object</param>
        /// <param name="keyNumber">Index number</param>
        /// <returns>True if the lock was successful; otherwise false</returns>
        public bool LockSingleRecord(ref Victim commonObject, short keyNumber)
        {
            // assign record buffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // lock the record
            _btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // reassign commonObject values
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            
            // check lock status
            if (RecordWasLocked == true )
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            // otherwise, return whether the lock succeeded
            return (this._btrStatus == BtrStatus.NoError);
        }

        #endregion // Lock Methods        
    }
    #endregion // class VictimDALC : _BaseDALC
}
