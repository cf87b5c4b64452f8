using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    partial class N5_1a_TDALC
    {
        /// <summary>
        /// Deletes a record from the dat file.  The record to delete is based on the key fields.
        /// </summary>
        /// <param name="commonObject">The N5_1a_T that represents the record in the dat file to be deleted.  The CommonObject does not have to be populated everywhere, just all the key fields.</param>
        /// <returns>Returns True if deleted, False otherewise.</returns>
        public bool Delete(N5_1a_T commonObject, short keyNumber = 0)
        {
            // Exists finds the record by its key fields. DeleteLast is given no key, so no other
            // file call may come between the two.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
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
        /// Inserts a new record into the dat file.
        /// </summary>
        /// <param name="commonObject">Tis N5_1a_T object will be turned into a new record in the dat file.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Insert(ref N5_1a_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                // On success the object takes the buffer back from the file after the insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to update a record in the dat file.  If the record does not exist, inserts a new one into the dat file.
        /// </summary>
        /// <param name="commonObject">Tis N5_1a_T object will be turned into a new record in the dat file.  If a record with the same keys already exists, updates that record.</param>
        /// <returns>Returns true if the operation succeeds.</returns>
        public bool InsertOrUpdate(N5_1a_T commonObject, short keyNumber = 0)
        {
            // Exists rewrites commonObject's buffer with the stored record or clears it. That is
            // why the write uses tempCommonObject, filled beforehand from the caller's values.
            N5_1a_T tempCommonObject = new N5_1a_T();   

            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position Exists just found, so keep no other file call
                // between them.
                return (this.Update(ref tempCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref tempCommonObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// This function will save a N5_1a_TObject record in the dat file.  If the record does not exist it 
        /// will be created if it does exist it will be updated.  Then it will lock the record and any records 
        /// that are associated with it (if the Multi option was used)
        /// </summary>
        /// <param name="commonObject">The N5_1a_TObject to be saved.</param>
        /// <returns>Returns a BtrStatus</returns>
        public BtrStatus SaveAndLockMulti(N5_1a_T commonObject, short keyNumber = 0)
        {
            // GetNoWait serves only as Save's marker for locking with LockMultiRecord. It is never
            // sent to the file.
            return Save(commonObject, keyNumber, BtrOpCode.GetNoWait);
        }

        /// <summary>
        /// This function will save a N5_1a_TObject record in the dat file.  If the record does not exist it 
        /// will be created if it does exist it will be updated.  Then it will lock the record
        /// </summary>
        /// <param name="commonObject">The N5_1a_TObject to be saved.</param>
        /// <returns>Returns a BtrStatus.</returns>
        public BtrStatus SaveAndLockSingle(N5_1a_T commonObject, short keyNumber = 0)
        {
            // OpenCloseCloseOpenFileIfInitial serves only as Save's marker for locking with
            // LockSingleRecord.
            return Save(commonObject, keyNumber, BtrOpCode.OpenCloseCloseOpenFileIfInitial);
        }

        /// <summary>
        /// Attempts to update an existing record (including positional fields) in the dat file with the values in the N5_1a_TObject.  Does not create a new record if it fails.
        /// </summary>
        /// <param name="commonObject">N5_1a_TObject to update.</param>
        /// <returns>BtrStatus</returns>
        public BtrStatus Update(ref N5_1a_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update acts on the record the file is positioned on, so a get that found this
            // record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        private BtrStatus Save(N5_1a_T commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BalanceTreeWithoutCurrency /* -1 */)
        {
            // Only three markers are accepted. BalanceTreeWithoutCurrency saves without locking,
            // and the other two select single or multi locking.
            if (lockType != BtrOpCode.BalanceTreeWithoutCurrency && lockType != BtrOpCode.OpenCloseCloseOpenFileIfInitial && lockType != BtrOpCode.GetNoWait)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests on the status left by the previous call
            // on this instance, not on a fresh lookup. A get of the same record should therefore
            // run just before Save.
            if (_btrStatus == BtrStatus.Success)
            {
                //Update the existing record.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //No record was found, try inserting
                _btrStatus = _datFile.InsertRecord();
                //If inserted record, lock it.
                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking follows only a successful insert. The lock call overwrites
                    // _btrStatus, so after an insert Save returns the lock's status.
                    switch (lockType)
                    {
                        //  Single
                        case BtrOpCode.OpenCloseCloseOpenFileIfInitial:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        //  Multi
                        case BtrOpCode.GetNoWait:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                            }
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref N5_1a_T commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // The buffer is written back before this check, even when locking fails. A held lock
            // raises RecordLockedException instead of returning false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.Success);
        }

        public bool LockSingleRecord(ref N5_1a_T commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.Success);
        }
    }
}
