using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class DInChrgeDALC : _BaseDALC
    {
        /// <summary>
        /// Deletes the specified database record.
        /// Before calling this function, it is recommended to follow program control and set values for all key fields of the record to delete. The program should call DInChrgeDALC.Get to locate the record, and then call this method to delete it.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <param name="keyNumber">An integer indicating the key to use.  This method uses the key indicated to retrieve the target record identified by the data in the key fields.</param>
        /// <returns>true if the delete was successful; otherwise false.</returns>
        public bool Delete(DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            // Exists reads the target by the given key, which also overwrites or clears the
            // caller's object. DeleteLast runs only after that read succeeds; when it fails,
            // nothing is deleted and false is returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                    return _btrStatus == BtrStatus.Okay ? true : false;

            }
            return false;
        }


        /// <summary>
        /// Writes the specified DInChrge record as a new database record.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus Insert(ref DInChrge commonObject)
        {
            // On failure the caller's object keeps the data it held, unlike the read operations,
            // which clear it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }


        /// <summary>
        /// Checks to see if the DInChrge record exists, and then performs either an Insert or Update
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            // The caller's buffer is copied first because Exists overwrites commonObject with the
            // stored record, or clears it when none is found, and the write must use the caller's
            // values. Afterwards commonObject holds the record as stored before the write, or an
            // empty one, while the written result stays in localRecord.
            DInChrge localRecord = new DInChrge();
            localRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref localRecord) == BtrStatus.Okay ? true : false;
            }
            else
            {
                return Insert(ref localRecord) == BtrStatus.Okay ? true : false;
            }

        }


        /// <summary>
        /// Saves changes made to a locked DInChrge record. This method will perform either an insert or an update
        /// to save any changes made to the specified object. If an update occurs, the data file will be released
        /// after the update. Otherwise, the data file will be locked after the insert occurs.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockAfterOp);
        }


        /// <summary>
        /// Saves changes made to a locked DInChrge record. This method will perform either an insert or an update
        /// to save any changes made to the specified object.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(DInChrge commonObject, short keyNumber = BtrConstants.KEY_0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockAfterOp);
        }


        /// <summary>
        /// Saves changes made to a locked DInChrge record to the database.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <returns>A BtrStatus enumerated value indicating the status of the operation.</returns>
        public BtrStatus Update(ref DInChrge commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert from the status left by the previous operation on this
        /// instance, not from a new lookup. Okay means update and any other status means insert, so
        /// the record should be read or locked just before saving.
        /// </summary>
        private BtrStatus Save(DInChrge commonObject, short keyNumber = BtrConstants.KEY_0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Besides the two lock opcodes, -1 is the only accepted value, and it means no lock
            // after an insert.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleLockAfterOp) && (lockType != BtrOpCode.MultiLockAfterOp))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }


            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();


                // A lock is taken only after a successful insert, never after an update. The lock
                // call can throw RecordLockedException, and by then the insert has already been
                // written.
                if (_btrStatus == BtrStatus.Okay)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockAfterOp:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockAfterOp:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }


        /// <summary>
        /// Function to lock the current DInChrge record.
        /// This function must be called after a record is loaded via Get*, Step*, or after Insert or Update.
        /// The function call must be made while within a transaction see BeginTransaction, or with waitForLock set to true.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns></returns>
        public bool LockMultiRecord(ref DInChrge commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the reads, which clear the
            // object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere surfaces as an exception rather than false; false covers the
            // other failures.
            if (RecordWasLocked == true)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return _btrStatus == BtrStatus.Okay ? true : false;
        }


        /// <summary>
        /// Function to lock the current DInChrge record.
        /// This function must be called after a record is loaded via Get*, Step*, or after Insert or Update.
        /// </summary>
        /// <param name="commonObject">An object of type DInChrge.</param>
        /// <param name="keyNumber">An integer indicating the key to use.</param>
        /// <returns></returns>
        public bool LockSingleRecord(ref DInChrge commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            return _btrStatus == BtrStatus.Okay ? true : false;
        }

    }
}
