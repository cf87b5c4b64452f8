namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    public partial class N5_9DALC
    {
        /// <summary>
        /// Deletes a record from the DAT file.
        /// </summary>
        /// <para>This method will check to see if the record you are trying to delete already exists in the database.  The
        /// Common Object passed in by reference and the ref arg will be populated with the primary key and the buffer from the .DAT file
        /// on a successful search. If the search fails, then the method will return false.  If it succeeds, the method will
        /// call an internal delete procedure.</para>
        /// <param name="commonObject">
        /// An instance of the <see cref="N5_9"/> common object.
        /// </param>
        /// <param name="keyNumber">The index a delete operation will be performed against (optional, defaults to primary index).</param>
        /// <returns>
        /// True if the operation was successful.  False if the delete failed or the record could not be found in the .DAT file.
        /// </returns>
        public bool Delete(N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            // Exists works on the caller's instance even without ref. On a hit the instance is
            // overwritten with the stored record, and on a miss it is cleared. The delete runs
            // right after the lookup, which leaves the file positioned on the record to remove.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();

                // A failed delete and a missing record both return false, and _btrStatus holds the
                // code that tells them apart.
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Performs a Btrieve insert operation based on the provided Common Object and the current key path.
        /// </summary>
        /// <param name="commonObject">The Common Object in .DAT format to add to the data file.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus Insert(ref N5_9 commonObject)
        {
            // On success the caller's object receives the buffer as the file layer holds it after
            // the insert. On failure it is left as it was, unlike the get operations, which clear
            // it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs a Btrieve update or insert operation based on the provided Common Object and keyNumber.
        /// </summary>
        /// <param name="commonObject">The Common Object in .DAT format to save to the data file.</param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// <c>True</c> if the operation was successful.  <c>False</c> if the data was not saved to the .DAT file.
        /// </returns>
        public bool InsertOrUpdate(N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record on a hit and clears it on a miss. Without the copy, the caller's new
            // values would be lost before Update or Insert runs.
            N5_9 dataObject = new N5_9();
            dataObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position Exists has just set, so no other file operation
                // may run between the two calls.
                return (this.Update(ref dataObject) == BtrStatus.NoError);
            }
            else
            {
                return (this.Insert(ref dataObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves a record to the DAT file that can contain multiple rows that match the <paramref name="commonObject"/>'s
        /// index values.
        /// </summary>
        /// <param name="commonObject">An instance of the <see cref="N5_9"/> Common Object.</param>
        /// <param name="keyNumber">The .DAT file's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value.  <see cref="BtrStatus.NoError"/> if the method executed
        /// successfully.  Otherwise a Btrieve error code.
        /// </returns>
        public BtrStatus SaveAndLockMulti(N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Saves a record to the DAT file that can 
        /// contain only one row that match the <paramref name="commonObject"/>'s index values.
        /// </summary>
        /// <param name="commonObject">An instance of the <see cref="N5_9"/> Common Object.</param>
        /// <param name="keyNumber">The .DAT file's index value (optional, defaults to primary key).</param>
        /// <returns>
        /// A <see cref="BtrStatus"/> enum value.  <see cref="BtrStatus.NoError"/> if the method executed
        /// successfully.  Otherwise a Btrieve error code.
        /// </returns>
        public BtrStatus SaveAndLockSingle(N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Performs a Btrieve update operation based on the provided Common Object and current key path.
        /// </summary>
        /// <param name="commonObject">The Common Object in .DAT format to update in the data file.</param>
        /// <returns>A <see cref="BtrStatus"/> enum value representing the result of the operation.</returns>
        public BtrStatus Update(ref N5_9 commonObject)
        {
            // Update acts on the record the file is currently positioned on, so a successful get
            // of that same record must come right before it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord((short)BtrIndex.All);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #region Private Methods

        /// <summary>
        /// Saves the record to the DAT file and based on the <paramref name="keyNumber"/> will perform
        /// whatever operation is defined based on the definition of <paramref name="lockType"/>.
        /// </summary>
        /// <param name="commonObject">The Common Object holding the data to save to the .DAT file.</param>
        /// <param name="keyNumber">The .DAT's index value (optional, defaults to primary key).</param>
        /// <param name="lockType">The type of locking to use (optional, defaults to no locking).</param>
        /// <returns>A <see cref="BtrStatus"/> code indicating the result of the operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException">If an unsupported <paramref name="lockType"/> is specified.</exception>
        private BtrStatus Save(N5_9 commonObject, short keyNumber = (short)BtrIndex.Primary, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleLock and MultiLock are accepted, and this check runs before the
            // record buffer is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status left by the previous operation on this
            // instance, not by a lookup here. Callers must read the target record immediately
            // before saving, because any earlier failure status, from any call, leads to an
            // insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord((short)BtrIndex.All);
            }
            else
            {
                // A lock is taken only after a successful insert. The update path and lockType
                // None take no lock here.
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            // The lock call overwrites _btrStatus, so Save returns the lock
                            // status. A RecordLockedException raised by the lock propagates to the
                            // caller.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion
    }
}
