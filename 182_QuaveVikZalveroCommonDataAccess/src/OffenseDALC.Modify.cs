/*
 * Gives the Offense data-access class its write and lock operations on the Btrieve-style record
 * file. Each method copies the Offense object's tRecBuffer into _datFile.Record.ValueRaw, runs one
 * file operation, and on success copies the record buffer back into the object. Delete and
 * InsertOrUpdate first use Exists (a GetEqual lookup) to decide what to do. Save picks update or
 * insert from whatever _btrStatus the previous call left behind. The shared _btrStatus field
 * therefore carries state between calls, and the order of calls matters.
 */
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides functionality to perform operations (CRUD) on the offense table (dat file).
    ///
    /// DAT File description: Offenses
    /// </summary>
    public partial class OffenseDALC
    {
        #region Public Methods ...

        /// <summary>
        /// Returns true only when the GetEqual lookup on keyNumber finds the record and DeleteLast
        /// then reports Success; if the record is not found, nothing is deleted.
        /// </summary>
        public bool Delete(Offense commonObject, short keyNumber = 0)
        {
            // The lookup also overwrites commonObject's tRecBuffer with the found record, or
            // clears it when nothing matches, so the caller's object changes even when Delete
            // returns false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        public BtrStatus Insert(ref Offense commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(Offense commonObject, short keyNumber = 0)
        {
            // The lookup writes into the object it is given and clears it on a miss, so it runs on
            // this copy; commonObject keeps the caller's data for the Update or Insert that
            // follows.
            Offense backupInputCMObject = new Offense();
            backupInputCMObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref backupInputCMObject, keyNumber))
            {
                // The update runs right after the successful lookup on the same file, so it
                // applies to the record that lookup just found.
                return Update(ref commonObject) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref commonObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Same as Save with a multiple-record lock, which is applied only when Save takes its
        /// insert path.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Offense commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiWait);
        }

        public BtrStatus SaveAndLockSingle(Offense commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleWait);
        }

        public BtrStatus Update(ref Offense commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion ...

        #region Private Methods ...
        /// <summary>
        /// lockType BtrOpCode.None means no lock; any other value except SingleWait or MultiWait
        /// throws.
        /// </summary>
        private BtrStatus Save(Offense commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleWait and MultiWait are accepted; the check runs before the record
            // buffer is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleWait && lockType != BtrOpCode.MultiWait)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on the status left by the previous call, not on a new lookup. A
            // successful get just before Save leads to an update; a failed or missing get leads to
            // an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking happens only after a successful insert. The lock method overwrites
                    // _btrStatus, so on this path Save returns the lock status. The lock may throw
                    // RecordLockedException, and with None no lock is taken.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion ...

        #region Unique Methods ...

        #region LockMultiRecord...
        /// <summary>
        /// Ask Btrieve to lock the specified record.
        /// </summary>
        /// <param name="commonObject">The Offense </param>
        /// <param name="keyNumber">Key number of the record to lock</param>
        /// <returns>boolean</returns>
        public bool LockMultiRecord(ref Offense commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, so commonObject holds the file's
            // buffer even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A held lock is reported by an exception instead of a false return; false means some
            // other non-Success status.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion

        #region LockSingleRecord...
        /// <summary>
        /// Ask Btrieve to lock the specified record.
        /// </summary>
        /// <param name="commonObject">The Offense </param>
        /// <param name="keyNumber">Key number of the record to lock</param>
        /// <returns>boolean</returns>
        public bool LockSingleRecord(ref Offense commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The single-record variant behaves the same way: buffer copied back unconditionally
            // and an exception when RecordWasLocked is true.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion
        #endregion
    }
}
