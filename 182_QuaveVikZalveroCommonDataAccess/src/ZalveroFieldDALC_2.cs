using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// DALC for the <see cref="ZalveroField"/> common object.
    /// </summary>
    public partial class ZalveroFieldDALC : _BaseDALC
    {
        /// <summary>
        /// Deletes the specified record from the data file.
        /// </summary>
        /// <param name="commonObject">The record to delete.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>Whether the deletion was successful.</returns>
        public bool Delete(ZalveroField commonObject, Int16 keyNumber = 0)
        {
            // The lookup must come first because it positions the file on the record to remove. It
            // also refills or clears commonObject, which is the same instance the caller holds.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.BtrOK)
                {
                    return true;
                }
                //unable to delete record
                return false;
            }
            //else record doesn't exist
            return false;
        }

        /// <summary>
        /// Inserts the specified record into the data file.
        /// </summary>
        /// <param name="commonObject">The record to insert.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus Insert(ref ZalveroField commonObject)
        {
            // On failure the object is left as passed. On success it takes the buffer back as the
            // file returned it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.BtrOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or update a record based upon the record's existence in the data file.
        /// </summary>
        /// <param name="commonObject">The object to insert or update.</param>
        /// <param name="keyNumber">The key to use when searching for insert/update activity.</param>
        /// <returns>Returns true upon successful completion, false otherwise.</returns>
        public bool InsertOrUpdate(ZalveroField commonObject, Int16 keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject on success
            // and clears it on failure; without the copy the caller's new values would be lost.
            // Afterwards commonObject holds the stored record or nothing, never the values just
            // written.
            var tempCommonObject = new ZalveroField();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update writes over the record Exists just positioned on.
                return (Update(ref tempCommonObject) == BtrStatus.BtrOK);
            }
            return (Insert(ref tempCommonObject) == BtrStatus.BtrOK);
        }

        /// <summary>
        /// Saves the specified record to the data file and, if it was newly inserted, locks it for multi editing.
        /// </summary>
        /// <param name="commonObject">The object to save and lock.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus SaveAndLockMulti(ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrBiasLockMulti);
        }

        /// <summary>
        /// Saves the specified record to the data file and, if it was newly inserted, locks it for single editing.
        /// </summary>
        /// <param name="commonObject">The object to save and lock.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus SaveAndLockSingle(ZalveroField commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrBiasLockSingle);
        }

        /// <summary>
        /// Updates the specified record in the data file.
        /// </summary>
        /// <param name="commonObject">The record to update.</param>
        /// <returns>The Btrieve status code of the executed operation.</returns>
        public BtrStatus Update(ref ZalveroField commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This writes over the current position, so a read that landed on this record must
            // come just before, as Exists does in InsertOrUpdate.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.BtrOK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Toggles save-and-lock for multi or single record lock based upon lockType.
        /// Simplifies Save everywhere throughout DALCs.
        /// </summary>
        /// <param name="commonObject">The common object to save information to and lock.</param>
        /// <param name="keyNumber">The key to use when locking the record.</param>
        /// <param name="lockType">(optional: default == -1)  Use <see cref="BtrOpCode.BtrBiasLockSingle"/> or
        /// <see cref="BtrOpCode.BtrBiasLockMulti"/> to lock a newly inserted record.  The default value applies no lock.</param>
        /// <returns>The Btrieve Status Code of any Btrieve operations attempted.</returns>
        private BtrStatus Save(ZalveroField commonObject, Int16 keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.None)
        {
            //check for valid lock types
            if ((int)lockType != (-1) &&
                (int)lockType != (int)BtrOpCode.BtrBiasLockSingle &&
                (int)lockType != (int)BtrOpCode.BtrBiasLockMulti)
            {
                // BtrOpCode.None means save without locking. Any value other than the two lock
                // codes is rejected before the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Update or insert is chosen from _btrStatus as the previous operation on this object
            // left it. After a successful read the record is updated; after anything else, such as
            // a failed GetEqual, a new one is inserted.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //update it based upon existing record since it was acquired
            if (_btrStatus == BtrStatus.BtrOK)
            {
                //update record
                _btrStatus = _datFile.UpdateRecord(-1);
            }

            //add new record
            else
            {
                _btrStatus = _datFile.InsertRecord();

                //if inserted, lock it with specified lock type
                if (_btrStatus == BtrStatus.BtrOK)
                {
                    // Only newly inserted records are locked; an update is never locked here. The
                    // lock call replaces _btrStatus, so Save then returns the lock's status rather
                    // than the insert's, and a record in use surfaces as RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrBiasLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.BtrBiasLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the current record in a common object for multi editing
        /// so that another user cannot edit it during your modification.
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>Whether the operation was successful.</returns>
        public bool LockMultiRecord(ref ZalveroField commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds what the file left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record in use is thrown rather than returned. False covers every other failed
            // status.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.BtrOK);
        }

        /// <summary>
        /// Locks current record in a common object for single editing
        /// so that another user cannot edit it during your modification.
        /// </summary>
        /// <param name="commonObject">The object to lock.</param>
        /// <param name="keyNumber">The specified key number to use in the search.</param>
        /// <returns>Success/Failure of btrieve lock operation.</returns>
        public bool LockSingleRecord(ref ZalveroField commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, and a record in use throws, as in
            // LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.BtrOK);
        }
    }
}
