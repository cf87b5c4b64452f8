/*
 * Reads, lists, inserts, updates, deletes and locks eFStatus records in a keyed DAT file, using
 * the _datFile and _btrStatus state inherited from _BaseDALC. Each operation loads the object's
 * tRecBuffer into _datFile.Record.ValueRaw before the file call and, on an Ok status, copies the
 * record buffer back into the object; failed reads through the shared get path clear the object
 * with tClearRec. Each call stores its outcome in _btrStatus, and later calls depend on it: Save
 * chooses update or insert from it, and Delete calls DeleteLast right after a successful lookup.
 * The file must be opened, by the parameterised constructor or OpenFile, before any other call.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class eFStatusDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file, so OpenFile must be called before any read or write on an instance built
        /// this way.
        /// </summary>
        public eFStatusDALC()
            : base()
        {

        }

        /// <summary>
        /// Opens the file during construction and turns a failed open into an exception:
        /// FileNotFound becomes FileNotFoundException, and any other non-Ok status becomes
        /// IOException naming the status.
        /// </summary>
        public eFStatusDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor takes userId second, but OpenFile takes it fifth, so the arguments
            // are passed in OpenFile's order rather than the constructor's.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok: break;
                case BtrStatus.FileNotFound: { throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName); }
                default: { throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"); }
            }
        }

        #endregion Constructors

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, which is what the
            // constructor's switch reads.
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 29, 37, 41, -1, 48, 56, 60, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists does exactly what Get does, a GetEqual, so it has the same side effect: the
        /// object is overwritten with the stored record on success and cleared on failure.
        /// </summary>
        public bool Exists(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref eFStatus commonObject, short keyNumber = 0)
        {
            // Any non-Ok status, not only a missing record, gives false; the exact status remains
            // in _btrStatus.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref eFStatus commonObject, short keyNumber = 0)
        {
            // The key fields for keyNumber must already be set in commonObject's buffer, because
            // that buffer is what the lookup searches for.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With -1 the whole file is read in key 0 order and commonObject is ignored. With keys 0
        /// to 2 the scan starts at the first record at or after commonObject's key and stops at the
        /// first record whose fields no longer match. Values below -1 throw at once. Values above 2
        /// throw only when a record is read, so an empty result never throws.
        /// </summary>
        public List<eFStatus> GetList(eFStatus commonObject, short keyNumber)
        {
            if (keyNumber < -1)
                throw new System.ArgumentOutOfRangeException("keyNumber");

            List<eFStatus> list = new List<eFStatus>();
            // This flag is set to false by the first record that fails the filter, and that ends
            // the loop.
            bool add = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The null check applies only to keyed scans, because the -1 path never reads
                // commonObject.
                if (object.ReferenceEquals(commonObject, null)) { throw new System.ArgumentNullException("commonObject"); }
                // Loading the buffer supplies the key value from which GetGreaterOrEqual starts.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);

            }

            while (_btrStatus == BtrStatus.Ok && add)
            {
                // tempData is used only for the comparisons; the list receives separate objects
                // from GetRecordData.
                using (eFStatus tempData = new eFStatus())
                {
                    tempData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                list.Add(this.GetRecordData());
                                break;
                            }
                        case 0:
                            {
                                // Key 0: CaseNum must match, ignoring case and surrounding spaces,
                                // and eFileModule is compared only when the filter's module is not
                                // blank. For example, a filter with CaseNum "ab " and a blank
                                // module lists every following record whose CaseNum trims to "AB".
                                if (tempData.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper()) { add = false; break; }
                                if (tempData.eFileModule.Trim().ToUpper() != commonObject.eFileModule.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.eFileModule.Trim()))
                                { add = false; break; }
                                list.Add(this.GetRecordData());
                                break;
                            }
                        case 1:
                            {
                                // Key 1: eFileModule must always match, and ModifiedYN is compared
                                // only when the filter's value is not blank.
                                if (tempData.eFileModule.Trim().ToUpper() != commonObject.eFileModule.Trim().ToUpper()) { add = false; break; }
                                if (tempData.ModifiedYN.Trim().ToUpper() != commonObject.ModifiedYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedYN.Trim())) { add = false; break; }
                                list.Add(this.GetRecordData());
                                break;
                            }
                        case 2:
                            {
                                // Key 2: eFileModule must always match, and ForcedYN is compared
                                // only when the filter's value is not blank.
                                if (tempData.eFileModule.Trim().ToUpper() != commonObject.eFileModule.Trim().ToUpper()) { add = false; break; }
                                if (tempData.ForcedYN.Trim().ToUpper() != commonObject.ForcedYN.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForcedYN.Trim())) { add = false; break; }
                                list.Add(this.GetRecordData());
                                break;
                            }
                        default: { throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]"); }
                    }
                }

                // The scan advances along the same key it was positioned on; the -1 mode walks key
                // 0.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref eFStatus commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves back to the bookmark held by _datFile, using the key recorded with it. When no
        /// bookmark is set, it returns InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref eFStatus commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositioning;
                return _btrStatus;
            }
        }

        /// <summary>
        /// The Step operations take no key, so 0 is passed only to fill the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref eFStatus commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref eFStatus commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref eFStatus commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref eFStatus commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new eFStatus from the record currently in the file's buffer; GetList uses it so
        /// that each list entry is its own object.
        /// </summary>
        private eFStatus GetRecordData()
        {
            eFStatus returnData = new eFStatus();
            {
                returnData.tRecBuffer = _datFile.Record.ValueRaw;
                return returnData;
            }
        }

        /// <summary>
        /// All keyed and step reads go through this method, so the buffer handling and the clearing
        /// on failure behave the same for each of them.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref eFStatus commonObject, short keyNumber = 0)
        {
            // The buffer is loaded before every operation; for the Equal, Greater and Less lookups
            // it supplies the key value.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual: { _btrStatus = _datFile.GetEqual(keyNumber); break; }
                case BtrOpCode.GetFirst: { _btrStatus = _datFile.GetFirst(keyNumber); break; }
                case BtrOpCode.GetGreater: { _btrStatus = _datFile.GetGreater(keyNumber); break; }
                case BtrOpCode.GetGreaterOrEqual: { _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break; }
                case BtrOpCode.GetLast: { _btrStatus = _datFile.GetLast(keyNumber); break; }
                case BtrOpCode.GetLess: { _btrStatus = _datFile.GetLess(keyNumber); break; }
                case BtrOpCode.GetLessOrEqual: { _btrStatus = _datFile.GetLessOrEqual(keyNumber); break; }
                case BtrOpCode.GetNext: { _btrStatus = _datFile.GetNext(keyNumber); break; }
                case BtrOpCode.GetPrevious: { _btrStatus = _datFile.GetPrevious(keyNumber); break; }
                case BtrOpCode.StepFirst: { _btrStatus = _datFile.StepFirst(); break; }
                case BtrOpCode.StepLast: { _btrStatus = _datFile.StepLast(); break; }
                case BtrOpCode.StepNext: { _btrStatus = _datFile.StepNext(); break; }
                case BtrOpCode.StepPrevious: { _btrStatus = _datFile.StepPrevious(); break; }
            }

            // On failure the object is cleared, so a caller loses the key values it passed in and
            // must set them again before retrying.
            if (_btrStatus == BtrStatus.Ok)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else
            { commonObject.tClearRec(); }

            return _btrStatus;
        }

        /// <summary>
        /// The Exists lookup both checks that the record is there and makes it the current record,
        /// which DeleteLast then removes. The result is false when the record is not found or when
        /// the delete fails.
        /// </summary>
        public bool Delete(eFStatus commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {    
                    return true;
                }
                else
                {    return false; }
            }
            else
            {    return false; }
        }

        /// <summary>
        /// On success the buffer is copied back, so any values the file sets during the insert
        /// reach the caller's object.
        /// </summary>
        public BtrStatus Insert(ref eFStatus commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// tempObject keeps the caller's values before Exists overwrites or clears commonObject.
        /// For example, when the record exists, Exists loads the stored record into commonObject,
        /// but Update still writes the caller's original values from tempObject.
        /// </summary>
        public bool InsertOrUpdate(eFStatus commonObject, short keyNumber = 0)
        {
            eFStatus tempObject = new eFStatus();

            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {   return this.Update(ref tempObject) == BtrStatus.Ok; }
            else
                {   return this.Insert(ref tempObject) == BtrStatus.Ok; }
        }

        public BtrStatus SaveAndLockMulti(eFStatus commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleLock);
        }

        public BtrStatus SaveAndLockSingle(eFStatus commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        public BtrStatus Update(ref eFStatus commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update writes over the record made current by an earlier read, so it needs a
            // successful Get or lock on this file first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses by the _btrStatus of the previous call: Ok means update the current record,
        /// anything else means insert. A caller should therefore read the record first. Only a
        /// successful insert is followed by a lock; the update path locks nothing.
        /// </summary>
        private BtrStatus Save(eFStatus commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // A lockType other than SingleLock, MultipleLock, or one whose integer value is -1, is
            // rejected.
            if (((int)lockType != -1) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultipleLock))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {   _btrStatus = _datFile.UpdateRecord(-1); }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {

                        // The lock's bool result is ignored, but a RecordLockedException still
                        // propagates, and afterwards _btrStatus holds the lock's status.
                        case BtrOpCode.SingleLock: { LockSingleRecord(ref commonObject, keyNumber); break; }
                        case BtrOpCode.MultipleLock: { LockMultiRecord(ref commonObject, keyNumber); break; }
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. If the inherited RecordWasLocked check
        /// reports a lock, the method throws instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref eFStatus commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {   return _btrStatus == BtrStatus.Ok; }
        }

        /// <summary>
        /// Same steps as LockMultiRecord, but it uses the single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref eFStatus commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {   return _btrStatus == BtrStatus.Ok; }
        }
    } //class
} //namespace
