using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class RunCardDALC : _BaseDALC
    {
        /// <summary>
        ///   Creates a new instance of the class.
        /// </summary>
        public RunCardDALC()
        {
        }

        /// <summary>
        ///   Creates a new instance of the class.
        /// </summary>
        /// <param name = "datFileName">Fully qualified name of the .dat file to access.</param>
        /// <param name = "userId">The string user id to use for the btrieve file open on the server.  This allows tracking of who has a file open.</param>
        /// <param name = "enableTimestamp">Flag for whether or not to track the date and time at which this file instance was opened.</param>
        /// <param name = "accessMode">The mode by which to access a Btrieve file.</param>
        /// <param name = "cacheTimeout">Use to specify how long a DALC instance should cache its data files' keys.  -1 indicates infinite.  0 indicates reload keys on each access.</param>
        /// <param name = "systemId">The client id of the process using the file. </param>
        public RunCardDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Every status other than Ok makes construction fail, so an instance built this way
            // always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;

                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type, so callers can tell it apart
                    // from other open failures.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        ///   Open a Btrieve file.
        /// </summary>
        /// <param name = "datFileName">Fully qualified name of the .dat file to access.</param>
        /// <param name = "accessMode">The mode by which to access a Btrieve file.</param>
        /// <param name = "cacheTimeout">Use to specify how long a DALC instance should cache its data files' keys.  -1 indicates infinite.  0 indicates reload keys on each access.</param>
        /// <param name = "enableTimestamp">Flag for whether or not to track the date and time at which this file instance was opened.</param>
        /// <param name = "userId">The string user id to use for the btrieve file open on the server.  This allows tracking of who has a file open.</param>
        /// <param name = "systemId"> The client id of the process using the file. </param>
        /// <returns> The status of the btrieve operation. </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is stored so the constructor and later Save calls see the result of the
            // open.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 400, 408, 412, -1,
                                       381, 389, 393, -1);
            return _btrStatus;
        }

        /// <summary>
        ///   Does a RunCard exist?
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>True if the the RunCard exists, false if not.</returns>
        public bool Exists(ref RunCard commonObject, short keyNumber = 0)
        {
            // This is the same call as Get, so the object is filled on a hit and cleared on a
            // miss.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetEqual operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>True if the RunCard was found, false if not.</returns>
        public bool Get(ref RunCard commonObject, short keyNumber = 0)
        {
            // Any status other than Ok counts as not found, including lock and I/O failures.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        ///   Perform a GetEqual operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetEqual(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetFirst operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetFirst(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetGreater operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetGreater(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetGreaterOrEqual operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetGreaterOrEqual(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetLast operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetLast(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetLess operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetLess(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetLessOrEqual operation.
        /// </summary>
        /// <param name = "commonObject">Object with values to seek.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetLessOrEqual(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Returns a list of RunCards matching the given search criteria. (Note: If keyNumber is -1, the entire file will be returned)
        /// </summary>
        /// <param name = "commonObject">The condition to match against.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns> A List with zero or more RunCard matching the given condition. </returns>
        public List<RunCard> GetList(RunCard commonObject, short keyNumber)
        {
            // Only -1 and up are accepted. Key numbers above 1 pass this check and throw later,
            // but only if the first fetch finds a record. Otherwise an empty list comes back.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var values = new List<RunCard>();
            var match = true;

            //  Get the desired index or physical ( if -1 ).
            if (keyNumber == -1)
            {
                // With key -1, commonObject is never read, so it may be null. Every record is
                // returned in physical order.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's values are the seek start. GetGreaterOrEqual lands on the first
                // record at or after them, and the walk proceeds forward along the same key.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            //  Find any which match the 'name value(s)'.
            while (_btrStatus == BtrStatus.Ok && match)
            {
                using (var testCase = new RunCard())
                {
                    testCase.tRecBuffer = _datFile.Record.ValueRaw;

                    // All comparisons below trim and upper-case both sides, so " abc" matches "ABC
                    // ". A blank field on commonObject acts as a wildcard for that field. CardType
                    // has no such rule: it must always match.
                    switch (keyNumber)
                    {
                        case -1:
                            values.Add(GetRecordData());
                            break;

                        case 0:
                            //  Case 0: CardType
                            if (testCase.CardType.Trim().ToUpper() == commonObject.CardType.Trim().ToUpper())
                            {
                                if (testCase.SiteOrDistrict.Trim().ToUpper() != commonObject.SiteOrDistrict.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteOrDistrict.Trim()))
                                {
                                    match = false;
                                    // This break leaves the switch, not the loop. The GetNext
                                    // below still runs, but match is now false, so the loop ends.
                                    break;
                                }
                                if (testCase.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                if (testCase.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                if (testCase.AlarmNum.Trim().ToUpper() != commonObject.AlarmNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AlarmNum.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                if (testCase.DegradedMode.Trim().ToUpper() != commonObject.DegradedMode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DegradedMode.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                if (testCase.DayTime.Trim().ToUpper() != commonObject.DayTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DayTime.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                values.Add(GetRecordData());
                            }
                            else
                            {
                                // A record with a different CardType means the walk has passed the
                                // matching range of key 0, so no further record is read.
                                match = false;
                            }
                            break;

                        case 1:
                            //  Case 1: ModifiedDate
                            if (testCase.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // For key 1, ModifiedDate must match exactly after trim and case
                                // folding, while ModifiedTime is optional like the key 0 extras.
                                if (testCase.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    match = false;
                                    break;
                                }
                                values.Add(GetRecordData());
                            }
                            else
                            {
                                match = false;
                            }
                            break;

                        default:
                            // This fires on the first fetched record for any key other than -1, 0
                            // or 1. Adding a key to the file needs a new case here.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //  Get the next item from the Btrieve file.
                if (keyNumber == -1)
                {
                    // Physical-order walks advance without a key, to match the GetFirst() used to
                    // start them.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return values;
        }

        /// <summary>
        ///   Perform a GetNext operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetNext(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Perform a GetPrevious operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus GetPrevious(ref RunCard commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Move the last book mark to the current record.
        /// </summary>
        /// <param name = "commonObject">Record to update with book mark record position.</param>
        /// <returns>The Btrieve operation result status. </returns>
        public BtrStatus GoToBookMark(ref RunCard commonObject)
        {
            // With no bookmark, the object is left untouched and BookmarkNotSet is returned. A
            // failed jump to a set bookmark clears the object instead.
            if (_datFile.BookmarkIsSet)
            {
                // The jump goes back to the stored position and key, so later GetNext/GetPrevious
                // calls continue along the key that was active when the bookmark was set.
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

            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }

        /// <summary>
        ///   Perform a StepFirst operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepFirst(ref RunCard commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///   Perform a StepLast operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepLast(ref RunCard commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///   Perform a StepNext operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepNext(ref RunCard commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///   Perform a StepPrevious operation.
        /// </summary>
        /// <param name = "commonObject">Object in which to return resultant record value or to use as a look-up value.</param>
        /// <returns>The Btrieve operation result status.</returns>
        public BtrStatus StepPrevious(ref RunCard commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        ///   Gets the record's data as an RunCard object.
        /// </summary>
        /// <returns> The object containing the record's data. </returns>
        private RunCard GetRecordData()
        {
            var item = new RunCard();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }

        /// <summary>
        ///   Performs the given Btrieve get operation.
        /// </summary>
        /// <param name = "operation">The operation to perform.</param>
        /// <param name = "commonObject">Object to use as a look up value and to return data to.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>The Btrieve get operation result status.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RunCard commonObject, short keyNumber = 0)
        {
            //  Use the look up values to find a match.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The Step operations ignore keyNumber and move in physical order.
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

            //  Bring the record buffer back into sync with the rec object.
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

        /// <summary>
        ///   Deletes the given RunCard.
        /// </summary>
        /// <param name = "commonObject">RunCard to delete.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>
        ///   True on success, false on failure.
        /// </returns>
        public bool Delete(RunCard commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual. It also overwrites or clears the caller's object.
            if (Exists(ref commonObject, keyNumber))
            {
                // The delete acts on the record the lookup above just found. A failed lookup and a
                // failed delete both return false, and _btrStatus is the only way to tell them
                // apart.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        ///   Inserts a brand new RunCard into the database.
        /// </summary>
        /// <param name = "commonObject">RunCard to insert.</param>
        /// <returns>
        ///   The status of the btrieve operation.
        /// </returns>
        public BtrStatus Insert(ref RunCard commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // The object is refreshed only on success. On failure it keeps the caller's
                // values, unlike the get operations, which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Inserts or updates an existing RunCard.
        /// </summary>
        /// <param name = "commonObject">RunCard to insert or update.</param>
        /// <param name = "keyNumber">The number of the key to use.</param>
        /// <returns>
        ///   True on Success, False when there is a problem.
        /// </returns>
        public bool InsertOrUpdate(RunCard commonObject, short keyNumber = 0)
        {
            // The caller's values are copied aside first. Exists overwrites commonObject with the
            // stored record when found, and clears it when not found. Saving commonObject
            // afterwards would therefore lose the new values.
            var rec = new RunCard();
            rec.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the record Exists just positioned on, so no other operation may
                // run on this instance between the two calls.
                return Update(ref rec) == BtrStatus.Ok;
            }

            return Insert(ref rec) == BtrStatus.Ok;
        }

        /// <summary>
        ///   Save an item to the btrieve file. (Note: Record will be locked after INSERT, but not for UPDATE.)
        /// </summary>
        /// <returns>The btrieve status result of the save operation.</returns>
        /// <param name = "commonObject">The common object containing the values to be saved.</param>
        /// <param name = "keyNumber">Key number indicating the index to use for comparing that the key hasn't changed in the DAT file.</param>
        /// <exception cref = "QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Throws when item is locked and cannot be added or updated.</exception>
        public BtrStatus SaveAndLockMulti(RunCard commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        ///   Save an item to the btrieve file. (Note: Record will be locked after INSERT, but not for UPDATE.)
        /// </summary>
        /// <returns>The btrieve status result of the save operation.</returns>
        /// <param name = "commonObject">The common object containing the values to be saved.</param>
        /// <param name = "keyNumber">Key number indicating the index to use for comparing that the key hasn't changed in the DAT file.</param>
        /// <exception cref = "QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Throws when item is locked and cannot be added or updated.</exception>
        public BtrStatus SaveAndLockSingle(RunCard commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        ///   Updates the current RunCard.
        /// </summary>
        /// <param name = "commonObject">RunCard to update.</param>
        /// <returns>
        ///   The status of the btrieve operation.
        /// </returns>
        public BtrStatus Update(ref RunCard commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Save an item to the btrieve file using the specified type of lock for the insert.
        /// </summary>
        /// <returns>The btrief status result of the save operation.</returns>
        /// <param name = "commonObject">The common object containing the values to be saved.</param>
        /// <param name = "keyNumber">Key number indicating the index to use for comparing that the key hasn't changed in the DAT file.</param>
        /// <param name = "lockType">Type of lock to use for inserts. Can be BtrOpCode.LockSingleRecord or BtrOpCode.LockMultiRecord.</param>
        private BtrStatus Save(RunCard commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "no lock". Any other value besides the two lock codes is
            // rejected before the record buffer is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
            {
                //  Invalid Argument, throw exception correctly...
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //  Determine if we should insert or update.
            if (_btrStatus == BtrStatus.Ok)
            {
                // Updates are never locked here, which is the rule the public Save methods
                // describe.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // The lock step overwrites _btrStatus, so after an insert the value returned
                    // is the lock result, not the insert result. If the lock finds the record in
                    // use, RecordLockedException escapes even though the insert has already been
                    // written.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        ///   Locks the file in which the specified object resides for multi_record, multi_wait use.
        /// </summary>
        /// <param name = "commonObject">RunCard object with the look up values.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>True on success, false on failure.</returns>
        public bool LockMultiRecord(ref RunCard commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status is. It can hold whatever the file
            // layer left after a failed lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises an exception instead of returning false. False
            // is left for other failures, such as a record that is not found.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }

        /// <summary>
        ///   Locks the file in which the specified object resides for single_wait use.
        /// </summary>
        /// <param name = "commonObject">RunCard object with the look up values.</param>
        /// <param name = "keyNumber">The number of the key to be used by Btrieve. (0-253 or -1 for physical order)</param>
        /// <returns>True on success, false on failure.</returns>
        public bool LockSingleRecord(ref RunCard commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the lock status is, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user raises an exception, so callers must catch
            // RecordLockedException as well as check the result.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }
    }
}
