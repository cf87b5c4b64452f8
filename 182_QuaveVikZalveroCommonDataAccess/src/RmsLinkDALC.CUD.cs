/*
 * Writes and deletes link records in the open data file. Insert, Update and Save copy the object's
 * raw buffer into the file's current record before the file call, and Insert and Update copy it
 * back on success. Delete and InsertOrUpdate first look the record up by key through Exists, which
 * also replaces or clears the passed object's buffer. Save picks between update and insert from
 * the status left by the previous call on this instance, and can lock a newly inserted record.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class RmsLinkDALC
    {
        #region Public Methods

        /// <summary>
        /// Returns false without calling DeleteLast when the lookup by keyNumber finds no match.
        /// The lookup also replaces the object's buffer with the stored record.
        /// </summary>
        public bool Delete(RmsLink commonObject, short keyNumber = 0)
        {
            if(Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                return _btrStatus == BtrStatus.DS_Success;
            }

            return false;
        }

        public BtrStatus Insert(ref RmsLink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if(_btrStatus == BtrStatus.DS_Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(RmsLink commonObject, short keyNumber = 0)
        {
            RmsLink record = new RmsLink();
            record.tRecBuffer = commonObject.tRecBuffer;

            // record holds the caller's buffer as it was before Exists ran. Exists replaces or
            // clears commonObject's buffer, so the copy ensures the caller's own data is what gets
            // updated or inserted.
            return Exists(ref commonObject, keyNumber) ? Update(ref record) == BtrStatus.DS_Success : Insert(ref record) == BtrStatus.DS_Success;
        }

        public BtrStatus SaveAndLockMulti(RmsLink commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(RmsLink commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref RmsLink commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if(_btrStatus == BtrStatus.DS_Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Public Methods

        #region Private Methods

        private BtrStatus Save(RmsLink commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            if(lockType != BtrOpCode.NoLock && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup happens here. A Success left by the previous call on this instance, such
            // as Get, leads to an update, and any other status leads to an insert.
            if(_btrStatus == BtrStatus.DS_Success)
            {
                // Record exists so update it.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // No record exists so create one
                _btrStatus = _datFile.InsertRecord();

                // Locking only follows a successful insert. The lock call overwrites _btrStatus,
                // so the status returned is the lock's, and a record already in use raises
                // RecordLockedException.
                if(_btrStatus == BtrStatus.DS_Success)
                {
                    // Determine whether to lock the record or not.
                    switch(lockType)
                    {
                        case BtrOpCode.LockSingle: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.LockMulti: LockMultiRecord(ref commonObject, keyNumber); break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Private Methods
    }
}
