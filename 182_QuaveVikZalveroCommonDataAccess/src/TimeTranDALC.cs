/*
 * Wraps one record file of TimeTran records behind typed read, list, insert, update, delete and
 * lock calls built on the _BaseDALC file handle. Data moves through the shared _datFile.Record
 * buffer. The caller's TimeTran raw buffer is copied in to supply key values, the file operation
 * runs, and on success the buffer is copied back out; failed reads clear the object instead. Each
 * operation also stores its outcome in the shared _btrStatus field, and Save reads that field to
 * choose between update and insert. This makes the call made just before Save decide its path.
 * Delete and InsertOrUpdate run Exists first so their write follows a keyed read.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    public class TimeTranDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file; OpenFile is the way to open one on an instance built this way.
        /// </summary>
        public TimeTranDALC() { }

        /// <summary>
        /// Opens the file at once and turns any failing status into an exception, so a constructed
        /// instance has opened without error. Its parameter order differs from OpenFile's, since
        /// userId and enableTimestamp come earlier, and the call below maps them to OpenFile's
        /// order; keep the two aligned when adding parameters.
        /// </summary>
        public TimeTranDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Open BTR file
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    // nothing special to do...
                    break;
                // A missing file gets the specific FileNotFoundException carrying the path; every
                // other non-success status falls to default and is named in an IOException.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Forwards to the base overload, adding two fixed groups of four integer arguments that it
        /// takes, and keeps the result in _btrStatus so the constructor and Save can read it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
                                , 57, 65, 50, -1
                                , 31, 39, 43, -1);
            return _btrStatus;
        }

        /// <summary>
        ///  Determines whether the specified common object exists.  This will find an exact match 
        /// of the common object.  If a match for common object based on the corresponding key number occurs then the common
        /// object will be updated with all values from the data file.  This includes fields that are not included in the
        /// key.  This is done for efficiency; if exists returns true then there is no need to call get.
        /// </summary>
        /// <param name="commonObject">TimeTran CommonObject and Where Match Parameters</param>
        /// <param name="keyNumber">[objects NativeKeyNumber]</param>
        /// <returns>True if Exists, else False.</returns>
        public bool Exists(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            // Same call as Get. On a match the object is overwritten with the stored record, and
            // on no match it is cleared, so keep a copy first if the input values are still
            // needed, as InsertOrUpdate does.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            // Only NoError counts as found; any other status, not just a not-found one, gives
            // false.
            return ((GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError) ? true : false);
        }

        public BtrStatus GetEqual(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a list of objects by key number and fields matching the input commonobject
        /// </summary>
        /// <param name="commonObject">TimeTran CommonObject and Where Match Parameters</param>
        /// <param name="keyNumber">Any key number available, or -1 for all keys.</param>
        /// <returns>An empty list if no matches, otherwise a populated list of one ore more TimeTranObjects</returns>
        public List<TimeTran> GetList(TimeTran commonObject, Int16 keyNumber)
        {
            // -1 is the only negative value allowed and means every record. Values above 2 pass
            // this check and only throw later, inside the loop, once a first record has been read.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<TimeTran> objectList = new List<TimeTran>();

            bool matchFlag = true;

            if (keyNumber == -1)
            {
                // With -1 no filter object is read, so commonObject may be null on this path.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                // Seeding the record buffer with the caller's fields gives GetGreaterOrEqual the
                // key value to start from, so the scan lands on the first record whose key is at
                // or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Matching records sit together in key order. The loop therefore ends at the first
            // record that fails the test rather than skipping it, and also ends on end of file or
            // any other non-success status.
            while (_btrStatus == BtrStatus.NoError && matchFlag)
            {
                // fileFields only decodes the current buffer for comparison and is disposed each
                // pass; the record added to the list is a separate object built by GetRecordData.
                using (TimeTran fileFields = new TimeTran())
                {
                    fileFields.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(GetRecordData());
                            break;
                        // Key 0 requires the ID to match, compared trimmed and upper-cased, and
                        // TranDate, TimeCode, TranType and AwardCode filter only when non-blank in
                        // commonObject. Example: input ID " ab1" with all other fields blank
                        // returns each consecutive record whose ID becomes "AB1". Giving TimeCode
                        // "X" as well ends the scan at the first AB1 record whose TimeCode
                        // differs.
                        case 0:
                            if (fileFields.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                if ((fileFields.TranDate.Trim().ToUpper() != commonObject.TranDate.Trim().ToUpper()) && (commonObject.TranDate.Trim() != ""))
                                {
                                    matchFlag = false;
                                    // This break leaves the switch, not the loop; the cleared
                                    // matchFlag is what ends the while loop, and the record is not
                                    // added.
                                    break;
                                }
                                if ((fileFields.TimeCode.Trim().ToUpper() != commonObject.TimeCode.Trim().ToUpper()) && (commonObject.TimeCode.Trim() != ""))
                                {
                                    matchFlag = false;
                                    break;
                                }
                                if ((fileFields.TranType.Trim().ToUpper() != commonObject.TranType.Trim().ToUpper()) && (commonObject.TranType.Trim() != ""))
                                {
                                    matchFlag = false;
                                    break;
                                }
                                if ((fileFields.AwardCode.Trim().ToUpper() != commonObject.AwardCode.Trim().ToUpper()) && (commonObject.AwardCode.Trim() != ""))
                                {
                                    matchFlag = false;
                                    break;
                                }
                                objectList.Add(GetRecordData());
                            }
                            else
                            {
                                matchFlag = false;
                            }
                            break;
                        // Key 1 compares only TranDate, and a blank TranDate is compared as it
                        // stands rather than treated as a wildcard.
                        case 1:
                            if (fileFields.TranDate.Trim().ToUpper() == commonObject.TranDate.Trim().ToUpper())
                            {
                                objectList.Add(GetRecordData());
                            }
                            else
                            {
                                matchFlag = false;
                            }
                            break;
                        // Key 2 works like key 0 but, after the ID, filters only on TimeCode and
                        // TranDate.
                        case 2:
                            if (fileFields.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                if ((fileFields.TimeCode.Trim().ToUpper() != commonObject.TimeCode.Trim().ToUpper()) && (commonObject.TimeCode.Trim() != ""))
                                {
                                    matchFlag = false;
                                    break;
                                }
                                if ((fileFields.TranDate.Trim().ToUpper() != commonObject.TranDate.Trim().ToUpper()) && (commonObject.TranDate.Trim() != ""))
                                {
                                    matchFlag = false;
                                    break;
                                }
                                objectList.Add(GetRecordData());
                            }
                            else
                            {
                                matchFlag = false;
                            }
                            break;
                        // Reached only after a successful read, so when the first read for an
                        // unsupported key number fails, the method returns an empty list instead
                        // of throwing.
                        default:
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advance along the same path the scan started on: plain GetNext for the full
                // scan, GetNext by key otherwise.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return objectList;
        }

        public BtrStatus GetNext(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref TimeTran commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record through a direct read with the bookmark's key. Without a
        /// bookmark it reports InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref TimeTran commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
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
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The Step calls pass no key, so the default is used, and the Step branches of
        /// ExecuteBtrieveGetOperation ignore it.
        /// </summary>
        public BtrStatus StepFirst(ref TimeTran commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref TimeTran commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref TimeTran commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref TimeTran commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        // Private method for creating TimeTran Objects.
        private TimeTran GetRecordData()
        {
            // A new TimeTran per call, so each list entry is its own object.
            TimeTran commonObject = new TimeTran();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Shared core of every Get and Step method. It copies the caller's buffer into the file
        /// record so its key fields drive the lookup, runs the chosen operation, then copies the
        /// found record back or clears the object on any failure. The object is changed in place,
        /// so the caller sees the result through the reference it passed.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TimeTran commonObject, Int16 keyNumber = 0)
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

        /// <summary>
        /// Exists runs GetEqual on keyNumber, and DeleteLast is called only after that read
        /// succeeded. Because Exists fills or clears the passed object, the caller's object holds
        /// the stored values on return, or is cleared if nothing matched.
        /// </summary>
        public bool Delete(TimeTran commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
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

        public BtrStatus Insert(ref TimeTran commonObject)
        {
            // On failure the object is left as passed; on success it takes the buffer as it stands
            // after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(TimeTran commonObject, Int16 keyNumber = 0)
        {
            // The copy keeps the caller's new field values, because Exists below overwrites
            // commonObject with the stored record on a match or clears it on a miss.
            TimeTran localCommonObject = new TimeTran();
            localCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update runs right after the successful GetEqual inside Exists. The updated
                // buffer goes into the local copy, so the caller's object keeps the values Exists
                // loaded.
                return ((Update(ref localCommonObject) == BtrStatus.NoError) ? true : false);
            }
            else
            {
                // Here Exists has cleared the caller's object, and the values being inserted exist
                // only in the local copy.
                return ((Insert(ref localCommonObject) == BtrStatus.NoError) ? true : false);
            }
        }

        public BtrStatus SaveAndLockMulti(TimeTran commonObject, Int16 keyNumber = 0)
        {
            // Save decides between insert and update from the _btrStatus left by whatever call ran
            // before, not from a lookup of its own, and it locks only on the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(TimeTran commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        public BtrStatus Update(ref TimeTran commonObject)
        {
            // The object is refreshed only on NoError; otherwise it keeps the values passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        // keyNumber only applies when you are locking.
        private BtrStatus Save(TimeTran commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unset)
        {
            // Unset means save without locking, and besides it only the two lock codes are
            // accepted.
            if (lockType != BtrOpCode.Unset
                && lockType != BtrOpCode.LockSingleRecord
                && lockType != BtrOpCode.LockMultiRecord)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // NoError from the prior operation leads to an update; any other prior status, such as
            // a failed Get, leads to an insert. Example: a GetEqual returning a not-found status
            // followed by SaveAndLockSingle inserts and then locks the new record. A successful
            // GetEqual followed by the same call updates without locking.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError) // Only lock record if we could create it...
                {
                    // The lock methods reassign _btrStatus, so after a successful insert the value
                    // returned is the lock's status. A lock conflict throws RecordLockedException
                    // out of Save.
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

        public bool LockMultiRecord(ref TimeTran commonObject, Int16 keyNumber)
        {
            // Seeds the buffer so its key fields pick the record, then copies the buffer back
            // whatever the lock status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Checked after the copy-back, so the object is already refreshed when this throws;
            // otherwise the result is true only for NoError.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return ((_btrStatus == BtrStatus.NoError) ? true : false);
        }

        public bool LockSingleRecord(ref TimeTran commonObject, Int16 keyNumber)
        {
            // Same sequence as LockMultiRecord, using the single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return ((_btrStatus == BtrStatus.NoError) ? true : false);
        }
    }
}
