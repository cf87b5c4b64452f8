#region Imports
using System;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// NMSContDALC Data-Access-Layer-Controller partial class.  This partial class
    /// is specifically for methods that perform Btrieve operations on the NMSCont
    /// business object.
    /// </summary>
    public partial class NMSContDALC
    {
        /// <summary>
        /// Deletes the last row retrieved from the given file.
        /// </summary>
        /// <param name="commonObject">The business object to be deleted.</param>
        /// <param name="keyNumber">The key for the Juris segment index in which to search.</param>
        /// <returns></returns>
        public bool Delete(NMSCont commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching row, which DeleteLast then removes. It
            // also overwrites the caller's object with the stored row, or clears it when nothing
            // matches. No match returns false without deleting anything.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the given business object into the DatFile
        /// </summary>
        /// <param name="commonObject">The business object to be inserted.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref NMSCont commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts the given row if it doesn't already exist.  Returns TRUE if
        /// existing DataRow was updated or a new DataRow was inserted.
        /// </summary>
        /// <param name="commonObject">The business object to be saved.</param>
        /// <param name="keyNumber">The key for the Juris segment index in which
        /// to search.</param>
        /// <returns></returns>
        public bool InsertOrUpdate(NMSCont commonObject, short keyNumber = 0)
        {
            // The caller's data is copied first because Exists overwrites commonObject with the
            // stored row, or clears it on a miss. The copy keeps the values that are to be
            // written.
            NMSCont up = new NMSCont();
            up.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position that Exists has just set on the matching row.
                return Update(ref up) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref up) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Executes an insert or update and respective locks while returning the current 
        /// status code.  Multi-Locks are created if the file allows.
        /// </summary>
        /// <param name="commonObject">The business object to be saved.</param>
        /// <param name="keyNumber">The key for the segment index in which to search.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(NMSCont commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateLock);
        }

        /// <summary>
        /// Executes an insert or update and respective locks while returning the current 
        /// status code.  Single-Locks are created 
        /// </summary>
        /// <param name="commonObject">The business object to be saved.</param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(NMSCont commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.Update);
        }

        /// <summary>
        /// Updates the last row retrieved from the given file.
        /// </summary>
        /// <param name="commonObject">The business object to be updated.</param>
        /// <returns></returns>
        public BtrStatus Update(ref NMSCont commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes to the row the file is currently positioned on, so a successful read of
            // that row must come just before this call.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        #region Helper Methods

        /// <summary>
        /// Executes an insert or update and respective locks while returning the current 
        /// status code.
        /// </summary>
        /// <param name="commonObject">The business object to be saved.</param>
        /// <param name="keyNumber">The key for the segment index in which to search.</param>
        /// <param name="lockType">Type of lock to execute:  BtrOpCodes.Update or
        /// BtrOpCodes.UpdateLock</param>
        /// <returns></returns>
        private BtrStatus Save(NMSCont commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotApplicable)
        {
            // NotApplicable is accepted and means the row is saved without any lock.
            if (lockType != BtrOpCode.NotApplicable &&
                lockType != BtrOpCode.Update &&
                lockType != BtrOpCode.UpdateLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //update or insert
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    //lock the row for editing
                    switch (lockType)
                    {
                        case BtrOpCode.Update:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            //NOTE: We don't copy row data here since locked row properties would be reset.
            return _btrStatus;
        }

        /// <summary>
        /// Locks a given row for editing.  The current file must be a "Multi-Lock" 
        /// file in order to successfully lock the record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref NMSCont commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status. RecordWasLocked turns a busy row or
            // file into a RecordLockedException rather than a false return.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                //File is busy.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Locks a given row for editing.  The current file must be a "Single-Lock" 
        /// file in order to successfully lock the record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref NMSCont commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in LockMultiRecord, the buffer is copied back on any status, and a busy row or
            // file throws instead of returning false.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                //File is busy.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
