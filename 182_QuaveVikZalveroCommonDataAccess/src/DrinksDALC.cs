using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for one DAT file of Drinks records. Most methods copy the object's tRecBuffer
    /// into the file's record buffer before the call and copy it back afterwards. Every call stores
    /// its result in _btrStatus, and Save later reads that field to choose between update and
    /// insert, so the order of calls on one instance matters.
    /// </summary>
    public class DrinksDALC : _BaseDALC
    {
        #region Methods

        #region Constructors/Initializers

        public DrinksDALC()
        {
        }

        public DrinksDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The base OpenFile sets _btrStatus, which the switch below then reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Every status other than success or file-not-found ends up here, and the
                    // status is included in the message.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion Constructors/Initializers

        #region Get Operations

        /// <summary>
        /// The fixed numbers go unchanged to the base overload on every open of this record type.
        /// The result is both stored and returned.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 120, 128, 132, -1, 139, 147, 151, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines if a local commonObject instance exists in the DAT file using the key number specified.
        /// </summary>
        /// <param name='commonObject'>Data Transfer Object to be used as search criteria.</param>
        /// <param name='keyNumber'>The key number with which to search the DAT file.</param>
        /// <returns></returns>
        public bool Exists(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// [Deprecated]
        /// </summary>
        /// <param name='commonObject'></param>
        /// <param name='keyNumber'></param>
        /// <returns></returns>
        public bool Get(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            // Any status other than success, including end of file or an I/O error, gives false.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record from the DAT File using the provided data object as a search criteria.
        /// The key number will dictate the index to use for the search.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.  Any record retrieved will meet the criteria 
        /// defined within the data object where its value for the defined key number is greater than the corresponding 
        /// value defined in the data object's value for the defined key number.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.  Any record retrieved will meet the criteria 
        /// defined within the data object where its value for the defined key number is greater than or equal to the 
        /// corresponding value defined in the data object's value for the defined key number.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record from the DAT File using the provided data object as a search criteria.
        /// The key number will dictate the index to use for the search.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.  Any record retrieved will meet the criteria 
        /// defined within the data object where its value for the defined key number is less than the corresponding 
        /// value defined in the data object's value for the defined key number.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.  Any record retrieved will meet the criteria 
        /// defined within the data object where its value for the defined key number is less than or equal to the 
        /// corresponding value defined in the data object's value for the defined key number.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of data transfer objects based on the type, criteria and index specified.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.  Can be null.</param>
        /// <param name='keyNumber'>The index key number to use for searching.  A valid number between -1 and 2 must be specifed.  Invalid numbers will throw an exception.</param>
        /// <returns></returns>
        public List<Drinks> GetList(Drinks commonObject, Int16 keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var records = new List<Drinks>();

            // Set false at the first record whose key field differs. Records sharing a key sit
            // together in key order, so nothing after that point can match.
            var criteriaChecksOut = true;

            if (keyNumber == -1)
            {
                //-- -1 means all records are to be selected.  Skip criteria checking.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                //-- The provided Common Object is needed if any type (0-2) of specific key
                //-- matching is desired.  This make sure the object is not null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loading the criteria first makes the search start at the criteria's key value
                // instead of the start of the file.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                using (var record = new Drinks())
                {
                    // record is used only to compare key fields. The stored copy comes from
                    // GetRecordData, which reads the same current record buffer.
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: //(All records)
                            records.Add(GetRecordData());
                            break;

                        case 0:
                            // Both sides are trimmed and upper-cased, so "ab12 " and "AB12" count
                            // as the same key.
                            if (record.DrinkServingGUID.Trim().ToUpper() == commonObject.DrinkServingGUID.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                                criteriaChecksOut = false;
                            break;

                        case 1:
                            if (record.DrinkGUID.Trim().ToUpper() == commonObject.DrinkGUID.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                                criteriaChecksOut = false;
                            break;

                        case 2:
                            if (record.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                                criteriaChecksOut = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The -1 walk moves to the next record without a key. The keyed walk must follow
                // the same key it started on, or matching records would not stay together.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // Example with key values A, A, B, C and criteria A: both A records are added, B
                // sets the flag and is skipped, and the next read returns the list of two. If that
                // read fails instead, the loop ends and returns the same list.
                if (_btrStatus == BtrStatus.Success && criteriaChecksOut == false)
                {
                    return records;
                }
            } //-- while

            return records;
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.  The next record relative to the data object is 
        /// retrieved.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a single record from the DAT File using the provided data object as search criteria and the key 
        /// number as the index to use for the search of the record.  The previous record relative to the data object 
        /// is retrieved.
        /// </summary>
        /// <param name='commonObject'>The populated data object for the search criteria.</param>
        /// <param name='keyNumber'>The index key number to use for searching.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref Drinks commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// A bookmark is set when the location within the record set is identified.
        /// For example: In GetNext or GetPrevious operations, the last successful 
        ///		retrieval is basically the location within the record set, and thus the 
        ///		bookmark.
        /// </summary>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Drinks commonObject)
        {
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                // Stored in _btrStatus like a real result, so a following Save takes the insert
                // path.
                _btrStatus = BtrStatus.InvalidPosition;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to set the DAT File record status to the first record
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepFirst(ref Drinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Attempts to set the DAT File record status to the last record
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepLast(ref Drinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Attempts to set the DAT File record status to the record following the current status
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepNext(ref Drinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Attempts to set the DAT File record status to the record preceding the current status
        /// </summary>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref Drinks commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns a single record with all properties populated from the current record in the DAT File.
        /// </summary>
        private Drinks GetRecordData()
        {
            var commonObject = new Drinks();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Performs a Btrieve operation that updates the provided data object with data received 
        /// from the corresponding data stored in the Btrieve database file.
        /// </summary>
        /// <param name='operation'>The Btrieve Operation to perform. (GetEqual, GetFirst, GetGeater... etc.)</param>
        /// <param name='commonObject'>The common object data transfer object containing the data for the query performed.</param>
        /// <param name='keyNumber'>[OPTIONAL, 0 Default]  The Key Number of the Data Set to be used in the query.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Drinks commonObject, Int16 keyNumber = 0)
        {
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

            //-- If the Btrieve operation was successful, grab the retrieved data and return it in the object passed in.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else //Make sure the object is empty if unsuccessful.
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Get Operations

        #region Set Operations

        /// <summary>
        /// Deletes the data record specivied by the provided Data Object and Key Number.
        /// </summary>
        public bool Delete(Drinks commonObject, Int16 keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    //Unable to delete record.
                    return false;
                }
            }
            else
            {
                //Trying to delete a non-existant record.
                return false;
            }
        }

        /// <summary>
        /// Inserts a new record containing the Data Object's values into the Data Transfer Object's corresonding Btrieve Data File.
        /// </summary>
        public BtrStatus Insert(ref Drinks commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates a current record's values using the Data Object's values when a corresonding record is found 
        /// for the Key Number chosen.  Inserts a new record using the Data Object's values when the corresponding 
        /// record for the Key Number is not found.
        /// </summary>
        public bool InsertOrUpdate(Drinks commonObject, Int16 keyNumber = 0)
        {
            var tempObject = new Drinks();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update is issued right after the successful Exists, with no other file call in
                // between.
                return (Update(ref tempObject) == BtrStatus.Success) ? true : false;
            }
            else
            {
                return (this.Insert(ref tempObject) == BtrStatus.Success) ? true : false;
            }
        }

        /// <summary>
        /// Saves either an insert or update of the Data Transfer Object with the Key Number defined.
        /// Locks the record or DAT File for multi-user editing of a single record (Locks the selected record)
        /// </summary>
        public BtrStatus SaveAndLockMulti(Drinks commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves either an insert or update of the Data Transfer Object with the Key Number defined.
        /// Locks the record or DAT File for single user editing (Locks the records database file)
        /// </summary>
        /// <param name='commonObject'></param>
        /// <param name='keyNumber'></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(Drinks commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Updates a record in the corresponding Btrieve data (*.DAT) file with the values of the Data Transfer Object.<br />
        /// The record to be updated is found using the SEQUENCE NUMBER of the provided Data Transfer Object.
        /// </summary>
        public BtrStatus Update(ref Drinks commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #endregion Set/Additional Operations

        #region Additional Operations

        /// <summary>
        /// Chooses update or insert from the _btrStatus left by the previous call on this instance,
        /// not from a lookup of its own. A successful read or lock just before leads to an update,
        /// and any failure leads to an insert. A lock is taken only after a successful insert, and
        /// the update path never locks. When a lock runs, the lock's own status replaces the insert
        /// status in the return value.
        /// </summary>
        private BtrStatus Save(Drinks commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.KeyNotUsed)
        {
            // Only no-lock, single lock and multi lock are accepted. This check runs before the
            // file is touched, so a bad code leaves the record and _btrStatus unchanged.
            if (lockType != BtrOpCode.KeyNotUsed && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Additional Operations

        #region Locking

        /// <summary>
        /// Returns TRUE when successful.  Returns FALSE when failed.
        /// </summary>
        public bool LockMultiRecord(ref Drinks commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Success) ? true : false;
            }
        }

        /// <summary>
        /// Returns TRUE when successful.  Returns FALSE when failed.
        /// </summary>
        public bool LockSingleRecord(ref Drinks commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.Success) ? true : false;
            }
        }

        #endregion Locking

        #endregion Methods
    }
}
