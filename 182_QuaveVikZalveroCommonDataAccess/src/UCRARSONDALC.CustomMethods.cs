/*
 * Handles the write side of UCRARSON records: delete, insert, update, insert-or-update, save with
 * a lock, and record locking. Most methods move the object's tRecBuffer into the shared _datFile
 * record, call one file operation and store the result in _btrStatus. On success they copy the
 * record back into the object. Delete and InsertOrUpdate first call Exists, which runs a GetEqual
 * on the given key, so the file sits on the matching record before DeleteLast or Update runs.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public partial class UCRARSONDALC
    {
        #region Public Methods

        /// <summary>
        /// Returns false both when no record matches on keyNumber and when the delete fails;
        /// _btrStatus tells the two apart, holding either the lookup status or the delete status.
        /// </summary>
        public bool Delete(UCRARSON commonObject, 
            short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast(); //This function will delete the last record retreived.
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
        /// On success the object takes back the record as the file holds it after the insert.
        /// </summary>
        public BtrStatus Insert(ref UCRARSON commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus= _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(UCRARSON commonObject, 
            short keyNumber = 0)
        {
            // The temporary object takes the caller's buffer before Exists runs, because Exists
            // fills commonObject with the stored record on a match or clears it on a miss; the
            // write then uses the caller's data.
            UCRARSON tempCommonObject = new UCRARSON();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position set by the successful GetEqual inside Exists.
                return Update(ref tempCommonObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tempCommonObject) == BtrStatus.Success;
            }
        }

        public BtrStatus SaveAndLockMulti(UCRARSON commonObject,
            short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(UCRARSON commonObject, 
            short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        public BtrStatus Update(ref UCRARSON commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Chooses update or insert from _btrStatus as left by the previous operation on this
        /// instance, not from a fresh lookup: Success from that last call leads to an in-place
        /// update. Only a fresh insert is followed by a lock of the kind given in lockType; Unknown
        /// inserts without locking.
        /// </summary>
        private BtrStatus Save(UCRARSON commonObject, 
            short keyNumber = 0, 
            BtrOpCode lockType = BtrOpCode.Unknown)
        {
            if (lockType != BtrOpCode.Unknown 
                && lockType != BtrOpCode.LockSingle 
                && lockType != BtrOpCode.LockMulti)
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
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref UCRARSON commonObject,
            short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back even on failure, and RecordWasLocked is checked after the
            // status is set, so a record in use raises RecordLockedException instead of returning
            // false.
            _btrStatus= _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref UCRARSON commonObject, 
            short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus= _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion //Private Methods
    }
}
