/*
 * Writes UCRCLASA records to the data file. Insert and Update move the object's buffer into the
 * file's record and copy it back on success. Delete and InsertOrUpdate first look the record up
 * with Exists. The Save variants choose between update and insert from the status left by the
 * previous operation, and can lock a newly inserted record.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class UCRCLASADALC
    {
        public bool Delete(UCRCLASA commonObject, short keyNumber = BtrKeyNumbers.Key0)
        {
            // Exists reads by key, which positions the file on the match and replaces
            // commonObject's buffer with the stored record before DeleteLast runs.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref UCRCLASA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back so the object holds whatever the file layer left in
                // the record after the insert.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(UCRCLASA commonObject, short keyNumber = BtrKeyNumbers.Key0)
        {
            // The caller's values are kept in record before Exists runs, because Exists overwrites
            // commonObject's buffer with the stored record, or clears it when none matches.
            var record = new UCRCLASA();
            record.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {

                // Update relies on Exists having just positioned the file on the matching record.
                return (Update(ref record) == BtrStatus.Ok);
            }

            return (Insert(ref record) == BtrStatus.Ok);
        }

        public BtrStatus SaveAndLockMulti(UCRCLASA commonObject, short keyNumber = BtrKeyNumbers.Key0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertLockMulti);
        }

        public BtrStatus SaveAndLockSingle(UCRCLASA commonObject, short keyNumber = BtrKeyNumbers.Key0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.InsertLockSingle);
        }

        public BtrStatus Update(ref UCRCLASA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///   Saves a record passed to it using the multi-user safe insert-update save procedure.
        /// </summary>
        /// <param name="lockType">When set to the default or higher, the method will use the lock parameter if the insert operation is used.</param>
        private BtrStatus Save(UCRCLASA commonObject, short keyNumber = BtrKeyNumbers.Key0, BtrOpCode lockType = BtrConstants.DefaultLockType)
        {
            // Only the default lock type and the two insert-lock codes are accepted.
            if ((lockType != BtrConstants.DefaultLockType) && (lockType != BtrOpCode.InsertLockSingle) && (lockType != BtrOpCode.InsertLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Original record in the common object needs to be stored, but most copies are done using the raw buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup is done here. An Ok status from whatever operation ran last on this
            // instance means the current record is updated, and any other status means an insert,
            // so callers position on the record first, for example with Get.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // A lock is taken only after a successful insert; an update never locks here,
                    // and a lock type other than these two codes takes no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.InsertLockSingle:

                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.InsertLockMulti:

                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
    }
}
