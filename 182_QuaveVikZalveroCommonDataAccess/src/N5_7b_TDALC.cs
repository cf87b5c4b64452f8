/*
 * Reads and writes records of type N5_7b_T in a Btrieve DAT file, using the file handle (_datFile)
 * and status field (_btrStatus) inherited from _BaseDALC. Each operation copies the object's
 * tRecBuffer into _datFile.Record.ValueRaw, runs one file call and stores the result in
 * _btrStatus. Reads then copy the returned buffer back into the object, or clear the object when
 * the call fails. Update, Delete, GetNext and the lock calls depend on the file position left by
 * earlier calls, and Save branches on the _btrStatus left behind, so call order matters. GetList
 * walks key 0 or key 1 from a seek point and stops at the first record whose key fields differ
 * from the search object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class N5_7b_TDALC : _BaseDALC
    {
        /// <summary>
        /// Opens nothing; the other constructor shows the expected step of calling OpenFile before
        /// the record methods are used.
        /// </summary>
        public N5_7b_TDALC()
        {

        }

        /// <summary>
        /// Opens the file at once and turns any non-Ok status into an exception, so construction
        /// only returns when OpenFile reported Ok: FileNotFound becomes FileNotFoundException, and
        /// every other status becomes an IOException that names the status.
        /// </summary>
        public N5_7b_TDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                                        Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.Normal, int cacheTimeout = -1,
                                        string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != Enumerations.BtrStatus.Ok)
            {
                if (_btrStatus == Enumerations.BtrStatus.FileNotFound)
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                else
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public Enumerations.BtrStatus OpenFile(string datFileName, Enumerations.BtrFileMode accessMode = Enumerations.BtrFileMode.Normal,
                                               int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                               string systemId = " ")
        {
            // Passes this record type's fixed integer arguments to the base overload unchanged,
            // and keeps the returned status in _btrStatus for later calls.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 169, 177, 181, -1, 188, 196, 200, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Not a pure test: it runs GetEqual, so commonObject is overwritten with the stored record
        /// when one is found and cleared when not, and the file is left positioned on the match.
        /// </summary>
        public bool Exists(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == Enumerations.BtrStatus.Ok);
        }

        public Enumerations.BtrStatus GetEqual(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetFirst(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetGreater(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetGreaterOrEqual(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetLast(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetLess(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetLessOrEqual(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns copies of consecutive records read along one key. Key -1 reads the whole file
        /// and ignores commonObject. Keys 0 and 1 seek to the first record at or after
        /// commonObject's key and continue while the key fields match. Any other non-negative key
        /// throws ArgumentException, but only once a record has been read, so an empty file or a
        /// failed seek returns an empty list instead.
        /// </summary>
        public List<N5_7b_T> GetList(N5_7b_T commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<N5_7b_T> returnValue = new List<N5_7b_T>();
            bool validRecord = true;

            // Keynumber==-1, I.E. get full file
            if (keyNumber == -1)
            {
                // Key -1 starts from the first record in key 0 order and needs no search object.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The search object's buffer supplies the key value for the GetGreaterOrEqual
                // seek.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // validRecord turns false at the first non-matching record, which ends the scan rather
            // than skipping that record. One more GetNext still runs after a mismatch, so on
            // return _btrStatus holds the status of that last read.
            while (_btrStatus == Enumerations.BtrStatus.Ok && validRecord)
            {
                // currentRecordObject is used only for comparing fields and is disposed on each
                // pass; the list receives separate objects built by GetRecordData.
                using (N5_7b_T currentRecordObject = new N5_7b_T())
                {
                    currentRecordObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                        {
                            returnValue.Add(GetRecordData());
                            break;
                        }

                        case 0:
                        {
                            /// Key 0 is FDID, Incident Number (Alternate), Exposure, Last Saved Date (Refer to INDEXES tag)
                            if (currentRecordObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                // DeptState must match, compared case-insensitively after
                                // trimming; each later field filters only when the search object's
                                // value is non-blank. For example, searching with DeptState "ca"
                                // and every other field blank returns each following record whose
                                // DeptState trims to "CA", and stops at the first record from
                                // another state.
                                if (currentRecordObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    // This break leaves the switch, not the while loop; the loop
                                    // ends when validRecord is tested on the next pass.
                                    validRecord = false;
                                  break;
                                }
                                if (currentRecordObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }
                                if (currentRecordObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }
                                if (currentRecordObject.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqDate.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }
                                if (currentRecordObject.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SeqTime.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }

                                returnValue.Add(GetRecordData());
                            }
                            else
                            {
                                validRecord = false;
                                break;
                            }
                            break;
                        }

                        case 1:
                        {
                            /// Key 1 is modified date/time (refer to INDEXES tag)
                            if (currentRecordObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Key 1 matches on ModifiedDate; ModifiedTime narrows the match
                                // only when the search value is non-blank.
                                if (currentRecordObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    validRecord = false;
                                    break;
                                }

                                returnValue.Add(GetRecordData());

                            }
                            else
                            {
                                validRecord = false;
                                break;
                            }
                            break;
                        }

                        default:
                            // Reached only after a record was read, so a key above 1 throws only
                            // when the seek found something.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The key used for the seek is also used to advance, so records come back in that
                // key's order; -1 walks key 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(Convert.ToInt16(keyNumber));
                }
            }

            return returnValue;
        }

        public Enumerations.BtrStatus GetNext(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public Enumerations.BtrStatus GetPrevious(ref N5_7b_T commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the bookmarked record through GetDirect with its saved key and loads that
        /// record into commonObject. With no bookmark set, it returns InvalidRecordAddress and
        /// leaves commonObject untouched.
        /// </summary>
        public Enumerations.BtrStatus GoToBookMark(ref N5_7b_T commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();

                return _btrStatus;
            }

            _btrStatus = Enumerations.BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods pass no key to the file calls, so keyNumber keeps its default and has
        /// no effect.
        /// </summary>
        public Enumerations.BtrStatus StepFirst(ref N5_7b_T commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepFirst, ref commonObject);
        }

        public Enumerations.BtrStatus StepLast(ref N5_7b_T commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepLast, ref commonObject);
        }

        public Enumerations.BtrStatus StepNext(ref N5_7b_T commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepNext, ref commonObject);
        }

        public Enumerations.BtrStatus StepPrevious(ref N5_7b_T commonObject)
        {
            return ExecuteBtrieveGetOperation(Enumerations.BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Reads whatever record the last file call left in _datFile.Record, so it must run before
        /// the next GetNext replaces that record.
        /// </summary>
        private N5_7b_T GetRecordData()
        {
            N5_7b_T returnValue = new N5_7b_T();
            returnValue.tRecBuffer = _datFile.Record.ValueRaw;
            return returnValue;
        }

        /// <summary>
        /// Loading commonObject's buffer first gives the keyed operations their search value. An op
        /// code with no case here runs nothing and keeps the previous _btrStatus, which then
        /// decides whether the buffer is copied or cleared. Either way the caller's object is
        /// rewritten: with the found record on Ok, or cleared otherwise.
        /// </summary>
        private Enumerations.BtrStatus ExecuteBtrieveGetOperation(Enumerations.BtrOpCode operation, ref N5_7b_T commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;


            switch (operation)
            {
                case Enumerations.BtrOpCode.GetEqual:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetFirst:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetGreater:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetGreaterOrEqual:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetLast:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetLess:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetLessOrEqual:
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetNext:
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.GetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }

                case Enumerations.BtrOpCode.StepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }

                case Enumerations.BtrOpCode.StepLast:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }

                case Enumerations.BtrOpCode.StepNext:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }

                case Enumerations.BtrOpCode.StepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            if (_btrStatus == Enumerations.BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        /// <summary>
        /// DeleteLast is called only after Exists has found the record matching commonObject's key.
        /// False covers both not-found and a failed delete. The lookup also overwrites or clears
        /// the passed object's record.
        /// </summary>
        public bool Delete(N5_7b_T commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == Enumerations.BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// On success the buffer is copied back from the file, so commonObject reflects the stored
        /// record; on failure commonObject is left as passed.
        /// </summary>
        public Enumerations.BtrStatus Insert(ref N5_7b_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied into newCommonObject first because Exists overwrites commonObject
        /// with the stored record or clears it; the copy keeps the caller's data for writing.
        /// Update then relies on the file position that the successful Exists left.
        /// </summary>
        public bool InsertOrUpdate(N5_7b_T commonObject, short keyNumber = 0)
        {
            N5_7b_T newCommonObject = new N5_7b_T();
            newCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
                return Update(ref newCommonObject) == Enumerations.BtrStatus.Ok;
            else
                return Insert(ref newCommonObject) == Enumerations.BtrStatus.Ok;
        }

        /// <summary>
        /// Asks Save for a multi-record lock; Save locks only a record it has just inserted.
        /// </summary>
        public Enumerations.BtrStatus SaveAndLockMulti(N5_7b_T commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLocked);
        }

        public Enumerations.BtrStatus SaveAndLockSingle(N5_7b_T commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualLockedWithSingleWait);
        }

        /// <summary>
        /// Writes commonObject's buffer through UpdateRecord without a lookup of its own. Which
        /// record is written therefore depends on the file position set by earlier calls, such as
        /// the Exists in InsertOrUpdate.
        /// </summary>
        public Enumerations.BtrStatus Update(ref N5_7b_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the _btrStatus left by the previous call on this
        /// instance, not from a lookup of its own: Ok updates, and any other status inserts. Only a
        /// successful insert is locked, using the lock method that matches lockType.
        /// ShortDebugFormat, the default, means no lock. Lock results are not returned, but a lock
        /// call can still throw RecordLockedException.
        /// </summary>
        private Enumerations.BtrStatus Save(N5_7b_T commonObject, short keyNumber = 0, Enumerations.BtrOpCode lockType = BtrOpCode.ShortDebugFormat)
        {
            // Accepts only the no-lock default and the two lock op codes.
            if (lockType != BtrOpCode.ShortDebugFormat && lockType != BtrOpCode.GetEqualLockedWithSingleWait && lockType != BtrOpCode.GetEqualLocked)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case Enumerations.BtrOpCode.GetEqualLockedWithSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case Enumerations.BtrOpCode.GetEqualLocked:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the get operations, this copies the buffer back whatever the status. When the
        /// base class's RecordWasLocked is true, it throws RecordLockedException instead of
        /// returning; any other non-Ok status returns false.
        /// </summary>
        public bool LockMultiRecord(ref N5_7b_T commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Follows the same steps as LockMultiRecord but calls the file's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref N5_7b_T commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
