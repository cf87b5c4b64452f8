using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Class which represents the data access layer within the database for querying, inserting, updating, and deleting records from the DAT file.
    /// </summary>
    public class FEqCodesDALC : _BaseDALC
    {

        #region " Constructor/Destructor "

        /// <summary>
        /// The default constructor for this class.
        /// </summary>
        public FEqCodesDALC()
        { }

        /// <summary>
        /// Overloaded constructor for generating a new DataAccessLayerController class instance with the file specified.
        /// </summary>
        /// <param name="datFileName">DAT filename to open (optionally with full path.)</param>
        /// <param name="userId">User ID to assign to record access.</param>
        /// <param name="enableTimestamp">Indicates whether the datFileName DAT file uses XFR_TIMESTAMP DDF field.</param>
        /// <param name="accessMode">The mode to open the file with (normal, read-only or exclusive.)</param>
        /// <param name="cacheTimeout">The number of milliseconds to cache the file contents for (-1 specifies infinite cache, 0 specifies no caching.)</param>
        /// <param name="systemId">The system ID to record should the DAT file has the ZALVERO_AUDIT audit field.</param>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public FEqCodesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile only sets and returns _btrStatus; it never throws. The constructor turns a
            // bad status into an exception so that a constructed instance always has an open file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            
            //Ensure everything loaded correctly.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                // IoError is reported as a missing file. Every other non-Ok status becomes a
                // generic IOException that carries the status name.
                case BtrStatus.IoError:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion " Constructor/Destructor "

        #region " Public Methods "

        /// <summary>
        /// Attempts to open the specified DAT file.
        /// </summary>
        /// <param name="datFileName">DAT filename to open (optionally with full path.)</param>
        /// <param name="accessMode">The mode to open the file with (normal, read-only or exclusive.)</param>
        /// <param name="cacheTimeout">The number of milliseconds to cache the file contents for (-1 specifies infinite cache, 0 specifies no caching.)</param>
        /// <param name="enableTimestamp">Indicates whether the datFileName DAT file uses XFR_TIMESTAMP DDF field.</param>
        /// <returns>A BtrStatus value indicating the result of the operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing integers are passed by position to the base OpenFile, so their
            // order must match its parameter list exactly. Each -1 sits in its own slot and must
            // stay there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
                , 87
                , 95
                , 99
                , -1
                , 68
                , 76
                , 80
                , -1
                );
            //Return the result.
            return _btrStatus;
        }

        /// <summary>
        /// Checks for the existence of the FEqCodes object with the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>True, if the FEqCodes object exists; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public bool Exists(ref FEqCodes commonObject, short keyNumber = 0)
        {
            // This is not a pure check. It reads the record and replaces the object's buffer with
            // the stored data, or clears it when there is no match. It also moves the file
            // position and sets _btrStatus, which Save and Delete depend on.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the FEqCodes object identified by the given commonObject using the specified key.  If a Btrieve error is encountered, the LastStatus property contains the associated Btrieve error code.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>True if the FEqCodes object was found; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public bool Get(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets the FEqCodes object identified by the given commonObject using the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetEqual(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first FEqCodes object defined in the DAT file intersecting the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetFirst(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the specified FEqCodes object from the DAT file intersecting the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetGreater(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the specified FEqCodes object from the DAT file intersecting the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last FEqCodes object defined in the DAT file intersecting the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetLast(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the FEqCodes object immediately preceding the specified FEqCodes key value.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetLess(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the FEqCodes object immediately preceding or equal to the specified FEqCodes key value.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a generic List containing all DAT records with a specified key.
        /// </summary>
        /// <param name="commonObject">If keyNumber is specified (not -1), the FEqCodes object to use to search by.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.  Specify -1 to return all records.</param>
        /// <returns>A generic List containing all DAT records with a specified key.</returns>
        /// <exception cref="System.ArgumentException">Thrown when the specified key is invalid.</exception>
        public List<FEqCodes> GetList(FEqCodes commonObject, short keyNumber)
        {
            //Validate parameters.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            //Retrieve the list.
            var list = new List<FEqCodes>();
            bool matchFound = true;
            // Key -1 lists every record, and in that case commonObject may be null. For any other
            // key, the scan starts at the first record whose key is greater than or equal to the
            // object's key fields and continues while the match rules below hold.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // The null check applies only to keyed searches, because the -1 branch never reads
                // commonObject.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            //Loop through the results.
            while (_btrStatus == BtrStatus.Ok && matchFound)
            {
                using (var record = new FEqCodes())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                
                    // The record object is used only to compare fields. The list entry is built
                    // separately from the current record buffer.
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased, so Table " ab" matches a
                            // stored "AB  ". The scan stops at the first record whose Table
                            // differs; this works because key 0 keeps records with the same Table
                            // next to each other.
                            if (record.Table.Trim().ToUpper() == commonObject.Table.Trim().ToUpper())
                            {
                                // A blank Keycode in commonObject means every Keycode under that
                                // Table. For example, Table "AB" with Keycode "" returns all "AB"
                                // records. A non-blank Keycode stops the scan at the first record
                                // whose Keycode differs.
                                if (record.Keycode.Trim().ToUpper() != commonObject.Keycode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Keycode.Trim()))
                                { matchFound = false; break; }
                                list.Add(GetRecordData());
                            }
                            else
                            { matchFound = false; break; }
                            break;
                        case 1:
                            //Since this is a duplicatable key, we want to break when the key mis-matches.
                            if (record.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (record.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                { matchFound = false; break; }
                                list.Add(GetRecordData());
                            }
                            else
                            { matchFound = false; break; }
                            break;
                        // A key number above 1 throws only when the first read succeeded. If
                        // nothing is found at the starting position, an empty list comes back
                        // without an exception.
                        default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                //Get the next record.
                if (keyNumber == -1)
                { _btrStatus = _datFile.GetNext(); }
                else
                { _btrStatus = _datFile.GetNext(keyNumber); }
            }
            return list;
        }

        /// <summary>
        /// Gets the next sequential FEqCodes object in the order defined by the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetNext(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the prior (previous) sequential FEqCodes object in the order defined by the specified key.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GetPrevious(ref FEqCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the FEqCodes object by the database's current bookmark.  If BookmarkIsSet is false, an invalid status will be returned.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus GoToBookMark(ref FEqCodes commonObject)
        {
            // With no bookmark set, the file is not touched and commonObject keeps its contents.
            // Only the status becomes Invalid.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the stored bookmark and its key, not the object's buffer, so
                // anything in commonObject is ignored here.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                //If the status is Ok, then update the record data; otherwise, clear it (for safety.)
                if (_btrStatus == BtrStatus.Ok)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.Invalid;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first FEqCodes record in the database, regardless of index sequencing.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus StepFirst(ref FEqCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last FEqCodes record in the database, regardless of index sequencing.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus StepLast(ref FEqCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next FEqCodes record in the database (physical order), regardless of index sequencing.  This method will start from the FIRST record when none has been retrieved.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus StepNext(ref FEqCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous FEqCodes record in the database (physical order), regardless of index sequencing.  This method will start from the LAST record when none has been retrieved.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus StepPrevious(ref FEqCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns the record retrieved from the database.
        /// </summary>
        /// <returns>FEqCodes object from current record data.</returns>
        private FEqCodes GetRecordData()
        {
            //Return the result.
            var commonObject = new FEqCodes();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }

        /// <summary>
        /// Performs the specified get operation of the data access layer.
        /// </summary>
        /// <param name="operation">The operation to executed. (Get, GetFirst, ...)</param>
        /// <param name="commonObject">FEqCodes object to find.</param>
        /// <param name="keyNumber">The index number to execute the goBy operation on.</param>
        /// <returns>A BtrStatus value indicating the result of the transaction.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FEqCodes commonObject, short keyNumber = 0)
        {
            //Update the record buffer with our FEqCodes buffer data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Based on the operation specified, execute the goBy transaction.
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
            //If the status is Ok, then update the record data; otherwise, clear it (for safety.)
            if (_btrStatus == BtrStatus.Ok)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else
            { commonObject.tClearRec(); }
            //Return the status of the operation.
            return _btrStatus;
        }

        #endregion " Public Methods "

        #region " Insert/Update/Delete "

        /// <summary>
        /// Deletes the FEqCodes object identified by the commonObject from the DAT file specified in the constructor.  If a Btrieve error is encountered, the LastStatus property contains the associated Btrieve error code.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to delete.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>True, if the record was successfully deleted; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public bool Delete(FEqCodes commonObject, short keyNumber = 0)
        {
            // The delete relies on the read that Exists has just made, so no other file operation
            // may come between them. Because the object is a reference, Exists also overwrites or
            // clears the caller's object, even though this parameter is not passed by ref.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                //Return the result.
                if (_btrStatus == BtrStatus.Ok)
                { return true; }
                return false;
            }
            else
            { return false; }
        }

        /// <summary>
        /// Inserts the specified FEqCodes object into the DAT file.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to insert.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus Insert(ref FEqCodes commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Execute the insert operation.
            _btrStatus = _datFile.InsertRecord();
            // On failure the object is left as the caller passed it, unlike the read methods,
            // which clear it.
            if (_btrStatus == BtrStatus.Ok)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            //Return the result of the insert.
            return _btrStatus;
        }

        /// <summary>
        /// Inserts the specified FEqCodes object into the DAT file using the specified key index.  Updates fields in the DAT file representing FEqCodes properties.  If a Btrieve error is encountered, the LastStatus property contains the associated Btrieve error code.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to insert or update.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <returns>True if the FEqCodes object was inserted or updated; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public bool InsertOrUpdate(FEqCodes commonObject, short keyNumber = 0)
        {
            var newRecord = new FEqCodes();
            // The buffer is taken into newRecord before Exists runs. Exists replaces
            // commonObject's buffer with the stored record on a hit, or clears it on a miss.
            // Without this step, the update or insert would write the stored or cleared data
            // instead of the caller's.
            newRecord.tRecBuffer = commonObject.tRecBuffer;
            // On a hit, Exists has just read the record, so the update that follows acts on the
            // record found by this key.
            if (Exists(ref commonObject, keyNumber))
            { return Update(ref newRecord) == BtrStatus.Ok; }
            else
            { return Insert(ref newRecord) == BtrStatus.Ok; }
        }

        /// <summary>
        /// Saves the specified FEqCodes object in the FEqCodes DAT file using the specified key index.  Performs either an update or an insert based on the result of the previous operation.  This method is used for saving data to a "table" of contents record.
        /// </summary>
        /// <param name="commonObject">The FEqCodes object/record to save.</param>
        /// <param name="keyNumber">The datFileName DAT file key number specified to index the commonObject FEqCodes object data under in the DAT file.</param>
        /// <returns>BtrieveConst.B_XXXXX.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public BtrStatus SaveAndLockMulti(FEqCodes commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves the specified FEqCodes object in the FEqCodes DAT file using the specified key index.  Performs either an update or an insert based on the result of the previous operation.  This method is used for saving data to a "record" record.
        /// </summary>
        /// <param name="commonObject">The FEqCodes object/record to save.</param>
        /// <param name="keyNumber">The datFileName DAT file key number specified to index the commonObject FEqCodes object data under in the DAT file.</param>
        /// <returns>BtrieveConst.B_XXXXX.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public BtrStatus SaveAndLockSingle(FEqCodes commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates the DAT file record with the data from the specified FEqCodes object.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to update with.</param>
        /// <returns>A BtrieveConst.B_XXXXX value indicating the result of the operation.</returns>
        public BtrStatus Update(ref FEqCodes commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Execute the update operation.
            _btrStatus = _datFile.UpdateRecord();
            // As with Insert, the object is refreshed only on success. Whatever the file changed
            // on write is copied back to the caller.
            if (_btrStatus == BtrStatus.Ok)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            //Return the result of the update.
            return _btrStatus;
        }

        /// <summary>
        /// Saves the specified FEqCodes record.  Called by the SaveAndLockSingle and SaveAndLockMulti methods.
        /// </summary>
        /// <param name="commonObject">The FEqCodes object/record to save.</param>
        /// <param name="keyNumber">The key number in the datFileName DAT file with which the commonObject index fields are specified under.</param>
        /// <param name="lockType">The lock type to use when inserting the specified record.</param>
        /// <returns>BtrieveConst.B_XXXXX.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        private BtrStatus Save(FEqCodes commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
            // Default is accepted and means an insert with no lock afterwards. The public Save
            // wrappers only ever pass LockSingle or LockMulti.
            if (lockType != BtrOpCode.Default && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            { throw new ArgumentOutOfRangeException("lockType"); }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //If the previous status of a GetEqual, GetGreaterOrEqual operation was successful, update the record; otherwise, insert the record.
            if (_btrStatus == BtrStatus.Ok)
            {
                //Execute the update operation.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                //Insert the record, then lock since we need access to the record data.
                _btrStatus = _datFile.InsertRecord();
                //If we inserted the record and it was performed as a single or multi-user operation, we need to lock the record.
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after an insert, never after an update. The lock call
                    // overwrites _btrStatus, so Save returns the lock's status rather than the
                    // insert's. If the lock throws RecordLockedException, the inserted record
                    // stays in the file.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            //Return the result.
            return _btrStatus;
        }

        /// <summary>
        /// Executes the goBy GetEqual LockMulti operation, updating the FEqCodes properties with the record data from the data access layer of where the record is currently located.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to lock for editing.</param>
        /// <param name="keyNumber">This will be the key to perform the operation under.</param>
        /// <returns>True on success; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public bool LockMultiRecord(ref FEqCodes commonObject, short keyNumber)
        {
            // The lock reads by the key fields in the object's buffer, so those fields must
            // identify the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Lock the specified record by the specified key number.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            //Update the FEqCodes properties with the new record data.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock conflict raises RecordLockedException instead of returning false. A false
            // return means some other non-Ok status.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            else
            { return _btrStatus == BtrStatus.Ok; }
        }

        /// <summary>
        /// Executes the goBy GetEqual LockSingle operation, updating the FEqCodes properties with the record data from the data access layer of where the record is currently located.
        /// </summary>
        /// <param name="commonObject">FEqCodes object to lock for editing.</param>
        /// <param name="keyNumber">This will be the key to perform the operation under.</param>
        /// <returns>True on success; otherwise, false.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.Exceptions.BtrieveException">Thrown when a Btrieve error status is encountered while interacting with the DAT file.</exception>
        public bool LockSingleRecord(ref FEqCodes commonObject, short keyNumber)
        {
            // The key fields in the object's buffer choose the record to lock, as in
            // LockMultiRecord.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            //Lock the specified record by the specified key number.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            //Update the FEqCodes properties with the new record data.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // As in LockMultiRecord, a conflict throws and false means another non-Ok status. The
            // buffer has already been overwritten by this point.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            else
            { return _btrStatus == BtrStatus.Ok; }
        }

        #endregion " Insert/Update/Delete "

    }
}
