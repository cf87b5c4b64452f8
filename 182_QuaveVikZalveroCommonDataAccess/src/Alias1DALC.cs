using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class Alias1DALC : _BaseDALC
    {
        public Alias1DALC()
        { }

        /// <summary>
        /// Opens the file immediately. A missing file throws FileNotFoundException, any other
        /// non-success status throws IOException, and the instance is usable only after a Success
        /// status.
        /// </summary>
        public Alias1DALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // open the dat file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // if the file did not open, throw an exception
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    { /* do nothing since this means the file was opened ok! */
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new System.IO.IOException(
                            "Unable to open file '" + datFileName + "'.  LastStatus = '" +
                            _btrStatus.ToString() + "'");
                    }
            }
        }

        public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The stored status is also returned so that callers can check the open result without
            // reading LastStatus.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 106,
                114, 118, -1, 87, 95, 99, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Returns a boolean representing if the specified record exists in the current DAT file.
        /// </summary>
        /// <returns>boolean flag</returns>
        public bool Exists(ref Alias1 commonObject, short keyNumber = 0)
        {
            // A hit leaves the file positioned on the record and copies the row into commonObject.
            // A miss clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the specified record via Btrieve ExtendedOperation Get Equal.
        /// </summary>
        /// <returns>boolean flag</returns>
        public bool Get(ref Alias1 commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including a missing key or a locked record, reads as
            // false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the specified record via Btrieve ExtendedOperation Get Equal.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetEqual(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record within the DAT file via Btrieve ExtendedOperation Get First.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetFirst(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record within the DAT file via Btrieve ExtendedOperation Get Greater Than.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreater(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record within the DAT file via Btrieve ExtendedOperation Get Greater Than or Equal To.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetGreaterOrEqual(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record within the DAT file via Btrieve ExtendedOperation Get Last.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLast(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record within the DAT file via Btrieve ExtendedOperation Get Less Than.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLess(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record within the DAT file via Btrieve ExtendedOperation Get Less Than or Equal To.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetLessOrEqual(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Lists Alias1 records by key. A keyNumber of -1 lists every record in key 0 order. Keys
        /// 0, 1 and 2 list the records whose SSN, SoundexKey or AliasLast equal those of
        /// commonObject. Comparisons ignore case and surrounding spaces.
        /// </summary>
        public List<Alias1> GetList(Alias1 commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted. It means every record, so commonObject is
            // not needed for it.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Alias1> l = new List<Alias1>();
            bool keepGoing = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is required only for a keyed listing, since its fields supply both
                // the start position and the match test.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search values are seeded into the buffer so that GetGreaterOrEqual positions
                // on the first record at or after them. Matching records are contiguous in key
                // order, so the loop stops at the first record that does not match.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first non-success status, such as the end of the file, or at
            // the first non-matching record. Either way, the list collected so far is returned
            // without an error. When nothing is found, the list is empty.
            while (_btrStatus == BtrStatus.Success && keepGoing)
            {
                using (Alias1 curRec = new Alias1())
                {
                    curRec.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            { // no key
                                l.Add(GetRecordData());
                                break; //	select all records from the file for reporting purposes
                            }
                        case 0:
                            { // SSN + Seq, Dups
                                // With Seq blank, every record for the SSN is listed. With Seq
                                // set, only the run that shares that Seq is listed. For example,
                                // SSN 123 with Seq 2 positions on 123/2, adds each 123/2 record,
                                // and stops at 123/3.
                                if (curRec.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                                {
                                    // if the current sequence number does not match the source and the source is not null
                                    if (curRec.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                        !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        keepGoing = false; // no more SSN's match the source parent record
                                    }
                                    else
                                    {
                                        l.Add(GetRecordData());
                                    }
                                }
                                else
                                {
                                    keepGoing = false; //	no more SSN's match the source parent record
                                }
                                break;
                            }
                        case 1:
                            { // SoundexKey, Dups
                                if (curRec.SoundexKey.Trim().ToUpper() == commonObject.SoundexKey.Trim().ToUpper())
                                {
                                    l.Add(GetRecordData());
                                }
                                else
                                {
                                    keepGoing = false; //	no more SS.Key's match the source parent record
                                }
                                break;
                            }
                        case 2:
                            { // AliasLast, Dups
                                if (curRec.AliasLast.Trim().ToUpper() == commonObject.AliasLast.Trim().ToUpper())
                                {
                                    l.Add(GetRecordData());
                                }
                                else
                                {
                                    keepGoing = false; //	no more AliasLast's match the source parent record
                                }
                                break;
                            }
                        // A keyNumber above 2 is rejected only after a record has been read. If
                        // the first read fails, an empty list is returned instead of this
                        // exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }

                // The -1 listing walks key 0 so that it follows the same order GetFirst(0) started
                // on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return l;
        }


        /// <summary>
        /// Gets the next record within the DAT file via Btrieve ExtendedOperation Get Next.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetNext(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record within the DAT file via Btrieve ExtendedOperation Get Previous.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GetPrevious(ref Alias1 commonObject, short keyNumber = 0)
        {
            // perform the get and return the result as a Btrieve status code
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the last saved book mark within the DAT file via Btrieve Direct Operation.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus GoToBookMark(ref Alias1 commonObject)
        {
            // When no bookmark is set, the status becomes Invalid and commonObject is left
            // untouched. A failed direct read clears it instead.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    // store the current record buffer
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.Invalid;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs a step first on the database using the Btrieve Step Operation.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepFirst(ref Alias1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a step last on the database using the Btrieve Step Operation.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepLast(ref Alias1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a step next on the database using the Btrieve Step Operation.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepNext(ref Alias1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a step previous on the database using the Btrieve Step Operation.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus StepPrevious(ref Alias1 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh Alias1 from the record the file is currently positioned on.
        /// </summary>
        private Alias1 GetRecordData()
        {
            Alias1 curRecBuffer = new Alias1();
            curRecBuffer.tRecBuffer = _datFile.Record.ValueRaw;
            return curRecBuffer;
        }

        /// <summary>
        /// The caller's buffer is loaded first because the Get operations read their search key
        /// from the record buffer. On success the object receives the found row. On any other
        /// status it is cleared, so a failed lookup also wipes the key values the caller supplied.
        /// The Step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Alias1 commonObject, short keyNumber = 0)
        {
            // store the record to return in the DAT database wrapper
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // execute the correct operationo
            switch (operation)
            {
                case BtrOpCode.GetEqual: // Equal
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst: // First
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterThan: // GT
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterThanOrEqual: // GE
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast: // Last
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessThan: // LT
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessThanOrEqual: // LE
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext: // Next
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious: // Prev
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst: // Step First
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast: // Step Last
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext: // Step Next
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious: // Step Previous
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // now retrieve the record and get a record wrapper for it
            if (_btrStatus == BtrStatus.Success)
            {
                // store the current record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// The function returns a boolean result representing whether or not it was able to delete the specified record.
        /// </summary>
        /// <returns>deleted status flag</returns>
        public bool Delete(Alias1 commonObject, short keyNumber = 0)
        {
            // LastStatus will be set to Success if the requested record exists in the current DAT file
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists runs first so that the file is positioned on the matching record before
                // DeleteLast. Exists also overwrites commonObject with the stored row, or clears
                // it when no row matches.
                _btrStatus = DeleteLast();
                // if the DeleteLast succeeded, return true.  Otherwise return false.
                return (_btrStatus == BtrStatus.Success);
            }
            // else default to returning false
            return false;
        }

        /// <summary>
        /// Inserts the record and returns the resulting Btrieve status.  If the insert succeeds, the passed common object is updated with the real values of the current row.
        /// </summary>
        public BtrStatus Insert(ref Alias1 commonObject)
        {
            // On success the object takes back the buffer as it stands after the insert. On
            // failure it keeps what the caller passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or Updates the record and returns a boolean value representing successful operation.
        /// </summary>
        public bool InsertOrUpdate(Alias1 commonObject, short keyNumber = 0)
        {
            // A copy is taken before Exists runs, because Exists overwrites the caller's object
            // with the stored row or clears it when no row matches. Update or Insert then writes
            // the caller's intended values from the copy.
            Alias1 oCommonObject = new Alias1();
            oCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position that the Exists call just established.
                return (Update(ref oCommonObject) == BtrStatus.Success);
            }

            return (Insert(ref oCommonObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves the record using an update if the record already exists, or an insert if it does not.  The record is then locked afterwards, exposing the lock as its status code.  Check LastStatus after reading back from this call.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(Alias1 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleRecordLock);
        }

        /// <summary>
        /// Saves the record using an update if the record already exists, or an insert if it does not.  The record is then locked afterwards, exposing the lock as its status code.  Check LastStatus after reading back from this call.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus SaveAndLockSingle(Alias1 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleRecordLock);
        }

        /// <summary>
        /// Updates the record, overwriting all fields of the current database row with the passed data, and then returns the resulting Btrieve status.  
        /// The record must have an identical primary key or the call to Update will fail.  Use Delete, then Insert to change a record's primary key in the database.
        /// </summary>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref Alias1 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update acts on the row the file is currently positioned on, so a successful read of
            // the same record must come before it. On failure the caller's object is left
            // unchanged.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the record using an update if the record already exists, or an insert if it does not.
        /// </summary>
        /// <returns>BtrStatus</returns>
        private BtrStatus Save(Alias1 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // make sure the lock type is valid first
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleRecordLock &&
                lockType != BtrOpCode.MultipleRecordLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous call on this
            // instance, not from a lookup here. Run Get or Exists on the same key just before
            // Save, or a stale status picks the wrong branch.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // A lock is applied only on the insert path. When it runs, the lock's status
                // replaces the insert's status as the return value, and the lock call can throw
                // RecordLockedException.
                if (_btrStatus == BtrStatus.Success)
                {
                    //     Switch-case needed for states where lock statuses should not apply as results.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleRecordLock:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.MultipleRecordLock:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref Alias1 commonObject, short keyNumber)
        {
            //      Set the tRecBuffer property prior to getting to avoid the maximum record length error.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status. Unlike a failed Get, the caller's
            // object is not cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //    Throwing an exception for this error allows calling code and UI to display a message as needed.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "",
                    0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        public bool LockSingleRecord(ref Alias1 commonObject, short keyNumber)
        {
            //      Set the tRecBuffer property prior to getting to avoid the maximum record length error.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The same rules as LockMultiRecord apply: the buffer is loaded first, copied back on
            // any status, and a locked record throws.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //    Throwing an exception for this error allows calling code and UI to display a message as needed.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "",
                    0);
            }

            return (_btrStatus == BtrStatus.Success);
        }
        
    }
}
