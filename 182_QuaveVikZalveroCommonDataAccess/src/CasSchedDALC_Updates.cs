using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///<summary>
    ///  This class is used to access the CASSCHED table
    ///</summary>
    public partial class CasSchedDALC : _BaseDALC
    {
        #region "Public Methods"

        /// <summary>
        /// Deletes the requested record (based upon the primary key matching the object)
        /// from the data file.
        /// </summary>
        /// <param name="commonObject">Data object to delete from the data file.</param>
        /// <param name="keyNumber"></param>
        /// <returns>True if successful; otherwise false.</returns>
        public bool Delete(CasSched commonObject, short keyNumber = 0)
        {
            // Exists reads the record by key first, and DeleteLast is called only after that read
            // succeeds. A missing record gives false without any delete. Exists also overwrites
            // commonObject with the stored record.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Inserts the object as a new record into the data file.
        /// </summary>
        /// <param name="commonObject">Data object to insert into the data file.</param>
        /// <returns>BTR_OK if successful; otherwise the BtrStatus value set by InsertRecord.</returns>
        public BtrStatus Insert(ref CasSched commonObject)
        {
            // Load the struc with the object's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back only on success, so after a failed insert the object keeps
            // the values it had.
            _btrStatus = _datFile.InsertRecord();

            // Update the object with the appropriate struc data.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates or Inserts the record  upon the existance of the object in the data file.
        /// </summary>
        /// <param name="commonObject">Data object to insert into or update the data file.</param>
        /// <param name="keyNumber"></param>
        /// <returns>True if successful; otherwise false.</returns>
        public bool InsertOrUpdate(CasSched commonObject, short keyNumber = 0)
        {
            // Exists runs on a copy of the caller's data, because it overwrites the object it is
            // given with the stored record, or clears it on a miss. commonObject, not the copy,
            // is what gets written.
            var m_CasSched = new CasSched();
            m_CasSched.tRecBuffer = commonObject.tRecBuffer;

            //  If this record doesn't exist in the datafile, then insert it...
            if (Exists(ref m_CasSched, keyNumber))
            {
                // Update writes to the record Exists just read, so nothing may run between them.
                return (Update(ref commonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref commonObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves the current record and data.  If the record exists, it will be updated else the existing
        /// record will be inserted.  After the save is completed, the record retained a multi-record lock.
        /// </summary>
        /// <param name="commonObject">Data object to transact upon.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <returns>BTR_OK if successful; otherwise the BtrStatus value set by Save function.</returns>
        /// <exception cref="ArgumentOutOfRangeException">lockType is not a valid value.</exception>
        public BtrStatus SaveAndLockMulti(CasSched commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockMask);
        }

        /// <summary>
        /// Saves the current record and data.  If the record exists, it will be updated else the existing
        /// record will be inserted.  After the save is completed, the record retained a single lock.
        /// </summary>
        /// <param name="commonObject">Data object to transact upon.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <returns>BTR_OK if successful; otherwise the BtrStatus value set by Save function.</returns>
        /// <exception cref="ArgumentOutOfRangeException">lockType is not a valid value.</exception>
        public BtrStatus SaveAndLockSingle(CasSched commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLockMask);
        }

        /// <summary>
        /// Updates the record in the data file.
        /// </summary>
        /// <param name="commonObject">Data object to update in the data file.</param>
        /// <returns>BTR_OK if successful; otherwise BtrStatus value set by UpdateRecord.</returns>
        public BtrStatus Update(ref CasSched commonObject)
        {
            // Load the struc with the object's data.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No key is given, so this rewrites the record the file is positioned on; a read of
            // that record must come first.
            _btrStatus = _datFile.UpdateRecord((short)KeyReferenceEnum.KeyReferenceNumeric.None);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            // Update the object with the appropriate struc data if the update succeeded.
            return _btrStatus;
        }

        #endregion "Public Methods"


        #region "Private Methods"
        /// <summary>
        /// Saves the current record and data.  If the record exists, it will be updated else the existing
        /// record will be inserted.
        /// </summary>
        /// <param name="commonObject">Data object to transact upon.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <param name="lockType">Defined as BtrOpCode.MultiLockMask or BtrOpCode.SingleLockMask to have the record
        /// locked after the save is completed.</param>
        /// <returns>BTR_OK if successful; otherwise the BtrStatus value set by UpdateRecord or InsertRecord methods.</returns>
        /// <exception cref="ArgumentOutOfRangeException">lockType is not a valid value.</exception>
        private BtrStatus Save(CasSched commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Validate the lock parameter
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleLockMask) && (lockType != BtrOpCode.MultiLockMask))
            {
                // Checked before any file access, so a bad lockType changes nothing.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Load the values in the DAT file occurrence struc.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the current status is good, then update the corresponding record in the database
            if (_btrStatus == BtrStatus.NoError)
            {
                // Update or insert is chosen from the _btrStatus left by the previous call. A read
                // of this record must therefore come immediately before Save, and a NoError from
                // that read means the record exists.
                _btrStatus = _datFile.UpdateRecord((short)KeyReferenceEnum.KeyReferenceNumeric.None);
            }
            else
            // If the current status is not good, then insert it into the database.
            {
                // A failed insert takes no lock, and its status is returned.
                _btrStatus = _datFile.InsertRecord();

                // Apply the appropriate lock
                if (_btrStatus == BtrStatus.NoError)
                {
                    // If the database instructs for a single lock
                    if (lockType == BtrOpCode.SingleLockMask)
                    {
                        this.LockSingleRecord(ref commonObject, keyNumber);
                    }
                        // If the database instructs for a multi lock
                    else if (lockType == BtrOpCode.MultiLockMask)
                    {
                        this.LockMultiRecord(ref commonObject, keyNumber);
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Attempts to lock the requested record (based upon the primary key matching the object)
        /// in the data file.
        /// </summary>
        /// <param name="commonObject">Data object to transact upon.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <returns>True if successful; otherwise false.</returns>
        /// <exception cref="RecordLockedException">RecordLockedException is thrown when the 
        /// record could not be locked.</exception>
        public bool LockMultiRecord(ref CasSched commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Copied back whatever the outcome of the lock.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws RecordLockedException rather than returning false; other
            // failures return false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == (BtrStatus.NoError);
        }

        /// <summary>
        /// Attempts to lock the requested record (based upon the primary key matching the object)
        /// in the data file.
        /// </summary>
        /// <param name="commonObject">Data object to transact upon.</param>
        /// <param name="keyNumber">Number value representing which key to use for the operation.</param>
        /// <returns>True if successful; otherwise false.</returns>
        /// <exception cref="RecordLockedException">RecordLockedException is thrown when the 
        /// record could not be locked.</exception>
        public bool LockSingleRecord(ref CasSched commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws RecordLockedException; any other failure returns false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == (BtrStatus.NoError);
        }
        #endregion "Private Methods"
    }
}
